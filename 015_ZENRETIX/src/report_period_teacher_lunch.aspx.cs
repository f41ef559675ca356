/*
 * Builds a report, for one chosen school day, that shows each teacher in the current building with
 * their lunch counts and a mark for each class period, plus a totals row at the top of the grid.
 * On the first request, Page_Load checks the district login and then calls LoadDays, which fills
 * the day list, picks a day and runs DoDaySelectionChanged; picking another day in the list runs
 * that same method again. DoDaySelectionChanged reads the tables for the current year and
 * building, merges lunch and attendance rows into the teacher roster, hides the lunch-count and
 * period columns that aren't used, and binds the grid. It also writes a renamed copy of the table
 * and file settings into session, and the export button's handler reads nothing else from this
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLioAccess;
using PrireTia;
using Telerik.Web.UI;

using ZENRETIXFuncs;
using ZENRETIXTableDefinitions;
using ZENRETIXAuthenticationAndValidation;
using DataAccess = TelmeLio.DataAccess;

public partial class report_period_teacher_lunch : System.Web.UI.Page
{
    /// <summary>
    /// Keeps the selected day's list value in ViewState so it lasts across postbacks; before any
    /// day is stored the getter returns an empty string, not null.
    /// </summary>
    public string pDayNumber
    {
        get { var t = (string) ViewState["day_number"];
            if (t == null) { return string.Empty; } else { return t; }
        }
        set { ViewState["day_number"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, before the IsPostBack check, so the export button always
        // sends a full postback rather than a partial update inside the update panel. A file
        // download response needs that full postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);
        if (!Page.IsPostBack)
        {
            // When LoggedIntoDistrict returns true, the method returns at the end of this branch.
            // So the privilege call, the label hiding and LoadDays run only when it returns false.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                // This return skips everything below for this branch, including LoadDays, so the
                // day list stays unfilled on this path.
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(4);

            this.lbl_day_from_a.Visible = false;

            this.LoadDays();
        }
    }

    /// <summary>
    /// Fills the day list for the current building and session year, selects a starting day and
    /// builds the report for it. It relies on Session["currentSQLYear"] being set; a missing key
    /// throws on ToString.
    /// </summary>
    protected void LoadDays()
    {
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        System.Data.DataTable dt = PrireTia.Common.LoadDaysByBuilding(buildingNumber, year);

        this.lbox_days.DataTextField = "Day";
        this.lbox_days.DataValueField = "DayNumber";

        this.lbox_days.DataSource = dt;
        this.lbox_days.DataBind();

        // The date is built as month/day/year from the parts' plain ToString values, so it has no
        // zero padding (month 3 gives "3", not "03").
        string curDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        // Setting SelectedValue after DataBind picks the list item whose DayNumber matches the
        // number returned for today's date.
        this.lbox_days.SelectedValue = PrireTia.Common.FindClosestDayNumber(curDate, false).ToString();

        // An empty SelectedValue means nothing is selected, so the first day in the list is used
        // instead.
        if (this.lbox_days.SelectedValue.Length == 0)
        {
            this.lbox_days.SelectedIndex = 0;
        }

        // The list's change event doesn't fire for a selection made in code, so the report for the
        // starting day is built by calling the handler directly.
        this.DoDaySelectionChanged();       // for last day
    }

    protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        DoDaySelectionChanged();
    }

    /// <summary>
    /// Rebuilds the whole report for the selected day. It runs three queries: period count, teacher
    /// lunch and attendance rows for the day, and the building's roster with placeholder columns.
    /// It then merges them by teacher, adds a totals row, hides unused grid columns, drops unused
    /// data columns and binds. Nothing here is cached, so each day change queries everything again.
    /// </summary>
    protected void DoDaySelectionChanged()
    {
        // Table names are resolved per year, or per year and building, so the same queries read a
        // different set of tables for each building and school year.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string PeriodAttendanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string AdminInfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string TeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        string TeacherAttendanceCountsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherAttendanceCounts");
        string TeacherLunchCountsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherLunchCounts");

        int lBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The selection is saved to pDayNumber before it is checked, so an empty selection still
        // overwrites the previously stored day.
        this.pDayNumber = this.lbox_days.SelectedValue;

        if (this.pDayNumber.Length == 0) { return; }

        int dayNumber;
        // dayNumber is pasted straight into the join conditions below, so only a value that parses
        // as an integer goes on to the queries.
        if (!int.TryParse(this.pDayNumber, out dayNumber)) { return; }


        // This clause fixes the row order of the roster, and the grid and export keep that order
        // below the totals row.
        string SortOrderClause = "ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;";
        
        // get number of periods from SysInfo_AdminInfo
        int numPeriods = 0;
        // Only the first column of the first row is read, so any extra rows in the admin info
        // table are ignored.
        DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable("SELECT " + "SchoolPeriods" + " " + "FROM " + AdminInfoTableName + ";");
        if (dtAdmin.Rows.Count > 0)
        {
            // The value goes through ToString before conversion, so a database null becomes "" and
            // Convert.ToInt32 throws a FormatException. If no row exists, numPeriods stays 0 and
            // later only Per0 survives.
            numPeriods = Convert.ToInt32(dtAdmin.Rows[0].ItemArray.GetValue(0).ToString());
        }
        else
        {
            // The print button's enabled state is assigned again after the roster query below, so
            // that later assignment decides the final state.
            this.btn_print.Enabled = false;
        }


        // get list of teachers and their current attendance status & lunch counts
        DataTable dtTeachers = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "t.TeacherNumber , a.Period , a.Value , t.Teacher , " + "(CASE WHEN l.Count1 IS NULL THEN 0 ELSE l.Count1 END) AS Count1 , " + "(CASE WHEN l.Count2 IS NULL THEN 0 ELSE l.Count2 END) AS Count2 , " + "(CASE WHEN l.Count3 IS NULL THEN 0 ELSE l.Count3 END) AS Count3 , " +"(CASE WHEN l.Count4 IS NULL THEN 0 ELSE l.Count4 END) AS Count4 , " + "(CASE WHEN l.Count5 IS NULL THEN 0 ELSE l.Count5 END) AS Count5 , " + "(CASE WHEN l.Count6 IS NULL THEN 0 ELSE l.Count6 END) AS Count6 , " +"(CASE WHEN l.Count7 IS NULL THEN 0 ELSE l.Count7 END) AS Count7 , " + "(CASE WHEN l.Count8 IS NULL THEN 0 ELSE l.Count8 END) AS Count8 , " + "(CASE WHEN l.Count9 IS NULL THEN 0 ELSE l.Count9 END) AS Count9 , " +"(CASE WHEN l.Count10 IS NULL THEN 0 ELSE l.Count10 END) AS Count10 , " + "(CASE WHEN l.Count11 IS NULL THEN 0 ELSE l.Count11 END) AS Count11 , " + "(CASE WHEN l.Count12 IS NULL THEN 0 ELSE l.Count12 END) AS Count12 " +"FROM " + TeachersTable + " t " +"LEFT JOIN " + TeacherLunchCountsTablename + " l ON l.TeacherNum = t.TeacherNumber AND l.DayNumber = " + dayNumber + " " + "LEFT JOIN " + TeacherAttendanceCountsTableName + " a ON a.TeacherNum = t.TeacherNumber AND a.DayNumber = " + dayNumber + " " +"WHERE t.Teacher <> '' AND t.Teacher <> '';"
            );

        // The roster is limited to teachers linked to the current building who have a name and a
        // positive number, ordered by SortOrder. Every lunch and period cell starts as the text
        // '.', so a teacher with no data for the day still shows a row of dots.
        DataTable dtTeachers_2 = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " + 
            "t.Teacher , t.TeacherNumber , " + "'.' AS LunchCount1 , " + "'.' AS LunchCount2 , " + "'.' AS LunchCount3 , " + "'.' AS LunchCount4 , " + "'.' AS LunchCount5 , " + "'.' AS LunchCount6 , " + "'.' AS LunchCount7 , " + "'.' AS LunchCount8 , " + "'.' AS LunchCount9 , " + "'.' AS LunchCount10 , " + "'.' AS LunchCount11 , " + "'.' AS LunchCount12 , " + "'.' AS Per0 , " + "'.' AS Per1 , " + "'.' AS Per2 , " + "'.' AS Per3 , " + "'.' AS Per4 , " + "'.' AS Per5 , " + "'.' AS Per6 , " + "'.' AS Per7 , " + "'.' AS Per8 , " + "'.' AS Per9 " +
            "FROM " + TeachersTable + " t " + "JOIN " + TeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber " + 
            "WHERE " + 
                "tb.BuildingNumber = " + lBuildingNumber + " AND t.Teacher <> '' AND t.TeacherNumber > 0 " + SortOrderClause
            );

        // The print button is enabled only when the building roster has at least one teacher.
        if (dtTeachers_2.Rows.Count > 0)
            { this.btn_print.Enabled = true; } 
        else
            { this.btn_print.Enabled = false; }

        // DR0 to DR9 count, for each period, how many attendance rows had a non-empty value;
        // count1 to count12 add up the lunch numbers of every matched teacher.
        int DR0 = 0, DR1 = 0, DR2 = 0, DR3 = 0, DR4 = 0, DR5 = 0, DR6 = 0, DR7 = 0, DR8 = 0, DR9 = 0;
        int count1 = 0, count2 = 0, count3 = 0, count4 = 0, count5 = 0, count6 = 0, count7 = 0, count8 = 0, count9 = 0, count10 = 0, count11 = 0, count12 = 0;

        // The totals table has 24 columns in the same order as the roster's columns: two text
        // columns, then LunchCount1 to LunchCount12, then Per0 to Per9. The rows are copied below
        // by ItemArray position, so that order must stay identical.
        DataTable dtBottomTotal = new DataTable();
        DataColumn col0  = new DataColumn("Totals");
        DataColumn col00 = new DataColumn("DummyColumn");
        DataColumn col1  = new DataColumn("LunchCount1");
        DataColumn col2  = new DataColumn("LunchCount2");
        DataColumn col3  = new DataColumn("LunchCount3");
        DataColumn col4  = new DataColumn("LunchCount4");
        DataColumn col5  = new DataColumn("LunchCount5");
        DataColumn col6  = new DataColumn("LunchCount6");
        DataColumn col7  = new DataColumn("LunchCount7");
        DataColumn col8  = new DataColumn("LunchCount8");
        DataColumn col9  = new DataColumn("LunchCount9");
        DataColumn col10 = new DataColumn("LunchCount10");
        DataColumn col11 = new DataColumn("LunchCount11");
        DataColumn col12 = new DataColumn("LunchCount12");
        DataColumn col13 = new DataColumn("Per0");
        DataColumn col14 = new DataColumn("Per1");
        DataColumn col15 = new DataColumn("Per2");
        DataColumn col16 = new DataColumn("Per3");
        DataColumn col17 = new DataColumn("Per4");
        DataColumn col18 = new DataColumn("Per5");
        DataColumn col19 = new DataColumn("Per6");
        DataColumn col20 = new DataColumn("Per7");
        DataColumn col21 = new DataColumn("Per8");
        DataColumn col22 = new DataColumn("Per9");

        col0.DataType = System.Type.GetType("System.String");
        col00.DataType = System.Type.GetType("System.String");
        col1.DataType = System.Type.GetType("System.Int64");
        col2.DataType = System.Type.GetType("System.Int64");
        col3.DataType = System.Type.GetType("System.Int64");
        col4.DataType = System.Type.GetType("System.Int64");
        col5.DataType = System.Type.GetType("System.Int64");
        col6.DataType = System.Type.GetType("System.Int64");
        col7.DataType = System.Type.GetType("System.Int64");
        col8.DataType = System.Type.GetType("System.Int64");
        col9.DataType = System.Type.GetType("System.Int64");
        col10.DataType = System.Type.GetType("System.Int64");
        col11.DataType = System.Type.GetType("System.Int64");
        col12.DataType = System.Type.GetType("System.Int64");
        col13.DataType = System.Type.GetType("System.Int64");
        col14.DataType = System.Type.GetType("System.Int64");
        col15.DataType = System.Type.GetType("System.Int64");
        col16.DataType = System.Type.GetType("System.Int64");
        col17.DataType = System.Type.GetType("System.Int64");
        col18.DataType = System.Type.GetType("System.Int64");
        col19.DataType = System.Type.GetType("System.Int64");
        col20.DataType = System.Type.GetType("System.Int64");
        col21.DataType = System.Type.GetType("System.Int64");
        col22.DataType = System.Type.GetType("System.Int64");

        dtBottomTotal.Columns.Add(col0);
        dtBottomTotal.Columns.Add(col00);
        dtBottomTotal.Columns.Add(col1);
        dtBottomTotal.Columns.Add(col2);
        dtBottomTotal.Columns.Add(col3);
        dtBottomTotal.Columns.Add(col4);
        dtBottomTotal.Columns.Add(col5);
        dtBottomTotal.Columns.Add(col6);
        dtBottomTotal.Columns.Add(col7);
        dtBottomTotal.Columns.Add(col8);
        dtBottomTotal.Columns.Add(col9);
        dtBottomTotal.Columns.Add(col10);
        dtBottomTotal.Columns.Add(col11);
        dtBottomTotal.Columns.Add(col12);
        dtBottomTotal.Columns.Add(col13);
        dtBottomTotal.Columns.Add(col14);
        dtBottomTotal.Columns.Add(col15);
        dtBottomTotal.Columns.Add(col16);
        dtBottomTotal.Columns.Add(col17);
        dtBottomTotal.Columns.Add(col18);
        dtBottomTotal.Columns.Add(col19);
        dtBottomTotal.Columns.Add(col20);
        dtBottomTotal.Columns.Add(col21);
        dtBottomTotal.Columns.Add(col22);

        // Each roster teacher is looked up in the day's lunch/attendance result by TeacherNumber.
        // The join can return one row per attendance period for a teacher, so several rows may
        // match.
        for (int z = 0; z < dtTeachers_2.Rows.Count; z++)
        { 
            string TeacherNumber = dtTeachers_2.Rows[z]["TeacherNumber"].ToString();
            string filterStmt = "TeacherNumber = " + TeacherNumber;

            // The filter text is built from the roster's TeacherNumber. A roster teacher not found
            // in the first query gives an empty array and keeps all of their '.' placeholders.
            DataRow[] data = dtTeachers.Select(filterStmt);

            // Lunch counts come from the first matching row only. The lunch join has no period in
            // it, so every row returned for the same teacher carries the same counts from that
            // join.
            if (data.Length > 0)
            { 
                //save the lunch counts the teacher entered.
                dtTeachers_2.Rows[z]["LunchCount1"] = SetLunchCountValue(data[0]["Count1"].ToString());
                dtTeachers_2.Rows[z]["LunchCount2"] = SetLunchCountValue(data[0]["Count2"].ToString());
                dtTeachers_2.Rows[z]["LunchCount3"] = SetLunchCountValue(data[0]["Count3"].ToString());
                dtTeachers_2.Rows[z]["LunchCount4"] = SetLunchCountValue(data[0]["Count4"].ToString());
                dtTeachers_2.Rows[z]["LunchCount5"] = SetLunchCountValue(data[0]["Count5"].ToString());
                dtTeachers_2.Rows[z]["LunchCount6"] = SetLunchCountValue(data[0]["Count6"].ToString());
                dtTeachers_2.Rows[z]["LunchCount7"] = SetLunchCountValue(data[0]["Count7"].ToString());
                dtTeachers_2.Rows[z]["LunchCount8"] = SetLunchCountValue(data[0]["Count8"].ToString());
                dtTeachers_2.Rows[z]["LunchCount9"] = SetLunchCountValue(data[0]["Count9"].ToString());
                dtTeachers_2.Rows[z]["LunchCount10"] = SetLunchCountValue(data[0]["Count10"].ToString());
                dtTeachers_2.Rows[z]["LunchCount11"] = SetLunchCountValue(data[0]["Count11"].ToString());
                dtTeachers_2.Rows[z]["LunchCount12"] = SetLunchCountValue(data[0]["Count12"].ToString());

                //counts entire column
                count1 += Convert.ToInt16(data[0]["Count1"]);
                // The CASE expressions in the query turn a missing lunch row into 0, so these
                // conversions see numbers. A value above 32767 would overflow Convert.ToInt16.
                count2 += Convert.ToInt16(data[0]["Count2"]);
                count3 += Convert.ToInt16(data[0]["Count3"]);
                count4 += Convert.ToInt16(data[0]["Count4"]);
                count5 += Convert.ToInt16(data[0]["Count5"]);
                count6 += Convert.ToInt16(data[0]["Count6"]);
                count7 += Convert.ToInt16(data[0]["Count7"]);
                count8 += Convert.ToInt16(data[0]["Count8"]);
                count9 += Convert.ToInt16(data[0]["Count9"]);
                count10 += Convert.ToInt16(data[0]["Count10"]);
                count11 += Convert.ToInt16(data[0]["Count11"]);
                count12 += Convert.ToInt16(data[0]["Count12"]);

                // periods
                string period = "";
                string val = "";
                // save the attendance status of the teacher
                for (int i = 0; i < data.Length; i++)
                {
                    // A teacher with no attendance row still gets one joined row with a null
                    // Period. Its ToString is "", which matches no case, so nothing is marked or
                    // counted for it.
                    period = data[i]["Period"].ToString();
                    // Only periods "0" to "9" have a case; any other period value is skipped. For
                    // example, rows with period 1 value "P" and period 2 value "X" set Per1 to "R"
                    // and Per2 to ".", and DR1 and DR2 each go up by one.
                    switch (period)
                    { 
                        case "0":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per0"] = val;
                                DR0++;
                            }
                            break;

                        case "1":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per1"] = val;
                                DR1++;
                            }
                            break;

                        case "2":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per2"] = val;
                                DR2++;
                            }
                            break;

                        case "3":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per3"] = val;
                                DR3++;
                            }
                            break;
                        case "4":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per4"] = val;
                                DR4++;
                            }
                            break;

                        case "5":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per5"] = val;
                                DR5++;
                            }
                            break;

                        case "6":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per6"] = val;
                                DR6++;
                            }
                            break;

                        case "7":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per7"] = val;
                                DR7++;
                            }
                            break;

                        case "8":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per8"] = val;
                                DR8 += 1;
                            }
                            break;

                        case "9":
                            if (ChangeStoredDisplayString(data[i]["Value"].ToString(), out val))
                            {
                                dtTeachers_2.Rows[z]["Per9"] = val;
                                DR9 += 1;
                            }
                            break;
                    }
                }
            }
        }

        // The heading uses the list item's display text, not the day number used in the queries.
        this.lbl_day_from_a.Text = "Lunch Count/Attendance by Teacher - Day:  " + this.lbox_days.SelectedItem.Text;
        
        // The totals table gets exactly one row; its column 0 holds the label and DummyColumn
        // stays null.
        dtBottomTotal.Rows.Add(dtBottomTotal.NewRow());
        dtBottomTotal.Rows[0][0] = "Total";      // total bottom left corner

        dtBottomTotal.Rows[0]["LunchCount1"] = count1;
        dtBottomTotal.Rows[0]["LunchCount2"] = count2;
        dtBottomTotal.Rows[0]["LunchCount3"] = count3;
        dtBottomTotal.Rows[0]["LunchCount4"] = count4;
        dtBottomTotal.Rows[0]["LunchCount5"] = count5;
        dtBottomTotal.Rows[0]["LunchCount6"] = count6;
        dtBottomTotal.Rows[0]["LunchCount7"] = count7;
        dtBottomTotal.Rows[0]["LunchCount8"] = count8;
        dtBottomTotal.Rows[0]["LunchCount9"] = count9;
        dtBottomTotal.Rows[0]["LunchCount10"] = count10;
        dtBottomTotal.Rows[0]["LunchCount11"] = count11;
        dtBottomTotal.Rows[0]["LunchCount12"] = count12;

        dtBottomTotal.Rows[0]["Per0"] = DR0;
        dtBottomTotal.Rows[0]["Per1"] = DR1;
        dtBottomTotal.Rows[0]["Per2"] = DR2;
        dtBottomTotal.Rows[0]["Per3"] = DR3;
        dtBottomTotal.Rows[0]["Per4"] = DR4;
        dtBottomTotal.Rows[0]["Per5"] = DR5;
        dtBottomTotal.Rows[0]["Per6"] = DR6;
        dtBottomTotal.Rows[0]["Per7"] = DR7;
        dtBottomTotal.Rows[0]["Per8"] = DR8;
        dtBottomTotal.Rows[0]["Per9"] = DR9;

        // Clone copies only the roster's schema, so the merged table starts empty with the
        // roster's column names and types.
        DataTable dtTeachers_2_Mod = new DataTable();
        dtTeachers_2_Mod = dtTeachers_2.Clone();

        // The totals row is added first, so it appears at the top of the grid and the export. Its
        // "Total" label lands in the Teacher column and the null DummyColumn lands in
        // TeacherNumber, because ItemArray is copied by position.
        for (Int16 r = 0; r < dtBottomTotal.Rows.Count; r++)
        {
            var topRow = dtTeachers_2_Mod.NewRow();
            topRow.ItemArray = dtBottomTotal.Rows[r].ItemArray;
            dtTeachers_2_Mod.Rows.Add(topRow);
        }

        // Teacher rows are copied after the totals row, in the roster's sort order.
        for (Int16 r = 0; r < dtTeachers_2.Rows.Count; r++)
        {
            var topRow = dtTeachers_2_Mod.NewRow();
            topRow.ItemArray = dtTeachers_2.Rows[r].ItemArray;
            dtTeachers_2_Mod.Rows.Add(topRow);
        }

        // The data source is assigned here, but binding happens only at the end, so the column
        // removals made below are what the grid actually shows.
        this.gv_absent.DataSource = dtTeachers_2_Mod;

        // see how many LunchCounts there are
        string lunchCountTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchCounts");

        // Each row of the lunch-count settings table stands for one configured lunch count. The
        // row count decides how many LunchCount columns are shown, and each row's CountName is
        // used in order as a column title.
        DataTable dtLunchCountsNames = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + lunchCountTablename + ";");

        int numLunchCounts = dtLunchCountsNames.Rows.Count;

        // Grid columns 1 to 12 are first hidden, then shown again one by one for each configured
        // count, so leftover visibility from a previous day can't show an unused column.
        gv_absent.Columns[1].Visible = false;
        gv_absent.Columns[2].Visible = false;
        gv_absent.Columns[3].Visible = false;
        gv_absent.Columns[4].Visible = false;
        gv_absent.Columns[5].Visible = false;
        gv_absent.Columns[6].Visible = false;
        gv_absent.Columns[7].Visible = false;
        gv_absent.Columns[8].Visible = false;
        gv_absent.Columns[9].Visible = false;
        gv_absent.Columns[10].Visible = false;
        gv_absent.Columns[11].Visible = false;
        gv_absent.Columns[12].Visible = false;

        // Copy makes an independent table with the same rows, so renaming its columns for the
        // export leaves dtTeachers_2_Mod, which the grid binds to, with its original names.
        DataTable dtTeachers_3_Mod = dtTeachers_2_Mod.Copy();

        // Count n fills grid column n and the nth settings row. With 3 configured counts, only
        // columns 1 to 3 get headers and are shown.
        if (numLunchCounts >= 1)
        { 
            gv_absent.Columns[1].HeaderText = dtLunchCountsNames.Rows[0]["CountName"].ToString();
            gv_absent.Columns[1].Visible = true;
            // An empty CountName keeps the LunchCountN name in the export. DataTable throws a
            // DuplicateNameException if the new name is already used by another column, for
            // example two counts with the same name.
            if (dtLunchCountsNames.Rows[0]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount1"].ColumnName = dtLunchCountsNames.Rows[0]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 2)
        {
            gv_absent.Columns[2].HeaderText = dtLunchCountsNames.Rows[1]["CountName"].ToString();
            gv_absent.Columns[2].Visible = true;
            if (dtLunchCountsNames.Rows[1]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount2"].ColumnName = dtLunchCountsNames.Rows[1]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 3)
        {
            gv_absent.Columns[3].HeaderText = dtLunchCountsNames.Rows[2]["CountName"].ToString();
            gv_absent.Columns[3].Visible = true;
            if (dtLunchCountsNames.Rows[2]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount3"].ColumnName = dtLunchCountsNames.Rows[2]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 4)
        {
            gv_absent.Columns[4].HeaderText = dtLunchCountsNames.Rows[3]["CountName"].ToString();
            gv_absent.Columns[4].Visible = true;
            if (dtLunchCountsNames.Rows[3]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount4"].ColumnName = dtLunchCountsNames.Rows[3]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 5)
        {
            gv_absent.Columns[5].HeaderText = dtLunchCountsNames.Rows[4]["CountName"].ToString();
            gv_absent.Columns[5].Visible = true;
            if (dtLunchCountsNames.Rows[4]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount5"].ColumnName = dtLunchCountsNames.Rows[4]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 6)
        {
            gv_absent.Columns[6].HeaderText = dtLunchCountsNames.Rows[5]["CountName"].ToString();
            gv_absent.Columns[6].Visible = true;
            if (dtLunchCountsNames.Rows[5]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount6"].ColumnName = dtLunchCountsNames.Rows[5]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 7)
        {
            gv_absent.Columns[7].HeaderText = dtLunchCountsNames.Rows[6]["CountName"].ToString();
            gv_absent.Columns[7].Visible = true;
            if (dtLunchCountsNames.Rows[6]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount7"].ColumnName = dtLunchCountsNames.Rows[6]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 8)
        {
            gv_absent.Columns[8].HeaderText = dtLunchCountsNames.Rows[7]["CountName"].ToString();
            gv_absent.Columns[8].Visible = true;
            if (dtLunchCountsNames.Rows[7]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount8"].ColumnName = dtLunchCountsNames.Rows[7]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 9)
        {
            gv_absent.Columns[9].HeaderText = dtLunchCountsNames.Rows[8]["CountName"].ToString();
            gv_absent.Columns[9].Visible = true;
            if (dtLunchCountsNames.Rows[8]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount9"].ColumnName = dtLunchCountsNames.Rows[8]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 10)
        {
            gv_absent.Columns[10].HeaderText = dtLunchCountsNames.Rows[9]["CountName"].ToString();
            gv_absent.Columns[10].Visible = true;
            if (dtLunchCountsNames.Rows[9]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount10"].ColumnName = dtLunchCountsNames.Rows[9]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 11)
        {
            gv_absent.Columns[11].HeaderText = dtLunchCountsNames.Rows[10]["CountName"].ToString();
            gv_absent.Columns[11].Visible = true;
            if (dtLunchCountsNames.Rows[10]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount11"].ColumnName = dtLunchCountsNames.Rows[10]["CountName"].ToString(); }
        }
        if (numLunchCounts >= 12)
        {
            gv_absent.Columns[12].HeaderText = dtLunchCountsNames.Rows[11]["CountName"].ToString();
            gv_absent.Columns[12].Visible = true;
            if (dtLunchCountsNames.Rows[11]["CountName"].ToString().Length > 0)
                { dtTeachers_3_Mod.Columns["LunchCount12"].ColumnName = dtLunchCountsNames.Rows[11]["CountName"].ToString(); }
        }

        // With the indices used here, grid columns 13 through 13 + numPeriods stay visible and
        // every later column is hidden. For example, numPeriods = 6 hides column 20 onward and
        // leaves 13 to 19, matching Per0 to Per6.
        for (int i = 13 + numPeriods + 1; i < gv_absent.Columns.Count; i++)
        {
            gv_absent.Columns[i].Visible = false;
        }

        // remove the non-used LunchCounts and Per columns in the Data Table
        for (int i = 0; i <= 12; i++)
        {
            // With numLunchCounts = 3, LunchCount4 to LunchCount12 are removed. The renamed
            // columns are only those at or below numLunchCounts, so every removal in the export
            // copy still finds its original LunchCount name. At i = 0 the condition is never true,
            // because the count can't be negative.
            if (i > numLunchCounts && i <= 12)
            {
                dtTeachers_2_Mod.Columns.Remove("LunchCount" + i.ToString());
                dtTeachers_3_Mod.Columns.Remove("LunchCount" + i.ToString());
            }
            // Per0 through Per{numPeriods} are kept, so numPeriods = 6 keeps seven period columns.
            // A value of 9 or more keeps all ten.
            if (i > numPeriods && i <= 9)
            {
                dtTeachers_2_Mod.Columns.Remove("Per" + i.ToString());
                dtTeachers_3_Mod.Columns.Remove("Per" + i.ToString());
            }
        }
        dtTeachers_2_Mod.AcceptChanges();
        dtTeachers_3_Mod.AcceptChanges();

        // The export name is built from the list item's display text, with '/' replaced by '_' so
        // the date separators don't end up in the name.
        string LunchAtt_exportFileName = lbox_days.SelectedItem.Text.Replace('/', '_');
        // Substring(0, 10) throws an ArgumentOutOfRangeException if the display text is shorter
        // than 10 characters.
        LunchAtt_exportFileName = LunchAtt_exportFileName.Substring(0, 10 );
        // These session entries are overwritten on every day change. The export button's handler
        // calls ExportFile_To_Text with no arguments, so the data exported belongs to the day most
        // recently built here, with the renamed columns of dtTeachers_3_Mod.
        Session["ExportFileName"] = "Lunch_Count/Attendance_By_Teacher_" + LunchAtt_exportFileName + ".csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dtTeachers_3_Mod;
        Session["ExportFileHeaderRowCount"] = "0";

        // Binding happens after the columns are removed, so the grid reads the final set of
        // columns from dtTeachers_2_Mod.
        this.gv_absent.DataBind();
        this.lbl_day_from_a.Visible = true;
        // Asks the update panel to re-render its contents in the response, so a partial postback
        // from the day list shows the new grid and heading.
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns false for an empty value, which leaves the cell's '.' placeholder and the period
    /// total unchanged. For any non-empty value it returns true: "A", "P" and "R" are all shown as
    /// "R", and every other value is shown as "." but still counted in the period total.
    /// </summary>
    private bool ChangeStoredDisplayString(string cellValue, out string valueToSave)
    {
        valueToSave = "";

        if (!cellValue.Equals("") && !cellValue.Equals(null))
        {
            if (cellValue.Equals("A") || cellValue.Equals("P") || cellValue.Equals("R"))
            {
                valueToSave = "R";
            }
            else
            {
                valueToSave = ".";
            }
            return true;
        }
        else  // cellValue must be "" or Null is ignored
            { return false; }
    }

    /// <summary>
    /// Turns a lunch count into its display text: "0" or any non-positive number stays ".", while
    /// "3" becomes "3". Text that is not a number throws in Convert.ToInt16.
    /// </summary>
    private string SetLunchCountValue(string cellValue)
    {
        string retVal = ".";

        if (cellValue.Length > 0)
        {
            if (Convert.ToInt16(cellValue) > 0)
            {
                retVal = Convert.ToInt16(cellValue).ToString();
            }
        }

        return retVal;
    }

    /// <summary>
    /// The export reads nothing from this request's controls; everything it uses was put in session
    /// by the last DoDaySelectionChanged run.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        PrireTia.Common.ExportFile_To_Text();
    }
}
