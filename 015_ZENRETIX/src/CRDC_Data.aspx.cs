/*
 * Builds a table of student counts for each course section in the current building and shows it as
 * a grid preview or sends it as a CSV download. Page_Load sets up the panels and the breadcrumb
 * labels, and the list helpers fill the day, grade and term controls. Both buttons call
 * CRDC_Query_new. That method reads the chosen day, grade range, gender split and race-code mode
 * from the controls. It runs one base query for the section rows and a set of count queries, then
 * copies each count into the matching section row. Finally it cuts the table down to one of four
 * column layouts, and btn_preview_Click binds that result to the one grid of the same layout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;
using PrireTia;
using GalmeNia;
using TelmeLio;
using NorleTro;
using System.Linq;


public partial class crdc_data : System.Web.UI.Page
{   
    /// <summary>
    /// Three-dimensional counter of shorts sized 599 by 201 by 2, which is 240,798 elements,
    /// allocated again with every page instance. The last dimension has two slots, which fits the 0
    /// and 1 values of the two gender constants below when they are used as indexes.
    /// </summary>
    private short[, ,] section_load_count = new short[500 + 99, 200 + 1, 2];
    /// <summary>
    /// Gender index constants: male is 1 and female is 0. They match the size-2 last dimension of
    /// section_load_count.
    /// </summary>
    private const short xMALE = 1;
    private const short xFEMALE = 0;

    /// <summary>
    /// Runs on every request. The setup inside the IsPostBack test runs only on the first GET,
    /// because the controls keep their state across postbacks through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // ScriptManager.GetCurrent returns null when the page or its master has no ScriptManager,
        // so the next call needs one to be present.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Makes the export button do a full postback instead of an asynchronous one.
        // btn_export_Click clears Response and writes a file to it, and that only reaches the
        // browser as a download from a full postback.
        scriptManager.RegisterPostBackControl(btn_export);

        // Panel visibility, the timeout, the privilege check and the breadcrumb text are set once,
        // on the first load. Postbacks from the buttons and checkboxes skip all of it.
        if (!Page.IsPostBack)
        {
            // record whether we are a district-wide session or not..
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // A session that is not logged into a district gets the working panel hidden and
                // the notice panel shown, and then goes on with the rest of the first-load setup
                // below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                // A district-logged-in session gets the other panel and returns here. It never
                // reaches the timeout change, the silent privilege re-check or the breadcrumb
                // labels, so those labels keep their markup text.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // make sure the script manager allows things to run a long time -- 15 minutes hard-coded here
            scriptManager.AsyncPostBackTimeout = 900;

            // re-check the user priv - silently -- because getting here is no guarantee that they are authorized anymore
            CurrentUserSettings.GetCurrentUserPriv(2);

            // The chained assignment gives all three breadcrumb labels the same default prefix.
            // The state checks that follow overwrite it for the four states listed, and every
            // other state keeps this text.
            lbl_redirect_notice_exams.Text = lbl_redirect_notice_discipline.Text = lbl_redirect_notice_courses.Text = "Civil Rights Data Collection (CRDC) > ";
            // Each test calls CurrentBuildingSpecs() again rather than caching the result. The
            // four tests compare lic_State with four different literals, so at most one of them
            // can match.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                lbl_redirect_notice_exams.Text = lbl_redirect_notice_discipline.Text = lbl_redirect_notice_courses.Text = "Iowa > Civil Rights Data Collection (CRDC) > ";
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                lbl_redirect_notice_exams.Text = lbl_redirect_notice_discipline.Text = lbl_redirect_notice_courses.Text = "Wisconsin > Civil Rights Data Collection (CRDC) > ";
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                lbl_redirect_notice_exams.Text = lbl_redirect_notice_discipline.Text = lbl_redirect_notice_courses.Text = "Nebraska > Civil Rights Data Collection (CRDC) > ";
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // The MN case sets its own prefix string in the same way as the other three
                // states.
                lbl_redirect_notice_exams.Text = lbl_redirect_notice_discipline.Text = lbl_redirect_notice_courses.Text = "Ralsavio > Civil Rights Data Collection (CRDC) > ";
            }
        }
    }
    /// <summary>
    /// Binds the day list box to the table from Common.LoadDays. DayNumber is the value and DayName
    /// is the shown text, so CRDC_Query_new later reads a day number from SelectedValue.
    /// </summary>
    protected void LoadDays()
    {
        DataTable ddlday = Common.LoadDays();
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "DayName";
        lbox_days_from.DataSource = ddlday;
        lbox_days_from.DataBind();
        // Builds today's date as month/day/year from the server clock, with no zero padding, so a
        // single-digit month or day gives a single digit. Common.FindClosestDayNumber receives it
        // in that form.
        string tempday = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
        // Preselects the school day that Common.FindClosestDayNumber picks for today, converted to
        // the string form used as the list value.
        lbox_days_from.SelectedValue = Common.FindClosestDayNumber(tempday).ToString();
        // If no item ends up selected after the assignment, the first day in the list is selected.
        // This keeps a non-empty SelectedValue for the Int16 conversion in CRDC_Query_new, which
        // throws FormatException on an empty string.
        if (lbox_days_from.SelectedValue.Length == 0)
        {
            lbox_days_from.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Puts the input controls back to their default choices. The order of steps matters because
    /// the term radio labels depend on the term dropdown, and the grade dropdowns have to be bound
    /// before their defaults are set.
    /// </summary>
    private void SetScreenDefaults()
    {
        ddl_term.Items.FindByValue("A").Selected = true;
        // UpdateTermRadios runs after "A" is selected and before the radio choice is made. The
        // third radio item therefore reads "Year" at the time it is selected.
        UpdateTermRadios();
        rbl_term_select.Items.FindByValue("TermItemC").Selected = true;
        LoadGrades();
        // The course sort radio and the two checkboxes set here feed btn_preview_Click and
        // CRDC_Query_new. With both checkboxes checked, the default layout is gv_main1: counts
        // split by gender, using legacy race codes.
        rbl_course_sort.SelectedValue = "ByNumber";
        cb_useLegacyRaceEthnicityCodes.Checked = true;
        cb_splitByGender.Checked = true;
        // The default order In, As, Bl, Hi, Wh gives the position numbers that CRDC_Query_new uses
        // as race codes. Worked through: Indian=1, Asian=2, Black=3, Hispanic=4, White=5, so the
        // legacy Asian count then matches students whose Race is 2.
        ddl_ethnicity1.SelectedValue = "In";
        ddl_ethnicity2.SelectedValue = "As";
        ddl_ethnicity3.SelectedValue = "Bl";
        ddl_ethnicity4.SelectedValue = "Hi";
        ddl_ethnicity5.SelectedValue = "Wh";
    }
    /// <summary>
    /// Binds both grade dropdowns to the same table from Student.LoadGradesBuilding, using the
    /// Grade column as both text and value. CRDC_Query_new converts these values with
    /// Convert.ToInt16, so they must be numeric strings.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable ddlGrade = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = ddlGrade;
        ddl_grade_from.DataBind();
        // The lower bound defaults to the first grade in the table.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = ddlGrade;
        ddl_grade_to.DataBind();
        // The upper bound defaults to the last grade in the table, so together with the first-item
        // lower bound the default range spans every grade listed. If the table has no rows, Count
        // - 1 is -1, which sets no selection.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    /// <summary>
    /// Postback handler for the term dropdown. It only relabels the three radio items and keeps
    /// whichever item is selected.
    /// </summary>
    protected void ddl_term_changed(object sender, EventArgs e)
    {
        UpdateTermRadios();
    }
    /// <summary>
    /// Postback handler for the legacy-code checkbox. It shows the race/ethnicity code translation
    /// panel only while legacy codes are in use, since the five ordered ethnicity dropdowns matter
    /// only in that mode.
    /// </summary>
    protected void cb_useLegacyRaceEthnicityCodes_changed(object sender, EventArgs e)
    {
        pnl_race_ethnicity_code_translation.Visible = cb_useLegacyRaceEthnicityCodes.Checked;
        // Explicitly refreshes the overall update panel so the changed panel visibility reaches
        // the browser after an asynchronous postback.
        update_panel_overall.Update();
    }
    /// <summary>
    /// Rewrites only the Text of the three radio items. Their values stay TermItemA, TermItemB and
    /// TermItemC, so a selected radio stays selected when the term system changes.
    /// </summary>
    private void UpdateTermRadios()
    {
        // "A" labels the items as two semesters and a full year.
        if (ddl_term.SelectedItem.Value == "A")
        {
            rbl_term_select.Items.FindByValue("TermItemA").Text = "Semester 1";
            rbl_term_select.Items.FindByValue("TermItemB").Text = "Semester 2";
            rbl_term_select.Items.FindByValue("TermItemC").Text = "Year";
        }
        else if (ddl_term.SelectedItem.Value == "B")
        {
            rbl_term_select.Items.FindByValue("TermItemA").Text = "Trimester 1";
            rbl_term_select.Items.FindByValue("TermItemB").Text = "Trimester 2";
            rbl_term_select.Items.FindByValue("TermItemC").Text = "Trimester 3";
        }
        else
        {
            // Any other dropdown value leaves the labels as they were and passes a message naming
            // the value to SqlGenericFunctions.PromptProgrammer.
            SqlGenericFunctions.PromptProgrammer("Invalid DropDownList selection " + ddl_term.SelectedItem.Value + ".");
        }
    }
    /// <summary>
    /// Runs the same query as the preview, writes it to a temporary file and streams that file as
    /// an attachment. The column layout of the CSV follows the same two checkboxes as the preview,
    /// because CRDC_Query_new reads them itself.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The export uses only the table that CRDC_Query_new returns. It does not reuse an earlier
        // preview, so every export runs all the queries again.
        DataTable gv = CRDC_Query_new();

        string exportFilename, tempdir;
        exportFilename = "CRDC_Data.csv";
        // Path.GetTempFileName creates a new empty file with a unique name in the user's temp
        // folder and returns its full path. Despite the variable's name, the value is a file path,
        // not a folder.
        tempdir = Path.GetTempFileName();

        // FileMode.Create opens the empty temp file and truncates it if it already holds anything.
        // The writer owns the stream and releases it when the writer is closed.
        StreamWriter w = new StreamWriter(new System.IO.FileStream(tempdir, System.IO.FileMode.Create));

        // Writes the table to the stream, passing a comma as the field separator.
        ExportUtilities_thread_safe.SpillDataTableToWriter(gv, w, ",");

        // ... flush
        w.Close();

        // The FileInfo wraps the same path so that the file can be sent and then deleted.
        System.IO.FileInfo f = new System.IO.FileInfo(tempdir);
        // Clear discards any page output buffered so far, so the response body holds only the CSV.
        Response.Clear();
        // The attachment disposition makes the browser save the body under the fixed name
        // CRDC_Data.csv instead of showing it.
        Response.AppendHeader("content-disposition", "attachment;filename=" + exportFilename);
        Response.ContentType = "application/octet-stream";

        // WriteFile adds the file's contents to the response by path, so the file has to stay on
        // disk until the output is sent.
        Response.WriteFile(f.FullName);
        // Flush sends the buffered output before the delete that follows, while the file still
        // exists.
        Response.Flush();
        // Removes the temp file so each export does not leave a file behind in the temp folder.
        f.Delete();
        // Response.End stops the rest of the page lifecycle, so no page markup is rendered after
        // the CSV.
        Response.End();
    }
    /// <summary>
    /// Runs the query and binds the result to the one grid of the four whose layout matches the two
    /// checkboxes, hiding the other three.
    /// </summary>
    protected void btn_preview_Click(object sender, EventArgs e)
    {
        // Both checkbox values are read before the query. CRDC_Query_new reads the same checkboxes
        // within the same request, so the grid chosen here always matches the column set that the
        // query returns.
        bool legacy_eth_cds = cb_useLegacyRaceEthnicityCodes.Checked;
        bool male_female = cb_splitByGender.Checked;

        DataTable use_gv = CRDC_Query_new();

        // The four tests cover every true/false pair of the two flags, so exactly one grid is made
        // visible and bound. gv_main1 is gender split with legacy codes, gv_main2 is totals with
        // legacy codes, gv_main3 is gender split with current codes, and gv_main4 is totals with
        // current codes.
        if (male_female && legacy_eth_cds)
        {
            gv_main1.Visible = true;
            gv_main2.Visible = false;
            gv_main3.Visible = false;
            gv_main4.Visible = false;
            gv_main1.DataSource = use_gv;
            gv_main1.DataBind();
        }
        if (!male_female && legacy_eth_cds)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = true;
            gv_main3.Visible = false;
            gv_main4.Visible = false;
            gv_main2.DataSource = use_gv;
            gv_main2.DataBind();
        }
        if (male_female && !legacy_eth_cds)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = false;
            gv_main3.Visible = true;
            gv_main4.Visible = false;
            gv_main3.DataSource = use_gv;
            gv_main3.DataBind();
        }
        if (!male_female && !legacy_eth_cds)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = false;
            gv_main3.Visible = false;
            gv_main4.Visible = true;
            gv_main4.DataSource = use_gv;
            gv_main4.DataBind();
        }

        // Refreshes the update panel so the newly bound grid reaches the browser on an
        // asynchronous postback.
        update_panel_overall.Update();
        // Printing is enabled only after a preview has been bound.
        btn_print.Enabled = true;
    }
    /// <summary>
    /// Builds the result table in four stages. First it reads the user's choices. Then a base query
    /// lists the course sections, with literal zero placeholders for every count. Then up to 45
    /// count queries are run and copied into the placeholders, section by section. Last, the
    /// columns are cut to one of four layouts. Every count uses the same student filter: the
    /// current building, the chosen grade range inclusive, IncludeInAttendance = 1, and an
    /// attendance row on the chosen day whose AmCode and PmCode both differ from 5.
    /// </summary>
    protected DataTable CRDC_Query_new()
    {
        // set up our local working variables
        string strTableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // The year-scoped names come from GetAYearTablename, and the courses and sections tables
        // from GetYearAndBuildingNumTablename, so the base query reads the tables for the
        // session's year and building.
        string strTableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string strTableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string strTableScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // These two tables are used under fixed names, with no year or building part added.
        string strTableStuContactRefOther = "StuContactRefOther";
        string strTableLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string strTableAttendanceView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string strTableStaticTerms = "Static_Terms";
        // The session value picks the course-number display rule further down. Convert.ToInt16
        // turns a missing (null) session value into 0, which takes the pre-2021 path, and it
        // throws if the value cannot be parsed as a 16-bit number.
        short DbYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // new - filter to just list day and grade range selected, not rest of year
        short selDay = Convert.ToInt16(lbox_days_from.SelectedValue);

        // SQL text spliced directly after "LepPart" in the three ELL/LEP queries. In IA the
        // condition becomes "LepPart != 99", and elsewhere "LepPart > 0", so a LepPart of 0 is
        // counted in IA but not in other states.
        string ACTIVE_STUDENTS = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            ACTIVE_STUDENTS = " != 99 ";
        }
        else
        {
            ACTIVE_STUDENTS = " > 0 ";
        }

        //choices user has made on front-end
        bool legacy_eth_cds = cb_useLegacyRaceEthnicityCodes.Checked;
        // Both flags select which count columns get filled and which of the four layouts is
        // returned. They are read from the same checkboxes that btn_preview_Click reads.
        bool male_female = cb_splitByGender.Checked;
        // Both bounds are parsed as Int16 and go into the SQL as inclusive limits, so a range of 9
        // to 12 keeps grades 9, 10, 11 and 12. A "from" above "to" matches no student, and every
        // count becomes 0.
        short grade_range_from = Convert.ToInt16(ddl_grade_from.SelectedValue);
        short grade_range_to = Convert.ToInt16(ddl_grade_to.SelectedValue);
        // Each of the five dropdowns holds a race code: "As", "Bl", "Hi", "In" or "Wh".
        string eth1 = Convert.ToString(ddl_ethnicity1.SelectedValue);
        string eth2 = Convert.ToString(ddl_ethnicity2.SelectedValue);
        string eth3 = Convert.ToString(ddl_ethnicity3.SelectedValue);
        string eth4 = Convert.ToString(ddl_ethnicity4.SelectedValue);
        string eth5 = Convert.ToString(ddl_ethnicity5.SelectedValue);
        // Each variable becomes the 1-based position of the first dropdown that holds its code,
        // and it stays 0 if no dropdown holds it. In legacy mode that number is compared with
        // Students.Race. For example, with Bl in the third dropdown, eth1Black is 3 and the Black
        // counts match Race = 3.
        int eth1Asian = 0, eth1Black = 0, eth1Hispanic = 0, eth1Indian = 0, eth1White = 0;

        // determine the CDEthnicityValue for the values selected in the front-end
        if (eth1 == "As")
        {
            eth1Asian = 1;
        }
        else if (eth2 == "As")
        {
            eth1Asian = 2;
        }
        else if (eth3 == "As")
        {
            eth1Asian = 3;
        }
        else if (eth4 == "As")
        {
            eth1Asian = 4;
        }
        else if (eth5 == "As")
        {
            eth1Asian = 5;
        }

        // Same first-match scan for Indian. If one code appears in two dropdowns, the earlier
        // position wins. The category left out keeps 0, and its legacy query then matches Race =
        // 0.
        if (eth1 == "In")
        {
            eth1Indian = 1;
        }
        else if (eth2 == "In")
        {
            eth1Indian = 2;
        }
        else if (eth3 == "In")
        {
            eth1Indian = 3;
        }
        else if (eth4 == "In")
        {
            eth1Indian = 4;
        }
        else if (eth5 == "In")
        {
            eth1Indian = 5;
        }

        // Same first-match scan for Black.
        if (eth1 == "Bl")
        {
            eth1Black = 1;
        }
        else if (eth2 == "Bl")
        {
            eth1Black = 2;
        }
        else if (eth3 == "Bl")
        {
            eth1Black = 3;
        }
        else if (eth4 == "Bl")
        {
            eth1Black = 4;
        }
        else if (eth5 == "Bl")
        {
            eth1Black = 5;
        }

        // Same first-match scan for Hispanic.
        if (eth1 == "Hi")
        {
            eth1Hispanic = 1;
        }
        else if (eth2 == "Hi")
        {
            eth1Hispanic = 2;
        }
        else if (eth3 == "Hi")
        {
            eth1Hispanic = 3;
        }
        else if (eth4 == "Hi")
        {
            eth1Hispanic = 4;
        }
        else if (eth5 == "Hi")
        {
            eth1Hispanic = 5;
        }

        // Same first-match scan for White. Pacific Islander has no position here, which is why the
        // legacy layouts carry no Pacific Islander columns.
        if (eth1 == "Wh")
        {
            eth1White = 1;
        }
        else if (eth2 == "Wh")
        {
            eth1White = 2;
        }
        else if (eth3 == "Wh")
        {
            eth1White = 3;
        }
        else if (eth4 == "Wh")
        {
            eth1White = 4;
        }
        else if (eth5 == "Wh")
        {
            eth1White = 5;
        }

        DataColumn dcol;
        DataTable gv = new DataTable();

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "Course_Number";
        dcol.Caption = "Course Number";
        gv.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "CourseNumDisplay";
        gv.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "Course_Name";
        dcol.Caption = "Course Name";
        gv.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "Male";
        gv.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "Female";
        gv.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "Total";
        gv.Columns.Add(dcol);


        // for legacy race and eth IL counts
        //Asian Black Hispanic Indian White
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        // The five dropdown values are used as column names. If two dropdowns hold the same code,
        // Columns.Add throws DuplicateNameException before any query runs.
        dcol.ColumnName = eth1;
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = eth2;
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = eth3;
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = eth4;
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = eth5;
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "I";
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "A";
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "P";
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "B";
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "H";
        gv.Columns.Add(dcol);
        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.DefaultValue = null;
        dcol.ColumnName = "W";
        gv.Columns.Add(dcol);

        string qry_term_terms = "";
        // Starts the base query. Each row is one distinct course section, with its term short
        // description and period. UserCourseID is cast to a signed number, MySQL style, so that it
        // can sort numerically.
        qry_term_terms = "SELECT DISTINCT c.CourseNum AS Course_Number,  CAST(c.UserCourseID AS SIGNED) AS UserCourseID, ";

        // From year 2021 on, the column shown as the course number is UserCourseID. Earlier years
        // show the internal CourseNum. Course_Number itself always stays CourseNum, because that
        // is the key the count tables are matched on.
        if (DbYear >= 2021)
        {
            qry_term_terms = qry_term_terms + " c.UserCourseID AS CourseNumDisplay, ";
        }
        else
        {
            qry_term_terms = qry_term_terms + " c.CourseNum AS CourseNumDisplay, ";
        }

        // Every count column is selected as a literal 0, so the loop below only has to overwrite
        // values in existing columns. The LEFT JOIN to schedules is narrowed by the inner joins
        // and by "sch.Sections != 0", so courses with no scheduled section drop out. Rows with an
        // empty or null course name are excluded too.
        qry_term_terms = qry_term_terms + " cs.SectionID,  c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, 0 AS Total, 0 AS Male, 0 AS Female, 0 AS Free, 0 AS Reduced, 0 AS Paid, 0 AS IEP, 0 AS IEP_Male, 0 AS IEP_Female, 0 AS Sect504, 0 AS Sect504_Male, 0 AS Sect504_Female, 0 AS ELL_LEP, 0 AS ELL_LEP_Male, 0 AS ELL_LEP_Female, 0 AS Asian_Legacy, 0 AS Asian_Male_Legacy, 0 AS Asian_Female_Legacy, 0 AS Black_Legacy, 0 AS Black_Male_Legacy, 0 AS Black_Female_Legacy, 0 AS Hispanic_Legacy, 0 AS Hispanic_Male_Legacy, 0 AS Hispanic_Female_Legacy, 0 AS Indian_Legacy, 0 AS Indian_Male_Legacy, 0 AS Indian_Female_Legacy, 0 AS White_Legacy, 0 AS White_Male_Legacy, 0 AS White_Female_Legacy, 0 AS Asian, 0 AS Asian_Male, 0 AS Asian_Female, 0 AS Black, 0 AS Black_Male, 0 AS Black_Female, 0 AS Hispanic, 0 AS Hispanic_Male, 0 AS Hispanic_Female, 0 AS Indian, 0 AS Indian_Male, 0 AS Indian_Female, 0 AS PacificIslander, 0 AS PacificIslander_Male, 0 AS PacificIslander_Female, 0 AS White, 0 AS White_Male, 0 AS White_Female FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch ON c.CourseNum = sch.Courses JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode WHERE c.CourseName != '' AND c.CourseName IS NOT NULL AND sch.Sections != 0;";
        // The query result replaces the table, so the columns of gv are the ones named in the
        // SELECT, including SectionID and UserCourseID.
        gv = DataAccess.RunSqlQuerywithDataTable(qry_term_terms);
        // Only the DefaultView is sorted. gv.Rows keeps the order returned by the query, and the
        // loops below walk gv.Rows in that order.
        if (DbYear >= 2021)
        {
            gv.DefaultView.Sort = "UserCourseID, Term, Period";
        }
        else
        {
            gv.DefaultView.Sort = "Course_Number, Term, Period";
        }

        //
        // section / teacher load 
        // for an included student, one would only get credit for being loaded to one section of any given course
        //
        DataTable dt_total_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE Gender IN ('M','F') AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        // Like the total query above it, each count query returns one row per course section with
        // a Total. The inner grouping gives one row per student per section, so repeated schedule
        // rows for the same student and section count once. The total query counts only genders M
        // and F, so for every section Total equals Male plus Female, for example 12 + 10 = 22.
        DataTable dt_total_count_male = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE Gender = 'M' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses,Sections UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_total_count_female = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE Gender = 'F' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses,Sections UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        // The IEP queries count students with IepValue > 0. They also group by IepValue, so a
        // section whose students have two different IepValue values gives two rows, and the loop
        // below reads the Total of only the first row that matches.
        DataTable dt_iep_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum=sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IepValue > 0 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IepValue UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_iep_count_male = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum=sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IepValue > 0 AND s.Gender = 'M'AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IepValue UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_iep_count_female = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum=sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IepValue > 0 AND s.Gender = 'F'AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IepValue UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        // The Section 504 counts follow the same pattern as IEP, filtering on IsHas504Plan > 0 and
        // grouping by its value as well.
        DataTable dt_504_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IsHas504Plan > 0 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IsHas504Plan UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_504_count_male = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IsHas504Plan > 0 AND s.Gender = 'M' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IsHas504Plan UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_504_count_female = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE IsHas504Plan > 0 AND s.Gender = 'F' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, IsHas504Plan UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        // The ELL/LEP counts use the state-dependent LepPart condition built earlier and group by
        // LepPart as well.
        DataTable dt_ell_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE LepPart" + ACTIVE_STUDENTS + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, LepPart UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_ell_count_male = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE LepPart" + ACTIVE_STUDENTS + " AND s.Gender = 'M' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, LepPart UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_ell_count_female = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE LepPart" + ACTIVE_STUDENTS + " AND s.Gender = 'F' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, LepPart UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        // The lunch counts add an inner join to StudentLunch, so students with no lunch row are
        // never counted. The codes 'F', 'R' and 'P' fill the Free, Reduced and Paid columns.
        // Grouping by the single filtered status still gives one row per section.
        DataTable dt_free_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableLunch + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE sl.LunchStatus = 'F' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, sl.LunchStatus UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_reduced_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableLunch + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE sl.LunchStatus = 'R' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, sl.LunchStatus UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        DataTable dt_paid_count = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableLunch + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE sl.LunchStatus = 'P' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, sl.LunchStatus UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");

        // All race and ethnicity tables start empty so that every variable is assigned whichever
        // branch runs. The copy loop reads only the set filled by the branch chosen by the same
        // legacy flag.
        DataTable dt_asian_racecount = new DataTable();
        DataTable dt_asian_racecount_m = new DataTable();
        DataTable dt_asian_ethcount = new DataTable();
        DataTable dt_asian_ethcount_m = new DataTable();
        DataTable dt_black_ethcount = new DataTable();
        DataTable dt_black_ethcount_m = new DataTable();
        DataTable dt_black_racecount = new DataTable();
        DataTable dt_black_racecount_m = new DataTable();
        DataTable dt_hispanic_ethcount = new DataTable();
        DataTable dt_hispanic_ethcount_m = new DataTable();
        DataTable dt_hispanic_racecount = new DataTable();
        DataTable dt_hispanic_racecount_m = new DataTable();
        DataTable dt_indian_ethcount = new DataTable();
        DataTable dt_indian_ethcount_m = new DataTable();
        DataTable dt_indian_racecount = new DataTable();
        DataTable dt_indian_racecount_m = new DataTable();
        DataTable dt_pacitific_ethcount = new DataTable();
        DataTable dt_pacitific_ethcount_m = new DataTable();
        DataTable dt_white_ethcount = new DataTable();
        DataTable dt_white_ethcount_m = new DataTable();
        DataTable dt_white_racecount = new DataTable();
        DataTable dt_white_racecount_m = new DataTable();
        DataTable dt_asian_ethcount_f = new DataTable();
        DataTable dt_black_ethcount_f = new DataTable();
        DataTable dt_hispanic_ethcount_f = new DataTable();
        DataTable dt_indian_ethcount_f = new DataTable();
        DataTable dt_pacitific_ethcount_f = new DataTable();
        DataTable dt_white_ethcount_f = new DataTable();
        DataTable dt_asian_racecount_f = new DataTable();
        DataTable dt_black_racecount_f = new DataTable();
        DataTable dt_hispanic_racecount_f = new DataTable();
        DataTable dt_indian_racecount_f = new DataTable();
        DataTable dt_white_racecount_f = new DataTable();

        // Legacy mode counts by Students.Race against the dropdown positions worked out above. The
        // other mode counts by the Ethnicity columns of StuContactRefOther.
        if (legacy_eth_cds)
        {
            //based on race codes
            dt_asian_racecount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Race = " + eth1Asian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            // Each legacy race has an all, a male and a female query, all filtering on s.Race
            // equal to that race's position number. With the default order, Asian is Race = 2 and
            // White is Race = 5.
            dt_asian_racecount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND s.Race = " + eth1Asian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_asian_racecount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND s.Race = " + eth1Asian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_racecount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Race = " + eth1Black.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_racecount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND s.Race = " + eth1Black.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_racecount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND s.Race = " + eth1Black.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_racecount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Race = " + eth1Hispanic.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_racecount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND s.Race = " + eth1Hispanic.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_racecount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND s.Race = " + eth1Hispanic.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_racecount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Race = " + eth1Indian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_racecount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND s.Race = " + eth1Indian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_racecount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND s.Race = " + eth1Indian.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_racecount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Race = " + eth1White.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_racecount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND s.Race = " + eth1White.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_racecount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND s.Race = " + eth1White.ToString() + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, s.Race, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        }
        else
        {
            //based on IL codes
            dt_asian_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityAsian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityAsian UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            // The current-code queries inner join StuContactRefOther, so a student with no row
            // there is never counted. A student counts for a group when that group's Ethnicity
            // column is greater than 1. The all-gender queries do not filter by gender, unlike the
            // totals query. Grouping by the Ethnicity value can split a section into several rows.
            dt_asian_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityAsian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityAsian, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_asian_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityAsian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityAsian, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityBlack > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityBlack UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityBlack > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityBlack, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_black_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityBlack > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityBlack, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityHispanic > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityHispanic UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityHispanic > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityHispanic, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_hispanic_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityHispanic > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityHispanic, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityIndian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityIndian UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityIndian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityIndian, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_indian_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityIndian > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityIndian, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_pacitific_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityPacificIslander > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityPacificIslander UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_pacitific_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityPacificIslander > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityPacificIslander, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_pacitific_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityPacificIslander > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityPacificIslander, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_ethcount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE scr.EthnicityWhite > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityWhite UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_ethcount_m = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'M' AND scr.EthnicityWhite > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityWhite, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
            dt_white_ethcount_f = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) AS Total , sc.Courses , sc.Sections FROM " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc GROUP BY Courses, Sections, StuRefNum) sc ON s.StuRefNum = sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strTableAttendanceView + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 WHERE s.Gender = 'F' AND scr.EthnicityWhite > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <= " + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 GROUP BY Courses, Sections, scr.EthnicityWhite, s.Gender UNION SELECT 0 AS Total , 0 AS Courses , 0 AS Sections;");
        }

        // Fills the placeholders of each base row from the count tables. Each lookup is keyed on
        // course number and section ID together, and a section with no matching count row keeps 0.
        for (int outerloopix = 0; outerloopix < gv.Rows.Count; outerloopix++)
        {
            // Course_Number and SectionID are converted to Int32 to build the numeric filter, so a
            // non-numeric CourseNum throws FormatException here.
            int section_course = Convert.ToInt32(gv.Rows[outerloopix]["Course_Number"]);
            int section_number = Convert.ToInt32(gv.Rows[outerloopix]["SectionID"]);

            // The DataTable.Select filter reads like "Courses = 101 AND Sections = 3". The dummy
            // row with course 0 and section 0 added by each UNION never matches, because the base
            // query excludes section 0.
            DataRow[] dr_all = dt_total_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_male = dt_total_count_male.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_female = dt_total_count_female.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());

            int subheadcount_all = 0;
            int subheadcount_male = 0;
            int subheadcount_female = 0;

            // Only the first matching row is used. For the totals and gender tables, grouping by
            // course and section gives at most one match.
            if (dr_all.Length != 0)
            {
                subheadcount_all = Convert.ToInt32(dr_all[0]["Total"]);
            }
            if (dr_male.Length != 0)
            {
                subheadcount_male = Convert.ToInt32(dr_male[0]["Total"]);
            }
            if (dr_female.Length != 0)
            {
                subheadcount_female = Convert.ToInt32(dr_female[0]["Total"]);
            }

            // The Total, Male and Female placeholders are overwritten in the base row. If a course
            // section appears in more than one base row, for example under two terms or periods,
            // each of those rows gets the same counts.
            gv.Rows[outerloopix]["Total"] = subheadcount_all;
            gv.Rows[outerloopix]["Male"] = subheadcount_male;
            gv.Rows[outerloopix]["Female"] = subheadcount_female;

            // Free / Reduced / Paid Lunch
            DataRow[] dr_free_all = dt_free_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            // The lunch lookups use the same key and the same rule: first match, or 0 when there
            // is none.
            DataRow[] dr_reduced_all = dt_reduced_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_paid_all = dt_paid_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            int subheadcount_free_all = 0;
            int subheadcount_reduced_all = 0;
            int subheadcount_paid_all = 0;
            if (dr_free_all.Length != 0)
            {
                subheadcount_free_all = Convert.ToInt32(dr_free_all[0]["Total"]);
            }
            if (dr_reduced_all.Length != 0)
            {
                subheadcount_reduced_all = Convert.ToInt32(dr_reduced_all[0]["Total"]);
            }
            if (dr_paid_all.Length != 0)
            {
                subheadcount_paid_all = Convert.ToInt32(dr_paid_all[0]["Total"]);
            }
            gv.Rows[outerloopix]["Free"] = subheadcount_free_all;
            gv.Rows[outerloopix]["Reduced"] = subheadcount_reduced_all;
            gv.Rows[outerloopix]["Paid"] = subheadcount_paid_all;

            // IEP Gender
            DataRow[] dr_iep_all = dt_iep_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            // For IEP the lookup can find several rows, one per IepValue, and only the first row's
            // Total is written.
            DataRow[] dr_iep_all_male = dt_iep_count_male.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_iep_all_female = dt_iep_count_female.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            int subheadcount_iep_all = 0;
            int subheadcount_iep_all_male = 0;
            int subheadcount_iep_all_female = 0;
            if (dr_iep_all.Length != 0)
            {
                subheadcount_iep_all = Convert.ToInt32(dr_iep_all[0]["Total"]);
            }
            if (dr_iep_all_male.Length != 0)
            {
                subheadcount_iep_all_male = Convert.ToInt32(dr_iep_all_male[0]["Total"]);
            }
            if (dr_iep_all_female.Length != 0)
            {
                subheadcount_iep_all_female = Convert.ToInt32(dr_iep_all_female[0]["Total"]);
            }
            gv.Rows[outerloopix]["IEP"] = subheadcount_iep_all;
            gv.Rows[outerloopix]["IEP_Male"] = subheadcount_iep_all_male;
            gv.Rows[outerloopix]["IEP_Female"] = subheadcount_iep_all_female;

            // 504 Gender
            DataRow[] dr_504_all = dt_504_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            // The Section 504 lookups use the same first-match rule over rows split by
            // IsHas504Plan.
            DataRow[] dr_504_all_male = dt_504_count_male.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_504_all_female = dt_504_count_female.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            int subheadcount_504_all = 0;
            int subheadcount_504_all_male = 0;
            int subheadcount_504_all_female = 0;
            if (dr_504_all.Length != 0)
            {
                subheadcount_504_all = Convert.ToInt32(dr_504_all[0]["Total"]);
            }
            if (dr_504_all_male.Length != 0)
            {
                subheadcount_504_all_male = Convert.ToInt32(dr_504_all_male[0]["Total"]);
            }
            if (dr_504_all_female.Length != 0)
            {
                subheadcount_504_all_female = Convert.ToInt32(dr_504_all_female[0]["Total"]);
            }
            gv.Rows[outerloopix]["Sect504"] = subheadcount_504_all;
            gv.Rows[outerloopix]["Sect504_Male"] = subheadcount_504_all_male;
            gv.Rows[outerloopix]["Sect504_Female"] = subheadcount_504_all_female;

            // ELL/LEP Gender
            DataRow[] dr_ell_all = dt_ell_count.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            // The ELL/LEP lookups use the same first-match rule over rows split by LepPart.
            DataRow[] dr_ell_all_male = dt_ell_count_male.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            DataRow[] dr_ell_all_female = dt_ell_count_female.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
            int subheadcount_ell_all = 0;
            int subheadcount_ell_all_male = 0;
            int subheadcount_ell_all_female = 0;
            if (dr_ell_all.Length != 0)
            {
                subheadcount_ell_all = Convert.ToInt32(dr_ell_all[0]["Total"]);
            }
            if (dr_ell_all_male.Length != 0)
            {
                subheadcount_ell_all_male = Convert.ToInt32(dr_ell_all_male[0]["Total"]);
            }
            if (dr_ell_all_female.Length != 0)
            {
                subheadcount_ell_all_female = Convert.ToInt32(dr_ell_all_female[0]["Total"]);
            }
            gv.Rows[outerloopix]["ELL_LEP"] = subheadcount_ell_all;
            gv.Rows[outerloopix]["ELL_LEP_Male"] = subheadcount_ell_all_male;
            gv.Rows[outerloopix]["ELL_LEP_Female"] = subheadcount_ell_all_female;

            // Ethnicity / Race
            if (legacy_eth_cds)
            {
                // Legacy mode fills only the *_Legacy columns, and the non-legacy race columns
                // stay 0. Each race follows the same three-lookup pattern for all, male and
                // female.
                DataRow[] dr_asian_count = dt_asian_racecount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_asian_count_m = dt_asian_racecount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_asian_count_f = dt_asian_racecount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_asian_count = 0;
                int subheadcount_asian_count_m = 0;
                int subheadcount_asian_count_f = 0;
                if (dr_asian_count.Length != 0)
                {
                    subheadcount_asian_count = Convert.ToInt32(dr_asian_count[0]["Total"]);
                }
                if (dr_asian_count_m.Length != 0)
                {
                    subheadcount_asian_count_m = Convert.ToInt32(dr_asian_count_m[0]["Total"]);
                }
                if (dr_asian_count_f.Length != 0)
                {
                    subheadcount_asian_count_f = Convert.ToInt32(dr_asian_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Asian_Legacy"] = subheadcount_asian_count;
                gv.Rows[outerloopix]["Asian_Male_Legacy"] = subheadcount_asian_count_m;
                gv.Rows[outerloopix]["Asian_Female_Legacy"] = subheadcount_asian_count_f;

                DataRow[] dr_black_count = dt_black_racecount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_black_count_m = dt_black_racecount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_black_count_f = dt_black_racecount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_black_count = 0;
                int subheadcount_black_count_m = 0;
                int subheadcount_black_count_f = 0;
                if (dr_black_count.Length != 0)
                {
                    subheadcount_black_count = Convert.ToInt32(dr_black_count[0]["Total"]);
                }
                if (dr_black_count_m.Length != 0)
                {
                    subheadcount_black_count_m = Convert.ToInt32(dr_black_count_m[0]["Total"]);
                }
                if (dr_black_count_f.Length != 0)
                {
                    subheadcount_black_count_f = Convert.ToInt32(dr_black_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Black_Legacy"] = subheadcount_black_count;
                gv.Rows[outerloopix]["Black_Male_Legacy"] = subheadcount_black_count_m;
                gv.Rows[outerloopix]["Black_Female_Legacy"] = subheadcount_black_count_f;

                DataRow[] dr_hispanic_count = dt_hispanic_racecount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_hispanic_count_m = dt_hispanic_racecount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_hispanic_count_f = dt_hispanic_racecount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_hispanic_count = 0;
                int subheadcount_hispanic_count_m = 0;
                int subheadcount_hispanic_count_f = 0;
                if (dr_hispanic_count.Length != 0)
                {
                    subheadcount_hispanic_count = Convert.ToInt32(dr_hispanic_count[0]["Total"]);
                }
                if (dr_hispanic_count_m.Length != 0)
                {
                    subheadcount_hispanic_count_m = Convert.ToInt32(dr_hispanic_count_m[0]["Total"]);
                }
                if (dr_hispanic_count_f.Length != 0)
                {
                    subheadcount_hispanic_count_f = Convert.ToInt32(dr_hispanic_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Hispanic_Legacy"] = subheadcount_hispanic_count;
                gv.Rows[outerloopix]["Hispanic_Male_Legacy"] = subheadcount_hispanic_count_m;
                gv.Rows[outerloopix]["Hispanic_Female_Legacy"] = subheadcount_hispanic_count_f;

                DataRow[] dr_indian_count = dt_indian_racecount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_indian_count_m = dt_indian_racecount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_indian_count_f = dt_indian_racecount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_indian_count = 0;
                int subheadcount_indian_count_m = 0;
                int subheadcount_indian_count_f = 0;
                if (dr_indian_count.Length != 0)
                {
                    subheadcount_indian_count = Convert.ToInt32(dr_indian_count[0]["Total"]);
                }
                if (dr_indian_count_m.Length != 0)
                {
                    subheadcount_indian_count_m = Convert.ToInt32(dr_indian_count_m[0]["Total"]);
                }
                if (dr_indian_count_f.Length != 0)
                {
                    subheadcount_indian_count_f = Convert.ToInt32(dr_indian_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Indian_Legacy"] = subheadcount_indian_count;
                gv.Rows[outerloopix]["Indian_Male_Legacy"] = subheadcount_indian_count_m;
                gv.Rows[outerloopix]["Indian_Female_Legacy"] = subheadcount_indian_count_f;

                DataRow[] dr_white_count = dt_white_racecount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_white_count_m = dt_white_racecount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_white_count_f = dt_white_racecount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_white_count = 0;
                int subheadcount_white_count_m = 0;
                int subheadcount_white_count_f = 0;
                if (dr_white_count.Length != 0)
                {
                    subheadcount_white_count = Convert.ToInt32(dr_white_count[0]["Total"]);
                }
                if (dr_white_count_m.Length != 0)
                {
                    subheadcount_white_count_m = Convert.ToInt32(dr_white_count_m[0]["Total"]);
                }
                if (dr_white_count_f.Length != 0)
                {
                    subheadcount_white_count_f = Convert.ToInt32(dr_white_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["White_Legacy"] = subheadcount_white_count;
                gv.Rows[outerloopix]["White_Male_Legacy"] = subheadcount_white_count_m;
                gv.Rows[outerloopix]["White_Female_Legacy"] = subheadcount_white_count_f;
            }
            else
            {
                // Current-code mode fills the plain race columns and their gender splits,
                // including Pacific Islander, and the *_Legacy columns stay 0. Each lookup reads
                // the first row only, since the Ethnicity grouping can give several.
                DataRow[] dr_asian_count = dt_asian_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_asian_count_m = dt_asian_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_asian_count_f = dt_asian_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_asian_count = 0;
                int subheadcount_asian_count_m = 0;
                int subheadcount_asian_count_f = 0;
                if (dr_asian_count.Length != 0)
                {
                    subheadcount_asian_count = Convert.ToInt32(dr_asian_count[0]["Total"]);
                }
                if (dr_asian_count_m.Length != 0)
                {
                    subheadcount_asian_count_m = Convert.ToInt32(dr_asian_count_m[0]["Total"]);
                }
                if (dr_asian_count_f.Length != 0)
                {
                    subheadcount_asian_count_f = Convert.ToInt32(dr_asian_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Asian"] = subheadcount_asian_count;
                gv.Rows[outerloopix]["Asian_Male"] = subheadcount_asian_count_m;
                gv.Rows[outerloopix]["Asian_Female"] = subheadcount_asian_count_f;

                DataRow[] dr_black_count = dt_black_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_black_count_m = dt_black_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_black_count_f = dt_black_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_black_count = 0;
                int subheadcount_black_count_m = 0;
                int subheadcount_black_count_f = 0;
                if (dr_black_count.Length != 0)
                {
                    subheadcount_black_count = Convert.ToInt32(dr_black_count[0]["Total"]);
                }
                if (dr_black_count_m.Length != 0)
                {
                    subheadcount_black_count_m = Convert.ToInt32(dr_black_count_m[0]["Total"]);
                }
                if (dr_black_count_f.Length != 0)
                {
                    subheadcount_black_count_f = Convert.ToInt32(dr_black_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Black"] = subheadcount_black_count;
                gv.Rows[outerloopix]["Black_Male"] = subheadcount_black_count_m;
                gv.Rows[outerloopix]["Black_Female"] = subheadcount_black_count_f;

                DataRow[] dr_hispanic_count = dt_hispanic_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_hispanic_count_m = dt_hispanic_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_hispanic_count_f = dt_hispanic_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_hispanic_count = 0;
                int subheadcount_hispanic_count_m = 0;
                int subheadcount_hispanic_count_f = 0;
                if (dr_hispanic_count.Length != 0)
                {
                    subheadcount_hispanic_count = Convert.ToInt32(dr_hispanic_count[0]["Total"]);
                }
                if (dr_hispanic_count_m.Length != 0)
                {
                    subheadcount_hispanic_count_m = Convert.ToInt32(dr_hispanic_count_m[0]["Total"]);
                }
                if (dr_hispanic_count_f.Length != 0)
                {
                    subheadcount_hispanic_count_f = Convert.ToInt32(dr_hispanic_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Hispanic"] = subheadcount_hispanic_count;
                gv.Rows[outerloopix]["Hispanic_Male"] = subheadcount_hispanic_count_m;
                gv.Rows[outerloopix]["Hispanic_Female"] = subheadcount_hispanic_count_f;

                DataRow[] dr_indian_count = dt_indian_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_indian_count_m = dt_indian_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_indian_count_f = dt_indian_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_indian_count = 0;
                int subheadcount_indian_count_m = 0;
                int subheadcount_indian_count_f = 0;
                if (dr_indian_count.Length != 0)
                {
                    subheadcount_indian_count = Convert.ToInt32(dr_indian_count[0]["Total"]);
                }
                if (dr_indian_count_m.Length != 0)
                {
                    subheadcount_indian_count_m = Convert.ToInt32(dr_indian_count_m[0]["Total"]);
                }
                if (dr_indian_count_f.Length != 0)
                {
                    subheadcount_indian_count_f = Convert.ToInt32(dr_indian_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["Indian"] = subheadcount_indian_count;
                gv.Rows[outerloopix]["Indian_Male"] = subheadcount_indian_count_m;
                gv.Rows[outerloopix]["Indian_Female"] = subheadcount_indian_count_f;

                // Pacific Islander is filled only in this mode, because the legacy branch has no
                // Pacific Islander query.
                DataRow[] dr_pacific_count = dt_pacitific_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_pacific_count_m = dt_pacitific_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_pacific_count_f = dt_pacitific_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_pacific_count = 0;
                int subheadcount_pacific_count_m = 0;
                int subheadcount_pacific_count_f = 0;
                if (dr_pacific_count.Length != 0)
                {
                    subheadcount_pacific_count = Convert.ToInt32(dr_pacific_count[0]["Total"]);
                }
                if (dr_pacific_count_m.Length != 0)
                {
                    subheadcount_pacific_count_m = Convert.ToInt32(dr_pacific_count_m[0]["Total"]);
                }
                if (dr_pacific_count_f.Length != 0)
                {
                    subheadcount_pacific_count_f = Convert.ToInt32(dr_pacific_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["PacificIslander"] = subheadcount_pacific_count;
                gv.Rows[outerloopix]["PacificIslander_Male"] = subheadcount_pacific_count_m;
                gv.Rows[outerloopix]["PacificIslander_Female"] = subheadcount_pacific_count_f;

                DataRow[] dr_white_count = dt_white_ethcount.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_white_count_m = dt_white_ethcount_m.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                DataRow[] dr_white_count_f = dt_white_ethcount_f.Select("Courses = " + section_course.ToString() + " AND Sections = " + section_number.ToString());
                int subheadcount_white_count = 0;
                int subheadcount_white_count_m = 0;
                int subheadcount_white_count_f = 0;
                if (dr_white_count.Length != 0)
                {
                    subheadcount_white_count = Convert.ToInt32(dr_white_count[0]["Total"]);
                }
                if (dr_white_count_m.Length != 0)
                {
                    subheadcount_white_count_m = Convert.ToInt32(dr_white_count_m[0]["Total"]);
                }
                if (dr_white_count_f.Length != 0)
                {
                    subheadcount_white_count_f = Convert.ToInt32(dr_white_count_f[0]["Total"]);
                }
                gv.Rows[outerloopix]["White"] = subheadcount_white_count;
                gv.Rows[outerloopix]["White_Male"] = subheadcount_white_count_m;
                gv.Rows[outerloopix]["White_Female"] = subheadcount_white_count_f;
            }
        }

        // A second pass for current codes only. Six more queries return, for each course section,
        // an ethnicity count as Tally, with IFNULL making a missing count 0. Each positive Tally
        // overwrites the all-gender ethnicity column of the first gv row with the same course
        // number. Only the all-gender columns change, so this pass shows up only in the totals
        // layout without legacy codes.
        if (!legacy_eth_cds)
        {
            int tally = 0, loopjx, loopix;
            int Course_Number = 0, looprow_course_number = 0;

            // The outer query repeats the base query's section list and left joins the Asian count
            // on course and section, so sections with no Asian students come back with a Tally of
            // 0 and are skipped. The rows come back ordered by course number, term and period.
            DataTable dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(asian.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityAsian>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityAsian) asian ON asian.Courses=c.coursenum AND asian.Sections=sch.Sections " + " WHERE c.CourseName!='' " + " AND c.CourseName IS NOT NULL " + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                // Tally and Course_Number go through Convert.ToInt16, which throws
                // OverflowException for any value above 32,767.
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                // Rows whose Tally is 0 are skipped, so the count from the main loop stays in
                // place for those sections.
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    // The match is on course number only, not section. With two sections of course
                    // 101 whose Tallies are 3 and then 5, the first gv row for 101 ends up with 5,
                    // and the other rows for 101 keep their values from the main loop.
                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            // break stops at the first gv row with that course number, so each
                            // Tally changes at most one row.
                            gv.Rows[loopix]["Asian"] = tally;
                            break;
                        }
                    }
                }
            }

            // The same section list and overwrite pass, this time for the Black column, driven by
            // EthnicityBlack > 1.
            dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(black.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityBlack>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityBlack) black ON black.Courses=c.coursenum AND black.Sections=sch.Sections " + " WHERE c.CourseName!='' " + " AND c.CourseName IS NOT NULL " + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            gv.Rows[loopix]["Black"] = tally;
                            break;
                        }
                    }
                }
            }

            // The same pass for the Hispanic column, driven by EthnicityHispanic > 1.
            dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(hispanic.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityHispanic>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityHispanic) hispanic ON hispanic.Courses=c.coursenum AND hispanic.Sections=sch.Sections " + " WHERE c.CourseName!='' " + " AND c.CourseName IS NOT NULL " + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            gv.Rows[loopix]["Hispanic"] = tally;
                            break;
                        }
                    }
                }
            }

            // The same pass for the Indian column, driven by EthnicityIndian > 1.
            dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(indian.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityIndian>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityIndian) indian ON indian.Courses=c.coursenum AND indian.Sections=sch.Sections " + " WHERE c.CourseName!='' " + " AND c.CourseName IS NOT NULL" + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            gv.Rows[loopix]["Indian"] = tally;
                            break;
                        }
                    }
                }
            }

            // The same pass for the PacificIslander column, driven by EthnicityPacificIslander >
            // 1.
            dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(pacific.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityPacificIslander>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityPacificIslander) pacific ON pacific.Courses=c.coursenum AND pacific.Sections=sch.Sections " + " WHERE c.CourseName!=''" + " AND c.CourseName IS NOT NULL" + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            gv.Rows[loopix]["PacificIslander"] = tally;
                            break;
                        }
                    }
                }
            }

            // The same pass for the White column, the last of the six, driven by EthnicityWhite >
            // 1.
            dtSectionLoadCountData = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum AS Course_Number, c.CourseName AS Course_Name, stc.TermCodeDescShort AS Term, cs.Period, IFNULL(white.total,0) AS Tally " + " FROM " + strTableCourses + " c LEFT JOIN " + strTableScheduleGrades + " sch " + " ON c.CourseNum=sch.Courses " + " JOIN " + strTableCourseSections + " cs ON cs.CourseNum = sch.Courses AND cs.SectionID = sch.Sections " + " JOIN " + strTableStaticTerms + " stc ON stc.TermCode = cs.termcode " + " LEFT JOIN (SELECT COUNT(s.StuRefNum) AS Total,sc.Courses,sc.Sections " + " from " + strTableStudents + " s JOIN (SELECT StuRefNum,Courses,Sections FROM " + strTableScheduleGrades + " sc group by Courses,Sections,StuRefNum ) sc " + " ON s.StuRefNum=sc.StuRefNum JOIN " + strTableStuContactRefOther + " scr " + " ON s.StuRefNum = scr.StuRefNum " + " JOIN " + strTableAttendanceView + " att " + " ON att.StuRefNum = s.StuRefNum " + " AND att.DayNumber = " + selDay.ToString() + " AND att.AmCode != 5 " + " AND att.PmCode != 5 " + " WHERE scr.EthnicityWhite>1" + " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + grade_range_from.ToString() + " AND s.Grade <=" + grade_range_to.ToString() + " AND s.IncludeInAttendance = 1 " + " GROUP BY Courses,Sections,scr.EthnicityWhite) white ON white.Courses=c.coursenum AND white.Sections=sch.Sections " + " WHERE c.CourseName!=''" + " AND c.CourseName IS NOT NULL" + " AND sch.Sections != 0 " + " ORDER BY c.CourseNum,Term,Period;");

            for (loopjx = 0; loopjx < dtSectionLoadCountData.Rows.Count; loopjx++)
            {
                tally = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Tally"]);
                if (tally > 0)
                {
                    Course_Number = Convert.ToInt16(dtSectionLoadCountData.Rows[loopjx]["Course_Number"]);

                    for (loopix = 0; loopix < gv.Rows.Count; loopix++)
                    {
                        looprow_course_number = Convert.ToInt16(gv.Rows[loopix]["Course_Number"]);
                        if (Course_Number == looprow_course_number)
                        {
                            gv.Rows[loopix]["White"] = tally;
                            break;
                        }
                    }
                }
            }
        }

        // IEP / LEP break-down into male / female
        if (male_female && legacy_eth_cds)
        {
            // Gender split with legacy codes, the layout of gv_main1. gv becomes what
            // SelectDistinct returns for the listed columns. Total, SectionID, UserCourseID and
            // every non-legacy column are left out of the list.
            gv = GalmeNia.Common_thread_safe.SelectDistinct(gv,
                "Course_Number", "CourseNumDisplay", "Course_Name", "Term", "Period",
                "Male", "Female", "Free", "Reduced", "Paid",
                "IEP_Male", "IEP_Female", "Sect504_Male", "Sect504_Female", "ELL_LEP_Male", "ELL_LEP_Female",
                "Asian_Male_Legacy", "Asian_Female_Legacy", "Black_Male_Legacy", "Black_Female_Legacy",
                "Hispanic_Male_Legacy", "Hispanic_Female_Legacy", "Indian_Male_Legacy", "Indian_Female_Legacy",
                "White_Male_Legacy", "White_Female_Legacy");
        }
        if (!male_female && legacy_eth_cds)
        {
            // Totals with legacy codes, the layout of gv_main2. The list has Total and the
            // all-gender counts instead of the Male/Female pairs.
            gv = GalmeNia.Common_thread_safe.SelectDistinct(gv,
                "Course_Number", "CourseNumDisplay", "Course_Name", "Term", "Period",
                "Total", "Free", "Reduced", "Paid",
                "IEP", "Sect504", "ELL_LEP",
                "Asian_Legacy", "Black_Legacy",
                "Hispanic_Legacy", "Indian_Legacy", "White_Legacy");
        }
        if (male_female && !legacy_eth_cds)
        {
            // Gender split with current codes, the layout of gv_main3. It has the Pacific Islander
            // pair and none of the *_Legacy columns. The all-gender columns changed by the second
            // pass are not in this list.
            gv = GalmeNia.Common_thread_safe.SelectDistinct(gv,
                "Course_Number", "CourseNumDisplay", "Course_Name", "Term", "Period",
                "Male", "Female", "Free", "Reduced", "Paid",
                "IEP_Male", "IEP_Female", "Sect504_Male", "Sect504_Female", "ELL_LEP_Male", "ELL_LEP_Female",
                "Asian_Male", "Asian_Female",
                "Black_Male", "Black_Female",
                "Hispanic_Male", "Hispanic_Female",
                "Indian_Male", "Indian_Female",
                "PacificIslander_Male", "PacificIslander_Female",
                "White_Male", "White_Female");
        }
        if (!male_female && !legacy_eth_cds)
        {
            // Totals with current codes, the layout of gv_main4. This is the only layout that
            // shows the all-gender ethnicity columns the second pass overwrote.
            gv = GalmeNia.Common_thread_safe.SelectDistinct(gv,
                "Course_Number", "CourseNumDisplay", "Course_Name", "Term", "Period",
                "Total", "Free", "Reduced", "Paid",
                "IEP", "Sect504", "ELL_LEP",
                "Asian", "Black",
                "Hispanic", "Indian", "PacificIslander", "White");
        }

        lbl_day.Visible = true;
        lbl_day_value.Visible = true;
        // ListControl.Text returns the selected value, so the label shows the day number rather
        // than the day name.
        lbl_day_value.Text = lbox_days_from.Text;
        lbl_grade_range.Visible = true;
        lbl_grade_range_value.Visible = true;
        // Shows the grade range as "from to to" from the two dropdown values, for example "9 to
        // 12".
        lbl_grade_range_value.Text = ddl_grade_from.SelectedValue + " to " + ddl_grade_to.SelectedValue;

        // The caller receives the projected table. btn_preview_Click binds it to the matching
        // grid, and btn_export_Click writes it to CSV.
        return gv;
    }
}
