/*
 * Builds a lunch account summary for a chosen date range. SearchLunchTrans queries the raw and
 * grouped transaction tables from MySQL once. GetOrphanedFamilyAccounts, GetCashAccounts and
 * GetFamilyAccounts then filter those tables in memory, per account, into rows that share one
 * column layout from CreateTemplateDataTable. The merged rows feed the main repeater, a
 * grand-total footer and a CSV table kept in session for export. A lower section shows either meal
 * counts by building, grade and price group, or, in payments-only mode, payment totals per
 * point-of-sale location. Queries and columns change with district versus building login, with
 * whether family accounts exist and with the ViewState school year being below 2016.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class lunch_summary_report : System.Web.UI.Page
{
    #region "Properties"

    /// <summary>
    /// Says whether family lunch accounts are in use for the district or for the current building.
    /// It is kept in ViewState so the value set on the first load survives postbacks, and it reads
    /// false until something sets it. Several contact-side queries return real rows only when this
    /// is true and the user is logged into the district.
    /// </summary>
    public bool HasFamilyLunchAccounts
    {
        get
        {
            if (ViewState["HasFamilyLunchAccounts"] == null)
                return false;
            return (Boolean)ViewState["HasFamilyLunchAccounts"];
        }
        set
        {
            ViewState["HasFamilyLunchAccounts"] = value;
        }
    }

    /// <summary>
    /// Holds the school year copied from session on the first load, kept in ViewState for
    /// postbacks. The getter unboxes the stored value directly, so reading it before Page_Load has
    /// set it throws. Throughout the page, a value below 2016 selects the older balance, payment,
    /// transfer and export handling, and 2016 or later selects the family-combined handling.
    /// </summary>
    public Int16 school_year_as_of_fall
    {
        get
        {
            return (Int16)ViewState["school_year_as_of_fall"];
        }
        set
        {
            ViewState["school_year_as_of_fall"] = value;
        }
    }

    #endregion

    #region "Methods"

    /// <summary>
    /// On the first request it records the year and the family-account state, checks building
    /// access, prefills both date boxes and hides every result section. On postbacks only the
    /// script manager settings are reapplied, and the button handlers do the work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        // A timeout of 900 seconds gives an asynchronous search up to fifteen minutes, because one
        // search runs many queries and then filters every account in memory.
        scriptManager.AsyncPostBackTimeout = 900;    // value is in seconds

        // The export button needs a full postback, because a file download cannot come back
        // through an asynchronous partial-page update.
        scriptManager.RegisterPostBackControl(this.btn_Export);

        if (!Page.IsPostBack)
        {
            // The year is copied into ViewState only once, so later postbacks keep using this year
            // even if the session value changes in the meantime.
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            CurrentUserSettings.GetCurrentUserPriv(9);

            // A building login checks family accounts for that building alone. If any exist, the
            // report body is swapped for a notice, so in that case only a district login can run
            // the summary. A district login only records the flag and always sees the report.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                // The flag goes through the property into ViewState, so the query builders can
                // test it on later postbacks without calling the lookup again.
                HasFamilyLunchAccounts = SelroTro.Lunch.BuildingHasFamilyLunchAccounts(lic_number);

                if (HasFamilyLunchAccounts)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                    lbl_no_access.Text = "This report is unavailable for a building if family accounts are in use.  Log into the district to access the Summary report.";
                }
                else
                {
                    ph_access.Visible = true;
                    ph_no_access.Visible = false;
                }
            }
            else
                HasFamilyLunchAccounts = SelroTro.Lunch.DistrictHasFamilyLunchAccounts();

            // Builds today's date as month/day/year with no zero padding, for example month 3 and
            // day 7 give "3/7/" followed by the year. Both boxes get this text, which later goes
            // through ReformatDateForMySQL.
            string default_txt_date_to = Convert.ToString(DateTime.Now.Month) + "/" + Convert.ToString(DateTime.Now.Day) + "/" + Convert.ToString(DateTime.Now.Year);

            txt_date_from.Text = default_txt_date_to;
            txt_date_to.Text = default_txt_date_to;

            // Every result section stays hidden until SearchLunchTrans finds at least one row.
            // That method turns on the sections that apply.
            ph_header.Visible = false;
            ph_totals.Visible = false;
            ph_building_counts.Visible = false;
            ph_building.Visible = false;
            ph_adult_totals.Visible = false;
            ph_pos.Visible = false;

            // Printing stays disabled until a search has returned data.
            btn_print.Enabled = false;

        }

    }//end Page_Load

    /// <summary>
    /// Runs the full search. The export handler calls the same method before it exports, so both
    /// paths produce the same rows.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        SearchLunchTrans();
    }

    /// <summary>
    /// Runs one report. The order of steps matters: all shared transaction tables are queried
    /// first, the three account builders then filter them in memory, and their results are merged
    /// into dt_trans. That table is bound to the main repeater, copied into the export session
    /// table and totalled, and it decides whether the lower section is built. The current checkbox
    /// and the ViewState year are read by the helpers during this same postback.
    /// </summary>
    protected void SearchLunchTrans()
    {
        // The payment breakdown is hidden first. Only GetBreakdownByPOSuser shows it again, and
        // that runs in payments-only mode only.
        ph_pos.Visible = false;

        //reset so new data will properly display when switching to/from payment only
        lbl_begin_balance_total.Text = "";
        // Blanking all footer labels means a search that switches modes, or finds nothing, does
        // not leave figures from an earlier run on screen.
        lbl_breakfast_count_total.Text = "";
        lbl_breakfast_extra_milk_count_total.Text = "";
        lbl_breakfast_ala_carte_total.Text = "";
        lbl_lunch_count_total.Text = "";
        lbl_lunch_extra_milk_count_total.Text = "";
        lbl_lunch_ala_carte_total.Text = "";
        lbl_cost_total.Text = "";
        lbl_payments_total.Text = "";
        lbl_tranfers_total.Text = "";
        lbl_end_balance_total.Text = "";

        String message;

        //test for orphaned pricing group
        if (FindTransactionsWithOrphanedPricingGroups().Rows.Count > 0)
        {
            // The error is shown when at least one non-deleted transaction points to a price group
            // that lacks a grade range. The search does not stop here, and every later step still
            // runs.
            message = "Transactions were found with an invalid price group. Please contact zenretix Technical Support.";
            SqlGenericFunctions.DisplayError("orphaned_pricing_groups", message, this);
        }

        // reformat the text date for mysql
        String date_from = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_from.Text);
        // The reformatted dates are pasted straight into the SQL text of every query below, so
        // they are escaped first. A null result from the reformatting becomes an empty string
        // before escaping.
        String date_to = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_to.Text);

        date_from = MySqlHelper.EscapeString(date_from ?? "");
        date_to = MySqlHelper.EscapeString(date_to ?? "");

        // The checkbox is read here for the labels and the lower section. GetTotals and each
        // account builder read it again themselves, and all of them see the same state within one
        // postback.
        bool show_payments_only = this.cb_show_payments_only.Checked;

        if (show_payments_only)
            lbl_selected_type.Text = " - Show Payments Only - From " + this.txt_date_from.Text + " to " + this.txt_date_to.Text + ".";
        else
            lbl_selected_type.Text = " - From " + this.txt_date_from.Text + " to " + this.txt_date_to.Text + ".";

        // dt_template receives the orphaned-family rows, because GetOrphanedFamilyAccounts adds
        // its rows to the table it is given and returns that same table.
        DataTable dt_template = CreateTemplateDataTable();

        // dt_main only holds rows while GetCashAccounts works. That method returns a new, sorted
        // table rather than the one it filled.
        DataTable dt_main = CreateTemplateDataTable();
        // dt_trans starts with the template columns and no rows. The three account tables are
        // merged into it below, so their column names must match the template.
        DataTable dt_trans = CreateTemplateDataTable();

        // dt_trans_no_children collects the family and student rows built by GetFamilyAccounts,
        // which returns a sorted copy of it.
        DataTable dt_trans_no_children = CreateTemplateDataTable();

        // Holds in-range contact-side transactions, one row each. GetFamilyAccounts receives this
        // table as its contact-only parameter and uses it for the Payments column of family rows.
        // It is empty unless the user is in district mode with family accounts.
        DataTable dt_trans_begin_balance_contact_only_g = GetContactTransactionsBetweenDates(date_from, date_to);

        // Holds per-family sums of everything before the start date, used for the opening balance
        // of family rows and orphaned-family rows.
        DataTable dt_trans_begin_balance_family_g = GetContactTransactionsBeforeFromDate_Grouped(date_from);

        // The ungrouped table holds in-range family payment rows, which give the payment totals
        // and the check number label. The grouped table holds per-family, per-type sums, which
        // give the period change for ending balances and the transfers.
        DataTable dt_trans_amounts_family_ug = GetContactTransactionsBetweenDates_Ungrouped(date_from, date_to);
        DataTable dt_trans_amounts_family_g = GetContactTransactionsBetweenDates_Grouped(date_from, date_to);

        // Holds per-student sums from before the start date, used for student opening balances.
        DataTable dt_trans_begin_balance_student_g = GetStudentTransactionsBeforeFromDate_Grouped(date_from);

        // Holds in-range student transactions, ungrouped for payments and grouped for counts,
        // costs and ending balances. The grouped table is also reused later for the building meal
        // counts and the adult section.
        DataTable dt_trans_amounts_student_ug = GetStudentTransactionsBetweenDates_Ungrouped(date_from, date_to);
        DataTable dt_trans_amounts_student_g = GetStudentTransactionsBetweenDates_Grouped(date_from, date_to);

        // Orphaned families need only the family tables, because they have no linked students.
        DataTable dt_trans_orphaned = GetOrphanedFamilyAccounts(dt_template, dt_trans_begin_balance_family_g, dt_trans_amounts_family_g, dt_trans_amounts_family_ug);

        // Cash accounts are read from per-building cash tables, not from the student or contact
        // tables queried above.
        DataTable dt_cash_trans_amounts = GetCashAccounts(dt_main, date_from, date_to);

        // This call receives every family and student table, because each family row and each
        // student row takes its figures from them.
        DataTable dt_trans_amounts_no_child = GetFamilyAccounts(dt_trans_no_children, dt_trans_begin_balance_family_g, dt_trans_begin_balance_contact_only_g, dt_trans_amounts_family_g, dt_trans_amounts_family_ug, dt_trans_begin_balance_student_g, dt_trans_amounts_student_ug, dt_trans_amounts_student_g);

        // Merging into a table without a primary key only appends rows. The report therefore lists
        // orphaned families first, then cash accounts, then families and students, each block in
        // its own sort order.
        dt_trans.Merge(dt_trans_orphaned);
        dt_trans.Merge(dt_cash_trans_amounts);
        dt_trans.Merge(dt_trans_amounts_no_child);

        // The repeater binds even when there are no rows, and its footer handler then shows the
        // no-data label.
        rpt_con.DataSource = dt_trans;
        rpt_con.DataBind();

        // The export table is rebuilt on every search, even an empty one, so the session always
        // holds rows that match the latest run.
        CreateExportDataTable(dt_trans);

        // Totals and the lower section are built only when rows exist. With no rows, the sums in
        // GetTotals would come back as DBNull.
        if (dt_trans.Rows.Count > 0)
        {
            GetTotals(dt_trans);

            if (!show_payments_only)
            {
                // The building section reuses the cash account rows and the grouped student table
                // that were already fetched, so only its building, grade and price group lists are
                // queried again.
                GetMealNumbersByBuilding(date_from, date_to, dt_cash_trans_amounts, dt_trans_amounts_student_g);
                ph_building_counts.Visible = true;
            }
            else
            {
                // In payments-only mode the lower section becomes a breakdown by point-of-sale
                // location, and it is queried fresh from the transaction and cash tables.
                GetBreakdownByPOSuser(date_from, date_to);
                ph_building_counts.Visible = false;
            }
            
            btn_print.Enabled = true;
            ph_header.Visible = true;
            ph_totals.Visible = true;
        }

        // Both update panels are refreshed explicitly, so the changed labels and the results
        // render after an asynchronous postback.
        update_panel_search.Update();
        update_panel_data.Update();

    }

    /// <summary>
    /// Sums the merged report rows into one totals row and writes it to the footer labels. Compute
    /// with an empty filter covers every row, and SUM skips null cells, so rows that never set a
    /// column do not break the sums. An example is orphaned families, which have no grade. The
    /// caller runs this only when rows exist.
    /// </summary>
    protected void GetTotals(DataTable dt_template)
    {
        // A one-row table that holds each sum, with counts in Int32 columns and dollar amounts in
        // Double columns. The labels below read their values from its first row.
        DataTable dt_running_totals = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BeginBalanceTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastCountTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastExtraMilkCountTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastAlaCarteTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchCountTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchExtraMilkCountTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchAlaCarteTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "CostTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "PaymentsTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "TransfersTotal";
        dt_running_totals.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "EndBalanceTotal";
        dt_running_totals.Columns.Add(column);

        DataRow dr = dt_running_totals.NewRow();

        // The summed columns already hold dollars, because every builder divides hundredths by 100
        // before it stores a value.
        dr["BeginBalanceTotal"] = dt_template.Compute("SUM(BeginBalance)", "");
        dr["BreakfastCountTotal"] = dt_template.Compute("SUM(BreakfastCount)", "");
        dr["BreakfastExtraMilkCountTotal"] = dt_template.Compute("SUM(BreakfastExtraMilkCount)", "");
        dr["BreakfastAlaCarteTotal"] = dt_template.Compute("SUM(BreakfastAlaCarteCost)", "");
        dr["LunchCountTotal"] = dt_template.Compute("SUM(LunchCount)", "");
        dr["LunchExtraMilkCountTotal"] = dt_template.Compute("SUM(LunchExtraMilkCount)", "");
        dr["LunchAlaCarteTotal"] = dt_template.Compute("SUM(LunchAlaCarteCost)", "");
        dr["CostTotal"] = dt_template.Compute("SUM(TotalCost)", "");

        /* There is a difference between what's displayed to users and what we need to prevent duplicate payments. The user should see combined
         * totals for all family payments, while we must exclude all contact-only transactions from the calculation. A separate entry with each
         * transaction amount is placed after each payment on a child's account (IsPaymentDetail parameter). */

        if (school_year_as_of_fall < 2016)
            dr["PaymentsTotal"] = dt_template.Compute("SUM(Payments)", "IsPaymentDetail=false");
        else
            dr["PaymentsTotal"] = dt_template.Compute("SUM(TotalPayments)", "IsPaymentDetail=false");

        // Transfers are summed for every year, even though their label is visible only for years
        // before 2016.
        dr["TransfersTotal"] = dt_template.Compute("SUM(Transfers)", "");
        dr["EndBalanceTotal"] = dt_template.Compute("SUM(EndBalance)", "");

        dt_running_totals.Rows.Add(dr);

        // The transfer footer label follows the same year rule as the transfer column and header
        // in rpt_contacts_ItemDataBound.
        if (school_year_as_of_fall < 2016)
            lbl_tranfers_total.Visible = true;
        else
            lbl_tranfers_total.Visible = false;

        // In payments-only mode only the payments total is shown. Every other footer label is
        // blanked, so no figure from an earlier search in the other mode stays visible.
        if (cb_show_payments_only.Checked)
        {
            lbl_begin_balance_total.Text = "";
            lbl_breakfast_count_total.Text = "";
            lbl_breakfast_extra_milk_count_total.Text = "";
            lbl_breakfast_ala_carte_total.Text = "";
            lbl_lunch_count_total.Text = "";
            lbl_lunch_extra_milk_count_total.Text = "";
            lbl_lunch_ala_carte_total.Text = "";
            lbl_cost_total.Text = "";

            lbl_payments_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["PaymentsTotal"]));

            lbl_tranfers_total.Text = "";
            lbl_end_balance_total.Text = "";
        }
        else
        {
            // Dollar fields use a "$" and two decimals, for example 12.5 prints as "$12.50".
            // Counts print as plain integers from the Int32 sums.
            lbl_begin_balance_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["BeginBalanceTotal"]));
            lbl_breakfast_count_total.Text = dt_running_totals.Rows[0]["BreakfastCountTotal"].ToString();
            lbl_breakfast_extra_milk_count_total.Text = dt_running_totals.Rows[0]["BreakfastExtraMilkCountTotal"].ToString();
            lbl_breakfast_ala_carte_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["BreakfastAlaCarteTotal"]));
            lbl_lunch_count_total.Text = dt_running_totals.Rows[0]["LunchCountTotal"].ToString();
            lbl_lunch_extra_milk_count_total.Text = dt_running_totals.Rows[0]["LunchExtraMilkCountTotal"].ToString();
            lbl_lunch_ala_carte_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["LunchAlaCarteTotal"]));
            lbl_cost_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["CostTotal"]));
            lbl_payments_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["PaymentsTotal"]));
            lbl_tranfers_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["TransfersTotal"]));
            lbl_end_balance_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_running_totals.Rows[0]["EndBalanceTotal"]));
        }
    }

    /// <summary>
    /// Defines the row layout shared by all three account builders and by dt_trans, so their tables
    /// merge column for column. GetTotals, the main repeater, rpt_contacts_ItemDataBound and
    /// CreateExportDataTable all read these columns by name. Renaming or dropping a column means
    /// changing every one of those readers.
    /// </summary>
    protected DataTable CreateTemplateDataTable()
    {
        DataTable dt_template = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FamRefNum";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        // ID holds "Family" for family and orphaned rows, "Adult" or a student ID for students,
        // and an empty string for cash accounts. The row formatting reads these values.
        column.ColumnName = "ID";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Name";
        dt_template.Columns.Add(column);
        
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "Grade";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "IsMember";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        // IsChild is true only for students listed under a family. It indents the name and, in the
        // final sort, places each family row before its students.
        column.ColumnName = "IsChild";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        // IsPaymentDetail marks rows that GetTotals leaves out of the payments total and that the
        // row formatting shows with most columns hidden. Every row built in the shown builders
        // sets it to false.
        column.ColumnName = "IsPaymentDetail";
        dt_template.Columns.Add(column);
        

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactFirstName";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactLastName";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentFirstName";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentLastName";
        dt_template.Columns.Add(column);     


        // Numeric balances used for sums and export are paired with preformatted display strings.
        // Student rows under a family from 2016 on get 0 and an empty display string.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BeginBalance";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DisplayBeginBalance";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastCount";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastExtraMilkCount";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastAlaCarteCost";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchCount";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchExtraMilkCount";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchAlaCarteCost";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "TotalCost";
        dt_template.Columns.Add(column);

        // Payments holds the account's own payments, and GetTotals sums it for years before 2016.
        // TotalPayments is summed from 2016 on: family rows put all family payments in it, and
        // students under a family put 0 in it.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Payments";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "TotalPayments";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CheckNumber";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Transfers";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "EndBalance";
        dt_template.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DisplayEndBalance";
        dt_template.Columns.Add(column);

        return dt_template;
    }

    /// <summary>
    /// Returns in-range contact transactions, one row each, with Amount also exposed as AmountSum
    /// so CalculateCostSum can read them like grouped rows. Rows come back only in district mode
    /// with family accounts. Otherwise the query asks for AutoSequenceID 0, so the caller still
    /// gets the expected columns.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates(String date_from, String date_to)
    {
        String ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        String sql = "";

        if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts)
            sql = "SELECT AutoSequenceID " +
                    ", Amount AS AmountSum " +
                    ", FamRefNum " +
                    ", TransactionDate " +
                    ", Amount " +
                    ", TransactionType " +
                    ", LunchStatus " +
                    ", CheckNumber " +
                "FROM " + ContactLunchTransactionsTable + " " +
                    "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                    "AND IsBeenDeleted = 0 " +
                ";";
        else
            sql = "SELECT AutoSequenceID " +
                    ", Amount AS AmountSum " +
                    ", FamRefNum " +
                    ", TransactionDate " +
                    ", Amount " +
                    ", TransactionType " +
                    ", LunchStatus " +
                    ", CheckNumber " +
                "FROM " + ContactLunchTransactionsTable + " " +
                    "WHERE AutoSequenceID = 0 " +
                ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns every non-deleted student transaction in range with the student's building and
    /// grade, one row per transaction and AmountSum equal to Amount. Neither mode filters by
    /// building here. GetFamilyAccounts picks rows per student by StuRefNum, so only students in
    /// its own query's list are used.
    /// </summary>
    protected DataTable GetStudentTransactionsBetweenDates_Ungrouped(String date_from, String date_to)
    {
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        String sql = "SELECT slt.AutoSequenceID " +
                                ", slt.Amount AS AmountSum " +
                                ", s.DbBuildingNumber " +
                                ", s.Grade " +
                                ", slt.StuRefNum " +
                                ", slt.TransactionDate " +
                                ", slt.TransactionType " +
                                ", slt.Amount " +
                                ", slt.PriceGroup " +
                                ", slt.CheckNumber " +
                                ", slt.LunchStatus AS StudentLunchTransactionStatus " +
                            "FROM " + StudentsTable + " s " +
                                "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefnum = slt.StuRefNum " +
                                "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                            "WHERE slt.IsBeenDeleted = 0 " +
                            "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                            ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns per-family sums of everything before the start date, which give the opening
    /// balances. From 2016 on, a union adds the transactions of students linked to the family
    /// through StuContactRef with RecordType 7, so one family can have two rows. Callers add every
    /// row that matches a FamRefNum, so both rows count.
    /// </summary>
    protected DataTable GetContactTransactionsBeforeFromDate_Grouped(String date_from)
    {
        String ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        // The link table name is used as written and does not go through GetAYearTablename like
        // the transaction tables.
        String family_student_join = "StuContactRef";

        String sql = "";

        if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
        {
            // Before 2016 only the contact table counts toward family balances. From 2016 the
            // linked students' amounts join through the union below.
            if (school_year_as_of_fall < 2016)
                sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", FamRefNum "+
                            ", TransactionDate " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                            "WHERE DATE(TransactionDate) < '" + date_from + "' " +
                            "AND IsBeenDeleted = 0 " +
                        "GROUP BY FamRefNum " +
                        "ORDER BY FamRefNum ASC " +
                ";";
            else
                sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                            "WHERE DATE(TransactionDate) < '" + date_from + "' " +
                            "AND IsBeenDeleted = 0 " +
                        "GROUP BY FamRefNum " +
                        "UNION " +  // family and student set
                        "SELECT COUNT(slt.AutoSequenceID) AS RecordCount" +
                            ", SUM(slt.Amount) AS AmountSum" +
                            ", scr.FamRefNum " +
                            ", slt.TransactionDate " +
                            ", slt.TransactionType " +
                            ", slt.LunchStatus " +
                            ", slt.CheckNumber " +
                        "FROM " + StudentLunchTransactionsTable + " slt " +
                            "JOIN " + family_student_join + " scr " +
                            "ON slt.StuRefNum = scr.StuRefNum " +
                            "WHERE DATE(TransactionDate) < '" + date_from + "' " +
                            "AND scr.RecordType = 7 " +
                            "AND slt.IsBeenDeleted = 0 " +
                        "GROUP BY scr.FamRefNum " +
                        "ORDER BY FamRefNum ASC " +
                    ";";
        }
        else
            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                        ", SUM(Amount) AS AmountSum" +
                        ", FamRefNum " +
                        ", TransactionDate " +
                        ", TransactionType " +
                        ", LunchStatus " +
                        ", CheckNumber " +
                    "FROM " + ContactLunchTransactionsTable + " " +                        
                        "WHERE AutoSequenceID = 0 " +
                    "GROUP BY FamRefNum " +
                    "ORDER BY FamRefNum ASC " +
                ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns per-family, in-range sums split by TransactionType. The family builders add every
    /// row of a family to get the period change for its ending balance, and the rows of type 1 for
    /// transfers. The orphaned-family builder also treats any row for a family as activity.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates_Grouped(String date_from, String date_to)
    {
        String ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        String family_student_join = "StuContactRef";

        String sql = "";

        if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
        {
            // The year split and the linked-student union follow the same rule as the
            // opening-balance query above.
            if (school_year_as_of_fall < 2016)
                sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY FamRefNum, TransactionType " +
                        "ORDER BY FamRefNum ASC , TransactionType ASC " +
                ";";
            else
                sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY FamRefNum, TransactionType " +
                        "UNION " + // family and student set
                        "SELECT COUNT(slt.AutoSequenceID) AS RecordCount" +
                            ", SUM(slt.Amount) AS AmountSum" +
                            ", scr.FamRefNum " +
                            ", slt.TransactionDate " +
                            ", slt.TransactionType " +
                            ", slt.LunchStatus " +
                            ", slt.CheckNumber " +
                        "FROM " + StudentLunchTransactionsTable + " slt " +
                            "JOIN " + family_student_join + " scr " +
                            "ON slt.StuRefNum = scr.StuRefNum " +
                        "WHERE DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND scr.RecordType = 7 " +
                        "AND slt.IsBeenDeleted = 0 " +
                        "GROUP BY scr.FamRefNum, TransactionType " +
                        "ORDER BY FamRefNum ASC, TransactionType ASC " +
                    ";";
        }
        else
        {
            // This branch keeps the same columns as the populated branches, so later Select calls
            // on FamRefNum and TransactionType still find their columns.
            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE AutoSequenceID = 0 " +
                        "GROUP BY FamRefNum, TransactionType " +
                        "ORDER BY FamRefNum ASC, TransactionType ASC " +
                    ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns ungrouped in-range family rows limited to types 0, 21, 22 and 23, the codes that the
    /// cash account builder labels as payments. From 2016 on, rows of linked students are added.
    /// Callers count these rows to choose the check number label and sum them for family payments.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates_Ungrouped(String date_from, String date_to)
    {
        String ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        String family_student_join = "StuContactRef";

        String sql = "";

        if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
        {
            // Before 2016 only contact-side payments are read. The later branch adds student-side
            // payments of linked students.
            if (school_year_as_of_fall < 2016)
                sql = "SELECT AutoSequenceID " +
                            ", Amount AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", Amount " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE TransactionType IN (0,21,22,23) " +
                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                ";";
            else
                sql = "SELECT AutoSequenceID " +
                            ", Amount AS AmountSum" +
                            ", FamRefNum " +
                            ", TransactionDate " +
                            ", Amount " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                        "FROM " + ContactLunchTransactionsTable + " " +                        
                        "WHERE TransactionType IN (0,21,22,23) " +
                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "UNION " + // family and student transactions
                        "SELECT slt.AutoSequenceID " +
                            ", slt.Amount AS AmountSum" +
                            ", scr.FamRefNum " +
                            ", slt.TransactionDate " +
                            ", slt.Amount " +
                            ", slt.TransactionType " +
                            ", slt.LunchStatus " +
                            ", slt.CheckNumber " +
                        "FROM " + StudentLunchTransactionsTable + " slt " +
                            "JOIN " + family_student_join + " scr " +
                            "ON slt.StuRefNum = scr.StuRefNum " +
                        "WHERE slt.TransactionType IN (0,21,22,23) " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND scr.RecordType = 7 " +
                        "AND slt.IsBeenDeleted = 0 " +
                ";";
        }
        else // return blank table if there are no transactions, just seems to make dev a bit easier
        {
            // Same columns as the populated branches, so the Select calls on FamRefNum,
            // TransactionType and CheckNumber still work on the empty result.
            sql = "SELECT AutoSequenceID" +
                    ", Amount AS AmountSum" +
                    ", FamRefNum " +
                    ", TransactionDate " +
                    ", Amount " +
                    ", TransactionType " +
                    ", LunchStatus " +
                    ", CheckNumber " +
                "FROM " + ContactLunchTransactionsTable + " " +
                "WHERE AutoSequenceID = 0 " +
                ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns per-student sums of every non-deleted transaction before the start date, used as
    /// student opening balances. District mode covers all students. A building login joins Students
    /// and keeps only rows whose building number equals the license number parsed as an integer.
    /// </summary>
    protected DataTable GetStudentTransactionsBeforeFromDate_Grouped(String date_from)
    {
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String sql = "";

        if (Lic_Specs.LoggedIntoDistrict())
            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", StuRefNum " +
                            ", TransactionDate " +
                            ", Amount " +
                            ", TransactionType " +
                            ", LunchStatus " +
                            ", CheckNumber " +
                            ", PriceGroup " +
                        "FROM " + StudentLunchTransactionsTable + " " +
                            "WHERE DATE(TransactionDate) < '" + date_from + "' " +
                            "AND IsBeenDeleted = 0 " +
                        "GROUP BY StuRefNum " +
                        "ORDER BY StuRefNum ASC " +
                    ";";
        else
            sql = "SELECT COUNT(t.AutoSequenceID) AS RecordCount" +
                        ", SUM(t.Amount) AS AmountSum" +
                        ", t.StuRefNum " +
                        ", t.TransactionDate " +
                        ", t.Amount " +
                        ", t.TransactionType " +
                        ", t.LunchStatus " +
                        ", t.CheckNumber " +
                        ", t.PriceGroup " +
                    "FROM " + StudentsTable + " s " +
                        "JOIN " + StudentLunchTransactionsTable + " t " +
                        "ON s.StuRefNum = t.StuRefNum " +
                        "WHERE DATE(t.TransactionDate) < '" + date_from + "' " +
                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "AND t.IsBeenDeleted = 0 " +
                    "GROUP BY t.StuRefNum " +
                    "ORDER BY t.StuRefNum ASC " +
                ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Returns in-range student transactions grouped by student, type, building, grade, price
    /// group, lunch status (null taken as 'P') and transaction status, with RecordCount holding the
    /// number of transactions in each group. GetFamilyAccounts filters it per student for counts,
    /// costs and ending balances. GetMealNumbersByBuilding filters it by building, grade, price
    /// group and status.
    /// </summary>
    protected DataTable GetStudentTransactionsBetweenDates_Grouped(String date_from, String date_to)
    {
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        String sql = "";

        // The two branches differ only by the building filter, which a building login adds.
        if (Lic_Specs.LoggedIntoDistrict())
            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +                           
                            ", slt.AutoSequenceID " +
                            ", s.DbBuildingNumber " +
                            ", s.Grade " +
                            ", slt.StuRefNum " +
                            ", slt.TransactionDate " +
                            ", slt.TransactionType " +
                            ", slt.Amount " +
                            ", slt.PriceGroup " +
                            ", slt.CheckNumber " +
                            ", slt.LunchStatus AS StudentLunchTransactionStatus " +
                        "FROM " + StudentsTable + " s " +
                            "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefnum = slt.StuRefNum " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "GROUP BY StuRefNum, TransactionType, DbBuildingNumber, Grade, PriceGroup, IFNULL(sl.LunchStatus, 'P'), StudentLunchTransactionStatus " +
                        "ORDER BY StuRefNum ASC, TransactionType ASC, DbBuildingNumber ASC, Grade ASC, PriceGroup ASC, IFNULL(sl.LunchStatus, 'P') ASC, StudentLunchTransactionStatus ASC " +
                    ";";
        else
            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                            ", SUM(Amount) AS AmountSum" +
                            ", slt.AutoSequenceID " +
                            ", s.DbBuildingNumber " +
                            ", s.Grade " +
                            ", slt.StuRefNum " +
                            ", slt.TransactionDate " +
                            ", slt.TransactionType " +
                            ", slt.Amount " +
                            ", slt.PriceGroup " +
                            ", slt.CheckNumber " +
                            ", slt.LunchStatus AS StudentLunchTransactionStatus " +
                        "FROM " + StudentsTable + " s " +
                            "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefnum = slt.StuRefNum " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "GROUP BY StuRefNum, TransactionType, DbBuildingNumber, Grade, PriceGroup, IFNULL(sl.LunchStatus, 'P'), StudentLunchTransactionStatus " +
                        "ORDER BY StuRefNum ASC, TransactionType ASC, DbBuildingNumber ASC, Grade ASC, PriceGroup ASC, IFNULL(sl.LunchStatus, 'P') ASC, StudentLunchTransactionStatus ASC " +
                    ";";

        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Builds one row per family and one per student. Its query returns students with their family
    /// number, or 0 when no RecordType 7 link exists, ordered by FamRefNum so rows of one family
    /// sit together. Walking the rows: a 0 gives a standalone student row, the first row of a new
    /// family number gives a family row followed by that student's row, and later rows of the same
    /// family give student rows only. Every amount comes from the tables passed in.
    /// </summary>
    protected DataTable GetFamilyAccounts(DataTable dt_main, DataTable dt_trans_begin_balance_family_g, DataTable dt_trans_amounts_contact_only, DataTable dt_trans_amounts_family_g, DataTable dt_trans_amounts_family_ug, DataTable dt_trans_begin_balance_student_g, DataTable dt_trans_amounts_student_ug, DataTable dt_trans_amounts_student_g)
    {
        String ContactsTable = "Contacts";
        String family_student_join = "StuContactRef";
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        // Each builder reads the checkbox itself, so the payments-only rule below matches the rule
        // used by the other builders in the same postback.
        bool show_payments_only = this.cb_show_payments_only.Checked;

        String sql = "";

        // District mode lists every student, while a building login limits both parts of the union
        // to the current building. The second part brings in students without a family link, with
        // FamRefNum 0 and empty contact names.
        if (Lic_Specs.LoggedIntoDistrict()) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
            sql = "SELECT scr.FamRefNum " +
                            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                            ", c.LastName AS ContactLastName " +
                            ", c.FirstName AS ContactFirstName " +
                            ", s.IsMember " +
                            ", s.StudentID " +
                            ", s.StuRefNum " +
                            ", s.LastName AS StudentLastName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                            ", s.Grade " +
                            ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                        "FROM " + ContactsTable + " c " +
                            "JOIN " + family_student_join + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
                            "JOIN " + StudentsTable + " s ON scr.StuRefNum = s.StuRefNum " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "UNION " + // union to bring in kids who don't have a family
                        "SELECT 0 AS FamRefNum " +
                            ", '' AS ContactName" +
                            ", '' AS ContactLastName " +
                            ", '' AS ContactFirstName " +
                            ", s.IsMember " +
                            ", s.StudentID " +
                            ", s.StuRefNum " +
                            ", s.LastName AS StudentLastName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                            ", s.Grade " +
                            ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                        "FROM " + StudentsTable + " s " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + family_student_join + " WHERE RecordType = 7) " +
                        "ORDER BY FamRefNum " +
                ";";
        else
            sql = "SELECT scr.FamRefNum " +
                            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                            ", c.LastName AS ContactLastName " +
                            ", c.FirstName AS ContactFirstName " +
                            ", s.IsMember " +
                            ", s.StudentID " +
                            ", s.StuRefNum " +
                            ", s.LastName AS StudentLastName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                            ", s.Grade " +
                            ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                        "FROM " + ContactsTable + " c " +
                            "JOIN " + family_student_join + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
                            "JOIN " + StudentsTable + " s ON scr.StuRefNum = s.StuRefNum " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "UNION " + // union to bring in kids who don't have a family
                        "SELECT 0 AS FamRefNum " +
                            ", '' AS ContactName" +
                            ", '' AS ContactLastName " +
                            ", '' AS ContactFirstName " +
                            ", s.IsMember " +
                            ", s.StudentID " +
                            ", s.StuRefNum " +
                            ", s.LastName AS StudentLastName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                            ", s.Grade " +
                            ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                        "FROM " + StudentsTable + " s " +
                            "LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
                            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + family_student_join + " WHERE RecordType = 7) " +
                            "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "ORDER BY FamRefNum " +
                ";";

        // Each row pairs one student with at most one family. A student linked to two families
        // appears once under each family.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // Trace with FamRefNum values 0, 12, 12, 15. Row 0 is a standalone student. Row 1 differs
        // from the row before it, so family 12 and its first student are written. Row 2 matches
        // 12, so only the student is written. Row 3 starts family 15 and writes its student.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            String famrefnum_prev = "";
            String famrefnum = "";

            // Grouping depends on comparing each row with the one before it, which relies on the
            // ORDER BY FamRefNum in the query. The first row is compared with "0", so any nonzero
            // first family number starts a family.
            if (i == 0)
                famrefnum_prev = "0";
            else
                famrefnum_prev = dt.Rows[i - 1]["FamRefNum"].ToString();

            famrefnum = dt.Rows[i]["FamRefNum"].ToString();
            String stuRefNum = dt.Rows[i]["StuRefNum"].ToString();
            int numGrade = Convert.ToInt32(dt.Rows[i]["Grade"]);
            String strLunchStatus = dt.Rows[i]["LunchStatus"].ToString();

            // FamRefNum "0" comes only from the union part for students without a family link.
            if (famrefnum == "0") // no students assigned to a family, should always be a student
            {
                String ID;
              
                // Grade 98 or lunch status "A" puts "Adult" in the ID column instead of the
                // student ID. The row formatting still treats such rows as student rows.
                if (numGrade == 98 || strLunchStatus.CompareTo("A") == 0) // coded as library - but data has been corrupted (i.e. wrong buildings) so never want to pull the students back across.  Imply if students is an adult, group with each other.
                    ID = "Adult";
                else   
                    ID = dt.Rows[i]["StudentID"].ToString();              

                // StuRefNum is pasted into the DataTable filter as a bare number, so it must be
                // numeric text for the expression to parse.
                String stu_ref_num_filter_expr = "StuRefNum = " + stuRefNum;

                // CopyToDataTable throws on an empty array. When a student has no matching rows,
                // Clone is used instead to get an empty table with the same columns.
                DataRow[] resultsArray = dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr);
                DataTable results_dt = new DataTable();
                if (resultsArray.Length == 0)                
                    results_dt = dt_trans_amounts_student_g.Clone();
                else
                    results_dt = resultsArray.CopyToDataTable();

                DataRow[] resultsArray2 = dt_trans_amounts_student_ug.Select(stu_ref_num_filter_expr);
                DataTable results_dt2 = new DataTable();
                if (resultsArray2.Length == 0)
                    results_dt2 = dt_trans_amounts_student_ug.Clone();
                else
                    results_dt2 = resultsArray2.CopyToDataTable();

                // The opening balance is the student's sum before the period. The ending balance
                // adds every in-range grouped sum of any type. For example, -350 before the period
                // plus +1000 and -275 in range gives 375, stored as 3.75.
                double table_beg_bal = CalculateCostSum(dt_trans_begin_balance_student_g.Select(stu_ref_num_filter_expr));
                double table_ending_bal = table_beg_bal + CalculateCostSum(dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr));

                // Counts add RecordCount over the listed codes, so a group of four transactions
                // with one code counts four. A-la-carte and cost figures add amounts instead.
                int table_bf_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (100,101,102,104,106,107,108,109,110,111)"));
                double table_bf_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (103,105)"));
                double table_brk_ala = CalculateCostSum(results_dt.Select("TransactionType >= 120 AND TransactionType <= 180"));
                
                int table_lch_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222)"));
                double table_lch_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (203,205)"));
                double table_lch_ala = CalculateCostSum(results_dt.Select("TransactionType = 220 OR (TransactionType >= 223 AND TransactionType <= 280)"));
                // Cost takes every type outside the listed set. The cash account builder's inline
                // notes label 0, 21, 22 and 23 as payments and 1 as transfers.
                double table_cost = CalculateCostSum(results_dt.Select("TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20)"));                              
                
                // Payments come from the ungrouped table, so each payment is its own row and the
                // row count below is a count of payments.
                DataRow[] filteredRowPayments = results_dt2.Select("TransactionType IN (0,21,22,23)");
                String check_number = "";
                int filteredRowsCountPayments = filteredRowPayments.Length;

                // More than one payment shows "Multiple", exactly one gets a label built from its
                // status and check number, and none leaves the field empty.
                if (filteredRowsCountPayments > 1)
                    check_number = "Multiple";
                else if (filteredRowsCountPayments == 1)
                {
                    String check_num_raw = filteredRowPayments[0]["CheckNumber"].ToString();
                    String deposit_status = filteredRowPayments[0]["StudentLunchTransactionStatus"].ToString();
                    check_number = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
                }

                double table_payments = CalculateCostSum(filteredRowPayments);
                double table_transfers = CalculateCostSum(results_dt.Select("TransactionType = 1"));
                
                // In payments-only mode the row is kept only when the account had at least one
                // in-range payment. Otherwise every row is kept.
                if ((show_payments_only && filteredRowsCountPayments > 0) || !show_payments_only)
                {
                    DataRow dr = dt_main.NewRow();

                    dr["FamRefNum"] = famrefnum;
                    dr["ID"] = ID;
                    dr["Name"] = dt.Rows[i]["StudentName"].ToString();
                    // The contact name columns hold the student's own names. The final sort, which
                    // starts with contact last name, therefore places standalone students among
                    // families by the student's surname.
                    dr["ContactFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    dr["ContactLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                    dr["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    dr["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                    // Amounts are stored in hundredths, so 1250 becomes 12.50. Charges arrive
                    // negative and are flipped to positive below, so an a-la-carte sum of -1250
                    // shows as 12.50.
                    dr["BeginBalance"] = table_beg_bal / 100;
                    dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_beg_bal / 100)); ;
                    dr["BreakfastCount"] = table_bf_cnt;
                    dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
                    dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
                    dr["LunchCount"] = table_lch_cnt;
                    dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
                    dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
                    dr["TotalCost"] = (table_cost / 100) * -1;
                    dr["Payments"] = (table_payments / 100);
                    dr["TotalPayments"] = (table_payments / 100);
                    dr["Transfers"] = (table_transfers / 100);
                    dr["CheckNumber"] = check_number;
                    dr["EndBalance"] = table_ending_bal / 100;
                    dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal / 100));
                    dr["Grade"] = Convert.ToInt32(dt.Rows[i]["Grade"]);
                    dr["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                    dr["IsChild"] = false;
                    dr["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(dr);
                }
            }
            else if (famrefnum != famrefnum_prev) // family parent row
            {
                // Instead of querying SQL directly, read in data from the full tables instead of reading from SQL each time. Much faster.

                String contact_filter_expr = "FamRefNum = " + famrefnum;

                // Family balances come from the family tables, which from 2016 include linked
                // students' transactions. The combined balance is therefore carried on the family
                // row.
                double table_begin_bal_family = CalculateCostSum(dt_trans_begin_balance_family_g.Select(contact_filter_expr));
                double table_ending_bal_family = table_begin_bal_family + CalculateCostSum(dt_trans_amounts_family_g.Select(contact_filter_expr));

                // Restricts the family's ungrouped rows to the payment codes for the count, the
                // check label and the payment sum.
                String contact_filter_expr_detailed = "FamRefNum = " + famrefnum + " AND TransactionType IN (0,21,22,23)";
                
                DataRow[] filteredRowPayments = dt_trans_amounts_family_ug.Select(contact_filter_expr_detailed);

                String check_number = "";
                int filteredRowsCountPayments = filteredRowPayments.Length;

                if (filteredRowsCountPayments > 1)
                    check_number = "Multiple";
                else if (filteredRowsCountPayments == 1)
                {
                    String check_num_raw = filteredRowPayments[0]["CheckNumber"].ToString();
                    String deposit_status = filteredRowPayments[0]["LunchStatus"].ToString();
                    check_number = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
                }

                double table_payments_family = CalculateCostSum(filteredRowPayments);

                // Payments takes only contact-side payments from
                // GetContactTransactionsBetweenDates. TotalPayments takes every family payment,
                // including linked students' payments from 2016 on.
                double table_payments_contact_only = CalculateCostSum(dt_trans_amounts_contact_only.Select(contact_filter_expr_detailed));
                // Transfers are the family's grouped sums of type 1 within the range.
                double table_transfers_family = CalculateCostSum(dt_trans_amounts_family_g.Select("FamRefNum = " + famrefnum + " AND TransactionType = 1"));

                // In payments-only mode the family row needs at least one family payment row. The
                // student row after it is tested separately on the student's own payments.
                if ((show_payments_only && filteredRowsCountPayments > 0) || !show_payments_only)
                {
                    DataRow dr = dt_main.NewRow();

                    dr["FamRefNum"] = famrefnum;
                    dr["ID"] = "Family";
                    dr["Name"] = dt.Rows[i]["ContactName"].ToString();
                    dr["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                    dr["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                    dr["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    dr["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                    dr["BeginBalance"] = table_begin_bal_family / 100;
                    dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_begin_bal_family / 100)); ;
                    // Family rows carry no meal counts or costs. Those figures appear on each
                    // student's row.
                    dr["BreakfastCount"] = 0;
                    dr["BreakfastExtraMilkCount"] = 0;
                    dr["BreakfastAlaCarteCost"] = 0.00;
                    dr["LunchCount"] = 0;
                    dr["LunchExtraMilkCount"] = 0;
                    dr["LunchAlaCarteCost"] = 0.00;
                    dr["TotalCost"] = (0.00);
                    dr["Payments"] = (table_payments_contact_only / 100);
                    dr["TotalPayments"] = (table_payments_family / 100);
                    dr["Transfers"] = (table_transfers_family / 100);
                    dr["CheckNumber"] = check_number;
                    dr["EndBalance"] = table_ending_bal_family / 100;
                    dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal_family / 100));
                    dr["Grade"] = 0;
                    dr["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                    dr["IsChild"] = false;
                    dr["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(dr);
                }
                
                // After the family row, the family's first student gets the same per-student
                // calculation used for standalone students and for later students.
                String stu_ref_num_filter_expr = "StuRefNum = " + stuRefNum;

                DataRow[] resultsArray = dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr);
                DataTable results_dt = new DataTable();
                if (resultsArray.Length == 0)
                    results_dt = dt_trans_amounts_student_g.Clone();
                else
                    results_dt = resultsArray.CopyToDataTable();

                DataRow[] resultsArray2 = dt_trans_amounts_student_ug.Select(stu_ref_num_filter_expr);
                DataTable results_dt2 = new DataTable();
                if (resultsArray2.Length == 0)
                    results_dt2 = dt_trans_amounts_student_ug.Clone();
                else
                    results_dt2 = resultsArray2.CopyToDataTable();

                double table_beg_bal = CalculateCostSum(dt_trans_begin_balance_student_g.Select(stu_ref_num_filter_expr));
                double table_ending_bal = table_beg_bal + CalculateCostSum(dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr));

                int table_bf_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (100,101,102,104,106,107,108,109,110,111)"));
                double table_bf_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (103,105)"));
                double table_brk_ala = CalculateCostSum(results_dt.Select("TransactionType >= 120 AND TransactionType <= 180"));

                int table_lch_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222)"));
                double table_lch_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (203,205)"));
                double table_lch_ala = CalculateCostSum(results_dt.Select("TransactionType = 220 OR (TransactionType >= 223 AND TransactionType <= 280)"));
                double table_cost = CalculateCostSum(results_dt.Select("TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20)"));

                DataRow[] filteredRowPayments2 = results_dt2.Select("TransactionType IN (0,21,22,23)");
                String check_number2 = "";
                int filteredRowsCountPayments2 = filteredRowPayments2.Length;

                if (filteredRowsCountPayments2 > 1)
                    check_number2 = "Multiple";
                else if (filteredRowsCountPayments2 == 1)
                {
                    String check_num_raw = filteredRowPayments2[0]["CheckNumber"].ToString();
                    String deposit_status = filteredRowPayments2[0]["StudentLunchTransactionStatus"].ToString();
                    check_number2 = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
                }

                double table_payments = CalculateCostSum(filteredRowPayments2);
                double table_transfers = CalculateCostSum(results_dt.Select("TransactionType = 1"));

                if ((show_payments_only && filteredRowsCountPayments2 > 0) || !show_payments_only)
                {
                    DataRow dr = dt_main.NewRow();                    

                    dr["FamRefNum"] = famrefnum;
                    dr["ID"] = dt.Rows[i]["StudentID"].ToString();
                    dr["Name"] = dt.Rows[i]["StudentName"].ToString();
                    dr["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                    dr["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                    dr["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    dr["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                    dr["BreakfastCount"] = table_bf_cnt;
                    dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
                    dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
                    dr["LunchCount"] = table_lch_cnt;
                    dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
                    dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
                    dr["TotalCost"] = (table_cost / 100) * -1;
                    dr["Payments"] = table_payments / 100;
                    // TotalPayments is 0 on student rows under a family. GetTotals sums this
                    // column from 2016 on, when the family row already includes these payments.
                    dr["TotalPayments"] = 0;
                    dr["Transfers"] = (table_transfers / 100);
                    dr["CheckNumber"] = check_number2;
                    // Before 2016 each student shows its own balances. From 2016 the numbers are 0
                    // and the display strings empty, because the family row carries the combined
                    // balance.
                    if (school_year_as_of_fall < 2016)
                    {
                        dr["BeginBalance"] = table_beg_bal / 100;
                        dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_beg_bal / 100));
                        dr["EndBalance"] = table_ending_bal / 100;
                        dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal / 100));
                    }
                    else
                    {
                        dr["BeginBalance"] = 0.00;
                        dr["DisplayBeginBalance"] = "";
                        dr["EndBalance"] = 0.00;
                        dr["DisplayEndBalance"] = "";
                    }
                    dr["Grade"] = Convert.ToInt32(dt.Rows[i]["Grade"]);
                    dr["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                    dr["IsChild"] = true;
                    dr["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(dr);
                }
            }
            else
            {
                // A later student of a family that has already been written. It gets the same
                // per-student figures, and no family row is added.
                String stu_ref_num_filter_expr = "StuRefNum = " + stuRefNum;

                DataRow[] resultsArray = dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr);
                DataTable results_dt = new DataTable();
                if (resultsArray.Length == 0)
                    results_dt = dt_trans_amounts_student_g.Clone();                    
                else
                    results_dt = resultsArray.CopyToDataTable();

                DataRow[] resultsArray2 = dt_trans_amounts_student_ug.Select(stu_ref_num_filter_expr);
                DataTable results_dt2 = new DataTable();
                if (resultsArray2.Length == 0)
                    results_dt2 = dt_trans_amounts_student_ug.Clone();
                else
                    results_dt2 = resultsArray2.CopyToDataTable();

                double table_beg_bal = CalculateCostSum(dt_trans_begin_balance_student_g.Select(stu_ref_num_filter_expr));
                double table_ending_bal = table_beg_bal + CalculateCostSum(dt_trans_amounts_student_g.Select(stu_ref_num_filter_expr));

                int table_bf_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (100,101,102,104,106,107,108,109,110,111)"));
                double table_bf_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (103,105)"));
                double table_brk_ala = CalculateCostSum(results_dt.Select("TransactionType >= 120 AND TransactionType <= 180"));

                int table_lch_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222)"));
                double table_lch_xmlk_cnt = CalculateRecordSum(results_dt.Select("TransactionType IN (203,205)"));
                double table_lch_ala = CalculateCostSum(results_dt.Select("TransactionType = 220 OR (TransactionType >= 223 AND TransactionType <= 280)"));
                double table_cost = CalculateCostSum(results_dt.Select("TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20)"));    

                DataRow[] filteredRowPayments = results_dt2.Select("TransactionType IN (0,21,22,23)");
                String check_number = "";
                int filteredRowsCountPayments = filteredRowPayments.Length;

                if (filteredRowsCountPayments > 1)
                    check_number = "Multiple";
                else if (filteredRowsCountPayments == 1)
                {
                    String check_num_raw = filteredRowPayments[0]["CheckNumber"].ToString();
                    String deposit_status = filteredRowPayments[0]["StudentLunchTransactionStatus"].ToString();
                    check_number = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
                }

                double table_payments = CalculateCostSum(filteredRowPayments);
                double table_transfers = CalculateCostSum(results_dt.Select("TransactionType = 1"));

                if ((show_payments_only && filteredRowsCountPayments > 0) || !show_payments_only)
                {
                    DataRow dr = dt_main.NewRow();

                    dr["FamRefNum"] = famrefnum;
                    dr["ID"] = dt.Rows[i]["StudentID"].ToString();
                    dr["Name"] = dt.Rows[i]["StudentName"].ToString();
                    dr["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                    dr["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                    dr["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    dr["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();                    
                    dr["BreakfastCount"] = table_bf_cnt;
                    dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
                    dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
                    dr["LunchCount"] = table_lch_cnt;
                    dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
                    dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
                    dr["TotalCost"] = (table_cost / 100) * -1;
                    dr["Payments"] = table_payments / 100;
                    dr["TotalPayments"] = 0;
                    dr["Transfers"] = (table_transfers / 100);
                    dr["CheckNumber"] = check_number;
                    if (school_year_as_of_fall < 2016)
                    {
                        dr["BeginBalance"] = table_beg_bal / 100;
                        dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_beg_bal / 100));
                        dr["EndBalance"] = table_ending_bal / 100;
                        dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal / 100));
                    }
                    else
                    {
                        dr["BeginBalance"] = 0.00;
                        dr["DisplayBeginBalance"] = "";
                        dr["EndBalance"] = 0.00;
                        dr["DisplayEndBalance"] = "";
                    }
                    dr["Grade"] = Convert.ToInt32(dt.Rows[i]["Grade"]);         
                    dr["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                    dr["IsChild"] = true;
                    dr["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(dr);                    
                }
            }
        }

        // The sort puts each family row before its students, because IsChild false sorts ahead of
        // true. Within a family, students follow by last and first name. ToTable returns a new
        // table.
        DataTable dt_trans_sorted = (new DataView(dt_main) { Sort = "ContactLastName, ContactFirstName, FamRefNum, IsChild, IsPaymentDetail, StudentLastName, StudentFirstName, IsMember" }).ToTable();

        return dt_trans_sorted;
    }

    /// <summary>
    /// Adds the RecordCount of each row as an Int32, and an empty array gives 0. Only grouped
    /// tables have RecordCount, so passing ungrouped rows would fail on the missing column.
    /// </summary>
    private int CalculateRecordSum(DataRow[] resultsArray)
    {
        int sum = 0;
        for (int i = 0; i < resultsArray.Length; i++)                    
            sum += Convert.ToInt32(resultsArray[i]["RecordCount"]);                            

        return sum;
    }

    /// <summary>
    /// Adds the AmountSum of each row as an Int32 in hundredths, and an empty array gives 0.
    /// Ungrouped queries alias Amount as AmountSum, so rows of either shape work here.
    /// </summary>
    private int CalculateCostSum(DataRow[] resultsArray)
    {
        int sum = 0;
        for (int i = 0; i < resultsArray.Length; i++)
            sum += Convert.ToInt32(resultsArray[i]["AmountSum"]);

        return sum;
    }

    /// <summary>
    /// Builds the building section from three linked tables. The first holds buildings with meal
    /// activity in range. The second holds one row per building, grade and price group, with counts
    /// from the grouped student table. The third holds totals per building and price group. A
    /// DataSet relates them for the nested repeaters. The method also fills the adult section per
    /// price group and binds the cash account rows passed in. Adult-status transactions are counted
    /// only in the adult section.
    /// </summary>
    protected void GetMealNumbersByBuilding(String date_from, String date_to, DataTable dt_cash_accounts, DataTable dt_trans_amounts_student_g)
    {
        // dt_main holds one row per building, grade and price group. Its LastInPriceGroup flag
        // tells rpt_building_data_ItemDataBound under which grade rows to show price group totals.
        DataTable dt_main = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "BuildingNumber";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "PriceGroupID";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "LastInPriceGroup";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "Grade";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastCount";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastExtraMilkCount";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastAlaCarteCost";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchCount";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchExtraMilkCount";
        dt_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchAlaCarteCost";
        dt_main.Columns.Add(column);

        // dt_prices holds totals per building and price group, and the composite relation makes it
        // a child of dt_main.
        DataTable dt_prices = new DataTable();
        
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "BuildingNumber";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "PriceGroupID";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "PriceGroupDesc";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastCountTotal";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastExtraMilkCountTotal";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastAlaCarteCostTotal";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchCountTotal";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchExtraMilkCountTotal";
        dt_prices.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchAlaCarteCostTotal";
        dt_prices.Columns.Add(column);

        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String MealPricingGroupsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        // Both lists are filled in the branch below, and both are read after it whatever the
        // login.
        DataTable buildings = new DataTable();
        DataTable grades = new DataTable();
        
        string sql = "";

        // District mode lists every building, while a building login adds the building filter.
        // Apart from that, and the flag loop repeated in each, the two branches match.
        if (Lic_Specs.LoggedIntoDistrict()) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
        {
            // A building is listed only when it has at least one non-deleted, non-payment,
            // non-transfer transaction in range for a student whose grade is not 98.
            sql = "SELECT DISTINCT s.DbBuildingNumber " +
                "FROM " + StudentsTable + " s " + // need to show all students, since empty buildings should be shown too
                    "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefnum = slt.StuRefNum " +
                    "WHERE slt.IsBeenDeleted = 0 " +
                    "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                    "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                    "AND s.Grade <> 98 " +
                    "ORDER BY s.DbBuildingNumber " +
                ";";

            buildings = DataAccess.RunSqlQuerywithDataTable(sql);
            buildings.TableName = "buildings";

            // Distinct building, grade and price group triples under the same filters, sorted by
            // building, then grade, then price group. Each triple later becomes one dt_main row.
            sql = "SELECT DISTINCT s.DbBuildingNumber " +
                        ", s.Grade " +
                        ", slt.PriceGroup  " +
                        ", 0 AS LastInPriceGroup " +
                    "FROM " + StudentsTable + " s " + // need to show all students, since empty buildings should be shown too
                        "JOIN " + StudentLunchTransactionsTable +" slt ON s.StuRefNum = slt.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND s.Grade <> 98 " +
                        "ORDER BY s.DbBuildingNumber, s.Grade, slt.PriceGroup " +
                    ";";

            grades = DataAccess.RunSqlQuerywithDataTable(sql);
            grades.TableName = "grades";

            // Flags the row before any change of price group or building, and handles row 0 and
            // the last row apart. Row 0 is flagged when it differs from building 0 or price group
            // 99. When the last row changes, only that row is flagged. With price groups 1, 1, 2,
            // 2 in one building, rows 0, 1 and 3 are flagged.
            int prev_PriceGroup = 99;
            for (int i = 0; i < grades.Rows.Count; i++)
            {
                int cur_PriceGroup = Convert.ToInt32(grades.Rows[i]["PriceGroup"]);
                int cur_DbBuildingNumber = Convert.ToInt32(grades.Rows[i]["DbBuildingNumber"]);
                int prev_DbBuildingNumber;

                if (i == 0)
                {
                    prev_PriceGroup = 99;
                    prev_DbBuildingNumber = 0;
                }
                else
                {
                    prev_PriceGroup = Convert.ToInt32(grades.Rows[i - 1]["PriceGroup"]);
                    prev_DbBuildingNumber = Convert.ToInt32(grades.Rows[i - 1]["DbBuildingNumber"]);
                }

                if (cur_PriceGroup != prev_PriceGroup || cur_DbBuildingNumber != prev_DbBuildingNumber || i + 1 == grades.Rows.Count)
                {
                    if (i == 0)
                        grades.Rows[i]["LastInPriceGroup"] = 1;
                    else if (i == grades.Rows.Count - 1)
                        grades.Rows[i]["LastInPriceGroup"] = 1;
                    else
                        grades.Rows[i-1]["LastInPriceGroup"] = 1;
                }
            }
        }
        else // if in single building, use session variable for building number
        {
            sql = "SELECT DISTINCT s.DbBuildingNumber " +
                        "FROM " + StudentsTable + " s " + // need to show all students, since empty buildings should be shown too
                        "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefnum = slt.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND s.Grade <> 98 " +
                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " + // need to show all students, since empty buildings should be shown too                      
                        "ORDER BY s.DbBuildingNumber " +
                    ";";

            buildings = DataAccess.RunSqlQuerywithDataTable(sql);
            buildings.TableName = "buildings";            

            sql = "SELECT DISTINCT s.DbBuildingNumber " +
                            ", s.Grade " +
                            ", slt.PriceGroup  " +
                            ", 0 AS LastInPriceGroup " +                            
                        "FROM " + StudentsTable + " s " + // need to show all students, since empty buildings should be shown too                        
                        "JOIN " + StudentLunchTransactionsTable + " slt ON s.StuRefNum = slt.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND s.Grade <> 98 " +
                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " + // need to show all students, since empty buildings should be shown too
                        "ORDER BY s.DbBuildingNumber, s.Grade, slt.PriceGroup " +
                    ";";

            grades = DataAccess.RunSqlQuerywithDataTable(sql);
            grades.TableName = "grades";

            // Same flag rule as the district branch, run on the building's own triples.
            int prev_PriceGroup = 99;
            for (int i = 0; i < grades.Rows.Count; i++)
            {
                int cur_PriceGroup = Convert.ToInt32(grades.Rows[i]["PriceGroup"]);
                int cur_DbBuildingNumber = Convert.ToInt32(grades.Rows[i]["DbBuildingNumber"]);
                int prev_DbBuildingNumber;

                if (i == 0)
                {
                    prev_PriceGroup = 99;
                    prev_DbBuildingNumber = 0;
                }
                else
                {
                    prev_PriceGroup = Convert.ToInt32(grades.Rows[i - 1]["PriceGroup"]);
                    prev_DbBuildingNumber = Convert.ToInt32(grades.Rows[i - 1]["DbBuildingNumber"]);
                }

                if (cur_PriceGroup != prev_PriceGroup || cur_DbBuildingNumber != prev_DbBuildingNumber || i + 1 == grades.Rows.Count)
                {
                    if (i == 0)
                        grades.Rows[i]["LastInPriceGroup"] = 1;
                    else if (i == grades.Rows.Count - 1)
                        grades.Rows[i]["LastInPriceGroup"] = 1;
                    else
                        grades.Rows[i - 1]["LastInPriceGroup"] = 1;
                }
            }
        }

        // Each triple gets six filtered sums from the grouped student table. Rows whose
        // transaction status is 'A' are left out here and counted in the adult section.
        for (int i = 0; i < grades.Rows.Count; i++)
        {
            int int_DbBuildingNumber = Convert.ToInt32(grades.Rows[i]["DbBuildingNumber"]);
            int int_Grade = Convert.ToInt32(grades.Rows[i]["Grade"]);
            int int_PriceGroup = Convert.ToInt32(grades.Rows[i]["PriceGroup"]);
            bool bool_LastInPriceGroup = Convert.ToBoolean(grades.Rows[i]["LastInPriceGroup"]);

            String filter_expr = "TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other

            // RecordCount sums mean the count is the number of transactions, not the number of
            // grouped rows.
            int table_bf_cnt = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType IN (103,105) " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other

            int table_bf_xmlk_cnt = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr =   "TransactionType >= 120 AND TransactionType <= 180 " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other
            double table_brk_ala = CalculateCostSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other
            
            int table_lch_cnt = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType IN (203,205) " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other
            
            int table_lch_xmlk_cnt = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr =   "(TransactionType=220 OR (TransactionType >= 223 AND TransactionType <= 280)) " +
                "AND DbBuildingNumber = " + int_DbBuildingNumber.ToString() + " " +
                "AND Grade = " + int_Grade.ToString() + " " +
                "AND PriceGroup = " + int_PriceGroup.ToString() + " " +
                "AND StudentLunchTransactionStatus <> 'A' " +
                ""; // 'P', or 'C' status, second filter needed so people won't be next to each other            
            double table_lch_ala = CalculateCostSum(dt_trans_amounts_student_g.Select(filter_expr));            

            // Counts stay whole numbers, while a-la-carte amounts are turned into positive dollars
            // the same way as on report rows.
            DataRow dr = dt_main.NewRow();

            dr["BuildingNumber"] = int_DbBuildingNumber;
            dr["Grade"] = int_Grade;
            dr["BreakfastCount"] = table_bf_cnt;
            dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
            dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
            dr["LunchCount"] = table_lch_cnt;
            dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
            dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
            dr["PriceGroupID"] = int_PriceGroup;
            dr["LastInPriceGroup"] = bool_LastInPriceGroup;

            dt_main.Rows.Add(dr);
        }

        dt_main.TableName = "main";        
        DataTable DistinctPriceGroupsTable = new DataTable();

        // Lists each building and price group used by a matching transaction, for price groups
        // with both grade bounds. The description is "Grades " followed by the from and to
        // descriptions.
        if (Lic_Specs.LoggedIntoDistrict()) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
            sql = @"SELECT DISTINCT s.DbBuildingNumber " +
                ", m.PricingGroupID " +
                ", CONCAT('Grades ', CAST(m.FromGradeDescription AS CHAR), ' - ', CAST(m.ToGradeDescription AS CHAR)) AS PriceGroupDescription " +
                "FROM " + MealPricingGroupsTable + " m " +
                    "JOIN " + StudentLunchTransactionsTable + " slt ON m.PricingGroupID = slt.PriceGroup " +
                    "JOIN " + StudentsTable + " s ON s.StuRefNum = slt.StuRefNum " +
                "WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL " +
                    "AND slt.IsBeenDeleted = 0 " +
                "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                "AND s.Grade <> 98 " +
                "ORDER BY s.DBbuildingNumber , m.PricingGroupID " +
            ";";
        else
            sql = @"SELECT DISTINCT s.DbBuildingNumber " +
                ", m.PricingGroupID " +
                ", CONCAT('Grades ', CAST(m.FromGradeDescription AS CHAR), ' - ', CAST(m.ToGradeDescription AS CHAR)) AS PriceGroupDescription " +
                "FROM " + MealPricingGroupsTable + " m " +
                    "JOIN " + StudentLunchTransactionsTable + " slt ON m.PricingGroupID = slt.PriceGroup " +
                    "JOIN " + StudentsTable + " s ON s.StuRefNum = slt.StuRefNum " +
                "WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL " +
                    "AND slt.IsBeenDeleted = 0 " +
                "AND slt.TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) " +
                "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                "AND s.Grade <> 98 " +
                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "ORDER BY s.DBbuildingNumber , m.PricingGroupID " +
            ";";

        DistinctPriceGroupsTable = DataAccess.RunSqlQuerywithDataTable(sql);
        
        String label_PriceGroupDescription = "";
        int varInt_PricingGroupID = 0;
        int varInt_DbBuildingNumber = 0;
        int int_BreakfastCount = 0;
        int int_BreakfastExtraMilkCount = 0;
        double double_BreakfastAlaCarteCost = 0.00;
        int int_LunchCount = 0;
        int int_LunchExtraMilkCount = 0;
        double double_LunchAlaCarteCost = 0.00;

        // Each pair here also appears in dt_main, because both queries share the transaction
        // filters and this one only adds the pricing group join. Every Compute therefore matches
        // at least one row and does not return DBNull.
        for (int i = 0; i < DistinctPriceGroupsTable.Rows.Count; i++)
        {
            varInt_DbBuildingNumber = Convert.ToInt32(DistinctPriceGroupsTable.Rows[i]["DbBuildingNumber"]);
            varInt_PricingGroupID = Convert.ToInt32(DistinctPriceGroupsTable.Rows[i]["PricingGroupID"]);
            label_PriceGroupDescription = DistinctPriceGroupsTable.Rows[i]["PriceGroupDescription"].ToString();

            // dt_main amounts are already in dollars, so these totals are not divided again.
            int_BreakfastCount = Convert.ToInt32(dt_main.Compute("SUM(BreakfastCount)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));
            int_BreakfastExtraMilkCount = Convert.ToInt32(dt_main.Compute("SUM(BreakfastExtraMilkCount)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));
            double_BreakfastAlaCarteCost = Convert.ToDouble(dt_main.Compute("SUM(BreakfastAlaCarteCost)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));
            int_LunchCount = Convert.ToInt32(dt_main.Compute("SUM(LunchCount)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));
            int_LunchExtraMilkCount = Convert.ToInt32(dt_main.Compute("SUM(LunchExtraMilkCount)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));
            double_LunchAlaCarteCost = Convert.ToDouble(dt_main.Compute("SUM(LunchAlaCarteCost)", "BuildingNumber = " + varInt_DbBuildingNumber.ToString() + " AND PriceGroupID = " + varInt_PricingGroupID.ToString()));

            DataRow dr = dt_prices.NewRow();

            dr["PriceGroupID"] = varInt_PricingGroupID;
            dr["PriceGroupDesc"] = label_PriceGroupDescription;
            dr["BuildingNumber"] = varInt_DbBuildingNumber;
            dr["BreakfastCountTotal"] = int_BreakfastCount;
            dr["BreakfastExtraMilkCountTotal"] = int_BreakfastExtraMilkCount;
            dr["BreakfastAlaCarteCostTotal"] = double_BreakfastAlaCarteCost;
            dr["LunchCountTotal"] = int_LunchCount;
            dr["LunchExtraMilkCountTotal"] = int_LunchExtraMilkCount;
            dr["LunchAlaCarteCostTotal"] = double_LunchAlaCarteCost;

            dt_prices.Rows.Add(dr);
        }

        dt_prices.TableName = "price_groups";

        // buildings -> grade rows -> price group totals, linked for the nested repeaters
        DataSet ds_building_counts = new DataSet();
        // Constraint checking is turned off before the tables and relations are added. The
        // building and price group pair in dt_main repeats across grades, so it is not a unique
        // key.
        ds_building_counts.EnforceConstraints = false;
        // The order of these Add calls fixes the table indexes used below: 0 is buildings, 1 is
        // grade rows, 2 is price group totals.
        ds_building_counts.Tables.Add(buildings);
        ds_building_counts.Tables.Add(dt_main);
        ds_building_counts.Tables.Add(dt_prices);

        // The relation named "BuildingNumber" links each building to its grade rows.
        // rpt_building_ItemDataBound passes this name to CreateChildView.
        DataRelation relation_building = new DataRelation("BuildingNumber", ds_building_counts.Tables[0].Columns["DbBuildingNumber"], ds_building_counts.Tables[1].Columns["BuildingNumber"]);
        DataColumn[] parent_columns = new DataColumn[] { ds_building_counts.Tables[1].Columns["BuildingNumber"], ds_building_counts.Tables[1].Columns["PriceGroupID"] };
        DataColumn[] child_columns = new DataColumn[] { ds_building_counts.Tables[2].Columns["BuildingNumber"], ds_building_counts.Tables[2].Columns["PriceGroupID"] };
        // The composite relation by building and price group, named "BuildingNumberPriceGroupID",
        // is passed by rpt_building_data_ItemDataBound to CreateChildView.
        DataRelation relation_price_group = new DataRelation("BuildingNumberPriceGroupID", parent_columns, child_columns);

        ds_building_counts.Relations.Add(relation_building);
        ds_building_counts.Relations.Add(relation_price_group);

        // Only the building table is bound directly. The inner repeaters get their rows through
        // the relations when each item binds.
        rpt_building.DataSource = ds_building_counts.Tables[0].DefaultView;
        rpt_building.DataBind();

        // The building list is shown only when at least one building qualified. Otherwise the
        // placeholder keeps its earlier state.
        if (ds_building_counts.Tables[0].Rows.Count > 0)
            ph_building.Visible = true;

        //the adult section is based on the price groups table, so build that table again, but only include the adult PriceGroupID(s)
        //instead of having a grid built with fixed values (as there were in previous years), we'll get a list of all
        //PriceGroupID(s) that are for Adults, and have a row for each one

        DataTable adult_section_dt = new DataTable();

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "PriceGroupID";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "PriceGroupDesc";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastCount";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastExtraMilkCount";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastAlaCarteCost";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchCount";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchExtraMilkCount";
        adult_section_dt.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchAlaCarteCost";
        adult_section_dt.Columns.Add(column);

        //get adult account price group id
        sql = "SELECT PricingGroupID " +
            ", CONCAT('Grades ', CAST(FromGradeDescription AS CHAR), ' - ', CAST(ToGradeDescription AS CHAR)) AS PriceGroupDescription " +
            "FROM " + MealPricingGroupsTable + " " +
            "WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL " +
            "ORDER BY PricingGroupID DESC " +
        ";";

        // Lists every price group with both grade bounds, highest ID first, and each gets an adult
        // row even when all its counts are zero. Counts are not filtered by building, though in a
        // building login the grouped student table already holds only that building.
        DataTable AdultPriceGroupsTable = DataAccess.RunSqlQuerywithDataTable(sql);

        for (int i = 0; i < AdultPriceGroupsTable.Rows.Count; i++)
        {
            varInt_PricingGroupID = Convert.ToInt32(AdultPriceGroupsTable.Rows[i]["PricingGroupID"]);
            label_PriceGroupDescription = AdultPriceGroupsTable.Rows[i]["PriceGroupDescription"].ToString();

            String filter_expr = "TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            // Adult counts use the same RecordCount sums as the building rows, but keep only rows
            // with transaction status 'A'.
            int_BreakfastCount = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType IN (103,105) " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            int_BreakfastExtraMilkCount = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType >= 120 AND TransactionType <= 180 " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            double_BreakfastAlaCarteCost = CalculateCostSum(dt_trans_amounts_student_g.Select(filter_expr));            

            filter_expr = "TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            int_LunchCount = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "TransactionType IN (203,205) " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            int_LunchExtraMilkCount = CalculateRecordSum(dt_trans_amounts_student_g.Select(filter_expr));

            filter_expr = "(TransactionType = 220 OR (TransactionType >= 223 AND TransactionType <= 280)) " +
                "AND PriceGroup = " + varInt_PricingGroupID.ToString() + " " +
                "AND StudentLunchTransactionStatus = 'A' " +
                "";// deposit 'A' account status means it is an adult account

            double_LunchAlaCarteCost = CalculateCostSum(dt_trans_amounts_student_g.Select(filter_expr));

            DataRow dr = adult_section_dt.NewRow();

            dr["PriceGroupID"] = varInt_PricingGroupID;
            dr["PriceGroupDesc"] = label_PriceGroupDescription;
            dr["BreakfastCount"] = int_BreakfastCount;
            dr["BreakfastExtraMilkCount"] = int_BreakfastExtraMilkCount;
            // Adult a-la-carte sums in hundredths are turned into positive dollars, like the other
            // a-la-carte columns.
            dr["BreakfastAlaCarteCost"] = (double_BreakfastAlaCarteCost / 100) * -1;
            dr["LunchCount"] = int_LunchCount;
            dr["LunchExtraMilkCount"] = int_LunchExtraMilkCount;
            dr["LunchAlaCarteCost"] = (double_LunchAlaCarteCost / 100) * -1;

            adult_section_dt.Rows.Add(dr);
        }
        
        rpt_adults.DataSource = adult_section_dt;
        rpt_adults.DataBind();

        // Every listed price group adds a row, so the adult section is shown whenever any price
        // group with grade bounds exists, even with zero activity.
        if (adult_section_dt.Rows.Count > 0)
            ph_adult_totals.Visible = true;

        // The cash account rows come from GetCashAccounts in SearchLunchTrans, and this is the
        // only place that shows their section.
        rpt_cash_accounts.DataSource = dt_cash_accounts;
        rpt_cash_accounts.DataBind();

        if (dt_cash_accounts.Rows.Count > 0)
            ph_cash_accounts.Visible = true;
    }

    /// <summary>
    /// Totals payments by point-of-sale location for payments-only mode. Cash tables, student
    /// transactions and, when family accounts exist, contact transactions are each queried into one
    /// column shape. They are merged into one table and summed per location for the repeater and
    /// footer labels. SQL divides amounts by 100, so the sums here are already in dollars.
    /// </summary>
    protected void GetBreakdownByPOSuser(String date_from, String date_to)
    {
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        String sql = "SELECT '' AS POSlocation " +
                ", 0.0 AS CashAmount " +
                ", 0.0 AS CashRefundAmount " +
                ", 0.0 AS CheckAmount " +
                ", 0.0 AS OnlineAmount " +
                ", 0.0 AS TotalPaymentAmount " +
                        ", 0.0 AS ImportedAmount " +
                        ", '' AS LunchStatus " +
            "FROM " + StudentLunchTransactionsTable + " " +
            "WHERE 1 = 2 " +
            ";"; // just grab the table schema, but empty set

        // The later merges append rows to this empty table. Its columns also become the columns of
        // dt_cash_accounts through Clone.
        DataTable selectAllFromTransTable_cash = DataAccess.RunSqlQuerywithDataTable(sql);

        DataTable selectedTransactions_cash = new DataTable();
        DataTable selectedTransactions_school = new DataTable();
        DataTable selectedTransactions_scp = new DataTable();

        String cash_accounts_table = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            //always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
            Int16 num_of_buildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Each building has its own cash table, named with the three-digit license number, an
            // underscore and the year table name. A building whose number pads to "000" is
            // skipped.
            for (int i = 0; i < num_of_buildings; i++)
            {
                cash_accounts_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                String LicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number;
                // PadLeft turns "7" into "007" and leaves numbers of three or more digits
                // unchanged.
                LicNumber = LicNumber.PadLeft(3, '0');
                cash_accounts_table = LicNumber + "_" + cash_accounts_table;

                if (LicNumber != "000")
                {
                    // Every cash table payment is treated as cash. Non-negative amounts go to
                    // CashAmount, negative amounts go to CashRefundAmount, and the status is set
                    // to 'C'.
                    sql = "SELECT POSlocation " +
                                ", CASE " +
                                    "WHEN Amount >= 0 " +
                                        "THEN Amount/100 " +
                                    "ELSE 0.0 " +
                                "END AS CashAmount " +
                                ", CASE " +
                                    "WHEN Amount < 0 " +
                                        "THEN Amount/100 " +
                                    "ELSE 0.0 " +
                                "END AS CashRefundAmount " +
                                ", 0.0 AS CheckAmount " +
                                ", 0.0 AS OnlineAmount " +
                                ", 0.0 AS TotalPaymentAmount " +
                        ", 0.0 AS ImportedAmount " +
                        ", 'C' AS LunchStatus " +
                            "FROM " + cash_accounts_table + " " +
                            "WHERE IsBeenDeleted = 0 " +
                            "AND TransactionType IN (0,21,22,23) " +
                            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        ";";

                    selectedTransactions_cash = DataAccess.RunSqlQuerywithDataTable(sql);

                    if (selectedTransactions_cash.Rows.Count > 0)
                        selectAllFromTransTable_cash.Merge(selectedTransactions_cash);
                }
            }

            //don't need to interate over the buildings here
            sql = "SELECT POSlocation " +
                                ", CASE " +
                                    "WHEN LunchStatus = 'C' AND Amount >= 0 " +
                                        "THEN Amount/100 " +
                                    "ELSE 0.0 " +
                                "END AS CashAmount " +
                                ", CASE " +
                                    "WHEN LunchStatus = 'C' AND Amount < 0 " +
                                        "THEN Amount/100 " +
                                    "ELSE 0.0 " +
                                "END AS CashRefundAmount " +
                                ", CASE " +
                                    "WHEN LunchStatus = 'K' " +
                                        "THEN Amount/100 " +
                                    "ELSE 0.0 " +
                                "END AS CheckAmount " +
                                ", CASE " +
                                    "WHEN LunchStatus = 'O' " +
                                        "THEN Amount/100 " +
                        "ELSE 0.0 " +
                                "END AS OnlineAmount " +
                        ", 0.0 AS ImportedAmount " +
                                ", 0.0 AS TotalPaymentAmount " +
                        ", LunchStatus " +
                            "FROM " + StudentLunchTransactionsTable + " slt " +
                            "JOIN " + StudentsTable + " s " +
                            "ON s.StuRefNum = slt.StuRefNum " +
                            "WHERE IsBeenDeleted = 0 " +
                            "AND TransactionType IN (0,21,22,23) " +
                            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        ";";

            // Student payments are split by status. 'C' goes to cash or refund by sign, 'K' to
            // check and 'O' to online. Any other status adds zero to every column but still adds
            // its location to the list.
            selectedTransactions_school = DataAccess.RunSqlQuerywithDataTable(sql);

            if (selectedTransactions_school.Rows.Count > 0)
                selectAllFromTransTable_cash.Merge(selectedTransactions_school);

            // Contact-side payments are read only when family accounts are in use. Otherwise the
            // breakdown holds cash and student rows only.
            if (HasFamilyLunchAccounts)
            {
                // Contact payments use the same status split, but rows at location SCHOOLPAY are
                // kept out of that split. The second part of the union adds them as ImportedAmount
                // for any transaction type in range.
                sql = "SELECT POSlocation " +
                            ", CASE " +
                                 "WHEN LunchStatus = 'C' AND Amount >= 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashAmount " +
                        ", CASE " +
                                 "WHEN LunchStatus = 'C' AND Amount < 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashRefundAmount " +
                        ", CASE " +
                                 "WHEN LunchStatus = 'K' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CheckAmount " +
                        ", CASE " +
                                 "WHEN LunchStatus = 'O' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS OnlineAmount " +
                        ", 0.0 AS ImportedAmount " +
                        ", 0.0 AS TotalPaymentAmount " +
                        ", LunchStatus " +
                            "FROM " + ContactLunchTransactionsTable + " " +
                            "WHERE IsBeenDeleted = 0 " +
                            "AND POSLocation <> 'SCHOOLPAY' " +
                            "AND TransactionType IN (0,21,22,23) " +
                            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "UNION ALL " +
                        "SELECT POSlocation " +
                                 ", 0.0 AS CashAmount " +
                                ", 0.0 AS CashRefundAmount " +
                         ", 0.0 AS CheckAmount " +
                         ", 0.0 AS OnlineAmount " +
                         ", Amount/100 AS ImportedAmount " +
                        ", 0.0 AS TotalPaymentAmount " +
                        ", LunchStatus " +
                            "FROM " + ContactLunchTransactionsTable + " " +
                            "WHERE IsBeenDeleted = 0 " +
                            "AND POSLocation = 'SCHOOLPAY' " +
                            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        " ";

                selectedTransactions_scp = DataAccess.RunSqlQuerywithDataTable(sql);

                if (selectedTransactions_scp.Rows.Count > 0)
                    selectAllFromTransTable_cash.Merge(selectedTransactions_scp);
            }
        }
        else
        {
            // A building login reads a single cash table named by year and building, with the same
            // cash and refund split as the district loop.
            cash_accounts_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");

            sql = "SELECT POSlocation " +
                            ", CASE " +
                                "WHEN Amount >= 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashAmount " +
                            ", CASE " +
                                "WHEN Amount < 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashRefundAmount " +
                            ", 0.0 AS CheckAmount " +
                            ", 0.0 AS OnlineAmount " +
                            ", 0.0 AS TotalPaymentAmount " +
                        ", 0.0 AS ImportedAmount " +
                        ", 'C' AS LunchStatus " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE IsBeenDeleted = 0 " +
                        "AND TransactionType IN (0,21,22,23) " +
                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                    ";";

            selectedTransactions_cash = DataAccess.RunSqlQuerywithDataTable(sql);

            if (selectedTransactions_cash.Rows.Count > 0)
                selectAllFromTransTable_cash.Merge(selectedTransactions_cash);

            // Limited to students of the current building. This query qualifies the location
            // column with the transactions alias.
            sql = "SELECT slt.POSlocation " +
                            ", CASE " +
                                "WHEN LunchStatus = 'C' AND Amount >= 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'C' AND Amount < 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashRefundAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'K' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CheckAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'O' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS OnlineAmount " +
                        ", 0.0 AS TotalPaymentAmount " +
                        ", 0.0 AS ImportedAmount " +
                        ", LunchStatus " +
                        "FROM " + StudentLunchTransactionsTable + " slt " +
                        "JOIN " + StudentsTable + " s " +
                        "ON s.StuRefNum = slt.StuRefNum " +
                        "WHERE slt.IsBeenDeleted = 0 " +
                        "AND slt.TransactionType IN (0,21,22,23) " +
                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                    ";";

            selectedTransactions_school = DataAccess.RunSqlQuerywithDataTable(sql);

            if (selectedTransactions_school.Rows.Count > 0)
                selectAllFromTransTable_cash.Merge(selectedTransactions_school);

            if (HasFamilyLunchAccounts)
            {
                sql = "SELECT POSlocation " +
                            ", CASE " +
                                "WHEN LunchStatus = 'C' AND Amount >= 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'C' AND Amount < 0 " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CashRefundAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'K' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS CheckAmount " +
                            ", CASE " +
                                "WHEN LunchStatus = 'O' " +
                                    "THEN Amount/100 " +
                                "ELSE 0.0 " +
                            "END AS OnlineAmount " +
                        ", 0.0 AS ImportedAmount " +
                            ", 0.0 AS TotalPaymentAmount " +
                        ", LunchStatus " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE IsBeenDeleted = 0 " +
                        "AND POSLocation <> 'SCHOOLPAY' " +
                        "AND TransactionType IN (0,21,22,23) " +
                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "UNION ALL " +
                        "SELECT POSlocation " +
                            ", 0.0 AS CashAmount " +
                            ", 0.0 AS CashRefundAmount " +
                            ", 0.0 AS CheckAmount " +
                            ", 0.0 AS OnlineAmount " +
                            ", Amount/100 AS ImportedAmount " +
                        ", 0.0 AS TotalPaymentAmount " +
                        ", LunchStatus " +
                        "FROM " + ContactLunchTransactionsTable + " " +
                        "WHERE IsBeenDeleted = 0 " +
                        "AND POSLocation = 'SCHOOLPAY' " +
                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        " ";

                selectedTransactions_scp = DataAccess.RunSqlQuerywithDataTable(sql);

                if (selectedTransactions_scp.Rows.Count > 0)
                    selectAllFromTransTable_cash.Merge(selectedTransactions_scp);
            }
        }

        // Clone copies only the columns. One summed row per location is added below.
        DataTable dt_cash_accounts = selectAllFromTransTable_cash.Clone();

        // Each distinct location value, including an empty one, gets one output row.
        DataTable Distinct_POSLocation_Table = GalmeNia.Common_thread_safe.SelectDistinct(selectAllFromTransTable_cash, new[] { "POSLocation" });
        
        for (int i = 0; i < Distinct_POSLocation_Table.Rows.Count; i++)
        {
            String POSLocation = Distinct_POSLocation_Table.Rows[i]["POSLocation"].ToString();

            // Quotes in a location are doubled so the DataTable filter string still parses.
            DataRow[] filteredRows = selectAllFromTransTable_cash.Select("POSLocation = '" + POSLocation.Replace("'", "''") + "'");

            double CashAmount = 0.0;
            double CashRefundAmount = 0.0;
            double CheckAmount = 0.0;
            double OnlineAmount = 0.0;
            double TotalPaymentAmount = 0.0;
            double ImportedAmount = 0.0;

            foreach (DataRow dr in filteredRows)
            {
                CashAmount += Convert.ToDouble(dr["CashAmount"]);
                CashRefundAmount += Convert.ToDouble(dr["CashRefundAmount"]);
                CheckAmount += Convert.ToDouble(dr["CheckAmount"]);
                OnlineAmount += Convert.ToDouble(dr["OnlineAmount"]);                
                ImportedAmount += Convert.ToDouble(dr["ImportedAmount"]);
            }

            // The total leaves out ImportedAmount. Refunds are negative, so 50.00 cash, a -5.00
            // refund and 20.00 by check give 65.00.
            TotalPaymentAmount = CashAmount + CashRefundAmount + CheckAmount + OnlineAmount;

            DataRow dr2 = dt_cash_accounts.NewRow();

            dr2["POSlocation"] = POSLocation;
            dr2["CashAmount"] = CashAmount;
            dr2["CashRefundAmount"] = CashRefundAmount;
            dr2["CheckAmount"] = CheckAmount;
            dr2["OnlineAmount"] = OnlineAmount;
            dr2["ImportedAmount"] = ImportedAmount;
            dr2["TotalPaymentAmount"] = TotalPaymentAmount;

            dt_cash_accounts.Rows.Add(dr2);
        }

        // Rows are sorted by location for display. The footer sums below run over the per-location
        // rows.
        dt_cash_accounts = (new DataView(dt_cash_accounts) { Sort = "POSlocation" }).ToTable();

        lbl_cash_sum_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(CashAmount)", "")));
        lbl_cash_refund_sum_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(CashRefundAmount)", "")));
        lbl_check_sum_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(CheckAmount)", "")));
        lbl_online_sum_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(OnlineAmount)", "")));
        lbl_imported_sum.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(ImportedAmount)", "")));
        lbl_payment_sum_total.Text = String.Format("${0:f2}", Convert.ToDouble(dt_cash_accounts.Compute("SUM(TotalPaymentAmount)", "")));

        rpt_pos.DataSource = dt_cash_accounts;
        rpt_pos.DataBind();
        ph_pos.Visible = true;
    }

    /// <summary>
    /// For each building item, binds the inner repeater to that building's grade rows through the
    /// "BuildingNumber" relation.
    /// </summary>
    protected void rpt_building_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        switch (e.Item.ItemType)
        {
            case ListItemType.Item:
            case ListItemType.AlternatingItem:

                Repeater rpt_building_data = (Repeater)e.Item.FindControl("rpt_building_data");
                rpt_building_data.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BuildingNumber");
                rpt_building_data.DataBind();
                
                break;
        }
    }

    /// <summary>
    /// Binds the price group totals under a grade row only when that row carries the
    /// LastInPriceGroup flag. Where the totals appear therefore depends on the flag rule in
    /// GetMealNumbersByBuilding.
    /// </summary>
    protected void rpt_building_data_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        switch (e.Item.ItemType)
        {
            case ListItemType.Item:
            case ListItemType.AlternatingItem:

                // The flag is read back from a label's text, so the markup must render it as
                // "True" or "False" for Convert.ToBoolean.
                Boolean LastInPriceGroup = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_LastInPriceGroup")).Text);

                if (LastInPriceGroup)
                {
                    Repeater rpt_price_group_totals = (Repeater)e.Item.FindControl("rpt_price_group_totals");
                    rpt_price_group_totals.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BuildingNumberPriceGroupID");
                    rpt_price_group_totals.DataBind();
                }

                break;
        }
    }

    /// <summary>
    /// Adds rows for contacts that appear in the lunch balance view but have no RecordType 7 link
    /// to any student in the year's Students table. Without this, their balances and payments would
    /// be missing from the report. The given dt_main is filled and returned, and balances, payments
    /// and transfers come from the family tables passed in.
    /// </summary>
    protected DataTable GetOrphanedFamilyAccounts(DataTable dt_main, DataTable dt_trans_begin_balance_family_g, DataTable dt_trans_amounts_family_g, DataTable dt_trans_amounts_family_ug)
    {
        String ContactsTable = "Contacts";
        String family_student_join = "StuContactRef";
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String ContactLunchBalanceView = "";

        // The balance view switches at 2016, in step with the family queries' year split.
        if (school_year_as_of_fall < 2016)
            ContactLunchBalanceView = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        else
            ContactLunchBalanceView = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");

        bool show_payments_only = this.cb_show_payments_only.Checked;

        // The left join to the set of linked families, with an IS NULL test, keeps contacts
        // without any link. The inner join to the view drops contacts that have no row there.
        String sql = "SELECT con.FamRefNum " +
            ", CONCAT(con.LastName, ', ', con.FirstName) AS ContactName " +
            "FROM " + ContactsTable + " con " +
            "LEFT JOIN " + // join on New StuContactRef where there should actually be data
            "( " +
            "SELECT DISTINCT con.FamRefNum " +
            "FROM " + ContactsTable + " con " +
            "JOIN " + family_student_join + " scr " +
            "ON scr.FamRefNum = con.FamRefNum " +
            "JOIN " + StudentsTable + " stu " +
            "ON stu.StuRefNum = scr.StuRefNum " +
            "WHERE scr.RecordType = 7 " +
            ") tab " +
            "ON tab.FamRefNum = con.FamRefNum " +
            "JOIN " + ContactLunchBalanceView + " cl " + // join to balance view so we can check for activitiy
            "ON cl.FamRefNum = con.FamRefNum " +
            "WHERE tab.FamRefNum IS NULL " +
            "ORDER BY con.LastName ASC, con.FirstName ASC " +
            "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        for (int i = 0; i < dt.Rows.Count; i++)
        {  
            String famrefnum = dt.Rows[i]["FamRefNum"].ToString();
            String ContactName = dt.Rows[i]["ContactName"].ToString();

            String contact_filter_expr = "FamRefNum = " + famrefnum;

            // When the family tables are empty (building login or no family accounts), every
            // balance here is 0, and only payments or activity can bring a contact in.
            double table_begin_bal_family = CalculateCostSum(dt_trans_begin_balance_family_g.Select(contact_filter_expr));
            double table_ending_bal_family = table_begin_bal_family + CalculateCostSum(dt_trans_amounts_family_g.Select(contact_filter_expr));

            String contact_filter_expr_detailed = "FamRefNum = " + famrefnum + " AND TransactionType IN (0,21,22,23) ";

            // Payment rows, the check label and the payment sum follow the same rules as family
            // rows in GetFamilyAccounts.
            DataRow[] filteredRowPayments = dt_trans_amounts_family_ug.Select(contact_filter_expr_detailed);
            String check_number = "";
            int filteredRowsCountPayments = filteredRowPayments.Length;

            if (filteredRowsCountPayments > 1)
                check_number = "Multiple";
            else if (filteredRowsCountPayments == 1)
            {
                String check_num_raw = filteredRowPayments[0]["CheckNumber"].ToString();
                String deposit_status = filteredRowPayments[0]["LunchStatus"].ToString();
                check_number = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
            }

            double table_payments_family = CalculateCostSum(filteredRowPayments);
            double table_transfers_family = CalculateCostSum(dt_trans_amounts_family_g.Select("FamRefNum = " + famrefnum + " AND TransactionType = 1"));

            // Any in-range grouped row counts as activity, whatever its type.
            DataRow[] rowsWithFamTrans = dt_trans_amounts_family_g.Select("FamRefNum = " + famrefnum);
            bool FamHasTrans = false;            

            // In payments-only mode a contact is kept only when its in-range payments sum to
            // something other than zero. Otherwise it needs activity in range or a nonzero ending
            // balance, so untouched zero-balance contacts are left out.
            if (show_payments_only)
            {
                if (table_payments_family != 0)
                    FamHasTrans = true;
            }
            else
            {
                if (rowsWithFamTrans.Length != 0 || table_ending_bal_family != 0)
                    FamHasTrans = true;
            }

            if (FamHasTrans)
            {
                DataRow dr = dt_main.NewRow();

                // These rows leave FamRefNum, grade and the split name columns unset. IsMember is
                // false, and the "Family" ID keeps the name plain when the rows are formatted.
                dr["ID"] = "Family";
                dr["Name"] = ContactName;                
                dr["BeginBalance"] = table_begin_bal_family / 100;
                dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_begin_bal_family / 100)); ;
                dr["BreakfastCount"] = 0;
                dr["BreakfastExtraMilkCount"] = 0;
                dr["BreakfastAlaCarteCost"] = 0.00;
                dr["LunchCount"] = 0;
                dr["LunchExtraMilkCount"] = 0;
                dr["LunchAlaCarteCost"] = 0.00;
                dr["TotalCost"] = 0.00;
                dr["Payments"] = (table_payments_family / 100);
                dr["TotalPayments"] = (table_payments_family / 100);
                dr["Transfers"] = (table_transfers_family / 100);
                dr["CheckNumber"] = check_number;
                dr["EndBalance"] = table_ending_bal_family / 100;
                dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal_family / 100));
                dr["IsMember"] = false;
                dr["IsChild"] = false;
                dr["IsPaymentDetail"] = false;

                dt_main.Rows.Add(dr);
            }
        }

        return dt_main;
    }

    /// <summary>
    /// Reports one Adult and one Student cash account per building. For each building it builds two
    /// one-row templates and runs four queries: ungrouped in-range rows, in-range sums by type,
    /// opening sums and period sums by account type. Results from all buildings are merged, and
    /// each template row is then filled from filtered sums. The method returns a copy sorted by
    /// name.
    /// </summary>
    protected DataTable GetCashAccounts(DataTable dt_main, String date_from, String date_to)
    {
        bool show_payments_only = this.cb_show_payments_only.Checked;

        DataTable dt1 = new DataTable();
        DataTable dt2 = new DataTable();
        DataTable dt_buildings = new DataTable();

        // The dataset only holds dt_buildings, with constraint checking turned off while template
        // rows are merged into it.
        DataSet PreJoinDataSet = new DataSet();
        PreJoinDataSet.Tables.Add(dt_buildings);
        PreJoinDataSet.EnforceConstraints = false;

        DataTable dt3 = new DataTable();
        DataTable dt4 = new DataTable();
        DataTable dt5 = new DataTable();
        DataTable dt_trans_begin_balance_g_cash = new DataTable();
        DataTable dt_trans_begin_balance_g_school = new DataTable();
        DataTable dt_trans_amounts_g_cash = new DataTable();
        DataTable dt_trans_amounts_g_school = new DataTable();
        DataTable dt_trans_period_amounts_g = new DataTable();

        String sql = "";
        String cash_accounts_table = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            //always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
            Int16 num_of_buildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Uses the same table naming and "000" skip as GetBreakdownByPOSuser, so both read the
            // same set of cash tables.
            for (int i = 0; i < num_of_buildings; i++)
            {
                cash_accounts_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                String LicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number;
                LicNumber = LicNumber.PadLeft(3, '0');
                cash_accounts_table = LicNumber + "_" + cash_accounts_table;

                if (LicNumber != "000")
                {
                    // The template row for the building's adult cash account. The name is built in
                    // SQL from the license number, and the zero columns fix the column set for the
                    // merge.
                    sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                        ", CAST(CONCAT('Cash Adult', ' - ', 'Building #',"+LicNumber+") AS CHAR) AS Name " +
                        ", 'Adult' AS AccountType " +
                        ", 0 AS BreakfastCount " +
                        ", 0.00 AS BreakfastExtraMilkCount " +
                        ", 0.00 AS BreakfastAlaCarteCost " +
                        ", 0 AS LunchCount " +
                        ", 0.00 AS LunchExtraMilkCount " +
                        ", 0.00 AS LunchAlaCarteCost " +
                        ", 0.00 AS TotalCost " +
                        ", 0.00 AS Payments " +
                        ", 0.00 AS Transfers " +
                        ", SPACE(10) AS CheckNumber " +
                    ";";

                    dt1 = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_buildings.Merge(dt1);

                    sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                        ", CAST(CONCAT('Cash Student', ' - ', 'Building #'," + LicNumber + ") AS CHAR) AS Name " +
                        ", 'Student' AS AccountType " +
                        ", 0 AS BreakfastCount " +
                        ", 0.00 AS BreakfastExtraMilkCount " +
                        ", 0.00 AS BreakfastAlaCarteCost " +
                        ", 0 AS LunchCount " +
                        ", 0.00 AS LunchExtraMilkCount " +
                        ", 0.00 AS LunchAlaCarteCost " +
                        ", 0.00 AS TotalCost " +
                        ", 0.00 AS Payments " +
                        ", 0.00 AS Transfers " +
                        ", SPACE(10) AS CheckNumber " +
                    ";";

                    dt2 = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_buildings.Merge(dt2);

                    // dt_trans_amounts_g_cash collects ungrouped rows, with AmountSum equal to
                    // Amount. They are used to count payments and pick the check number.
                    sql = "SELECT AutoSequenceID" +
                        ", Amount AS AmountSum" +
                        ", " + LicNumber + " AS BuildingNumber " +
                        ", AccountType" +
                        ", Amount " +
                        ", TransactionType " +
                        ", LunchStatus " +
                        ", CheckNumber " +
                    "FROM " + cash_accounts_table + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                    ";";

                    dt3 = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_trans_amounts_g_cash.Merge(dt3);

                    // Sums per type and account type for this building. Meal counts, costs and
                    // transfers come from this table.
                    sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                        ", SUM(Amount) AS AmountSum" +
                        ", " + LicNumber + " AS BuildingNumber " +
                        ", AccountType" +
                        ", Amount " +
                        ", TransactionType " +
                        ", LunchStatus " +
                        ", CheckNumber " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY TransactionType, BuildingNumber, AccountType " +
                        "ORDER BY TransactionType ASC, BuildingNumber ASC, AccountType ASC " +
                    ";";

                    dt4 = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_trans_amounts_g_school.Merge(dt4);

                    // The opening balance per account type sums everything before the start date.
                    // This filter compares the raw TransactionDate, while the period queries
                    // compare DATE(TransactionDate).
                    sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                        ", AccountType " +
                        ", SUM(Amount) AS AmountSum " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE TransactionDate < '" + date_from + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY BuildingNumber, AccountType " +
                    ";";

                    dt_trans_begin_balance_g_cash = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_trans_begin_balance_g_school.Merge(dt_trans_begin_balance_g_cash);

                    // The net in-range change per account type. The ending balance adds it to the
                    // opening balance.
                    sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                        ", AccountType " +
                        ", SUM(Amount) AS AmountSum " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY BuildingNumber, AccountType " +
                    ";";

                    dt5 = DataAccess.RunSqlQuerywithDataTable(sql);

                    dt_trans_period_amounts_g.Merge(dt5);
                }
            }
        }
        else
        {
            // A building login runs the same template rows and four queries against one cash table
            // named by year and building.
            cash_accounts_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts");

            // Padded like the district loop, so the name text matches the district format.
            String LicNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            LicNumber = LicNumber.PadLeft(3, '0');

            sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                ", CAST(CONCAT('Cash Adult', ' - ', 'Building #'," + LicNumber + ") AS CHAR) AS Name " +
                ", 'Adult' AS AccountType " +
                ", 0 AS BreakfastCount " +
                ", 0.00 AS BreakfastExtraMilkCount " +
                ", 0.00 AS BreakfastAlaCarteCost " +
                ", 0 AS LunchCount " +
                ", 0.00 AS LunchExtraMilkCount " +
                ", 0.00 AS LunchAlaCarteCost " +
                ", 0.00 AS TotalCost " +
                ", 0.00 AS Payments " +
                ", 0.00 AS Transfers " +
                ", SPACE(10) AS CheckNumber " +
            ";";

            dt1 = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_buildings.Merge(dt1);

            sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                ", CAST(CONCAT('Cash Student', ' - ', 'Building #'," + LicNumber + ") AS CHAR) AS Name " +
                ", 'Student' AS AccountType " +
                ", 0 AS BreakfastCount " +
                ", 0.00 AS BreakfastExtraMilkCount " +
                ", 0.00 AS BreakfastAlaCarteCost " +
                ", 0 AS LunchCount " +
                ", 0.00 AS LunchExtraMilkCount " +
                ", 0.00 AS LunchAlaCarteCost " +
                ", 0.00 AS TotalCost " +
                ", 0.00 AS Payments " +
                ", 0.00 AS Transfers " +
                ", SPACE(10) AS CheckNumber " +
            ";";

            dt2 = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_buildings.Merge(dt2);

            sql = "SELECT AutoSequenceID" +
                        ", Amount AS AmountSum" +
                        ", " + LicNumber + " AS BuildingNumber " +
                        ", AccountType" +
                        ", Amount " +
                        ", TransactionType " +
                        ", LunchStatus " +
                        ", CheckNumber " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                    ";";

            dt3 = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_trans_amounts_g_cash.Merge(dt3);

            sql = "SELECT COUNT(AutoSequenceID) AS RecordCount" +
                        ", SUM(Amount) AS AmountSum" +
                        ", " + LicNumber + " AS BuildingNumber " +
                        ", AccountType" +
                        ", Amount " +
                        ", TransactionType " +
                        ", LunchStatus " +
                        ", CheckNumber " +
                        "FROM " + cash_accounts_table + " " +
                        "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "GROUP BY TransactionType, BuildingNumber, AccountType " +
                        "ORDER BY TransactionType ASC, BuildingNumber ASC, AccountType ASC " +
                    ";";

            dt4 = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_trans_amounts_g_school.Merge(dt4);

            sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                ", AccountType " +
                ", SUM(Amount) AS AmountSum " +
                "FROM " + cash_accounts_table + " " +
                "WHERE TransactionDate < '" + date_from + "' " +
                "AND IsBeenDeleted = 0 " +
                "GROUP BY BuildingNumber, AccountType " +
                    ";";

            dt_trans_begin_balance_g_cash = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_trans_begin_balance_g_school.Merge(dt_trans_begin_balance_g_cash);

            sql = "SELECT " + LicNumber + " AS BuildingNumber " +
                ", AccountType " +
                ", SUM(Amount) AS AmountSum " +
                "FROM " + cash_accounts_table + " " +
                "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                "AND IsBeenDeleted = 0 " +
                "GROUP BY BuildingNumber, AccountType " +
                    ";";

            dt5 = DataAccess.RunSqlQuerywithDataTable(sql);

            dt_trans_period_amounts_g.Merge(dt5);
        }

        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {            
            String ContactName = dt_buildings.Rows[i]["Name"].ToString();
            String BuildingNumber = dt_buildings.Rows[i]["BuildingNumber"].ToString();
            String AccountType = dt_buildings.Rows[i]["AccountType"].ToString();

            // An account type with no earlier transactions has no row and starts at 0.
            DataRow[] rows_begin_balance_school = dt_trans_begin_balance_g_school.Select("BuildingNumber = " + BuildingNumber + " AND AccountType = '" + AccountType + "'");
            double table_begin_bal = 0.00;
            if (rows_begin_balance_school.Length != 0)
                table_begin_bal = Convert.ToDouble(rows_begin_balance_school[0]["AmountSum"]);

            DataRow[] rows_period_amounts = dt_trans_period_amounts_g.Select("BuildingNumber = " + BuildingNumber + " AND AccountType = '" + AccountType + "'");
            double table_period_amounts = 0.00;
            if (rows_period_amounts.Length != 0)
                table_period_amounts = Convert.ToDouble(rows_period_amounts[0]["AmountSum"]);

            // Ending equals opening plus period change. For example, 2000 plus -750 gives 1250,
            // shown as 12.50.
            double table_ending_bal = table_begin_bal + table_period_amounts;

            // Every filter below combines the codes with this building and account type, so each
            // template row reads only its own account's rows.
            String filter_contains_breakfast_transactions = "TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            int table_bf_cnt = CalculateRecordSum(dt_trans_amounts_g_school.Select(filter_contains_breakfast_transactions));

            String filter_contains_milk_transactions = "TransactionType IN (103,105) " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_bf_xmlk_cnt = CalculateRecordSum(dt_trans_amounts_g_school.Select(filter_contains_milk_transactions));

            String filter_contains_breakfast_alacarte_transactions = "TransactionType >= 120 AND TransactionType <= 180 " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_brk_ala = CalculateCostSum(dt_trans_amounts_g_school.Select(filter_contains_breakfast_alacarte_transactions));

            String filter_contains_lunch_transactions = "TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            int table_lch_cnt = CalculateRecordSum(dt_trans_amounts_g_school.Select(filter_contains_lunch_transactions));

            String filter_contains_lunch_milk_transactions = "TransactionType IN (203,205) " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_lch_xmlk_cnt = CalculateRecordSum(dt_trans_amounts_g_school.Select(filter_contains_lunch_milk_transactions));

            String filter_contains_lunch_alacarte_transactions =   "(TransactionType=220 OR (TransactionType >= 223 AND TransactionType <= 280)) " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_lch_ala = CalculateCostSum(dt_trans_amounts_g_school.Select(filter_contains_lunch_alacarte_transactions));

            String filter_contains_costs = "TransactionType NOT IN " +
                "(0,21,22,23" + // payments
                ", 1" + // transfers
                ", 2,3,4,5,6,7" +
                ", 8,9,10,11,12,13,14" +
                ", 20" +
                ") AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_cost = CalculateCostSum(dt_trans_amounts_g_school.Select(filter_contains_costs));

            String contact_filter_expr_detailed = "TransactionType IN (0,21,22,23) " +
                        "AND BuildingNumber = '" + BuildingNumber + "' " +
                        "AND AccountType = '" + AccountType + "'";

            // Payments are counted on the ungrouped rows, so "Multiple" means more than one
            // payment transaction.
            DataRow[] filteredRowPayments = dt_trans_amounts_g_cash.Select(contact_filter_expr_detailed);
            String check_number = "";
            int filteredRowsCountPayments = filteredRowPayments.Length;

            if (filteredRowsCountPayments > 1)
                check_number = "Multiple";
            else if (filteredRowsCountPayments == 1)
            {
                String check_num_raw = filteredRowPayments[0]["CheckNumber"].ToString();
                String deposit_status = filteredRowPayments[0]["LunchStatus"].ToString();
                check_number = SelroTro.Lunch.BuildDepositStatusLabel(deposit_status, check_num_raw);
            }                

            double table_payments_account = CalculateCostSum(filteredRowPayments);

            String transfer_filter = "TransactionType = 1 " +
                "AND BuildingNumber = '" + BuildingNumber + "' " +
                "AND AccountType = '" + AccountType + "'";

            double table_transfers_account = CalculateCostSum(dt_trans_amounts_g_school.Select(transfer_filter));

            // In payments-only mode an account is kept only with nonzero payments and some meal
            // activity, meaning a count above zero or a negative a-la-carte sum.
            if (show_payments_only)
            {
                if (table_payments_account != 0)
                {
                    if (table_bf_cnt > 0 || table_bf_xmlk_cnt > 0 || table_brk_ala < 0 || table_lch_cnt > 0 || table_lch_xmlk_cnt > 0 || table_lch_ala < 0)
                    {
                        DataRow dr = dt_main.NewRow();

                        dr["ID"] = "";
                        dr["Name"] = ContactName;
                        dr["BeginBalance"] = table_begin_bal / 100;
                        dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_begin_bal / 100));
                        dr["BreakfastCount"] = table_bf_cnt;
                        dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
                        dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
                        dr["LunchCount"] = table_lch_cnt;
                        dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
                        dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
                        dr["TotalCost"] = (table_cost / 100) * -1;
                        dr["Payments"] = (table_payments_account / 100);
                        dr["TotalPayments"] = (table_payments_account / 100);
                        dr["Transfers"] = (table_transfers_account / 100);
                        dr["CheckNumber"] = check_number;
                        dr["EndBalance"] = table_ending_bal / 100;
                        dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal / 100));
                        dr["IsMember"] = false;
                        dr["IsChild"] = false;
                        dr["IsPaymentDetail"] = false;

                        dt_main.Rows.Add(dr);
                    }
                }
            }

            // Outside payments-only mode both accounts of every building are listed, even when
            // they had no activity.
            if (!show_payments_only)
            {
                DataRow dr = dt_main.NewRow();

                dr["ID"] = "";
                dr["Name"] = ContactName;
                dr["BeginBalance"] = table_begin_bal / 100;
                dr["DisplayBeginBalance"] = String.Format("${0:f2}", (table_begin_bal / 100));
                dr["BreakfastCount"] = table_bf_cnt;
                dr["BreakfastExtraMilkCount"] = table_bf_xmlk_cnt;
                dr["BreakfastAlaCarteCost"] = (table_brk_ala / 100) * -1;
                dr["LunchCount"] = table_lch_cnt;
                dr["LunchExtraMilkCount"] = table_lch_xmlk_cnt;
                dr["LunchAlaCarteCost"] = (table_lch_ala / 100) * -1;
                dr["TotalCost"] = (table_cost / 100) * -1;
                dr["Payments"] = (table_payments_account / 100);
                dr["TotalPayments"] = (table_payments_account / 100);
                dr["Transfers"] = (table_transfers_account / 100);
                dr["CheckNumber"] = check_number;
                dr["EndBalance"] = table_ending_bal / 100;
                dr["DisplayEndBalance"] = String.Format("${0:f2}", (table_ending_bal / 100));
                dr["IsMember"] = false;
                dr["IsChild"] = false;
                dr["IsPaymentDetail"] = false;

                dt_main.Rows.Add(dr);
            }
        }

        // Sorting by name puts all "Cash Adult" rows before all "Cash Student" rows, each ordered
        // by the building text.
        DataTable dt_trans_sorted = (new DataView(dt_main) { Sort = "Name" }).ToTable();

        return dt_trans_sorted;
    }

    /// <summary>
    /// Formats the main repeater. The header shows the transfer heading only before 2016. Each item
    /// takes its styling from the bound row's flags. The footer reports an empty result.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater grd = (Repeater)sender;

        bool show_payments_only = this.cb_show_payments_only.Checked;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_transfer_header = (Label)e.Item.FindControl("lbl_transfer_header");

            if (school_year_as_of_fall < 2016)
                lbl_transfer_header.Visible = true;
            else
                lbl_transfer_header.Visible = false;
        }

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_id = (Label)e.Item.FindControl("lbl_id");
            Label lbl_name = (Label)e.Item.FindControl("lbl_name");
            // The name text is saved before any prefix is added, so the asterisk is applied to the
            // original value.
            String unchanged_label = lbl_name.Text;

            Label lbl_beg_bal = (Label)e.Item.FindControl("lbl_beg_bal");
            String str_beg_bal = lbl_beg_bal.Text;
            Label lbl_pay = (Label)e.Item.FindControl("lbl_pay");
            String str_pay = lbl_pay.Text;
            Label lbl_transfers = (Label)e.Item.FindControl("lbl_transfers");
            // Per-row transfer labels follow the same year rule as the header.
            if (school_year_as_of_fall < 2016)
                lbl_transfers.Visible = true;
            else
                lbl_transfers.Visible = false;
            Label lbl_end_bal = (Label)e.Item.FindControl("lbl_end_bal");
            String str_end_ball = lbl_end_bal.Text;

            DataRowView drv = (DataRowView)e.Item.DataItem;

            Boolean IsMember = Convert.ToBoolean(drv["IsMember"]);
            String ID = drv["ID"].ToString();

            // Students who are not members are italicized and prefixed with "*". Family rows and
            // rows with an empty ID, such as cash accounts, stay plain. "Adult" IDs count as
            // student rows here.
            if (!IsMember && ID != "Family" && ID != "")
            {
                lbl_id.Font.Italic = true;
                lbl_name.Font.Italic = true;
                lbl_name.Text = "*" + unchanged_label;
            }

            String name = lbl_name.Text;
            Boolean IsChild = Convert.ToBoolean(drv["IsChild"]);

            // Students under a family are indented with three non-breaking spaces, except in
            // payments-only mode.
            if (IsChild && !show_payments_only)
                lbl_name.Text = "&nbsp;&nbsp;&nbsp;" + name;

            Boolean IsPaymentDetail = Convert.ToBoolean(drv["IsPaymentDetail"]);
            // Payment detail rows hide every non-payment column, leaving only the payment figures
            // and check number visible.
            if (IsPaymentDetail)
            {
                Label lbl_brk_cnt = (Label)e.Item.FindControl("lbl_brk_cnt");
                Label lbl_brk_xmlk_cnt = (Label)e.Item.FindControl("lbl_brk_xmlk_cnt");
                Label lbl_brk_ala = (Label)e.Item.FindControl("lbl_brk_ala");
                Label lbl_lch_cnt = (Label)e.Item.FindControl("lbl_lch_cnt");
                Label lbl_lch_xmlk_cnt = (Label)e.Item.FindControl("lbl_lch_xmlk_cnt");
                Label lbl_lch_ala = (Label)e.Item.FindControl("lbl_lch_ala");
                Label lbl_cost = (Label)e.Item.FindControl("lbl_cost");

                lbl_id.Visible = false;
                lbl_name.Visible = false;
                lbl_end_bal.Visible = false;
                lbl_beg_bal.Visible = false;
                lbl_brk_cnt.Visible = false;
                lbl_brk_xmlk_cnt.Visible = false;
                lbl_brk_ala.Visible = false;
                lbl_lch_cnt.Visible = false;
                lbl_lch_xmlk_cnt.Visible = false;
                lbl_lch_ala.Visible = false;
                lbl_cost.Visible = false;
                lbl_transfers.Visible = false;
                lbl_end_bal.Visible = false;
            }
        }

        // By the time the footer binds, Items holds every bound item, so a count below 1 means no
        // rows and the no-data label is shown.
        if ((grd.Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            Label lbl = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl.Visible = true;
        }
    }

    protected void rpt_pos_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater grd = (Repeater)sender;
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_pos = (Label)e.Item.FindControl("lbl_id");
            Label lbl_payment = (Label)e.Item.FindControl("lbl_payment_sum");
            String str_payment = lbl_payment.Text;
        }
    }

    /// <summary>
    /// Copies the report rows into an all-string table for CSV export. It stores that table, the
    /// file name, the delimiter and a header count in session for the export step.
    /// </summary>
    private void CreateExportDataTable(DataTable dt_Lunch)
    {
        HttpContext.Current.Session["ExportFileName"] = "Lunch_Summary.csv";
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";

        DataTable exportFile = new DataTable();
        DataColumn col;

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "NumID";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Last";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "First";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Beg_Bal";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Brk_Number";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Brk_Ex_Milk";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Brk_Alacarte";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Lun_Number";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Lun_Ex_Milk";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Lun_Alacarte";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Cost";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Payments";
        exportFile.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Check_Num";
        exportFile.Columns.Add(col);

        // The Transfer column exists only before 2016, in step with the transfer column on screen.
        if (school_year_as_of_fall < 2016)
        {
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Transfer";
            exportFile.Columns.Add(col);
        }

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "End_Bal";
        exportFile.Columns.Add(col);

        for (int i = 0; i < dt_Lunch.Rows.Count; i++)
        {
            DataRow newExportRowItem = exportFile.NewRow();
            newExportRowItem["NumID"] = dt_Lunch.Rows[i]["ID"].ToString();

            // Names containing a comma are split at the commas. "Smith, Ann" gives "Smith" and "
            // Ann" with its leading space, and any text after a second comma is dropped. Names
            // without a comma, such as cash account names, go wholly into Last.
            if (dt_Lunch.Rows[i]["Name"].ToString().Contains(","))
            {
                String[] splittedName = dt_Lunch.Rows[i]["Name"].ToString().Split(',');

                newExportRowItem["Last"] = splittedName[0].ToString();
                newExportRowItem["First"] = splittedName[1].ToString();
            }
            else
            {
                newExportRowItem["Last"] = dt_Lunch.Rows[i]["Name"].ToString();
            }

            // Values are written with ToString, so amounts have no currency symbol or fixed number
            // of decimals.
            newExportRowItem["Beg_Bal"] = dt_Lunch.Rows[i]["BeginBalance"].ToString();
            newExportRowItem["Brk_Number"] = dt_Lunch.Rows[i]["BreakfastCount"].ToString();
            newExportRowItem["Brk_Ex_Milk"] = dt_Lunch.Rows[i]["BreakfastExtraMilkCount"].ToString();
            newExportRowItem["Brk_Alacarte"] = dt_Lunch.Rows[i]["BreakfastAlaCarteCost"].ToString();
            newExportRowItem["Lun_Number"] = dt_Lunch.Rows[i]["LunchCount"].ToString();
            newExportRowItem["Lun_Ex_Milk"] = dt_Lunch.Rows[i]["LunchExtraMilkCount"].ToString();
            newExportRowItem["Lun_Alacarte"] = dt_Lunch.Rows[i]["LunchAlaCarteCost"].ToString();
            newExportRowItem["Cost"] = dt_Lunch.Rows[i]["TotalCost"].ToString();
            newExportRowItem["Payments"] = dt_Lunch.Rows[i]["Payments"].ToString();
            newExportRowItem["Check_Num"] = dt_Lunch.Rows[i]["CheckNumber"].ToString();
            // Written only when the column was created above. Adding the value in other years
            // would fail on the missing column.
            if (school_year_as_of_fall < 2016)
                newExportRowItem["Transfer"] = dt_Lunch.Rows[i]["Transfers"].ToString();
            newExportRowItem["End_Bal"] = dt_Lunch.Rows[i]["EndBalance"].ToString();
            exportFile.Rows.Add(newExportRowItem);
        }

        // The table is stored last, after its columns and rows are complete.
        HttpContext.Current.Session["ExportFileDataTable"] = exportFile;
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = "0";
    }

    /// <summary>
    /// The search runs again first, so the session table reflects the current inputs before
    /// ExportFile_To_Text is called.
    /// </summary>
    protected void btn_Export_Click(Object sender, EventArgs e)
    {
        SearchLunchTrans();

        PrireTia.Common.ExportFile_To_Text();       
    }

    /// <summary>
    /// Returns non-deleted student transactions whose PriceGroup matches no pricing group that has
    /// both grade bounds. A building login checks only the current building's students.
    /// SearchLunchTrans uses only the row count, to decide whether to show its error.
    /// </summary>
    static DataTable FindTransactionsWithOrphanedPricingGroups()
    {
        String StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        String StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String MealPricingGroupsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        String sql = "";

        // The left join with an IS NULL test keeps the transactions that found no matching pricing
        // group.
        if (Lic_Specs.LoggedIntoDistrict()) // always grab data from difference databases, don't rely on what's in HttpContext.Current.Session["schoolSpecsYear"]
            sql = "SELECT slt.* " +
                    "FROM " + StudentLunchTransactionsTable + " slt " +
                    "LEFT JOIN " + MealPricingGroupsTable + " mp_pg ON mp_pg.PricingGroupID = slt.PriceGroup AND mp_pg.FromGrade IS NOT NULL AND mp_pg.ToGrade IS NOT NULL " +
                    "WHERE mp_pg.PricingGroupID IS NULL AND slt.IsBeenDeleted = 0 " +
                "; ";
        else
            sql = "SELECT slt.* " +
                    "FROM " + StudentsTable + " s " +
                    "JOIN " + StudentLunchTransactionsTable + " slt " +
                    "ON s.StuRefNum = slt.StuRefNum " +
                    "LEFT JOIN " + MealPricingGroupsTable + " mp_pg ON mp_pg.PricingGroupID = slt.PriceGroup AND mp_pg.FromGrade IS NOT NULL AND mp_pg.ToGrade IS NOT NULL " +
                    "WHERE mp_pg.PricingGroupID IS NULL " +
                    "AND slt.IsBeenDeleted = 0 " +
                    "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        return dt;
    }

    #endregion
}
