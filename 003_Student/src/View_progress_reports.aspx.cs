/*
 * Shows a student their classes and, on request, one published progress report. The first GET
 * checks two session flags, copies the logged-in student's DataTable from session into view state,
 * reads the building's term-display setting and binds the student's classes, sorted, to
 * rpt_schedule. When a flag is off it shows a message instead. A class command posts back to
 * LinkButton_Cmd, which reads the building number from that view-state table, queries the report
 * HTML and binds it to rpt_progress. While each schedule row binds, 33 column pairs choose between
 * a percentage label and a grade-scale label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObveRel;

public partial class View_progress_reports : System.Web.UI.Page
{
    /// <summary>
    /// Student reference number kept in view state so it survives postbacks on this page; it reads
    /// as an empty string whenever nothing non-null is stored, so callers never see null.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            if (ViewState["str_StuRefNum"] != null)
                return (string)ViewState["str_StuRefNum"];
            return string.Empty;
        }

        set { ViewState["str_StuRefNum"] = value; }
    }

    /// <summary>
    /// Building number as stored in the student row, without padding (for example "7"), kept in
    /// view state like str_StuRefNum; Page_Load passes it to Convert.ToInt16, so it has to hold a
    /// number within Int16 range.
    /// </summary>
    public string str_StuBuildingNum
    {
        get
        {
            if (ViewState["str_StuBuildingNum"] != null)
                return (string)ViewState["str_StuBuildingNum"];
            return string.Empty;
        }

        set { ViewState["str_StuBuildingNum"] = value; }
    }

    /// <summary>
    /// The logged-in student's DataTable, saved in view state so that postbacks such as
    /// LinkButton_Cmd can still read row 0 through GetStuBuildingNum. It is null until Page_Load
    /// copies it from session on the first request, and every row-0 reader in this class assumes
    /// the table has at least one row.
    /// </summary>
    public System.Data.DataTable p_studentDt
    {
        get
        {
            if (ViewState["OnlineStudentDT"] != null)
                return (System.Data.DataTable)ViewState["OnlineStudentDT"];
            else
                return null;
        }
        set { ViewState["OnlineStudentDT"] = value; }
    }

 

    /// <summary>
    /// The master page can only be changed during PreInit, before the control tree is built, so the
    /// choice between the mobile and the full layout has to be made here rather than in Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        // Both branches set MasterPageFile, so the page always renders inside one of the two
        // masters, whichever way PrireTia.Common.DetermineMobile answers.
        if (PrireTia.Common.DetermineMobile())
        {
            //change master page;
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // All loading happens on the first request only; on postbacks the page relies on what view
        // state kept from this pass, including p_studentDt and the two id strings.
        if (!IsPostBack)
        {
            // Convert.ToBoolean of a missing session entry (null) gives false, so a session that
            // lacks either flag falls into the no-access branch.
            bool b1 = Convert.ToBoolean(Session["IsStudentProgressReportsCheck"]);
            bool b2 = Convert.ToBoolean(Session["IsScheduleCheck"]);
            // Both flags must be true to see the schedule; the else branch then picks its message
            // by looking at b2 first.
            if (b1 && b2)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                //Get Student Login Information
                p_studentDt = (System.Data.DataTable)Student.GetSessionObj(
                    "OnlineStudentDT");

                // When the session entry is missing, GetSessionObj sends the browser to the
                // time-out page instead of handing back a table; this check lets only a real table
                // reach the row-0 reads below.
                if (p_studentDt != null)
                {
                    // Row 0 is taken as the logged-in student; an empty table would throw here,
                    // and a DBNull value becomes an empty string through ToString.
                    str_StuRefNum =
                        p_studentDt.Rows[0]["StuRefNum"].ToString();
                    // Convert.ToString turns a DBNull building number into an empty string, which
                    // Convert.ToInt16 further down cannot parse.
                    str_StuBuildingNum = Convert.ToString(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    // query to find out current term for optional display of progress report
                    string sys_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", (Int16)Convert.ToInt16(GetStuBuildingNum()));
                    // The SysInfo table name comes from the building number padded by
                    // GetStuBuildingNum and parsed back to Int16, so "7" becomes "007" and then 7;
                    // the padding never changes the number passed. GetStuBuildingNum reads
                    // p_studentDt, so it only works after the assignment above. The whole table is
                    // read and only its first row is used.
                    System.Data.DataTable term_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sys_info_tablename + ";");

                    // default to current term progress report option
                    //        current = 1, end = 2, semester 1 = 3, semester 2 = 4
                    int p_prTermToDisplay = 1;

                    // With no SysInfo rows the default of 1 stays; otherwise row 0's
                    // ProgressReportTermDisplay replaces it, and that value must not be DBNull,
                    // which Convert.ToInt32 cannot turn into a number.
                    if (term_dt.Rows.Count > 0)
                    {
                        p_prTermToDisplay = Convert.ToInt32(term_dt.Rows[0]["ProgressReportTermDisplay"]);
                    }

                    // Get DataTable of classes student is registered in
                    // Need DB_BuildingNum
                    System.Data.DataTable classes_dt = DorneNia.Grades.ProgressReportClassListingByStudent(str_StuRefNum, Convert.ToInt16(str_StuBuildingNum), p_prTermToDisplay);

                    // A repeater bound to a DataTable reads it through its DefaultView, so this
                    // sort fixes the row order: by PrimaryTerm, then Period, then CourseName.
                    // Clearing RowFilter makes every returned class row visible.
                    classes_dt.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                    classes_dt.DefaultView.RowFilter = "";

                    // Bind classes datatable to repeater
                    rpt_schedule.DataSource = classes_dt;
                    rpt_schedule.DataBind();
                    // Marks update_panel_classes for rendering so that the freshly bound schedule
                    // is part of the panel's output.
                    update_panel_classes.Update();
                }
            }
            else
            {
                // The no-access branch hides the main placeholder and fills lbl_no_access; nothing
                // is copied into view state, so p_studentDt stays null here.
                ph_access.Visible = false;
                ph_no_access.Visible = true;

                // b2 is tested first, so when both flags are off the schedule message wins; the
                // feature message appears only when the schedule is on and progress reports are
                // off.
                if (!b2)
                    lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
                else
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }
        }
    }

    /// <summary>
    /// Reads row 0 of the view-state student table directly rather than str_StuRefNum; both come
    /// from the same column, so they agree once Page_Load has run.
    /// </summary>
    protected string GetStuRefNum()
    {
        return p_studentDt.Rows[0]["StuRefNum"].ToString();
    }

    protected string GetStuBuildingNum()
    {
        // Left-pads the building number with zeros to three characters, e.g. "7" gives "007" and
        // "42" gives "042"; values already three or more characters long come back unchanged.
        // Callers use the result as text and, through Convert.ToInt16, as the number for
        // table-name lookups.
        return Convert.ToString(p_studentDt.Rows[0]["DbBuildingNumber"]).PadLeft(3, '0');
    }

    protected string StudentName()
    {
        // Convert.ToString turns a DBNull FullName into an empty string rather than throwing.
        return Convert.ToString(p_studentDt.Rows[0]["FullName"]);
    }

    /// <summary>
    /// Runs when a command control posts back. Its CommandArgument is placed verbatim after WHERE,
    /// so it has to be a complete condition on the publish table's columns. The building number
    /// comes from p_studentDt in view state, which the first load filled.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e)
    {
        // Get the Tablename and SQL to retrieve progress report HTML
        string prTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", (Int16)Convert.ToInt16(GetStuBuildingNum()));

        string sqlString;
        System.Data.DataTable dt;
        // An empty argument means there is no report to look up, so a constant query returns one
        // row in the same reportHTML column and the progress repeater shows a message instead.
        if (e.CommandArgument.ToString().Length > 0)
        {
            string reportString = "";
            // With compression enabled, the stored column is passed through UNCOMPRESS, which
            // returns binary data; ConvertBLOBtoString later turns that back into text. The alias
            // below keeps the column name reportHTML in both cases, so the repeater markup binds
            // the same field.
            if (SqlGenericFunctions.IsCompressionEnabled())
            {
                reportString = "UNCOMPRESS(reportHTML)";
            }
            else
            {
                reportString = "reportHTML";
            }
            // Joins the column expression, the building's publish table and the command argument,
            // e.g. SELECT UNCOMPRESS(reportHTML) AS reportHTML FROM <table> WHERE <argument> when
            // compression is on.
            sqlString = "SELECT " + reportString + " AS reportHTML FROM " + prTablename + " WHERE " + e.CommandArgument.ToString();
        }
        else
        {
            sqlString = "SELECT '<b>No progress report found.</b>' AS reportHTML";
        }

        // Both branches yield a single reportHTML column, so binding is the same whether or not a
        // report was found; a condition that matches nothing gives an empty table and an empty
        // repeater.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        //update progress
        // Bind datatable to repeater
        rpt_progress.DataSource = dt;
        rpt_progress.DataBind();
        // Marks the progress UpdatePanel for rendering so the newly bound report reaches the
        // browser after the postback.
        update_panel_progress.Update();
    }

    /// <summary>
    /// Turns a reportHTML value into text. Strings pass through; anything else is cast to a byte
    /// array, so obj must be a non-null string or byte[], and other types throw on the cast.
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        string text;

        // Type.GetType("System.String") is the same type as typeof(string), so this is an exact
        // string-type test.
        if (obj.GetType() == (System.Type.GetType("System.String")))
        {
            text = obj.ToString();
        }
        else  // not a string object, column type must be binary (e.g. UNCOMPRESSed)
        {
            // The bytes are read as Latin-1, where each byte is one character, so re-encoding to
            // UTF-8 and decoding gives the same characters. For example byte 0xE9 is 'é' in
            // Latin-1, becomes the two UTF-8 bytes 0xC3 0xA9, and decodes back to 'é'.
            byte[] pByteArray = (byte[])obj;

            // Convert to UTF8, coming from LATIN1 encoding, as MYSQL UNCOMPRESS implicitly converts to LATIN1
            // more here: http://dev.mysql.com/doc/refman/5.0/en/string-syntax.html
            pByteArray = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, pByteArray);
            text = System.Text.Encoding.UTF8.GetString(pByteArray);
        }

        return text;
    }

    /// <summary>
    /// Adds a percent sign only to non-empty text, so "85" becomes "85%", while an empty or DBNull
    /// value (whose ToString is empty) stays blank instead of showing a lone "%".
    /// </summary>
    protected string FormatPct(object obj)
    {
        string lbl_text = obj.ToString();
        if (lbl_text.Length > 0)
        {
            lbl_text += "%";
        }
        return lbl_text;
    }

    /// <summary>
    /// Same rule as FormatPct with a " = " suffix: "42" becomes "42 = ", and empty text stays
    /// empty.
    /// </summary>
    protected string FormatPoints(object obj)
    {
        string lbl_text = obj.ToString();
        if (lbl_text.Length > 0)
        {
            lbl_text += " = ";
        }
        return lbl_text;
    }

    /// <summary>
    /// Puts an HTML line break in front of non-empty text, so "2 missing" becomes " &lt;br /&gt; 2
    /// missing"; empty text stays empty and adds no break.
    /// </summary>
    protected string FormatMissing(object obj)
    {
        string lbl_text = obj.ToString();
        if (lbl_text.Length > 0)
        {
            lbl_text = " <br /> " + lbl_text;
        }
        return lbl_text;
    }


    /// <summary>
    /// Runs for each schedule row as it is bound; only Item and AlternatingItem rows are handled,
    /// so header, footer and separator items pass through untouched.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Each IsGradeScaleBased label holds the flag text bound for that column. Empty text
            // counts as false; other text goes through Convert.ToBoolean, which accepts "True" or
            // "False" in any letter case and throws FormatException for anything else. FindControl
            // returns null for an ID that is not in the item template, so all 33 labels must
            // exist.
            Label lbl_Col1IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            bool col1IsGradeScaleBased = false;
            if (lbl_Col1IsGradeScaleBased.Text != "")
                col1IsGradeScaleBased = Convert.ToBoolean(lbl_Col1IsGradeScaleBased.Text);

            // Columns 2 through 33 repeat the same read. The IDs are literal strings, so renaming
            // a label in the markup means renaming it here too.
            Label lbl_Col2IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            bool col2IsGradeScaleBased = false;
            if (lbl_Col2IsGradeScaleBased.Text != "")
                col2IsGradeScaleBased = Convert.ToBoolean(lbl_Col2IsGradeScaleBased.Text);

            Label lbl_Col3IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            bool col3IsGradeScaleBased = false;
            if (lbl_Col3IsGradeScaleBased.Text != "")
                col3IsGradeScaleBased = Convert.ToBoolean(lbl_Col3IsGradeScaleBased.Text);

            Label lbl_Col4IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            bool col4IsGradeScaleBased = false;
            if (lbl_Col4IsGradeScaleBased.Text != "")
                col4IsGradeScaleBased = Convert.ToBoolean(lbl_Col4IsGradeScaleBased.Text);

            Label lbl_Col5IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            bool col5IsGradeScaleBased = false;
            if (lbl_Col5IsGradeScaleBased.Text != "")
                col5IsGradeScaleBased = Convert.ToBoolean(lbl_Col5IsGradeScaleBased.Text);

            Label lbl_Col6IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            bool col6IsGradeScaleBased = false;
            if (lbl_Col6IsGradeScaleBased.Text != "")
                col6IsGradeScaleBased = Convert.ToBoolean(lbl_Col6IsGradeScaleBased.Text);

            Label lbl_Col7IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            bool col7IsGradeScaleBased = false;
            if (lbl_Col7IsGradeScaleBased.Text != "")
                col7IsGradeScaleBased = Convert.ToBoolean(lbl_Col7IsGradeScaleBased.Text);

            Label lbl_Col8IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            bool col8IsGradeScaleBased = false;
            if (lbl_Col8IsGradeScaleBased.Text != "")
                col8IsGradeScaleBased = Convert.ToBoolean(lbl_Col8IsGradeScaleBased.Text);

            Label lbl_Col9IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            bool col9IsGradeScaleBased = false;
            if (lbl_Col9IsGradeScaleBased.Text != "")
                col9IsGradeScaleBased = Convert.ToBoolean(lbl_Col9IsGradeScaleBased.Text);

            Label lbl_Col10IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            bool col10IsGradeScaleBased = false;
            if (lbl_Col10IsGradeScaleBased.Text != "")
                col10IsGradeScaleBased = Convert.ToBoolean(lbl_Col10IsGradeScaleBased.Text);

            Label lbl_Col11IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            bool col11IsGradeScaleBased = false;
            if (lbl_Col11IsGradeScaleBased.Text != "")
                col11IsGradeScaleBased = Convert.ToBoolean(lbl_Col11IsGradeScaleBased.Text);

            Label lbl_Col12IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            bool col12IsGradeScaleBased = false;
            if (lbl_Col12IsGradeScaleBased.Text != "")
                col12IsGradeScaleBased = Convert.ToBoolean(lbl_Col12IsGradeScaleBased.Text);

            Label lbl_Col13IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            bool col13IsGradeScaleBased = false;
            if (lbl_Col13IsGradeScaleBased.Text != "")
                col13IsGradeScaleBased = Convert.ToBoolean(lbl_Col13IsGradeScaleBased.Text);

            Label lbl_Col14IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            bool col14IsGradeScaleBased = false;
            if (lbl_Col14IsGradeScaleBased.Text != "")
                col14IsGradeScaleBased = Convert.ToBoolean(lbl_Col14IsGradeScaleBased.Text);

            Label lbl_Col15IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            bool col15IsGradeScaleBased = false;
            if (lbl_Col15IsGradeScaleBased.Text != "")
                col15IsGradeScaleBased = Convert.ToBoolean(lbl_Col15IsGradeScaleBased.Text);

            Label lbl_Col16IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            bool col16IsGradeScaleBased = false;
            if (lbl_Col16IsGradeScaleBased.Text != "")
                col16IsGradeScaleBased = Convert.ToBoolean(lbl_Col16IsGradeScaleBased.Text);

            Label lbl_Col17IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            bool col17IsGradeScaleBased = false;
            if (lbl_Col17IsGradeScaleBased.Text != "")
                col17IsGradeScaleBased = Convert.ToBoolean(lbl_Col17IsGradeScaleBased.Text);

            Label lbl_Col18IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            bool col18IsGradeScaleBased = false;
            if (lbl_Col18IsGradeScaleBased.Text != "")
                col18IsGradeScaleBased = Convert.ToBoolean(lbl_Col18IsGradeScaleBased.Text);

            Label lbl_Col19IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            bool col19IsGradeScaleBased = false;
            if (lbl_Col19IsGradeScaleBased.Text != "")
                col19IsGradeScaleBased = Convert.ToBoolean(lbl_Col19IsGradeScaleBased.Text);

            Label lbl_Col20IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            bool col20IsGradeScaleBased = false;
            if (lbl_Col20IsGradeScaleBased.Text != "")
                col20IsGradeScaleBased = Convert.ToBoolean(lbl_Col20IsGradeScaleBased.Text);

            Label lbl_Col21IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            bool col21IsGradeScaleBased = false;
            if (lbl_Col21IsGradeScaleBased.Text != "")
                col21IsGradeScaleBased = Convert.ToBoolean(lbl_Col21IsGradeScaleBased.Text);

            Label lbl_Col22IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            bool col22IsGradeScaleBased = false;
            if (lbl_Col22IsGradeScaleBased.Text != "")
                col22IsGradeScaleBased = Convert.ToBoolean(lbl_Col22IsGradeScaleBased.Text);

            Label lbl_Col23IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            bool col23IsGradeScaleBased = false;
            if (lbl_Col23IsGradeScaleBased.Text != "")
                col23IsGradeScaleBased = Convert.ToBoolean(lbl_Col23IsGradeScaleBased.Text);

            Label lbl_Col24IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            bool col24IsGradeScaleBased = false;
            if (lbl_Col24IsGradeScaleBased.Text != "")
                col24IsGradeScaleBased = Convert.ToBoolean(lbl_Col24IsGradeScaleBased.Text);

            Label lbl_Col25IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            bool col25IsGradeScaleBased = false;
            if (lbl_Col25IsGradeScaleBased.Text != "")
                col25IsGradeScaleBased = Convert.ToBoolean(lbl_Col25IsGradeScaleBased.Text);

            Label lbl_Col26IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            bool col26IsGradeScaleBased = false;
            if (lbl_Col26IsGradeScaleBased.Text != "")
                col26IsGradeScaleBased = Convert.ToBoolean(lbl_Col26IsGradeScaleBased.Text);

            Label lbl_Col27IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            bool col27IsGradeScaleBased = false;
            if (lbl_Col27IsGradeScaleBased.Text != "")
                col27IsGradeScaleBased = Convert.ToBoolean(lbl_Col27IsGradeScaleBased.Text);

            Label lbl_Col28IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            bool col28IsGradeScaleBased = false;
            if (lbl_Col28IsGradeScaleBased.Text != "")
                col28IsGradeScaleBased = Convert.ToBoolean(lbl_Col28IsGradeScaleBased.Text);

            Label lbl_Col29IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            bool col29IsGradeScaleBased = false;
            if (lbl_Col29IsGradeScaleBased.Text != "")
                col29IsGradeScaleBased = Convert.ToBoolean(lbl_Col29IsGradeScaleBased.Text);

            Label lbl_Col30IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            bool col30IsGradeScaleBased = false;
            if (lbl_Col30IsGradeScaleBased.Text != "")
                col30IsGradeScaleBased = Convert.ToBoolean(lbl_Col30IsGradeScaleBased.Text);

            Label lbl_Col31IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            bool col31IsGradeScaleBased = false;
            if (lbl_Col31IsGradeScaleBased.Text != "")
                col31IsGradeScaleBased = Convert.ToBoolean(lbl_Col31IsGradeScaleBased.Text);

            Label lbl_Col32IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            bool col32IsGradeScaleBased = false;
            if (lbl_Col32IsGradeScaleBased.Text != "")
                col32IsGradeScaleBased = Convert.ToBoolean(lbl_Col32IsGradeScaleBased.Text);

            Label lbl_Col33IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col33IsGradeScaleBased");
            bool col33IsGradeScaleBased = false;
            if (lbl_Col33IsGradeScaleBased.Text != "")
                col33IsGradeScaleBased = Convert.ToBoolean(lbl_Col33IsGradeScaleBased.Text);

            // The Pct labels show each column as a percentage; one is fetched per column so the
            // toggle below can show or hide it.
            Label lbl_Col1Pct = (Label)e.Item.FindControl("lbl_Col1Pct");
            Label lbl_Col2Pct = (Label)e.Item.FindControl("lbl_Col2Pct");
            Label lbl_Col3Pct = (Label)e.Item.FindControl("lbl_Col3Pct");
            Label lbl_Col4Pct = (Label)e.Item.FindControl("lbl_Col4Pct");
            Label lbl_Col5Pct = (Label)e.Item.FindControl("lbl_Col5Pct");
            Label lbl_Col6Pct = (Label)e.Item.FindControl("lbl_Col6Pct");
            Label lbl_Col7Pct = (Label)e.Item.FindControl("lbl_Col7Pct");
            Label lbl_Col8Pct = (Label)e.Item.FindControl("lbl_Col8Pct");
            Label lbl_Col9Pct = (Label)e.Item.FindControl("lbl_Col9Pct");
            Label lbl_Col10Pct = (Label)e.Item.FindControl("lbl_Col10Pct");
            Label lbl_Col11Pct = (Label)e.Item.FindControl("lbl_Col11Pct");
            Label lbl_Col12Pct = (Label)e.Item.FindControl("lbl_Col12Pct");
            Label lbl_Col13Pct = (Label)e.Item.FindControl("lbl_Col13Pct");
            Label lbl_Col14Pct = (Label)e.Item.FindControl("lbl_Col14Pct");
            Label lbl_Col15Pct = (Label)e.Item.FindControl("lbl_Col15Pct");
            Label lbl_Col16Pct = (Label)e.Item.FindControl("lbl_Col16Pct");
            Label lbl_Col17Pct = (Label)e.Item.FindControl("lbl_Col17Pct");
            Label lbl_Col18Pct = (Label)e.Item.FindControl("lbl_Col18Pct");
            Label lbl_Col19Pct = (Label)e.Item.FindControl("lbl_Col19Pct");
            Label lbl_Col20Pct = (Label)e.Item.FindControl("lbl_Col20Pct");
            Label lbl_Col21Pct = (Label)e.Item.FindControl("lbl_Col21Pct");
            Label lbl_Col22Pct = (Label)e.Item.FindControl("lbl_Col22Pct");
            Label lbl_Col23Pct = (Label)e.Item.FindControl("lbl_Col23Pct");
            Label lbl_Col24Pct = (Label)e.Item.FindControl("lbl_Col24Pct");
            Label lbl_Col25Pct = (Label)e.Item.FindControl("lbl_Col25Pct");
            Label lbl_Col26Pct = (Label)e.Item.FindControl("lbl_Col26Pct");
            Label lbl_Col27Pct = (Label)e.Item.FindControl("lbl_Col27Pct");
            Label lbl_Col28Pct = (Label)e.Item.FindControl("lbl_Col28Pct");
            Label lbl_Col29Pct = (Label)e.Item.FindControl("lbl_Col29Pct");
            Label lbl_Col30Pct = (Label)e.Item.FindControl("lbl_Col30Pct");
            Label lbl_Col31Pct = (Label)e.Item.FindControl("lbl_Col31Pct");
            Label lbl_Col32Pct = (Label)e.Item.FindControl("lbl_Col32Pct");
            Label lbl_Col33Pct = (Label)e.Item.FindControl("lbl_Col33Pct");

            // The PctN labels are the alternative shown when a column's flag is true; like the
            // flag labels, each ID must exist in the item template or the Visible assignment below
            // throws.
            Label lbl_Col1PctN = (Label)e.Item.FindControl("lbl_Col1PctN");
            Label lbl_Col2PctN = (Label)e.Item.FindControl("lbl_Col2PctN");
            Label lbl_Col3PctN = (Label)e.Item.FindControl("lbl_Col3PctN");
            Label lbl_Col4PctN = (Label)e.Item.FindControl("lbl_Col4PctN");
            Label lbl_Col5PctN = (Label)e.Item.FindControl("lbl_Col5PctN");
            Label lbl_Col6PctN = (Label)e.Item.FindControl("lbl_Col6PctN");
            Label lbl_Col7PctN = (Label)e.Item.FindControl("lbl_Col7PctN");
            Label lbl_Col8PctN = (Label)e.Item.FindControl("lbl_Col8PctN");
            Label lbl_Col9PctN = (Label)e.Item.FindControl("lbl_Col9PctN");
            Label lbl_Col10PctN = (Label)e.Item.FindControl("lbl_Col10PctN");
            Label lbl_Col11PctN = (Label)e.Item.FindControl("lbl_Col11PctN");
            Label lbl_Col12PctN = (Label)e.Item.FindControl("lbl_Col12PctN");
            Label lbl_Col13PctN = (Label)e.Item.FindControl("lbl_Col13PctN");
            Label lbl_Col14PctN = (Label)e.Item.FindControl("lbl_Col14PctN");
            Label lbl_Col15PctN = (Label)e.Item.FindControl("lbl_Col15PctN");
            Label lbl_Col16PctN = (Label)e.Item.FindControl("lbl_Col16PctN");
            Label lbl_Col17PctN = (Label)e.Item.FindControl("lbl_Col17PctN");
            Label lbl_Col18PctN = (Label)e.Item.FindControl("lbl_Col18PctN");
            Label lbl_Col19PctN = (Label)e.Item.FindControl("lbl_Col19PctN");
            Label lbl_Col20PctN = (Label)e.Item.FindControl("lbl_Col20PctN");
            Label lbl_Col21PctN = (Label)e.Item.FindControl("lbl_Col21PctN");
            Label lbl_Col22PctN = (Label)e.Item.FindControl("lbl_Col22PctN");
            Label lbl_Col23PctN = (Label)e.Item.FindControl("lbl_Col23PctN");
            Label lbl_Col24PctN = (Label)e.Item.FindControl("lbl_Col24PctN");
            Label lbl_Col25PctN = (Label)e.Item.FindControl("lbl_Col25PctN");
            Label lbl_Col26PctN = (Label)e.Item.FindControl("lbl_Col26PctN");
            Label lbl_Col27PctN = (Label)e.Item.FindControl("lbl_Col27PctN");
            Label lbl_Col28PctN = (Label)e.Item.FindControl("lbl_Col28PctN");
            Label lbl_Col29PctN = (Label)e.Item.FindControl("lbl_Col29PctN");
            Label lbl_Col30PctN = (Label)e.Item.FindControl("lbl_Col30PctN");
            Label lbl_Col31PctN = (Label)e.Item.FindControl("lbl_Col31PctN");
            Label lbl_Col32PctN = (Label)e.Item.FindControl("lbl_Col32PctN");
            Label lbl_Col33PctN = (Label)e.Item.FindControl("lbl_Col33PctN");

            // Col1
            if (col1IsGradeScaleBased)
            {
                // Exactly one label of each pair ends up visible: a true flag shows PctN and hides
                // Pct, and a false or empty flag does the reverse. Both branches set both labels,
                // so the template's own Visible settings never decide the outcome.
                lbl_Col1PctN.Visible = true;
                lbl_Col1Pct.Visible = false;
            }
            else
            {
                lbl_Col1PctN.Visible = false;
                lbl_Col1Pct.Visible = true;
            }

            if (col2IsGradeScaleBased)
            {
                lbl_Col2PctN.Visible = true;
                lbl_Col2Pct.Visible = false;
            }
            else
            {
                lbl_Col2PctN.Visible = false;
                lbl_Col2Pct.Visible = true;
            }

            if (col3IsGradeScaleBased)
            {
                lbl_Col3PctN.Visible = true;
                lbl_Col3Pct.Visible = false;
            }
            else
            {
                lbl_Col3PctN.Visible = false;
                lbl_Col3Pct.Visible = true;
            }

            if (col4IsGradeScaleBased)
            {
                lbl_Col4PctN.Visible = true;
                lbl_Col4Pct.Visible = false;
            }
            else
            {
                lbl_Col4PctN.Visible = false;
                lbl_Col4Pct.Visible = true;
            }

            if (col5IsGradeScaleBased)
            {
                lbl_Col5PctN.Visible = true;
                lbl_Col5Pct.Visible = false;
            }
            else
            {
                lbl_Col5PctN.Visible = false;
                lbl_Col5Pct.Visible = true;
            }

            if (col6IsGradeScaleBased)
            {
                lbl_Col6PctN.Visible = true;
                lbl_Col6Pct.Visible = false;
            }
            else
            {
                lbl_Col6PctN.Visible = false;
                lbl_Col6Pct.Visible = true;
            }

            if (col7IsGradeScaleBased)
            {
                lbl_Col7PctN.Visible = true;
                lbl_Col7Pct.Visible = false;
            }
            else
            {
                lbl_Col7PctN.Visible = false;
                lbl_Col7Pct.Visible = true;
            }

            if (col8IsGradeScaleBased)
            {
                lbl_Col8PctN.Visible = true;
                lbl_Col8Pct.Visible = false;
            }
            else
            {
                lbl_Col8PctN.Visible = false;
                lbl_Col8Pct.Visible = true;
            }

            if (col9IsGradeScaleBased)
            {
                lbl_Col9PctN.Visible = true;
                lbl_Col9Pct.Visible = false;
            }
            else
            {
                lbl_Col9PctN.Visible = false;
                lbl_Col9Pct.Visible = true;
            }

            if (col10IsGradeScaleBased)
            {
                lbl_Col10PctN.Visible = true;
                lbl_Col10Pct.Visible = false;
            }
            else
            {
                lbl_Col10PctN.Visible = false;
                lbl_Col10Pct.Visible = true;
            }

            if (col11IsGradeScaleBased)
            {
                lbl_Col11PctN.Visible = true;
                lbl_Col11Pct.Visible = false;
            }
            else
            {
                lbl_Col11PctN.Visible = false;
                lbl_Col11Pct.Visible = true;
            }

            if (col12IsGradeScaleBased)
            {
                lbl_Col12PctN.Visible = true;
                lbl_Col12Pct.Visible = false;
            }
            else
            {
                lbl_Col12PctN.Visible = false;
                lbl_Col12Pct.Visible = true;
            }

            if (col13IsGradeScaleBased)
            {
                lbl_Col13PctN.Visible = true;
                lbl_Col13Pct.Visible = false;
            }
            else
            {
                lbl_Col13PctN.Visible = false;
                lbl_Col13Pct.Visible = true;
            }

            if (col14IsGradeScaleBased)
            {
                lbl_Col14PctN.Visible = true;
                lbl_Col14Pct.Visible = false;
            }
            else
            {
                lbl_Col14PctN.Visible = false;
                lbl_Col14Pct.Visible = true;
            }

            if (col15IsGradeScaleBased)
            {
                lbl_Col15PctN.Visible = true;
                lbl_Col15Pct.Visible = false;
            }
            else
            {
                lbl_Col15PctN.Visible = false;
                lbl_Col15Pct.Visible = true;
            }

            if (col16IsGradeScaleBased)
            {
                lbl_Col16PctN.Visible = true;
                lbl_Col16Pct.Visible = false;
            }
            else
            {
                lbl_Col16PctN.Visible = false;
                lbl_Col16Pct.Visible = true;
            }

            if (col17IsGradeScaleBased)
            {
                lbl_Col17PctN.Visible = true;
                lbl_Col17Pct.Visible = false;
            }
            else
            {
                lbl_Col17PctN.Visible = false;
                lbl_Col17Pct.Visible = true;
            }

            if (col18IsGradeScaleBased)
            {
                lbl_Col18PctN.Visible = true;
                lbl_Col18Pct.Visible = false;
            }
            else
            {
                lbl_Col18PctN.Visible = false;
                lbl_Col18Pct.Visible = true;
            }

            if (col19IsGradeScaleBased)
            {
                lbl_Col19PctN.Visible = true;
                lbl_Col19Pct.Visible = false;
            }
            else
            {
                lbl_Col19PctN.Visible = false;
                lbl_Col19Pct.Visible = true;
            }

            if (col20IsGradeScaleBased)
            {
                lbl_Col20PctN.Visible = true;
                lbl_Col20Pct.Visible = false;
            }
            else
            {
                lbl_Col20PctN.Visible = false;
                lbl_Col20Pct.Visible = true;
            }

            if (col21IsGradeScaleBased)
            {
                lbl_Col21PctN.Visible = true;
                lbl_Col21Pct.Visible = false;
            }
            else
            {
                lbl_Col21PctN.Visible = false;
                lbl_Col21Pct.Visible = true;
            }

            if (col22IsGradeScaleBased)
            {
                lbl_Col22PctN.Visible = true;
                lbl_Col22Pct.Visible = false;
            }
            else
            {
                lbl_Col22PctN.Visible = false;
                lbl_Col22Pct.Visible = true;
            }

            if (col23IsGradeScaleBased)
            {
                lbl_Col23PctN.Visible = true;
                lbl_Col23Pct.Visible = false;
            }
            else
            {
                lbl_Col23PctN.Visible = false;
                lbl_Col23Pct.Visible = true;
            }

            if (col24IsGradeScaleBased)
            {
                lbl_Col24PctN.Visible = true;
                lbl_Col24Pct.Visible = false;
            }
            else
            {
                lbl_Col24PctN.Visible = false;
                lbl_Col24Pct.Visible = true;
            }

            if (col25IsGradeScaleBased)
            {
                lbl_Col25PctN.Visible = true;
                lbl_Col25Pct.Visible = false;
            }
            else
            {
                lbl_Col25PctN.Visible = false;
                lbl_Col25Pct.Visible = true;
            }

            if (col26IsGradeScaleBased)
            {
                lbl_Col26PctN.Visible = true;
                lbl_Col26Pct.Visible = false;
            }
            else
            {
                lbl_Col26PctN.Visible = false;
                lbl_Col26Pct.Visible = true;
            }

            if (col27IsGradeScaleBased)
            {
                lbl_Col27PctN.Visible = true;
                lbl_Col27Pct.Visible = false;
            }
            else
            {
                lbl_Col27PctN.Visible = false;
                lbl_Col27Pct.Visible = true;
            }

            if (col28IsGradeScaleBased)
            {
                lbl_Col28PctN.Visible = true;
                lbl_Col28Pct.Visible = false;
            }
            else
            {
                lbl_Col28PctN.Visible = false;
                lbl_Col28Pct.Visible = true;
            }

            if (col29IsGradeScaleBased)
            {
                lbl_Col29PctN.Visible = true;
                lbl_Col29Pct.Visible = false;
            }
            else
            {
                lbl_Col29PctN.Visible = false;
                lbl_Col29Pct.Visible = true;
            }

            if (col30IsGradeScaleBased)
            {
                lbl_Col30PctN.Visible = true;
                lbl_Col30Pct.Visible = false;
            }
            else
            {
                lbl_Col30PctN.Visible = false;
                lbl_Col30Pct.Visible = true;
            }

            if (col31IsGradeScaleBased)
            {
                lbl_Col31PctN.Visible = true;
                lbl_Col31Pct.Visible = false;
            }
            else
            {
                lbl_Col31PctN.Visible = false;
                lbl_Col31Pct.Visible = true;
            }

            if (col32IsGradeScaleBased)
            {
                lbl_Col32PctN.Visible = true;
                lbl_Col32Pct.Visible = false;
            }
            else
            {
                lbl_Col32PctN.Visible = false;
                lbl_Col32Pct.Visible = true;
            }

            // Column 33 is the last pair; adding a column needs a flag label, both display labels
            // in the template and a matching read and toggle here.
            if (col33IsGradeScaleBased)
            {
                lbl_Col33PctN.Visible = true;
                lbl_Col33Pct.Visible = false;
            }
            else
            {
                lbl_Col33PctN.Visible = false;
                lbl_Col33Pct.Visible = true;
            }
        }
    }
}
