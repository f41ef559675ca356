/*
 * Builds a breakfast and lunch claims edit check for one pricing group, one span of school days,
 * and either one building or all buildings. Page_Load fills the selectors and restores the saved
 * attendance factor. btn_search_Click turns the selections into three SQL queries: meal
 * transactions in the span, earlier eligibility transactions, and per-student daily attendance. It
 * then marks special-day halves through CalcAttendanceSpecialDays, stamps each student's
 * eligibility status by date, and works out an average daily attendance with per-grade rows from
 * CalcBuildingSpecialDays. GetBreakfastNumbers and GetLunchNumbers count eligible and served
 * students per serving day and pass their totals through hidden fields that the repeaters'
 * ItemDataBound handlers copy into the footers, so those fields must be set before each repeater
 * is bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.Web.UI.HtmlControls;
using ZENRETIXUtilities;
using TelmeLio;
using RalraTo;
using ZENRETIXPriv;
using PrireTia;
using SelroTro;
using SolviVex;
using GalmeNia;
using RalraTo_thread_safe;

public partial class lunch_claims_edit_check : System.Web.UI.Page
{
    /// <summary>
    /// Page load loads the building, pricing group and day dropdowns, the attendance factor and the report defaults.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs on the first request only. Later postbacks keep the dropdown selections,
        // checkbox states and factor text from view state, so btn_search_Click reads what the user
        // picked rather than fresh defaults.
        if (!this.Page.IsPostBack)
        {
            // The privilege lookup for this page runs before any dropdown is filled or any query
            // is made.
            CurrentUserSettings.GetCurrentUserPriv(9);

            //AsyncPostBackTimeout
            ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 600;

            //get building list    
            ddl_building.Items.Add(new ListItem("All", "0"));
            //get building list    
            Int16 buildingCount = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // One entry is added per licensed building, using the count kept in session. The text
            // is "number - name" and the value is the building number string, which
            // btn_search_Click converts with Convert.ToInt32 and splices into the building filter.
            // The "All" entry added above has value "0", which the search treats as no building
            // filter. After the loop the entry whose value is "000" is removed, and the selection
            // is restored from the session's building index.
            for (int i = 0; i < buildingCount; i++)
            {
                // GetABuildingSpecsByIndex is called three times with the same index. The first
                // two calls build the display text and the third supplies the value.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
                
            }
            //remove all building
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));
            //set default
            ddl_building.SelectedIndex = Convert.ToInt32(Session["buildingIndex"]);

            // In a district login the building selector placeholder is made visible and the data
            // panel is set to 530 pixels. Otherwise the selector stays as declared and the panel
            // gets 550.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                ph_building.Visible = true;
                pnl_data.Height = 530;
            }
            else
            {
                pnl_data.Height = 550;
            }

            //load dropdowns
            LoadPricingGroups();

            
            //load day dropdowns
            LoadDays();

            //attendance factor
            txt_attendance_factor.Text = Common.LoadPreference( Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1, "LunchClaimsEditCheck_AttFactor", "93.50");

            //checkboxes
            cb_breakfast.Checked = true;
            // The attendance factor above is read for the session's school year plus one, under
            // the same key that btn_search_Click saves to after each search, with "93.50" as the
            // text used when nothing is stored. The last factor used therefore comes back on the
            // next visit. Both meal reports start ticked.
            cb_lunch.Checked = true;
            // The client-side CheckBoxChanges function runs on each click, and its return value
            // decides whether the click goes through in the browser.
            cb_breakfast.Attributes.Add("onclick", "return CheckBoxChanges();");
            cb_lunch.Attributes.Add("onclick", "return CheckBoxChanges();");

            //reports
            ph_breakfast.Visible = false;
            // The report placeholders, the per-grade attendance details and their asterisks start
            // hidden. btn_search_Click resets these same controls at the start of every run and
            // shows only the parts it fills.
            ph_lunch.Visible = false;
            btn_print.Enabled = true;
            ph_ADA_breakfast.Visible = false;
            lbl_ADA_breakfast_asterisk.Visible = false;
            ph_ADA_lunch.Visible = false;
            lbl_ADA_lunch_asterisk.Visible = false;
        }
    }


    /// <summary>
    /// Load the day information from the database.
    /// </summary>
    protected void LoadDays()
    {
        // Both date dropdowns are bound to the same day table. DayNumber is the value, used for
        // the day-number range filters, and DayName is the text, which btn_search_Click and the
        // report methods parse back into a date.
        DataTable dt_days = Common.LoadDays();
        ddl_date_from.DataValueField = "DayNumber";
        ddl_date_from.DataTextField = "DayName";
        ddl_date_from.DataSource = dt_days;
        ddl_date_from.DataBind();

        ddl_date_to.DataValueField = "DayNumber";
        ddl_date_to.DataTextField = "DayName";
        ddl_date_to.DataSource = dt_days;
        ddl_date_to.DataBind();

        // When days exist, the span defaults to roughly the last month ending today. An empty day
        // table instead disables the search.
        if (dt_days.Rows.Count > 0)
        {
            // The start is today minus one calendar month plus one day. On the 15th of a month
            // this gives the 16th of the previous month. AddMonths clamps to the end of a shorter
            // month, so on the 31st following a 30-day month it gives the 30th, and adding a day
            // lands on the 1st of the current month.
            DateTime current_date = DateTime.Now.Date;
            DateTime last_month = current_date.AddMonths(-1);
            DateTime first_day_last_month = last_month.AddDays(1);
            // The date is written as month/day/year without leading zeros and passed to
            // FindClosestDayNumber with true. The returned day number is set as the selected
            // value, so it has to be one of the bound DayNumber values.
            string previous_month_first_day = first_day_last_month.Month.ToString() + "/" + first_day_last_month.Day.ToString() + "/" + first_day_last_month.Year.ToString();
            string previous_month_first_day_dn = Common.FindClosestDayNumber(previous_month_first_day, true).ToString();
            ddl_date_from.SelectedValue = previous_month_first_day_dn;

            // The end of the span uses the same lookup for today's date.
            string current_date_string = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            string to_date_dn = Common.FindClosestDayNumber(current_date_string, true).ToString();
            ddl_date_to.SelectedValue = to_date_dn;
        }
        else
        {
            // Without any defined days the search button is disabled and greyed. The shared
            // no-days message is shown in red, so btn_search_Click cannot run against an empty
            // calendar.
            this.btn_search.Enabled = false;
            this.btn_search.ForeColor = Color.Gray;

            //if no dates are defined create a warning message
            lbl_no_days_warning.Text = Attendance_thread_safe.NoDaysDefinedErrorMessage;
            lbl_no_days_warning.Enabled = true;
            lbl_no_days_warning.ForeColor = Color.Red;
        }
    }

    /// <summary>
    /// Loads the pricing groups.
    /// </summary>
    protected void LoadPricingGroups()
    {
        // PricingGroupID becomes the value. btn_search_Click uses it both to filter meal
        // transactions by PriceGroup and to fetch the group's grade range, and the report headers
        // print the group description. The first group is preselected.
        DataTable dt_pricing_groups = Lunch.LoadPricingGroups();
        ddl_price_groups.DataValueField = "PricingGroupID";
        ddl_price_groups.DataTextField = "GroupDescription";
        ddl_price_groups.DataSource = dt_pricing_groups;
        ddl_price_groups.DataBind();
        ddl_price_groups.SelectedIndex = 0;
    }

    /// <summary>
    /// Calcs the attendance for special days.  Reads the special attendance of each building and
    /// replaces the student AM or PM code with the special day code.
    /// </summary>
    protected DataTable CalcAttendanceSpecialDays( string SQL, MySqlConnection myConnection)
    {

        DataTable dt_special_attendance;
        // The caller's attendance query runs once here. Every later step edits the rows of this
        // single table in place and returns it, so the caller's counts and filters see the changed
        // codes.
        dt_special_attendance = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
        // The building count comes from session, as in Page_Load. Each building's
        // special-attendance tables are read once, and then all attendance rows are scanned for
        // that building, so the work grows with buildings times rows.
        Int16 buildingCount = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        //loop thru buildings
        for (int i = 0; i < buildingCount; i++)
        {
            // The building number string is converted to an integer. The "000" entry becomes 0 and
            // is skipped by the check below, so rows carrying building 0 keep their codes.
            int building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            if (building_number != 0)
            {               
                //read special attendance for the building
                DataTable[] theDataTables = Attendance.InMemInit_ReadAllSpecialAtt(building_number, myConnection);
              
                for (int row = 0; row < dt_special_attendance.Rows.Count; row++)
                {
                  
                    // Rows of other buildings are passed over here and handled in their own pass
                    // of the outer loop.
                    if (Convert.ToInt32(dt_special_attendance.Rows[row]["DbBuildingNumber"]) == building_number)
                    {
                     
                        // Grade, kindergarten group and day number are read from the row. The
                        // attendance query sets KindergartenGroup to 0 for every grade above 0, so
                        // ordinary grades look up group 0.
                        Int16 thisGrade = Convert.ToInt16(dt_special_attendance.Rows[row]["Grade"]);
                        Int16 thisKindergartenGroup = Convert.ToInt16(dt_special_attendance.Rows[row]["KindergartenGroup"]);
                        Int16 thisDayNumber = Convert.ToInt16(dt_special_attendance.Rows[row]["DayNumber"]);

                        // The special-day value decides which half of the day becomes code 6: 1
                        // sets the morning, 2 the afternoon, 3 both, and any other value leaves
                        // the row as read. Later, present counts take only codes 0, 3 and 4, and
                        // the meal reports drop a row only when both halves are 6. A value of 3
                        // therefore removes the student from that day's eligible counts, while 1
                        // or 2 keeps them in.
                        switch (Attendance.InMemGet_OneSpecialAttDayValue(thisGrade, thisKindergartenGroup, thisDayNumber, theDataTables))
                        {
                            
                            case 1:
                                dt_special_attendance.Rows[row]["AMcode"] = 6;
                                break;

                            case 2:
                                dt_special_attendance.Rows[row]["PMcode"] = 6;
                                break;

                            case 3:
                                dt_special_attendance.Rows[row]["AMcode"] = 6;
                                dt_special_attendance.Rows[row]["PMcode"] = 6;
                                break;

                            default:
                               
                                break;
                        }



                    }
                }
            }

        }
        return dt_special_attendance;
    }

        /// <summary>
        /// Search clicked - builds the breakfast and lunch claims edit check reports.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
    {

        // One connection object is created here and passed to every RunSqlQuerywithDataTable call
        // and to CalcAttendanceSpecialDays. The year-specific table names are resolved once, so
        // every query in this run reads the same school year's tables.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string students_table_Name = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentTransactions_table_Name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string attendance_table_name = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string static_daynames_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
        string meal_prices_pricingGroups_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        // Every report part is hidden first. Only the parts this run fills are shown again further
        // down, so nothing from a previous search stays visible next to new figures.
        ph_breakfast.Visible = false;
        ph_lunch.Visible = false;
        btn_print.Enabled = true;
        ph_ADA_breakfast.Visible = false;
        lbl_ADA_breakfast_asterisk.Visible = false;
        ph_ADA_lunch.Visible = false;
        lbl_ADA_lunch_asterisk.Visible = false;

        //variables
        Int32 building_number = Convert.ToInt32(ddl_building.SelectedValue);
        // The dropdown values are converted to integers before they go into SQL. The "All"
        // building value "0" becomes 0, which selects the queries without a building condition.
        Int32 price_group = Convert.ToInt32(ddl_price_groups.SelectedValue);
        // The selected day texts become the SQL date bounds and the printed dates, while the day
        // numbers bound the attendance and serving-day queries. Both come from the same two
        // dropdown entries, so they describe the same span.
        string from_date = ddl_date_from.SelectedItem.Text;
        string to_date = ddl_date_to.SelectedItem.Text;
        Int32 day_number_start = Convert.ToInt32(ddl_date_from.SelectedItem.Value);
        Int32 day_number_end = Convert.ToInt32(ddl_date_to.SelectedItem.Value);

        // A dash found before position 10 moves the start two characters past it, skipping the
        // dash and one following space. When there is no dash, IndexOf gives -1, which also passes
        // the test and starts at 1. For text shaped like "Mon - MM/DD/YYYY" the dash is at 4 and
        // the ten characters start at 6. For "MM/DD/YYYY - Mon" the dash is at 11 and the first
        // ten characters are taken. The text must hold ten characters from the start or Substring
        // throws.
        int from_day_with_dash = from_date.IndexOf("-");
        int from_start_at = 0;
        if (from_day_with_dash < 10)
        {
            from_start_at = from_day_with_dash + 2;
        }
        from_date = from_date.Substring(from_start_at, 10);

        int to_day_with_dash = to_date.IndexOf("-");
        int to_start_at = 0;
        if (to_day_with_dash < 10)
        {
            to_start_at = to_day_with_dash + 2;
        }
        to_date = to_date.Substring(to_start_at, 10);

        // Both bounds are reformatted for MySQL before they are spliced into the transaction
        // queries' DATE() comparisons.
        from_date = Common_thread_safe.ReformatDateForMySQL(from_date);
        to_date = Common_thread_safe.ReformatDateForMySQL(to_date);

        // The pricing group's grade range and descriptions come from the first returned row. The
        // handler needs that row: Rows[0] throws when the group has no entry in the table.
        DataTable dt_grade_group = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FromGrade, FromGradeDescription, ToGrade, ToGradeDescription " + 
                                           "FROM " + meal_prices_pricingGroups_table_name + " " + 
                                           "WHERE PricingGroupID = " + price_group.ToString() + ";", myConnection);
        // These grade values may be negative. The grade filter below and the grade-group loop both
        // read negative values as kindergarten group grade values.
        Int32 start_grade = Convert.ToInt32(dt_grade_group.Rows[0]["FromGrade"]);
        Int32 end_grade = Convert.ToInt32(dt_grade_group.Rows[0]["ToGrade"]);
        string start_grade_desc = dt_grade_group.Rows[0]["FromGradeDescription"].ToString();
        string end_grade_desc = dt_grade_group.Rows[0]["ToGradeDescription"].ToString();

        string SQL_from_1st_part = "";
        string SQL_from_2nd_part = "";
        string SQL_AttendanceSpecialData_from_part = "";
        string SQL_resident_status_filter = "";

        //client specific filters
        if (Lic_Specs.GetClientNumAsLong() == 288)
        {
            // For two specific client numbers, one extra condition is added to the attendance
            // query only: one leaves out a resident status, the other a kindergarten group.
            // Transactions are not filtered this way, and every other client gets no extra
            // condition.
            SQL_resident_status_filter = "AND ResidentStatus <> 1 ";
        }
        if (Lic_Specs.GetClientNumAsLong() == 1774)
        {
            SQL_resident_status_filter = "AND KindergartenGroup <> 5 ";
        }


        // GetAvailableGrades lists the grades found in the students table, with kindergarten
        // groups under their grade values. Both ends of the pricing group's range must appear
        // there, because the filter below needs each end's KindergartenGroupType.
        DataTable dt_grades = GetAvailableGrades();
        Int32 start_grade_type = 0;
        Int32 end_grade_type = 0;

        //see if the start grade and end grade are defined in the grade combo box
        DataRow[] foundGrade = dt_grades.Select("GradeNumber = " + start_grade.ToString());
        // The type is 0 for an ordinary grade and the group type for a kindergarten grade value.
        if (foundGrade.Length != 0)
        {
            //find out what start type it is
            start_grade_type = Convert.ToInt32(foundGrade[0]["KindergartenGroupType"]);
        }
        else
        {
            // A start grade missing from the students table triggers a browser alert naming the
            // grade and the screen where the pricing group can be changed. The handler then
            // returns before any report query runs.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FromGradeDoesNotExist", "<script language='javascript'>alert('Grade " + start_grade_desc + " does not exist in the students table.  Go to Lunch->Data Setup->Edit Pricing Groups and update the price group that has " + start_grade_desc + " and then execute report again.'); </script>", false);
            return;
        }

        DataRow[] foundGrade2 = dt_grades.Select("GradeNumber = " + end_grade.ToString());
        if (foundGrade2.Length != 0)
        {
            //find out what end type it is
            end_grade_type = Convert.ToInt32(foundGrade2[0]["KindergartenGroupType"]);
        }
        else
        {
            // The end grade gets the same check and early return.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ToGradeDoesNotExist", "<script language='javascript'>alert('Grade " + end_grade_desc + " does not exist in the students table.  Go to Lunch->Data Setup->Edit Pricing Groups and update the price group that has " + end_grade_desc + " and then execute report again.'); </script>", false);
            return;
        }


        // The grade filter is built from which ends of the range are negative. A negative value
        // stands for a kindergarten group, whose students all have Grade 0 and are told apart by
        // KindergartenGroup.
        string SQL_from_3rd_part = "";
        //work out grade range
        if (start_grade < 0 && end_grade < 0)
        {
            // When both ends are kindergarten values, Grade 0 students match by group type between
            // the two ends. When the end's type is 0, the match is group 0 or the start type up to
            // 6 instead.
            if (start_grade_type != 0 && end_grade_type == 0)
            {
                SQL_from_3rd_part += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + start_grade_type.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                SQL_from_3rd_part += "AND s.KindergartenGroup BETWEEN " + start_grade_type.ToString() + " AND " + end_grade_type.ToString() + " AND s.Grade = 0 ";
            }
        }
        else if (start_grade < 0 && end_grade >= 0)
        {
            // When the range runs from a kindergarten value into ordinary grades and the start
            // type is nonzero, the filter matches Grade 0 groups from the start type to 6, Grade 0
            // group 0, and grades 1 up to the end. For example, start type 3 with end grade 5
            // matches Grade 0 students in groups 0, 3, 4, 5 or 6, plus grades 1 to 5. When the
            // start type is 0, only group 0 of Grade 0 is added to grades 1 to the end.
            if (start_grade_type != 0)
            {
                //C-K through Middle so Kindygarten students 0 kg group and 0 grade
                SQL_from_3rd_part += "AND (((s.KindergartenGroup BETWEEN " + start_grade_type.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + end_grade.ToString() + ")) ";
            }
            else
            {
                SQL_from_3rd_part += "AND ((s.KindergartenGroup = " + start_grade_type.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + end_grade.ToString() + ")) ";
            }
        }
        else
        {
            // When neither end is negative, a plain grade BETWEEN is used. A range starting at 0
            // then matches every Grade 0 student, whatever their group.
            SQL_from_3rd_part += "AND s.Grade BETWEEN " + start_grade.ToString() + " AND " + end_grade.ToString() + " ";
        }

        //building filter
        if (building_number == 0)
        {
            // With "All" selected, none of the three queries has a building condition. The first
            // takes non-deleted meal transactions of the listed breakfast and lunch codes for this
            // pricing group within the date span; the report methods later split them by code.
            // TransactionDateString is built as month/day/year without padding, the same way as
            // the day strings, because the reports compare the two as plain strings.
            SQL_from_1st_part = "SELECT slt.AutoSequenceID, slt.StuRefNum, slt.TransactionType, slt.TransactionDate AS TransactionDate, CAST(CONCAT(Month( slt.TransactionDate), '/',  Day( slt.TransactionDate), '/',  Year( slt.TransactionDate)) AS CHAR) AS TransactionDateString, slt.Amount, slt.LunchStatus AS LunchStatusTrans, slt.PriceGroup, slt.IsBeenDeleted " +
                            "FROM " + StudentTransactions_table_Name + " slt JOIN " + students_table_Name + " s ON slt.StuRefNum = s.StuRefNum " +
                            "WHERE slt.TransactionType IN (100, 101, 102, 106, 107, 108, 109, 110, 111, 200, 201, 202, 206, 207, 208, 209, 210, 211) " +
                            "AND slt.IsBeenDeleted = 0 " +
                            "AND slt.PriceGroup = " + price_group.ToString() + " " +
                            "AND DATE(slt.TransactionDate) BETWEEN '" + from_date + "' AND '" + to_date + "' " +
                            "ORDER BY slt.TransactionDate;";

          

            // The second takes every non-deleted type 2 transaction up to the end date, with no
            // pricing group or start-date limit, ordered by date. These set each student's
            // eligibility status in the loop below.
            SQL_from_2nd_part = "SELECT slt.AutoSequenceID, slt.StuRefNum, slt.TransactionType, slt.TransactionDate AS TransactionDate, CAST(CONCAT(Month( slt.TransactionDate), '/',  Day( slt.TransactionDate), '/',  Year( slt.TransactionDate)) AS CHAR) AS TransactionDateString, slt.Amount, slt.LunchStatus AS LunchStatusTrans, slt.PriceGroup, slt.IsBeenDeleted " +
                             "FROM " + StudentTransactions_table_Name + " slt JOIN " + students_table_Name + " s ON slt.StuRefNum = s.StuRefNum " +
                             "WHERE slt.TransactionType IN (2) " +
                             "AND slt.IsBeenDeleted = 0 " +
                             "AND DATE(slt.TransactionDate) <= '" + to_date + "' " +
                             "ORDER BY slt.TransactionDate;";

            // The attendance query returns one row per student per day in the day-number span.
            // LunchStatus starts as 'P', and KindergartenGroup is forced to 0 above Grade 0, so
            // the grade-and-group filters later treat ordinary grades as group 0. Grade 98 and
            // rows with code 5 in either half are left out, the grade range and any client filter
            // are applied, and rows are ordered by student and then day.
            SQL_AttendanceSpecialData_from_part = "SELECT " + 
                                                   "a.StuRefNum, s.Grade, 'P' AS LunchStatus, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, a.DayNumber, Date_Format(d.DayDate, '%m/%d/%Y') AS DayDate, CAST(CONCAT(Month( d.DayDate), '/',  Day( d.DayDate), '/',  Year( d.DayDate)) AS CHAR) AS DayDateString, a.AMcode, a.PMcode " +
                                                   "FROM " + students_table_Name + " s JOIN " + attendance_table_name + " a ON s.StuRefNum = a.StuRefNum JOIN " + static_daynames_table_name + " d ON a.DayNumber = d.DayNumber " +
                                                   "WHERE s.Grade <> 98 " +
                                                   SQL_from_3rd_part +
                                                   "AND s.IncludeInAttendance = 1 " +
                                                   SQL_resident_status_filter + 
                                                   "AND a.DayNumber BETWEEN " + day_number_start.ToString() + " AND " + day_number_end.ToString() + " " +
                                                   "AND a.AMcode <> 5 AND a.PMcode <> 5 " +
                                                   "ORDER BY a.StuRefNum, a.DayNumber;";
        }
        else
        {
            // These are the same three queries limited to the chosen building through each
            // student's DbBuildingNumber. The eligibility query is limited the same way, through
            // the students table, not through anything stored on the transaction.
            SQL_from_1st_part = "SELECT slt.AutoSequenceID, slt.StuRefNum, slt.TransactionType, slt.TransactionDate, CAST(CONCAT(Month( slt.TransactionDate), '/',  Day( slt.TransactionDate), '/',  Year( slt.TransactionDate)) AS CHAR) AS TransactionDateString, slt.Amount, slt.LunchStatus AS LunchStatusTrans, slt.PriceGroup, slt.IsBeenDeleted " +
                            "FROM " + StudentTransactions_table_Name + " slt JOIN " + students_table_Name + " s ON slt.StuRefNum = s.StuRefNum " +
                            "WHERE slt.TransactionType IN (100, 101, 102, 106, 107, 108, 109, 110, 111, 200, 201, 202, 206, 207, 208, 209, 210, 211) " +
                            "AND slt.IsBeenDeleted = 0 " +
                            "AND slt.PriceGroup = " + price_group.ToString() + " " +
                            "AND DATE(slt.TransactionDate) BETWEEN '" + from_date + "' AND '" + to_date + "' " +
                            "AND s.DbBuildingNumber = " + building_number.ToString() + " " +
                            "ORDER BY slt.TransactionDate;";

            SQL_from_2nd_part = "SELECT slt.AutoSequenceID, slt.StuRefNum, slt.TransactionType, slt.TransactionDate, CAST(CONCAT(Month( slt.TransactionDate), '/',  Day( slt.TransactionDate), '/',  Year( slt.TransactionDate)) AS CHAR) AS TransactionDateString, slt.Amount, slt.LunchStatus AS LunchStatusTrans, slt.PriceGroup, slt.IsBeenDeleted " +
                             "FROM " + StudentTransactions_table_Name + " slt JOIN " + students_table_Name + " s ON slt.StuRefNum = s.StuRefNum " +
                             "WHERE slt.TransactionType IN (2) " +
                             "AND slt.IsBeenDeleted = 0 " +
                             "AND DATE(slt.TransactionDate) <= '" + to_date + "' " +
                             "AND s.DbBuildingNumber = " + building_number.ToString() + " " +
                             "ORDER BY slt.TransactionDate;";

            SQL_AttendanceSpecialData_from_part = "SELECT " + "a.StuRefNum, s.Grade, 'P' AS LunchStatus, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.DbBuildingNumber, a.DayNumber, Date_Format(d.DayDate, '%m/%d/%Y') AS DayDate, CAST(CONCAT(Month( d.DayDate), '/',  Day( d.DayDate), '/',  Year( d.DayDate)) AS CHAR) AS DayDateString, " +
                                                                                          "a.AMcode, a.PMcode FROM " + students_table_Name + " s " +
                                                                                          "JOIN " + attendance_table_name + " a ON s.StuRefNum = a.StuRefNum " +
                                                                                          "JOIN " + static_daynames_table_name + " d ON a.DayNumber = d.DayNumber " +
                                                                                          "WHERE s.Grade <> 98 " +
                                                                                          "AND s.DbBuildingNumber = " + building_number.ToString() + " " +
                                                                                          SQL_from_3rd_part +
                                                                                          "AND s.IncludeInAttendance = 1 " +
                                                                                          SQL_resident_status_filter +
                                                                                          "AND a.DayNumber BETWEEN " + day_number_start.ToString() + " AND " + day_number_end.ToString() + " " +
                                                                                          "AND a.AMcode <> 5 AND a.PMcode <> 5 " +
                                                                                          "ORDER BY a.StuRefNum, a.DayNumber;";
        }

        //get current eligibilities
        DataTable dt_transactions = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_from_1st_part, myConnection);

        //get old eligibilities
        DataTable dt_old_transactions = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL_from_2nd_part, myConnection);

        //get days between ranges
        DataTable dt_days = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, CAST(CONCAT(Month( DayDate), '/',  Day( DayDate), '/',  Year( DayDate)) AS CHAR) AS DayDateString FROM " + static_daynames_table_name + " WHERE DayNumber BETWEEN " + day_number_start.ToString() + " AND " + day_number_end.ToString() + " AND AttCode <> 3 ORDER BY DayNumber;", myConnection);
        // Serving days are the days in the number span whose AttCode is not 3. This count is the
        // divisor for the report averages and for the overall attendance, and the starting day
        // count for each grade group.
        Int32 count_serving_days = dt_days.Rows.Count;

        //get attendance using the eligibility range and grade ranges and building
        DataTable dt_special_attendance = CalcAttendanceSpecialDays(SQL_AttendanceSpecialData_from_part, myConnection);

        // This stays 0 when the attendance query returns no rows or no grade group row is built,
        // and 0 is then what both report headers show.
        double average_daily_attendance = 0.00;

        //check to see if special attendance produced grade groups
        bool grade_group_was_found = false;

        //make table with calculated values we need
        DataTable dt_average_daily_attendance_table = new DataTable();
        // The columns match the table CalcBuildingSpecialDays returns, so Merge appends its rows
        // here without adding columns. The later loop fills AverageDailyAttendance in each merged
        // row.
        DataColumn dc_average = new DataColumn();
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Int32");
        dc_average.ColumnName = "Grade";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Int32");
        dc_average.ColumnName = "KindergartenGroup";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "GradeDesc";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "Building";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Double");
        dc_average.ColumnName = "GradeGroupDays";
        dt_average_daily_attendance_table.Columns.Add(dc_average);

        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "AverageDailyAttendance";
        dt_average_daily_attendance_table.Columns.Add(dc_average);

        //update attendance lunch status from old transactions
        for (int i = 0; i < dt_old_transactions.Rows.Count; i++)
        {
            // The eligibility transactions are walked in date order. Each one stamps its
            // LunchStatus onto every attendance row of that student dated on or after it, and a
            // later transaction overwrites what an earlier one stamped. Each day therefore ends
            // with the status of the latest transaction on or before it: if one transaction sets
            // 'F' at the start of a month and another sets 'R' mid-month, days before mid-month
            // read 'F' and later days 'R'. Students with no such transaction keep 'P'.
            string this_transactionDateString = Convert.ToString(dt_old_transactions.Rows[i]["TransactionDateString"]);
            this_transactionDateString = Common_thread_safe.ReformatDateForMySQL(this_transactionDateString);
            Int64 this_stu_Ref_Num = Convert.ToInt64(dt_old_transactions.Rows[i]["StuRefNum"]);

            // The reformatted date sits between # marks in the DataTable filter against the
            // DayDate text column, together with the student number.
            DataRow[] foundRows_1 = dt_special_attendance.Select("DayDate >= #" + this_transactionDateString + "# AND StuRefNum = " + this_stu_Ref_Num.ToString());
            if (foundRows_1.Length != 0)
            {
                string this_lunch_status = Convert.ToString(dt_old_transactions.Rows[i]["LunchStatusTrans"]);
                foreach (DataRow this_row in foundRows_1)
                {
                    this_row["LunchStatus"] = this_lunch_status;
                }
            }
        }


        //calc attendance
        if (dt_special_attendance.Rows.Count > 0)
        {
            //get average daily attendance
            string SQL_where_1_am = "AMcode = 0 OR AMcode = 3 OR AMcode = 4";
            // For the whole table, a half day counts as present when its code is 0, 3 or 4, so
            // code 6 special halves are not counted. The morning and afternoon counts are averaged
            // into student-days: 8 present mornings and 6 present afternoons give 7.
            string SQL_where_1_pm = "PMcode = 0 OR PMcode = 3 OR PMcode = 4";

            DataRow[] attendance_am_rows = dt_special_attendance.Select(SQL_where_1_am);
            DataRow[] attendance_pm_rows = dt_special_attendance.Select(SQL_where_1_pm);

            double present_am = attendance_am_rows.Length;
            double present_pm = attendance_pm_rows.Length;

            double total_present = (present_am + present_pm) / 2;

            double amount_in_half_days = 0;
            string SQL_static_kindergartengroups_table_name = "static_kindergartengroups";
            // Kindergarten group types and their grade values are read here, so a negative grade
            // value can be turned back into a group type.
            DataTable dt_kg_groups = DataAccess.RunSqlQuerywithDataTable("SELECT KindergartenGroupType, KindergartenGroupTypeDescription, KindergartenGroupGradeValue " +
                                                                         "FROM " + SQL_static_kindergartengroups_table_name + ";");

            // Every grade value in the range except 0 is visited, across every building except
            // "000". A grade group row is added only when the attendance table holds students of
            // that grade or kindergarten group in that building. Grade 0 students reach this table
            // only through the negative kindergarten values. With a single building chosen, the
            // attendance rows all carry that building, so only it produces rows.
            for (int i = start_grade; i <= end_grade; i ++)
            {
                if ( i != 0)
                {
                    // The building count is read from session again for the inner loop.
                    short numberOfBuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                    for (int j = 0; j < numberOfBuildings; j++)
                    {
                        string selbuildingNumber = Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number;
                        if (selbuildingNumber != "000")
                        {
                            if (i < 0)
                            {
                                // A negative value with no matching group falls back to type 0 and
                                // is checked as Grade 0 group 0.
                                DataRow[] dt_kg_groups_row = dt_kg_groups.Select("KindergartenGroupGradeValue = " + i.ToString());
                                Int32 kg_group_type = 0;
                                if (dt_kg_groups_row.Length != 0)
                                {
                                    kg_group_type = Convert.ToInt32(dt_kg_groups_row[0]["KindergartenGroupType"]);
                                }
                                // The test needs Grade 0, the group type and the building
                                // together, which is the same triple CalcBuildingSpecialDays is
                                // then asked about.
                                if (dt_special_attendance.Select("Grade = 0 AND KindergartenGroup = " + kg_group_type.ToString() + " AND DbBuildingNumber = " + selbuildingNumber).Length != 0)
                                {

                                    DataTable dt_spec_att_build_day = CalcBuildingSpecialDays(selbuildingNumber, 0, kg_group_type, dt_days);
                                    //must merge when not empty
                                    dt_average_daily_attendance_table.Merge(dt_spec_att_build_day);
                                    
                                }
                            }
                            else
                            {
                                Int32 kg_group_type = 0;
                                // Ordinary grades are stored with group 0 by the attendance query,
                                // so group 0 is what is checked here.
                                if (dt_special_attendance.Select("Grade = " + i.ToString() + " AND KindergartenGroup = " + kg_group_type.ToString() + " AND DbBuildingNumber = " + selbuildingNumber).Length != 0)
                                {
                                    DataTable dt_spec_att_build_day = CalcBuildingSpecialDays(selbuildingNumber, i, kg_group_type, dt_days);
                                    dt_average_daily_attendance_table.Merge(dt_spec_att_build_day);
                                }
                            }
                        }

                    }
                }
            }

            //get calcs from average daily attendance table
            if( dt_average_daily_attendance_table.Rows.Count > 0)
            {
                // max_days_in_span is reset to the serving-day count at the top of every row.
                // GradeGroupDays is that count minus non-negative deductions, so it never exceeds
                // it: the >= branch only keeps an equal value, and the overall figure after the
                // loop is the whole table's present student-days over the serving-day count,
                // rounded to one place (7 over 2 days gives 3.5). A row with more than zero but
                // fewer days than the serving count sets grade_group_was_found, which shows the
                // per-grade details.
                double max_days_in_span = 0;
                for (int i = 0; i < dt_average_daily_attendance_table.Rows.Count; i++)
                {
                    max_days_in_span = count_serving_days;
                    amount_in_half_days = Convert.ToDouble(dt_average_daily_attendance_table.Rows[i]["GradeGroupDays"]);

                    string this_grade = dt_average_daily_attendance_table.Rows[i]["Grade"].ToString();
                    string this_kindergartengroup = dt_average_daily_attendance_table.Rows[i]["KindergartenGroup"].ToString();
                    
                    // A row's present count uses the same present codes, filtered by grade and
                    // group. The filter has no building condition.
                    SQL_where_1_am = "Grade = " + this_grade + " AND KindergartenGroup = " + this_kindergartengroup + " AND (AMcode = 0 OR AMcode = 3 OR AMcode = 4)";
                    SQL_where_1_pm = "Grade = " + this_grade + " AND KindergartenGroup = " + this_kindergartengroup + " AND (PMcode = 0 OR PMcode = 3 OR PMcode = 4)";

                    attendance_am_rows = dt_special_attendance.Select(SQL_where_1_am);
                    attendance_pm_rows = dt_special_attendance.Select(SQL_where_1_pm);

                    present_am = attendance_am_rows.Length;
                    present_pm = attendance_pm_rows.Length;

                    double grade_total_present = (present_am + present_pm) / 2;


                    // Per-grade attendance is present student-days over the group's days, rounded
                    // to two places away from zero and stored as text: 35 student-days over 18
                    // days gives 1.94.
                    dt_average_daily_attendance_table.Rows[i]["AverageDailyAttendance"] = String.Format("{0:f2}", Math.Round((grade_total_present / amount_in_half_days), 2, MidpointRounding.AwayFromZero));
                    if (amount_in_half_days > 0)
                    {
                        if (amount_in_half_days >= max_days_in_span)
                        {
                            max_days_in_span = amount_in_half_days;
                        }
                        else
                        {
                            grade_group_was_found = true;
                        }
                    }
                   
                }
                //average daily attendance
                average_daily_attendance = Math.Round((total_present / max_days_in_span), 1, MidpointRounding.AwayFromZero);
            }
        }

        //display breakfast
        if (cb_breakfast.Checked == true)
        {
            // Both meal reports receive the same day list, transactions, stamped attendance table
            // and overall attendance figure.
            ph_breakfast.Visible = true;
            GetBreakfastNumbers(dt_days, dt_transactions, dt_special_attendance, average_daily_attendance);

            // The per-grade attendance tables for both meals are shown only inside this breakfast
            // branch, and both repeaters bind the same merged table. With breakfast unticked they
            // stay hidden from the reset at the start, even when lunch is shown.
            if (grade_group_was_found == true)
            {
                lbl_ADA_breakfast_asterisk.Visible = true;
                this.lbl_ADA_desc_breakfast.Text = "* The Average Daily Attendance listed above is affected by the different calendars for one or more grade levels.  See below for the detailed Avergage Daily Attendance figures organized by grade level for this pricing group.";
                ph_ADA_breakfast.Visible = true;
                rpt_ADA_breakfast.DataSource = dt_average_daily_attendance_table;
                rpt_ADA_breakfast.DataBind();
                //display lunch the same way.
                lbl_ADA_lunch_asterisk.Visible = true;
                this.lbl_ADA_desc_lunch.Text = "* The Average Daily Attendance listed above is affected by the different calendars for one or more grade levels.  See below for the detailed Avergage Daily Attendance figures organized by grade level for this pricing group.";
                ph_ADA_lunch.Visible = true;
                rpt_ADA_lunch.DataSource = dt_average_daily_attendance_table;
                rpt_ADA_lunch.DataBind();
            }
            else
            {
                lbl_ADA_breakfast_asterisk.Visible = false;
                lbl_ADA_lunch_asterisk.Visible = false;
                ph_ADA_breakfast.Visible = false;
                ph_ADA_lunch.Visible = false;
                
            }
        }
        else
        {
            ph_breakfast.Visible = false;
        }
        //display lunch
        if (cb_lunch.Checked == true)
        {
            // The lunch report is filled independently of the breakfast branch above.
            ph_lunch.Visible = true;
            GetLunchNumbers(dt_days, dt_transactions, dt_special_attendance, average_daily_attendance);
        }
        else
        {
            ph_lunch.Visible = false;
        }
        // The update panel holding the reports is refreshed. The factor text is then saved under
        // the same year and key that Page_Load reads, so the next visit starts with it.
        update_panel_data.Update();
        PrireTia.Common.SavePreference(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1, "LunchClaimsEditCheck_AttFactor", txt_attendance_factor.Text);

}

    /// <summary>
    /// Calcs the attendance for special building days.
    /// </summary>
    protected DataTable CalcBuildingSpecialDays(string building_number, Int32 grade, Int32 kindergarten_group, DataTable dt_days)
    {
        // Day codes are read directly from the special attendance table for the session's current
        // year. The returned table has the same columns as the caller's attendance table so that
        // it can be merged there.
        string special_attendance_table = "SysInfo_SpecialAtt";
        string SQL_current_year_type = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt_average_daily_attendance_table = new DataTable();
        DataColumn dc_average = new DataColumn();
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Int32");
        dc_average.ColumnName = "Grade";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Int32");
        dc_average.ColumnName = "KindergartenGroup";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "GradeDesc";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "Building";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.Double");
        dc_average.ColumnName = "GradeGroupDays";
        dt_average_daily_attendance_table.Columns.Add(dc_average);
        dc_average = new DataColumn();
        dc_average.DataType = System.Type.GetType("System.String");
        dc_average.ColumnName = "AverageDailyAttendance";
        dt_average_daily_attendance_table.Columns.Add(dc_average);

        //calc days
        Int32 building_number_int = Convert.ToInt32(building_number);


        //take number of days
        double days = dt_days.Rows.Count;

        //calc non eligible days
        double non_eligible = 0;
        // For each serving day, the building's special code for this grade group is looked up, one
        // query per day. Codes 1 and 2 take off half a day and code 3 a whole day, while a day
        // with no row or any other code counts fully. For example, 20 serving days with one code 3
        // day and two code 1 days give 20 - (1 + 0.5 + 0.5) = 18.
        for (int i = 0; i < days; i++)
        {
            //calc grade group
            Int32 day_number = Convert.ToInt32(dt_days.Rows[i]["DayNumber"]);
            // The grade group id is derived from the same grade and kindergarten group pair that
            // identifies this row, and it is placed in quotes in the query.
            string grade_group_id = Attendance_thread_safe.GetSpecialAttGradeGroupID(grade, kindergarten_group); 
            DataTable dt_attendance_special_data = DataAccess.RunSqlQuerywithDataTable("SELECT AttCode FROM " + special_attendance_table + " WHERE DayNumber = " + day_number.ToString() + " AND YearXXYY = " + SQL_current_year_type + " AND DbBuildingNumber = " + building_number_int.ToString() + " AND GradeGroup='" + grade_group_id + "';");

            double non_eligible_day = 0;
            //no school attendance plug values on specific codes
            if (dt_attendance_special_data.Rows.Count > 0)
            {
                // Only the first returned row's code is used.
                switch (Convert.ToInt32(dt_attendance_special_data.Rows[0]["AttCode"]))
                {
                    case 1:
                        non_eligible_day = .5;
                        break;

                    case 2:
                        non_eligible_day = .5;
                        break;

                    case 3:
                        non_eligible_day = 1;
                        break;
                    default:
                        non_eligible_day = 0;
                        break;
                }
            }
            non_eligible = non_eligible + non_eligible_day;
        }
        // The remaining days, never more than the serving-day count, become GradeGroupDays and are
        // the divisor for this row's attendance.
        days = days - non_eligible;
        DataRow dt_average_row = dt_average_daily_attendance_table.NewRow();
        dt_average_row["Grade"] = grade;
        dt_average_row["KindergartenGroup"] = kindergarten_group;
        // The column was added as Building. The DataRow indexer finds it through the column
        // collection's case-insensitive fallback when there is no exact-case match.
        dt_average_row["building"] = building_number;
        //make sure preschools are selected to count as grade 0
        if (grade == 0)
        {
            // A Grade 0 row takes its label from the kindergarten group description, and the
            // lookup reads Rows[0], so the group type has to exist in the group table. Other
            // grades are labelled "Grade" followed by the number.
            string SQL_static_kindergartengroups_table_name = "static_kindergartengroups";
            string KG_Description = DataAccess.RunSqlQuerywithDataTable("SELECT KindergartenGroupType, KindergartenGroupTypeDescription " +
                                                                        "FROM " + SQL_static_kindergartengroups_table_name + " " +
                                                                        "WHERE KindergartenGroupType = " + kindergarten_group.ToString() + ";").Rows[0]["KindergartenGroupTypeDescription"].ToString();
            dt_average_row["GradeDesc"] = "Grade " + KG_Description;
        }
        else
        {
            dt_average_row["GradeDesc"] = "Grade " + grade.ToString();
        }
        
        dt_average_row["GradeGroupDays"] = days;
        // This value is a placeholder. btn_search_Click overwrites it with the grade's figure
        // after merging.
        dt_average_row["AverageDailyAttendance"] = "0.00";
        dt_average_daily_attendance_table.Rows.Add(dt_average_row);
        return dt_average_daily_attendance_table;
    }


    /// <summary>
    /// Gets the lunch numbers.
    /// </summary>
    /// <param name="dt_days">The dt_days.</param>
    /// <param name="dt_transactions">The dt_transactions.</param>
    /// <param name="dt_attendance">The dt_attendance.</param>
    protected void GetLunchNumbers(DataTable dt_days, DataTable dt_transactions, DataTable dt_attendance, double average_daily_attendance)
    {
        lbl_report_header_lunch.Text = "Lunch Claims Edit Check";

        int day_count = dt_days.Rows.Count;
        // The day count is the number of serving days. It appears in the header and is the divisor
        // for the footer averages.
        lbl_serving_days_header_lunch.Text = "Number of Serving Days this Span: " + day_count.ToString();
        // The factor text comes straight from the text box, so it is HTML-encoded before going
        // into the label.
        lbl_attendance_factor_header_lunch.Text = "Attendance Factor:  " + HttpUtility.HtmlEncode(txt_attendance_factor.Text) + "%";
        lbl_average_daily_attendance_header_lunch.Text = "Average Daily Attendance:  " + average_daily_attendance.ToString();

        string from_date = ddl_date_from.SelectedItem.Text;
        string to_date = ddl_date_to.SelectedItem.Text;

        // This is the same date extraction as in btn_search_Click, used here only for the header
        // text.
        int from_day_with_dash = from_date.IndexOf("-");
        int from_start_at = 0;
        if (from_day_with_dash < 10)
        {
            from_start_at = from_day_with_dash + 2;
        }
        from_date = from_date.Substring(from_start_at, 10);

        int to_day_with_dash = to_date.IndexOf("-");
        int to_start_at = 0;
        if (to_day_with_dash < 10)
        {
            to_start_at = to_day_with_dash + 2;
        }
        to_date = to_date.Substring(to_start_at, 10);

        lbl_date_header_lunch.Text = "From:  " + from_date + " to " + to_date;
        lbl_price_group_lunch.Text = ddl_price_groups.SelectedItem.Text;
        lbl_building_header_lunch.Text = "Building:  " + ddl_building.SelectedItem.Text;

        //display
        DataTable dt_serves = new DataTable();
        // The table has one row per serving day. For paid, reduced and free it holds the eligible
        // count, that count times the attendance factor, and the served count, plus the total
        // eligible.
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ServeDate";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligiblePaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentPaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedPaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligibleReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligibleFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "TotalEligible";
        dt_serves.Columns.Add(dc);

        //opt - user sets attendance base -.935 
        double attendance_factor = Convert.ToDouble(txt_attendance_factor.Text) / 100;


        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            DataRow dt_serve_row = dt_serves.NewRow();
            dt_serve_row["ServeDate"] = dt_days.Rows[i]["DayDateString"].ToString();
            dt_serves.Rows.Add(dt_serve_row);
        }

        for (int i = 0; i < dt_serves.Rows.Count; i++)
        {
            string this_date = dt_serves.Rows[i]["ServeDate"].ToString();

            // Eligible paid counts this date's attendance rows with status 'P', leaving out rows
            // with a code 5 half or with both halves at 6. PercentPaid multiplies that count by
            // the factor and rounds to one place away from zero: 40 eligible at 0.935 gives 37.4.
            string SQL_select_1A = "LunchStatus = 'P' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_paid = dt_attendance.Select(SQL_select_1A).Length;
            dt_serves.Rows[i]["EligiblePaid"] = eligible_paid;
            dt_serves.Rows[i]["PercentPaid"] = Math.Round((eligible_paid * attendance_factor), 1, MidpointRounding.AwayFromZero);

            // Served paid counts the lunch transactions carrying one of these three codes on this
            // date, with each transaction row counting once.
            string SQL_select_1B = "TransactionType IN (200, 206, 209) AND TransactionDateString = '" + this_date + "'";
            int served_paid = dt_transactions.Select(SQL_select_1B).Length;
            dt_serves.Rows[i]["ServedPaid"] = served_paid;


            // Reduced and free repeat the paid pattern, using status 'R' and 'F' and their own
            // transaction code sets.
            string SQL_select_2A = "LunchStatus = 'R' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_reduced = dt_attendance.Select(SQL_select_2A).Length;
            dt_serves.Rows[i]["EligibleReduced"] = eligible_reduced;
            dt_serves.Rows[i]["PercentReduced"] = Math.Round((eligible_reduced * attendance_factor), 1, MidpointRounding.AwayFromZero);

            string SQL_select_2B = "TransactionType IN (201, 207, 210) AND TransactionDateString = '" + this_date + "'";
            int served_reduced = dt_transactions.Select(SQL_select_2B).Length;
            dt_serves.Rows[i]["ServedReduced"] = served_reduced;


            string SQL_select_3A = "LunchStatus = 'F' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_free = dt_attendance.Select(SQL_select_3A).Length;
            dt_serves.Rows[i]["EligibleFree"] = eligible_free;
            dt_serves.Rows[i]["PercentFree"] = Math.Round((eligible_free * attendance_factor), 1, MidpointRounding.AwayFromZero);

            string SQL_select_3B = "TransactionType IN (202, 208, 211) AND TransactionDateString = '" + this_date + "'";
            int served_free = dt_transactions.Select(SQL_select_3B).Length;
            dt_serves.Rows[i]["ServedFree"] = served_free;
            // The total is the sum of the three eligible counts, not the factored values.
            dt_serves.Rows[i]["TotalEligible"] = eligible_paid + eligible_reduced + eligible_free;


        }

        //calc totals
        hdn_total_eligible_paid_lunch.Value = "0";
        // The footer values are reset first so that an empty span shows zeros. The averages pass a
        // string to String.Format, and a string ignores the f1 specifier, so those defaults read 0
        // rather than 0.0.
        hdn_total_percent_paid_lunch.Value = "0";
        hdn_total_served_paid_lunch.Value = "0";
        hdn_total_eligible_reduced_lunch.Value = "0";
        hdn_total_percent_reduced_lunch.Value = "0";
        hdn_total_served_reduced_lunch.Value = "0";
        hdn_total_eligible_free_lunch.Value = "0";
        hdn_total_percent_free_lunch.Value = "0";
        hdn_total_served_free_lunch.Value = "0";
        hdn_total_total_eligible_lunch.Value = "0";

        //calc averages
        hdn_average_eligible_paid_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_paid_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_served_paid_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_eligible_reduced_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_reduced_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_served_reduced_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_eligible_free_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_free_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_served_free_lunch.Value = String.Format("{0:f1}", "0");
        hdn_average_total_eligible_lunch.Value = String.Format("{0:f1}", "0");


        // This block runs only when there is at least one serving day, which also keeps day_count
        // above zero for the averages. The total percent is recomputed from the total eligible
        // count rather than summed from the rounded daily values, so the two can differ: three
        // days of 1 eligible at 0.935 show 0.9 each, 2.7 summed, but the total reads 2.8.
        if (dt_serves.Rows.Count > 0)
        {
            //calc total
            double total_eligible_paid = Convert.ToInt32(dt_serves.Compute("SUM(EligiblePaid)", ""));
            double total_percent_paid = Math.Round(total_eligible_paid * attendance_factor, 1, MidpointRounding.AwayFromZero);
            double total_served_paid = Convert.ToInt32(dt_serves.Compute("SUM(ServedPaid)", ""));
            double total_eligible_reduced = Convert.ToInt32(dt_serves.Compute("SUM(EligibleReduced)", ""));
            double total_percent_reduced = Math.Round(total_eligible_reduced * attendance_factor, 1, MidpointRounding.AwayFromZero); ;
            double total_served_reduced = Convert.ToInt32(dt_serves.Compute("SUM(ServedReduced)", ""));
            double total_eligible_free = Convert.ToInt32(dt_serves.Compute("SUM(EligibleFree)", ""));
            double total_percent_free = Math.Round(total_eligible_free * attendance_factor, 1, MidpointRounding.AwayFromZero); ;
            double total_served_free = Convert.ToInt32(dt_serves.Compute("SUM(ServedFree)", ""));
            double total_total_eligible = Convert.ToInt32(dt_serves.Compute("SUM(TotalEligible)", ""));


            // These hidden fields carry the totals to rpt_lunch_ItemDataBound, which reads them
            // when the footer is bound during DataBind below, so they must be set before that
            // call.
            hdn_total_eligible_paid_lunch.Value = total_eligible_paid.ToString();
            hdn_total_percent_paid_lunch.Value = total_percent_paid.ToString();
            hdn_total_served_paid_lunch.Value = total_served_paid.ToString();
            hdn_total_eligible_reduced_lunch.Value = total_eligible_reduced.ToString();
            hdn_total_percent_reduced_lunch.Value = total_percent_reduced.ToString();
            hdn_total_served_reduced_lunch.Value = total_served_reduced.ToString();
            hdn_total_eligible_free_lunch.Value = total_eligible_free.ToString();
            hdn_total_percent_free_lunch.Value = total_percent_free.ToString();
            hdn_total_served_free_lunch.Value = total_served_free.ToString();
            hdn_total_total_eligible_lunch.Value = total_total_eligible.ToString();

            //calc averages
            double average_eligible_paid = Math.Round(total_eligible_paid / day_count, 1, MidpointRounding.AwayFromZero);
            // Each average divides its total by the serving-day count and rounds to one place: 187
            // eligible over 5 days gives 37.4. The percent averages start from the already rounded
            // total percent.
            double average_percent_paid = Math.Round(total_percent_paid / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_paid = Math.Round(total_served_paid / day_count, 1, MidpointRounding.AwayFromZero);
            double average_eligible_reduced = Math.Round(total_eligible_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_percent_reduced = Math.Round(total_percent_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_reduced = Math.Round(total_served_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_eligible_free = Math.Round(total_eligible_free / day_count, 1, MidpointRounding.AwayFromZero); ;
            double average_percent_free = Math.Round(total_percent_free / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_free = Math.Round(total_served_free / day_count, 1, MidpointRounding.AwayFromZero);
            double average_total_eligible = Math.Round(total_total_eligible / day_count, 1, MidpointRounding.AwayFromZero);

            hdn_average_eligible_paid_lunch.Value = String.Format("{0:f1}", average_eligible_paid);
            hdn_average_percent_paid_lunch.Value = String.Format("{0:f1}", average_percent_paid);
            hdn_average_served_paid_lunch.Value = String.Format("{0:f1}", average_served_paid);
            hdn_average_eligible_reduced_lunch.Value = String.Format("{0:f1}", average_eligible_reduced);
            hdn_average_percent_reduced_lunch.Value = String.Format("{0:f1}", average_percent_reduced);
            hdn_average_served_reduced_lunch.Value = String.Format("{0:f1}", average_served_reduced);
            hdn_average_eligible_free_lunch.Value = String.Format("{0:f1}", average_eligible_free);
            hdn_average_percent_free_lunch.Value = String.Format("{0:f1}", average_percent_free);
            hdn_average_served_free_lunch.Value = String.Format("{0:f1}", average_served_free);
            hdn_average_total_eligible_lunch.Value = String.Format("{0:f1}", average_total_eligible);
            
        }

        // Binding fires rpt_lunch_ItemDataBound for the header, every day row and the footer.
        rpt_lunch.DataSource = dt_serves;
        rpt_lunch.DataBind();
    }


    /// <summary>
    /// Gets the breakfast numbers.
    /// </summary>
    /// <param name="dt_days">The dt_days.</param>
    /// <param name="dt_transactions">The dt_transactions.</param>
    /// <param name="dt_attendance">The dt_attendance.</param>
    protected void GetBreakfastNumbers(DataTable dt_days, DataTable dt_transactions, DataTable dt_attendance, double average_daily_attendance)
    {
        // This mirrors GetLunchNumbers with the breakfast controls and breakfast transaction
        // codes. The eligible columns come from the same attendance table, so for the same span
        // they match the lunch report's eligible columns.
        lbl_report_header_breakfast.Text = "Breakfast Claims Edit Check";
        int day_count = dt_days.Rows.Count;
        lbl_serving_days_header_breakfast.Text = "Number of Serving Days this Span: " + day_count.ToString();
        lbl_attendance_factor_header_breakfast.Text = "Attendance Factor:  " + HttpUtility.HtmlEncode(txt_attendance_factor.Text) + "%";
        lbl_average_daily_attendance_header_breakfast.Text = "Average Daily Attendance:  " + average_daily_attendance.ToString();

        string from_date = ddl_date_from.SelectedItem.Text;
        string to_date = ddl_date_to.SelectedItem.Text;

        int from_day_with_dash = from_date.IndexOf("-");
        int from_start_at = 0;
        if (from_day_with_dash < 10)
        {
            from_start_at = from_day_with_dash + 2;
        }
        from_date = from_date.Substring(from_start_at, 10);

        int to_day_with_dash = to_date.IndexOf("-");
        int to_start_at = 0;
        if (to_day_with_dash < 10)
        {
            to_start_at = to_day_with_dash + 2;
        }
        to_date = to_date.Substring(to_start_at, 10);

        lbl_date_header_breakfast.Text = "From:  " + from_date + " to " + to_date;
        lbl_price_group_breakfast.Text = ddl_price_groups.SelectedItem.Text;
        lbl_building_header_breakfast.Text = "Building:  " + ddl_building.SelectedItem.Text;

        //display
        DataTable dt_serves = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ServeDate";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligiblePaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentPaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedPaid";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligibleReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedReduced";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "EligibleFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "PercentFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ServedFree";
        dt_serves.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "TotalEligible";
        dt_serves.Columns.Add(dc);

        //opt - user sets attendance base -.935 
        double attendance_factor = Convert.ToDouble(txt_attendance_factor.Text) / 100;


        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            DataRow dt_serve_row = dt_serves.NewRow();
            dt_serve_row["ServeDate"] = dt_days.Rows[i]["DayDateString"].ToString();
            dt_serves.Rows.Add(dt_serve_row);
        }

        for (int i = 0; i < dt_serves.Rows.Count; i++)
        {
            string this_date = dt_serves.Rows[i]["ServeDate"].ToString();

            // The eligible filter is the same one the lunch report uses: status 'P' on this date,
            // without code 5 halves or double code 6 days.
            string SQL_select_1A = "LunchStatus = 'P' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_paid = dt_attendance.Select(SQL_select_1A).Length;
            dt_serves.Rows[i]["EligiblePaid"] = eligible_paid;
            dt_serves.Rows[i]["PercentPaid"] = Math.Round((eligible_paid * attendance_factor), 1, MidpointRounding.AwayFromZero);

            // These are the breakfast served-paid codes. Reduced and free below use their own
            // three-code sets, in the same way the lunch report uses the 200 range.
            string SQL_select_1B = "TransactionType in (100, 106, 109) AND TransactionDateString = '" + this_date + "'";
            int served_paid = dt_transactions.Select(SQL_select_1B).Length;
            dt_serves.Rows[i]["ServedPaid"] = served_paid;


            string SQL_select_2A = "LunchStatus = 'R' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_reduced = dt_attendance.Select(SQL_select_2A).Length;
            dt_serves.Rows[i]["EligibleReduced"] = eligible_reduced;
            dt_serves.Rows[i]["PercentReduced"] = Math.Round((eligible_reduced * attendance_factor), 1, MidpointRounding.AwayFromZero);

            string SQL_select_2B = "TransactionType IN (101, 107, 110) AND TransactionDateString = '" + this_date + "'";
            int served_reduced = dt_transactions.Select(SQL_select_2B).Length;
            dt_serves.Rows[i]["ServedReduced"] = served_reduced;


            string SQL_select_3A = "LunchStatus = 'F' AND DayDateString = '" + this_date + "' AND NOT((AmCode=5 OR PmCode=5) OR (AmCode=6 AND PmCode=6))";
            int eligible_free = dt_attendance.Select(SQL_select_3A).Length;
            dt_serves.Rows[i]["EligibleFree"] = eligible_free;
            dt_serves.Rows[i]["PercentFree"] = Math.Round((eligible_free * attendance_factor), 1, MidpointRounding.AwayFromZero);

            string SQL_select_3B = "TransactionType IN (102, 108, 111) AND TransactionDateString = '" + this_date + "'";
            int served_free = dt_transactions.Select(SQL_select_3B).Length;
            dt_serves.Rows[i]["ServedFree"] = served_free;
            dt_serves.Rows[i]["TotalEligible"] = eligible_paid + eligible_reduced + eligible_free;


        }

        //calc totals
        hdn_total_eligible_paid_breakfast.Value = "0";
        // The breakfast footer fields start at zero, and the averages read 0 for the same
        // string-format reason as in the lunch report.
        hdn_total_percent_paid_breakfast.Value = "0";
        hdn_total_served_paid_breakfast.Value = "0";
        hdn_total_eligible_reduced_breakfast.Value = "0";
        hdn_total_percent_reduced_breakfast.Value = "0";
        hdn_total_served_reduced_breakfast.Value = "0";
        hdn_total_eligible_free_breakfast.Value = "0";
        hdn_total_percent_free_breakfast.Value = "0";
        hdn_total_served_free_breakfast.Value = "0";
        hdn_total_total_eligible_breakfast.Value = "0";
        
        //calc averages
        hdn_average_eligible_paid_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_paid_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_served_paid_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_eligible_reduced_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_reduced_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_served_reduced_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_eligible_free_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_percent_free_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_served_free_breakfast.Value = String.Format("{0:f1}", "0");
        hdn_average_total_eligible_breakfast.Value = String.Format("{0:f1}", "0");


        // This uses the same totals and averages as the lunch report, guarded by the same nonzero
        // day count.
        if (dt_serves.Rows.Count > 0)
        {
            //calc total
            double total_eligible_paid = Convert.ToInt32(dt_serves.Compute("SUM(EligiblePaid)", ""));
            double total_percent_paid = Math.Round(total_eligible_paid * attendance_factor, 1, MidpointRounding.AwayFromZero);
            double total_served_paid = Convert.ToInt32(dt_serves.Compute("SUM(ServedPaid)", ""));
            double total_eligible_reduced = Convert.ToInt32(dt_serves.Compute("SUM(EligibleReduced)", ""));
            double total_percent_reduced = Math.Round(total_eligible_reduced * attendance_factor, 1, MidpointRounding.AwayFromZero); ;
            double total_served_reduced = Convert.ToInt32(dt_serves.Compute("SUM(ServedReduced)", ""));
            double total_eligible_free = Convert.ToInt32(dt_serves.Compute("SUM(EligibleFree)", ""));
            double total_percent_free = Math.Round(total_eligible_free * attendance_factor, 1, MidpointRounding.AwayFromZero); ;
            double total_served_free = Convert.ToInt32(dt_serves.Compute("SUM(ServedFree)", ""));
            double total_total_eligible = Convert.ToInt32(dt_serves.Compute("SUM(TotalEligible)", ""));


            // rpt_breakfast_ItemDataBound copies these values into the footer during the DataBind
            // below.
            hdn_total_eligible_paid_breakfast.Value = total_eligible_paid.ToString();
            hdn_total_percent_paid_breakfast.Value = total_percent_paid.ToString();
            hdn_total_served_paid_breakfast.Value = total_served_paid.ToString();
            hdn_total_eligible_reduced_breakfast.Value = total_eligible_reduced.ToString();
            hdn_total_percent_reduced_breakfast.Value = total_percent_reduced.ToString();
            hdn_total_served_reduced_breakfast.Value = total_served_reduced.ToString();
            hdn_total_eligible_free_breakfast.Value = total_eligible_free.ToString();
            hdn_total_percent_free_breakfast.Value = total_percent_free.ToString();
            hdn_total_served_free_breakfast.Value = total_served_free.ToString();
            hdn_total_total_eligible_breakfast.Value = total_total_eligible.ToString();
            
            //calc averages
            double average_eligible_paid = Math.Round(total_eligible_paid / day_count, 1, MidpointRounding.AwayFromZero);
            double average_percent_paid = Math.Round(total_percent_paid / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_paid = Math.Round(total_served_paid / day_count, 1, MidpointRounding.AwayFromZero);
            double average_eligible_reduced = Math.Round(total_eligible_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_percent_reduced = Math.Round(total_percent_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_reduced = Math.Round(total_served_reduced / day_count, 1, MidpointRounding.AwayFromZero);
            double average_eligible_free = Math.Round(total_eligible_free / day_count, 1, MidpointRounding.AwayFromZero);
            double average_percent_free = Math.Round(total_percent_free / day_count, 1, MidpointRounding.AwayFromZero);
            double average_served_free = Math.Round(total_served_free / day_count, 1, MidpointRounding.AwayFromZero);
            double average_total_eligible = Math.Round(total_total_eligible / day_count, 1, MidpointRounding.AwayFromZero);

            hdn_average_eligible_paid_breakfast.Value = String.Format("{0:f1}", average_eligible_paid);
            hdn_average_percent_paid_breakfast.Value = String.Format("{0:f1}", average_percent_paid);
            hdn_average_served_paid_breakfast.Value = String.Format("{0:f1}", average_served_paid);
            hdn_average_eligible_reduced_breakfast.Value = String.Format("{0:f1}", average_eligible_reduced);
            hdn_average_percent_reduced_breakfast.Value = String.Format("{0:f1}", average_percent_reduced);
            hdn_average_served_reduced_breakfast.Value = String.Format("{0:f1}", average_served_reduced);
            hdn_average_eligible_free_breakfast.Value = String.Format("{0:f1}", average_eligible_free);
            hdn_average_percent_free_breakfast.Value = String.Format("{0:f1}", average_percent_free);
            hdn_average_served_free_breakfast.Value = String.Format("{0:f1}", average_served_free);
            hdn_average_total_eligible_breakfast.Value = String.Format("{0:f1}", average_total_eligible);
        }

        // Binding fires rpt_breakfast_ItemDataBound for the header, every day row and the footer.
        rpt_breakfast.DataSource = dt_serves;
        rpt_breakfast.DataBind();
    }




    /// <summary>
    /// breakfast repeater
    /// </summary>
    protected void rpt_breakfast_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The header shows the encoded factor beside each of the three percent columns. The footer
        // copies the totals and averages that GetBreakfastNumbers wrote into hidden fields, so it
        // shows this run's figures only because binding happens after those fields are set.
        string attendance_factor = HttpUtility.HtmlEncode(txt_attendance_factor.Text);

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_factor_p")).Text = "x " + attendance_factor + "%";
            ((Label)e.Item.FindControl("lbl_factor_r")).Text = "x " + attendance_factor + "%";
            ((Label)e.Item.FindControl("lbl_factor_f")).Text = "x " + attendance_factor + "%";
        }

        // The footer labels are found by ID inside the footer template and cast to Label, so every
        // listed control has to exist there.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            ((Label)e.Item.FindControl("lbl_total_eligible_paid")).Text = hdn_total_eligible_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_paid")).Text = hdn_total_percent_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_served_paid")).Text = hdn_total_served_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_eligible_reduced")).Text = hdn_total_eligible_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_reduced")).Text = hdn_total_percent_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_served_reduced")).Text = hdn_total_served_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_eligible_free")).Text = hdn_total_eligible_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_free")).Text = hdn_total_percent_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_served_free")).Text = hdn_total_served_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_total_total_eligible")).Text = hdn_total_total_eligible_breakfast.Value;

            ((Label)e.Item.FindControl("lbl_average_eligible_paid")).Text = hdn_average_eligible_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_paid")).Text = hdn_average_percent_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_served_paid")).Text = hdn_average_served_paid_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_eligible_reduced")).Text = hdn_average_eligible_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_reduced")).Text = hdn_average_percent_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_served_reduced")).Text = hdn_average_served_reduced_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_eligible_free")).Text = hdn_average_eligible_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_free")).Text = hdn_average_percent_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_served_free")).Text = hdn_average_served_free_breakfast.Value;
            ((Label)e.Item.FindControl("lbl_average_total_eligible")).Text = hdn_average_total_eligible_breakfast.Value;
        }
    }

    /// <summary>
    /// lunch repeater.
    /// </summary>
    protected void rpt_lunch_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // This matches the breakfast handler but reads the lunch hidden fields filled by
        // GetLunchNumbers.
        string attendance_factor = HttpUtility.HtmlEncode(txt_attendance_factor.Text);

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_factor_p")).Text = "x " + attendance_factor + "%";
            ((Label)e.Item.FindControl("lbl_factor_r")).Text = "x " + attendance_factor + "%";
            ((Label)e.Item.FindControl("lbl_factor_f")).Text = "x " + attendance_factor + "%";
        }

        if (e.Item.ItemType == ListItemType.Footer)
        {
            ((Label)e.Item.FindControl("lbl_total_eligible_paid")).Text = hdn_total_eligible_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_paid")).Text = hdn_total_percent_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_served_paid")).Text = hdn_total_served_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_eligible_reduced")).Text = hdn_total_eligible_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_reduced")).Text = hdn_total_percent_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_served_reduced")).Text = hdn_total_served_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_eligible_free")).Text = hdn_total_eligible_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_percent_free")).Text = hdn_total_percent_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_served_free")).Text = hdn_total_served_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_total_total_eligible")).Text = hdn_total_total_eligible_lunch.Value;

            ((Label)e.Item.FindControl("lbl_average_eligible_paid")).Text = hdn_average_eligible_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_paid")).Text = hdn_average_percent_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_served_paid")).Text = hdn_average_served_paid_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_eligible_reduced")).Text = hdn_average_eligible_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_reduced")).Text = hdn_average_percent_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_served_reduced")).Text = hdn_average_served_reduced_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_eligible_free")).Text = hdn_average_eligible_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_percent_free")).Text = hdn_average_percent_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_served_free")).Text = hdn_average_served_free_lunch.Value;
            ((Label)e.Item.FindControl("lbl_average_total_eligible")).Text = hdn_average_total_eligible_lunch.Value;
        }
    }



    #region grade, kg, hardcoded grades

    /// <summary>
    /// Lists the grades and kindergarten groups present in the students table. btn_search_Click
    /// uses the list to check both ends of a pricing group's range and to get each end's
    /// KindergartenGroupType.
    /// </summary>
    protected DataTable GetAvailableGrades()
    {
        string students_table_Name = SqlTableDefinitions.GetAYearTablename("Students");
        string special_grades_table_name = "static_kindergartengroups";
        // The first part lists distinct ordinary grades other than 0 and 98, with type 0 and the
        // grade cast to text for display. The second lists the groups of Grade 0 students under
        // their description, with KindergartenGroupGradeValue as GradeNumber along with the group
        // type. UNION drops duplicate rows, and the result is sorted by GradeNumber, which the
        // caller searches with DataTable.Select.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade, Grade AS GradeNumber, 0 AS KindergartenGroupType " +
                                                           "FROM " + students_table_Name + " " +
                                                           "WHERE Grade NOT IN (0, 98) " +
                                                           "UNION " +
                                                           "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade, x.KindergartenGroupGradeValue AS GradeNumber, x.KindergartenGroupType " +
                                                           "FROM " + students_table_Name + " s JOIN " + special_grades_table_name + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                                           "WHERE s.Grade = 0 " +
                                                           "ORDER BY GradeNumber;");

        return dt;
    }

    #endregion



}
