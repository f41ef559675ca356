/*
 * Shows a quick view of one student's classes and progress reports, for the student whose
 * reference number is read from session on each load. Page_Load fetches the student's name and
 * building and decides whether the access or no-access placeholder is shown, using either the
 * current user's settings or a per-building row in the privs table. It then binds the student's
 * class listing, sorted by term, period and course, to the schedule repeater. When a link button
 * posts a command, LinkButton_Cmd uses the command argument as the filter for the building's
 * published progress-report table, binds the HTML it gets to the progress repeater and registers a
 * client call to PrintProg. Page_Load sets student_name and student_building_number, and later
 * calls in the same request read them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

using TelmeLio;
using DorneNia;
using ZENRETIXLicense;
using ZENRETIXSharedClasses;

/// <summary>
/// A user control whose markup supplies the two repeaters, the placeholders and the per-column
/// labels that the item handler looks up by ID.
/// </summary>
public class controls_QuickViewProgressReport : System.Web.UI.UserControl
{
    #region Properties

    /// <summary>
    /// Kept in ViewState, so a value set here is carried across postbacks. Returns an empty string
    /// when nothing has been stored. Page_Load overwrites it from session on every request, so
    /// within a request the session value is the one used.
    /// </summary>
    public string pStuRefNum
    {
        // A missing ViewState entry gives an empty string rather than null, so callers can
        // concatenate or escape the result without a null check.
        get
        {
            if (ViewState["StuRefNum"] != null)
                return (string)ViewState["StuRefNum"];
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Set only when Page_Load finds the student row. It is a plain field and not kept in
    /// ViewState, so it is recomputed on every request and stays null when no row is found.
    /// </summary>
    private string student_name;
    /// <summary>
    /// The student's building number from the Students table. It selects the privilege columns in
    /// the district path and is passed to the class-listing call. It stays 0 when no student row is
    /// found.
    /// </summary>
    private int student_building_number;

    #endregion

    #region Controls

    /// <summary>
    /// Each update panel is refreshed explicitly with Update() after its repeater is rebound, so
    /// its content changes only when the code asks for it.
    /// </summary>
    protected UpdatePanel update_panel_classes;
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;
    protected PlaceHolder ph_access;
    protected Repeater rpt_schedule;
    protected UpdatePanel update_panel_progress;
    protected Repeater rpt_progress;

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        // The Students table name depends on the year, so it is resolved through the helper on
        // each request instead of being fixed.
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");

        // The session key must be set before this control loads. Session returns null for a
        // missing key, and the ToString call then throws.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        // The reference number is escaped before it is placed inside the quoted literal. FullName
        // is built as "Last, First", so LastName "Smith" and FirstName "Ann" give "Smith, Ann".
        string selectSql = "SELECT StuRefNum, DbBuildingNumber, CONCAT(LastName, ', ', FirstName) AS FullName "
            + "FROM " + student_table + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "'";

        DataTable studentsData = DataAccess.RunSqlQuerywithDataTable(selectSql);
        // Access is shown by default, and only the privilege checks below turn it off. If no
        // student row is found, this default stays and nothing is bound to the schedule repeater.
        ph_access.Visible = true;
        ph_no_access.Visible = false;
        // Only the first matching row is read. Everything below, including the privilege checks
        // and the class listing, is skipped when the student is not found.
        if (studentsData.Rows.Count > 0)
        {
            student_name = studentsData.Rows[0]["FullName"].ToString();

            student_building_number = Convert.ToInt32(studentsData.Rows[0]["DbBuildingNumber"]);

            // There are two privilege paths. Outside a district login, the current user's settings
            // object is used. Under a district login, the privs table row for the user is read,
            // and its columns are chosen by the student's building.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // A value of 3 in either the schedules privilege or the grades privilege hides the
                // content. GetCurrentUserSettings is called once for each comparison.
                if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3 || CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
            else
            {
                // The session object is cast directly, so under a district login "currUserObject"
                // has to hold a CurrentUserSettings. A UserID of -1 skips every check below, and
                // access stays visible.
                CurrentUserSettings uObj1 = (CurrentUserSettings)Session["currUserObject"];
                if (uObj1.UserID != -1)
                {
                    string privSchoolsTable = "privs";
                    // UserID is an integer, so it goes into the statement unquoted. The whole row
                    // is fetched because the column needed depends on the building found below.
                    string selectPrivsSql = "SELECT * FROM " + privSchoolsTable + " WHERE RecordNum = " + uObj1.UserID.ToString() + ";";

                    DataTable privsData = DataAccess.RunSqlQuerywithDataTable(selectPrivsSql);
                    if (privsData.Rows.Count > 0)
                    {
                        // i starts at 0, so if no licensed building matches the student's building
                        // number, the first building's privilege columns are used.
                        int i = 0;
                        // Both the building specs array and the building count come from session.
                        // The loop trusts the count and reads specs[0] up to specs[count-1].
                        Lic_Specs_thread_safe.SchoolSpecsData[] specs = (Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"];
                        short numberOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                        for (short s = 0; s < numberOfBuildings; s++)
                        {
                            // lic_Number is converted to an integer before the comparison. The
                            // first match wins, and the break keeps its position in i.
                            if (Convert.ToInt32(specs[s].lic_Number) == student_building_number)
                            {
                                i = s;
                                break;
                            }
                        }
                        // The zero-based position becomes a two-digit, one-based suffix. Position
                        // 0 gives "01" and position 11 gives "12", so the columns read are, for
                        // example, PrivBldg01_Schedules and PrivBldg01_Grades.
                        string priv_building = string.Format("{0:00}", (i + 1));
                        int currViewSchedulesPriv = Convert.ToInt32(privsData.Rows[0]["PrivBldg" + priv_building + "_Schedules"]);
                        int currViewGradesPriv = Convert.ToInt32(privsData.Rows[0]["PrivBldg" + priv_building + "_Grades"]);

                        // As in the non-district path, a value of 3 in either column hides the
                        // content.
                        if (currViewSchedulesPriv == 3 || currViewGradesPriv == 3)
                        {
                            ph_access.Visible = false;
                            ph_no_access.Visible = true;
                        }
                    }
                    else //if can't find uObj.UserID in priv then no access.
                    {
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }
                }
            }
            
            // The class listing is fetched and bound even when the no-access placeholder was
            // chosen above. The content is hidden through placeholder visibility, not by skipping
            // the query.
            DataTable PRdata = Grades.ProgressReportClassListingByStudent(pStuRefNum, Convert.ToInt16(student_building_number), 1);
            
            // A DataTable bound to a repeater is enumerated through its DefaultView. This sort
            // therefore controls row order: first by PrimaryTerm, then Period, then CourseName.
            // Clearing RowFilter makes sure every row is shown.
            PRdata.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
            PRdata.DefaultView.RowFilter = "";

            rpt_schedule.DataSource = PRdata;
            rpt_schedule.DataBind();
            // Update() asks for this panel to be re-rendered during a partial-page postback, so
            // the newly bound rows reach the browser.
            update_panel_classes.Update();
        }

    }

    /// <summary>
    /// Turns a column value into text. A string is returned unchanged. Anything else is cast to a
    /// byte array, read as ISO-8859-1 and re-encoded as UTF-8 before decoding, so each byte becomes
    /// the Latin-1 character with that code: byte 0xE9 becomes "é". A null argument throws at
    /// GetType, and a value that is neither a string nor a byte array throws at the cast. Being
    /// protected, it can be called from the control's markup.
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        string sReturn;
        // The check is on the exact runtime type, so only a real string takes this branch.
        if (obj.GetType() == System.Type.GetType("System.String"))
        {
            sReturn = obj.ToString();
        }
        else
        {
            var sourceBytes = (byte[])obj;
            // Encoding.Convert decodes the bytes as ISO-8859-1 and re-encodes them as UTF-8. The
            // following GetString decodes them as UTF-8 again, so the two steps together give the
            // Latin-1 reading of the original bytes.
            byte[] resultBytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, sourceBytes);
            sReturn = Encoding.UTF8.GetString(resultBytes);
        }
        return sReturn;
    }

    /// <summary>
    /// Handles link-button commands and has three outcomes: a query on the published-report table,
    /// a fixed "not found for this student" row, or a fixed "not found" row. Whichever is chosen, a
    /// table with a reportHTML column is bound to the progress repeater, and the print script is
    /// registered afterward. Page_Load runs earlier in the same postback, so pStuRefNum already
    /// holds the session value here.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e) 
    {
        string sql = "";
        // An empty command argument skips the database lookup and falls through to the fixed
        // message.
        if (e.CommandArgument.ToString().Length > 0)
        {
            int db_building_number = 0; //will be filled on the next statement.
            // The student's building is read again here, because student_building_number is set
            // only when Page_Load finds a row and this path needs exactly one match.
            if (StudentExists(pStuRefNum, out db_building_number) == true)
            {
                // Published reports live in a table chosen by both year and building number, so
                // the building from StudentExists picks the table.
                string pr_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", db_building_number); 
                string sqlUncompress = "";
                // When compression is enabled, the stored column is wrapped in MySQL's UNCOMPRESS.
                // Either way the result is aliased as reportHTML, so the repeater template binds
                // the same column name.
                if (SqlGenericFunctions.IsCompressionEnabled() == true)
                {
                    sqlUncompress = "UNCOMPRESS(reportHTML)";
                }
                else
                {
                    sqlUncompress = "reportHTML";
                }

                // The command argument supplies the whole WHERE condition. The value put on the
                // link button therefore has to be a complete, valid condition on this table's
                // columns.
                sql =
                    "SELECT " + sqlUncompress + " AS reportHTML " +
                    "FROM " + pr_tablename +
                    " WHERE " + e.CommandArgument.ToString();

            }
            else
            {
                // A SELECT of a literal gives a one-row table with the same reportHTML column, so
                // the repeater shows the message through the same template as a real report.
                sql = "SELECT '<b>No progress report found for this student.</b>' AS reportHTML";
            }
        }
        else
        {
            // This message is used when the link button carried no argument.
            sql = "SELECT '<b>No progress report found.</b>' AS reportHTML";
        }
                    
        // If the query finds no published report, the table has zero rows and the repeater renders
        // nothing. In that case only the script below runs.
        DataTable dtPRdata = DataAccess.RunSqlQuerywithDataTable(sql);
           
        rpt_progress.DataSource = dtPRdata;
        rpt_progress.DataBind();
        // The progress panel is refreshed explicitly, so the new report HTML reaches the browser
        // during the partial postback.
        update_panel_progress.Update();
        
              // The script is registered against the progress update panel, so it is sent with
              // that panel's partial response. The final true makes the framework wrap the call in
              // script tags. Registering again with the same key and type in one request is
              // ignored.
              ScriptManager.RegisterClientScriptBlock(this.update_panel_progress, GetType(), "script", "PrintProg();", true);
    }

    #endregion

    #region Helper Functions

    /// <summary>
    /// Returns the name built in Page_Load in "Last, First" form. It is null when no student row
    /// was found in this request.
    /// </summary>
    protected string StudentName()
    {
        return student_name;
    }

    /// <summary>
    /// Adds a percent sign only to non-empty text: "87.5" becomes "87.5%", and an empty value stays
    /// empty. DBNull converts to an empty string, so a null column shows nothing. A C# null throws
    /// at ToString.
    /// </summary>
    protected string FormatPct(object obj)
    {
        string pct = obj.ToString();
        if (pct.Length > 0)
            pct += "%";

        return pct;
    }
    /// <summary>
    /// Adds " = " only to non-empty text, so "45" becomes "45 = ". The empty case stays blank, and
    /// no dangling separator appears.
    /// </summary>
    protected string FormatPoints(object obj)
    {
        string points = obj.ToString();
        if (points.Length > 0)
            points += " = ";

        return points;
    }
    /// <summary>
    /// Prefixes non-empty text with an HTML line break, so "x" becomes " &lt;br /&gt; x" and starts
    /// on a new line. Empty text adds nothing.
    /// </summary>
    protected string FormatMissing(object obj)
    {
        string missing = obj.ToString();
        if (missing.Length > 0)
            missing = " <br /> " + missing;

        return missing;
    }

    /// <summary>
    /// Returns true only when exactly one Students row has the given reference number, and gives
    /// that row's building number through the out parameter.
    /// </summary>
    private bool StudentExists(string stuRefNum, out int db_building_number)
    {
        // The out parameter must be assigned on every path. It stays 0 whenever false is returned.
        db_building_number = 0;

        string student_table = SqlTableDefinitions.GetAYearTablename("Students");

        // The reference number is escaped and quoted, as in Page_Load, and the same year-based
        // Students table is queried.
        string selectSql = "SELECT DbBuildingNumber"
            + " FROM " + student_table
            + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "';";

        DataTable studentsData = DataAccess.RunSqlQuerywithDataTable(selectSql);
        // Zero rows and duplicate rows both count as "not found". This differs from Page_Load,
        // which takes the first of any number of rows.
        if (studentsData.Rows.Count == 1)
        {
            db_building_number = Convert.ToInt32(studentsData.Rows[0]["DbBuildingNumber"]);
            return true;
        }
        return false;
    }
    #endregion

    #region RPT_SCHEDULE

    /// <summary>
    /// Runs once for each repeater row. Header, footer and separator items are skipped, because
    /// only Item and AlternatingItem carry data-bound labels.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // Every row template must contain all 33 flag labels. FindControl returns null for a
            // missing ID, and reading Text then throws. Blank text means false. Any other text
            // goes through Convert.ToBoolean, which accepts "True" or "False" in any letter case
            // and throws FormatException for anything else.
            Label lbl_Col1IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            bool bCol1IsGradeScaleBased = false;
            if (lbl_Col1IsGradeScaleBased.Text != "")
            {
                bCol1IsGradeScaleBased = Convert.ToBoolean(lbl_Col1IsGradeScaleBased.Text);
            }
            // Column 2 follows the same rule as column 1: blank means false, and any other text
            // must parse as a boolean.
            Label lbl_Col2IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            bool bCol2IsGradeScaleBased = false;
            if (lbl_Col2IsGradeScaleBased.Text != "")
            {
                bCol2IsGradeScaleBased = Convert.ToBoolean(lbl_Col2IsGradeScaleBased.Text);
            }
            Label lbl_Col3IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            bool bCol3IsGradeScaleBased = false;
            if (lbl_Col3IsGradeScaleBased.Text != "")
            {
                bCol3IsGradeScaleBased = Convert.ToBoolean(lbl_Col3IsGradeScaleBased.Text);
            }
            Label lbl_Col4IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            bool bCol4IsGradeScaleBased = false;
            if (lbl_Col4IsGradeScaleBased.Text != "")
            {
                bCol4IsGradeScaleBased = Convert.ToBoolean(lbl_Col4IsGradeScaleBased.Text);
            }
            Label lbl_Col5IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            bool bCol5IsGradeScaleBased = false;
            if (lbl_Col5IsGradeScaleBased.Text != "")
            {
                bCol5IsGradeScaleBased = Convert.ToBoolean(lbl_Col5IsGradeScaleBased.Text);
            }

            // Each column's flag is read from its own label only. A blank or false value in one
            // column has no effect on the others.
            Label lbl_Col6IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            bool bCol6IsGradeScaleBased = false;
            if (lbl_Col6IsGradeScaleBased.Text != "")
            {
                bCol6IsGradeScaleBased = Convert.ToBoolean(lbl_Col6IsGradeScaleBased.Text);
            }
            Label lbl_Col7IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            bool bCol7IsGradeScaleBased = false;
            if (lbl_Col7IsGradeScaleBased.Text != "")
            {
                bCol7IsGradeScaleBased = Convert.ToBoolean(lbl_Col7IsGradeScaleBased.Text);
            }
            Label lbl_Col8IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            bool bCol8IsGradeScaleBased = false;
            if (lbl_Col8IsGradeScaleBased.Text != "")
            {
                bCol8IsGradeScaleBased = Convert.ToBoolean(lbl_Col8IsGradeScaleBased.Text);
            }

            // Columns 9 to 33 repeat the same lookup. Each label ID has the form
            // lbl_ColNIsGradeScaleBased, where N is the column number, and the template must use
            // exactly that form.
            Label lbl_Col9IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            bool bCol9IsGradeScaleBased = false;
            if (lbl_Col9IsGradeScaleBased.Text != "")
            {
                bCol9IsGradeScaleBased = Convert.ToBoolean(lbl_Col9IsGradeScaleBased.Text);
            }
            Label lbl_Col10IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            bool bCol10IsGradeScaleBased = false;
            if (lbl_Col10IsGradeScaleBased.Text != "")
            {
                bCol10IsGradeScaleBased = Convert.ToBoolean(lbl_Col10IsGradeScaleBased.Text);
            }
            Label lbl_Col11IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            bool bCol11IsGradeScaleBased = false;
            if (lbl_Col11IsGradeScaleBased.Text != "")
            {
                bCol11IsGradeScaleBased = Convert.ToBoolean(lbl_Col11IsGradeScaleBased.Text);
            }

            Label lbl_Col12IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            bool bCol12IsGradeScaleBased = false;
            if (lbl_Col12IsGradeScaleBased.Text != "")
            {
                bCol12IsGradeScaleBased = Convert.ToBoolean(lbl_Col12IsGradeScaleBased.Text);
            }
            Label lbl_Col13IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            bool bCol13IsGradeScaleBased = false;
            if (lbl_Col13IsGradeScaleBased.Text != "")
            {
                bCol13IsGradeScaleBased = Convert.ToBoolean(lbl_Col13IsGradeScaleBased.Text);
            }
            Label lbl_Col14IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            bool bCol14IsGradeScaleBased = false;
            if (lbl_Col14IsGradeScaleBased.Text != "")
            {
                bCol14IsGradeScaleBased = Convert.ToBoolean(lbl_Col14IsGradeScaleBased.Text);
            }
            Label lbl_Col15IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            bool bCol15IsGradeScaleBased = false;
            if (lbl_Col15IsGradeScaleBased.Text != "")
            {
                bCol15IsGradeScaleBased = Convert.ToBoolean(lbl_Col15IsGradeScaleBased.Text);
            }

            // As with the earlier columns, an unparseable flag here throws and stops binding for
            // the whole repeater, not just this row.
            Label lbl_Col16IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            bool bCol16IsGradeScaleBased = false;
            if (lbl_Col16IsGradeScaleBased.Text != "")
            {
                bCol16IsGradeScaleBased = Convert.ToBoolean(lbl_Col16IsGradeScaleBased.Text);
            }
            Label lbl_Col17IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            bool bCol17IsGradeScaleBased = false;
            if (lbl_Col17IsGradeScaleBased.Text != "")
            {
                bCol17IsGradeScaleBased = Convert.ToBoolean(lbl_Col17IsGradeScaleBased.Text);
            }
            Label lbl_Col18IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            bool bCol18IsGradeScaleBased = false;
            if (lbl_Col18IsGradeScaleBased.Text != "")
            {
                bCol18IsGradeScaleBased = Convert.ToBoolean(lbl_Col18IsGradeScaleBased.Text);
            }
            Label lbl_Col19IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            bool bCol19IsGradeScaleBased = false;
            if (lbl_Col19IsGradeScaleBased.Text != "")
            {
                bCol19IsGradeScaleBased = Convert.ToBoolean(lbl_Col19IsGradeScaleBased.Text);
            }

            Label lbl_Col20IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            bool bCol20IsGradeScaleBased = false;
            if (lbl_Col20IsGradeScaleBased.Text != "")
            {
                bCol20IsGradeScaleBased = Convert.ToBoolean(lbl_Col20IsGradeScaleBased.Text);
            }
            Label lbl_Col21IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            bool bCol21IsGradeScaleBased = false;
            if (lbl_Col21IsGradeScaleBased.Text != "")
            {
                bCol21IsGradeScaleBased = Convert.ToBoolean(lbl_Col21IsGradeScaleBased.Text);
            }
            Label lbl_Col22IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            bool bCol22IsGradeScaleBased = false;
            if (lbl_Col22IsGradeScaleBased.Text != "")
            {
                bCol22IsGradeScaleBased = Convert.ToBoolean(lbl_Col22IsGradeScaleBased.Text);
            }
            Label lbl_Col23IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            bool bCol23IsGradeScaleBased = false;
            if (lbl_Col23IsGradeScaleBased.Text != "")
            {
                bCol23IsGradeScaleBased = Convert.ToBoolean(lbl_Col23IsGradeScaleBased.Text);
            }

            // The flag defaults to false before the label is read, so a blank label leaves the
            // column showing its percentage label.
            Label lbl_Col24IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            bool bCol24IsGradeScaleBased = false;
            if (lbl_Col24IsGradeScaleBased.Text != "")
            {
                bCol24IsGradeScaleBased = Convert.ToBoolean(lbl_Col24IsGradeScaleBased.Text);
            }
            Label lbl_Col25IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            bool bCol25IsGradeScaleBased = false;
            if (lbl_Col25IsGradeScaleBased.Text != "")
            {
                bCol25IsGradeScaleBased = Convert.ToBoolean(lbl_Col25IsGradeScaleBased.Text);
            }
            Label lbl_Col26IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            bool bCol26IsGradeScaleBased = false;
            if (lbl_Col26IsGradeScaleBased.Text != "")
            {
                bCol26IsGradeScaleBased = Convert.ToBoolean(lbl_Col26IsGradeScaleBased.Text);
            }
            Label lbl_Col27IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            bool bCol27IsGradeScaleBased = false;
            if (lbl_Col27IsGradeScaleBased.Text != "")
            {
                bCol27IsGradeScaleBased = Convert.ToBoolean(lbl_Col27IsGradeScaleBased.Text);
            }

            Label lbl_Col28IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            bool bCol28IsGradeScaleBased = false;
            if (lbl_Col28IsGradeScaleBased.Text != "")
            {
                bCol28IsGradeScaleBased = Convert.ToBoolean(lbl_Col28IsGradeScaleBased.Text);
            }
            Label lbl_Col29IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            bool bCol29IsGradeScaleBased = false;
            if (lbl_Col29IsGradeScaleBased.Text != "")
            {
                bCol29IsGradeScaleBased = Convert.ToBoolean(lbl_Col29IsGradeScaleBased.Text);
            }
            Label lbl_Col30IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            bool bCol30IsGradeScaleBased = false;
            if (lbl_Col30IsGradeScaleBased.Text != "")
            {
                bCol30IsGradeScaleBased = Convert.ToBoolean(lbl_Col30IsGradeScaleBased.Text);
            }
            Label lbl_Col31IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            bool bCol31IsGradeScaleBased = false;
            if (lbl_Col31IsGradeScaleBased.Text != "")
            {
                bCol31IsGradeScaleBased = Convert.ToBoolean(lbl_Col31IsGradeScaleBased.Text);
            }
            Label lbl_Col32IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            bool bCol32IsGradeScaleBased = false;
            if (lbl_Col32IsGradeScaleBased.Text != "")
            {
                bCol32IsGradeScaleBased = Convert.ToBoolean(lbl_Col32IsGradeScaleBased.Text);
            }
            // Column 33 is the last flag read. Adding a column needs a new flag label in the
            // template, a lookup here, a pair of labels below and a matching visibility block.
            Label lbl_Col33IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col33IsGradeScaleBased");
            bool bCol33IsGradeScaleBased = false;
            if (lbl_Col33IsGradeScaleBased.Text != "")
            {
                bCol33IsGradeScaleBased = Convert.ToBoolean(lbl_Col33IsGradeScaleBased.Text);
            }


            // Each column has two alternative labels: lbl_ColNPct and lbl_ColNPctN. Both must
            // exist in the template for all 33 columns, or the Visible assignments below throw.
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

            // These are the alternatives shown when a column's flag is true. The flag read above
            // decides which label of each pair appears.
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

            // Exactly one label of each pair is visible. With a flag of "True", lbl_Col1PctN is
            // shown and lbl_Col1Pct is hidden. With blank or "False", it is the other way round.
            // Both labels are set on every row, so a label's initial visibility in the template
            // has no effect.
            if (bCol1IsGradeScaleBased == true)
            {
                lbl_Col1Pct.Visible = false;
                lbl_Col1PctN.Visible = true;
            }
            else
            {
                lbl_Col1Pct.Visible = true;
                lbl_Col1PctN.Visible = false;
            }
            if (bCol2IsGradeScaleBased == true)
            {
                lbl_Col2Pct.Visible = false;
                lbl_Col2PctN.Visible = true;
            }
            else
            {
                lbl_Col2Pct.Visible = true;
                lbl_Col2PctN.Visible = false;
            }
            if (bCol3IsGradeScaleBased == true)
            {
                lbl_Col3Pct.Visible = false;
                lbl_Col3PctN.Visible = true;
            }
            else
            {
                lbl_Col3Pct.Visible = true;
                lbl_Col3PctN.Visible = false;
            }
            if (bCol4IsGradeScaleBased == true)
            {
                lbl_Col4Pct.Visible = false;
                lbl_Col4PctN.Visible = true;
            }
            else
            {
                lbl_Col4Pct.Visible = true;
                lbl_Col4PctN.Visible = false;
            }
            if (bCol5IsGradeScaleBased == true)
            {
                lbl_Col5Pct.Visible = false;
                lbl_Col5PctN.Visible = true;
            }
            else
            {
                lbl_Col5Pct.Visible = true;
                lbl_Col5PctN.Visible = false;
            }

            // Columns 6 to 33 are toggled with the same two-way switch. No column reads another
            // column's flag, so the order of these blocks has no effect on the result.
            if (bCol6IsGradeScaleBased == true)
            {
                lbl_Col6Pct.Visible = false;
                lbl_Col6PctN.Visible = true;
            }
            else
            {
                lbl_Col6Pct.Visible = true;
                lbl_Col6PctN.Visible = false;
            }
            if (bCol7IsGradeScaleBased == true)
            {
                lbl_Col7Pct.Visible = false;
                lbl_Col7PctN.Visible = true;
            }
            else
            {
                lbl_Col7Pct.Visible = true;
                lbl_Col7PctN.Visible = false;
            }
            if (bCol8IsGradeScaleBased == true)
            {
                lbl_Col8Pct.Visible = false;
                lbl_Col8PctN.Visible = true;
            }
            else
            {
                lbl_Col8Pct.Visible = true;
                lbl_Col8PctN.Visible = false;
            }
            if (bCol9IsGradeScaleBased == true)
            {
                lbl_Col9Pct.Visible = false;
                lbl_Col9PctN.Visible = true;
            }
            else
            {
                lbl_Col9Pct.Visible = true;
                lbl_Col9PctN.Visible = false;
            }
            if (bCol10IsGradeScaleBased == true)
            {
                lbl_Col10Pct.Visible = false;
                lbl_Col10PctN.Visible = true;
            }
            else
            {
                lbl_Col10Pct.Visible = true;
                lbl_Col10PctN.Visible = false;
            }

            if (bCol11IsGradeScaleBased == true)
            {
                lbl_Col11Pct.Visible = false;
                lbl_Col11PctN.Visible = true;
            }
            else
            {
                lbl_Col11Pct.Visible = true;
                lbl_Col11PctN.Visible = false;
            }
            if (bCol12IsGradeScaleBased == true)
            {
                lbl_Col12Pct.Visible = false;
                lbl_Col12PctN.Visible = true;
            }
            else
            {
                lbl_Col12Pct.Visible = true;
                lbl_Col12PctN.Visible = false;
            }
            if (bCol13IsGradeScaleBased == true)
            {
                lbl_Col13Pct.Visible = false;
                lbl_Col13PctN.Visible = true;
            }
            else
            {
                lbl_Col13Pct.Visible = true;
                lbl_Col13PctN.Visible = false;
            }
            if (bCol14IsGradeScaleBased == true)
            {
                lbl_Col14Pct.Visible = false;
                lbl_Col14PctN.Visible = true;
            }
            else
            {
                lbl_Col14Pct.Visible = true;
                lbl_Col14PctN.Visible = false;
            }
            if (bCol15IsGradeScaleBased == true)
            {
                lbl_Col15Pct.Visible = false;
                lbl_Col15PctN.Visible = true;
            }
            else
            {
                lbl_Col15Pct.Visible = true;
                lbl_Col15PctN.Visible = false;
            }

            // Setting Visible to false keeps the label out of the rendered HTML for this row only.
            // Other rows decide on their own flags.
            if (bCol16IsGradeScaleBased == true)
            {
                lbl_Col16Pct.Visible = false;
                lbl_Col16PctN.Visible = true;
            }
            else
            {
                lbl_Col16Pct.Visible = true;
                lbl_Col16PctN.Visible = false;
            }
            if (bCol17IsGradeScaleBased == true)
            {
                lbl_Col17Pct.Visible = false;
                lbl_Col17PctN.Visible = true;
            }
            else
            {
                lbl_Col17Pct.Visible = true;
                lbl_Col17PctN.Visible = false;
            }
            if (bCol18IsGradeScaleBased == true)
            {
                lbl_Col18Pct.Visible = false;
                lbl_Col18PctN.Visible = true;
            }
            else
            {
                lbl_Col18Pct.Visible = true;
                lbl_Col18PctN.Visible = false;
            }
            if (bCol19IsGradeScaleBased == true)
            {
                lbl_Col19Pct.Visible = false;
                lbl_Col19PctN.Visible = true;
            }
            else
            {
                lbl_Col19Pct.Visible = true;
                lbl_Col19PctN.Visible = false;
            }
            if (bCol20IsGradeScaleBased == true)
            {
                lbl_Col20Pct.Visible = false;
                lbl_Col20PctN.Visible = true;
            }
            else
            {
                lbl_Col20Pct.Visible = true;
                lbl_Col20PctN.Visible = false;
            }

            if (bCol21IsGradeScaleBased == true)
            {
                lbl_Col21Pct.Visible = false;
                lbl_Col21PctN.Visible = true;
            }
            else
            {
                lbl_Col21Pct.Visible = true;
                lbl_Col21PctN.Visible = false;
            }
            if (bCol22IsGradeScaleBased == true)
            {
                lbl_Col22Pct.Visible = false;
                lbl_Col22PctN.Visible = true;
            }
            else
            {
                lbl_Col22Pct.Visible = true;
                lbl_Col22PctN.Visible = false;
            }
            if (bCol23IsGradeScaleBased == true)
            {
                lbl_Col23Pct.Visible = false;
                lbl_Col23PctN.Visible = true;
            }
            else
            {
                lbl_Col23Pct.Visible = true;
                lbl_Col23PctN.Visible = false;
            }
            if (bCol24IsGradeScaleBased == true)
            {
                lbl_Col24Pct.Visible = false;
                lbl_Col24PctN.Visible = true;
            }
            else
            {
                lbl_Col24Pct.Visible = true;
                lbl_Col24PctN.Visible = false;
            }

            // Both branches set both labels explicitly. This keeps the result right even if the
            // repeater reuses templates whose labels start out visible.
            if (bCol25IsGradeScaleBased == true)
            {
                lbl_Col25Pct.Visible = false;
                lbl_Col25PctN.Visible = true;
            }
            else
            {
                lbl_Col25Pct.Visible = true;
                lbl_Col25PctN.Visible = false;
            }
            if (bCol26IsGradeScaleBased == true)
            {
                lbl_Col26Pct.Visible = false;
                lbl_Col26PctN.Visible = true;
            }
            else
            {
                lbl_Col26Pct.Visible = true;
                lbl_Col26PctN.Visible = false;
            }
            if (bCol27IsGradeScaleBased == true)
            {
                lbl_Col27Pct.Visible = false;
                lbl_Col27PctN.Visible = true;
            }
            else
            {
                lbl_Col27Pct.Visible = true;
                lbl_Col27PctN.Visible = false;
            }
            if (bCol28IsGradeScaleBased == true)
            {
                lbl_Col28Pct.Visible = false;
                lbl_Col28PctN.Visible = true;
            }
            else
            {
                lbl_Col28Pct.Visible = true;
                lbl_Col28PctN.Visible = false;
            }
            if (bCol29IsGradeScaleBased == true)
            {
                lbl_Col29Pct.Visible = false;
                lbl_Col29PctN.Visible = true;
            }
            else
            {
                lbl_Col29Pct.Visible = true;
                lbl_Col29PctN.Visible = false;
            }

            if (bCol30IsGradeScaleBased == true)
            {
                lbl_Col30Pct.Visible = false;
                lbl_Col30PctN.Visible = true;
            }
            else
            {
                lbl_Col30Pct.Visible = true;
                lbl_Col30PctN.Visible = false;
            }
            if (bCol31IsGradeScaleBased == true)
            {
                lbl_Col31Pct.Visible = false;
                lbl_Col31PctN.Visible = true;
            }
            else
            {
                lbl_Col31Pct.Visible = true;
                lbl_Col31PctN.Visible = false;
            }
            if (bCol32IsGradeScaleBased == true)
            {
                lbl_Col32Pct.Visible = false;
                lbl_Col32PctN.Visible = true;
            }
            else
            {
                lbl_Col32Pct.Visible = true;
                lbl_Col32PctN.Visible = false;
            }
            // This is the final pair. After it, every one of the 33 columns shows exactly one of
            // its two labels for this row.
            if (bCol33IsGradeScaleBased == true)
            {
                lbl_Col33Pct.Visible = false;
                lbl_Col33PctN.Visible = true;
            }
            else
            {
                lbl_Col33Pct.Visible = true;
                lbl_Col33PctN.Visible = false;
            }
        }
    }


    #endregion
}
