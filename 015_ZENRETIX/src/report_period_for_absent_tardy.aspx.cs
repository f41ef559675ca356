/*
 * Builds a per-student report of period attendance counts over a chosen range of days, then
 * filters, sorts and shows it and stages it for a CSV export. On the first request Page_Load fills
 * the selection controls (comparison, total mode, periods, reasons, day range), reading reasons
 * and days from the database. btn_search_Click reads those selections and runs one query for the
 * attendance rows in the day range and one for the students. It passes both to
 * CalcPeriodAttendence, which counts matching days per period for each student and writes the
 * counts into a copy of the student rows. The handler then filters and sorts that copy, hands it
 * to CreateExportDataTable, which stores an export table in session, and finally blanks zero
 * counts with "." and binds the grid. btn_Export_Click passes no data of its own, so what it can
 * reach is the session state written by the most recent search.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RalraTo;
using PrireTia;
using TelmeLio;
using BririVio;

public partial class report_period_for_absent_tardy : System.Web.UI.Page
{
    //--Handles page load event
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers the export button for a full postback even when it sits inside an update
        // panel, because a file download cannot be returned through an asynchronous partial-page
        // response. This runs on every request, before the IsPostBack test, so the registration is
        // in place each time the page is processed.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_Export);

        // Controls are filled only on the first request. Rebinding them on a postback would reset
        // the chosen days, period and reasons before btn_search_Click reads them.
        if (!Page.IsPostBack)
        {
            //--See if user is logged in
            if (Lic_Specs.LoggedIntoDistrict())
            {
                //--Hide not logged in message
                this.pnl_notindistrict.Visible = false;

                //--Show data panel
                this.pnl_indistrict.Visible = true;
            }
            else
            {
                //--Show not logged in message
                this.pnl_notindistrict.Visible = true;

                //--Hide data panel
                this.pnl_indistrict.Visible = false;
                // Returning here skips the privilege call and every list fill, so a user outside a
                // district gets only the message panel and empty controls.
                return;
            }

            //--Get current user privileges
            CurrentUserSettings.GetCurrentUserPriv(4);

            //--Load more/less
            ddl_More_Less.Items.Add(new ListItem(">=", "0"));
            // btn_search_Click tests the values, not the texts: it switches to " <= " only when
            // the selected value equals the second item's value, "1", and any other selection
            // keeps " >= ".
            ddl_More_Less.Items.Add(new ListItem("<=", "1"));

            //--Load ddl_total
            ddl_total.Items.Add(new ListItem("Total", "0"));
            // "0" makes the search filter on the numeric PerTotal_Data column, and "1" makes it
            // filter on the period chosen in ddl_Periods or on every period column. Both
            // btn_search_Click and CalcPeriodAttendence read these same two values, the first also
            // to word the header label.
            ddl_total.Items.Add(new ListItem("For A Period", "1"));

            //--Load attributes
            rbl_Absent_Tardy.Attributes.Add("onclick", "return RadioButtonChanges();");
            rbl_Excused.Attributes.Add("onclick", "return RadioButtonChanges();");
            // Browser-side hooks: clicking either radio list or changing the start day runs the
            // named client functions, and the handler returns their result.
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            //--Load days
            this.LoadDays();

            //--Load reasons and periods
            this.LoadReasons();
            // The three loaders do not read each other's controls, so the order of days, reasons
            // and periods here does not matter.
            LoadPeriods();
        }
    }

    //--load periods
    protected void LoadPeriods()
    {
        //--Create a new data table
        System.Data.DataTable dt = new System.Data.DataTable();

        //--Create a new column
        System.Data.DataColumn dc = new System.Data.DataColumn("perNumber");
        // The single column is typed Int16, which matches the Convert.ToInt16 used when each row
        // is filled below.
        dc.DataType = Type.GetType("System.Int16");
        dt.Columns.Add(dc);

        //--Get number of periods
        int numberOfPeriods = Attendance.GetNumberOfPeriodsInADay();

        //--Make sure numberOfPeriods is greater than zero
        if (numberOfPeriods != 0)
        {
            //--Add rows to dt
            for (int x = 0; x <= numberOfPeriods; x++)
            {
                // The loop runs from 0 through numberOfPeriods inclusive, so 6 periods yield 7
                // entries, 0 to 6. Each row is added first and then filled by index x, which works
                // because x always equals the new row's position. When the count is 0 the table
                // stays empty and only the All entry appears.
                dt.Rows.Add(dt.NewRow());

                dt.Rows[x].SetField(0, Convert.ToInt16(x));
            }
        }

        //--Add data to dropdown
        ddl_Periods.DataTextField = "perNumber";
        ddl_Periods.DataValueField = "perNumber";
        ddl_Periods.DataSource = dt;
        // Text and value are both the period number, so SelectedValue is "0", "1" and so on. The
        // All entry added next carries the value "Total", which btn_search_Click and
        // CalcPeriodAttendence test for, and as the last item it becomes the default selection.
        ddl_Periods.DataBind();

        //--Add ALL item
        ddl_Periods.Items.Add(new ListItem("All", "Total"));

        //--Select last item
        ddl_Periods.Items[(ddl_Periods.Items.Count - 1)].Selected = true;
    }

    //--load reasons
    protected void LoadReasons()
    {
        //--Get data
        lbox_reason_names.DataTextField = "Reasons";
        // The value of each item is the reason's LineNumber; btn_search_Click converts it to short
        // for the IN (...) filter and uses it to look the reason up again.
        lbox_reason_names.DataValueField = "LineNumber";

        // The reasons table name is scoped to the current year and building, so the list shows
        // that building's reasons.
        string strSQL = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        // Rows with a null or empty name are dropped, but LineNumber 0 is kept whatever its name,
        // and ORDER BY LineNumber fixes the list order. btn_search_Click runs the same query text,
        // so its lookup table lines up with these items.
        var dt = DataAccess.RunSqlQuerywithDataTable($"SELECT LineNumber, Reasons FROM {strSQL} WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;");

        lbox_reason_names.DataSource = dt;
        lbox_reason_names.DataBind();

        //--Select Items
        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
        {
            // Every reason starts selected, so a first search made without touching the list
            // counts all reasons.
            lbox_reason_names.Items[i].Selected = true;
        }
    }

    //--handles tb_day event
    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
        //--Load days
        LoadDays();
    }

    //--load days from and to listboxes
    protected void LoadDays()
    {
        // LoadDays also runs when the day text box changes, and each run rebinds both lists and
        // resets both selections to the defaults below. The building number and the session's
        // current year pick the days; if the "currentSQLYear" session entry is missing, ToString
        // on the null value throws.
        var buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //--Obtain the current Year as set by the User
        var currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        var days = PrireTia.Common.LoadDaysByBuilding(buildingNum, currentYear);

        // DayNumber is the value btn_search_Click converts to Int64 and places in the BETWEEN
        // range of the attendance query; the Day text is what the header labels later show.
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "Day";
        lbox_days_from.DataSource = days;
        lbox_days_from.DataBind();
        // The start of the range defaults to the first listed day.
        lbox_days_from.SelectedIndex = 0;

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "Day";
        lbox_days_to.DataSource = days;
        // The end list is bound from the same source. Its selection is then set to the day number
        // FindClosestDayNumber returns for today's date, written as month/day/year without leading
        // zeros, and if SelectedValue is still empty after that the first day is chosen instead.
        lbox_days_to.DataBind();

        //--Get Today's date
        string date = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;

        //--attemp to find today's date in lbox_days_to
        lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(date, false).ToString();

        //--Handles null or empty value
        if (lbox_days_to.SelectedValue.Length == 0)
        {
            //--Select first item
            lbox_days_to.SelectedIndex = 0;
        }
    }

    //--Handles cb_select_all event
    protected void cb_select_all_OnCheckChanged(object sender, EventArgs e)
    {
        //--Check if checkbox is true
        if (cb_select_all.Checked)
        {
            //--Select acll
            SelectAll();
        }
        else
        {
            //--Unselect all
            SelectNone();
        }
    }

    //--selects allltems
    protected void SelectAll()
    {
        //--Select Items
        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
        {
            // Same effect as the initial selection made in LoadReasons.
            lbox_reason_names.Items[i].Selected = true;
        }
    }

    //--unselects all items
    protected void SelectNone()
    {
        //--UnSelect Items
        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
        {
            // With every reason cleared, btn_search_Click builds a zero-length reasons array.
            lbox_reason_names.Items[i].Selected = false;
        }
    }

    //--Handles btn_search event
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // The year- and building-scoped table names come from SqlTableDefinitions; the contact,
        // contact-link and kindergarten tables use fixed names that do not change with year or
        // building.
        var strSQLStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var strSQLPeriodAttendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        var strSQLAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        var strSQLStudents_currentyearonly = SqlTableDefinitions.GetAYearTablename("Students");
        var strSQLReasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        var strSQLSrcs = "StuContactRef";
        var strSQLContacts = "Contacts";
        var strSQLContactsPhones = "ContactsPhones";
        var strSQLKindergartenGroups = "static_kindergartengroups";

        //--Get search data
        //--Get period information
        string days_from = Convert.ToInt64(lbox_days_from.SelectedValue).ToString();
        // Converting through Int64 and back means only a plain integer string goes into the
        // BETWEEN clause; a non-numeric selected value throws FormatException here instead.
        string days_to = Convert.ToInt64(lbox_days_to.SelectedValue).ToString();
        // numberPeriods is the highest period index: later loops run from 0 through it inclusive,
        // it divides the period totals for the Days average, and it decides how many grid columns
        // stay visible.
        int numberPeriods = Attendance.GetNumberOfPeriodsInADay();
        int count = 0;

        //--Get the reasons
        var dt_reasons = DataAccess.RunSqlQuerywithDataTable($"SELECT LineNumber, Reasons FROM {strSQLReasons} WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;");

        //--Get number of items selected in reasons list
        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
        {
            // This first pass only counts selected items, so the reasons array can be sized
            // exactly before it is filled.
            if (lbox_reason_names.Items[i].Selected)
                count++;
        }

        //--Create int array to hold reason numbers
        short[] reasons = new short[count];

        //--Fill reasons array with selected reason numbers
        //--Get the selected reasons array
        int j = 0;
        // Clone copies the reasons table's columns but no rows, so dt_reasons_selected ends up
        // holding only the reasons the user picked, for the data list.
        DataTable dt_reasons_selected = dt_reasons.Clone();

        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
        {
            if (lbox_reason_names.Items[i].Selected)
            {
                // j advances only on selected items, so the array is filled densely in list order:
                // with items 0, 1, 2, 3 and only 1 and 3 selected, reasons becomes {1, 3}.
                reasons[j] = Convert.ToInt16((lbox_reason_names.Items[i].Value));

                //--Create reasons table
                DataRow[] dr = dt_reasons.Select("LineNumber = " + lbox_reason_names.Items[i].Value);

                // A selected value that has no row in the freshly queried table is still placed in
                // reasons, and so still counted, but is not shown in dl_reasons.
                if (dr.Length != 0)
                {
                    dt_reasons_selected.ImportRow(dr[0]);
                }

                j++;
            }
        }

        //--Load reasons DataList
        dl_reasons.RepeatColumns = 4;
        // The chosen reasons are shown four to a row.
        dl_reasons.DataSource = dt_reasons_selected;
        dl_reasons.DataBind();

        //--Get period attendance records
        //--for those with Students.IncludeInAttendance=1 filter
        //--AND Students.Grade <> 98  
        DataTable dt_PeriodAttendance = DataAccess.RunSqlQuerywithDataTable($@"SELECT DISTINCT s.StudentID
                                          , a.StuRefNum
                                          , s.Grade
                                          , a.DayNum AS Day
                                          , a.Per00AttendCode
                                          , a.Per01AttendCode
                                          , a.Per02AttendCode
                                          , a.Per03AttendCode
                                          , a.Per04AttendCode
                                          , a.Per05AttendCode
                                          , a.Per06AttendCode
                                          , a.Per07AttendCode
                                          , a.Per08AttendCode
                                          , a.Per09AttendCode
                                          , res1.LineNumber AS reason0
	                                      , res2.LineNumber AS reason1
                                          , res3.LineNumber AS reason2
                                          , res4.LineNumber AS reason3
                                          , res5.LineNumber AS reason4
                                          , res6.LineNumber AS reason5
                                          , res7.LineNumber AS reason6
                                          , res8.LineNumber AS reason7
                                          , res9.LineNumber AS reason8
                                          , res10.LineNumber AS reason9
                                          , 0 AS Per0
                                          , 0 AS Per1
                                          , 0 AS Per2
                                          , 0 AS Per3
                                          , 0 AS Per4
                                          , 0 AS Per5
                                          , 0 AS Per6
                                          , 0 AS Per7
                                          , 0 AS Per8
                                          , 0 AS Per09
                                          , 0 AS PerTotal
                                          , 0.0 AS Days 
                                        FROM {strSQLStudents_currentyearonly} s
                                        JOIN {strSQLPeriodAttendance} a ON a.StuRefNum = s.StuRefNum AND a.DayNum BETWEEN {days_from} AND {days_to}
                                        LEFT JOIN {strSQLReasons} res1 ON a.Per00Reason = res1.LineNumber
                                        LEFT JOIN {strSQLReasons} res2 ON a.Per01Reason = res2.LineNumber
                                        LEFT JOIN {strSQLReasons} res3 ON a.Per02Reason = res3.LineNumber
                                        LEFT JOIN {strSQLReasons} res4 ON a.Per03Reason = res4.LineNumber
                                        LEFT JOIN {strSQLReasons} res5 ON a.Per04Reason = res5.LineNumber
                                        LEFT JOIN {strSQLReasons} res6 ON a.Per05Reason = res6.LineNumber
                                        LEFT JOIN {strSQLReasons} res7 ON a.Per06Reason = res7.LineNumber
                                        LEFT JOIN {strSQLReasons} res8 ON a.Per07Reason = res8.LineNumber
                                        LEFT JOIN {strSQLReasons} res9 ON a.Per08Reason = res9.LineNumber
                                        LEFT JOIN {strSQLReasons} res10 ON a.Per09Reason = res10.LineNumber
                                        WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = {Lic_Specs.CurrentBuildingSpecs().lic_Number} AND s.Grade <> 98 AND s.IncludeInAttendance = 1;");

        // One row per student in the current building with non-empty names, IncludeInAttendance =
        // 1 and Grade not 98, ordered by StuRefNum. The Per, PerTotal_Display and Days columns are
        // CHAR placeholders, so CalcPeriodAttendence can store counts in them and the display loop
        // can later replace zeros with "."; PerTotal_Data stays numeric for the range filter.
        // Contacts come from a report-enabled link of record type 1, the phone is the family's
        // number with the lowest Rank and then id, and GROUP BY StuRefNum keeps one row per
        // student when several contacts join.
        var sqlStmt = $@"SELECT DISTINCT s.StuRefNum
                            , s.StudentID
                            , s.FirstName
                            , s.LastName
                            , s.MiddleName
                            , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF
                            , DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth
                            , s.Grade
                            , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade
	                        , CAST(0 AS CHAR) AS Per0
                            , CAST(0 AS CHAR) AS Per1
                            , CAST(0 AS CHAR) AS Per2
                            , CAST(0 AS CHAR) AS Per3
                            , CAST(0 AS CHAR) AS Per4
                            , CAST(0 AS CHAR) AS Per5
                            , CAST(0 AS CHAR) AS Per6
                            , CAST(0 AS CHAR) AS Per7
                            , CAST(0 AS CHAR) AS Per8
		                    , CAST(0 AS CHAR) AS Per9
                            , 0 AS PerTotal_Data
		                    , CAST(0 AS CHAR) AS PerTotal_Display
                            , CAST(0 AS CHAR) AS Days
                            , c.FirstName AS ContactFirstName
                            , c.LastName AS ContactLastName
                            , c.Address
                            , c.Address2
                            , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip
                            , p.number AS Phone
                        FROM {strSQLStudents} s
                        LEFT JOIN {strSQLSrcs} scr ON s.sturefnum=scr.sturefnum AND scr.recordtype=1 AND scr.isincludeinreports=1
                        LEFT JOIN {strSQLKindergartenGroups} x ON s.KindergartenGroup = x.KindergartenGroupType
                        LEFT JOIN {strSQLContacts} c ON scr.famrefnum=c.famrefnum
                        LEFT JOIN {strSQLContactsPhones} p ON p.famrefnum=c.famrefnum AND p.id=(SELECT id FROM {strSQLContactsPhones} WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 1)
                        WHERE";

        //--Filter on active members only if checked
        if (cb_isActive.Checked)
        {
            // The trailing AND joins this condition to the ones appended next, so the WHERE clause
            // is complete with or without the active-member filter.
            sqlStmt += $@" s.IsMember = 1 AND ";
        }

        // These conditions repeat those of the attendance query. With the active-member filter on,
        // attendance rows of non-members still come back, but those students have no row here to
        // receive counts.
        sqlStmt += $@" s.LastName <> '' 
                        AND s.FirstName <> '' 
                        AND s.DbBuildingNumber = {Lic_Specs.CurrentBuildingSpecs().lic_Number} AND s.IncludeInAttendance = 1 AND s.Grade <> 98 
                        GROUP BY StuRefNum ORDER BY StuRefNum ASC;";

        //--Get search data
        DataTable dt_student = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        //--Filter data
        //--Get absence code from radio buttons
        //--Obtain the combination
        string radioBtnAbs = rbl_Absent_Tardy.SelectedValue;
        string radioBtnExc = rbl_Excused.SelectedValue;
        // absence_code joins the two radio values. CalcPeriodAttendence matches it against AE,
        // AUnE, AE_UnE, TE, TUnE and TE_UnE; any other combination leaves every count at the
        // placeholder zero.
        string absence_code = radioBtnAbs + radioBtnExc;

        //--Call CalcPeriodAttendance
        DataTable dt_PeriodAttendance_Tofilter = CalcPeriodAttendence(dt_student, absence_code, reasons, 4, numberPeriods, ddl_total.SelectedValue, ddl_Periods.SelectedValue, dt_PeriodAttendance);


        //--Filter for more and less than
        string pertotal = "PerTotal_Data";
        // The operator keeps its surrounding spaces because it is pasted straight into the
        // DataTable filter expression and into the header text.
        string expPerTotal = " >= ";

        //--Check to see if less than is checked
        if (ddl_More_Less.SelectedValue.Equals(ddl_More_Less.Items[1].Value))
        {
            //--Change expPerTotal 
            expPerTotal = " <= ";
        }

        //--Compose query for filter/sort
        string query = "";
        // Parsing to Int16 and back makes rangeResult a plain number for the filter; an empty or
        // non-numeric entry throws FormatException before anything is filtered.
        string rangeResult = Convert.ToInt16(tb_range_result.Text).ToString();

        //--Check to see if total for period is checked
        if (ddl_total.SelectedValue.Equals("0"))
        {
            // Total mode filters on the numeric sum column, for example "PerTotal_Data >= 3".
            query = pertotal + expPerTotal + rangeResult;
        }
        else if (ddl_total.SelectedValue.Equals("1"))
        {
            //--Get number of periods
            short numPeriods = Attendance.GetNumberOfPeriodsInADay();
            string query_for_period = "";

            //--Check to see if ddl_period is set to Total
            if (ddl_Periods.SelectedValue.CompareTo("Total") == 0)
            {
                //--Concatenate all columns
                for (short i = 0; i < numPeriods + 1; i++)
                {
                    //--See if first time
                    if (i == 0)
                    {
                        // With All selected the filter ORs every column from Per0 to the last
                        // period. With 3 periods, "<=" and 2 it becomes "Per0 <= 2 OR Per1 <= 2 OR
                        // Per2 <= 2 OR Per3 <= 2", so a student passes when any single period
                        // meets the bound.
                        query_for_period = "Per" + i.ToString() + expPerTotal + rangeResult;
                    }
                    else
                    {
                        query_for_period += " OR " + "Per" + i.ToString() + expPerTotal + rangeResult;
                    }

                }

                //--assign to query
                query = query_for_period;
            }
            else
            {
                //--Concatenate the selected perTotal
                query_for_period = "Per" + Convert.ToInt32(ddl_Periods.SelectedValue).ToString() + expPerTotal + rangeResult;

                //--assign to query
                query = query_for_period;
            }
        }
        else
        {
            // For an unexpected total value the query stays empty, and DataTable.Select with an
            // empty filter returns every row, still sorted.
            SqlGenericFunctions.PromptProgrammer("Invalid SelectedValue for ddl_total.");
        }

        //--Check to see if we are sortting by grade
        //--compose string
        string orderby = "";
        if (cb_sort_by_grade.Checked)
        {
            // Grade descending, then DisplayGrade ("Adult" for 98, the kindergarten group
            // description for 0, otherwise the grade number), then last, first and middle name.
            orderby = "Grade DESC, DisplayGrade, LastName, FirstName, MiddleName";
        }
        else
        {
            orderby = "LastName, FirstName, MiddleName";
        }

        //--Filter data on totals
        DataRow[] dr_PeriodAttendance_Sorted = dt_PeriodAttendance_Tofilter.Select(query, orderby);

        //--Now get sorted rows in datatable
        DataTable dt_PeriodAttendance_Sorted = dt_PeriodAttendance_Tofilter.Clone();

        // Select returns the rows already filtered and in sort order. Importing them one by one
        // into a clone gives a table whose row order is that sort, which the export table and the
        // grid both follow.
        foreach (DataRow dr in dr_PeriodAttendance_Sorted)
        {
            dt_PeriodAttendance_Sorted.ImportRow(dr);
        }

        //--Set who will have print/export buttons disabled if zero records found
        if (dt_student.Rows.Count > 0)
        {
            // The buttons follow the unfiltered student count, not the number of rows left after
            // the range filter.
            btn_print.Enabled = true;
            btn_Export.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
            btn_Export.Enabled = false;
        }

        //--Create Export DataTable
        CreateExportDataTable(dt_PeriodAttendance_Sorted);

        //--Replace zeros with a .
        string per = "";
        // The export table was built just above from the numeric values, and only after that are
        // zero counts replaced with "." for display, so the CSV keeps its zeros.
        int perTotal;
        int k = 0;
        byte idx = 0;

        for (k = 0; k < dt_PeriodAttendance_Sorted.Rows.Count; k++)
        {
            // display starts true for each row and is cleared only when period 0 has a nonzero
            // count and the selected period is "0". In that case Days keeps its "0.0" text: its
            // average leaves period 0 out, so with only period 0 counted it is always 0.0.
            bool display = true;
            //--Get values
            for (idx = 0; idx < 10; idx++)
            {
                //--Get column name
                per = "Per" + idx.ToString();

                //--See if zero
                perTotal = Convert.ToInt32(dt_PeriodAttendance_Sorted.Rows[k][per]);
                // All ten Per columns are visited whatever the period count, so columns beyond the
                // last period, which still hold 0 from the query, also become ".". Convert.ToInt32
                // parses the text the count was stored as.
                if (perTotal == 0)
                {
                    //--set to .
                    dt_PeriodAttendance_Sorted.Rows[k][per] = ".";

                }
                else if ((idx == 0) && (ddl_Periods.SelectedValue.CompareTo("0") == 0))
                {
                    //--For PreSports we dont display PerType3 Column.
                    display = false;
                }

            }

            // PerTotal_Display is the shown copy of the total and is blanked at zero;
            // PerTotal_Data keeps its number.
            if (Convert.ToInt32(dt_PeriodAttendance_Sorted.Rows[k]["PerTotal_Display"]) == 0)
            {
                //--set to .
                dt_PeriodAttendance_Sorted.Rows[k]["PerTotal_Display"] = ".";
            }

            //--for preSports
            if ((display) && (Convert.ToString(dt_PeriodAttendance_Sorted.Rows[k]["Days"]).CompareTo("0.0") == 0))
            {
                //--set to .
                dt_PeriodAttendance_Sorted.Rows[k]["Days"] = ".";
            }
        }

        //--Bind data here
        gv_absent.DataSource = dt_PeriodAttendance_Sorted;

        //--Hide columns not used
        for (int i = numberPeriods + 4; i < (gv_absent.Columns.Count - 2); i++)
        {
            // Grid columns from index numberPeriods + 4 up to, but not including, the last two are
            // hidden. With 6 periods and 20 columns, indices 10 through 17 are hidden and the
            // final two are left as they are.
            gv_absent.Columns[i].Visible = false;
        }
        gv_absent.DataBind();

        //--modify header fields
        lbl_day_from_a.Text = lbox_days_from.SelectedItem.Text;
        // The header shows the Day texts of the chosen range, not the day numbers used in the
        // query.
        lbl_day_to_a.Text = lbox_days_to.SelectedItem.Text;

        //--Compose data
        string ReasonCode = "";

        //--Get excuse
        if (rbl_Excused.SelectedValue == "E")
        {
            // ReasonCode is built in two parts: first the excuse word from rbl_Excused, then the
            // singular or plural noun from rbl_Absent_Tardy. An excuse value outside the three
            // known ones leaves only the noun.
            ReasonCode = " Excused";
        }
        else if (rbl_Excused.SelectedValue == "UnE")
        {
            ReasonCode = " Unexcused";
        }
        else if (rbl_Excused.SelectedValue == "E_UnE")
        {
            ReasonCode = " Excused and Unexcused";
        }

        //--determine if we use plural or sigular
        bool sigularAbsence = false;
        if (Convert.ToInt16(tb_range_result.Text) == 1)
        {
            // Only a range of exactly 1 is worded in the singular; 0 or 2 give plurals. The text
            // is parsed again here, so it has to be a number here as well.
            sigularAbsence = true;
        }

        //--Get absent or tardy
        if (rbl_Absent_Tardy.SelectedValue.Equals(rbl_Absent_Tardy.Items[1].Value))
        {

            // Matching the second radio item selects the tardy wording; every other selection is
            // worded as absences.
            if (sigularAbsence)
            {
                ReasonCode += " Tardy";
            }
            else
            {
                ReasonCode += " Tardies";
            }
        }
        else
        {
            if (sigularAbsence)
            {
                ReasonCode += " Absence";
            }
            else
            {
                ReasonCode += " Absences";
            }
        }

        //--Determine the data being displayed
        string totalData = "";
        // totalData names the total mode for the header; an unexpected value leaves it empty.
        if (ddl_total.SelectedValue.Equals("0"))
        {
            totalData = "Total";
        }
        else if (ddl_total.SelectedValue.Equals("1"))
        {
            totalData = "For a Period";
        }

        //--Compose header reasoning
        if (ddl_total.SelectedValue.Equals("1"))
        {
            // In period mode the label shows the selected period's value, which is "Total" when
            // All is chosen; in total mode it shows " All ".
            lbl_period_checked_data.Text = ddl_Periods.SelectedValue;
        }
        else
        {
            lbl_period_checked_data.Text = " All ";
        }

        //--Determine if we need to show all or active only
        //--Active only
        if (cb_isActive.Checked)
        {
            // Marks the header when the active-member filter narrowed the student list.
            lbl_active_only.Visible = true;
        }
        else
        {
            lbl_active_only.Visible = false;
        }


        // Example: " >= ", range 3, Excused, absences and Total mode give " >=  3  Excused
        // Absences Total"; the doubled spaces come from the padded parts.
        lbl_ReasonCode.Text = expPerTotal + " " + tb_range_result.Text + " " + ReasonCode + " " + totalData;

        //--update datapanel
        update_panel_data.Update();
    }

    //--calculates period attendance
    public DataTable CalcPeriodAttendence(DataTable dt_student, string absence_code, short[] reasonsSearch, int minCount, int numberPeriods, string b_total, string period, DataTable dt_student_attendance)
    {
        //--Determine of looking for all periods
        bool byAll = true;
        // total adds up, over every student, the sums of all six groupings (the four single codes
        // and both pairs), whatever absence_code is; it is only written to lbl_period_total at the
        // end.
        int total = 0;

        // Any value other than "Total" names a single period. byAll then becomes false, and each
        // counting block below runs only for the matching period.
        if (period != "Total")
        {
            //--Set byAll to false
            byAll = false;

            //--Convert to int
            int selectedPeriod = Convert.ToInt32(period);
            // Round-tripping through int normalises the text, e.g. "03" becomes "3", so the string
            // tests against "0" to "9" below can match; non-numeric text throws FormatException.
            period = selectedPeriod.ToString();

            // This method reads ddl_total itself: the period-total labels are shown in period mode
            // with a single period chosen and hidden in total mode. When All is chosen this block
            // is skipped and the labels keep their earlier visibility.
            if (ddl_total.SelectedItem.Value == "1")
            {
                //--show the for and period totals
                lbl_for_period.Visible = true;
                lbl_period_total.Visible = true;
            }
            else
            {
                //--hide the for and period totals
                lbl_for_period.Visible = false;
                lbl_period_total.Visible = false;
            }
        }

        //--For each reason we need to initialize the following DataRows
        DataRow[] Per0, Per1, Per2, Per3, Per4, Per5, Per6, Per7, Per8, Per9;

        // These ten arrays are declared outside the loop but reassigned for every student, so no
        // counts carry over from one student to the next.
        Per0 = null;
        Per1 = null;
        Per2 = null;
        Per3 = null;
        Per4 = null;
        Per5 = null;
        Per6 = null;
        Per7 = null;
        Per8 = null;
        Per9 = null;

        //--Obtain the id index
        long id = dt_student.Rows[0].Field<long>(1);

        //--Get student attendance data

        //--For each row (student) in dt_student
        for (int i = 0; i < dt_student.Rows.Count; i++)
        {
            //--Create a student ref number
            string stuRefNum = dt_student.Rows[i]["StuRefNum"].ToString();

            //--Re-initialize variables
            string strSQLReasons = "(";

            //--For each reason code add
            for (int j = 0; j < reasonsSearch.Length - 1; j++)
            {
                // The IN list is rebuilt for each student from the same reasons, e.g. {0, 2, 5}
                // gives "(0, 2, 5)". The last element is appended separately so no trailing comma
                // is left.
                strSQLReasons += reasonsSearch[j].ToString() + ", ";
            }

            strSQLReasons += reasonsSearch[(reasonsSearch.Length - 1)].ToString() + ")";

            //--Build string for each attendance code
            string strSQL_Per0 = "Per00AttendCode = 1 AND reason0 IN " + strSQLReasons;
            // Each filter matches attendance rows, one per PeriodAttendance record in the day
            // range, where that period's attend code is 1 and its reason LineNumber is in the
            // list. The _1, _2 and _3 groups repeat this for codes 2, 3 and 4. A period whose
            // reason has no row in the reasons table gets a null reasonN from the LEFT JOIN, which
            // IN never matches, so that period is not counted.
            string strSQL_Per1 = "Per01AttendCode = 1 AND reason1 IN " + strSQLReasons;
            string strSQL_Per2 = "Per02AttendCode = 1 AND reason2 IN " + strSQLReasons;
            string strSQL_Per3 = "Per03AttendCode = 1 AND reason3 IN " + strSQLReasons;
            string strSQL_Per4 = "Per04AttendCode = 1 AND reason4 IN " + strSQLReasons;
            string strSQL_Per5 = "Per05AttendCode = 1 AND reason5 IN " + strSQLReasons;
            string strSQL_Per6 = "Per06AttendCode = 1 AND reason6 IN " + strSQLReasons;
            string strSQL_Per7 = "Per07AttendCode = 1 AND reason7 IN " + strSQLReasons;
            string strSQL_Per8 = "Per08AttendCode = 1 AND reason8 IN " + strSQLReasons;
            string strSQL_Per9 = "Per09AttendCode = 1 AND reason9 IN " + strSQLReasons;
            string strSQL_Per0_1 = "Per00AttendCode = 2 AND reason0 IN " + strSQLReasons;
            string strSQL_Per1_1 = "Per01AttendCode = 2 AND reason1 IN " + strSQLReasons;
            string strSQL_Per2_1 = "Per02AttendCode = 2 AND reason2 IN " + strSQLReasons;
            string strSQL_Per3_1 = "Per03AttendCode = 2 AND reason3 IN " + strSQLReasons;
            string strSQL_Per4_1 = "Per04AttendCode = 2 AND reason4 IN " + strSQLReasons;
            string strSQL_Per5_1 = "Per05AttendCode = 2 AND reason5 IN " + strSQLReasons;
            string strSQL_Per6_1 = "Per06AttendCode = 2 AND reason6 IN " + strSQLReasons;
            string strSQL_Per7_1 = "Per07AttendCode = 2 AND reason7 IN " + strSQLReasons;
            string strSQL_Per8_1 = "Per08AttendCode = 2 AND reason8 IN " + strSQLReasons;
            string strSQL_Per9_1 = "Per09AttendCode = 2 AND reason9 IN " + strSQLReasons;
            string strSQL_Per0_2 = "Per00AttendCode = 3 AND reason0 IN " + strSQLReasons;
            string strSQL_Per1_2 = "Per01AttendCode = 3 AND reason1 IN " + strSQLReasons;
            string strSQL_Per2_2 = "Per02AttendCode = 3 AND reason2 IN " + strSQLReasons;
            string strSQL_Per3_2 = "Per03AttendCode = 3 AND reason3 IN " + strSQLReasons;
            string strSQL_Per4_2 = "Per04AttendCode = 3 AND reason4 IN " + strSQLReasons;
            string strSQL_Per5_2 = "Per05AttendCode = 3 AND reason5 IN " + strSQLReasons;
            string strSQL_Per6_2 = "Per06AttendCode = 3 AND reason6 IN " + strSQLReasons;
            string strSQL_Per7_2 = "Per07AttendCode = 3 AND reason7 IN " + strSQLReasons;
            string strSQL_Per8_2 = "Per08AttendCode = 3 AND reason8 IN " + strSQLReasons;
            string strSQL_Per9_2 = "Per09AttendCode = 3 AND reason9 IN " + strSQLReasons;
            string strSQL_Per0_3 = "Per00AttendCode = 4 AND reason0 IN " + strSQLReasons;
            string strSQL_Per1_3 = "Per01AttendCode = 4 AND reason1 IN " + strSQLReasons;
            string strSQL_Per2_3 = "Per02AttendCode = 4 AND reason2 IN " + strSQLReasons;
            string strSQL_Per3_3 = "Per03AttendCode = 4 AND reason3 IN " + strSQLReasons;
            string strSQL_Per4_3 = "Per04AttendCode = 4 AND reason4 IN " + strSQLReasons;
            string strSQL_Per5_3 = "Per05AttendCode = 4 AND reason5 IN " + strSQLReasons;
            string strSQL_Per6_3 = "Per06AttendCode = 4 AND reason6 IN " + strSQLReasons;
            string strSQL_Per7_3 = "Per07AttendCode = 4 AND reason7 IN " + strSQLReasons;
            string strSQL_Per8_3 = "Per08AttendCode = 4 AND reason8 IN " + strSQLReasons;
            string strSQL_Per9_3 = "Per09AttendCode = 4 AND reason9 IN " + strSQLReasons;

            //--Get dt_attendance.Per0-9 for each search parameter
            DataTable dt_AttendanceByStudent = ObtainAttendanceRecordsForStudent(dt_student_attendance, stuRefNum);

            // Rows are first narrowed to this student, and each Select then returns the matching
            // rows; only their array lengths are used below.
            Per0 = dt_AttendanceByStudent.Select(strSQL_Per0);
            Per1 = dt_AttendanceByStudent.Select(strSQL_Per1);
            Per2 = dt_AttendanceByStudent.Select(strSQL_Per2);
            Per3 = dt_AttendanceByStudent.Select(strSQL_Per3);
            Per4 = dt_AttendanceByStudent.Select(strSQL_Per4);
            Per5 = dt_AttendanceByStudent.Select(strSQL_Per5);
            Per6 = dt_AttendanceByStudent.Select(strSQL_Per6);
            Per7 = dt_AttendanceByStudent.Select(strSQL_Per7);
            Per8 = dt_AttendanceByStudent.Select(strSQL_Per8);
            Per9 = dt_AttendanceByStudent.Select(strSQL_Per9);

            DataRow[] Per0_1 = dt_AttendanceByStudent.Select(strSQL_Per0_1);
            DataRow[] Per1_1 = dt_AttendanceByStudent.Select(strSQL_Per1_1);
            DataRow[] Per2_1 = dt_AttendanceByStudent.Select(strSQL_Per2_1);
            DataRow[] Per3_1 = dt_AttendanceByStudent.Select(strSQL_Per3_1);
            DataRow[] Per4_1 = dt_AttendanceByStudent.Select(strSQL_Per4_1);
            DataRow[] Per5_1 = dt_AttendanceByStudent.Select(strSQL_Per5_1);
            DataRow[] Per6_1 = dt_AttendanceByStudent.Select(strSQL_Per6_1);
            DataRow[] Per7_1 = dt_AttendanceByStudent.Select(strSQL_Per7_1);
            DataRow[] Per8_1 = dt_AttendanceByStudent.Select(strSQL_Per8_1);
            DataRow[] Per9_1 = dt_AttendanceByStudent.Select(strSQL_Per9_1);

            DataRow[] Per0_2 = dt_AttendanceByStudent.Select(strSQL_Per0_2);
            DataRow[] Per1_2 = dt_AttendanceByStudent.Select(strSQL_Per1_2);
            DataRow[] Per2_2 = dt_AttendanceByStudent.Select(strSQL_Per2_2);
            DataRow[] Per3_2 = dt_AttendanceByStudent.Select(strSQL_Per3_2);
            DataRow[] Per4_2 = dt_AttendanceByStudent.Select(strSQL_Per4_2);
            DataRow[] Per5_2 = dt_AttendanceByStudent.Select(strSQL_Per5_2);
            DataRow[] Per6_2 = dt_AttendanceByStudent.Select(strSQL_Per6_2);
            DataRow[] Per7_2 = dt_AttendanceByStudent.Select(strSQL_Per7_2);
            DataRow[] Per8_2 = dt_AttendanceByStudent.Select(strSQL_Per8_2);
            DataRow[] Per9_2 = dt_AttendanceByStudent.Select(strSQL_Per9_2);

            DataRow[] Per0_3 = dt_AttendanceByStudent.Select(strSQL_Per0_3);
            DataRow[] Per1_3 = dt_AttendanceByStudent.Select(strSQL_Per1_3);
            DataRow[] Per2_3 = dt_AttendanceByStudent.Select(strSQL_Per2_3);
            DataRow[] Per3_3 = dt_AttendanceByStudent.Select(strSQL_Per3_3);
            DataRow[] Per4_3 = dt_AttendanceByStudent.Select(strSQL_Per4_3);
            DataRow[] Per5_3 = dt_AttendanceByStudent.Select(strSQL_Per5_3);
            DataRow[] Per6_3 = dt_AttendanceByStudent.Select(strSQL_Per6_3);
            DataRow[] Per7_3 = dt_AttendanceByStudent.Select(strSQL_Per7_3);
            DataRow[] Per8_3 = dt_AttendanceByStudent.Select(strSQL_Per8_3);
            DataRow[] Per9_3 = dt_AttendanceByStudent.Select(strSQL_Per9_3);

            //--Count how many rows in each DataTable
            //--For each day plus the absent code
            int[] counter_Per1 = new int[10];
            // Code-1 counts go into counter_Per1, and the cntr_ variables hold the same numbers
            // for the paired sums later. Both stay 0 for periods outside the selection.
            int cntr_0 = 0, cntr_1 = 0, cntr_2 = 0, cntr_3 = 0, cntr_4 = 0, cntr_5 = 0, cntr_6 = 0, cntr_7 = 0, cntr_8 = 0, cntr_9 = 0;

            //--This is a cheap way to do this.
            //--Loop count to know how to reference the attendance code for the period
            //--Period value get "0"

            if ((period == "0") | (byAll))
            {
                // The non-short-circuit | evaluates both sides; for two plain bool tests the
                // result is the same as with ||.
                cntr_0 = Per0.Length;
                counter_Per1[0] = cntr_0;
            }

            //--Count the rows in DataTable for period = 1
            if ((period == "1") | (byAll))
            {
                cntr_1 = Per1.Length;
                counter_Per1[1] = cntr_1;
            }

            //--Count the rows in DataTable for period = 2
            if ((period == "2") | (byAll))
            {
                cntr_2 = Per2.Length;
                counter_Per1[2] = cntr_2;
            }

            //--Count the rows in DataTable for period = 3
            if ((period == "3") | (byAll))
            {
                cntr_3 = Per3.Length;
                counter_Per1[3] = cntr_3;
            }

            //--Count the rows in DataTable for period = 4
            if ((period == "4") | (byAll))
            {
                cntr_4 = Per4.Length;
                counter_Per1[4] = cntr_4;
            }

            //--Count the rows in DataTable for period = 5
            if ((period == "5") | (byAll))
            {
                cntr_5 = Per5.Length;
                counter_Per1[5] = cntr_5;
            }

            //--Count the rows in DataTable for period = 6
            if ((period == "6") | (byAll))
            {
                cntr_6 = Per6.Length;
                counter_Per1[6] = cntr_6;
            }

            //--Count the rows in DataTable for period = 7
            if ((period == "7") | (byAll))
            {
                cntr_7 = Per7.Length;
                counter_Per1[7] = cntr_7;
            }

            //--Count the rows in DataTable for period = 8
            if ((period == "8") | (byAll))
            {
                cntr_8 = Per8.Length;
                counter_Per1[8] = cntr_8;
            }

            //--Count the rows in DataTable for period = 9
            if ((period == "9") | (byAll))
            {
                cntr_9 = Per9.Length;
                counter_Per1[9] = cntr_9;
            }

            //--Get the Totals
            int counter_PerTotal = 0;

            //--Continue until loop through all indexes
            int totalPeriod = 0;

            // The loop covers periods 0 through numberPeriods. counter_PerTotal includes period 0,
            // while totalPeriod leaves it out, and only totalPeriod feeds the average.
            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_Per1[j];
                }

                // Example: with 7 periods, counts 1, 0, 2, 0, 3, 0, 1 in periods 1 to 7 and 2 in
                // period 0, counter_PerTotal is 9, totalPeriod is 7 and the average below is 7 /
                // 7.0 = 1.0; with 10 in periods 1 to 7 it would be 10 / 7 ≈ 1.43, rounded to 1.4.
                counter_PerTotal += counter_Per1[j];
            }

            //--Add to overall total
            total += counter_PerTotal;

            //--get average
            //--get period total for those days
            double ff = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            // Arrays for codes 2, 3 and 4. Each is filled and totalled exactly like counter_Per1
            // above and has its own average that leaves period 0 out.
            int[] counter_Per2 = new int[10];
            int[] counter_Per3 = new int[10];
            int[] counter_Per4 = new int[10];

            //--Initialize all to zero
            int cntr_0_1 = 0, cntr_1_1 = 0, cntr_2_1 = 0, cntr_3_1 = 0, cntr_4_1 = 0, cntr_5_1 = 0, cntr_6_1 = 0, cntr_7_1 = 0, cntr_8_1 = 0, cntr_9_1 = 0;
            int cntr_0_2 = 0, cntr_1_2 = 0, cntr_2_2 = 0, cntr_3_2 = 0, cntr_4_2 = 0, cntr_5_2 = 0, cntr_6_2 = 0, cntr_7_2 = 0, cntr_8_2 = 0, cntr_9_2 = 0;
            int cntr_0_3 = 0, cntr_1_3 = 0, cntr_2_3 = 0, cntr_3_3 = 0, cntr_4_3 = 0, cntr_5_3 = 0, cntr_6_3 = 0, cntr_7_3 = 0, cntr_8_3 = 0, cntr_9_3 = 0;

            //--Calculate for attendance code = 2
            //--Get the counter for those rows that met the Per0 attendance code = 2
            if ((period == "0") | (byAll))
            {
                // Code-2 counts for the selected periods.
                cntr_0_1 = Per0_1.Length;
                counter_Per2[0] = cntr_0_1;
            }

            //--Count the rows in DataTable for period = 1
            if ((period == "1") | (byAll))
            {
                cntr_1_1 = Per1_1.Length;
                counter_Per2[1] = cntr_1_1;
            }

            //--Count the rows in DataTable for period = 2
            if ((period == "2") | (byAll))
            {
                cntr_2_1 = Per2_1.Length;
                counter_Per2[2] = cntr_2_1;
            }

            //--Count the rows in DataTable for period = 3
            if ((period == "3") | (byAll))
            {
                cntr_3_1 = Per3_1.Length;
                counter_Per2[3] = cntr_3_1;
            }

            //--Count the rows in DataTable for period = 4
            if ((period == "4") | (byAll))
            {
                cntr_4_1 = Per4_1.Length;
                counter_Per2[4] = cntr_4_1;
            }

            //--Count the rows in DataTable for period = 5
            if ((period == "5") | (byAll))
            {
                cntr_5_1 = Per5_1.Length;
                counter_Per2[5] = cntr_5_1;
            }

            //--Count the rows in DataTable for period = 6
            if ((period == "6") | (byAll))
            {
                cntr_6_1 = Per6_1.Length;
                counter_Per2[6] = cntr_6_1;
            }

            //--Count the rows in DataTable for period = 7
            if ((period == "7") | (byAll))
            {
                cntr_7_1 = Per7_1.Length;
                counter_Per2[7] = cntr_7_1;
            }

            //--Count the rows in DataTable for period = 8
            if ((period == "8") | (byAll))
            {
                cntr_8_1 = Per8_1.Length;
                counter_Per2[8] = cntr_8_1;
            }

            //--Count the rows in DataTable for period = 9
            if ((period == "9") | (byAll))
            {
                cntr_9_1 = Per9_1.Length;
                counter_Per2[9] = cntr_9_1;
            }

            //--Get the Totals
            int counter_PerTotal_1 = 0;
            // totalPeriod is shared by all groupings, so it is reset before each new sum.
            totalPeriod = 0;

            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_Per2[j];
                }

                counter_PerTotal_1 += counter_Per2[j];
            }

            //--Add to overall total
            total += counter_PerTotal_1;

            //--get average
            //--get period total for those days
            double ff_1 = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            //--Calculate for attendance code = 3
            //--Get the counter for those rows that met the Per0 attendance code = 3
            if ((period == "0") | (byAll))
            {
                // Code-3 counts for the selected periods.
                cntr_0_2 = Per0_2.Length;
                counter_Per3[0] = cntr_0_2;
            }

            //--Count the rows in DataTable for period = 1
            if ((period == "1") | (byAll))
            {
                cntr_1_2 = Per1_2.Length;
                counter_Per3[1] = cntr_1_2;
            }

            //--Count the rows in DataTable for period = 2
            if ((period == "2") | (byAll))
            {
                cntr_2_2 = Per2_2.Length;
                counter_Per3[2] = cntr_2_2;
            }

            //--Count the rows in DataTable for period = 3
            if ((period == "3") | (byAll))
            {
                cntr_3_2 = Per3_2.Length;
                counter_Per3[3] = cntr_3_2;
            }

            //--Count the rows in DataTable for period = 4
            if ((period == "4") | (byAll))
            {
                cntr_4_2 = Per4_2.Length;
                counter_Per3[4] = cntr_4_2;
            }

            //--Count the rows in DataTable for period = 5
            if ((period == "5") | (byAll))
            {
                cntr_5_2 = Per5_2.Length;
                counter_Per3[5] = cntr_5_2;
            }

            //--Count the rows in DataTable for period = 6
            if ((period == "6") | (byAll))
            {
                cntr_6_2 = Per6_2.Length;
                counter_Per3[6] = cntr_6_2;
            }

            //--Count the rows in DataTable for period = 7
            if ((period == "7") | (byAll))
            {
                cntr_7_2 = Per7_2.Length;
                counter_Per3[7] = cntr_7_2;
            }

            //--Count the rows in DataTable for period = 8
            if ((period == "8") | (byAll))
            {
                cntr_8_2 = Per8_2.Length;
                counter_Per3[8] = cntr_8_2;
            }

            //--Count the rows in DataTable for period = 9
            if ((period == "9") | (byAll))
            {
                cntr_9_2 = Per9_2.Length;
                counter_Per3[9] = cntr_9_2;
            }

            //--Get the Totals
            int counter_PerTotal_2 = 0;
            totalPeriod = 0;

            //--Continue until loop through all indexes

            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_Per3[j];
                }

                counter_PerTotal_2 += counter_Per3[j];
            }

            //--Add to overall total
            total += counter_PerTotal_2;

            //--get period total for those days
            double ff_2 = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            //--Calculate for attendance code = 4

            //--Get the counter for those rows that met the Per0 attendance code = 4
            if ((period == "0") | (byAll))
            {
                // Code-4 counts; the TUnE case writes the cntr_x_3 values directly.
                cntr_0_3 = Per0_3.Length;
                counter_Per4[0] = cntr_0_3;
            }

            //--Count the rows in DataTable for period = 1
            if ((period == "1") | (byAll))
            {
                cntr_1_3 = Per1_3.Length;
                counter_Per4[1] = cntr_1_3;
            }

            //--Count the rows in DataTable for period = 2
            if ((period == "2") | (byAll))
            {
                cntr_2_3 = Per2_3.Length;
                counter_Per4[2] = cntr_2_3;
            }

            //--Count the rows in DataTable for period = 3
            if ((period == "3") | (byAll))
            {
                cntr_3_3 = Per3_3.Length;
                counter_Per4[3] = cntr_3_3;
            }

            //--Count the rows in DataTable for period = 4
            if ((period == "4") | (byAll))
            {
                cntr_4_3 = Per4_3.Length;
                counter_Per4[4] = cntr_4_3;
            }

            //--Count the rows in DataTable for period = 5
            if ((period == "5") | (byAll))
            {
                cntr_5_3 = Per5_3.Length;
                counter_Per4[5] = cntr_5_3;
            }

            //--Count the rows in DataTable for period = 6
            if ((period == "6") | (byAll))
            {
                cntr_6_3 = Per6_3.Length;
                counter_Per4[6] = cntr_6_3;
            }

            //--Count the rows in DataTable for period = 7
            if ((period == "7") | (byAll))
            {
                cntr_7_3 = Per7_3.Length;
                counter_Per4[7] = cntr_7_3;
            }

            //--Count the rows in DataTable for period = 8
            if ((period == "8") | (byAll))
            {
                cntr_8_3 = Per8_3.Length;
                counter_Per4[8] = cntr_8_3;
            }

            //--Count the rows in DataTable for period = 9
            if ((period == "9") | (byAll))
            {
                cntr_9_3 = Per9_3.Length;
                counter_Per4[9] = cntr_9_3;
            }

            //--Get the Totals
            int counter_PerTotal_3 = 0;
            totalPeriod = 0;

            //--Continue until loop through all indexes

            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_Per4[j];
                }

                counter_PerTotal_3 += counter_Per4[j];
            }

            //--Add to overall total
            total += counter_PerTotal_3;

            //--get period total for those days
            double ff_3 = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            //--combine both 1 and 2 for each period
            int[] counter_PerView = new int[10];

            //--for Per0
            int p_0 = 0;
            // counter_PerView pairs codes 1 and 2 per period: a period with 2 code-1 days and 1
            // code-2 day stores 3. The AE_UnE case writes these sums.
            int p_1 = 0;
            int p_2 = 0;
            int p_3 = 0;
            int p_4 = 0;
            int p_5 = 0;
            int p_6 = 0;
            int p_7 = 0;
            int p_8 = 0;
            int p_9 = 0;

            //--check to see if for period or all periods
            if ((period == "0") | (byAll))
            {
                //--calculate total
                p_0 = cntr_0 + cntr_0_1;

                //--store count
                counter_PerView[0] = p_0;
            }

            //--for Per1
            if ((period == "1") | (byAll))
            {
                //--calculate total
                p_1 = cntr_1 + cntr_1_1;

                //--store count
                counter_PerView[1] = p_1;
            }

            //--for Per2
            if ((period == "2") | byAll)
            {
                //--calculate total
                p_2 = cntr_2 + cntr_2_1;

                //--store count
                counter_PerView[2] = p_2;
            }

            //--for Per3
            if ((period == "3") | byAll)
            {
                //--calculate total
                p_3 = cntr_3 + cntr_3_1;

                //--store count
                counter_PerView[3] = p_3;
            }

            //--for Per4
            if ((period == "4") | byAll)
            {
                //--calculate total
                p_4 = cntr_4 + cntr_4_1;

                //--store count
                counter_PerView[4] = p_4;
            }

            //--for Per5
            if ((period == "5") | byAll)
            {
                //--calculate total
                p_5 = cntr_5 + cntr_5_1;

                //--store count
                counter_PerView[5] = p_5;
            }

            //--for Per6
            if ((period == "6") | byAll)
            {
                //--calculate total
                p_6 = cntr_6 + cntr_6_1;

                //--store count
                counter_PerView[6] = p_6;
            }

            //--for Per7
            if ((period == "7") | byAll)
            {
                //--calculate total
                p_7 = cntr_7 + cntr_7_1;

                //--store count
                counter_PerView[7] = p_7;
            }

            //--for Per8
            if ((period == "8") | byAll)
            {
                //--calculate total
                p_8 = cntr_8 + cntr_8_1;

                //--store count
                counter_PerView[8] = p_8;
            }

            //--for Per9
            if ((period == "9") | byAll)
            {
                //--calculate total
                p_9 = cntr_9 + cntr_9_1;

                //--store count
                counter_PerView[9] = p_9;
            }

            //--get totals
            int PerView_Total = 0;
            // Same totalling and average as for the single-code groupings, here over the paired
            // counts.
            totalPeriod = 0;

            //--Continue until loop through all indexes
            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_PerView[j];
                }

                PerView_Total += counter_PerView[j];
            }

            //--Add to overall total
            total += PerView_Total;

            //--get period total for those days
            double tempppp = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            //--combine both 3 and 4 for each period
            int[] counter_PerViewTardy = new int[10];
            // counter_PerViewTardy pairs codes 3 and 4 per period for the TE_UnE case.
            int tp_0 = 0, tp_1 = 0, tp_2 = 0, tp_3 = 0, tp_4 = 0, tp_5 = 0, tp_6 = 0, tp_7 = 0, tp_8 = 0, tp_9 = 0;

            //--for Per0
            if ((period == "0") | byAll)
            {
                tp_0 = cntr_0_3 + cntr_0_2;
                counter_PerViewTardy[0] = tp_0;
            }

            //--for Per1
            if ((period == "1") | byAll)
            {
                tp_1 = cntr_1_3 + cntr_1_2;
                counter_PerViewTardy[1] = tp_1;
            }

            //--for Per2
            if ((period == "2") | byAll)
            {
                tp_2 = cntr_2_3 + cntr_2_2;
                counter_PerViewTardy[2] = tp_2;
            }

            //--for Per3
            if ((period == "3") | byAll)
            {
                tp_3 = cntr_3_3 + cntr_3_2;
                counter_PerViewTardy[3] = tp_3;
            }

            //--for Per4
            if ((period == "4") | byAll)
            {
                tp_4 = cntr_4_3 + cntr_4_2;
                counter_PerViewTardy[4] = tp_4;
            }

            //--for Per5
            if ((period == "5") | byAll)
            {
                tp_5 = cntr_5_3 + cntr_5_2;
                counter_PerViewTardy[5] = tp_5;
            }

            //--for Per6
            if ((period == "6") | byAll)
            {
                tp_6 = cntr_6_3 + cntr_6_2;
                counter_PerViewTardy[6] = tp_6;
            }

            //--for Per7
            if ((period == "7") | byAll)
            {
                tp_7 = cntr_7_3 + cntr_7_2;
                counter_PerViewTardy[7] = tp_7;
            }

            //--for Per8
            if ((period == "8") | byAll)
            {
                tp_8 = cntr_8_3 + cntr_8_2;
                counter_PerViewTardy[8] = tp_8;
            }

            //--for Per9
            if ((period == "9") | byAll)
            {
                tp_9 = cntr_9_3 + cntr_9_2;
                counter_PerViewTardy[9] = tp_9;
            }

            //--get totals
            int PerViewTardy_Total = 0;
            totalPeriod = 0;

            //--Continue until loop through all indexes
            for (int j = 0; j <= numberPeriods; j++)
            {
                //--Accumulate periodTotal
                if (j != 0)
                {
                    totalPeriod += counter_PerViewTardy[j];
                }

                PerViewTardy_Total += counter_PerViewTardy[j];
            }

            //--Add to overall total
            total += PerViewTardy_Total;

            //--get period total for those days
            double tardyAveDays = Math.Round((totalPeriod / (numberPeriods * 1.0)), 1, MidpointRounding.AwayFromZero);

            //--Populate dt_student for absences
            try
            {
                // Only the grouping named by absence_code is written into this student's row; the
                // other five add only to total. The Per columns get one count each, both PerTotal
                // columns get the grouping total, and Days gets the average as text with one
                // decimal, so 1.4 becomes "1.4" and 0 becomes "0.0". An exception while writing is
                // caught and ignored, and processing moves on to the next student.
                switch (absence_code)
                {
                    // AE writes the code-1 counts.
                    case "AE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = counter_Per1[0];
                        dt_student.Rows[i]["Per1"] = counter_Per1[1];
                        dt_student.Rows[i]["Per2"] = counter_Per1[2];
                        dt_student.Rows[i]["Per3"] = counter_Per1[3];
                        dt_student.Rows[i]["Per4"] = counter_Per1[4];
                        dt_student.Rows[i]["Per5"] = counter_Per1[5];
                        dt_student.Rows[i]["Per6"] = counter_Per1[6];
                        dt_student.Rows[i]["Per7"] = counter_Per1[7];
                        dt_student.Rows[i]["Per8"] = counter_Per1[8];
                        dt_student.Rows[i]["Per9"] = counter_Per1[9];
                        dt_student.Rows[i]["PerTotal_Data"] = counter_PerTotal;
                        dt_student.Rows[i]["PerTotal_Display"] = counter_PerTotal;
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(ff));
                        break;
                    // AUnE writes the code-2 counts.
                    case "AUnE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = counter_Per2[0];
                        dt_student.Rows[i]["Per1"] = counter_Per2[1];
                        dt_student.Rows[i]["Per2"] = counter_Per2[2];
                        dt_student.Rows[i]["Per3"] = counter_Per2[3];
                        dt_student.Rows[i]["Per4"] = counter_Per2[4];
                        dt_student.Rows[i]["Per5"] = counter_Per2[5];
                        dt_student.Rows[i]["Per6"] = counter_Per2[6];
                        dt_student.Rows[i]["Per7"] = counter_Per2[7];
                        dt_student.Rows[i]["Per8"] = counter_Per2[8];
                        dt_student.Rows[i]["Per9"] = counter_Per2[9];
                        dt_student.Rows[i]["PerTotal_Data"] = counter_PerTotal_1;
                        dt_student.Rows[i]["PerTotal_Display"] = counter_PerTotal_1;
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(ff_1));
                        break;
                    // AE_UnE writes code 1 plus code 2.
                    case "AE_UnE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = counter_PerView[0];
                        dt_student.Rows[i]["Per1"] = counter_PerView[1];
                        dt_student.Rows[i]["Per2"] = counter_PerView[2];
                        dt_student.Rows[i]["Per3"] = counter_PerView[3];
                        dt_student.Rows[i]["Per4"] = counter_PerView[4];
                        dt_student.Rows[i]["Per5"] = counter_PerView[5];
                        dt_student.Rows[i]["Per6"] = counter_PerView[6];
                        dt_student.Rows[i]["Per7"] = counter_PerView[7];
                        dt_student.Rows[i]["Per8"] = counter_PerView[8];
                        dt_student.Rows[i]["Per9"] = counter_PerView[9];
                        dt_student.Rows[i]["PerTotal_Data"] = (PerView_Total);
                        dt_student.Rows[i]["PerTotal_Display"] = (PerView_Total);
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(tempppp));
                        break;
                    // TE writes the code-3 counts.
                    case "TE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = counter_Per3[0];
                        dt_student.Rows[i]["Per1"] = counter_Per3[1];
                        dt_student.Rows[i]["Per2"] = counter_Per3[2];
                        dt_student.Rows[i]["Per3"] = counter_Per3[3];
                        dt_student.Rows[i]["Per4"] = counter_Per3[4];
                        dt_student.Rows[i]["Per5"] = counter_Per3[5];
                        dt_student.Rows[i]["Per6"] = counter_Per3[6];
                        dt_student.Rows[i]["Per7"] = counter_Per3[7];
                        dt_student.Rows[i]["Per8"] = counter_Per3[8];
                        dt_student.Rows[i]["Per9"] = counter_Per3[9];
                        dt_student.Rows[i]["PerTotal_Data"] = counter_PerTotal_2;
                        dt_student.Rows[i]["PerTotal_Display"] = counter_PerTotal_2;
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(ff_2));
                        break;
                    // TUnE writes the code-4 counts from the cntr_x_3 variables, which hold the
                    // same numbers as counter_Per4.
                    case "TUnE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = cntr_0_3;
                        dt_student.Rows[i]["Per1"] = cntr_1_3;
                        dt_student.Rows[i]["Per2"] = cntr_2_3;
                        dt_student.Rows[i]["Per3"] = cntr_3_3;
                        dt_student.Rows[i]["Per4"] = cntr_4_3;
                        dt_student.Rows[i]["Per5"] = cntr_5_3;
                        dt_student.Rows[i]["Per6"] = cntr_6_3;
                        dt_student.Rows[i]["Per7"] = cntr_7_3;
                        dt_student.Rows[i]["Per8"] = cntr_8_3;
                        dt_student.Rows[i]["Per9"] = cntr_9_3;
                        dt_student.Rows[i]["PerTotal_Data"] = counter_PerTotal_3;
                        dt_student.Rows[i]["PerTotal_Display"] = counter_PerTotal_3;
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(ff_3));
                        break;
                    // TE_UnE writes code 3 plus code 4.
                    case "TE_UnE":
                        //--assign totals to dt_student
                        dt_student.Rows[i]["Per0"] = tp_0;
                        dt_student.Rows[i]["Per1"] = tp_1;
                        dt_student.Rows[i]["Per2"] = tp_2;
                        dt_student.Rows[i]["Per3"] = tp_3;
                        dt_student.Rows[i]["Per4"] = tp_4;
                        dt_student.Rows[i]["Per5"] = tp_5;
                        dt_student.Rows[i]["Per6"] = tp_6;
                        dt_student.Rows[i]["Per7"] = tp_7;
                        dt_student.Rows[i]["Per8"] = tp_8;
                        dt_student.Rows[i]["Per9"] = tp_9;
                        dt_student.Rows[i]["PerTotal_Data"] = PerViewTardy_Total;
                        dt_student.Rows[i]["PerTotal_Display"] = PerViewTardy_Total;
                        dt_student.Rows[i]["Days"] = string.Format("{0:0.0}", Convert.ToDouble(tardyAveDays));
                        break;
                    // Any other code leaves this row's placeholders as the query returned them.
                    default:
                        break;
                }
            }
            catch
            {
                //--do nothing
            }

        }

        //--Display the total attendance
        lbl_period_total.Text = total.ToString();

        //--Clone data
        DataTable dt_fill = dt_student.Clone();

        // Select() with no filter returns every row. Importing them into a clone hands the caller
        // a separate table with the same schema and values, which btn_search_Click then filters
        // and sorts.
        foreach (DataRow dr in dt_student.Select())
        {
            //--Clone fields fill new DataTable
            dt_fill.ImportRow(dr);
        }

        //--Return filled data table
        return dt_fill;
    }

    //--obtains attendance records
    private DataTable ObtainAttendanceRecordsForStudent(DataTable dt_attendance, string stuRefNum)
    {
        // Returns a new table with the attendance schema that holds only this student's rows. The
        // whole attendance table is walked on every call, so one search makes students ×
        // attendance rows comparisons.
        DataTable dt = new DataTable();

        //--Create a row
        DataRow dr = null;
        dt = dt_attendance.Clone();
        foreach (DataRow data in dt_attendance.Rows)
        {
            // Both keys are compared as strings, so a numeric StuRefNum in the attendance table
            // still matches the string taken from the student row.
            if (Convert.ToString(data["StuRefNum"]) == stuRefNum)
            {
                //--Create row on dt
                dr = dt.NewRow();
                // Copying ItemArray moves every column value into the new row, which is then
                // added; the source table is not changed.
                dr.ItemArray = data.ItemArray;

                //--Add row to dt
                dt.Rows.Add(dr);
            }
        }

        return dt;
    }

    //--creates export data table
    private void CreateExportDataTable(DataTable dt_PeriodAttendance)
    {
        SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        //--Set the export file name
        HttpContext.Current.Session["ExportFileName"] = "Period_Attendance_Absent_Tardy.csv";

        //--Set the delimiter
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";

        //--Create a table
        DataTable dt_Export = new DataTable();

        //--Create a column and add to dt_Export
        DataColumn dc = new DataColumn();
        // The order in which columns are added is the CSV column order: name, ID and grade, then
        // one column per period, then the total, the average and the contact columns.
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Student Name";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Student ID";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "DisplayGrade";
        dt_Export.Columns.Add(dc);

        //--Possible columns added, as many as needed from dt_attendance.period rows
        //--Get number of periods
        short numPeriods = Attendance.GetNumberOfPeriodsInADay();

        //--Create columns for periods
        if (numPeriods >= 0)
        {
            // Per 0 is added whenever numPeriods is not negative, and each higher column only up
            // to numPeriods: 4 periods give Per 0 through Per 4, 16 columns in all. The data loop
            // below fills exactly these columns.
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "Per 0";
            dt_Export.Columns.Add(dc);

            if (numPeriods >= 1)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 1";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 2)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 2";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 3)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 3";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 4)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 4";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 5)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 5";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 6)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 6";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 7)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 7";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 8)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 8";
                dt_Export.Columns.Add(dc);
            }

            if (numPeriods >= 9)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Per 9";
                dt_Export.Columns.Add(dc);
            }
        }

        //--Add columns
        dc = new DataColumn();
        // Total and Ave Days receive PerTotal_Display and Days, which at this point still hold
        // numbers, not ".".
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Total";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Ave Days";
        dt_Export.Columns.Add(dc);

        // Contact columns come from the student query's contact join and can be empty when no
        // contact matched; ToString turns DBNull into an empty string.
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Fam Last Name";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Fam First Name";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Address";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Address2";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CSZ";
        dt_Export.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Phone";
        dt_Export.Columns.Add(dc);

        //--Add data
        for (int id = 0; id < dt_PeriodAttendance.Rows.Count; id++)
        {
            //--Create new row for data
            DataRow dr = dt_Export.NewRow();
            // Each export row copies one sorted report row as text. Report and CSV column names
            // differ, e.g. FullNameLF fills Student Name and CityStateZip fills CSZ.
            dr["Student Name"] = dt_PeriodAttendance.Rows[id]["FullNameLF"].ToString();
            dr["Student ID"] = dt_PeriodAttendance.Rows[id]["StudentID"].ToString();
            dr["DisplayGrade"] = dt_PeriodAttendance.Rows[id]["DisplayGrade"].ToString();

            //--Update dt_Export
            //--Add data for periods
            for (int i = 0; i <= numPeriods; i++)
            {
                // Report column PerN fills CSV column "Per N", for every period from 0 through
                // numPeriods.
                dr["Per " + i.ToString()] = dt_PeriodAttendance.Rows[id]["Per" + i.ToString()].ToString();
            }

            dr["Total"] = dt_PeriodAttendance.Rows[id]["PerTotal_Display"].ToString();
            dr["Ave Days"] = dt_PeriodAttendance.Rows[id]["Days"].ToString();
            dr["Fam Last Name"] = dt_PeriodAttendance.Rows[id]["ContactLastName"].ToString();
            dr["Fam First Name"] = dt_PeriodAttendance.Rows[id]["ContactFirstName"].ToString();
            dr["Address"] = dt_PeriodAttendance.Rows[id]["Address"].ToString();
            dr["Address2"] = dt_PeriodAttendance.Rows[id]["Address2"].ToString();
            dr["CSZ"] = dt_PeriodAttendance.Rows[id]["CityStateZip"].ToString();
            dr["Phone"] = dt_PeriodAttendance.Rows[id]["Phone"].ToString();

            //--Add row to dt_Export
            dt_Export.Rows.Add(dr);
        }

        //--Set session data
        HttpContext.Current.Session["ExportFileDataTable"] = dt_Export;
        // The table, file name, delimiter and header row count all stay in session, so an export
        // writes whatever the most recent search in this session produced.
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = "0";
    }

    //--Handles btn_Export event
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        //--Export file
        PrireTia.Common.ExportFile_To_Text();
    }
}
