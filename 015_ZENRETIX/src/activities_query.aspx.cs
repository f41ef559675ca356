/*
 * Builds student activity compliance reports for an ASP.NET page from MySQL tables. On the first
 * load the page hides the date inputs and result repeaters and fills the commendations list box.
 * Choosing a report in rbl_main shows only the inputs that report uses, resets the sort and header
 * labels, and empties every repeater. The search button then runs that report's queries, binds the
 * result to one repeater, sets the header labels and the print button, and refreshes both update
 * panels. Several reports fetch a full student list and a second list of each student's latest
 * health-history date, then delete or mark students whose latest date is on or after the entered
 * date, so the rows left are students without such a record. Repeater item hooks show a no-data
 * label and bind the nested child repeater for the by-activity commendations view.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GalmeNia;
using TelmeLio;


public partial class activities_query : System.Web.UI.Page
{
    ///////////////////////////////////
    // Upon Page Load
    ///////////////////////////////////
    protected void Page_Load(Object sender, EventArgs e)
        {
        // Runs only on the first request. On postbacks the controls keep their state from view
        // state, so the visibility that the radio and search handlers set is not reset here.
        if (!Page.IsPostBack)
            {
            // The page starts with the not-in-district panel shown. Neither panel is switched
            // anywhere else on this page.
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            // The call takes 10 and its return value is ignored, so any effect comes from inside
            // the call.
            CurrentUserSettings.GetCurrentUserPriv(10);
            // All three date inputs and their picker buttons stay hidden until a report that needs
            // them is chosen in rbl_main.
            lbl_Concussion_date.Visible = false;
            txt_Concussion_date.Visible = false;
            img_btn3.Visible = false;
            lbl_permission_date.Visible = false;
            txt_permission_date.Visible = false;
            img_btn2.Visible = false;
            lbl_physical_date.Visible = false;
            txt_physical_date.Visible = false;
            img_btn1.Visible = false;
            // The list box is hidden even though LoadCommendations fills it below. Only report "5"
            // in rbl_main_OnSelectedIndexChanged makes it visible.
            lbox_commendations.Visible = false;
            rbl_sort.Visible = true;
            lbl_header_permission_date.Visible = false;
            lbl_header_permission_date_data.Visible = false;
            lbl_header_physical_date.Visible = false;
            lbl_header_physical_date_data.Visible = false;
            lbl_header_ConcussionAware_date.Visible = false;
            lbl_header_ConcussionAware_date_data.Visible = false;
            lbl_header_sort.Visible = true;
            // The result repeaters start hidden and printing is disabled. btn_search_Click turns
            // printing on only when its query returns rows.
            rpt_activity.Visible = false;
            rpt_physical.Visible = false;
            btn_print.Enabled = false;

            ///////////////////////////////////
            // Load Commendations
            ///////////////////////////////////
            LoadCommendations();
            }
        }

    ///////////////////////////////////
    // Load commendations
    ///////////////////////////////////
    protected void LoadCommendations()
        {
        // The table name is resolved at run time by SqlTableDefinitions and concatenated directly
        // into the SQL text below.
        string myTablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_Commendations");
        // Rows come back ordered by CommendationName, so the list box shows them alphabetically.
        // AutoSequenceID is selected but is not bound to the list.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , CommendationCode , CommendationName FROM " + myTablename + " ORDER BY CommendationName;");

        // The list shows the name but carries the code as its value. btn_search_Click report "5"
        // escapes that value and matches it with LIKE against the student activity rows.
        lbox_commendations.DataTextField = "CommendationName";
        lbox_commendations.DataValueField = "CommendationCode";
        lbox_commendations.DataSource = dt;
        lbox_commendations.DataBind();
        // Refreshes update_panel_main explicitly, so the newly bound list reaches the browser
        // during a partial postback.
        update_panel_main.Update();
        }

    ///////////////////////////////////
    // Upon main radio box selection
    ///////////////////////////////////
    protected void rbl_main_OnSelectedIndexChanged(object sender, EventArgs e)
        {
        // Each case sets the visibility of every date box, picker button, sort control and the
        // commendation list, so nothing from the previously chosen report stays visible. It also
        // clears all three date boxes, so a date typed for one report is not reused. For example,
        // choosing "4" after "2" shows all three date boxes empty, including the physical date
        // typed for "2".
        switch (rbl_main.SelectedValue)
            {
            ////////////////////////////
            // Activity Compliance
            ////////////////////////////
            case "1" :
                // Activity Compliance takes no dates, because its query compares against the
                // required dates stored per activity and year. Only the sort choice is shown.
                lbl_permission_date.Visible = false;
                txt_permission_date.Visible = false;
                txt_permission_date.Text = "";
                img_btn2.Visible = false;
                lbl_physical_date.Visible = false;
                txt_physical_date.Visible = false;
                txt_physical_date.Text = "";
                img_btn1.Visible = false;
                lbl_Concussion_date.Visible = false;
                txt_Concussion_date.Visible = false;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = false;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                lbl_sort_by.Visible = true;
                pnl_sort.Visible = true;
                rbl_sort.Visible = true;
                pnl_data.Height = 400;
                break;

            ////////////////////////////
            // Physical Exam Compliance
            ////////////////////////////
            case "2" :
                // Physical Exam Compliance shows only the physical date box and its picker,
                // img_btn1. btn_search_Click case "2" parses only txt_physical_date.
                lbl_permission_date.Visible = false;
                txt_permission_date.Visible = false;
                txt_permission_date.Text = "";
                img_btn2.Visible = false;
                lbl_physical_date.Visible = true;
                txt_physical_date.Visible = true;
                txt_physical_date.Text = "";
                img_btn1.Visible = true;
                lbl_Concussion_date.Visible = false;
                txt_Concussion_date.Visible = false;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = false;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                // The sort choice is hidden for this report. rbl_sort is reset to its first item
                // after the switch, so the search uses whatever ordering that item maps to.
                lbl_sort_by.Visible = false;
                pnl_sort.Visible = false;
                rbl_sort.Visible = false;
                pnl_data.Height = 420;
                break;

            ////////////////////////////
            // Parent Permission compliance
            ////////////////////////////
            case "3" :
                // Parent Permission Compliance shows only the permission date box and its picker,
                // img_btn2. This matches btn_search_Click case "3", which parses only
                // txt_permission_date.
                lbl_permission_date.Visible = true;
                txt_permission_date.Visible = true;
                txt_permission_date.Text = "";
                img_btn2.Visible = true;
                lbl_physical_date.Visible = false;
                txt_physical_date.Visible = false;
                txt_physical_date.Text = "";
                img_btn1.Visible = false;
                lbl_Concussion_date.Visible = false;
                txt_Concussion_date.Visible = false;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = false;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                lbl_sort_by.Visible = false;
                pnl_sort.Visible = false;
                rbl_sort.Visible = false;
                pnl_data.Height = 420;
                break;

            ////////////////////////////
            // Physical/Pearent Permission compliance
            ////////////////////////////
            case "4" :
                // Shows all three date boxes, because btn_search_Click case "4" parses the
                // physical, permission and concussion dates together.
                lbl_physical_date.Visible = true;
                txt_physical_date.Visible = true;
                txt_physical_date.Text = "";
                img_btn1.Visible = true;
                lbl_permission_date.Visible = true;
                txt_permission_date.Visible = true;
                txt_permission_date.Text = "";
                img_btn2.Visible = true;
                lbl_Concussion_date.Visible = true;
                txt_Concussion_date.Visible = true;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = true;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                lbl_sort_by.Visible = false;
                pnl_sort.Visible = false;
                rbl_sort.Visible = false;
                pnl_data.Height = 400;
                break;

            ////////////////////////////
            // Special Commendations
            ////////////////////////////
            case "5" :
                lbl_physical_date.Visible = false;
                txt_physical_date.Visible = false;
                txt_physical_date.Text = "";
                img_btn1.Visible = false;
                lbl_permission_date.Visible = false;
                txt_permission_date.Visible = false;
                txt_permission_date.Text = "";
                img_btn2.Visible = false;
                lbl_Concussion_date.Visible = false;
                txt_Concussion_date.Visible = false;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = false;
                // Shows the list only when LoadCommendations found rows; otherwise the
                // none-established label appears instead. Selecting index 0 means SelectedValue
                // and SelectedItem are already set when the search reads them.
                if (lbox_commendations.Items.Count > 0)
                    {
                    lbox_commendations.Visible = true;
                    lbox_commendations.SelectedIndex = 0;
                    lbl_commendations_none_established.Visible = false;
                    }
                else
                    {
                    lbox_commendations.Visible = false;
                    lbl_commendations_none_established.Visible = true;
                    }
                // For commendations the sort choice also picks the layout: "S" binds the flat
                // by-student repeater and "A" binds the activity parent repeater with nested
                // student rows.
                lbl_sort_by.Visible = true;
                pnl_sort.Visible = true;
                rbl_sort.Visible = true;
                pnl_data.Height = 400;
                break;

            ////////////////////////////
            // Concussion Aware compliance
            ////////////////////////////
            case "6" :
                // Concussion Awareness Compliance shows only the concussion date box and its
                // picker, img_btn3, which btn_search_Click case "6" parses.
                lbl_Concussion_date.Visible = true;
                txt_Concussion_date.Visible = true;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = true;
                lbl_permission_date.Visible = false;
                txt_permission_date.Visible = false;
                txt_permission_date.Text = "";
                img_btn2.Visible = false;
                lbl_physical_date.Visible = false;
                txt_physical_date.Visible = false;
                txt_physical_date.Text = "";
                img_btn1.Visible = false;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                lbl_sort_by.Visible = false;
                pnl_sort.Visible = false;
                rbl_sort.Visible = false;
                pnl_data.Height = 420;
                break;

            ////////////////////////////
            // Return to play
            ////////////////////////////
            case "7" :
                // Return to Play needs no inputs, because its query compares record dates with the
                // database server's current date.
                lbl_permission_date.Visible = false;
                txt_permission_date.Visible = false;
                txt_permission_date.Text = "";
                img_btn2.Visible = false;
                lbl_physical_date.Visible = false;
                txt_physical_date.Visible = false;
                txt_physical_date.Text = "";
                img_btn1.Visible = false;
                lbl_Concussion_date.Visible = false;
                txt_Concussion_date.Visible = false;
                txt_Concussion_date.Text = "";
                img_btn3.Visible = false;
                lbox_commendations.Visible = false;
                lbl_commendations_none_established.Visible = false;
                lbl_sort_by.Visible = false;
                pnl_sort.Visible = false;
                rbl_sort.Visible = false;
                pnl_data.Height = 400;
                break;
            }
        // Whichever report was chosen, the header labels from the last search are hidden and the
        // sort is reset to its first item, so old headers never appear beside a different report.
        lbl_header_permission_date.Visible       = false;
        lbl_header_permission_date_data.Visible  = false;
        lbl_header_physical_date.Visible         = false;
        lbl_header_physical_date_data.Visible    = false;
        lbl_header_sort.Visible                  = false;
        lbl_header_report.Visible                = false;
        rbl_sort.SelectedIndex = 0;
        update_panel_main.Update();
    
        // Each repeater is hidden and rebound to an empty string. An empty string enumerates no
        // items, so DataBind clears the rows left from the previous search.
        rpt_activity.Visible               = false;
        rpt_activity.DataSource            = "";
        rpt_activity.DataBind();
        rpt_physical.Visible               = false;
        rpt_physical.DataSource            = "";
        rpt_physical.DataBind();
        rpt_permission.Visible             = false;
        rpt_permission.DataSource          = "";
        rpt_permission.DataBind();
        rpt_three_dates.Visible            = false;
        rpt_three_dates.DataSource         = "";
        rpt_three_dates.DataBind();
        rpt_commendations_byStudent.Visible= false;
        rpt_commendations_byStudent.DataSource = "";
        rpt_commendations_byStudent.DataBind();
        rpt_commendations_byActivity_parent.Visible  = false;
        rpt_commendations_byActivity_parent.DataSource = "";
        rpt_commendations_byActivity_parent.DataBind();
        rpt_ReturnToPlay.Visible = false;
        rpt_ReturnToPlay.DataSource = "";
        rpt_ReturnToPlay.DataBind();
        // Refreshes update_panel_data so the cleared repeaters reach the browser during a partial
        // postback.
        update_panel_data.Update();
        }

    ///////////////////////////////////
    // Upon clicking search button
    ///////////////////////////////////
    protected void btn_search_Click(object sender, EventArgs e)
        {
        // The Students table name is resolved through the year variant and the activity tables
        // through the building-number variant. HealthHistory is a fixed name shared by every query
        // below.
        string Students_Tablename         = SqlTableDefinitions.GetAYearTablename           ("Students");
        string Activities_Student_Tablename = SqlTableDefinitions.GetABuildingNumTablename  ("Activities_Student");
        string Activities_DefsMain_Tablename = SqlTableDefinitions.GetABuildingNumTablename ("Activities_DefsMain");
        string Activities_YearSpecificDefs_Tablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        string HealthHistory_Tablename = "HealthHistory";
        // The school year is read from session state. Convert.ToInt16 turns a missing (null) entry
        // into 0.
        short SchoolYear                  = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        string sort_option                = rbl_sort.SelectedValue;
        string query_sort;
        string header_line;
        // Both orderings sort on the last name with apostrophes removed, so a name written with an
        // apostrophe sorts as if it had none. "A" puts the activity name first and needs a query
        // that defines alias a. Any other value falls back to the student-name order. Each string
        // ends with a semicolon, so it is always appended as the last part of a query.
        switch (sort_option)
            {
            case "S" :
                query_sort                  = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                header_line                 = "Sort by Student Name";
                break;
            case "A" :
                query_sort                  = "ORDER BY a.ActivityName, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                header_line                 = "Sort by Activity Name";
                break;
            default :
                query_sort                  = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                header_line                 = "Sort by Student Name";
                break;
            }

        // When the user is not logged into the district, every student query gets an extra clause
        // that limits s.DbBuildingNumber to the current building's lic_Number. The clause begins
        // with AND and ends with a space, so it must be placed right after another WHERE condition
        // and before GROUP BY or ORDER BY.
        bool main_indistrict                = Lic_Specs.LoggedIntoDistrict();

        string where_building_specific      = "";
        if (!main_indistrict)
            {
            where_building_specific         = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }

        string rbl_value                    = rbl_main.SelectedValue;
        // Starts as an empty table so the Rows.Count check after the switch still works for the
        // default case and when report "5" stops early.
        DataTable dt                        = new DataTable();
        string report_line1                 = "";
        switch (rbl_value)
            {
            ///////////////////////////////////
            // Participation Eligibility Status
            ///////////////////////////////////
            case "1" :
                // Produces one row per student, year and activity because of the GROUP BY. Each
                // compliance column reads 'Not Required' when the activity's year-specific
                // required date is NULL. Otherwise HasPhysical shows the latest physical-type
                // record date, or 'Not Taken' if there is none. HasPermission and
                // HasConcussionAware give Y only when the latest record is on or after the
                // required date. For example, a latest physical one day before ysd.PhysicalDate
                // shows that date followed by ' (Early)'. MAX collapses a student's several
                // records of one type to the latest.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                "s.Grade , " +
                "a.ActivityName , " +

                "(CASE " +
                "WHEN ysd.PhysicalDate IS NULL THEN 'Not Required' " +
                "ELSE (CASE " +
                        "WHEN MAX(h1.Date) IS NULL THEN 'Not Taken' " +
                        "ELSE (CASE " +
                                "WHEN MAX(h1.Date) < ysd.PhysicalDate THEN CONCAT(MAX(h1.Date),' (Early)') " +
                                "ELSE MAX(h1.Date) " +
                              "END) " +
                        "END) " +
                    "END) AS HasPhysical , " +

                "(CASE " +
                "WHEN ysd.ParentPermDate IS NULL THEN 'Not Required' " +
                "ELSE (CASE " +
                        "WHEN MAX(h2.Date) IS NULL THEN 'N' " +
                        "ELSE (CASE " +
                                "WHEN MAX(h2.Date) < ysd.ParentPermDate THEN 'N' " +
                                "ELSE 'Y' " +
                              "END) " +
                        "END) " +
                    "END) AS HasPermission , " +

                "(CASE " +
                "WHEN ysd.ConcussionAwareDate IS NULL THEN 'Not Required' " +
                "ELSE (CASE " +
                        "WHEN MAX(h3.Date) IS NULL THEN 'N' " +
                        "ELSE (CASE " +
                                "WHEN MAX(h3.Date) < ysd.ConcussionAwareDate THEN 'N' " +
                                "ELSE 'Y' " +
                              "END) " +
                        "END) " +
                    "END) AS HasConcussionAware " +

            "FROM " + Students_Tablename + " s " +
            "JOIN " + Activities_Student_Tablename + " sa ON s.StuRefNum = sa.StuRefNum " +
            "JOIN " + Activities_DefsMain_Tablename + " a ON sa.ActivityCodeSequenceID = a.AutoSequenceID " +
            "LEFT JOIN " + Activities_YearSpecificDefs_Tablename + " ysd ON ysd.ActivityCodeSequenceId=sa.ActivityCodeSequenceId " +
            "LEFT JOIN " + HealthHistory_Tablename + " h1 ON s.StuRefNum = h1.StuRefNum AND h1.RecordType IN (8,27,28,29) " +
            "LEFT JOIN " + HealthHistory_Tablename + " h2 ON s.StuRefNum = h2.StuRefNum AND h2.RecordType = 13 " +
            "LEFT JOIN " + HealthHistory_Tablename + " h3 ON s.StuRefNum = h3.StuRefNum AND h3.RecordType = 30 " +
            "WHERE s.Grade <> 98 " +
            "AND sa.Year = " + SchoolYear.ToString(CultureInfo.InvariantCulture) + " " +
            "AND ysd.SchoolYear = " + SchoolYear.ToString(CultureInfo.InvariantCulture) + " " +
            where_building_specific +
            "GROUP BY sa.StuRefNum,sa.Year,sa.ActivityCodeSequenceID " +
            query_sort);
                
                // Binds the aggregated rows as they are. The other compliance reports instead
                // build their result row by row in C#.
                rpt_activity.DataSource             = dt;
                rpt_activity.DataBind();
                rpt_activity.Visible                = true;
                report_line1                        = "Activity Compliance";
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = false;
                lbl_header_permission_date_data.Visible = false;
                lbl_header_physical_date.Visible    = false;
                lbl_header_physical_date_data.Visible = false;
                lbl_header_ConcussionAware_date.Visible = false;
                lbl_header_ConcussionAware_date_data.Visible = false;
                lbl_header_sort.Visible             = true;
                break;

            ///////////////////////////////////
            // Physical Exam Compliance
            ///////////////////////////////////
            case "2" :
                // physical_all holds every student in scope, in query_sort order. dt, queried
                // next, holds only students who have at least one health-history record of the
                // physical types, along with the latest such date. The loop below removes those
                // students from physical_all when that latest date is on or after the entered
                // date. What is left is students with no such record or only older ones.
                DataTable physical_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                    "s.Grade , " +
                    "s.StuRefNum " +
                 "FROM " + Students_Tablename + " s " +
                 "WHERE s.Grade <> 98 " +
                    where_building_specific +
                 query_sort);

                // Do this since sql does not support ordering grouped by 
                // data, so use the max function for the group by, but ignore 
                // its results; See here: 
                // https://www.w3resource.com/sql/select-statement/queries-with-order-by-3.php
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "s.StuRefNum , " +
                     "MAX(hh.Date) AS LatestDate " +
                 "FROM " + Students_Tablename + " s " +
                 "LEFT JOIN " + HealthHistory_Tablename + " hh ON s.StuRefNum = hh.StuRefNum " + 
                 "WHERE hh.StuRefNum IS NOT NULL " +
                     "AND hh.RecordType IN (8,27,28,29) " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                  "GROUP BY hh.StuRefnum " +
                     query_sort);

                // Tracks whether any row was deleted, so AcceptChanges runs only when there is
                // something to commit.
                bool physical_found_one                            = false;
                // The typed date is first passed through Common_thread_safe.ReformatDateForMySQL,
                // then parsed, so parsing depends on the text that call returns.
                DateTime physical_date                             = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_physical_date.Text));
                for (int i=0; i<dt.Rows.Count; i++)
                    {
                    DateTime data_date                             = Convert.ToDateTime(dt.Rows[i]["LatestDate"]);
                    // CompareTo returns 0 or less when the entered date is on or before the
                    // student's latest record. For example, if both are the same day the result is
                    // 0 and the student is removed; if the entered date is one day later the
                    // result is 1 and the student stays in the report.
                    if (physical_date.CompareTo(data_date) <= 0)
                        {
                        uint StuRefNum                             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                        // Find the row with matching StuRefNum in the entire/original datatable and delete it from there
                        int jj;
                        // Searches physical_all linearly for each qualifying student and stops at
                        // the first match. Deleted rows are skipped because reading a field from a
                        // deleted DataRow throws.
                        for (jj=0; jj < physical_all.Rows.Count; jj++)
                            {
                            if (physical_all.Rows[jj].RowState != DataRowState.Deleted)
                                {
                                if (Convert.ToUInt32(physical_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                    {
                                    physical_all.Rows[jj].Delete();
                                    physical_found_one             = true;
                                    break;
                                    }
                                }
                            }
                        // jj equals Count only when the loop ran to the end without a break, which
                        // means no live row had this StuRefNum.
                        if (jj == physical_all.Rows.Count)
                            {
                            SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                            }
                        }
                    }
                if (physical_found_one)
                    {
                    // Commits the deletions so the removed rows are physically gone from the table
                    // before it is bound.
                    physical_all.AcceptChanges();
                    }
                
                rpt_physical.DataSource             = physical_all;
                rpt_physical.DataBind();
                rpt_physical.Visible                = true;
                report_line1                        = "Physical Exam Compliance";
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = false;
                lbl_header_permission_date_data.Visible = false;
                lbl_header_physical_date.Visible    = true;
                lbl_header_physical_date_data.Visible = true;
                // The header echoes the date exactly as typed, not the reformatted value used for
                // the comparison.
                lbl_header_physical_date_data.Text  = txt_physical_date.Text;
                lbl_header_ConcussionAware_date.Visible = false;
                lbl_header_ConcussionAware_date_data.Visible = false;
                lbl_header_sort.Visible             = false;
                break;

            ///////////////////////////////////
            // Parent Permission Compliance
            ///////////////////////////////////
            case "3" :
                // Follows the same two-query pattern as the physical report, but uses RecordType
                // 13 records compared against the permission date, and deletes students whose
                // latest such record is on or after it.
                DataTable permission_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                    "s.Grade , " +
                    "s.StuRefNum " +
                 "FROM " + Students_Tablename + " s " +
                 "WHERE s.Grade <> 98 " +
                    where_building_specific +
                 query_sort);

                // Do this since sql does not support ordering grouped by data, 
                // so use the max function for the group by, but ignore its 
                // results; See here: 
                // https://www.w3resource.com/sql/select-statement/queries-with-order-by-3.php
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "s.StuRefNum , " +
                     "MAX(hh.Date) AS LatestDate " +
                 "FROM " + Students_Tablename + " s " +
                 "LEFT JOIN " + HealthHistory_Tablename + " hh ON s.StuRefNum = hh.StuRefNum " + 
                 "WHERE hh.StuRefNum IS NOT NULL " +
                     "AND hh.RecordType = 13 " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                  "GROUP BY hh.StuRefnum " +
                     query_sort);

                // Set when at least one permission row is deleted, so that AcceptChanges runs only
                // when needed.
                bool permission_found_one                          = false;
                DateTime permission_date                           = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_permission_date.Text));
                for (int i=0; i<dt.Rows.Count; i++)
                    {
                    DateTime data_date                             = Convert.ToDateTime(dt.Rows[i]["LatestDate"]);
                    // Uses the same rule as the physical report: the student is removed when the
                    // entered date is the same day as the latest RecordType 13 date or earlier.
                    if (permission_date.CompareTo(data_date) <= 0)
                        {
                        uint StuRefNum                             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                        // Find the row with matching StuRefNum in the entire/original datatable and delete it from there
                        int jj;
                        for (jj=0; jj < permission_all.Rows.Count; jj++)
                            {
                            // Deleted rows must be skipped, because reading StuRefNum from a
                            // deleted row would throw.
                            if (permission_all.Rows[jj].RowState != DataRowState.Deleted)
                                {
                                if (Convert.ToUInt32(permission_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                    {
                                    permission_all.Rows[jj].Delete();
                                    permission_found_one           = true;
                                    break;
                                    }
                                }
                            }
                        if (jj == permission_all.Rows.Count)
                            {
                            SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                            }
                        }
                    }
                if (permission_found_one)
                    {
                    // Commits the deletions before permission_all is bound to rpt_permission.
                    permission_all.AcceptChanges();
                    }
                
                rpt_permission.DataSource           = permission_all;
                rpt_permission.DataBind();
                rpt_permission.Visible              = true;
                report_line1                        = "Parent Permission Compliance";
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = true;
                lbl_header_permission_date_data.Visible = true;
                lbl_header_permission_date_data.Text = txt_permission_date.Text;
                lbl_header_physical_date.Visible    = false;
                lbl_header_physical_date_data.Visible = false;
                lbl_header_ConcussionAware_date.Visible = false;
                lbl_header_ConcussionAware_date_data.Visible = false;
                lbl_header_sort.Visible             = false;
                break;

            ///////////////////////////////////
            // Physical Exam/Parent Permission/Concussion Awareness Compliance
            ///////////////////////////////////
            case "4" :
                // Each student starts with '____' in all three status columns. Any column left at
                // '____' after the loop below means that requirement has no record dated on or
                // after the entered date.
                DataTable three_dates_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "'____' AS HasPhysical , " +
                     "'____' AS HasPermission , " +
                     "'____' AS HasConcussionAware , " +
                     "s.StuRefNum " +
                 "FROM " + Students_Tablename + " s " +
                 "WHERE s.Grade <> 98 " +
                     where_building_specific +
                     query_sort);

                // Groups by both student and record type, so a student can return several rows.
                // For example, a student with records of types 8 and 28 gets two rows, and both
                // set HasPhysical.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "hh.RecordType , " +
                     "s.StuRefNum , " +
                     "MAX(hh.Date) AS LatestDate " +   // Do this since sql does not support ordering grouped by data, so use the max function for the group by, but ignore its results; See here: https://www.w3resource.com/sql/select-statement/queries-with-order-by-3.php
                 "FROM " + Students_Tablename + " s " +
                 "LEFT JOIN " + HealthHistory_Tablename + " hh ON s.StuRefNum = hh.StuRefNum " +
                 "WHERE hh.StuRefNum IS NOT NULL " +
                     "AND (hh.RecordType IN (8,27,28,29) OR hh.RecordType = 13 OR hh.RecordType = 30) " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                 "GROUP BY hh.StuRefnum, hh.RecordType " +
                     query_sort);

                // Records whether any column was set to "Yes". The row-deletion pass below runs
                // only when at least one was.
                bool three_found_one                               = false;
                // All three boxes are parsed, so this report relies on all three dates being
                // entered. rbl_main case "4" shows all three boxes for that reason.
                DateTime physical_date_compliance                  = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_physical_date.Text));
                DateTime permission_date_compliance                = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_permission_date.Text));
                DateTime concussion_date_compliance                = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_Concussion_date.Text));
                for (int i=0; i<dt.Rows.Count; i++)
                    {
                    DateTime data_date                             = Convert.ToDateTime(dt.Rows[i]["LatestDate"]);
                    short RecordType                               = Convert.ToInt16(dt.Rows[i]["RecordType"]);
                    // Routes each grouped row to the status column its record type feeds. The four
                    // physical types share one column.
                    switch (RecordType)
                        {
                        case 8 :
                        case 27 :
                        case 28 :
                        case 29 :
                            // Marks "Yes" when the entered physical date is on or before this
                            // record type's latest date. Otherwise the placeholder stays.
                            if (physical_date_compliance.CompareTo(data_date) <= 0)
                                {
                                uint StuRefNum             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                                // Find the row with matching StuRefNum in the entire/original datatable and update its data there
                                int jj;
                                // There is no deleted-row check here, because no rows are deleted
                                // until after this loop has finished.
                                for (jj=0; jj < three_dates_all.Rows.Count; jj++)
                                    {
                                    if (Convert.ToUInt32(three_dates_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                        {
                                        three_dates_all.Rows[jj]["HasPhysical"] = "Yes";
                                        three_found_one        = true;
                                        break;
                                        }
                                    }
                                if (jj == three_dates_all.Rows.Count)
                                    {
                                    SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                                    }
                                }
                            break;
                        case 13 :
                            // Checks the permission record against the entered permission date. If
                            // it meets the date, HasPermission is marked "Yes".
                            if (permission_date_compliance.CompareTo(data_date) <= 0)
                                {
                                uint StuRefNum             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                                // Find the row with matching StuRefNum in the entire/original datatable and update its data there
                                int jj;
                                for (jj=0; jj < three_dates_all.Rows.Count; jj++)
                                    {
                                    if (Convert.ToUInt32(three_dates_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                        {
                                        three_dates_all.Rows[jj]["HasPermission"] = "Yes";
                                        three_found_one        = true;
                                        break;
                                        }
                                    }
                                if (jj == three_dates_all.Rows.Count)
                                    {
                                    SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                                    }
                                }
                            break;
                        case 30 :   // 30 = Concussion Awareness form
                            // Checks the type-30 record against the concussion date; meeting it
                            // marks HasConcussionAware "Yes".
                            if (concussion_date_compliance.CompareTo(data_date) <= 0)
                                {
                                uint StuRefNum             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                                // Find the row with matching StuRefNum in the entire/original datatable and update its data there
                                int jj;
                                for (jj=0; jj < three_dates_all.Rows.Count; jj++)
                                    {
                                    if (Convert.ToUInt32(three_dates_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                        {
                                        three_dates_all.Rows[jj]["HasConcussionAware"] = "Yes";
                                        three_found_one        = true;
                                        break;
                                        }
                                    }
                                if (jj == three_dates_all.Rows.Count)
                                    {
                                    SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                                    }
                                }
                            break;
                        default :
                            // This branch is reached only if the query returns a record type
                            // outside the list in its WHERE clause.
                            SqlGenericFunctions.PromptProgrammer("Invalid expected record value of " + RecordType + " HERE.");
                            break;
                        }
                    }
                // Deletes only the students whose three columns are all "Yes". For example, "Yes",
                // "Yes", '____' stays in the report because the concussion form is missing.
                if (three_found_one)
                    {
                    for (short ii = 0; ii < three_dates_all.Rows.Count; ii++)
                        {
                        if (three_dates_all.Rows[ii].RowState != DataRowState.Deleted)
                            {
                            string has_physical  = Convert.ToString(three_dates_all.Rows[ii]["HasPhysical"]);
                            string has_permission= Convert.ToString(three_dates_all.Rows[ii]["HasPermission"]);
                            string has_awareness = Convert.ToString(three_dates_all.Rows[ii]["HasConcussionAware"]);
                            if (has_physical == "Yes" && has_permission == "Yes" && has_awareness == "Yes")
                                {
                                three_dates_all.Rows[ii].Delete();
                                }
                            }
                        }
                    // Commits the deletions so that only the students who are missing something
                    // remain to be bound.
                    three_dates_all.AcceptChanges();
                    }
                
                rpt_three_dates.DataSource          = three_dates_all;
                rpt_three_dates.DataBind();
                rpt_three_dates.Visible             = true;
                report_line1                        = "Physical Exam/Parent Permission/Concussion Awareness Compliance";
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = true;
                lbl_header_permission_date_data.Visible = true;
                // Echoes all three typed dates into the header, because this report is judged
                // against all three of them.
                lbl_header_permission_date_data.Text= txt_permission_date.Text;
                lbl_header_physical_date.Visible    = true;
                lbl_header_physical_date_data.Visible = true;
                lbl_header_physical_date_data.Text  = txt_physical_date.Text;
                lbl_header_ConcussionAware_date.Visible = true;
                lbl_header_ConcussionAware_date_data.Visible = true;
                lbl_header_ConcussionAware_date_data.Text = txt_Concussion_date.Text;
                lbl_header_sort.Visible             = false;
                break;

            ///////////////////////////////////
            // Special Commendations
            ///////////////////////////////////
            case "5" :
                // With no commendations loaded, nothing is queried and dt stays empty. Printing is
                // then disabled, and the header text becomes the empty report_line1.
                if (lbox_commendations.Items.Count <= 0)
                    {
                    break;
                    }
                // The selected code is escaped because it is placed inside a quoted LIKE pattern.
                // The surrounding % signs let it match anywhere within
                // sa.CommendationCodeSequenceId.
                string commendation_code            = MySqlHelper.EscapeString(lbox_commendations.SelectedValue);
                // Returns one row per student and activity with the given commendation, in the
                // current year, for active activities. ActivityId is the column that links these
                // rows to dt_activities.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                    "s.Grade , " +
                    "a.ActivityName , " +
                    "a.AutoSequenceId AS ActivityId " +
                 "FROM " + Activities_Student_Tablename + " sa " +
                 "JOIN " + Students_Tablename + " s ON s.StuRefNum = sa.StuRefNum " +
                 "JOIN " + Activities_DefsMain_Tablename + " a ON sa.ActivityCodeSequenceID = a.AutoSequenceID " +
                 "JOIN " + Activities_YearSpecificDefs_Tablename + " a_ysd ON a_ysd.ActivityCodeSequenceID = sa.ActivityCodeSequenceID " +
                 "WHERE sa.CommendationCodeSequenceId  LIKE '%" + commendation_code + "%' " +
                     "AND sa.Year = " + SchoolYear.ToString(CultureInfo.InvariantCulture) + " " +
                     "AND a_ysd.IsActive = 1 " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                 query_sort);

                // Lists the distinct activities that have matching students, using the same
                // filters as dt. This table becomes the parent in the by-activity view.
                DataTable dt_activities = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT a.AutoSequenceId AS ActivityId ,    " +
                    "a.ActivityName " +
                 "FROM " + Activities_Student_Tablename + " sa " +
                 "JOIN " + Students_Tablename + " s ON s.StuRefNum = sa.StuRefNum " +
                 "JOIN " + Activities_DefsMain_Tablename + " a ON sa.ActivityCodeSequenceID = a.AutoSequenceID " +
                 "JOIN " + Activities_YearSpecificDefs_Tablename + " a_ysd ON a_ysd.ActivityCodeSequenceID = sa.ActivityCodeSequenceID " +
                 "WHERE sa.CommendationCodeSequenceId LIKE '%" + commendation_code + "%' " +
                     "AND sa.Year = " + SchoolYear.ToString(CultureInfo.InvariantCulture) + " " +
                     "AND a_ysd.IsActive = 1 " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                 query_sort);
                // The sort choice picks the layout: "S" uses a flat student list, and "A" uses
                // activity groups that each contain their students.
                if (rbl_sort.SelectedValue == "S")
                    {
                    rpt_commendations_byStudent.DataSource = dt;
                    rpt_commendations_byStudent.DataBind();
                    rpt_commendations_byStudent.Visible = true;
                    rpt_commendations_byActivity_parent.Visible = false;
                    }
                else if (rbl_sort.SelectedValue == "A")
                    {
                    // The two tables are put into one DataSet so that a DataRelation can link
                    // Activities.ActivityId to Students.ActivityId.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt_activities);
                    ds.Tables[0].TableName = "Activities";

                    ds.Tables.Add(dt);
                    ds.Tables[1].TableName = "Students";

                    // By default this relation also adds constraints, so ActivityId must be unique
                    // in the parent table and every student row's ActivityId must exist there. The
                    // name "students_per_activity" must match the one passed to CreateChildView in
                    // rpt_commendations_byActivity_parent_ItemDataBound.
                    DataRelation dr = new DataRelation("students_per_activity", ds.Tables[0].Columns["ActivityId"], ds.Tables[1].Columns["ActivityId"]);
                    ds.Relations.Add(dr);

                    // Binding the DefaultView makes each item's DataItem a DataRowView, which the
                    // ItemDataBound handler casts in order to create the child view.
                    rpt_commendations_byActivity_parent.DataSource = ds.Tables[0].DefaultView;
                    rpt_commendations_byActivity_parent.DataBind();
                    rpt_commendations_byActivity_parent.Visible = true;
                    rpt_commendations_byStudent.Visible = false;
                    }
                else
                    {
                    SqlGenericFunctions.PromptProgrammer("Invalid sort option of " + rbl_sort.SelectedValue + ".");
                    }
                
                // Reads the selected commendation's display name. rbl_main case "5" selected index
                // 0, so an item is selected whenever the list has items.
                string report_line_2                = lbox_commendations.SelectedItem.Text;
                report_line1                        = "Special Commendation: " + report_line_2;
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = false;
                lbl_header_permission_date_data.Visible = false;
                lbl_header_physical_date.Visible    = false;
                lbl_header_physical_date_data.Visible = false;
                lbl_header_ConcussionAware_date.Visible = false;
                lbl_header_ConcussionAware_date_data.Visible = false;
                lbl_header_sort.Visible             = true;
                break;

            ///////////////////////////////////
            // Concussion Awareness Compliance
            ///////////////////////////////////
            case "6" :
                
                // Do this since sql does not support ordering grouped by data, so use the max function for the group by, but ignore its results; See here: https://www.w3resource.com/sql/select-statement/queries-with-order-by-3.php
                DataTable return_to_play_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "s.StuRefNum " +
                 "FROM " + Students_Tablename + " s " +
                 "WHERE s.Grade <> 98 " +
                     where_building_specific +
                 query_sort);

                // Uses the same two-query pattern as the physical report, applied to RecordType 30
                // records and the concussion date. Students whose latest type-30 record is on or
                // after that date are deleted from return_to_play_all.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                     "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                     "s.Grade , " +
                     "s.StuRefNum , " +
                     "MAX(hh.Date) AS LatestDate " +
                 "FROM " + Students_Tablename + " s " +
                 "LEFT JOIN " + HealthHistory_Tablename + " hh ON s.StuRefNum = hh.StuRefNum " +
                 "WHERE hh.StuRefNum IS NOT NULL " +
                     "AND hh.RecordType = 30 " +
                     "AND s.Grade <> 98 " +
                     where_building_specific +
                 "GROUP BY hh.StuRefnum " +
                 query_sort);

                bool return_found_one                              = false;
                // Parses the concussion date box, which rbl_main case "6" shows and clears.
                DateTime return_date                               = Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(txt_Concussion_date.Text));
                for (int i=0; i<dt.Rows.Count; i++)
                    {
                    DateTime data_date                             = Convert.ToDateTime(dt.Rows[i]["LatestDate"]);
                    // Same rule as the other reports: entered date on or before the latest record
                    // date means the student is removed.
                    if (return_date.CompareTo(data_date) <= 0)
                        {
                        uint StuRefNum                             = Convert.ToUInt32(dt.Rows[i]["StuRefNum"]);
                        // Find the row with matching StuRefNum in the entire/original datatable and delete it from there
                        int jj;
                        for (jj=0; jj < return_to_play_all.Rows.Count; jj++)
                            {
                            if (return_to_play_all.Rows[jj].RowState != DataRowState.Deleted)
                                {
                                if (Convert.ToUInt32(return_to_play_all.Rows[jj]["StuRefNum"]) == StuRefNum)
                                    {
                                    return_to_play_all.Rows[jj].Delete();
                                    return_found_one               = true;
                                    break;
                                    }
                                }
                            }
                        if (jj == return_to_play_all.Rows.Count)
                            {
                            SqlGenericFunctions.PromptProgrammer("Unable to find matching StuRefNum " + StuRefNum + ".");
                            }
                        }
                    }
                if (return_found_one)
                    {
                    // Commits the deletions before the table is bound.
                    return_to_play_all.AcceptChanges();
                    }
                
                // The result is bound to rpt_permission, the same repeater that report "3" uses.
                rpt_permission.DataSource           = return_to_play_all;
                rpt_permission.DataBind();
                rpt_permission.Visible              = true;
                report_line1                        = "Concussion Awareness Compliance";
                lbl_header_report.Visible           = true;
                lbl_header_permission_date.Visible  = false;
                lbl_header_permission_date_data.Visible = false;
                lbl_header_physical_date.Visible    = false;
                lbl_header_physical_date_data.Visible = false;
                lbl_header_ConcussionAware_date.Visible = true;
                lbl_header_ConcussionAware_date_data.Visible = true;
                lbl_header_ConcussionAware_date_data.Text = txt_Concussion_date.Text;
                lbl_header_sort.Visible             = false;
                break;

            ///////////////////////////////////
            // Return to Play
            ///////////////////////////////////
            case "7" :
                // Lists students with a RecordType 39 record dated today or later, using the
                // database server's current date. GROUP BY gives one row per student, and rows are
                // ordered by record date first and then by name.
                string HealthTablename = "HealthHistory";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT DISTINCT " +
                    "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                    "s.Grade , hh.Date " +
                 "FROM " + HealthTablename + " hh " +
                 "JOIN " + Students_Tablename + " s ON s.StuRefNum = hh.StuRefNum " +
                 "WHERE hh.RecordType = '39' " +
                     "AND hh.Date>=DATE(now()) " +
                     where_building_specific +
                 "GROUP BY hh.StuRefNum " +
                 "ORDER BY hh.Date, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName DESC;");

                rpt_ReturnToPlay.DataSource = dt;
                rpt_ReturnToPlay.DataBind();
                rpt_ReturnToPlay.Visible = true;
                report_line1 = "Return to Play/Participate";
                lbl_header_report.Visible = true;
                lbl_header_permission_date.Visible = false;
                lbl_header_permission_date_data.Visible = false;
                lbl_header_physical_date.Visible = false;
                lbl_header_physical_date_data.Visible = false;
                lbl_header_ConcussionAware_date.Visible = false;
                lbl_header_ConcussionAware_date_data.Visible = false;
                lbl_header_sort.Visible = false;
                break;

            default :
                break;
            }

        // Printing is enabled only when dt has rows. For reports 2, 3, 4 and 6, dt holds the
        // health-history query rather than the table shown, so the button follows that query's row
        // count.
        if (dt.Rows.Count > 0)
            {
            btn_print.Enabled               = true;
            }
        else
            {
            btn_print.Enabled               = false;
            }
        // header_line is set for every report, but lbl_header_sort is visible only for the reports
        // that allowed a sort choice.
        lbl_header_report.Text              = report_line1;
        lbl_header_sort.Text                = header_line;
        // Both panels are refreshed because this handler changes controls in each of them.
        update_panel_data.Update();
        update_panel_main.Update();
        }
        
    protected void rpt_main_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
        // Items has been filled by the time the footer binds, so a count below 1 means the data
        // source had no rows. For example, a repeater bound to an empty source shows lbl_no_data
        // in its footer. The footer template must contain that label, or FindControl returns null.
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
            {
            ((Label)e.Item.FindControl("lbl_no_data")).Visible      = true;
            }
        }
    
    protected void rpt_commendations_byActivity_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
        // Calls the shared handler first, so the parent repeater also shows its no-data footer.
        rpt_main_ItemDataBound(sender, e);
        
        // Only data items carry a DataRowView. Header and footer items have no DataItem, so the
        // child repeater is bound for data rows only. Each child receives the Students rows whose
        // ActivityId matches this activity through the students_per_activity relation.
        if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
            ((Repeater)e.Item.FindControl("rpt_commendations_byActivity_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("students_per_activity");
            ((Repeater)e.Item.FindControl("rpt_commendations_byActivity_child")).DataBind();
            }
        }
    }
