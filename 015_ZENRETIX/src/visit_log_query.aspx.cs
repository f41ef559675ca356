/*
 * Queries visit log records for a date range, joined to students and to their reason and action
 * entries, and either shows the results on the page or exports them as comma-separated files.
 * btn_search_Click runs its own queries to fill the student list and summary repeaters, and sets
 * the counter fields that the markup helpers (DateSummaryTotal, DateSummaryTotalStudents,
 * SummaryPage1Totals) read later in the same request. The three export handlers call search(),
 * which returns four tables: the student list, reason rows with dates, action rows with dates, and
 * distinct visit dates. LoadActionTable and LoadReasonTable turn these into per-date pivot tables
 * before they are handed to the export through Session. The filters all come from the date text
 * boxes, the check boxes and ddl_time, plus the district time zone kept in ViewState since the
 * first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using MySql.Data.MySqlClient;
using TelmeLioAccessLayer;
using PrireTia;
using GalmeNia;

public partial class visit_log_query : System.Web.UI.Page
{
    /// <summary>
    /// Narratives longer than this are cut in SQL to their first 2000 characters plus "..."; a
    /// 2500-character narrative comes back as 2003 characters, and one of exactly 2000 is returned
    /// unchanged.
    /// </summary>
    private const short NARRATIVE_LENGTH_TO_DISPLAY = 2000;
    /// <summary>
    /// Sum of the per-day visit counts from the summary section of btn_search_Click, returned by
    /// DateSummaryTotal. As a Page instance field it starts at 0 on every request, so it only holds
    /// a total after that summary ran in the same request.
    /// </summary>
    private int datetotal;
    /// <summary>
    /// Sum of the per-day distinct-student counts from the summary section, returned by
    /// DateSummaryTotalStudents; like datetotal, it is only filled during a summary search in the
    /// current request.
    /// </summary>
    private int datetotalstudents;
    /// <summary>
    /// Record count shown by SummaryPage1Totals. search() sets it to the size of the export student
    /// list, and the summary branch of btn_search_Click sets it to the number of non-deleted visits
    /// in range.
    /// </summary>
    private int logrecordcount;
    /// <summary>
    /// Number of in-range visits whose reason count is zero, computed in the summary branch with
    /// DataTable.Compute.
    /// </summary>
    private int lognoreasons;
    /// <summary>
    /// Number of in-range visits whose action count is zero, computed the same way as lognoreasons.
    /// </summary>
    private int lognoactions;

    /// <summary>
    /// District time zone identifier, stored in ViewState so that it survives postbacks after
    /// Page_Load sets it on the first request. Every query uses it as the target zone of
    /// CONVERT_TZ. The getter gives an empty string when nothing has been stored.
    /// </summary>
    public String pDistrictTimeZoneValue
    {
        get
        {
            String id = (String)ViewState["pDistrictTimeZoneValue"];
            if (id != null) 
                { return id; }
            else 
                { return String.Empty; }
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Display text of the district time zone, kept in ViewState the same way as
    /// pDistrictTimeZoneValue and read back as an empty string when absent.
    /// </summary>
    public String pDistrictTimeZoneText
    {
        get
        {
            String id = (String)ViewState["pDistrictTimeZoneText"];
            if (id != null) 
                { return id; }
            else 
                { return String.Empty; }
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    /// <summary>
    /// The export buttons are registered as full-postback controls so that their clicks leave the
    /// partial AJAX update and produce a complete response, which the file export needs. The
    /// defaults and client handlers below are set only on the first request, because later
    /// postbacks carry the control values themselves.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        var scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_action_export);
        scriptManager.RegisterPostBackControl(btn_summary_export);
        scriptManager.RegisterPostBackControl(btn_student_export);

        if (!IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(5);
            Int32 pErrorNumber = 0;
            // pErrorNumber is passed by value, so whatever the helper does with it, the local
            // stays 0.
            String idsysinfoalladmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pErrorNumber);
            // The settings table is expected to hold at least one row; an empty result makes
            // Rows[0] throw.
            DataTable dt_district = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + idsysinfoalladmin + ";");
            pDistrictTimeZoneValue = dt_district.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_district.Rows[0]["TimeZoneText"].ToString();
            DateTime dt_d;
            String strd_from;
            String strd_to;
            String onclick1;
            String onclick2;
            // The default range runs from one month ago to today, written as M/D/YYYY without
            // leading zeros. AddMonths clamps the day, so the 31st of a month maps to the last day
            // of a shorter previous month.
            dt_d = DateTime.Now.Date.AddMonths(-1);
            strd_from = dt_d.Month.ToString() + "/" + dt_d.Day.ToString() + "/" + dt_d.Year.ToString();
            strd_to = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            this.txt_date_from.Text = strd_from;
            this.txt_date_to.Text = strd_to;
            onclick1 = this.txt_date_from.ClientID.ToString();
            // The client-side IsRequiredDate check runs in onclick with a return, so a false
            // result cancels the search postback.
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + onclick1 + "');");
            onclick2 = this.txt_date_to.ClientID.ToString();
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + onclick2 + "');");
            // Client handlers for the two section check boxes; as with the search button, a false
            // return from them stops the default click action.
            this.cbx_students.Attributes.Add("onclick", "return cbx_students_click();");
            this.cbx_summary.Attributes.Add("onclick", "return cbx_summary_click();");
            // Sets the time-format dropdown from the saved user preference before the first
            // render.
            LoadVisitLogTimeFormatPrefs();
        }
    }

    protected void ddl_time_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Stores the new time-format choice each time the dropdown raises its change event. The
        // next search reads ddl_time directly, so it does not depend on this save.
        SaveVisitLogTimeFormatPrefs();
    }

    /// <summary>
    /// Action-by-date export. It re-runs search() and takes index 2 (one row per action entry with
    /// its visit date) and index 3 (one row per distinct date). It pivots them with LoadActionTable
    /// and puts the file name, delimiter, header-row setting and table into Session before calling
    /// the export, so those four entries must be set first.
    /// </summary>
    protected void btn_action_export_Click(object sender, System.EventArgs e)
    {
        DataTable[] s;
        DataTable dt_actions;
        DataTable dt_dates;
        DataTable dt_student_summary;

        s = search();
        dt_actions = s[2];
        dt_dates = s[3];

        dt_student_summary = LoadActionTable(dt_actions, dt_dates);

        Session["ExportFileName"] = "Visit_Log_Query_Summary_by_Action.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_student_summary;

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Reason-by-date export. It works like the action export but takes index 1 (reason rows with
    /// dates) and pivots them with LoadReasonTable.
    /// </summary>
    protected void btn_summary_export_Click(object sender, System.EventArgs e)
    {
        DataTable[] s;
        DataTable dt_reasons;
        DataTable dt_dates;
        DataTable dt_student_summary;

        s = search();
        dt_reasons = s[1];
        dt_dates = s[3];

        dt_student_summary = LoadReasonTable(dt_reasons, dt_dates);

        Session["ExportFileName"] = "Visit_Log_Query_Summary_by_Reason.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_student_summary;

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Student-list export. Index 0 of search() is the visit list sorted by last and first name,
    /// with comma-joined reason and action descriptions filled in per visit.
    /// </summary>
    protected void btn_student_export_Click(object sender, System.EventArgs e)
    {
        DataTable[] s;
        DataTable dt_student;

        s = search();
        dt_student = s[0];

        dt_student.PrimaryKey = new DataColumn[1];
        for (int counter = 1; counter <= dt_student.Constraints.Count; counter++)
        {
            String tempCounter = "Constraint" + counter.ToString();
            dt_student.Constraints.Remove(tempCounter);
        }
        // StuRefNum and RecordNumber only serve the in-memory lookups inside search(), so they are
        // removed before export.
        dt_student.Columns.Remove("StuRefNum");
        dt_student.Columns.Remove("RecordNumber");
        // After this renaming, the exported table carries these column names as its headers.
        dt_student.Columns["ActionDescription"].ColumnName = "Action(s)";
        dt_student.Columns["ReasonDescription"].ColumnName = "Reasons(s)";
        dt_student.Columns["ActionComment"].ColumnName = "Action info";
        dt_student.Columns["ReasonComment"].ColumnName = "Reason info";
        Session["ExportFileName"] = "Visit_Log_Query_Student_List.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_student;

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Pivots action rows into a table with one "Action" label column and one Int32 column per date
    /// from dt_dates, which is named by that date's DateIn text. It gets one row per action
    /// description from the lookup tables plus a final "Total" row. Each input row adds 1 to the
    /// cell at its description's row and its DateIn column, and the Total row then receives each
    /// column's sum. For example, two rows for one action on the same date and one on another date
    /// give counts 2 and 1 in that action's row.
    /// </summary>
    protected DataTable LoadActionTable(DataTable dt_reasons, DataTable dt_dates)
    {
        DataTable dt_data = new DataTable();
        DataColumn dc = new DataColumn();
        String tablenameStaticActions = "static_healthvisitlogactions";
        String tablenameUserActions = "HealthVisitLogActions_UserDefined";
        // The UNION merges the static and user-defined action lists and drops repeated
        // ID/description pairs; ordering by description sets the row order of the pivot.
        DataTable dt_actions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActionID , ActionDescription FROM " + tablenameStaticActions + " UNION SELECT ActionID , ActionDescription FROM " + tablenameUserActions + " ORDER BY ActionDescription ASC;");
        String strd_from = this.txt_date_from.Text;
        String strd_to = txt_date_to.Text;

        strd_from = Common_thread_safe.ReformatDateForMySQL(strd_from);
        strd_to = Common_thread_safe.ReformatDateForMySQL(strd_to);

        dc.ColumnName = "Action";
        dc.DataType = System.Type.GetType("System.String");
        dt_data.Columns.Add(dc);

        for (int i = 0; i < dt_dates.Rows.Count; i++)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Column names are the M/D/YYYY text that search() produces with DATE_FORMAT
            // '%c/%e/%Y'. Every DateIn in the rows being counted must match one of these names, or
            // the indexer at the increment throws.
            dc.ColumnName = dt_dates.Rows[i]["DateIn"].ToString();
            // A default of 0 means new rows start with numeric zeros rather than DBNull, which
            // both the increment and the column sums below need.
            dc.DefaultValue = 0;
            dt_data.Columns.Add(dc);
        }

        for (int rows = 1; rows < dt_actions.Rows.Count; rows++)
        {
            String rowName = dt_actions.Rows[rows]["ActionDescription"].ToString();
            DataRow dr = dt_data.NewRow();
            dr["Action"] = rowName;
            dt_data.Rows.Add(dr);
        }

        // The Total row is added last; the sum loop writes into Rows.Count - 1 and relies on that
        // position.
        DataRow new_row = dt_data.NewRow();
        new_row["Action"] = "Total";
        dt_data.Rows.Add(new_row);

        // For each input row, every pivot row is scanned for an exact, case-sensitive match on the
        // description text. A description that matches no label (for example, an empty one from a
        // null join) is not counted anywhere.
        for (int pos_rows = 0; pos_rows < dt_reasons.Rows.Count; pos_rows++)
        {
            String colName = dt_reasons.Rows[pos_rows]["DateIn"].ToString();
            String reason = dt_reasons.Rows[pos_rows]["ActionDescription"].ToString();
            for (int badrows = 0; badrows < dt_data.Rows.Count; badrows++)
            {
                if (dt_data.Rows[badrows]["Action"].ToString() == reason)
                {
                    Int32 val = Convert.ToInt32(dt_data.Rows[badrows][colName].ToString());
                    dt_data.Rows[badrows][colName] = val + 1;
                }
            }
        }

        // Column 0 is the label, so the sums start at column 1. The Total row is still at its
        // default 0 when its own column is summed, so counts of 2, 1 and 0 in a column give a
        // total of 3.
        for (Int32 columns = 1; columns < dt_data.Columns.Count; columns++)
        {
            Int32 subtot = 0;
            for (Int32 rows = 0; rows < dt_data.Rows.Count; rows++)
            {
                subtot = subtot + Convert.ToInt32(dt_data.Rows[rows][columns]);
            }
            dt_data.Rows[dt_data.Rows.Count - 1][columns] = subtot;
        }

        Int32 firstSlashTo = strd_to.IndexOf('/');
        Int32 lastSlashTo = strd_to.IndexOf('/', 6);
        var varToMonth = strd_to.Substring(0, firstSlashTo);
        var varToDay = strd_to.Substring(firstSlashTo + 1, lastSlashTo - (firstSlashTo + 1));
        var varToYear = strd_to.Substring(lastSlashTo + 1);
        Convert.ToInt32(varToMonth);
        Convert.ToInt32(varToDay);
        Convert.ToInt32(varToYear);

        Int32 firstSlashFrom = strd_from.IndexOf('/');
        Int32 lastSlashFrom = strd_from.IndexOf('/', 6);
        var varFromMonth = strd_from.Substring(0, firstSlashFrom);
        var varFromDay = strd_from.Substring(firstSlashFrom + 1, lastSlashFrom - (firstSlashFrom + 1));
        var varFromYear = strd_from.Substring(lastSlashFrom + 1);

        return dt_data;
    }

    /// <summary>
    /// Builds the same date pivot as LoadActionTable for reasons: a "Reason" label column, one
    /// Int32 column per DateIn from dt_dates, one row per reason description from the merged static
    /// and user-defined lists, and a "Total" row with column sums. The dt_reasons rows come from
    /// LEFT JOINs in search(), so visits without a reason, and the half of the UNION whose lookup
    /// did not match, carry an empty description and add to no row.
    /// </summary>
    protected DataTable LoadReasonTable(DataTable dt_reasons, DataTable dt_dates)
    {
        DataTable dt_data = new DataTable();
        DataColumn dc = new DataColumn();
        String tablenameStaticReasons = "static_healthvisitlogreasons";
        String tablenameUserReasons = "HealthVisitLogReasons_UserDefined";
        // UNION of the static and user-defined reason lists, with repeated ID/description pairs
        // removed and rows ordered by description.
        DataTable dt_reasonss = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonID , ReasonDescription FROM " + tablenameStaticReasons + " UNION SELECT ReasonID , ReasonDescription FROM " + tablenameUserReasons + " ORDER BY ReasonDescription ASC;");
        String strd_from = this.txt_date_from.Text;
        String strd_to = txt_date_to.Text;

        strd_from = Common_thread_safe.ReformatDateForMySQL(strd_from);
        strd_to = Common_thread_safe.ReformatDateForMySQL(strd_to);

        dc.ColumnName = "Reason";
        dc.DataType = System.Type.GetType("System.String");
        dt_data.Columns.Add(dc);

        for (int i = 0; i < dt_dates.Rows.Count; i++)
        {
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Each date column is named by its M/D/YYYY text, so every DateIn in the rows being
            // counted must match one of these names.
            dc.ColumnName = dt_dates.Rows[i]["DateIn"].ToString();
            dc.DefaultValue = 0;
            dt_data.Columns.Add(dc);
        }

        for (int rows = 1; rows < dt_reasonss.Rows.Count; rows++)
        {
            String rowName = dt_reasonss.Rows[rows]["ReasonDescription"].ToString();
            DataRow dr = dt_data.NewRow();
            dr["Reason"] = rowName;
            dt_data.Rows.Add(dr);
        }

        DataRow new_row = dt_data.NewRow();
        new_row["Reason"] = "Total";
        dt_data.Rows.Add(new_row);

        // Exact string match between the input row's description and the label column; a matching
        // input row adds 1 under its date.
        for (int pos_rows = 0; pos_rows < dt_reasons.Rows.Count; pos_rows++)
        {
            String colName = dt_reasons.Rows[pos_rows]["DateIn"].ToString();
            String reason = dt_reasons.Rows[pos_rows]["ReasonDescription"].ToString();
            for (int badrows = 0; badrows < dt_data.Rows.Count; badrows++)
            {
                if (dt_data.Rows[badrows]["Reason"].ToString() == reason)
                {
                    Int32 val = Convert.ToInt32(dt_data.Rows[badrows][colName].ToString());
                    dt_data.Rows[badrows][colName] = val + 1;
                }
            }
        }

        // Each date column is summed over all rows, with the Total row still 0 at that point, and
        // the result is written into the last row.
        for (Int32 columns = 1; columns < dt_data.Columns.Count; columns++)
        {
            Int32 subtot = 0;
            for (Int32 rows = 0; rows < dt_data.Rows.Count; rows++)
            {
                subtot = subtot + Convert.ToInt32(dt_data.Rows[rows][columns]);
            }
            dt_data.Rows[dt_data.Rows.Count - 1][columns] = subtot;
        }

        Int32 firstSlashTo = strd_to.IndexOf('/');
        Int32 lastSlashTo = strd_to.IndexOf('/', 6);
        var varToMonth = strd_to.Substring(0, firstSlashTo);
        var varToDay = strd_to.Substring(firstSlashTo + 1, lastSlashTo - (firstSlashTo + 1));
        var varToYear = strd_to.Substring(lastSlashTo + 1);
        Convert.ToInt32(varToMonth);
        Convert.ToInt32(varToDay);
        Convert.ToInt32(varToYear);

        Int32 firstSlashFrom = strd_from.IndexOf('/');
        Int32 lastSlashFrom = strd_from.IndexOf('/', 6);
        var varFromMonth = strd_from.Substring(0, firstSlashFrom);
        var varFromDay = strd_from.Substring(firstSlashFrom + 1, lastSlashFrom - (firstSlashFrom + 1));
        var varFromYear = strd_from.Substring(lastSlashFrom + 1);

        return dt_data;
    }

    /// <summary>
    /// Builds the four tables the export handlers use: [0] the sorted student list with joined
    /// descriptions, [1] reason rows with visit dates, [2] action rows with visit dates, and [3]
    /// one row per distinct visit day. It applies the same building, membership and date filters as
    /// the on-screen search. The reason and action lookups are merged from the static and
    /// user-defined tables through UNION queries.
    /// </summary>
    protected DataTable[] search()
    {
        DataTable[] dt = new DataTable[4];
        String tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        String tablenameVisitLogMain = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
        String tablenameStaticReasons = "static_healthvisitlogreasons";
        String tablenameUserReasons = "HealthVisitLogReasons_UserDefined";
        String tablenameVisitLogReasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
        String tablenameStaticActions = "static_healthvisitlogactions";
        String tablenameUserActions = "HealthVisitLogActions_UserDefined";
        String tablenameVisitLogActions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        // Building number used to restrict queries outside a district login; Convert.ToInt16
        // throws if the value does not fit in a short.
        short lic_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        String strd_from = this.txt_date_from.Text;
        String strd_to = txt_date_to.Text;

        strd_from = Common_thread_safe.ReformatDateForMySQL(strd_from);
        // The end date is passed with 23:59:59 so that the <= comparison covers visits throughout
        // the last day of the range.
        strd_to = Common_thread_safe.ReformatDateForMySQL(strd_to, "23:59:59");

        // qry_where is a WHERE fragment in which each optional condition ends with "AND " and the
        // date range always comes last. Building 12 with members only gives: s.DbBuildingNumber=12
        // AND s.IsMember !=0 AND  (v.DateIn >= '...' AND v.DateIn <= '...') , with a trailing
        // space.
        String qry_where = "";
        // A district login has no building condition, so every building's visits are included.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            qry_where = "s.DbBuildingNumber=" + lic_num + " AND ";
        }

        // Leaving chk_active unchecked restricts the results to students with a non-zero IsMember.
        if (!chk_active.Checked)
        {
            qry_where = qry_where + "s.IsMember !=0 AND ";
        }

        // Both dates are escaped for use inside quoted SQL literals; ?? turns a null result from
        // the date helper into an empty string.
        qry_where = qry_where + " (v.DateIn >= '" + MySqlHelper.EscapeString(strd_from ?? String.Empty) + "'";
        qry_where = qry_where + " AND v.DateIn <= '" + MySqlHelper.EscapeString(strd_to ?? String.Empty) + "') ";

        // MySQL DATE_FORMAT patterns for the displayed times. A visit at 14:05 shows as 2:05PM for
        // "12", 14:05 for "24" and 1405 for "MIL"; any other value falls back to the 12-hour
        // pattern.
        String timeFormat = "";
        if (ddl_time.SelectedValue== "12")
        {
            timeFormat = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24")
        {
            timeFormat = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            timeFormat = "%H%i";
        }
        else
        {
            // Default timeFormat is "12"
            timeFormat = "%l:%i%p";
        }

        // yyyymmdd text sorts as a string in date order. TimeInForSorting below is built with this
        // same pattern, so it holds the day rather than the time.
        String sortForDate = "%Y%m%d";
        // The source time zone for CONVERT_TZ comes from app settings; a missing key makes
        // ToString throw. MySQL's CONVERT_TZ returns NULL for zone names it cannot resolve, which
        // leaves the formatted time empty.
        String sysTimeZoneVal = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        if (cbx_students.Checked)
        {
            // Generate list of students using date range specified.
            DataTable dt_qry_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, v.RecordNumber , v.StuRefNum AS VStuRef " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeIn " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeOut " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS DateInForSorting " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS TimeInForSorting " + 
                ", v.SeenBy " +
                ", v.ReferredBy " +
                ", CAST('   ' AS CHAR(50)) AS ReasonDesc " +
                ", CAST('   ' AS CHAR(50)) AS ActionDesc " +
                ", v.ReasonComment " +
                ", v.ActionComment " + 
                ", CASE WHEN (LENGTH(v.Narrative)>" + NARRATIVE_LENGTH_TO_DISPLAY + ") THEN " + 
                    "CONCAT(LEFT(v.Narrative," + NARRATIVE_LENGTH_TO_DISPLAY + "),'...') ELSE v.Narrative END AS Narrative " + 
                "FROM " + tablenameVisitLogMain + " v " +
                "LEFT JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "WHERE " + qry_where
                );

            // Insert the ActionDesc value into the first table
            dt[0] = dt_qry_student;

            // For each visit, finds its distinct action descriptions across both lookup tables. No
            // match gives "None", one match gives that description, and more than one gives
            // "Multiple". Because UNION removes duplicates, two entries with the same description
            // count as one.
            foreach (DataRow drx in dt_qry_student.Rows)
            {
                String stuno = drx["StuRefNum"].ToString();
                String recno = drx["RecordNumber"].ToString();
                DataTable dt_action = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT p.ActionDescription FROM " + tablenameVisitLogActions + " va " +
                    "JOIN " + tablenameStaticActions + " p " +
                    "ON va.`Action` = p.ActionID " +
                    "WHERE va.StuRefNum = " + stuno + " " +
                    "AND va.RecordNumber = " + recno + " " +
                    "UNION " +
                    "SELECT u.ActionDescription FROM " + tablenameVisitLogActions + " va " +
                    "JOIN " + tablenameUserActions + " u " +
                    "ON va.`Action` = u.ActionID " +
                    "WHERE va.StuRefNum = " + stuno + " " +
                    "AND va.RecordNumber = " + recno + ";"
                    );
                if (dt_action.Rows.Count > 0)
                {
                    if (dt_action.Rows.Count > 1)
                    {
                        drx["ActionDesc"] = "Multiple";
                    }
                    else
                    {
                        drx["ActionDesc"] = dt_action.Rows[0]["ActionDescription"].ToString();
                    }
                }
                else
                {
                    drx["ActionDesc"] = "None";
                }

                // Same rule for reasons: "None" for no match, the description for one, and
                // "Multiple" for two or more distinct descriptions.
                DataTable dt_reason = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT p.ReasonDescription FROM " + tablenameVisitLogReasons + " vr " +
                    "JOIN " + tablenameStaticReasons + " p " +
                    "ON vr.Reason = p.ReasonID " +
                    "WHERE vr.StuRefNum = " + stuno + " " +
                    "AND vr.RecordNumber = " + recno + " " +
                    "UNION " +
                    "SELECT u.ReasonDescription FROM " + tablenameVisitLogReasons + " vr " +
                    "JOIN " + tablenameUserReasons + " u " +
                    "ON vr.Reason = u.ReasonID " +
                    "WHERE vr.StuRefNum = " + stuno + " " +
                    "AND vr.RecordNumber = " + recno + ";"
                    );
                if (dt_reason.Rows.Count > 0)
                {
                    if (dt_reason.Rows.Count > 1)
                    {
                        drx["ReasonDesc"] = "Multiple";
                    }
                    else
                    {
                        drx["ReasonDesc"] = dt_reason.Rows[0]["ReasonDescription"].ToString();
                    }
                }
                else
                {
                    drx["ReasonDesc"] = "None";
                }
            }
        }

        // qry_where always ends with ") ", so dropping the last character removes only the
        // trailing space.
        string qry_where2 = qry_where.Substring(0, qry_where.Length - 1);

        // One row per district-zone day in range, grouped on the yyyymmdd sort key and ordered by
        // it. MySQL takes the other selected columns from some row in each group; the pivot
        // builders read only DateIn from these rows.
        DataTable dt_qry_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StuRefNum, v.RecordNumber , v.StuRefNum AS VStuRef " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeIn " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeOut " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS DateInForSorting " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS TimeInForSorting " + 
            ", v.SeenBy, v.ReferredBy, CAST('   ' AS CHAR(50)) AS ReasonDesc, CAST('   ' AS CHAR(50)) AS ActionDesc, v.ReasonComment, v.ActionComment " +
            ", CASE WHEN (LENGTH(v.Narrative)>" + NARRATIVE_LENGTH_TO_DISPLAY + ") THEN " +
                "CONCAT(LEFT(v.Narrative," + NARRATIVE_LENGTH_TO_DISPLAY + "),'...') ELSE v.Narrative END AS Narrative " + 
            "FROM " + tablenameVisitLogMain + " v " +
            "LEFT JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
            "WHERE " + qry_where2 + " " +
            "GROUP BY DateInForSorting ORDER BY DateInForSorting;"
            );

        // Slot 3 holds the date axis used by the pivots.
        dt[3] = dt_qry_dates;

        // Student list with reasons and actions, used for the export
        DataTable dt_student_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.LastName AS 'Last Name' , s.FirstName AS 'First Name' , s.MiddleName AS 'Middle Name' " +
            ", s.StudentID AS 'Stu ID' , s.Grade , DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS Date " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS 'Time In' " +
            ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS 'Time Out' " +
            ", v.ReferredBy AS 'Referred By' , v.SeenBy AS 'Seen By' " +
            ", CAST(pa.ActionDescription AS CHAR(140)) AS ActionDescription , v.ReasonComment " +
            ", CAST(pr.ReasonDescription AS CHAR(140)) AS ReasonDescription , v.ActionComment " +
            ", v.Narrative , v.StuRefNum , v.RecordNumber " +
            "FROM " + tablenameVisitLogMain + " v " +
            "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + tablenameVisitLogActions + " x1 ON v.StuRefNum = x1.StuRefNum AND v.RecordNumber = x1.RecordNumber " +
            "LEFT JOIN " + tablenameStaticActions + " pa ON x1.`Action` = pa.ActionID " +
            "LEFT JOIN " + tablenameVisitLogReasons + " x2 ON v.StuRefNum = x2.StuRefNum AND v.RecordNumber = x2.RecordNumber " +
            "LEFT JOIN " + tablenameStaticReasons + " pr ON x2.Reason = pr.ReasonID " +
            "WHERE " + qry_where +
            " UNION " +
                "SELECT s.LastName AS 'Last Name' , s.FirstName AS 'First Name' , s.MiddleName AS 'Middle Name' " +
                ", s.StudentID AS 'Stu ID' , s.Grade , DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS Date " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS 'Time In' " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS 'Time Out' " +
                ", v.ReferredBy AS 'Referred By' , v.SeenBy AS 'Seen By' " +
                ", CAST(ua.ActionDescription AS CHAR(140)) AS ActionDescription , v.ReasonComment " +
                ", CAST(ur.ReasonDescription AS CHAR(140)) AS ReasonDescription , v.ActionComment " +
                ", v.Narrative , v.StuRefNum , v.RecordNumber " +
                "FROM " + tablenameVisitLogMain + " v " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + tablenameVisitLogActions + " x1 ON v.StuRefNum = x1.StuRefNum AND v.RecordNumber = x1.RecordNumber " +
                "LEFT JOIN " + tablenameUserActions + " ua ON x1.`Action` = ua.ActionID " +
                "LEFT JOIN " + tablenameVisitLogReasons + " x2 ON v.StuRefNum = x2.StuRefNum AND v.RecordNumber = x2.RecordNumber " +
                "LEFT JOIN " + tablenameUserReasons + " ur ON x2.Reason = ur.ReasonID " +
                "WHERE " + qry_where + ";"
            );

        // The student list query above uses an inner JOIN to students and a UNION of a
        // static-lookup half and a user-lookup half; its description columns are overwritten
        // below. These reason and action lookups cover every entry in the year tables, not only
        // the date range, and are filtered in memory per visit.
        DataTable dt_visit_reasons = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT v.StuRefNum , v.RecordNumber , v.ReasonNumber , v.Reason , p.ReasonID , p.ReasonDescription " +
            "FROM " + tablenameVisitLogReasons + " v " +
            "LEFT JOIN " + tablenameStaticReasons + " p ON p.ReasonID = v.Reason " +
            "UNION " +
            "SELECT v.StuRefNum , v.RecordNumber , v.ReasonNumber , v.Reason , u.ReasonID , u.ReasonDescription " +
            "FROM " + tablenameVisitLogReasons + " v " +
            "LEFT JOIN " + tablenameUserReasons + " u ON u.ReasonID = v.Reason;"
            );

        // Action lookup built the same way, with the static and user-defined halves joined by
        // UNION. The Action column is backtick-quoted in SQL.
        DataTable dt_visit_actions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT v.StuRefNum , v.RecordNumber , v.ActionNumber , v.`Action` , p.ActionID , p.ActionDescription " +
            "FROM " + tablenameVisitLogActions + " v " +
            "LEFT JOIN " + tablenameStaticActions + " p ON p.ActionID = v.`Action` " +
            "UNION " +
            "SELECT v.StuRefNum , v.RecordNumber , v.ActionNumber , v.`Action` , u.ActionID , u.ActionDescription " +
            "FROM " + tablenameVisitLogActions + " v " +
            "LEFT JOIN " + tablenameUserActions + " u ON u.ActionID = v.`Action`;"
            );

        // Fills each student-list row with its visit's reasons and actions, joined by commas. The
        // filter text for student 17's record 3 is "StuRefNum= 17 AND RecordNumber = 3", which
        // DataTable.Select evaluates against the lookup tables.
        for (int rows = 0; rows < dt_student_list.Rows.Count; rows++)
        {
            String recno = dt_student_list.Rows[rows]["RecordNumber"].ToString();
            String stuno = dt_student_list.Rows[rows]["StuRefNum"].ToString();
            String filter = "StuRefNum= " + stuno + " AND RecordNumber = " + recno;

            DataRow[] reasonRows = dt_visit_reasons.Select(filter);
            String reasons = "";
            for (int r = 0; r < reasonRows.Length; r++)
            {
                // The separator is added only once the text built so far is longer than one
                // character; until then the next value replaces it. "Fever" followed by "Cough"
                // gives "Fever, Cough".
                if (reasons.Length > 1)
                {
                    reasons = reasons + ", " + reasonRows[r]["ReasonDescription"].ToString().Trim();
                }
                else
                {
                    reasons = reasonRows[r]["ReasonDescription"].ToString().Trim();
                }
            }
            dt_student_list.Rows[rows]["ReasonDescription"] = reasons;

            DataRow[] actionRows = dt_visit_actions.Select(filter);
            String actions = "";
            for (int a = 0; a < actionRows.Length; a++)
            {
                // Action descriptions are trimmed and joined with the same rule as reasons.
                String action = actionRows[a]["ActionDescription"].ToString().Trim();
                if (actions.Length > 1)
                {
                    actions = actions + ", " + action;
                }
                else
                {
                    actions = action;
                }
            }
            dt_student_list.Rows[rows]["ActionDescription"] = actions;
        }

        // The DefaultView is sorted by surname, then first name, and ToTable copies the rows into
        // a new table in that order.
        DataView dv_student_list = dt_student_list.DefaultView;
        dv_student_list.Sort = "Last Name, First Name";
        dt_student_list = dv_student_list.ToTable();
        // Slot 0 is reassigned here, so callers receive this sorted list whether or not the
        // student check box was set.
        dt[0] = dt_student_list;
        // The summary footer reads this count if it is rendered in the same request.
        logrecordcount = dt_student_list.Rows.Count;

        // One row per action entry with its visit's M/D/YYYY date. The ActionID > 0 condition on
        // each half keeps only entries whose action exists in that half's lookup table, which
        // turns each LEFT JOIN into a match-only join. qry_where ends in a space, so "AND" follows
        // it correctly.
        DataTable dt_action_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT pa.ActionID, pa.ActionDescription, va.`Action` , va.StuRefNum , va.RecordNumber , va.ActionNumber " +
            ", DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
            "FROM " + tablenameVisitLogActions + " va " +
            "LEFT JOIN " + tablenameStaticActions + " pa ON va.`Action` = pa.ActionID " +
            "JOIN " + tablenameVisitLogMain + " v ON va.StuRefNum = v.StuRefNum AND va.RecordNumber = v.RecordNumber " +
            "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
            "WHERE " + qry_where + "AND pa.ActionID > 0 " +
            "UNION " +
                "SELECT ua.ActionID, ua.ActionDescription, va.`Action` , va.StuRefNum , va.RecordNumber , va.ActionNumber " +
                ", DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
                "FROM " + tablenameVisitLogActions + " va " +
                "LEFT JOIN " + tablenameUserActions + " ua ON va.`Action` = ua.ActionID " +
                "JOIN " + tablenameVisitLogMain + " v ON va.StuRefNum = v.StuRefNum AND va.RecordNumber = v.RecordNumber " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "WHERE " + qry_where + "AND ua.ActionID > 0 " +
            "ORDER BY ActionID;"
            );

        // Slot 2 feeds LoadActionTable in the action export.
        dt[2] = dt_action_dates;

        // One row per visit and reason, with no ID filter. Visits without reasons, and the half of
        // the UNION whose lookup did not match, appear with a null ReasonDescription that the
        // pivot ignores.
        DataTable dt_reason_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT v.StuRefNum, v.RecordNumber, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
            ", pr.ReasonDescription , vr.StuRefNum AS reasonStu , pr.ReasonID " +
            "FROM " + tablenameVisitLogMain + " v " +
            "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + tablenameVisitLogReasons + " vr ON v.StuRefNum = vr.StuRefNum AND v.RecordNumber = vr.RecordNumber " +
            "LEFT JOIN " + tablenameStaticReasons + " pr ON vr.Reason = pr.ReasonID " +
            "WHERE " + qry_where +
            " UNION " +
                "SELECT v.StuRefNum, v.RecordNumber, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
                ", ur.ReasonDescription , vr.StuRefNum AS reasonStu , ur.ReasonID " +
                "FROM " + tablenameVisitLogMain + " v " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + tablenameVisitLogReasons + " vr ON v.StuRefNum = vr.StuRefNum AND v.RecordNumber = vr.RecordNumber " +
                "LEFT JOIN " + tablenameUserReasons + " ur ON vr.Reason = ur.ReasonID " +
                "WHERE " + qry_where + ";"
            );

        // Slot 1 feeds LoadReasonTable in the reason export.
        dt[1] = dt_reason_dates;

        return dt;
    }

    /// <summary>
    /// On-screen search. It rebuilds the same filter as search() but also excludes rows with
    /// IsBeenDeleted set. It then fills up to three areas: the student list when cbx_students is
    /// checked, the brief summary when cbx_summary is checked, and the per-day reason and action
    /// breakdown when ddl_summary is "1". Finally it enables printing and refreshes both update
    /// panels.
    /// </summary>
    protected void btn_search_Click(object sender, System.EventArgs e)
    {
        String tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        String tablenameVisitLogMain = SqlTableDefinitions.GetAYearTablename("VisitLog_Main");
        String tablenameStaticReasons = "static_healthvisitlogreasons";
        String tablenameUserReasons = "HealthVisitLogReasons_UserDefined";
        String tablenameVisitLogReasons = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");
        String tablenameStaticActions = "static_healthvisitlogactions";
        String tablenameUserActions = "HealthVisitLogActions_UserDefined";
        String tablenameVisitLogActions = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        short lic_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        String strd_from = this.txt_date_from.Text;
        String strd_to = txt_date_to.Text;

        strd_from = Common_thread_safe.ReformatDateForMySQL(strd_from);
        // As in search(), the end of the range is pushed to 23:59:59 so that the whole final day
        // is included.
        strd_to = Common_thread_safe.ReformatDateForMySQL(strd_to, "23:59:59");

        // Same WHERE fragment as in search(): optional building and membership conditions, each
        // ending in "AND ", followed by the escaped date range.
        String qry_where = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            qry_where = "s.DbBuildingNumber=" + lic_num + " AND ";
        }

        if (!chk_active.Checked)
        {
            qry_where = qry_where + "s.IsMember !=0 AND ";
        }

        qry_where = qry_where + " (v.DateIn >= '" + MySqlHelper.EscapeString(strd_from ?? String.Empty) + "'";
        qry_where = qry_where + " AND v.DateIn <= '" + MySqlHelper.EscapeString(strd_to ?? String.Empty) + "') ";

        // Same MySQL time patterns as in search(), except that an unrecognised value leaves
        // timeFormat empty and calls the prompt helper instead of falling back to 12-hour.
        String timeFormat = "";
        if (ddl_time.SelectedValue == "12")
        {
            timeFormat = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24")
        {
            timeFormat = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            timeFormat = "%H%i";
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Selected time option in ddl_students isn't being handled by code.");
        }

        // yyyymmdd sort key used for both ...ForSorting columns of the student list.
        String sortForDate = "%Y%m%d";

        // The sort expression stays empty if ddl_students holds a value outside 0–6, and an empty
        // DataView.Sort leaves the rows in query order.
        string order_by="";
        if (cbx_students.Checked)
        {
            // Each option maps to a DataView sort over the computed columns. ReasonDesc sorts by
            // its text, including the "Multiple" and "None" placeholders filled in below.
            switch (ddl_students.SelectedValue)
            {
                case "0": // Student Name, then Date
                    order_by = "FullName ASC, DateInForSorting ASC, TimeInForSorting ASC";
                    break;

                case "1": // Student Name, then Reason, then Date
                    order_by = "FullName ASC, ReasonDesc ASC, DateInForSorting ASC, TimeInForSorting ASC";
                    break;

                case "2": // Date and Time, then Student Name
                    order_by = "DateInForSorting ASC, TimeInForSorting ASC, FullName ASC";
                    break;

                case "3": // Date, then Student Name
                    order_by = "DateInForSorting ASC, FullName ASC, TimeInForSorting ASC";
                    break;

                case "4": // Date, then Reason
                    order_by = "DateInForSorting ASC, ReasonDesc ASC, TimeInForSorting ASC";
                    break;

                case "5": // Reason, then Student Name
                    order_by = "ReasonDesc ASC, FullName ASC, DateInForSorting ASC, TimeInForSorting ASC";
                    break;

                case "6": // Reason, then Date
                    order_by = "ReasonDesc ASC, DateInForSorting ASC, TimeInForSorting ASC";
                    break;
            }

            // Source zone for CONVERT_TZ, read from app settings only when the student list is
            // built.
            String sysTimeZoneVal = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

            // Generate list of students using date range specified.
            DataTable dt_qry_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, v.RecordNumber , v.StuRefNum AS VStuRef " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeIn " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') AS TimeOut " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS DateInForSorting " +
                ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sysTimeZoneVal + "', '" + pDistrictTimeZoneValue + "'), '" + sortForDate + "') AS TimeInForSorting " +
                ", v.SeenBy, v.ReferredBy, CAST('   ' AS CHAR(50)) AS ReasonDesc, CAST('   ' AS CHAR(50)) AS ActionDesc, v.ReasonComment, v.ActionComment " +
                ", CASE WHEN (LENGTH(v.Narrative)>" + NARRATIVE_LENGTH_TO_DISPLAY + ") THEN " +
                    "CONCAT(LEFT(v.Narrative," + NARRATIVE_LENGTH_TO_DISPLAY + "),'...') ELSE v.Narrative END AS Narrative " +
                "FROM " + tablenameVisitLogMain + " v " +
                "LEFT JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "WHERE v.IsBeenDeleted = 0 " +
                " AND " + qry_where + ";"
                );

            // Insert the ActionDesc and ReasonDesc values into the student list
            foreach (DataRow drx in dt_qry_student.Rows)
            {
                String stuno = drx["StuRefNum"].ToString();
                String recno = drx["RecordNumber"].ToString();
                // Distinct action descriptions for this visit from both lookup tables. The join to
                // the main visit table drops entries whose visit row is flagged as deleted.
                DataTable dt_action = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    " SELECT pa.ActionDescription " +
                    " FROM " + tablenameVisitLogActions + " va " +
                    " JOIN " + tablenameStaticActions + " pa " +
                    " ON va.`Action` = pa.ActionID " +
                    " JOIN " + tablenameVisitLogMain + " vl " +
                    " ON vl.RecordNumber = va.RecordNumber " + 
                    " WHERE va.StuRefNum = " + stuno +
                    " AND va.RecordNumber = " + recno +
                    " AND vl.IsBeenDeleted = 0 " +
                    " UNION " +
                    " SELECT ua.ActionDescription " +
                    " FROM " + tablenameVisitLogActions + " va " +
                    " JOIN " + tablenameUserActions + " ua " +
                    " ON va.`Action` = ua.ActionID " +
                    " JOIN " + tablenameVisitLogMain + " vl " +
                    " ON vl.RecordNumber = va.RecordNumber " +
                    " WHERE va.StuRefNum = " + stuno +
                    " AND va.RecordNumber = " + recno +
                    " AND vl.IsBeenDeleted = 0;"
                    );
                // No rows gives "None", one row gives its description, and two or more distinct
                // descriptions give "Multiple".
                if (dt_action.Rows.Count > 0)
                {
                    if (dt_action.Rows.Count > 1)
                    {
                        drx["ActionDesc"] = "Multiple";
                    }
                    else
                    {
                        drx["ActionDesc"] = dt_action.Rows[0]["ActionDescription"].ToString();
                    }
                }
                else
                {
                    drx["ActionDesc"] = "None";
                }

                // Reason lookup for the same visit, with the same deleted-visit filter and the
                // same None/one/Multiple rule below.
                DataTable dt_reason = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    " SELECT pr.ReasonDescription " +
                    " FROM " + tablenameVisitLogReasons + " vr " +
                    " JOIN " + tablenameStaticReasons + " pr " +
                    " ON vr.Reason = pr.ReasonID " +
                    " JOIN " + tablenameVisitLogMain + " vl " +
                    " ON vl.RecordNumber = vr.RecordNumber " +
                    " WHERE vr.StuRefNum = " + stuno +
                    " AND vr.RecordNumber = " + recno +
                    " AND vl.IsBeenDeleted = 0 " +
                    " UNION " +
                    " SELECT ur.ReasonDescription " +
                    " FROM " + tablenameVisitLogReasons + " vr " +
                    " JOIN " + tablenameUserReasons + " ur " +
                    " ON vr.Reason = ur.ReasonID " +
                    " JOIN " + tablenameVisitLogMain + " vl " +
                    " ON vl.RecordNumber = vr.RecordNumber " +
                    " WHERE vr.StuRefNum = " + stuno +
                    " AND vr.RecordNumber = " + recno +
                    " AND vl.IsBeenDeleted = 0;"
                    );
                if (dt_reason.Rows.Count > 0)
                {
                    if (dt_reason.Rows.Count > 1)
                    {
                        drx["ReasonDesc"] = "Multiple";
                    }
                    else
                    {
                        drx["ReasonDesc"] = dt_reason.Rows[0]["ReasonDescription"].ToString();
                    }
                }
                else
                {
                    drx["ReasonDesc"] = "None";
                }
            }

            // The student section is shown and bound through a DataView so that the chosen
            // order_by applies without another query.
            ph_students.Visible = true;
            DataView dv_qrystudents = dt_qry_student.DefaultView;
            dv_qrystudents.Sort = order_by;

            rpt_students.DataSource = dv_qrystudents;
            rpt_students.DataBind();

            // The sort dropdown is enabled only while the student list is showing; the else branch
            // hides and disables both.
            ddl_students.Enabled = true;
        }
        else
        {
            ph_students.Visible = false;
            ddl_students.Enabled = false;
        }

        // Brief summary. First it counts each in-range, non-deleted visit's action and reason
        // entries through grouped subqueries, with IF(... IS NULL, 0, ...) giving 0 to visits that
        // have no entries. Compute then counts the visits whose reason or action count is 0.
        if (cbx_summary.Checked)
        {
            // Query records for all students based on criteria entered.
            DataTable dt_counts_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT v.StuRefNum, v.RecordNumber, IF(x1.ActionCount IS NULL, 0, x1.ActionCount) AS ActionCt " +
                ", IF(x2.ReasonCount IS NULL, 0, x2.ReasonCount) AS ReasonCt FROM " + tablenameVisitLogMain + " v " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "LEFT JOIN (SELECT StuRefNum, RecordNumber, Count(`Action`) As ActionCount " +
                    "FROM " + tablenameVisitLogActions + " GROUP BY StuRefNum, RecordNumber) x1 " +
                "ON v.StuRefNum = x1.StuRefNum AND v.RecordNumber = x1.RecordNumber " +
                "LEFT JOIN (SELECT StuRefNum, RecordNumber, Count(Reason) AS ReasonCount " +
                    "FROM " + tablenameVisitLogReasons + " GROUP BY StuRefNum, RecordNumber) x2 " +
                "ON v.StuRefNum = x2.StuRefNum AND v.RecordNumber = x2.RecordNumber " +
                " WHERE v.IsBeenDeleted = 0 " +
                " AND " + qry_where + ";"
                );
            logrecordcount = dt_counts_temp.Rows.Count;
            // COUNT in DataTable.Compute returns an Int32 boxed as object, which the cast unboxes.
            lognoreasons = (int)dt_counts_temp.Compute("COUNT(RecordNumber)", "ReasonCt=0");
            lognoactions = (int)dt_counts_temp.Compute("COUNT(RecordNumber)", "ActionCt=0");

            // Every defined action with ID > 0 and the number of its entries on non-deleted,
            // in-range visits, or 0 when there are none. The static and user-defined lists are
            // joined by UNION and ordered by description.
            DataTable dt_act = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT pa.ActionID " +
                ", pa.ActionDescription , IF(NumFound IS NULL,0,NumFound) AS FoundCt FROM " + tablenameStaticActions + " pa " +
                "LEFT JOIN (SELECT `Action`, " +
                "COUNT(v.RecordNumber) AS NumFound " +
                " FROM " + tablenameVisitLogActions + " va " +
                " JOIN " + tablenameVisitLogMain + " v " +
                " ON va.StuRefNum = v.StuRefNum " +
                " AND va.RecordNumber = v.RecordNumber " +
                " JOIN " + tablenameStudents + " s " +
                " ON v.StuRefNum = s.StuRefNum " +
                " WHERE " + qry_where +
                " AND v.IsBeenDeleted = 0 " +
                " GROUP BY va.`Action` " +
                ") xx ON pa.ActionID = xx.`Action` " +
                "WHERE pa.ActionID > 0 " +
                "UNION " +
                    "SELECT ua.ActionID , ua.ActionDescription " +
                    ", IF(NumFound IS NULL,0,NumFound) AS FoundCt FROM " + tablenameUserActions + " ua " +
                    "LEFT JOIN (SELECT `Action`, " +
                    "COUNT(v.RecordNumber) AS NumFound " +
                    " FROM " + tablenameVisitLogActions + " va " +
                    " JOIN " + tablenameVisitLogMain + " v " +
                    " ON va.StuRefNum = v.StuRefNum " +
                    " AND va.RecordNumber = v.RecordNumber " +
                    " JOIN " + tablenameStudents + " s " +
                    " ON v.StuRefNum = s.StuRefNum " +
                    " WHERE " + qry_where +
                    " AND v.IsBeenDeleted = 0 " +
                    " GROUP BY va.`Action` " +
                    ") xx ON ua.ActionID = xx.`Action` " +
                    "WHERE ua.ActionID > 0 " +
                "ORDER BY ActionDescription;"
                );

            // Same per-reason counts over the static and user-defined reason lists, ordered by
            // description.
            DataTable dt_rsn = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT pr.ReasonID , pr.ReasonDescription " +
                ", IF(NumFound IS NULL,0,NumFound) AS FoundCt FROM " + tablenameStaticReasons + " pr " +
                "LEFT JOIN (SELECT Reason, " +
                "COUNT(v.RecordNumber) AS NumFound " +
                " FROM " + tablenameVisitLogReasons + " va " +
                " JOIN " + tablenameVisitLogMain + " v " +
                " ON va.StuRefNum = v.StuRefNum " +
                " AND va.RecordNumber = v.RecordNumber " +
                " JOIN " + tablenameStudents + " s " +
                " ON v.StuRefNum = s.StuRefNum " +
                " WHERE " + qry_where +
                " AND v.IsBeenDeleted = 0 " +
                " GROUP BY va.Reason " +
                ") xx ON pr.ReasonID = xx.Reason " +
                "WHERE pr.ReasonID > 0 " +
                "UNION " +
                    "SELECT ur.ReasonID " +
                    ", ur.ReasonDescription , IF(NumFound IS NULL,0,NumFound) AS FoundCt FROM " + tablenameUserReasons + " ur " +
                    "LEFT JOIN (SELECT Reason, " +
                    "COUNT(v.RecordNumber) AS NumFound " +
                    " FROM " + tablenameVisitLogReasons + " va " +
                    " JOIN " + tablenameVisitLogMain + " v " +
                    " ON va.StuRefNum = v.StuRefNum " +
                    " AND va.RecordNumber = v.RecordNumber " +
                    " JOIN " + tablenameStudents + " s " +
                    " ON v.StuRefNum = s.StuRefNum " +
                    " WHERE " + qry_where +
                    " AND v.IsBeenDeleted = 0 " +
                    " GROUP BY va.Reason " +
                    ") xx ON ur.ReasonID = xx.Reason " +
                    "WHERE ur.ReasonID > 0 " +
                    "ORDER BY ReasonDescription;"
                    );

            // A SELECT without FROM returns exactly one row, so dt_cnt starts with one blank row
            // carrying four string columns. The reason and action lists are laid out side by side
            // starting below that row.
            DataTable dt_cnt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT CAST('   ' AS CHAR(30)) AS ReasonDesc , " +
                "CAST('   ' AS CHAR(5)) AS ReasonCount , " +
                "CAST('   ' AS CHAR(30)) AS ActionDesc , " +
                "CAST('   ' AS CHAR(5)) AS ActionCount ");

            DataRow datarow;
            // Reason counts are accumulated as Int16 conversions, so a single count above 32767
            // throws.
            int t_totrsn = 0;
            // Reasons fill the left-hand columns, one row each, after the initial blank row.
            foreach (DataRow dr in dt_rsn.Rows)
            {
                datarow = dt_cnt.NewRow();
                datarow["ReasonDesc"] = dr["ReasonDescription"];
                datarow["ReasonCount"] = dr["FoundCt"];
                t_totrsn = t_totrsn + Convert.ToInt16(dr["FoundCt"].ToString());
                dt_cnt.Rows.Add(datarow);
            }

            // A blank spacer row followed by the "Total reasons:" row. With 3 reasons the table
            // now has rows 0 (blank), 1–3 (reasons), 4 (spacer) and 5 (total), six rows in all.
            datarow = dt_cnt.NewRow();
            dt_cnt.Rows.Add(datarow);

            datarow = dt_cnt.NewRow();
            datarow["ReasonDesc"] = "Total reasons:";
            datarow["ReasonCount"] = t_totrsn;
            dt_cnt.Rows.Add(datarow);

            // Actions fill the right-hand columns starting at row 1, next to the reasons. If there
            // are more actions than existing rows, new rows with an empty reason cell are
            // appended.
            int t_rsnsum = 1;
            int t_totact = 0;
            foreach (DataRow dr in dt_act.Rows)
            {
                if (t_rsnsum < dt_cnt.Rows.Count)
                {
                    datarow = dt_cnt.Rows[t_rsnsum];
                    datarow["ActionDesc"] = dr["ActionDescription"];
                    datarow["ActionCount"] = dr["FoundCt"];
                    t_totact = t_totact + Convert.ToInt16(dr["FoundCt"].ToString());
                    t_rsnsum++;
                }
                else
                {
                    datarow = dt_cnt.NewRow();
                    datarow["ReasonDesc"] = "";
                    datarow["ActionDesc"] = dr["ActionDescription"];
                    datarow["ActionCount"] = dr["FoundCt"];
                    dt_cnt.Rows.Add(datarow);
                    t_totact = t_totact + Convert.ToInt16(dr["FoundCt"].ToString());
                    t_rsnsum++;
                }
            }

            // The action total goes two rows past the last action. With 3 reasons and 2 actions,
            // t_rsnsum ends at 3, so 5 is below the row count of 6 and "Total actions" shares row
            // 5 with the reason total. With 3 actions it ends at 4, 6 is not below 6, and a spacer
            // row and a new total row are appended.
            t_rsnsum = t_rsnsum + 2;

            if (t_rsnsum < dt_cnt.Rows.Count)
            {
                datarow = dt_cnt.Rows[t_rsnsum];
                datarow["ActionDesc"] = "Total actions";
                datarow["ActionCount"] = t_totact;
            }
            else
            {
                datarow = dt_cnt.NewRow();
                dt_cnt.Rows.Add(datarow);
                datarow = dt_cnt.NewRow();
                datarow["ActionDesc"] = "Total actions:";
                datarow["ActionCount"] = t_totact;
                dt_cnt.Rows.Add(datarow);
            }

            // Unique dates in date range with visit counts
            DataTable dt_dates_cnt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn " +
                ", COUNT(RecordNumber) AS DateCount, SPACE(4) AS DateCountStudents FROM " + tablenameVisitLogMain + " v " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "WHERE " + qry_where + " AND v.IsBeenDeleted = 0 GROUP BY DATE_FORMAT(v.DateIn, '%c/%e/%Y') ORDER BY v.DateIn;"
                );

            // Unique dates in date range with counts of unique students
            DataTable dt_dates_cnt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn , COUNT(RecordNumber) AS DateCountStudents " +
                "FROM (SELECT v.DateIn, RecordNumber FROM " + tablenameVisitLogMain + " v " +
                "JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                "WHERE " + qry_where +
                " GROUP BY DATE_FORMAT(v.DateIn, '%c/%e/%Y'), v.sturefnum " +
                ") v GROUP BY DATE_FORMAT(v.DateIn, '%c/%e/%Y') ORDER BY v.DateIn;"
                );

            // The two date queries above give, per M/D/YYYY day, the non-deleted visit count (with
            // a four-space placeholder for students) and the count of distinct students. Each
            // day's student count is copied into the placeholder by matching the DateIn text,
            // stopping at the first match.
            String s = "";
            String s2 = "";
            foreach (DataRow dr in dt_dates_cnt.Rows)
            {
                s = dr["DateIn"].ToString();
                foreach (DataRow dr2 in dt_dates_cnt_students.Rows)
                {
                    s2 = dr2["DateIn"].ToString();
                    if (s == s2)
                    {
                        dr["DateCountStudents"] = dr2["DateCountStudents"].ToString();
                        break;
                    }
                }
            }

            // Both totals are reset and summed over the days: days with 5 and 3 visits and 4 and 2
            // students give 8 and 6. Each cell is parsed as Int16, so a placeholder left
            // unmatched, or a count above 32767, throws.
            datetotal = 0;
            datetotalstudents = 0;

            foreach (DataRow dr in dt_dates_cnt.Rows)
            {
                datetotal = datetotal + Convert.ToInt16(dr["DateCount"].ToString());
                datetotalstudents = datetotalstudents + Convert.ToInt16(dr["DateCountStudents"].ToString());
            }

            // The reason/action table and the per-day table are bound to the brief-summary
            // repeaters.
            ph_summary_brief.Visible = true;
            rpt_summary1.DataSource = dt_cnt;
            rpt_summary1.DataBind();
            rpt_summary2.DataSource = dt_dates_cnt;
            rpt_summary2.DataBind();

            // Extended breakdown, which first counts entries per reason per day from the static
            // and user-defined halves, ordered by ReasonID. The counts arrive as CHAR(5) text and
            // are parsed back as Int16 when summed.
            if (ddl_summary.SelectedValue == "1")
            {
                // Records for reasons and dates
                DataTable dt_rsn_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT pr.ReasonID , pr.ReasonDescription, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn, DATE_FORMAT(v.DateIn, '%Y%e%c') AS DateSort , CAST(COUNT(ReasonNumber) AS CHAR(5)) AS ReasonCount , 1 AS OrderNum " +
                    "FROM " + tablenameVisitLogReasons + " vv " +
                    "JOIN " + tablenameStaticReasons + " pr ON vv.Reason = pr.ReasonID " +
                    "LEFT JOIN " + tablenameVisitLogMain + " v ON vv.StuRefNum = v.StuRefNum AND vv.RecordNumber = v.RecordNumber " +
                    "LEFT JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                    "WHERE " + qry_where +
                    " AND v.IsBeenDeleted = 0 " +
                    " GROUP BY ReasonID, DATE_FORMAT(DateIn, '%c/%e/%Y') " +
                    "UNION " +
                        "SELECT ur.ReasonID , ur.ReasonDescription, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn, DATE_FORMAT(v.DateIn, '%Y%e%c') AS DateSort , CAST(COUNT(ReasonNumber) AS CHAR(5)) AS ReasonCount , 1 AS OrderNum " +
                        "FROM " + tablenameVisitLogReasons + " vv " +
                        "JOIN " + tablenameUserReasons + " ur ON vv.Reason = ur.ReasonID " +
                        "LEFT JOIN " + tablenameVisitLogMain + " v ON vv.StuRefNum = v.StuRefNum AND vv.RecordNumber = v.RecordNumber " +
                        "LEFT JOIN " + tablenameStudents + " s ON v.StuRefNum = s.StuRefNum " +
                        "WHERE " + qry_where +
                        " AND v.IsBeenDeleted = 0 " +
                        " GROUP BY ReasonID, DATE_FORMAT(DateIn, '%c/%e/%Y') ORDER BY ReasonID, DateIn;"
                    );

                // Clone copies the schema only, so the result table gets the same columns without
                // any rows.
                DataTable dt_rsn_date_totals = dt_rsn_dates.Clone();

                DataRow oldrow1;
                DataRow newrow1;
                DataRow newrow2;

                // t_reason_last = 0 marks "no group yet", so no Total row is emitted before the
                // first header.
                int t_reason_last = 0;
                int t_reason_temp = 0;
                int t_reason_count = 0;

                // Control-break grouping over rows ordered by ReasonID. A change of ID closes the
                // previous group with a Total row (OrderNum 2) and opens a header row (OrderNum 0)
                // with the description; each input row then becomes a day row (OrderNum 1). Input
                // (3, day A, 2), (3, day B, 1), (7, day A, 4) gives header 3, A 2, B 1, Total 3,
                // header 7, A 4, Total 4.
                for (int i = 0; i < dt_rsn_dates.Rows.Count; i++)
                {
                    oldrow1 = dt_rsn_dates.Rows[i];
                    t_reason_temp = Convert.ToInt16(oldrow1["ReasonID"].ToString());

                    if (t_reason_temp != t_reason_last)
                    {
                        if (t_reason_last > 0)
                        {
                            newrow1 = dt_rsn_date_totals.NewRow();
                            newrow1["ReasonID"] = t_reason_last;
                            newrow1["ReasonDescription"] = "";
                            newrow1["OrderNum"] = 2;
                            newrow1["DateIn"] = "Total";
                            newrow1["DateSort"] = "";
                            newrow1["ReasonCount"] = t_reason_count.ToString();
                            dt_rsn_date_totals.Rows.Add(newrow1);
                        }

                        t_reason_count = 0;

                        newrow2 = dt_rsn_date_totals.NewRow();
                        newrow2["ReasonID"] = oldrow1["ReasonID"];
                        newrow2["ReasonDescription"] = oldrow1["ReasonDescription"].ToString();
                        newrow2["OrderNum"] = 0;
                        newrow2["DateIn"] = "";
                        newrow2["DateSort"] = "";
                        newrow2["ReasonCount"] = "";
                        dt_rsn_date_totals.Rows.Add(newrow2);

                        t_reason_last = t_reason_temp;
                    }

                    newrow1 = dt_rsn_date_totals.NewRow();
                    newrow1["ReasonID"] = oldrow1["ReasonID"];
                    newrow1["ReasonDescription"] = "";
                    newrow1["OrderNum"] = 1;
                    newrow1["DateIn"] = oldrow1["DateIn"].ToString();
                    newrow1["DateSort"] = oldrow1["DateSort"].ToString();
                    newrow1["ReasonCount"] = oldrow1["ReasonCount"].ToString();
                    dt_rsn_date_totals.Rows.Add(newrow1);
                    t_reason_count = t_reason_count + Convert.ToInt16(oldrow1["ReasonCount"].ToString());

                }

                // The last group is closed after the loop. With no input rows this still adds a
                // single Total row for ReasonID 0 with count 0.
                newrow1 = dt_rsn_date_totals.NewRow();
                newrow1["ReasonID"] = t_reason_last;
                newrow1["ReasonDescription"] = "";
                newrow1["OrderNum"] = 2;
                newrow1["DateIn"] = "Total";
                newrow1["DateSort"] = "";
                newrow1["ReasonCount"] = t_reason_count.ToString();
                dt_rsn_date_totals.Rows.Add(newrow1);

                // Sorting by ReasonID, then OrderNum, keeps each reason's header first, its day
                // rows next and its total last, whatever order the rows were appended in.
                DataView view = dt_rsn_date_totals.DefaultView;
                view.Sort = "ReasonID, OrderNum, DateSort";

                // Records for actions and dates
                DataTable dt_act_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT pa.ActionID , pa.ActionDescription, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn, DATE_FORMAT(v.DateIn, '%Y%e%c') AS DateSort , CAST(COUNT(pa.ActionID) AS CHAR(5)) AS ActionCount , 1 AS OrderNum " +
                    "FROM " + tablenameVisitLogActions + " vv " +
                    "JOIN " + tablenameStaticActions + " pa " +
                    "ON vv.`Action` = pa.ActionID " +
                    "LEFT JOIN " + tablenameVisitLogMain + " v " +
                    "ON vv.StuRefNum = v.StuRefNum " +
                    "AND vv.RecordNumber = v.RecordNumber " +
                    "LEFT JOIN " + tablenameStudents + " s " +
                    "ON v.StuRefNum = s.StuRefNum " +
                    "WHERE " + qry_where +
                    " AND v.IsBeenDeleted = 0 " +
                    " GROUP BY ActionID, DATE_FORMAT(DateIn, '%c/%e/%Y') " +
                    "UNION " +
                        "SELECT ua.ActionID , ua.ActionDescription, DATE_FORMAT(v.DateIn, '%c/%e/%Y') AS DateIn, DATE_FORMAT(v.DateIn, '%Y%e%c') AS DateSort , CAST(COUNT(ua.ActionID) AS CHAR(5)) AS ActionCount , 1 AS OrderNum " +
                        "FROM " + tablenameVisitLogActions + " vv " +
                        "JOIN " + tablenameUserActions + " ua " +
                        "ON vv.`Action` = ua.ActionID " +
                        "LEFT JOIN " + tablenameVisitLogMain + " v " +
                        "ON vv.StuRefNum = v.StuRefNum " +
                        "AND vv.RecordNumber = v.RecordNumber " +
                        "LEFT JOIN " + tablenameStudents + " s " +
                        "ON v.StuRefNum = s.StuRefNum " +
                        "WHERE " + qry_where +
                        " AND v.IsBeenDeleted = 0 " +
                        " GROUP BY ActionID, DATE_FORMAT(DateIn, '%c/%e/%Y') " +
                        "ORDER BY ActionID, DateIn;"
                    );

                // The action query above mirrors the reason one: counts per action per day as
                // CHAR(5) text, ordered by ActionID. Its rows are grouped into header, day and
                // Total rows by the same control-break loop.
                DataTable dt_act_date_totals = dt_act_dates.Clone();

                int t_action_last = 0;
                int t_action_temp = 0;
                int t_action_count = 0;

                // A change of ActionID closes the previous group with a Total row (OrderNum 2) and
                // starts a header row (OrderNum 0); every input row becomes a day row (OrderNum 1)
                // and adds to the running count.
                for (int i = 0; i < dt_act_dates.Rows.Count; i++)
                {
                    oldrow1 = dt_act_dates.Rows[i];
                    t_action_temp = Convert.ToInt16(oldrow1["ActionID"].ToString());

                    if (t_action_temp != t_action_last)
                    {
                        if (t_action_last > 0)
                        {
                            newrow1 = dt_act_date_totals.NewRow();
                            newrow1["ActionID"] = t_action_last;
                            newrow1["ActionDescription"] = "";
                            newrow1["OrderNum"] = 2;
                            newrow1["DateIn"] = "Total";
                            newrow1["DateSort"] = "";
                            newrow1["ActionCount"] = t_action_count.ToString();
                            dt_act_date_totals.Rows.Add(newrow1);
                        }

                        t_action_count = 0;

                        newrow2 = dt_act_date_totals.NewRow();
                        newrow2["ActionID"] = oldrow1["ActionID"];
                        newrow2["ActionDescription"] = oldrow1["ActionDescription"].ToString();
                        newrow2["OrderNum"] = 0;
                        newrow2["DateIn"] = "";
                        newrow2["DateSort"] = "";
                        newrow2["ActionCount"] = "";
                        dt_act_date_totals.Rows.Add(newrow2);

                        t_action_last = t_action_temp;
                    }

                    newrow1 = dt_act_date_totals.NewRow();
                    newrow1["ActionID"] = oldrow1["ActionID"];
                    newrow1["ActionDescription"] = "";
                    newrow1["OrderNum"] = 1;
                    newrow1["DateIn"] = oldrow1["DateIn"].ToString();
                    newrow1["DateSort"] = oldrow1["DateSort"].ToString();
                    newrow1["ActionCount"] = oldrow1["ActionCount"].ToString();
                    dt_act_date_totals.Rows.Add(newrow1);
                    t_action_count = t_action_count + Convert.ToInt16(oldrow1["ActionCount"].ToString());

                }

                // Closes the last action group; with no action rows this adds one Total row for
                // ActionID 0 with count 0.
                newrow1 = dt_act_date_totals.NewRow();
                newrow1["ActionID"] = t_action_last;
                newrow1["ActionDescription"] = "";
                newrow1["OrderNum"] = 2;
                newrow1["DateIn"] = "Total";
                newrow1["DateSort"] = "";
                newrow1["ActionCount"] = t_action_count.ToString();
                dt_act_date_totals.Rows.Add(newrow1);

                // Same ordering as the reason view: header, then days, then total for each
                // ActionID.
                DataView view2 = dt_act_date_totals.DefaultView;
                view2.Sort = "ActionID, OrderNum, DateSort";

                // The extended section is shown and both sorted views are bound to their
                // repeaters.
                ph_summary_extended.Visible = true;

                rpt_summary3.DataSource = view;
                rpt_summary3.DataBind();

                rpt_summary4.DataSource = view2;
                rpt_summary4.DataBind();

            }
            else if (ddl_summary.SelectedValue == "0")
            {
                // Option "0" hides the extended section; any other value leaves its visibility as
                // it was.
                ph_summary_extended.Visible = false;
            }

            ddl_summary.Enabled = true;
        }
        else
        {
            ph_summary_brief.Visible = false;
            ph_summary_extended.Visible = false;
            ddl_summary.Enabled = false;
        }

        // Printing becomes available after any search, whichever sections were chosen.
        btn_print.Enabled = true;

        // Both update panels are refreshed explicitly so that the async postback re-renders the
        // search controls and the results.
        update_panel_search.Update();
        update_panel_data.Update();
    }


    /// <summary>
    /// Builds header markup for a report section. It opens a table and a row with three label
    /// cells: a title, the HTML-encoded date range, and a subtitle chosen by hdr. Value 0 gives the
    /// student-list title with the current sort description, 1 to 4 give the summary subtitles, and
    /// any other value leaves the subtitle empty under the summary title.
    /// </summary>
    protected String ReportHeader(int hdr)
    {
        String tempHeaderPrt1 = "";
        String tempHeaderPrt2 = "";
        String tempHeaderPrt3 = "";

        // The date text boxes hold user input, so they are HTML-encoded before being placed in
        // markup.
        tempHeaderPrt1 = "Visit Log Dates between " + HttpUtility.HtmlEncode(this.txt_date_from.Text) + " and " + HttpUtility.HtmlEncode(this.txt_date_to.Text);
        tempHeaderPrt3 = "Visit Log Query - Summary";

        switch (hdr)
        {
            case 0:
                tempHeaderPrt3 = "Visit Log Query - Student List";
                switch (ddl_students.SelectedValue)
                {
                    case "0": // Student Name, then Date
                        tempHeaderPrt2 = "Sort by: Student Name, then Date";
                        break;

                    case "1": // Student Name, then Reason, then Date
                        tempHeaderPrt2 = "Sort by: Student Name, then Reason, then Date";
                        break;

                    case "2": // Date and Time, then Student Name
                        tempHeaderPrt2 = "Sort by: Date and Time, then Student Name";
                        break;

                    case "3": // Date, then Student Name
                        tempHeaderPrt2 = "Sort by: Date, then Student Name";
                        break;

                    case "4": // Date, then Reason
                        tempHeaderPrt2 = "Sort by: Date, then Reason";
                        break;

                    case "5": // Reason, then Student Name
                        tempHeaderPrt2 = "Sort by: Reason, then Student Name";
                        break;

                    case "6": // Reason, then Date
                        tempHeaderPrt2 = "Sort by: Reason, then Date";
                        break;
                }
                break;
            case 1:
                tempHeaderPrt2 = "Summary by Reasons and Actions";
                break;
            case 2:
                tempHeaderPrt2 = "Summary by Day";
                break;
            case 3:
                tempHeaderPrt2 = "Summary by Reason and Day";
                break;
            case 4:
                tempHeaderPrt2 = "Summary by Action and Day";
                break;
        }
        // The header markup is assembled from three pieces: the title cell, the centred date-range
        // cell and the right-aligned subtitle cell.
        tempHeaderPrt1 = "<table width='95%'><tr><td class=label width=30%>" + tempHeaderPrt3 + "</td><td class=label align=center>" +
            tempHeaderPrt1 + "</td><td class=label width=30% align=right>" + tempHeaderPrt2 + "</td>";

        return tempHeaderPrt1;
    }

    /// <summary>
    /// Returns datetotal as text; it is "0" unless the summary branch of btn_search_Click ran
    /// earlier in this request.
    /// </summary>
    protected String DateSummaryTotal()
    {
        return (Convert.ToString(datetotal));
    }

    /// <summary>
    /// Returns datetotalstudents as text, with the same dependence on the summary search in the
    /// current request.
    /// </summary>
    protected String DateSummaryTotalStudents()
    {
        return (Convert.ToString(datetotalstudents));
    }

    /// <summary>
    /// HTML line-broken footer built from the three counters. logrecordcount may come from search()
    /// or from the summary branch, whichever set it last in this request.
    /// </summary>
    protected String SummaryPage1Totals()
    {
        return ("<br />" + "Visit Log records analyzed: " + logrecordcount.ToString() + "<br />"
            + "Visit Log records with no reasons specified: " + lognoreasons.ToString() + "<br />"
            + "Visit Log records with no actions specified: " + lognoactions.ToString());
    }

    protected void LoadVisitLogTimeFormatPrefs()
    {
        const string PREFERENCE_ID = "VisitLogTimeFormat";
        // Reads the saved format under this ID, passing "12" as the second argument, and selects
        // it in the dropdown.
        String strTimeFormat = Common.LoadPreference(PREFERENCE_ID, "12");
        ddl_time.SelectedValue = strTimeFormat;
    }

    protected void SaveVisitLogTimeFormatPrefs()
    {
        const string PREFERENCE_ID = "VisitLogTimeFormat";
        // Saves under the same preference ID that LoadVisitLogTimeFormatPrefs reads, so the two
        // constants must stay equal.
        Common.SavePreference(PREFERENCE_ID, ddl_time.SelectedValue);
    }
}
