/*
 * Builds a summary of basic standards test results, grouped by graduation year, for the selected
 * grade range in the current building. A search click loads the matching test scores.
 * LoadActiveStudents reduces them to one row per student for each of the R, M and W tests, picking
 * the best-ranked result or adding a '-' placeholder. CalculateSummary counts those rows by year
 * label, test type and result code, and works out a pass percentage. The counts go into a DataSet
 * of Year and Totals tables joined on GradYR, shown by an outer repeater with a nested repeater
 * per year.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using BririVio;

public partial class marss_basic_standards_summary_report : System.Web.UI.Page
{
    /// <summary>
    /// Used both as a GRAD_YR value for students whose IsIncludeInStateReporting reads "False" and
    /// as the last header row in CalculateSummary. Counting matches on the exact string, so both
    /// uses must stay identical.
    /// </summary>
    private static string NOT_IN_MARS_STR = "Not in MARSS Reporting";

    #region Form Load


    protected void Page_Load(object sender, EventArgs e)
    {
        // The privilege call and the grade lists run only on the first request, so postbacks keep
        // the user's dropdown selections.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(7);
            LoadGrades();
        }

    }

  /// <summary>
  /// Binds one grade table to both dropdowns, selecting the first grade as the lower bound and the
  /// last as the upper, so the default range spans every listed grade. Later code parses the
  /// selected text with Convert.ToInt32, so the Grade values must be numeric.
  /// </summary>
  protected void LoadGrades()
    {
        DataTable dt = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
   

    #endregion Form Load

    #region Buttons Events

    /// <summary>
    /// Print stays disabled unless LoadStudentData finds at least one test row and enables it
    /// again.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
       
        btn_print.Enabled = false;
        LoadStudentData();
    }

   /// <summary>
   /// Takes the per-student rows from LoadActiveStudents, whose GRAD_YR is already labelled, and
   /// tallies them into a Totals table with one row per year label and test type. It then binds the
   /// result to rpt_year.
   /// </summary>
   protected void CalculateSummary(DataTable dt_student_results)
    {
        string static_standards_restulttypes = "static_standards_resulttypes";
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");


        string testscores_table = "TestScores";

        #region create datatable
        // In the Totals table each result code has its own column, so a student's BASIC_RESULT can
        // be matched to a column by name. The '-' column counts the placeholders from
        // FillStudentRecord, Total counts every matched row, and pecentPass holds the rounded pass
        // rate. Count columns default to 0 so they can be incremented at once.
        DataTable dt_stu_test = new DataTable();
        DataColumn dc_grad_yr = new DataColumn("GradYR");
        DataColumn dc_type = new DataColumn("Type");
        DataColumn dc_ps = new DataColumn("PS");
        DataColumn dc_pt = new DataColumn("PT");
        DataColumn dc_pi = new DataColumn("PI");
        DataColumn dc_pl = new DataColumn("PL");
        DataColumn dc_pecentPass = new DataColumn("pecentPass");
        DataColumn dc_xs = new DataColumn("XS");
        DataColumn dc_xt = new DataColumn("XT");
        DataColumn dc_xi = new DataColumn("XI");
        DataColumn dc_np = new DataColumn("NP");
        DataColumn dc_ex = new DataColumn("EX");
        DataColumn dc_dash = new DataColumn("-");
        DataColumn dc_nt = new DataColumn("NT");
        DataColumn dc_total = new DataColumn("Total");

        dc_grad_yr.DataType = Type.GetType("System.String");
        dc_type.DataType = Type.GetType("System.String");
        dc_ps.DataType = Type.GetType("System.Int64");
        dc_pt.DataType = Type.GetType("System.Int64");
        dc_pi.DataType = Type.GetType("System.Int64");
        dc_pl.DataType = Type.GetType("System.Int64");
        dc_pecentPass.DataType = Type.GetType("System.Double");
        dc_xs.DataType = Type.GetType("System.Int64");
        dc_xt.DataType = Type.GetType("System.Int64");
        dc_xi.DataType = Type.GetType("System.Int64");
        dc_np.DataType = Type.GetType("System.Int64");
        dc_ex.DataType = Type.GetType("System.Int64");
        dc_dash.DataType = Type.GetType("System.Int64");
        dc_total.DataType = Type.GetType("System.Int64");
        dc_nt.DataType = Type.GetType("System.Int64");
        dc_nt.DefaultValue = 0;
        dc_ps.DefaultValue = 0;
        dc_pt.DefaultValue = 0;
        dc_pi.DefaultValue = 0;
        dc_pl.DefaultValue = 0;
        dc_pecentPass.DefaultValue = 0;
        dc_xs.DefaultValue = 0;
        dc_xt.DefaultValue = 0;
        dc_xi.DefaultValue = 0;
        dc_np.DefaultValue = 0;
        dc_ex.DefaultValue = 0;
        dc_dash.DefaultValue = 0;
        dc_total.DefaultValue = 0;
        dt_stu_test.Columns.Add(dc_grad_yr);
        dt_stu_test.Columns.Add(dc_type);
        dt_stu_test.Columns.Add(dc_ps);
        dt_stu_test.Columns.Add(dc_pt);
        dt_stu_test.Columns.Add(dc_pi);
        dt_stu_test.Columns.Add(dc_pl);
        dt_stu_test.Columns.Add(dc_pecentPass);
        dt_stu_test.Columns.Add(dc_xs);
        dt_stu_test.Columns.Add(dc_xt);
        dt_stu_test.Columns.Add(dc_xi);
        dt_stu_test.Columns.Add(dc_np);
        dt_stu_test.Columns.Add(dc_ex);
        dt_stu_test.Columns.Add(dc_dash);
        dt_stu_test.Columns.Add(dc_nt);
        dt_stu_test.Columns.Add(dc_total);
        #endregion

        // Reads the same grade range as LoadStudentData, so the headers come from the same set of
        // students.
        int gradeFrom = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int gradeTo = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);
        // Gets the distinct graduation years of students in range and building that have any test
        // score; unlike LoadStudentData, this query does not limit TestID. A NULL year comes back
        // as an empty string.
        DataTable dt_years = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.GradStandardYear" +
                                                                 " FROM " + testscores_table + " ts" +
                                                                 " LEFT JOIN " + students_table + " s ON s.StuRefNum = ts.StuRefNum" +
                                                                 " LEFT JOIN " + static_standards_restulttypes + " r ON r.ResultNumber = ts.Result" +
                                                                 " WHERE s.Grade >= " + gradeFrom + " AND s.Grade <= " + gradeTo +
                                                                 " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                                 " ORDER BY s.GradStandardYear;");
        #region setup datatable master
        DataTable dt_Year = new DataTable();
        DataColumn dc_gradeYR = new DataColumn("GradYR");
        DataColumn dc_gradYRTotal = new DataColumn("GradYRTotal");

        dc_gradeYR.DataType = Type.GetType("System.String");
        dc_gradYRTotal.DataType = Type.GetType("System.Int64");
        dc_gradYRTotal.DefaultValue = 0;
        dt_Year.Columns.Add(dc_gradeYR);
        dt_Year.Columns.Add(dc_gradYRTotal);

        // Each year becomes a header labelled the same way as in LoadActiveStudents: an empty
        // value becomes "NO GRAD YEAR", and a value X becomes "GRAD YEAR " followed by X.
        for (int i = 0; i < dt_years.Rows.Count; i++)
        {
            string gradeYr = dt_years.Rows[i]["GradStandardYear"].ToString();
            if (gradeYr.Length < 1)
            {
                gradeYr = "NO GRAD YEAR";
            }
            else
            {
                gradeYr = "GRAD YEAR " + dt_years.Rows[i]["GradStandardYear"];
            }

            var pNewRow = dt_Year.NewRow();
            pNewRow["GradYR"] = gradeYr;
            dt_Year.Rows.Add(pNewRow);
        }

        // The not-reported header is added after the real years, so it is the last group shown.
        var notRepNewRow = dt_Year.NewRow();
        notRepNewRow["GradYR"] = NOT_IN_MARS_STR;
        dt_Year.Rows.Add(notRepNewRow);


        // Each header gets three Totals rows in the order R, M, W. A student row adds to the
        // counts only if its GRAD_YR label equals one of these headers; otherwise nothing is
        // counted for it.
        for (int i = 0; i < dt_Year.Rows.Count; i++)
        {
           
            var rNewRow = dt_stu_test.NewRow();
            var gradeYrText = dt_Year.Rows[i]["GradYR"].ToString();
            rNewRow["GradYR"] = gradeYrText;
            rNewRow["Type"] = "R";
            var mNewRow = dt_stu_test.NewRow();
            mNewRow["GradYR"] = gradeYrText;
            mNewRow["Type"] = "M";
            var wNewRow = dt_stu_test.NewRow();
            wNewRow["GradYR"] = gradeYrText;
            wNewRow["Type"] = "W";

            dt_stu_test.Rows.Add(rNewRow);
            dt_stu_test.Rows.Add(mNewRow);
            dt_stu_test.Rows.Add(wNewRow);


        }
        #endregion


        // Each student row carries the GRAD_YR label, the BASIC_TEST letter and the BASIC_RESULT
        // code. The empty and not-reported checks below repeat the labelling so the key matches
        // the header text.
        int count = dt_student_results.Rows.Count;

        string resultType = "";
        string basicType = "";
        string gradeYr1 = "";
        for (int i = 0; i < count; i++)
        {
            gradeYr1 = dt_student_results.Rows[i]["GRAD_YR"].ToString();
            if (gradeYr1.Length < 1)
            {
                gradeYr1 = "NO GRAD YEAR";
            }
            else
            {
                gradeYr1 = dt_student_results.Rows[i]["GRAD_YR"].ToString();
            }
            // A false IsIncludeInStateReporting prints as "False" through ToString. Such a student
            // is counted under the not-reported header, whatever the graduation year.
            if (dt_student_results.Rows[i]["INCLUDE_STATE_REPORT"].ToString() == "False")
            {
                gradeYr1 = NOT_IN_MARS_STR;
            }
            resultType = dt_student_results.Rows[i]["BASIC_RESULT"].ToString().Trim();
            basicType = dt_student_results.Rows[i]["BASIC_TEST"].ToString();
            for (int j = 0; j < dt_stu_test.Rows.Count; j++)
            {
                var _gradeYr = dt_stu_test.Rows[j]["GradYR"].ToString();
                if (_gradeYr == gradeYr1)
                {
                    if (dt_stu_test.Rows[j]["Type"].ToString() == basicType)
                    {
                        // The result code is matched to a column by name, and a code with no
                        // column, such as an empty string, increments nothing, not even Total.
                        // Example: an M row with result PT under "NO GRAD YEAR" adds one to PT and
                        // to Total on that header's M row.
                        for (int k = 0; k < dt_stu_test.Columns.Count; k++)
                        {
                            string columnName = dt_stu_test.Columns[k].ColumnName;
                            if (columnName.Trim() == resultType)
                            {
                                dt_stu_test.Rows[j][columnName] = (Convert.ToInt64(dt_stu_test.Rows[j][columnName]) + 1);

                                dt_stu_test.Rows[j]["Total"] = (Convert.ToInt64(dt_stu_test.Rows[j]["Total"]) + 1);
                            }
                        }
                    }
                    //percent
                    double total = 0;
                    // This block runs for every Totals row of the matching year, whatever its
                    // type, and recomputes that row's pass rate from its current counts.
                    double percentAmount = 0;
                    int passPresent = 0;
                    int passTransfer = 0;
                    int passIndependent = 0;
                    int passLifeSKills = 0;
                    int TotalPass = 0;
                    int exempt = 0;
                    int eXpresent = 0;
                    int eXtransfer = 0;
                    int eXindependent = 0;
                    int notPass = 0;
                    for (int k = 0; k < dt_Year.Rows.Count; k++)
                    {
                        if (dt_Year.Rows[k][0].ToString() == dt_stu_test.Rows[j]["GradYR"].ToString())
                        {
                            // GradYRTotal is overwritten by each of the year's three rows in turn,
                            // so it ends up holding the Total of the last one visited, the W row.
                            dt_Year.Rows[k][1] = Convert.ToInt64(dt_stu_test.Rows[j]["Total"]);
                            passPresent = Convert.ToInt32(dt_stu_test.Rows[j]["PS"]);
                            passTransfer = Convert.ToInt32(dt_stu_test.Rows[j]["PT"]);
                            passIndependent = Convert.ToInt32(dt_stu_test.Rows[j]["PI"]);
                            passLifeSKills = Convert.ToInt32(dt_stu_test.Rows[j]["PL"]);
                            eXpresent = Convert.ToInt32(dt_stu_test.Rows[j]["XS"]);
                            eXtransfer = Convert.ToInt32(dt_stu_test.Rows[j]["XT"]);
                            eXindependent = Convert.ToInt32(dt_stu_test.Rows[j]["XI"]);
                            notPass = Convert.ToInt32(dt_stu_test.Rows[j]["NP"]);
                            exempt = Convert.ToInt32(dt_stu_test.Rows[j]["EX"]);
                            // The passing codes are PS, PT, PI and PL. The denominator adds XS,
                            // XT, XI, NP and EX but leaves out '-' and NT. Example: PS 3, PT 1, NP
                            // 2, EX 1 gives 4 / 7 * 100 = 57.142..., rounded to 57.1.
                            TotalPass = passPresent + passTransfer + passIndependent + passLifeSKills;
                            total = (TotalPass + eXpresent + eXtransfer + eXindependent + notPass + exempt);

                            // total is a double, so this is not integer division. With total 0 the
                            // result is NaN, which the check below keeps out of the table, leaving
                            // the default 0.
                            percentAmount = Convert.ToDouble((TotalPass / total) * 100);
                            percentAmount = Math.Round(percentAmount, 1, MidpointRounding.AwayFromZero);
                            if (total > 0)
                            {
                                dt_stu_test.Rows[j]["pecentPass"] = percentAmount;
                            }
                        }
                    }

                }
            }
        }
        DataSet ds_student_test = new DataSet();
        ds_student_test.Tables.Add(dt_Year);
        ds_student_test.Tables[0].TableName = "Year";
        ds_student_test.Tables.Add(dt_stu_test);
        ds_student_test.Tables[1].TableName = "Totals";

        // The relation name StuRefNum1 is what rpt_year_ItemDataBound uses to fetch each year's
        // child rows. Passing false creates no constraints, so GradYR in Year needs no unique key.
        DataRelation dr_stu_test = new DataRelation("StuRefNum1", ds_student_test.Tables[0].Columns["GradYR"],
                                                    ds_student_test.Tables[1].Columns["GradYR"], false);
        ds_student_test.Relations.Add(dr_stu_test);

        rpt_year.DataSource = ds_student_test.Tables[0].DefaultView;
        rpt_year.DataBind();
        



    }

    /// <summary>
    /// Binds each year item's nested rpt_totals repeater, found by ID in the item template, to that
    /// year's R, M and W rows through the StuRefNum1 relation.
    /// </summary>
    protected void rpt_year_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item
          || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptRightLinks = (Repeater)e.Item.FindControl("rpt_totals");

            rptRightLinks.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            rptRightLinks.DataBind();
        }

        // At the footer, Items.Count holds the items already bound, so the no-data label shows
        // only when the repeater got no rows.
        if (((Repeater)sender).Items.Count < 1)
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data;
                lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");

                lbl_no_data.Visible = true;
            }
    }

    /// <summary>
    /// Applies the same footer check as rpt_year to a year's nested rows.
    /// </summary>
    protected void rpt_totals_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data;
                lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");

                lbl_no_data.Visible = true;
            }
    }

    #endregion Buttons Events

    /// <summary>
    /// Runs the report in order: it reads test scores, builds the per-student schema, reduces the
    /// scores with LoadActiveStudents, tallies them with CalculateSummary and refreshes the results
    /// panel.
    /// </summary>
    protected void LoadStudentData()
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string static_standards_restulttypes = "static_standards_resulttypes";
        string testscores_table = "TestScores";
        string testcodes_table = "Static_TestCodes";

        // Convert.ToInt32 throws FormatException if the selected grade text is not a number.
        int gradeFrom = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int gradeTo = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);

        lbl_info.Text = "Basic Standards Summary Report for Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;


        // Returns one row per test score for the three basic standards test IDs. Each ID is mapped
        // to a letter in BasicTest, and ResultType comes from the result-types join; RecordType is
        // the constant '2'. Rows are sorted by last name with apostrophes removed, then first and
        // middle name, then test date.
        DataTable dt_student_test = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                      "SELECT DISTINCT ts.AutoSequenceID" +
                      " , ts.StuRefNum" +
                      " , '2' AS RecordType" +
                      " , r.ResultType" +
                      " , r.ResultNumber" +
                      " , (CASE WHEN ts.TestID = '99880001' THEN 'M' WHEN ts.TestID = '99880002' THEN 'R' WHEN ts.TestID = '99880003' THEN 'W' ELSE '' END) AS BasicTest" +
                      " , ts.Result AS BasicResult" +
                      " , Date_Format(ts.Date, '%m/%d/%Y') AS TestDate" +
                      " , ts.Score AS TestScore" +
                      " , tc.TestName" +
                      " , ts.TestScoresComment AS Comment" +
                      " , ts.Grade AS GradeLevel" +
                      " , ts.Proficiency AS ProfLevel" +
                      " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
                      " , s.StudentID" +
                      " , s.Grade AS SGRADE" +
                      " , s.BuildingNumber" +
                      " , s.GradStandardYear" +
                      " , s.IsIncludeInStateReporting" +
                      " FROM " + testscores_table + " ts" +
                      " LEFT JOIN " + students_table + " s ON s.StuRefNum = ts.StuRefNum" +
                      " LEFT JOIN " + static_standards_restulttypes + " r ON r.ResultNumber = ts.Result" +
                      " LEFT JOIN " + testcodes_table + " tc ON ts.TestID = tc.TestID" +
                      " WHERE s.Grade >= " + gradeFrom + " AND s.Grade <= " + gradeTo +
                      " AND ts.TestID IN('99880001', '99880002', '99880003') AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                      " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName, TestDate;");

        if (dt_student_test.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
           
            btn_print.Enabled = false;
        }



        // Builds the schema for the per-student rows. Every column is a string, and the names must
        // match what LoadActiveStudents, FillStudentRecord and CalculateSummary read and write.
        DataTable dt_student = new DataTable();
        DataColumn dc_full_name = new DataColumn();
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "FULL_NAME"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "GRADE"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "SGRADE"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "STUDENT_ID"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "STUREFNUM"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "RECORD_TYPE"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "BASIC_TEST"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "BASIC_RESULT"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "TEST_DATE"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "TEST_SCORE"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "TEST_NAME"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "COMMENT"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "GRADE_LEVEL"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "PROF_LEVEL"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "KIND_GROUP"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "MARS_ALT_ID"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "GRADE_ORIG"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "STATE_AID_CATEGORY"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "AUTO_SEQUENCE_ID"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "GRAD_YR"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "SORT"; dt_student.Columns.Add(dc_full_name);
        dc_full_name = new DataColumn(); dc_full_name.DataType = Type.GetType("System.String"); dc_full_name.ColumnName = "INCLUDE_STATE_REPORT"; dt_student.Columns.Add(dc_full_name);


        // Must run before CalculateSummary, which depends on the GRAD_YR labels and placeholder
        // rows produced here.
        DataTable dt_student2 = LoadActiveStudents(dt_student_test, dt_student);

        CalculateSummary(dt_student2);

        // Pushes the rebound repeater output to the page through the results UpdatePanel.
        update_panel_student.Update();
    }

    /// <summary>
    /// Records which tests a student already has a row for: slot 0 for R, 1 for M, 2 for W. Any
    /// other letter leaves the array unchanged.
    /// </summary>
    protected void PopulateArray(string[] StrArr, DataRow dr)
    {
        string test_type = dr["BASIC_TEST"].ToString().Trim();

        switch (test_type)
        {
            case "R":
                StrArr[0] = "R";
                break;
            case "M":
                StrArr[1] = "M";
                break;
            case "W":
                StrArr[2] = "W";
                break;
        }
    }

    /// <summary>
    /// Adds a placeholder row for a test the student has no score for. BASIC_RESULT is '-', so
    /// CalculateSummary counts it in the '-' column and leaves it out of the pass rate.
    /// </summary>
    protected void FillStudentRecord(string test_type, DataTable dt_student_test, DataRow dr_student)
    {
        DataRow dr1 = dt_student_test.NewRow();

        string rt = "2";
        string rt_temp = "";
        string gradYr = "";

        // Takes the first RECORD_TYPE longer than one character already in the table and ends the
        // loop by setting i past the end; otherwise it keeps '2', the value the score rows carry.
        for (int i = 0; i < dt_student_test.Rows.Count; i++)
        {
            rt_temp = dt_student_test.Rows[i]["RECORD_TYPE"].ToString();

            if (rt_temp.Length > 1)
            {
                rt = rt_temp;
                i = dt_student_test.Rows.Count;
            }
        }


        dr1["FULL_NAME"] = dr_student["FullNameLF"];
        dr1["SGRADE"] = dr_student["SGRADE"];
        dr1["STUDENT_ID"] = dr_student["StudentID"];
        dr1["STUREFNUM"] = dr_student["StuRefNum"];
        dr1["RECORD_TYPE"] = rt;
        dr1["BASIC_TEST"] = test_type;
        dr1["BASIC_RESULT"] = "-";
        dr1["TEST_DATE"] = "";
        dr1["TEST_SCORE"] = "";
        dr1["TEST_NAME"] = "";
        dr1["COMMENT"] = "";
        dr1["GRADE_LEVEL"] = "NOTUSED";
        dr1["PROF_LEVEL"] = "NOTUSED";
        dr1["STATE_AID_CATEGORY"] = "NONE";
        dr1["AUTO_SEQUENCE_ID"] = "0";
        dr1["INCLUDE_STATE_REPORT"] = dr_student["IsIncludeInStateReporting"].ToString();
        // Labels GRAD_YR the same way as LoadActiveStudents and CalculateSummary: not-reported
        // overrides everything; otherwise an empty year becomes "NO GRAD YEAR", and any other year
        // becomes "GRAD YEAR " plus the year.
        gradYr = dr_student["GradStandardYear"].ToString();
        if (gradYr.Length < 1)
        {
            gradYr = "NO GRAD YEAR";
        }
        else
        {
            gradYr = "GRAD YEAR " + gradYr;
        }
        if (dr_student["IsIncludeInStateReporting"].ToString() == "False")
        {
            gradYr = NOT_IN_MARS_STR;
        }
        dr1["GRAD_YR"] = gradYr;
        // SORT sets the R, M, W order used by the final sort in LoadActiveStudents. It is a
        // string, which sorts correctly because each value is one digit.
        if (test_type == "R")
        {
            dr1["SORT"] = "1";
        }
        if (test_type == "M")
        {
            dr1["SORT"] = "2";
        }
        if (test_type == "W")
        {
            dr1["SORT"] = "3";
        }
        dt_student_test.Rows.Add(dr1);
    }

    /// <summary>
    /// Picks the row with the best-ranked ResultType from one student's rows for one test, ranking
    /// PS first at 1 down to NP at 10; ties keep the row seen first. Example: ResultTypes NP, PT,
    /// EX rank 10, 2, 5, so the PT row wins. A ResultType missing from the map makes Get return
    /// null, which Convert.ToInt32 turns into 0, ranking it above every listed code. With no rows
    /// it returns null, but callers only pass non-empty tables.
    /// </summary>
    protected DataRow ReturnOneRow(DataTable stu_basic_type)
    {
        NameValueCollection nvc_alt = new NameValueCollection();
        nvc_alt.Add("PS", "1");
        nvc_alt.Add("PT", "2");
        nvc_alt.Add("PI", "3");
        nvc_alt.Add("PL", "4");
        nvc_alt.Add("EX", "5");
        nvc_alt.Add("XS", "6");
        nvc_alt.Add("XT", "7");
        nvc_alt.Add("XI", "8");
        nvc_alt.Add("NT", "9");
        nvc_alt.Add("NP", "10");

        DataRow WinningRow = null;
        string rt1 = "";
        string rt2 = "";

        if (stu_basic_type.Rows.Count > 0)
        {
            WinningRow = stu_basic_type.Rows[0];
        }


        for (int i = 0; i < stu_basic_type.Rows.Count; i++)
        {
            DataRow dr = stu_basic_type.Rows[i];
            rt1 = dr["ResultType"].ToString();
            rt2 = WinningRow["ResultType"].ToString();

            if (Convert.ToInt32(nvc_alt.Get(rt1)) < Convert.ToInt32(nvc_alt.Get(rt2)))
            {
                WinningRow = dr;
            }
        }

        return WinningRow;
    }

    /// <summary>
    /// Adds a placeholder row for each test whose slot PopulateArray left null, so the student ends
    /// up with one R, one M and one W row.
    /// </summary>
    protected void LoadStudentsRecords(string[] strArr, DataTable dt_student_test, DataRow dr_student)
    {
        if (strArr[0] == null)
        {
            FillStudentRecord("R", dt_student_test, dr_student);
        }
        if (strArr[1] == null)
        {
            FillStudentRecord("M", dt_student_test, dr_student);
        }
        if (strArr[2] == null)
        {
            FillStudentRecord("W", dt_student_test, dr_student);
        }
    }

    /// <summary>
    /// Reduces the score rows in dt_temp to one row per student and test, for every student in
    /// range in the building, including students with no scores. Returns the rows sorted by name,
    /// then R, M, W.
    /// </summary>
    protected DataTable LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {
        string active_students_tablename = SqlTableDefinitions.GetAYearTablename("Students");

        int gradeFrom = Convert.ToInt32(ddl_grade_from.SelectedItem.Text);
        int gradeTo = Convert.ToInt32(ddl_grade_to.SelectedItem.Text);

        DataTable dt_active_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT StuRefNum, CONCAT(LastName, ', ', FirstName,' ' , IFNULL(MiddleName,'')) AS FullNameLF,StudentID,Grade AS SGRADE,BuildingNumber ,GradStandardYear,IsIncludeInStateReporting FROM " + active_students_tablename + " WHERE Grade >= " + gradeFrom + " AND Grade <= " + gradeTo +
            " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");


        bool isNewRow = false;
        bool isFistEntry = true;

        string[] strArr5 = null;
        for (int i = 0; i < dt_active_students.Rows.Count; i++)
        {
            isNewRow = true;
            isFistEntry = true;

            Int64 stu_number = Convert.ToInt64(dt_active_students.Rows[i]["StuRefNum"]);
            DataRow[] rows1;
            // Filters on the numeric StuRefNum column. The value is converted to Int64 first, so
            // the filter text is plain digits.
            string filter = "StuRefNum = " + stu_number;

            rows1 = dt_temp.Select(filter);
            strArr5 = new string[3];

            DataRow[] RowArray = new DataRow[3];

            int ArrayIndex = 0;
            int Count = 0;

            // Clone copies only the schema, giving an empty table of the same shape for this
            // student's R rows.
            DataTable TableX = dt_temp.Clone(); //empty table

            for (int j = 0; j < rows1.Length; j++)
            {
                if (rows1[j]["BasicTest"].ToString().Trim() == "R")
                {
                    TableX.ImportRow(rows1[j]);
                    Count++;
                }
            }

            // Picked rows are packed from index 0 in the order R, M, W, so a null entry means no
            // later entries follow. The loop below relies on this when it stops at the first null.
            if (TableX.Rows.Count > 0)
            {
                RowArray[ArrayIndex] = ReturnOneRow(TableX); //get first coded item
                ArrayIndex++;
            }


            var TableY = dt_temp.Clone();//empty table
            for (int j = 0; j < rows1.Length; j++)
            {
                if (rows1[j]["BasicTest"].ToString().Trim() == "M")
                {
                    TableY.ImportRow(rows1[j]);
                    Count++;
                }
            }

            if (TableY.Rows.Count > 0)
            {
                RowArray[ArrayIndex] = ReturnOneRow(TableY); //get first coded item
                ArrayIndex++;
            }

            Count = 0;
            var TableZ = dt_temp.Clone();//empty table
            for (int j = 0; j < rows1.Length; j++)
            {
                if (rows1[j]["BasicTest"].ToString().Trim() == "W")
                {
                    TableZ.ImportRow(rows1[j]);
                    Count++;
                }
            }

            if (TableZ.Rows.Count > 0)
            {
                RowArray[ArrayIndex] = ReturnOneRow(TableZ); //get first coded item
            }

            rows1 = RowArray;


            for (int j = 0; j < rows1.Length; j++)
            {
                if (rows1[j] == null)
                {
                    break;
                }

                isNewRow = true;
                DataRow dr_stu_basic = dt_student.NewRow();
                // BASIC_RESULT is filled from ResultType, the code from the result-types join, not
                // from the raw Result number.
                string record_type = rows1[j]["RecordType"].ToString();
                string stu_id = rows1[j]["StuRefNum"].ToString();
                string full_name = rows1[j]["FullNameLF"].ToString();
                string gradeStud = rows1[j]["SGRADE"].ToString();
                string studentid = rows1[j]["StudentID"].ToString();
                string basic_type = rows1[j]["BasicTest"].ToString();
                string result_type = rows1[j]["ResultType"].ToString();
                string test_date = rows1[j]["TestDate"].ToString();
                string test_score = rows1[j]["TestScore"].ToString();
                string test_name = rows1[j]["TestName"].ToString();
                string comment = rows1[j]["Comment"].ToString();
                string grade_level = rows1[j]["GradeLevel"].ToString();
                string prof_level = rows1[j]["ProfLevel"].ToString();
                string state_aid_cat = "";
                string AutoSequenceID = rows1[j]["AutoSequenceID"].ToString();

                string isIncludeInStateReporting = rows1[j]["IsIncludeInStateReporting"].ToString();

                // The not-reported override is applied both before and after the labelling below.
                // Without the second one, a not-reported student would get "GRAD YEAR " followed
                // by the not-reported text.
                string gradYr = rows1[j]["GradStandardYear"].ToString();
                if (isIncludeInStateReporting == "False")
                {
                    gradYr = NOT_IN_MARS_STR;
                }

                dr_stu_basic["FULL_NAME"] = full_name;
                dr_stu_basic["GRADE"] = "";
                dr_stu_basic["SGRADE"] = gradeStud;
                dr_stu_basic["STUDENT_ID"] = studentid;
                dr_stu_basic["STUREFNUM"] = stu_id;
                dr_stu_basic["RECORD_TYPE"] = record_type;
                dr_stu_basic["BASIC_TEST"] = basic_type.Trim();
                dr_stu_basic["BASIC_RESULT"] = result_type;
                dr_stu_basic["TEST_DATE"] = test_date;
                dr_stu_basic["TEST_SCORE"] = test_score;
                dr_stu_basic["TEST_NAME"] = test_name;
                dr_stu_basic["COMMENT"] = comment;
                dr_stu_basic["GRADE_LEVEL"] = grade_level;
                dr_stu_basic["PROF_LEVEL"] = prof_level;
                dr_stu_basic["STATE_AID_CATEGORY"] = state_aid_cat;
                dr_stu_basic["AUTO_SEQUENCE_ID"] = AutoSequenceID;
                dr_stu_basic["INCLUDE_STATE_REPORT"] = isIncludeInStateReporting;

                dr_stu_basic["GRAD_YR"] = gradYr;
                if (gradYr.Length < 1)
                {
                    gradYr = "NO GRAD YEAR";
                }
                else
                {
                    gradYr = "GRAD YEAR " + gradYr;
                }
                if (isIncludeInStateReporting == "False")
                {
                    gradYr = NOT_IN_MARS_STR;
                }
                dr_stu_basic["GRAD_YR"] = gradYr;
                if (basic_type.Trim() == "R")
                {
                    dr_stu_basic["SORT"] = "1";
                }
                if (basic_type.Trim() == "M")
                {
                    dr_stu_basic["SORT"] = "2";
                }
                if (basic_type.Trim() == "W")
                {
                    dr_stu_basic["SORT"] = "3";
                }


                // The first picked row, or any row whose result code starts with X, is marked and
                // kept. Any other row is dropped if its test letter is already marked. Each test
                // contributes at most one picked row, so no letter is marked twice and every
                // picked row is added.
                if (isFistEntry || dr_stu_basic["BASIC_RESULT"].ToString().StartsWith("X"))
                {
                    PopulateArray(strArr5, dr_stu_basic);
                    isFistEntry = false;
                }
                else
                {
                    for (int h = 0; h < strArr5.Length; h++)
                    {
                        string _basic1 = "";
                        if (strArr5[h] != null)
                        {
                            _basic1 = strArr5[h].Trim();
                        }

                        string _basic2 = dr_stu_basic["BASIC_TEST"].ToString().Trim();

                        if (_basic1 == _basic2)
                        {
                            isNewRow = false;
                        }
                    }
                }

                if (isNewRow)
                {
                    // Marking the slot here is what stops LoadStudentsRecords from adding a
                    // placeholder for this test.
                    PopulateArray(strArr5, dr_stu_basic);
                    dt_student.Rows.Add(dr_stu_basic);
                }
                else
                {
                    isNewRow = true;
                }
            }

            // Runs after the picked rows, so only tests that are still unmarked get placeholders.
            LoadStudentsRecords(strArr5, dt_student, dt_active_students.Rows[i]);

        }


        // Sorts on FULL_NAME, then the one-digit SORT string, and ToTable copies the rows into the
        // returned table in that order. Students sharing a FULL_NAME have their rows interleaved
        // by SORT.
        DataView dv_temp = new System.Data.DataView(dt_student);
        dv_temp.Sort = "FULL_NAME, SORT";


        return dv_temp.ToTable();
    }
}
