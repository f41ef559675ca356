/*
 * Shows a parent the class listing and published progress reports for one of their students,
 * picked from a dropdown whose values pack a student reference number and a building number as
 * "refnum-building". On the first request and on each dropdown change, the page checks the
 * building's admin flags through CheckAccess, reads the term display setting, binds the class
 * listing into rpt_schedule and then relabels controls when the parent's language is not English.
 * While the listing binds, rpt_schedule_OnItemDataBound picks, for each row and each of 33
 * columns, either the percent label or the grade-scale label. LinkButton_Cmd loads the stored HTML
 * of one report into rpt_progress, and the protected Format helpers and ConvertBLOBtoString turn
 * raw column values into display text. The language code and the student list are kept in
 * ViewState, so postbacks reuse them without fetching them again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using DorneNia;
using LantaVo;
using Telerik.Web.UI;

public partial class View_progress_reports : System.Web.UI.Page
{

    /// <summary>
    /// Language code of the parent, kept in ViewState so postbacks such as a dropdown change reuse
    /// the value fetched on first load. Page_Load sets it only when a student was selected, so it
    /// can stay empty, and an empty value compares unequal to "en".
    /// </summary>
    public string parent_language
    {
        get
        {
            if (ViewState["parent_language"] != null)
            {
                return (String)ViewState["parent_language"];
            }
            return string.Empty;
        }
        set
        {
            ViewState["parent_language"] = value;
        }
    }

    /// <summary>
    /// Family reference number held in ViewState across postbacks; reads return an empty string
    /// until something assigns it.
    /// </summary>
    public string str_fam_refnum
    {
        get
        {
            if (ViewState["str_fam_refnum"] != null)
            {
                return (String)ViewState["str_fam_refnum"];
            }
            return string.Empty;
        }
        set
        {
            ViewState["str_fam_refnum"] = value;
        }
    }

    /// <summary>
    /// Rows from Parent.GetOnlineParentStudents, serialized into the page's view state by
    /// LoadStudents, so the table's size adds to every round trip; reads return null before
    /// LoadStudents has run.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            if (ViewState["studentsOfParent"] != null)
            {
                return (DataTable)ViewState["studentsOfParent"];
            }
            return null;
        }
        set
        {
            ViewState["studentsOfParent"] = value;
        }
    }

    /// <summary>
    /// MasterPageFile can only be changed in PreInit or earlier in the page life cycle, so the
    /// choice between the mobile and the desktop master has to be made here and not in Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    protected void Page_Load(Object sender, EventArgs e)
    {
        // Only the first request loads the students and binds the listing; later postbacks keep
        // both from ViewState, and a change of student is handled by
        // ddl_student_names_SelectedIndexChanged.
        if (!Page.IsPostBack)
        {
            LoadStudents();

            // Read after LoadStudents so the value comes from the freshly bound list, which by
            // default selects its first item; with no students SelectedValue is empty and nothing
            // below loads.
            string stu_refnum = this.GetStuRefNum();

            // Start with the report area shown; CheckAccess may flip these two, and when no
            // student is selected they stay this way.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // An empty reference number skips all loading, including the language lookup, so
            // parent_language keeps its earlier value, which starts out empty.
            if (stu_refnum.Length > 0)
            {
                if (CheckAccess())
                {
                    // get progress report term display
                    string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo",
                        Convert.ToInt16(GetStuBuildingNum()));
                    // The admin table is chosen by year and building, e.g. the value "1234-7"
                    // gives building "007", which Convert.ToInt16 turns into 7 for the table
                    // lookup.
                    DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + adminTable + ";");
                    // Falls back to 1 when the admin table has no rows; with rows, the first row's
                    // ProgressReportTermDisplay decides, and it is passed on to the class listing
                    // query.
                    int prt_display = 1;
                    if (dtAdmin.Rows.Count > 0)
                    {
                        prt_display = Convert.ToInt32(dtAdmin.Rows[0]["ProgressReportTermDisplay"]);
                    }

                    DataTable dt = Grades.ProgressReportClassListingByStudent(stu_refnum.ToString(),
                        Convert.ToInt16(GetStuBuildingNum()), prt_display);
                    // Ascending order by term, then period, then course name. A DataTable bound to
                    // a repeater is enumerated through its DefaultView, so this sort and filter
                    // decide the row order shown.
                    dt.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                    // An empty filter lets every returned row through.
                    dt.DefaultView.RowFilter = "";
                    rpt_schedule.DataSource = dt;
                    rpt_schedule.DataBind();
                }

                // Fetched once here and held in ViewState; the dropdown handler reads the stored
                // value and does not ask again.
                parent_language = Language.GetDefaultLanguage();
                if (parent_language != "en")
                {
                    // Runs after DataBind because it relabels controls that only exist inside the
                    // bound repeater.
                    TranslateLanguage();
                }

                // Asks the classes update panel to redraw, so an asynchronous request sends the
                // new listing to the browser.
                this.update_panel_classes.Update();
            }
        }
    }

    /// <summary>
    /// Reads the first row of the building's admin info, so that table must return at least one
    /// row. The report area and the print button are enabled only when both the progress-report
    /// flag and the schedule flag are true.
    /// </summary>
    protected bool CheckAccess()
    {
        DataTable eSQLQ = Parent.LoadAdminInfo(GetStuBuildingNum());
        bool prog_access = Convert.ToBoolean(eSQLQ.Rows[0]["IsProgressReportsCheck"]);
        bool sched_access = Convert.ToBoolean(eSQLQ.Rows[0]["IsScheduleCheck"]);
        // On two bools, & evaluates both sides and is true only when both are true; both values
        // are already read, so it matches && here.
        if (prog_access & sched_access)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print_classes.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            // The schedule message takes priority: with both flags off the parent sees the
            // schedule text, not the general one.
            if (!sched_access)
            {
                lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }

            btn_print_classes.Enabled = false;
        }
        // Returns only the progress-report flag, so with progress reports on and schedules off the
        // callers still bind the listing, which stays inside the hidden ph_access.
        return prog_access;
    }

    /// <summary>
    /// Each dropdown item shows FullName and carries StuRefBuilding, which GetStuRefNum and
    /// GetStuBuildingNum split at its hyphen.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }

    protected string GetStuRefNum()
    {
        // First hyphen-separated piece, e.g. "1234-7" gives "1234". An empty value gives an empty
        // string, because Split returns a single empty piece, which is why callers test the length
        // before asking for the building.
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }

    protected string GetStuBuildingNum()
    {
        // Second piece, left-padded with zeros to three characters, e.g. "1234-7" gives "007" and
        // "1234-125" stays "125". The value must contain a hyphen, or index 1 does not exist and
        // the call throws.
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }

    protected string StudentName()
    {
        // SelectedItem is null when the list has no items, so this needs a bound, non-empty
        // dropdown.
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Loads one published progress report for the selected student's building into rpt_progress.
    /// The command argument is placed verbatim after WHERE, so whatever sets it has to supply a
    /// complete SQL condition on the publish table.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e)
    {
        // get table name
        string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish",
            Convert.ToInt16(GetStuBuildingNum()));

        // run query to select progress report
        string strSQL;
        if (e.CommandArgument.ToString().Length > 0)
        {
            string reportHTML = "";
            // When compression is on, the stored column is decompressed with the database's
            // UNCOMPRESS function and aliased back to reportHTML, so the repeater finds the same
            // column name either way.
            if (SqlGenericFunctions.IsCompressionEnabled())
            {
                reportHTML = "UNCOMPRESS(reportHTML)";
            }
            else
            {
                reportHTML = "reportHTML";
            }

            // For a condition C this builds "SELECT reportHTML AS reportHTML FROM <publish table>
            // WHERE C", or the UNCOMPRESS form of the first column.
            strSQL = @"SELECT " + reportHTML + " AS reportHTML FROM " + table + " WHERE " 
                + e.CommandArgument.ToString();
        }
        else
        {
            // With no argument, a single row of fixed HTML is selected, so the repeater still
            // renders a message and the update below still has content to show.
            strSQL = @"SELECT '<b>No progress report found.</b>' AS reportHTML";
        }

        DataTable eSQLQ = DataAccess.RunSqlQuerywithDataTable(strSQL);
        rpt_progress.DataSource = eSQLQ;
        rpt_progress.DataBind();
        // Redraws only the progress panel; the class listing panel is left as it was.
        update_panel_progress.Update();
    }

    /// <summary>
    /// Strings pass through unchanged; anything else must be a byte array or the cast throws, and a
    /// null argument throws at GetType. Bytes are read as ISO-8859-1, re-encoded to UTF-8 and
    /// decoded again, which yields one character per byte, e.g. byte 0xE9 becomes C3 A9 in UTF-8
    /// and decodes to "é".
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        String Convert_BLOB;
        if (obj.GetType() == Type.GetType("System.String"))
        {
            Convert_BLOB = obj.ToString();
        }
        else
        {
            byte[] CONVERT_ROW;
            CONVERT_ROW = (byte[])(obj);
            // ASCIIEncoding.GetEncoding and ASCIIEncoding.Convert are the static Encoding members
            // reached through a derived class; no ASCII conversion happens here.
            CONVERT_ROW = System.Text.ASCIIEncoding.Convert(System.Text.ASCIIEncoding.GetEncoding("iso-8859-1"), System.Text.ASCIIEncoding.UTF8, CONVERT_ROW);
            Convert_BLOB = System.Text.ASCIIEncoding.UTF8.GetString(CONVERT_ROW);
        }
        return (Convert_BLOB);
    }

    /// <summary>
    /// Appends a percent sign to non-empty values, e.g. 87 gives "87%". DBNull converts to an empty
    /// string, so a missing value stays empty instead of showing a lone "%".
    /// </summary>
    protected string FormatPct(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret = ret + '%';
        }
        return ret;
    }
    /// <summary>
    /// Appends " = " to non-empty values, e.g. 42 gives "42 = "; empty input stays empty, so no
    /// dangling equals sign appears.
    /// </summary>
    protected string FormatPoints(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret = ret + " = ";
        }
        return ret;
    }
    /// <summary>
    /// Prefixes an HTML line break so non-empty text starts on a new line; empty input adds no
    /// break.
    /// </summary>
    protected string FormatMissing(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret = " <br /> " + ret;
        }
        return ret;
    }

    /// <summary>
    /// Repeats the first-load sequence for the newly chosen student, without rebinding the dropdown
    /// or fetching the language, both of which come from ViewState. ph_access is not reset first,
    /// but CheckAccess sets both placeholders on each of its paths.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        string stu_refnum = this.GetStuRefNum();
        // An empty value means no student is chosen; the listing and panels are then left
        // unchanged.
        if (stu_refnum.Length > 0)
        {
            if (CheckAccess())
            {
                // get progress report term display
                string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo",
                    Convert.ToInt16(GetStuBuildingNum()));
                DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + adminTable + ";");
                int prt_display = 1;
                if (dtAdmin.Rows.Count > 0)
                {
                    prt_display = Convert.ToInt32(dtAdmin.Rows[0]["ProgressReportTermDisplay"]);
                }

                DataTable dt = Grades.ProgressReportClassListingByStudent(stu_refnum.ToString(),
                    Convert.ToInt16(GetStuBuildingNum()), prt_display);
                dt.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                dt.DefaultView.RowFilter = "";
                rpt_schedule.DataSource = dt;
                rpt_schedule.DataBind();
            }

            // parent_language comes from ViewState. If the first load never set it, the empty
            // value differs from "en" and TranslateLanguage runs, which changes text only for
            // "es".
            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            // Needed for the new listing to reach the browser during an asynchronous postback.
            this.update_panel_classes.Update();
        }
    }

    /// <summary>
    /// Runs once per repeater item while rpt_schedule binds; for each data row it decides, for
    /// columns 1 to 33, whether the percent label or the grade-scale label is shown.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items lack these labels, so only data rows are processed.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Each flag label holds a boolean as text: empty means false, "True" and "False" parse
            // without regard to case, and any other text makes Convert.ToBoolean throw.
            // FindControl returns null when a label is missing from the template, so every item
            // needs all 33 flag labels.
            var flag1 = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            bool flag1IsGradeScaleBased = false;
            if (flag1.Text != "")
            {
                flag1IsGradeScaleBased = Convert.ToBoolean(flag1.Text);
            }
            var flag2 = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            bool flag2IsGradeScaleBased = false;
            if (flag2.Text != "")
            {
                flag2IsGradeScaleBased = Convert.ToBoolean(flag2.Text);
            }
            var flag3 = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            bool flag3IsGradeScaleBased = false;
            if (flag3.Text != "")
            {
                flag3IsGradeScaleBased = Convert.ToBoolean(flag3.Text);
            }
            var flag4 = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            bool flag4IsGradeScaleBased = false;
            if (flag4.Text != "")
            {
                flag4IsGradeScaleBased = Convert.ToBoolean(flag4.Text);
            }
            var flag5 = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            bool flag5IsGradeScaleBased = false;
            if (flag5.Text != "")
            {
                flag5IsGradeScaleBased = Convert.ToBoolean(flag5.Text);
            }
            var flag6 = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            bool flag6IsGradeScaleBased = false;
            if (flag6.Text != "")
            {
                flag6IsGradeScaleBased = Convert.ToBoolean(flag6.Text);
            }
            var flag7 = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            bool flag7IsGradeScaleBased = false;
            if (flag7.Text != "")
            {
                flag7IsGradeScaleBased = Convert.ToBoolean(flag7.Text);
            }
            var flag8 = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            bool flag8IsGradeScaleBased = false;
            if (flag8.Text != "")
            {
                flag8IsGradeScaleBased = Convert.ToBoolean(flag8.Text);
            }
            var flag9 = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            bool flag9IsGradeScaleBased = false;
            if (flag9.Text != "")
            {
                flag9IsGradeScaleBased = Convert.ToBoolean(flag9.Text);
            }
            var flag10 = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            bool flag10IsGradeScaleBased = false;
            if (flag10.Text != "")
            {
                flag10IsGradeScaleBased = Convert.ToBoolean(flag10.Text);
            }
            var flag11 = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            bool flag11IsGradeScaleBased = false;
            if (flag11.Text != "")
            {
                flag11IsGradeScaleBased = Convert.ToBoolean(flag11.Text);
            }
            var flag12 = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            bool flag12IsGradeScaleBased = false;
            if (flag12.Text != "")
            {
                flag12IsGradeScaleBased = Convert.ToBoolean(flag12.Text);
            }
            var flag13 = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            bool flag13IsGradeScaleBased = false;
            if (flag13.Text != "")
            {
                flag13IsGradeScaleBased = Convert.ToBoolean(flag13.Text);
            }
            var flag14 = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            bool flag14IsGradeScaleBased = false;
            if (flag14.Text != "")
            {
                flag14IsGradeScaleBased = Convert.ToBoolean(flag14.Text);
            }
            var flag15 = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            bool flag15IsGradeScaleBased = false;
            if (flag15.Text != "")
            {
                flag15IsGradeScaleBased = Convert.ToBoolean(flag15.Text);
            }
            var flag16 = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            bool flag16IsGradeScaleBased = false;
            if (flag16.Text != "")
            {
                flag16IsGradeScaleBased = Convert.ToBoolean(flag16.Text);
            }
            var flag17 = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            bool flag17IsGradeScaleBased = false;
            if (flag17.Text != "")
            {
                flag17IsGradeScaleBased = Convert.ToBoolean(flag17.Text);
            }
            var flag18 = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            bool flag18IsGradeScaleBased = false;
            if (flag18.Text != "")
            {
                flag18IsGradeScaleBased = Convert.ToBoolean(flag18.Text);
            }
            var flag19 = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            bool flag19IsGradeScaleBased = false;
            if (flag19.Text != "")
            {
                flag19IsGradeScaleBased = Convert.ToBoolean(flag19.Text);
            }
            var flag20 = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            bool flag20IsGradeScaleBased = false;
            if (flag20.Text != "")
            {
                flag20IsGradeScaleBased = Convert.ToBoolean(flag20.Text);
            }
            var flag21 = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            bool flag21IsGradeScaleBased = false;
            if (flag21.Text != "")
            {
                flag21IsGradeScaleBased = Convert.ToBoolean(flag21.Text);
            }
            var flag22 = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            bool flag22IsGradeScaleBased = false;
            if (flag22.Text != "")
            {
                flag22IsGradeScaleBased = Convert.ToBoolean(flag22.Text);
            }
            var flag23 = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            bool flag23IsGradeScaleBased = false;
            if (flag23.Text != "")
            {
                flag23IsGradeScaleBased = Convert.ToBoolean(flag23.Text);
            }
            var flag24 = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            bool flag24IsGradeScaleBased = false;
            if (flag24.Text != "")
            {
                flag24IsGradeScaleBased = Convert.ToBoolean(flag24.Text);
            }
            var flag25 = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            bool flag25IsGradeScaleBased = false;
            if (flag25.Text != "")
            {
                flag25IsGradeScaleBased = Convert.ToBoolean(flag25.Text);
            }
            var flag26 = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            bool flag26IsGradeScaleBased = false;
            if (flag26.Text != "")
            {
                flag26IsGradeScaleBased = Convert.ToBoolean(flag26.Text);
            }
            var flag27 = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            bool flag27IsGradeScaleBased = false;
            if (flag27.Text != "")
            {
                flag27IsGradeScaleBased = Convert.ToBoolean(flag27.Text);
            }
            var flag28 = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            bool flag28IsGradeScaleBased = false;
            if (flag28.Text != "")
            {
                flag28IsGradeScaleBased = Convert.ToBoolean(flag28.Text);
            }
            var flag29 = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            bool flag29IsGradeScaleBased = false;
            if (flag29.Text != "")
            {
                flag29IsGradeScaleBased = Convert.ToBoolean(flag29.Text);
            }
            var flag30 = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            bool flag30IsGradeScaleBased = false;
            if (flag30.Text != "")
            {
                flag30IsGradeScaleBased = Convert.ToBoolean(flag30.Text);
            }
            var flag31 = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            bool flag31IsGradeScaleBased = false;
            if (flag31.Text != "")
            {
                flag31IsGradeScaleBased = Convert.ToBoolean(flag31.Text);
            }
            var flag32 = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            bool flag32IsGradeScaleBased = false;
            if (flag32.Text != "")
            {
                flag32IsGradeScaleBased = Convert.ToBoolean(flag32.Text);
            }
            var flag33 = (Label)e.Item.FindControl("lbl_Col33IsGradeScaleBased");
            bool flag33IsGradeScaleBased = false;
            if (flag33.Text != "")
            {
                flag33IsGradeScaleBased = Convert.ToBoolean(flag33.Text);
            }

            // Percent labels, shown when their column's flag is false.
            var col1pctLbl = (Label)e.Item.FindControl("lbl_Col1Pct");
            var col2pctLbl = (Label)e.Item.FindControl("lbl_Col2Pct");
            var col3pctLbl = (Label)e.Item.FindControl("lbl_Col3Pct");
            var col4pctLbl = (Label)e.Item.FindControl("lbl_Col4Pct");
            var col5pctLbl = (Label)e.Item.FindControl("lbl_Col5Pct");
            var col6pctLbl = (Label)e.Item.FindControl("lbl_Col6Pct");
            var col7pctLbl = (Label)e.Item.FindControl("lbl_Col7Pct");
            var col8pctLbl = (Label)e.Item.FindControl("lbl_Col8Pct");
            var col9pctLbl = (Label)e.Item.FindControl("lbl_Col9Pct");
            var col10pctLbl = (Label)e.Item.FindControl("lbl_Col10Pct");
            var col11pctLbl = (Label)e.Item.FindControl("lbl_Col11Pct");
            var col12pctLbl = (Label)e.Item.FindControl("lbl_Col12Pct");
            var col13pctLbl = (Label)e.Item.FindControl("lbl_Col13Pct");
            var col14pctLbl = (Label)e.Item.FindControl("lbl_Col14Pct");
            var col15pctLbl = (Label)e.Item.FindControl("lbl_Col15Pct");
            var col16pctLbl = (Label)e.Item.FindControl("lbl_Col16Pct");
            var col17pctLbl = (Label)e.Item.FindControl("lbl_Col17Pct");
            var col18pctLbl = (Label)e.Item.FindControl("lbl_Col18Pct");
            var col19pctLbl = (Label)e.Item.FindControl("lbl_Col19Pct");
            var col20pctLbl = (Label)e.Item.FindControl("lbl_Col20Pct");
            var col21pctLbl = (Label)e.Item.FindControl("lbl_Col21Pct");
            var col22pctLbl = (Label)e.Item.FindControl("lbl_Col22Pct");
            var col23pctLbl = (Label)e.Item.FindControl("lbl_Col23Pct");
            var col24pctLbl = (Label)e.Item.FindControl("lbl_Col24Pct");
            var col25pctLbl = (Label)e.Item.FindControl("lbl_Col25Pct");
            var col26pctLbl = (Label)e.Item.FindControl("lbl_Col26Pct");
            var col27pctLbl = (Label)e.Item.FindControl("lbl_Col27Pct");
            var col28pctLbl = (Label)e.Item.FindControl("lbl_Col28Pct");
            var col29pctLbl = (Label)e.Item.FindControl("lbl_Col29Pct");
            var col30pctLbl = (Label)e.Item.FindControl("lbl_Col30Pct");
            var col31pctLbl = (Label)e.Item.FindControl("lbl_Col31Pct");
            var col32pctLbl = (Label)e.Item.FindControl("lbl_Col32Pct");
            var col33pctLbl = (Label)e.Item.FindControl("lbl_Col33Pct");

            // Grade-scale labels, shown in place of the percent label when the flag is true.
            var col1pctLblN = (Label)e.Item.FindControl("lbl_Col1PctN");
            var col2pctLblN = (Label)e.Item.FindControl("lbl_Col2PctN");
            var col3pctLblN = (Label)e.Item.FindControl("lbl_Col3PctN");
            var col4pctLblN = (Label)e.Item.FindControl("lbl_Col4PctN");
            var col5pctLblN = (Label)e.Item.FindControl("lbl_Col5PctN");
            var col6pctLblN = (Label)e.Item.FindControl("lbl_Col6PctN");
            var col7pctLblN = (Label)e.Item.FindControl("lbl_Col7PctN");
            var col8pctLblN = (Label)e.Item.FindControl("lbl_Col8PctN");
            var col9pctLblN = (Label)e.Item.FindControl("lbl_Col9PctN");
            var col10pctLblN = (Label)e.Item.FindControl("lbl_Col10PctN");
            var col11pctLblN = (Label)e.Item.FindControl("lbl_Col11PctN");
            var col12pctLblN = (Label)e.Item.FindControl("lbl_Col12PctN");
            var col13pctLblN = (Label)e.Item.FindControl("lbl_Col13PctN");
            var col14pctLblN = (Label)e.Item.FindControl("lbl_Col14PctN");
            var col15pctLblN = (Label)e.Item.FindControl("lbl_Col15PctN");
            var col16pctLblN = (Label)e.Item.FindControl("lbl_Col16PctN");
            var col17pctLblN = (Label)e.Item.FindControl("lbl_Col17PctN");
            var col18pctLblN = (Label)e.Item.FindControl("lbl_Col18PctN");
            var col19pctLblN = (Label)e.Item.FindControl("lbl_Col19PctN");
            var col20pctLblN = (Label)e.Item.FindControl("lbl_Col20PctN");
            var col21pctLblN = (Label)e.Item.FindControl("lbl_Col21PctN");
            var col22pctLblN = (Label)e.Item.FindControl("lbl_Col22PctN");
            var col23pctLblN = (Label)e.Item.FindControl("lbl_Col23PctN");
            var col24pctLblN = (Label)e.Item.FindControl("lbl_Col24PctN");
            var col25pctLblN = (Label)e.Item.FindControl("lbl_Col25PctN");
            var col26pctLblN = (Label)e.Item.FindControl("lbl_Col26PctN");
            var col27pctLblN = (Label)e.Item.FindControl("lbl_Col27PctN");
            var col28pctLblN = (Label)e.Item.FindControl("lbl_Col28PctN");
            var col29pctLblN = (Label)e.Item.FindControl("lbl_Col29PctN");
            var col30pctLblN = (Label)e.Item.FindControl("lbl_Col30PctN");
            var col31pctLblN = (Label)e.Item.FindControl("lbl_Col31PctN");
            var col32pctLblN = (Label)e.Item.FindControl("lbl_Col32PctN");
            var col33pctLblN = (Label)e.Item.FindControl("lbl_Col33PctN");

            // Exactly one label of each pair ends up visible, e.g. flag text "True" shows
            // lbl_Col1PctN and hides lbl_Col1Pct, while empty text or "False" does the reverse.
            if (flag1IsGradeScaleBased)
            {
                col1pctLblN.Visible = true;
                col1pctLbl.Visible = false;
            }
            else
            {
                col1pctLblN.Visible = false;
                col1pctLbl.Visible = true;
            }

            if (flag2IsGradeScaleBased)
            {
                col2pctLblN.Visible = true;
                col2pctLbl.Visible = false;
            }
            else
            {
                col2pctLblN.Visible = false;
                col2pctLbl.Visible = true;
            }

            if (flag3IsGradeScaleBased)
            {
                col3pctLblN.Visible = true;
                col3pctLbl.Visible = false;
            }
            else
            {
                col3pctLblN.Visible = false;
                col3pctLbl.Visible = true;
            }

            if (flag4IsGradeScaleBased)
            {
                col4pctLblN.Visible = true;
                col4pctLbl.Visible = false;
            }
            else
            {
                col4pctLblN.Visible = false;
                col4pctLbl.Visible = true;
            }

            if (flag5IsGradeScaleBased)
            {
                col5pctLblN.Visible = true;
                col5pctLbl.Visible = false;
            }
            else
            {
                col5pctLblN.Visible = false;
                col5pctLbl.Visible = true;
            }

            if (flag6IsGradeScaleBased)
            {
                col6pctLblN.Visible = true;
                col6pctLbl.Visible = false;
            }
            else
            {
                col6pctLblN.Visible = false;
                col6pctLbl.Visible = true;
            }

            if (flag7IsGradeScaleBased)
            {
                col7pctLblN.Visible = true;
                col7pctLbl.Visible = false;
            }
            else
            {
                col7pctLblN.Visible = false;
                col7pctLbl.Visible = true;
            }

            if (flag8IsGradeScaleBased)
            {
                col8pctLblN.Visible = true;
                col8pctLbl.Visible = false;
            }
            else
            {
                col8pctLblN.Visible = false;
                col8pctLbl.Visible = true;
            }

            if (flag9IsGradeScaleBased)
            {
                col9pctLblN.Visible = true;
                col9pctLbl.Visible = false;
            }
            else
            {
                col9pctLblN.Visible = false;
                col9pctLbl.Visible = true;
            }

            if (flag10IsGradeScaleBased)
            {
                col10pctLblN.Visible = true;
                col10pctLbl.Visible = false;
            }
            else
            {
                col10pctLblN.Visible = false;
                col10pctLbl.Visible = true;
            }

            if (flag11IsGradeScaleBased)
            {
                col11pctLblN.Visible = true;
                col11pctLbl.Visible = false;
            }
            else
            {
                col11pctLblN.Visible = false;
                col11pctLbl.Visible = true;
            }

            if (flag12IsGradeScaleBased)
            {
                col12pctLblN.Visible = true;
                col12pctLbl.Visible = false;
            }
            else
            {
                col12pctLblN.Visible = false;
                col12pctLbl.Visible = true;
            }

            if (flag13IsGradeScaleBased)
            {
                col13pctLblN.Visible = true;
                col13pctLbl.Visible = false;
            }
            else
            {
                col13pctLblN.Visible = false;
                col13pctLbl.Visible = true;
            }

            if (flag14IsGradeScaleBased)
            {
                col14pctLblN.Visible = true;
                col14pctLbl.Visible = false;
            }
            else
            {
                col14pctLblN.Visible = false;
                col14pctLbl.Visible = true;
            }

            if (flag15IsGradeScaleBased)
            {
                col15pctLblN.Visible = true;
                col15pctLbl.Visible = false;
            }
            else
            {
                col15pctLblN.Visible = false;
                col15pctLbl.Visible = true;
            }

            if (flag16IsGradeScaleBased)
            {
                col16pctLblN.Visible = true;
                col16pctLbl.Visible = false;
            }
            else
            {
                col16pctLblN.Visible = false;
                col16pctLbl.Visible = true;
            }

            if (flag17IsGradeScaleBased)
            {
                col17pctLblN.Visible = true;
                col17pctLbl.Visible = false;
            }
            else
            {
                col17pctLblN.Visible = false;
                col17pctLbl.Visible = true;
            }

            if (flag18IsGradeScaleBased)
            {
                col18pctLblN.Visible = true;
                col18pctLbl.Visible = false;
            }
            else
            {
                col18pctLblN.Visible = false;
                col18pctLbl.Visible = true;
            }

            if (flag19IsGradeScaleBased)
            {
                col19pctLblN.Visible = true;
                col19pctLbl.Visible = false;
            }
            else
            {
                col19pctLblN.Visible = false;
                col19pctLbl.Visible = true;
            }

            if (flag20IsGradeScaleBased)
            {
                col20pctLblN.Visible = true;
                col20pctLbl.Visible = false;
            }
            else
            {
                col20pctLblN.Visible = false;
                col20pctLbl.Visible = true;
            }

            if (flag21IsGradeScaleBased)
            {
                col21pctLblN.Visible = true;
                col21pctLbl.Visible = false;
            }
            else
            {
                col21pctLblN.Visible = false;
                col21pctLbl.Visible = true;
            }

            if (flag22IsGradeScaleBased)
            {
                col22pctLblN.Visible = true;
                col22pctLbl.Visible = false;
            }
            else
            {
                col22pctLblN.Visible = false;
                col22pctLbl.Visible = true;
            }

            if (flag23IsGradeScaleBased)
            {
                col23pctLblN.Visible = true;
                col23pctLbl.Visible = false;
            }
            else
            {
                col23pctLblN.Visible = false;
                col23pctLbl.Visible = true;
            }

            if (flag24IsGradeScaleBased)
            {
                col24pctLblN.Visible = true;
                col24pctLbl.Visible = false;
            }
            else
            {
                col24pctLblN.Visible = false;
                col24pctLbl.Visible = true;
            }

            if (flag25IsGradeScaleBased)
            {
                col25pctLblN.Visible = true;
                col25pctLbl.Visible = false;
            }
            else
            {
                col25pctLblN.Visible = false;
                col25pctLbl.Visible = true;
            }

            if (flag26IsGradeScaleBased)
            {
                col26pctLblN.Visible = true;
                col26pctLbl.Visible = false;
            }
            else
            {
                col26pctLblN.Visible = false;
                col26pctLbl.Visible = true;
            }

            if (flag27IsGradeScaleBased)
            {
                col27pctLblN.Visible = true;
                col27pctLbl.Visible = false;
            }
            else
            {
                col27pctLblN.Visible = false;
                col27pctLbl.Visible = true;
            }

            if (flag28IsGradeScaleBased)
            {
                col28pctLblN.Visible = true;
                col28pctLbl.Visible = false;
            }
            else
            {
                col28pctLblN.Visible = false;
                col28pctLbl.Visible = true;
            }

            if (flag29IsGradeScaleBased)
            {
                col29pctLblN.Visible = true;
                col29pctLbl.Visible = false;
            }
            else
            {
                col29pctLblN.Visible = false;
                col29pctLbl.Visible = true;
            }

            if (flag30IsGradeScaleBased)
            {
                col30pctLblN.Visible = true;
                col30pctLbl.Visible = false;
            }
            else
            {
                col30pctLblN.Visible = false;
                col30pctLbl.Visible = true;
            }

            if (flag31IsGradeScaleBased)
            {
                col31pctLblN.Visible = true;
                col31pctLbl.Visible = false;
            }
            else
            {
                col31pctLblN.Visible = false;
                col31pctLbl.Visible = true;
            }

            if (flag32IsGradeScaleBased)
            {
                col32pctLblN.Visible = true;
                col32pctLbl.Visible = false;
            }
            else
            {
                col32pctLblN.Visible = false;
                col32pctLbl.Visible = true;
            }

            // Column 33 is the last one handled; another column would need its own flag label,
            // both value labels and another branch like these.
            if (flag33IsGradeScaleBased)
            {
                col33pctLblN.Visible = true;
                col33pctLbl.Visible = false;
            }
            else
            {
                col33pctLblN.Visible = false;
                col33pctLbl.Visible = true;
            }
        }
    }

    /// <summary>
    /// Only "es" has translations, so any other non-English code leaves the English text. With a
    /// bound listing it relabels the print buttons and the column headers; without one it relabels
    /// the print buttons and the no-access message.
    /// </summary>
    protected void TranslateLanguage()
    {
        // The repeater has child items only after it has been bound, so this tests whether the
        // header labels exist at all.
        if (this.rpt_schedule.Controls.Count > 0)
        {
            // FindControl on the first item's first child searches that item's naming container,
            // which is the first repeater item, the header row when a header template exists. If a
            // label is missing there, the null result fails at its assignment below.
            var lbl_term = (Label)this.rpt_schedule.Controls[0].Controls[0].FindControl("lbl_Term");
            var lbl_period = (Label)this.rpt_schedule.Controls[0].Controls[0].FindControl("lbl_Period");
            var lbl_course = (Label)this.rpt_schedule.Controls[0].Controls[0].FindControl("lbl_Course");
            var lbl_progress_term = (Label)this.rpt_schedule.Controls[0].Controls[0].FindControl("lbl_Progress_Term");
            var lbl_teacher = (Label)this.rpt_schedule.Controls[0].Controls[0].FindControl("lbl_Teacher");

            if (parent_language == "es")
            {
                this.btn_print_classes.Text = "Imprimir";
                this.btn_print.Text = "Imprimir";
                lbl_term.Text = "Plazo";
                lbl_period.Text = "Período";
                lbl_course.Text = "Curso";
                lbl_progress_term.Text = "Término de progreso";
                lbl_teacher.Text = "Profesor";
            }
        }
        else
        {
            // Reached when the repeater has no items, such as on a first load where CheckAccess
            // denied access and the listing was never bound. The Spanish text replaces whichever
            // English message CheckAccess set, including the schedule one.
            if (parent_language == "es")
            {
                this.btn_print_classes.Text = "Imprimir";
                this.btn_print.Text = "Imprimir";
                lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
            }
        }
    }
}
