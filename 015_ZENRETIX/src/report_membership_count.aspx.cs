/*
 * Builds a per-day attendance count report by grade and kindergarten group, split into female,
 * male, X and total rows, and shows it in a GridView inside an UpdatePanel. Page_Load runs its
 * setup only on the first request: it checks the user privilege and fills the two day list boxes
 * through LoadDays, and later postbacks keep the user's selections. btn_search_OnClick reads the
 * chosen day range and the current building from Lic_Specs. When cb_all_codes is unchecked it also
 * reads the county, transport and resident ranges, each cleaned by SqlNumber, then runs four
 * grouped count queries. It sets to 0 the counts whose special attendance lookup returns code 3,
 * sums the results into a four-row block per day, adds blank separator rows and binds the grid.
 * cb_all_codes_OnCheckedChanged shows or hides the code range panel and resets those ranges for
 * the next search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;
using PrireTia;
using TelmeLio;
using ZENRETIXFuncs;
using Telerik.Web.UI;




    /// <summary>
    /// Code-behind page whose only fields are control references, so all state between postbacks
    /// lives in the controls; every search rebuilds the whole grid from the database and reuses
    /// nothing from an earlier click.
    /// </summary>
    public class report_membership_count : System.Web.UI.Page
    {
        /// <summary>
        /// Control references that ASP.NET assigns from the page's controls with matching IDs; the
        /// code reads and writes them but never creates them, so a renamed control ID leaves the
        /// matching field null.
        /// </summary>
        protected UpdatePanel update_panel_main;
        protected Label lbl_days_from;
        protected Label lbl_days_to;
        /// <summary>
        /// Both day lists use DayNumber as the item value and Day as the display text; the search
        /// converts the selected values with Convert.ToInt16, so they must be numeric and within
        /// the Int16 range.
        /// </summary>
        protected ListBox lbox_days_from;
        protected ListBox lbox_days_to;
        /// <summary>
        /// While checked, the queries get no county, transport or resident condition; Page_Load
        /// starts it checked.
        /// </summary>
        protected CheckBox cb_all_codes;
        /// <summary>
        /// Holds the six code range text boxes and is visible only while cb_all_codes is unchecked.
        /// </summary>
        protected Panel pnl_codes;
        protected Label lbl_county;
        protected Label lbl_county_from;
        /// <summary>
        /// The six range boxes are used only when cb_all_codes is unchecked; each value passes
        /// through SqlNumber, so text that is not an integer becomes NULL in the query.
        /// </summary>
        protected TextBox txt_county_from;
        protected Label lbl_county_to;
        protected TextBox txt_county_to;
        protected Label lbl_tran;
        protected Label lbl_tran_from;
        protected TextBox txt_tran_from;
        protected Label lbl_tran_to;
        protected TextBox txt_tran_to;
        protected Label lbl_resident;
        protected Label lbl_resident_from;
        protected TextBox txt_resident_from;
        protected Label lbl_resident_to;
        protected TextBox txt_resident_to;
        protected Button btn_search;
        /// <summary>
        /// Enabled after a search only when the resulting grid has at least one row.
        /// </summary>
        protected Button btn_print;
        protected progress ucProgress;
        protected Panel pnl_main;
        /// <summary>
        /// Hidden on the first load and shown after each search that passes the configuration
        /// check; the early return for missing configuration leaves it unchanged.
        /// </summary>
        protected PlaceHolder ph_header;
        /// <summary>
        /// Show the display text of the selected start and end days, written by each search that
        /// gets past the configuration check.
        /// </summary>
        protected Label lbl_date_from_data;
        protected Label lbl_date_to_data;
        /// <summary>
        /// Bound to the table built by btn_search_OnClick, with columns DayNumber, RowType, seven
        /// kindergarten group columns, Grade0 to Grade12 and Total.
        /// </summary>
        protected GridView gv_main;

        /// <summary>
        /// Runs its setup only when IsPostBack is false; on postbacks list selections, checkbox
        /// state and panel visibility come back from view state instead of being reset here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                //Verify that the current user can view this page
                CurrentUserSettings.GetCurrentUserPriv(1);

                // Makes the browser call ListBoxFromChangeTo each time the start list changes and
                // return that function's result to the event.
                lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");
                // Fills both lists before the checkbox and header are set, so each list already
                // has a selection before the first search.
                LoadDays();
                
                // Starts with all codes selected, which matches the hidden code panel; the range
                // boxes are not filled here, and only cb_all_codes_OnCheckedChanged sets them to
                // full ranges.
                pnl_codes.Visible = false;
                cb_all_codes.Checked = true;

                // The header placeholder stays hidden until a search has filled the date labels.
                ph_header.Visible = false;
            }
        }

        //Populate days for ListBoxs
        protected void LoadDays()
        {
            // Reads the current building number and the year held in session; the session entry
            // must exist, because calling ToString on a missing entry throws a
            // NullReferenceException.
            int lic_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The same table feeds both lists, so their items and item order are identical.
            DataTable dt = PrireTia.Common.LoadDaysByBuilding(lic_num, currentSQLYear);

            lbox_days_from.DataValueField = "DayNumber";
            lbox_days_from.DataTextField = "Day";
            lbox_days_from.DataSource = dt;
            lbox_days_from.DataBind();
            // Builds today's date as month/day/year with no zero padding: the fifth day of the
            // third month gives 3/5/ followed by the year. It passes that text with false to
            // FindClosestDayNumber and selects the day number it returns.
            string queryDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            lbox_days_from.SelectedValue = PrireTia.Common.FindClosestDayNumber(queryDate,false).ToString();

            // If that selection leaves no selected value, the start list falls back to its first
            // day.
            if(lbox_days_from.SelectedValue.Length == 0)
            {
                lbox_days_from.SelectedIndex = 0;
            }

            lbox_days_to.DataValueField = "DayNumber";
            lbox_days_to.DataTextField = "Day";
            lbox_days_to.DataSource = dt;
            lbox_days_to.DataBind();
            // The end list starts on the same day as the start list, so the default report covers
            // a single day.
            lbox_days_to.SelectedValue = lbox_days_from.SelectedValue;
        }

        /// <summary>
        /// Runs when the checkbox changes. It toggles the code panel and resets all six range boxes
        /// on every change, so any ranges typed earlier are lost whichever way the box is switched.
        /// </summary>
        protected void cb_all_codes_OnCheckedChanged(object sender, EventArgs e)
        {
            if (cb_all_codes.Checked)
            {
                pnl_codes.Visible = false;
                // The main panel is 470 high while the code panel is hidden and 440 while it is
                // shown, 30 less.
                pnl_main.Height = 470;
            }
            else
            {
                pnl_codes.Visible = true;
                pnl_main.Height = 440;
            }

            // Resets to full ranges: county 0 to 99, transport 0 to 9 and resident 0 to 9. The
            // queries wrap each column in IFNULL(...,0), so students with no code still fall
            // inside these default ranges.
            txt_county_from.Text = "0";
            txt_county_to.Text = "99";
            txt_tran_from.Text = "0";
            txt_tran_to.Text = "9";
            txt_resident_from.Text = "0";
            txt_resident_to.Text = "9";
        }

        //Numeric code for use in SQL; anything that is not a number matches nothing
        protected static string SqlNumber(string value)
        {
            // int.TryParse accepts an optional sign and surrounding whitespace: " 7 " gives 7 and
            // "-2" gives -2, while "", "7a" or a value beyond the int range gives NULL. Only the
            // re-rendered number or the word NULL reaches the SQL text, and a NULL bound makes
            // BETWEEN evaluate to NULL for every row.
            int number;
            return int.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// Builds the report for the selected day range. In order, it checks the configuration,
        /// prepares an empty grid with a four-row block per day, runs the four count queries, sets
        /// to 0 the counts for special attendance matches, sums the counts into each block, inserts
        /// separators, drops X rows where they do not apply and binds the grid. The zeroing must
        /// finish before the sums, because both work on the same result tables.
        /// </summary>
        protected void btn_search_OnClick(object sender, EventArgs e)
        {
            // The current year's student table and attendance view names come from
            // GetAYearTablename and are pasted into the query text; the special attendance table
            // name is fixed.
            String uq_studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            String uq_attView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
            string uq_AttData = "SysInfo_SpecialAtt";
            // This year string is pasted unquoted into the YearXXYY comparison of every special
            // attendance lookup.
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            
            //Load configured days
            DataTable configDays = PrireTia.Common.LoadDays();
            //Check if configuration is entered
            if (configDays.Rows.Count == 0)
            {
                // Shows a browser alert through the ScriptManager and stops; no query runs, and
                // the grid, labels and header keep their previous state.
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day" +
                        " of School in Attendance->Calendar->Days.'); </script>", false);
                return;
            }

            DataRow[] foundDates;
            // Convert.ToInt16 throws if a list has no selection (empty value) or a value outside
            // the Int16 range.
            short dayNumFrom = Convert.ToInt16(lbox_days_from.SelectedValue);
            short dayNumTo = Convert.ToInt16(lbox_days_to.SelectedValue);
            // Inclusive filter on the configured days; a start of 12 and an end of 14 keeps
            // configured days 12, 13 and 14. If the end is before the start, foundDates is empty,
            // the grid gets no rows and printing is disabled.
            foundDates = configDays.Select("DayNumber >= " + dayNumFrom.ToString() + " AND DayNumber <=" + dayNumTo.ToString());
            // The labels show each list's display text, not its day number.
            string sqlDateFrom = lbox_days_from.SelectedItem.Text;
            string sqlDateTo = lbox_days_to.SelectedItem.Text;

            lbl_date_from_data.Text = sqlDateFrom;
            lbl_date_to_data.Text = sqlDateTo;
            
            // A building number of 0 makes the queries cover all buildings; any other value
            // restricts them to that building through DbBuildingNumber.
            int siteLicenseNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // Read once, so all four queries are built from the same choice.
            bool allCodes = cb_all_codes.Checked;

            // The ranges are prepared even when allCodes is true, but only the code range branch
            // uses them.
            string codeCountyFrom = SqlNumber(txt_county_from.Text.ToString());
            string codeCountyTo = SqlNumber(txt_county_to.Text.ToString());
            string codeTranFrom = SqlNumber(txt_tran_from.Text.ToString());
            string codeTranTo = SqlNumber(txt_tran_to.Text.ToString());
            string codeResidentFrom = SqlNumber(txt_resident_from.Text.ToString());
            string codeResidentTo = SqlNumber(txt_resident_to.Text.ToString());

            //table
            DataTable gridData = new DataTable();
            // DayNumber and RowType are strings and every count column is Int16; DayNumber holds
            // text because the first row of each block carries the day's date text, not a number.
            DataColumn dc;

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DayNumber";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "RowType";
            gridData.Columns.Add(dc);

            // The summing step maps KindergartenGroup 0 to GradeKG, 1 to GradeKA, 2 to GradeKB, 3
            // to GradeKC, 4 to GradeKD, 5 to GradeEC and 6 to GradeHK, so the column order here
            // only sets the display order.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeKA";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeKB";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeKC";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeKD";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeEC";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeHK";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "GradeKG";
            gridData.Columns.Add(dc);

            // Grade0 to Grade12 follow; the summing loop writes grades 1 to 12 here, and grade 0
            // counts go into the kindergarten group columns instead.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade0";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade1";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade2";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade3";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade4";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade5";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade6";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade7";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade8";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade9";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade10";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade11";
            gridData.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Grade12";
            gridData.Columns.Add(dc);

            // Each row's Total is recomputed after the sums from the seven kindergarten group
            // columns and Grade1 to Grade12.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int16");
            dc.ColumnName = "Total";
            gridData.Columns.Add(dc);

            //Populate dates from configured days

            foreach (DataRow setDate in foundDates)
            {
                // Each configured day in range adds exactly four rows, in the order F, M, X,
                // Totals. The summing loop walks foundDates in the same order and addresses block
                // i as rows 4*i to 4*i+3, so for the third day (i = 2) it uses rows 8 to 11. Block
                // size and order must stay in step with that loop.
                int setDayNumber = Convert.ToInt32(setDate["DayNumber"]);

                DataRow dr = gridData.NewRow();
                DataRow dr2 = gridData.NewRow();
                DataRow dr3 = gridData.NewRow();
                DataRow dr4 = gridData.NewRow();

                // Looks the day up again in configDays to read its DayDate text; the row that
                // setDate came from always matches, and only the first match is used.
                DataRow[] foundNewCalendarDates = configDays.Select("DayNumber = " + setDayNumber.ToString());
                if(foundNewCalendarDates.Length > 0)
                {
                    // Only the F row carries the date text; the other three rows leave DayNumber
                    // null, which the separator step uses to find the start of each block.
                    string newCalendarNotation = foundNewCalendarDates[0]["DayDate"].ToString();
                    dr["DayNumber"] = newCalendarNotation.ToString();
                    // Every count starts at 0, so a grade with no matching students shows 0
                    // instead of blank, and the Convert.ToInt16 of each cell when Total is summed
                    // always finds a number.
                    dr["RowType"] = "F";
                    dr["GradeKA"] = 0;
                    dr["GradeKB"] = 0;
                    dr["GradeKC"] = 0;
                    dr["GradeKD"] = 0;
                    dr["GradeEC"] = 0;
                    dr["GradeHK"] = 0;
                    dr["GradeKG"] = 0;
                    dr["Grade0"] = 0;
                    dr["Grade1"] = 0;
                    dr["Grade2"] = 0;
                    dr["Grade3"] = 0;
                    dr["Grade4"] = 0;
                    dr["Grade5"] = 0;
                    dr["Grade6"] = 0;
                    dr["Grade7"] = 0;
                    dr["Grade8"] = 0;
                    dr["Grade9"] = 0;
                    dr["Grade10"] = 0;
                    dr["Grade11"] = 0;
                    dr["Grade12"] = 0;
                    dr["Total"] = 0;

                    dr2["DayNumber"] = DBNull.Value;
                    dr2["RowType"] = "M";
                    dr2["GradeKA"] = 0;
                    dr2["GradeKB"] = 0;
                    dr2["GradeKC"] = 0;
                    dr2["GradeKD"] = 0;
                    dr2["GradeEC"] = 0;
                    dr2["GradeHK"] = 0;
                    dr2["GradeKG"] = 0;
                    dr2["Grade0"] = 0;
                    dr2["Grade1"] = 0;
                    dr2["Grade2"] = 0;
                    dr2["Grade3"] = 0;
                    dr2["Grade4"] = 0;
                    dr2["Grade5"] = 0;
                    dr2["Grade6"] = 0;
                    dr2["Grade7"] = 0;
                    dr2["Grade8"] = 0;
                    dr2["Grade9"] = 0;
                    dr2["Grade10"] = 0;
                    dr2["Grade11"] = 0;
                    dr2["Grade12"] = 0;
                    dr2["Total"] = 0;

                    dr3["DayNumber"] = DBNull.Value;
                    // Row for gender X counts; it is removed before binding when IsGenderXState
                    // returns false.
                    dr3["RowType"] = "X";
                    dr3["GradeKA"] = 0;
                    dr3["GradeKB"] = 0;
                    dr3["GradeKC"] = 0;
                    dr3["GradeKD"] = 0;
                    dr3["GradeEC"] = 0;
                    dr3["GradeHK"] = 0;
                    dr3["GradeKG"] = 0;
                    dr3["Grade0"] = 0;
                    dr3["Grade1"] = 0;
                    dr3["Grade2"] = 0;
                    dr3["Grade3"] = 0;
                    dr3["Grade4"] = 0;
                    dr3["Grade5"] = 0;
                    dr3["Grade6"] = 0;
                    dr3["Grade7"] = 0;
                    dr3["Grade8"] = 0;
                    dr3["Grade9"] = 0;
                    dr3["Grade10"] = 0;
                    dr3["Grade11"] = 0;
                    dr3["Grade12"] = 0;
                    dr3["Total"] = 0;

                    dr4["DayNumber"] = DBNull.Value;
                    // The Totals row receives the counts from totalQuery, which has no gender
                    // condition, not the sum of the three rows above, so students whose Gender is
                    // none of F, M or X are still counted here.
                    dr4["RowType"] = "Totals";
                    dr4["GradeKA"] = 0;
                    dr4["GradeKB"] = 0;
                    dr4["GradeKC"] = 0;
                    dr4["GradeKD"] = 0;
                    dr4["GradeEC"] = 0;
                    dr4["GradeHK"] = 0;
                    dr4["GradeKG"] = 0;
                    dr4["Grade0"] = 0;
                    dr4["Grade1"] = 0;
                    dr4["Grade2"] = 0;
                    dr4["Grade3"] = 0;
                    dr4["Grade4"] = 0;
                    dr4["Grade5"] = 0;
                    dr4["Grade6"] = 0;
                    dr4["Grade7"] = 0;
                    dr4["Grade8"] = 0;
                    dr4["Grade9"] = 0;
                    dr4["Grade10"] = 0;
                    dr4["Grade11"] = 0;
                    dr4["Grade12"] = 0;
                    dr4["Total"] = 0;

                    // Added in F, M, X, Totals order, which the k1 to k4 offsets depend on.
                    gridData.Rows.Add(dr);
                    gridData.Rows.Add(dr2);
                    gridData.Rows.Add(dr3);
                    gridData.Rows.Add(dr4);
                }
            }

            // Each query groups by day, grade, folded kindergarten group and building and counts
            // StuRefNum, so each result row is one count for one such combination.
            String femQuery = "";
            String malQuery = "";
            String genXQuery = "";
            String totalQuery = "";

            // Four variants, covering all codes or code ranges, each with or without a building
            // condition. Within a variant the four queries differ only in the Gender test (F, M,
            // X, or none for the total) and in the name of the count column.
            if (allCodes)
            {
                if (siteLicenseNumber == 0)
                {
                    // The CASE folds KindergartenGroup to 0 for every grade except 0, so grades 1
                    // to 12 give one group each. The AMcode/PMcode test keeps an attendance row
                    // unless both codes are 5, so AM 5 with PM 2 still counts. Only students with
                    // IncludeInAttendance = 1 are counted.
                    femQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS FemaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'F' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    malQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS MaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'M' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    genXQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS X_Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'X' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    // No Gender test here, so this count covers every gender value.
                    totalQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                }
                else
                {
                    // Same four queries as above with s.DbBuildingNumber set equal to the current
                    // building number.
                    femQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS FemaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'F' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    malQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS MaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'M' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    genXQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS X_Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'X' GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    totalQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                }
            }
            else
            {
                if (siteLicenseNumber == 0)
                {
                    // Adds the three code ranges. IFNULL turns a missing County, ResidentStatus or
                    // Transported into 0, so such students pass ranges that start at 0. With
                    // county 10 to 20, a student with County 15 is kept and one with County 25 or
                    // no county is dropped.
                    femQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS FemaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'F' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    malQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS MaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'M' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    genXQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS X_Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND s.Gender = 'X' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    totalQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.IncludeInAttendance=1 AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                }
                else
                {
                    // Code ranges combined with the building condition.
                    femQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS FemaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'F' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    malQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS MaleTotal FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'M' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    genXQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS X_Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND s.Gender = 'X' AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                    totalQuery = "SELECT a.DayNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, COUNT(s.StuRefNum) AS Total FROM " + uq_studentsTable + " s JOIN " + uq_attView + " a ON s.StuRefNum = a.StuRefNum WHERE a.DayNumber BETWEEN " + dayNumFrom.ToString() + " AND " + dayNumTo.ToString() + " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5)) AND s.DbBuildingNumber = " + siteLicenseNumber + " AND s.IncludeInAttendance=1 AND IFNULL(s.County,0) BETWEEN " + codeCountyFrom + " AND " + codeCountyTo + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + codeResidentFrom + " AND " + codeResidentTo + " AND IFNULL(s.Transported,0) BETWEEN " + codeTranFrom + " AND " + codeTranTo + " GROUP BY a.DayNumber, s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END), s.DbBuildingNumber;";
                }
            }

            DataTable dtFemQuery, dtMalQuery, dtGenXQuery, dtTotalQuery;

            // Each result table is changed in place by the zeroing loop below and then summed with
            // Compute.
            dtFemQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable(femQuery);
            dtMalQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable(malQuery);
            dtGenXQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable(genXQuery);
            dtTotalQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable(totalQuery);

            // Hold the per-row special attendance lookups; each is replaced by a new lookup result
            // every time it is used.
            DataTable specialAttInfo = new DataTable();
            DataTable specialAttInfoF = new DataTable();
            DataTable specialAttInfoM = new DataTable();
            DataTable specialAttInfoX = new DataTable();
            DataTable specialAttT = new DataTable();

            //End configuration for "All Codes?"
            short licCount = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            // Walks every building the session knows about; Convert.ToInt16 of a missing session
            // entry gives 0, so the loop then does not run and no counts are set to 0.
            for (int li = 0; li < licCount; li++)
            {
                string lic_number = Lic_Specs.GetABuildingSpecsByIndex(li).lic_Number;
                int lic_numInt = Convert.ToInt32(lic_number);
                // Buildings with number 0 are skipped.
                if(lic_numInt != 0)
                {
                    // When a single building is selected, only that building's result rows are
                    // checked; with 0, every listed building is checked.
                    if(siteLicenseNumber == 0 || siteLicenseNumber == lic_numInt)
                    {
                        //Parse current site dayNumFrom to dayNumTo handling Grades and Kinder grade distinct entries
                        foreach (DataRow setDate in foundDates)
                        {
                            // The day number drives both the filter on the result tables and the
                            // special attendance lookup.
                            int setDayNumber = Convert.ToInt32(setDate["DayNumber"]);
                            // Grades 0 to 12; for grade 0, each kindergarten group row found makes
                            // its own lookup.
                            for (int gradeX = 0; gradeX <= 12; gradeX++)
                            {
                                // Filter for one day, grade and building, for example DayNumber =
                                // 12 AND Grade = 3 AND DbBuildingNumber = 7; lic_number is pasted
                                // as text, so it must be a plain number.
                                string matchQuery = "DayNumber = " + setDayNumber.ToString() + " AND Grade = " + gradeX.ToString() + " AND DbBuildingNumber = " + lic_number;
                                // Select returns references to rows of dtFemQuery, so writing to
                                // dr below changes the table the summing step reads.
                                DataRow[] foundFem = dtFemQuery.Select(matchQuery, "");

                                foreach (DataRow dr in foundFem)
                                {
                                    // Passes the folded KindergartenGroup (0 for grades above 0)
                                    // with the grade to GetSpecialAttGradeGroupID, and its result
                                    // selects the GradeGroup in the special attendance table.
                                    int drKindergartenGroup = System.Convert.ToInt16(dr["KindergartenGroup"].ToString());
                                    string gradeGroup = RalraTo.Attendance_thread_safe.GetSpecialAttGradeGroupID(gradeX, drKindergartenGroup);
                                    // One database lookup per matching result row, keyed by day,
                                    // year, building and grade group.
                                    specialAttInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttCode FROM " + uq_AttData + " WHERE DayNumber = " + setDayNumber.ToString() + " AND YearXXYY = " + currentSQLYear + " AND DbBuildingNumber = " + lic_numInt.ToString() + " AND GradeGroup='" + gradeGroup + "';");
                                    // Only the first returned row is checked, and if its AttCode
                                    // text is exactly "3" this count is set to 0; no row, or any
                                    // other code, leaves the count as it is.
                                    if (specialAttInfo.Rows.Count > 0 && specialAttInfo.Rows[0]["AttCode"].ToString() == "3")
                                    {
                                        dr["FemaleTotal"] = 0;
                                    }
                                }

                                // The male, X and total tables get the same treatment with their
                                // own count columns, so all four rows of a block are set to 0 for
                                // the same day, grade group and building.
                                DataRow[] foundMal = dtMalQuery.Select(matchQuery, "");
                                foreach (DataRow dr in foundMal)
                                {
                                    int drKindergartenGroup = System.Convert.ToInt16(dr["KindergartenGroup"].ToString());
                                    string gradeGroup = RalraTo.Attendance_thread_safe.GetSpecialAttGradeGroupID(gradeX, drKindergartenGroup);
                                    specialAttInfoM = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttCode FROM " + uq_AttData + " WHERE DayNumber = " + setDayNumber.ToString() + " AND YearXXYY = " + currentSQLYear + " AND DbBuildingNumber = " + lic_numInt.ToString() + " AND GradeGroup='" + gradeGroup + "';");
                                    if (specialAttInfoM.Rows.Count > 0 && specialAttInfoM.Rows[0]["AttCode"].ToString() == "3")
                                    {
                                        dr["MaleTotal"] = 0;
                                    }
                                }

                                DataRow[] foundGenX = dtGenXQuery.Select(matchQuery, "");
                                foreach (DataRow dr in foundGenX)
                                {
                                    int drKindergartenGroup = System.Convert.ToInt16(dr["KindergartenGroup"].ToString());
                                    string gradeGroup = RalraTo.Attendance_thread_safe.GetSpecialAttGradeGroupID(gradeX, drKindergartenGroup);
                                    specialAttInfoX = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttCode FROM " + uq_AttData + " WHERE DayNumber = " + setDayNumber.ToString() + " AND YearXXYY = " + currentSQLYear + " AND DbBuildingNumber = " + lic_numInt.ToString() + " AND GradeGroup='" + gradeGroup + "';");
                                    if (specialAttInfoX.Rows.Count > 0 && specialAttInfoX.Rows[0]["AttCode"].ToString() == "3")
                                    {
                                        dr["X_Total"] = 0;
                                    }
                                }

                                // Uses the same lookup key as the gender tables, so a combination
                                // set to 0 there is also set to 0 in the totals.
                                DataRow[] foundTotal = dtTotalQuery.Select(matchQuery, "");
                                foreach (DataRow dr in foundTotal)
                                {
                                    int drKindergartenGroup = System.Convert.ToInt16(dr["KindergartenGroup"].ToString());
                                    string gradeGroup = RalraTo.Attendance_thread_safe.GetSpecialAttGradeGroupID(gradeX, drKindergartenGroup);
                                    specialAttT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttCode FROM " + uq_AttData + " WHERE DayNumber = " + setDayNumber.ToString() + " AND YearXXYY = " + currentSQLYear + " AND DbBuildingNumber = " + lic_numInt.ToString() + " AND GradeGroup='" + gradeGroup + "';");
                                    if (specialAttT.Rows.Count > 0 && specialAttT.Rows[0]["AttCode"].ToString() == "3")
                                    {
                                        dr["Total"] = 0;
                                    }
                                }
                            }//end grade loop
                        }//end date parse
                    }//end dbBuildingNumber check
                }//end lic_num 0 check
            }//end li loop

            // Row offsets of the current day's F, M, X and Totals rows in gridData; they start at
            // the first block and move four rows per day.
            int k1 = 0;
            int k2 = 1;
            int k3 = 2;
            int k4 = 3;

            // Same foundDates order as the loop that created the rows, which keeps each block
            // paired with its day.
            foreach (DataRow setDate in foundDates)
            {
                int setDayNumber = Convert.ToInt32(setDate["DayNumber"]);
                // DataTable.Compute returns DBNull when no row matches the filter, so in that case
                // the preset 0 stays in the cell.
                Object thisSum;

                //kindergarten
                string kindergarten = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 0";
                // The sum has no building condition, so counts from all buildings in the results
                // are added together for the day. KindergartenGroup 0 goes to GradeKG; two result
                // rows of 3 and 4 female students give 7.
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeKG"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeKG"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeKG"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeKG"] = thisSum;
                }

                // KindergartenGroup 1 is summed into GradeKA for each of the four rows.
                string kindergarten2 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 1";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten2);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeKA"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten2);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeKA"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten2);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeKA"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten2);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeKA"] = thisSum;
                }

                // KindergartenGroup 2 is summed into GradeKB.
                string kindergarten3 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 2";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten3);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeKB"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten3);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeKB"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten3);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeKB"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten3);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeKB"] = thisSum;
                }

                // KindergartenGroup 3 is summed into GradeKC.
                string kindergarten4 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 3";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten4);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeKC"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten4);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeKC"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten4);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeKC"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten4);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeKC"] = thisSum;
                }

                // KindergartenGroup 4 is summed into GradeKD.
                string kindergarten5 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 4";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten5);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeKD"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten5);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeKD"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten5);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeKD"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten5);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeKD"] = thisSum;
                }

                // KindergartenGroup 5 is summed into GradeEC.
                string kindergarten6 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 5";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten6);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeEC"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten6);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeEC"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten6);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeEC"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten6);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeEC"] = thisSum;
                }

                // KindergartenGroup 6 is summed into GradeHK.
                string kindergarten7 = "DayNumber = " + setDayNumber.ToString() + " AND Grade = 0 AND KindergartenGroup = 6";
                thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", kindergarten7);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k1]["GradeHK"] = thisSum;
                }

                thisSum = dtMalQuery.Compute("SUM(MaleTotal)", kindergarten7);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k2]["GradeHK"] = thisSum;
                }

                thisSum = dtGenXQuery.Compute("SUM(X_Total)", kindergarten7);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k3]["GradeHK"] = thisSum;
                }

                thisSum = dtTotalQuery.Compute("SUM(Total)", kindergarten7);
                if(thisSum != DBNull.Value)
                {
                    gridData.Rows[k4]["GradeHK"] = thisSum;
                }

                //Grades 1-12
                for (int gradeI = 1; gradeI <= 12; gradeI++)
                {
                    // Grades 1 to 12 need no group condition because the query folded their group
                    // to 0; the column name is built from the grade, so grade 7 goes to Grade7.
                    string gradesI = "DayNumber = " + setDayNumber.ToString() + " AND Grade = " + gradeI.ToString();

                    thisSum = dtFemQuery.Compute("SUM(FemaleTotal)", gradesI);
                    if(thisSum != DBNull.Value)
                    {
                        gridData.Rows[k1]["Grade" + gradeI.ToString()] = thisSum;
                    }

                    thisSum = dtMalQuery.Compute("SUM(MaleTotal)", gradesI);
                    if(thisSum != DBNull.Value)
                    {
                        gridData.Rows[k2]["Grade" + gradeI.ToString()] = thisSum;
                    }
                    
                    thisSum = dtGenXQuery.Compute("SUM(X_Total)", gradesI);
                    if(thisSum != DBNull.Value)
                    {
                        gridData.Rows[k3]["Grade" + gradeI.ToString()] = thisSum;
                    }
                    
                    thisSum = dtTotalQuery.Compute("SUM(Total)", gradesI);
                    if(thisSum != DBNull.Value)
                    {
                        gridData.Rows[k4]["Grade" + gradeI.ToString()] = thisSum;
                    }
                }
                
                // Recomputes the F row total from 19 cells: the seven kindergarten group columns
                // and Grade1 to Grade12, with Grade0 not included. Each cell goes through
                // Convert.ToInt16, so each must hold a number within the Int16 range. With GradeKG
                // 3, GradeKA 2, Grade1 10 and the rest 0, the total is 15.
                gridData.Rows[k1]["Total"] = Convert.ToInt16(gridData.Rows[k1]["GradeKA"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeKB"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeKC"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeKD"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeEC"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeHK"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["GradeKG"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade1"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade2"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade3"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade4"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade5"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade6"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade7"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade8"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade9"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade10"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade11"].ToString()) + Convert.ToInt16(gridData.Rows[k1]["Grade12"].ToString());
                // Same 19-cell sum for the M row.
                gridData.Rows[k2]["Total"] = Convert.ToInt16(gridData.Rows[k2]["GradeKA"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeKB"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeKC"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeKD"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeEC"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeHK"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["GradeKG"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade1"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade2"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade3"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade4"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade5"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade6"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade7"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade8"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade9"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade10"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade11"].ToString()) + Convert.ToInt16(gridData.Rows[k2]["Grade12"].ToString());
                // Same 19-cell sum for the X row.
                gridData.Rows[k3]["Total"] = Convert.ToInt16(gridData.Rows[k3]["GradeKA"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeKB"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeKC"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeKD"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeEC"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeHK"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["GradeKG"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade1"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade2"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade3"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade4"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade5"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade6"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade7"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade8"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade9"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade10"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade11"].ToString()) + Convert.ToInt16(gridData.Rows[k3]["Grade12"].ToString());
                // The Totals row is summed from its own cells, which hold the totalQuery counts,
                // not from the three rows above.
                gridData.Rows[k4]["Total"] = Convert.ToInt16(gridData.Rows[k4]["GradeKA"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeKB"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeKC"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeKD"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeEC"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeHK"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["GradeKG"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade1"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade2"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade3"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade4"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade5"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade6"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade7"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade8"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade9"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade10"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade11"].ToString()) + Convert.ToInt16(gridData.Rows[k4]["Grade12"].ToString());

                // Moves all four offsets to the next day's block, from rows 0 to 3 to rows 4 to 7.
                k1 = k1 + 4;
                k2 = k2 + 4;
                k3 = k3 + 4;
                k4 = k4 + 4;
            }//END DATE PARSE FOR TOTALS AND KINDERS GRADES

            // Clone copies only the columns, so the rows can be rebuilt in a new table with
            // separators inserted.
            DataTable adjustedTable = gridData.Clone();
            // Despite its name, this holds the DayNumber text of the row being copied.
            string previousDayNum = "";
            bool firstOneDone = false;

            for (short iSchoolInfo = 0; iSchoolInfo < gridData.Rows.Count; iSchoolInfo++)
            {
                // The first row is skipped, so no blank row appears at the very top.
                if(firstOneDone)
                {
                    // Convert.ToString of DBNull gives an empty string, so M, X and Totals rows
                    // never trigger a separator.
                    previousDayNum = Convert.ToString(gridData.Rows[iSchoolInfo]["DayNumber"]);
                    // Only a DayNumber text of 1 to 9 characters triggers a separator; a text of
                    // 10 or more characters is copied without one.
                    if (previousDayNum.Length > 0 && previousDayNum.Length < 10)
                    {
                        //Add a blank row before each new date
                        DataRow newDate = adjustedTable.NewRow();
                        // Every column is null, so the grid shows an empty line between day
                        // blocks.
                        newDate["DayNumber"] = DBNull.Value;
                        newDate["RowType"] = DBNull.Value;
                        newDate["GradeKA"] = DBNull.Value;
                        newDate["GradeKB"] = DBNull.Value;
                        newDate["GradeKC"] = DBNull.Value;
                        newDate["GradeKD"] = DBNull.Value;
                        newDate["GradeEC"] = DBNull.Value;
                        newDate["GradeHK"] = DBNull.Value;
                        newDate["GradeKG"] = DBNull.Value;
                        newDate["Grade0"] = DBNull.Value;
                        newDate["Grade1"] = DBNull.Value;
                        newDate["Grade2"] = DBNull.Value;
                        newDate["Grade3"] = DBNull.Value;
                        newDate["Grade4"] = DBNull.Value;
                        newDate["Grade5"] = DBNull.Value;
                        newDate["Grade6"] = DBNull.Value;
                        newDate["Grade7"] = DBNull.Value;
                        newDate["Grade8"] = DBNull.Value;
                        newDate["Grade9"] = DBNull.Value;
                        newDate["Grade10"] = DBNull.Value;
                        newDate["Grade11"] = DBNull.Value;
                        newDate["Grade12"] = DBNull.Value;
                        newDate["Total"] = DBNull.Value;
                        adjustedTable.Rows.Add(newDate);
                    }
                }
                
                firstOneDone = true;
                // Copies each column of the source row one by one; a column added to gridData must
                // also be copied here, or it will be null in the output.
                DataRow dataRow = adjustedTable.NewRow();
                
                dataRow["DayNumber"] = gridData.Rows[iSchoolInfo]["DayNumber"];
                dataRow["RowType"] = gridData.Rows[iSchoolInfo]["RowType"];
                dataRow["GradeKA"] = gridData.Rows[iSchoolInfo]["GradeKA"];
                dataRow["GradeKB"] = gridData.Rows[iSchoolInfo]["GradeKB"];
                dataRow["GradeKC"] = gridData.Rows[iSchoolInfo]["GradeKC"];
                dataRow["GradeKD"] = gridData.Rows[iSchoolInfo]["GradeKD"];
                dataRow["GradeEC"] = gridData.Rows[iSchoolInfo]["GradeEC"];
                dataRow["GradeHK"] = gridData.Rows[iSchoolInfo]["GradeHK"];
                dataRow["GradeKG"] = gridData.Rows[iSchoolInfo]["GradeKG"];
                dataRow["Grade0"] = gridData.Rows[iSchoolInfo]["Grade0"];
                dataRow["Grade1"] = gridData.Rows[iSchoolInfo]["Grade1"];
                dataRow["Grade2"] = gridData.Rows[iSchoolInfo]["Grade2"];
                dataRow["Grade3"] = gridData.Rows[iSchoolInfo]["Grade3"];
                dataRow["Grade4"] = gridData.Rows[iSchoolInfo]["Grade4"];
                dataRow["Grade5"] = gridData.Rows[iSchoolInfo]["Grade5"];
                dataRow["Grade6"] = gridData.Rows[iSchoolInfo]["Grade6"];
                dataRow["Grade7"] = gridData.Rows[iSchoolInfo]["Grade7"];
                dataRow["Grade8"] = gridData.Rows[iSchoolInfo]["Grade8"];
                dataRow["Grade9"] = gridData.Rows[iSchoolInfo]["Grade9"];
                dataRow["Grade10"] = gridData.Rows[iSchoolInfo]["Grade10"];
                dataRow["Grade11"] = gridData.Rows[iSchoolInfo]["Grade11"];
                dataRow["Grade12"] = gridData.Rows[iSchoolInfo]["Grade12"];
                dataRow["Total"] = gridData.Rows[iSchoolInfo]["Total"];
                adjustedTable.Rows.Add(dataRow);
            }
            //change to adjusted table for now
            gridData = adjustedTable;
            // After the swap, gridData includes the separator rows, so the X filter below runs on
            // the table that is displayed.
            if (gridData.Rows.Count > 0)
            {
                // X rows are kept only when IsGenderXState returns true.
                if (!PrireTia.Common.IsGenderXState())
                {
                    // Select returns an array, so rows can be removed from the table while looping
                    // over it without breaking the enumeration.
                    DataRow[] xRows = gridData.Select("RowType = 'X'");
                    foreach (DataRow xr in xRows)
                    {
                        gridData.Rows.Remove(xr);
                    }
                }
                // Printing is enabled whenever at least one row exists, even if every count is 0.
                btn_print.Enabled = true;
            }
            else
            {
                // An empty range leaves the grid empty and printing off.
                btn_print.Enabled = false;
            }

            // Binding replaces whatever an earlier search displayed.
            gv_main.DataSource = gridData;
            gv_main.DataBind();

            // The header becomes visible together with the date labels set earlier in this
            // handler.
            ph_header.Visible = true;

            // Asks the UpdatePanel to re-render, so the grid, labels, header and print button
            // reach the browser on a partial postback.
            update_panel_main.Update();
        }//end click submit
}
