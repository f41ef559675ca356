/*
 * Lists online payments for one payment type (lunch, tuition/fees or general store) over a date
 * range, filtered by payment method and by a status worked out in SQL, and keeps those payments in
 * step with the payment processor. Page_Load sets the default filters, stores each type's
 * processor key in session and sets the payment-method filter. LoadOnlinePayments then calls
 * GetOnlinePayments, which picks the query builder for the type. Each builder converts the
 * amounts, writes the footer totals into hidden fields and returns a DataTable for both the grid
 * and the repeater. Grid events fetch live transaction detail when a row is expanded, export the
 * list, and re-filter it by method, while the two sync buttons call the payments class for the
 * selected type and then reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class online_payments : System.Web.UI.Page
{
    /// <summary>
    /// Key for lunch payments, kept in session. The getter returns an empty string rather than null
    /// when nothing is stored, so SelectCorrectPrivateKey always passes the payments class a
    /// string. The cast assumes only strings are stored under this session name.
    /// </summary>
    protected string ppPrivateKey_Lunch
    {
        get
        {
            string str = (string)Session["ppPrivateKey_Lunch"];
            if (str != null)
                return str;
            else
                return string.Empty;
        }
        set
        {
            Session["ppPrivateKey_Lunch"] = value;
        }
    }
    /// <summary>
    /// Same session pattern as the lunch key, for tuition/fees payments. SelectCorrectPrivateKey
    /// reads it when the type dropdown value is "T".
    /// </summary>
    protected string ppPrivateKey_TuitionFees
    {
        get
        {
            string str = (string)Session["ppPrivateKey_TuitionFees"];
            if (str != null)
                return str;
            else
                return string.Empty;
        }
        set
        {
            Session["ppPrivateKey_TuitionFees"] = value;
        }
    }
    /// <summary>
    /// Same session pattern, for general store payments, read when the type dropdown value is "G".
    /// It is filled on first load even when the store option has been removed from the dropdown.
    /// </summary>
    protected string ppPrivateKey_GeneralStore
    {
        get
        {
            string str = (string)Session["ppPrivateKey_GeneralStore"];
            if (str != null)
                return str;
            else
                return string.Empty;
        }
        set
        {
            Session["ppPrivateKey_GeneralStore"] = value;
        }
    }

    /// <summary>
    /// Setup runs only on the first GET. Later postbacks keep the dropdown changes, session keys
    /// and date text, and each control event reloads the list itself.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //Show or hide the general store payment type based on whether they have the general store license.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_GeneralStore)
            {
                // With the "G" item removed, none of the general-store branches keyed on
                // SelectedValue "G" can be reached from this dropdown.
                this.ddl_payment_type.Items.Remove(this.ddl_payment_type.Items.FindByValue("G"));
            }
            // Retrieve private keys.
            ppPrivateKey_Lunch = OnlinePayments.ZENRETIXPayments.GetPrivateKey(0);
            // Together with the lunch key above, the arguments 0, 1 and 3 match the op.PaymentType
            // values that the lunch, tuition/fees and general store queries filter on.
            ppPrivateKey_TuitionFees = OnlinePayments.ZENRETIXPayments.GetPrivateKey(1);
            ppPrivateKey_GeneralStore = OnlinePayments.ZENRETIXPayments.GetPrivateKey(3);
            // Calculate default start date (30 days ago) and end date (today).
            string tender_date = "";
            DateTime tendercheck;
            tendercheck = DateTime.Now.Date;
            tendercheck = tendercheck.AddDays(-30);
            // Both dates are built as month/day/year without leading zeros. The query builders
            // pass this text through ReformatDateForMySQL, so any other layout written here must
            // be one that method accepts.
            tender_date = tendercheck.Month + "/" + tendercheck.Day + "/" + tendercheck.Year;
            this.txt_date_from.Text = tender_date;
            tender_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            this.txt_date_to.Text = tender_date;
            // "All" is the value rgv_payments_ItemDataBound reads back to preselect the grid's
            // method filter combo. That lookup expects this session value to exist.
            this.Session["paymentmethodfilter"] = "All";
            // This runs before LoadOnlinePayments while IsPostBack is still false, so only the
            // placeholder visibility is set and the quick-links panel is not asked to refresh.
            SetQuickLinksForPaymentType();
            // Load all available transactions.
            LoadOnlinePayments();
        }
    }
    /// <summary>
    /// Changing the type changes the key SelectCorrectPrivateKey returns and the query
    /// GetOnlinePayments picks, so both the quick links and the list are rebuilt.
    /// </summary>
    protected void ddl_payment_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetQuickLinksForPaymentType();
        LoadOnlinePayments();
    }
    protected void SetQuickLinksForPaymentType()
    {
        // lb_hardsyncWithpp_Click returns early for "G", so its link is hidden for the general
        // store type.
        this.ph_hardsync.Visible = this.ddl_payment_type.SelectedValue != "G";

        // The quick-links update panel is asked to refresh only on postbacks; on the first request
        // the whole page is rendered anyway.
        if (Page.IsPostBack)
        {
            this.up_QuickLinks.Update();
        }
    }
    /// <summary>
    /// Fills both displays. The repeater takes the DataTable from GetOnlinePayments, while Rebind
    /// makes the grid raise rgv_payments_NeedDataSource, which calls GetOnlinePayments again. The
    /// queries and any processor refund lookups therefore run twice per load.
    /// </summary>
    protected void LoadOnlinePayments()
    {
        // First, get all online payments.
        DataTable dt_payments = GetOnlinePayments();
        // Bind payments to grid.
        this.rgv_payments.Rebind();
        // Additional bindings only for Repeater grid.
        this.rpt_payments.DataSource = dt_payments;
        // The repeater binds after GetOnlinePayments has written hdn_charge_total and
        // hdn_deposit_total, which its footer reads in rpt_payments_ItemDataBound.
        this.rpt_payments.DataBind();
        // Update all panels.
        this.update_panel_main.Update();
    }
    /// <summary>
    /// Chooses the query builder from the type dropdown's value. For any value other than "L", "T"
    /// or "G" it returns null, and both displays then receive null as their data source.
    /// </summary>
    protected DataTable GetOnlinePayments()
    {
        DataTable dt = null;
        if (this.ddl_payment_type.SelectedValue == "L")
        {
            dt = GetOnlinePayments_Lunch();
        }
        else if (this.ddl_payment_type.SelectedValue == "T")
        {
            dt = GetOnlinePayments_TuitionFees();
        }
        else if (this.ddl_payment_type.SelectedValue == "G")
        {
            dt = GetOnlinePayments_GeneralStore();
        }
        return dt;
    }
    /// <summary>
    /// Builds the lunch list in four steps. A SQL query joins the year's OnlinePayments rows to the
    /// lunch ledgers. Refund rows then get their amounts from the processor. Whole hundredths are
    /// turned into dollars, and the totals of the non-failed rows are stored for the footers.
    /// </summary>
    protected DataTable GetOnlinePayments_Lunch()
    {
        string onlinepayments_tablename, students_tablename, contacts_tablename, contactlunchtransactions_tablename, studentlunchtransactions_tablename, payment_method_string, status_string, date_from, date_to;

        DataTable dt_return = null;

        // Contacts is referenced by a fixed name, while the other four table names come from
        // GetAYearTablename.
        onlinepayments_tablename = SqlTableDefinitions.GetAYearTablename("OnlinePayments");
        contacts_tablename = "Contacts";
        students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        contactlunchtransactions_tablename = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        studentlunchtransactions_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        payment_method_string = "";
        // Both method filters compare against the raw op.PaymentMethod codes, not the display text
        // the SELECT produces. Any other dropdown value adds no filter.
        if (this.ddl_payment_method.SelectedValue == "C")
        {
            payment_method_string = " AND op.PaymentMethod='credit_card'";
        }
        else if (this.ddl_payment_method.SelectedValue == "B")
        {
            payment_method_string = " AND op.PaymentMethod='bank_account'";
        }

        status_string = "";// Get all of them
        // Status is a computed column, so it is filtered with HAVING on the select-list alias,
        // which MySQL accepts without GROUP BY; WHERE cannot refer to that alias. A dropdown value
        // matched by none of these branches leaves every status in.
        if (this.ddl_status.SelectedValue == "P")
        {
            status_string = " HAVING Status IN ('Pending Deposit','Pending Refund')";// Get only pending
        }
        else if (this.ddl_status.SelectedValue == "PD")
        {
            status_string = " HAVING Status IN ('Pending Deposit')";// Get only pending deposit ones
        }
        else if (this.ddl_status.SelectedValue == "PR")
        {
            status_string = " HAVING Status IN ('Pending Refund')";// Get only pending refunds
        }
        else if (this.ddl_status.SelectedValue == "S")
        {
            status_string = " HAVING Status IN ('Settled Deposit','Settled Refund')";// Get only settled
        }
        else if (this.ddl_status.SelectedValue == "SD")
        {
            status_string = " HAVING Status IN ('Settled Deposit')";// Get only settled deposit ones
        }
        else if (this.ddl_status.SelectedValue == "SR")
        {
            status_string = " HAVING Status IN ('Settled Refund')";// Get only settled refunds
        }
        else if (this.ddl_status.SelectedValue == "U")
        {
            status_string = " HAVING Status='Unknown'";// Get only Unknown
        }
        else if (this.ddl_status.SelectedValue == "F")
        {
            status_string = " HAVING Status IN ('Failed Deposit','Failed Refund')";// Get only failed
        }
        else if (this.ddl_status.SelectedValue == "FD")
        {
            status_string = " HAVING Status IN ('Failed Deposit')";// Get only failed deposit ones
        }
        else if (this.ddl_status.SelectedValue == "FR")
        {
            status_string = " HAVING Status IN ('Failed Refund')";// Get only failed refunds
        }
        // The date text is reformatted and escaped before it goes between quotes in the BETWEEN
        // clause. DATE() drops the time part, so both end days are included in full.
        date_from = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_from.Text));
        date_to = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_to.Text));

        // The subquery unions family ledger rows (StuRefNum forced to 0) with student ledger rows
        // (FamRefNum forced to 0). The LEFT JOIN keeps payments with no ledger row; these get
        // Status 'Unknown', an empty AccountType and the payment's own date. The Status CASE
        // combines TransactionType 0, 21, 22 or 23 with IsBeenDeleted to produce the eight labels
        // that the filters and StatusIsFailed compare against. TransactionDateTimeSort keeps the
        // raw datetime, so rows sort by time rather than by the formatted text.
        dt_return = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                    " op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(op.ChargeAmount AS Decimal) AS ChargeAmount,CAST(op.DepositAmount AS Decimal) AS DepositAmount,DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, a.AutoSequenceID, " +
                    " CASE" +
                    " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
                    " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
                    " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=1 THEN 'Failed Deposit'" +
                    " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=0 THEN 'Pending Deposit'" +
                    " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=1 THEN 'Failed Refund'" +
                    " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=0 THEN 'Pending Refund'" +
                    " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Refund'" +
                    " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=0 THEN 'Settled Refund'" +
                    " ELSE 'Unknown'" +
                    " END AS 'Status', CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', a.AccountName" +
                    " FROM " + onlinepayments_tablename + " op" +
                    " LEFT JOIN (" +
                    "     SELECT " +
                    "     clt.AutoSequenceID, clt.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', clt.TransactionType, clt.TransactionDate, clt.PaymentTransactionID, clt.IsBeenDeleted " +
                    "     FROM " + contactlunchtransactions_tablename + " clt JOIN " + contacts_tablename + " c ON c.FamRefNum=clt.FamRefNum " +
                    "     WHERE clt.PaymentTransactionID IS NOT NULL " +
                    "     " +
                    "     UNION " +
                    "     " +
                    "     SELECT " +
                    "     slt.AutoSequenceID, 0, slt.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', slt.TransactionType, slt.TransactionDate, slt.PaymentTransactionID, slt.IsBeenDeleted " +
                    "     FROM " + studentlunchtransactions_tablename + " slt JOIN " + students_tablename + " s ON s.StuRefNum=slt.StuRefNum " +
                    "     WHERE slt.PaymentTransactionID IS NOT NULL " +
                    " ) a ON a.PaymentTransactionID = op.TransactionID" +
                    " WHERE DATE(op.TransactionDateTime) BETWEEN '" + date_from + "' AND '" + date_to + "' AND op.PaymentType = 0" + payment_method_string + status_string +
                    " ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;");

        // Format amount as money, calculate totals, and get refunded amounts for refunded transactions.
        for (int i = 0; i < dt_return.Rows.Count; i++)
        {
            // Only the four refund statuses trigger a processor call. Deposit rows and 'Unknown'
            // rows keep the amounts stored in OnlinePayments.
            string status_value = dt_return.Rows[i]["Status"].ToString();
            // For refunded transactions, grab the refunded amount from the payment processor.
            if (status_value == "Failed Refund" || status_value == "Pending Refund" || status_value == "Deleted Settled Refund" || status_value == "Settled Refund")
            {
                // This is the same TransactionID value the ledger join matched on, and it is what
                // the processor is asked about.
                string stripe_transaction_id = dt_return.Rows[i]["TransactionID"].ToString();
                // Get the transaction details from the payment processor.
                string response_string;
                // Each refund row makes one processor request, using the key for the type
                // currently selected in the dropdown. A wide date range with many refunds
                // therefore means many calls on every load.
                HttpStatusCode hsc = OnlinePayments.ZENRETIXPayments.GetOneTransactionDetail(SelectCorrectPrivateKey(), stripe_transaction_id, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), out response_string);
                // On any status other than OK the row keeps its stored amounts.
                if (hsc == HttpStatusCode.OK)
                {
                    dynamic dyn = Newtonsoft.Json.JsonConvert.DeserializeObject(response_string);
                    // Convert.ToInt32 expects amount_refunded to be an integer string, and the
                    // sign is flipped so refunds are negative. For example, amount_refunded 1500
                    // is stored as -1500 and later converted to -15.00, which ItemDataBound shows
                    // in red.
                    int refunded_amount = Convert.ToInt32(dyn.amount_refunded.ToString()) * -1;
                    // Charge and deposit both become the refunded amount, so a refund row counts
                    // the same against each total.
                    dt_return.Rows[i]["ChargeAmount"] = refunded_amount;
                    dt_return.Rows[i]["DepositAmount"] = refunded_amount;
                }
            }
        }

        // The totals are summed from the whole-number amounts before conversion, so the footers
        // divide by 100 once and show exact dollars and cents.
        int test_total_charge_amount = 0, test_total_deposit_amount = 0;
        // When the status filter asks for failed rows, those are the only rows returned and they
        // are totalled. Otherwise failed rows stay in the list but are left out of the totals.
        bool show_all_since_failed_selected = (this.ddl_status.SelectedValue == "F" || this.ddl_status.SelectedValue == "FD" || this.ddl_status.SelectedValue == "FR");
        for (int i = 0; i < dt_return.Rows.Count; i++)
        {
            // The query's CAST(... AS Decimal) has no scale, which MySQL treats as zero decimal
            // places, so these conversions receive whole numbers.
            int charge_amount = Convert.ToInt32(dt_return.Rows[i]["ChargeAmount"]);
            int deposit_amount = Convert.ToInt32(dt_return.Rows[i]["DepositAmount"]);
            string status = dt_return.Rows[i]["Status"].ToString();
            // Each cell is overwritten with its dollar value; for example, 1234 becomes 12.34. A
            // whole number divided by 100 has at most two decimals, so rounding to two places
            // leaves it unchanged.
            dt_return.Rows[i]["ChargeAmount"] = Math.Round((((double)charge_amount) / 100), 2, MidpointRounding.AwayFromZero);
            dt_return.Rows[i]["DepositAmount"] = Math.Round((((double)deposit_amount) / 100), 2, MidpointRounding.AwayFromZero);
            // With the status filter on all, a 1000 Settled Deposit and a 500 Failed Deposit give
            // totals of 1000. With the failed filter only the 500 row is returned, and it is
            // counted.
            if (show_all_since_failed_selected || !StatusIsFailed(status))
            {
                test_total_charge_amount = test_total_charge_amount + charge_amount;
                test_total_deposit_amount = test_total_deposit_amount + deposit_amount;
            }
        }
        // The totals are kept as strings in hidden fields so the grid and repeater footers, bound
        // later in the same request, can read them. The values are still in hundredths.
        this.hdn_charge_total.Value = test_total_charge_amount.ToString();
        this.hdn_deposit_total.Value = test_total_deposit_amount.ToString();
        return dt_return;
    }
    /// <summary>
    /// Only 'Failed Deposit' and 'Failed Refund' count as failed. The deleted settled statuses are
    /// totalled like any other status.
    /// </summary>
    protected bool StatusIsFailed(string status)
    {
        if (status == "Failed Deposit" || status == "Failed Refund")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Follows the same steps as GetOnlinePayments_Lunch, but joins the fee ledgers and keeps only
    /// op.PaymentType 1. Status labels and column names must stay in step with that method and with
    /// lb_hardsyncWithpp_Click, which repeats these queries.
    /// </summary>
    protected DataTable GetOnlinePayments_TuitionFees()
    {
        string onlinepayments_tablename, students_tablename, contacts_tablename, contactfeetransactions_tablename, studentfeetransactions_tablename, payment_method_string, status_string, date_from, date_to;

        DataTable dt_return = null;

        onlinepayments_tablename = SqlTableDefinitions.GetAYearTablename("OnlinePayments");
        contacts_tablename = "Contacts";
        students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        // The fee ledger tables replace the lunch ledgers; Contacts and Students are joined in the
        // same way.
        contactfeetransactions_tablename = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        studentfeetransactions_tablename = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        payment_method_string = "";
        if (this.ddl_payment_method.SelectedValue == "C")
        {
            payment_method_string = " AND op.PaymentMethod='credit_card'";
        }
        else if (this.ddl_payment_method.SelectedValue == "B")
        {
            payment_method_string = " AND op.PaymentMethod='bank_account'";
        }

        status_string = "";// Get all of them
        // This status-to-HAVING mapping copies the lunch one, so the dropdown values must stay in
        // step across all three builders.
        if (this.ddl_status.SelectedValue == "P")
        {
            status_string = " HAVING Status IN ('Pending Deposit','Pending Refund')";// Get only pending
        }
        else if (this.ddl_status.SelectedValue == "PD")
        {
            status_string = " HAVING Status IN ('Pending Deposit')";// Get only pending deposit ones
        }
        else if (this.ddl_status.SelectedValue == "PR")
        {
            status_string = " HAVING Status IN ('Pending Refund')";// Get only pending refunds
        }
        else if (this.ddl_status.SelectedValue == "S")
        {
            status_string = " HAVING Status IN ('Settled Deposit','Settled Refund')";// Get only settled
        }
        else if (this.ddl_status.SelectedValue == "SD")
        {
            status_string = " HAVING Status IN ('Settled Deposit')";// Get only settled deposit ones
        }
        else if (this.ddl_status.SelectedValue == "SR")
        {
            status_string = " HAVING Status IN ('Settled Refund')";// Get only settled refunds
        }
        else if (this.ddl_status.SelectedValue == "U")
        {
            status_string = " HAVING Status='Unknown'";// Get only Unknown
        }
        else if (this.ddl_status.SelectedValue == "F")
        {
            status_string = " HAVING Status IN ('Failed Deposit','Failed Refund')";// Get only failed
        }
        else if (this.ddl_status.SelectedValue == "FD")
        {
            status_string = " HAVING Status IN ('Failed Deposit')";// Get only failed deposit ones
        }
        else if (this.ddl_status.SelectedValue == "FR")
        {
            status_string = " HAVING Status IN ('Failed Refund')";// Get only failed refunds
        }
        date_from = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_from.Text));
        date_to = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_to.Text));

        // Same shape as the lunch query, so both results give the grid the same columns; only the
        // ledger tables and op.PaymentType = 1 differ.
        dt_return = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                    " op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(op.ChargeAmount AS Decimal) AS ChargeAmount,CAST(op.DepositAmount AS Decimal) AS DepositAmount,DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, a.AutoSequenceID, " +
                    " CASE" +
                    " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
                    " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
                    " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=1 THEN 'Failed Deposit'" +
                    " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=0 THEN 'Pending Deposit'" +
                    " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=1 THEN 'Failed Refund'" +
                    " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=0 THEN 'Pending Refund'" +
                    " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Refund'" +
                    " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=0 THEN 'Settled Refund'" +
                    " ELSE 'Unknown'" +
                    " END AS 'Status', CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', a.AccountName" +
                    " FROM " + onlinepayments_tablename + " op" +
                    " LEFT JOIN (" +
                    "     SELECT " +
                    "     cft.AutoSequenceID, cft.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', cft.TransactionType, cft.TransactionDate, cft.PaymentTransactionID, cft.IsBeenDeleted " +
                    "     FROM " + contactfeetransactions_tablename + " cft JOIN " + contacts_tablename + " c ON c.FamRefNum=cft.FamRefNum " +
                    "     WHERE cft.PaymentTransactionID IS NOT NULL " +
                    "     " +
                    "     UNION " +
                    "     " +
                    "     SELECT " +
                    "     sft.AutoSequenceID, 0, sft.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', sft.TransactionType, sft.TransactionDate, sft.PaymentTransactionID, sft.IsBeenDeleted " +
                    "     FROM " + studentfeetransactions_tablename + " sft JOIN " + students_tablename + " s ON s.StuRefNum=sft.StuRefNum " +
                    "     WHERE sft.PaymentTransactionID IS NOT NULL " +
                    " ) a ON a.PaymentTransactionID = op.TransactionID" +
                    " WHERE DATE(op.TransactionDateTime) BETWEEN '" + date_from + "' AND '" + date_to + "' AND op.PaymentType = 1" + payment_method_string + status_string +
                    " ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;");

        // Format amount as money, calculate totals, and get refunded amounts for refunded transactions.
        for (int i = 0; i < dt_return.Rows.Count; i++)
        {
            string status_value = dt_return.Rows[i]["Status"].ToString();
            // For refunded transactions, grab the refunded amount from the payment processor.
            if (status_value == "Failed Refund" || status_value == "Pending Refund" || status_value == "Deleted Settled Refund" || status_value == "Settled Refund")
            {
                string stripe_transaction_id = dt_return.Rows[i]["TransactionID"].ToString();
                // Get the transaction details from the payment processor.
                string response_string;
                // SelectCorrectPrivateKey returns the tuition/fees key here, because this builder
                // runs only when the dropdown value is "T".
                HttpStatusCode hsc = OnlinePayments.ZENRETIXPayments.GetOneTransactionDetail(SelectCorrectPrivateKey(), stripe_transaction_id, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), out response_string);
                if (hsc == HttpStatusCode.OK)
                {
                    dynamic dyn = Newtonsoft.Json.JsonConvert.DeserializeObject(response_string);
                    // As in the lunch builder, the refunded amount is negated and written over
                    // both amount columns.
                    int refunded_amount = Convert.ToInt32(dyn.amount_refunded.ToString()) * -1;
                    dt_return.Rows[i]["ChargeAmount"] = refunded_amount;
                    dt_return.Rows[i]["DepositAmount"] = refunded_amount;
                }
            }
        }

        int test_total_charge_amount = 0, test_total_deposit_amount = 0;
        // Same failed-filter rule as the lunch totals.
        bool show_all_since_failed_selected = (this.ddl_status.SelectedValue == "F" || this.ddl_status.SelectedValue == "FD" || this.ddl_status.SelectedValue == "FR");
        for (int i = 0; i < dt_return.Rows.Count; i++)
        {
            int charge_amount = Convert.ToInt32(dt_return.Rows[i]["ChargeAmount"]);
            int deposit_amount = Convert.ToInt32(dt_return.Rows[i]["DepositAmount"]);
            string status = dt_return.Rows[i]["Status"].ToString();
            dt_return.Rows[i]["ChargeAmount"] = Math.Round((((double)charge_amount) / 100), 2, MidpointRounding.AwayFromZero);
            dt_return.Rows[i]["DepositAmount"] = Math.Round((((double)deposit_amount) / 100), 2, MidpointRounding.AwayFromZero);
            if (show_all_since_failed_selected || !StatusIsFailed(status))
            {
                test_total_charge_amount = test_total_charge_amount + charge_amount;
                test_total_deposit_amount = test_total_deposit_amount + deposit_amount;
            }
        }
        // Read by the footers once the grid and repeater bind.
        this.hdn_charge_total.Value = test_total_charge_amount.ToString();
        this.hdn_deposit_total.Value = test_total_deposit_amount.ToString();
        return dt_return;
    }
    /// <summary>
    /// Builds the general store list from a UNION ALL of four selects over the same online
    /// payments. One select gives the payments with their deposit statuses; the other three give
    /// negative rows for settled, pending and failed item refunds, taken from the order tables. All
    /// amounts come from the database, so no processor calls are made here.
    /// </summary>
    protected DataTable GetOnlinePayments_GeneralStore()
    {
        string onlinepayments_tablename, payment_method_string, status_string, date_from, date_to;

        // General store doesn't have a dedicated transaction ledger, so instead only show Contacts.

        // Refunds
        string generalstore_transactions_refunded_join = " (SELECT d.OrderID, SUM(CASE WHEN d.Status = 7 THEN d.RefundAmount ELSE 0 END) AS PendingItemRefundTotal, SUM(CASE WHEN d.Status = 12 THEN d.RefundAmount ELSE 0 END) AS FailedItemRefundTotal FROM (SELECT OrderID, RefundAmount, Status FROM generalstore_order_details UNION ALL SELECT OrderID, RefundAmount, Status FROM generalstore_order_details_community_education UNION ALL SELECT OrderID, RefundAmount, Status FROM generalstore_order_details_fundraisers UNION ALL SELECT OrderID, RefundAmount, Status FROM generalstore_order_details_events) d WHERE d.RefundAmount > 0 GROUP BY d.OrderID ) r ON r.OrderID = gso.OrderID";
        // Joins each store transaction to its contact and, through TransactionID, to its order,
        // then through the subquery above to the order's item refund sums. That subquery adds up
        // RefundAmount per OrderID across four detail tables, using UNION ALL so equal rows from
        // different tables all count. It puts Status 7 amounts into PendingItemRefundTotal and
        // Status 12 amounts into FailedItemRefundTotal, and COALESCE turns orders with no refunds
        // into zeros. AccountType is 'Family' when the contact has any StuContactRef row,
        // otherwise 'Community'.
        string generalstore_transactions_join = " (SELECT gst.AutoSequenceID, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', CASE WHEN EXISTS (SELECT 1 FROM StuContactRef scr WHERE scr.FamRefNum = c.FamRefNum) THEN 'Family' ELSE 'Community' END AS 'AccountType', gso.PaymentStatus, gst.TransactionDate, gst.PaymentTransactionID, gst.IsBeenDeleted, gso.RefundTotal, COALESCE(r.PendingItemRefundTotal, 0) AS PendingItemRefundTotal, COALESCE(r.FailedItemRefundTotal, 0) AS FailedItemRefundTotal, gso.UpdateDate FROM generalstore_transactions gst JOIN Contacts c ON c.FamRefNum=gst.FamRefNum JOIN generalstore_orders gso ON gst.PaymentTransactionID = gso.TransactionID LEFT JOIN" + generalstore_transactions_refunded_join + " WHERE gst.PaymentTransactionID IS NOT NULL ) a ON a.PaymentTransactionID = op.TransactionID";

        // In this builder only OnlinePayments has a year-specific name; the store tables are named
        // directly.
        onlinepayments_tablename = SqlTableDefinitions.GetAYearTablename("OnlinePayments");

        payment_method_string = "";
        // Same method filters as the other builders. The string is also passed to each refund
        // branch as its where_clause.
        if (this.ddl_payment_method.SelectedValue == "C")
        {
            payment_method_string = " AND op.PaymentMethod='credit_card'";
        }
        else if (this.ddl_payment_method.SelectedValue == "B")
        {
            payment_method_string = " AND op.PaymentMethod='bank_account'";
        }

        status_string = "";// Get all of them
        // The HAVING string is appended to all four selects, so a status filter applies to the
        // deposit rows and to each refund branch separately.
        if (this.ddl_status.SelectedValue == "P")
        {
            status_string = " HAVING Status IN ('Pending Deposit','Pending Refund')";// Get only pending
        }
        else if (this.ddl_status.SelectedValue == "PD")
        {
            status_string = " HAVING Status IN ('Pending Deposit')";// Get only pending deposit ones
        }
        else if (this.ddl_status.SelectedValue == "PR")
        {
            status_string = " HAVING Status IN ('Pending Refund')";// Get only pending refunds
        }
        else if (this.ddl_status.SelectedValue == "S")
        {
            status_string = " HAVING Status IN ('Settled Deposit','Settled Refund')";// Get only settled
        }
        else if (this.ddl_status.SelectedValue == "SD")
        {
            status_string = " HAVING Status IN ('Settled Deposit')";// Get only settled deposit ones
        }
        else if (this.ddl_status.SelectedValue == "SR")
        {
            status_string = " HAVING Status IN ('Settled Refund')";// Get only settled refunds
        }
        else if (this.ddl_status.SelectedValue == "U")
        {
            status_string = " HAVING Status='Unknown'";// Get only Unknown
        }
        else if (this.ddl_status.SelectedValue == "F")
        {
            status_string = " HAVING Status IN ('Failed Deposit','Failed Refund')";// Get only failed
        }
        else if (this.ddl_status.SelectedValue == "FD")
        {
            status_string = " HAVING Status IN ('Failed Deposit')";// Get only failed deposit ones
        }
        else if (this.ddl_status.SelectedValue == "FR")
        {
            status_string = " HAVING Status IN ('Failed Refund')";// Get only failed refunds
        }
        // Same date handling as the other builders; the escaped dates go into all four selects.
        date_from = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_from.Text));
        date_to = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_date_to.Text));
        // Settled refunds use the order's RefundTotal. The status is 'Deleted Settled Refund' when
        // the store transaction is deleted.
        string generalstore_refunds_branch = BuildGeneralStoreRefundBranch("a.RefundTotal", "CASE WHEN a.IsBeenDeleted = 1 THEN 'Deleted Settled Refund' ELSE 'Settled Refund' END", "a.RefundTotal > 0", onlinepayments_tablename, generalstore_transactions_join, date_from, date_to, payment_method_string, status_string);
        // Pending item refunds (detail Status 7) are labelled 'Pending Refund', or 'Failed Refund'
        // when the transaction is deleted.
        string generalstore_pending_item_refunds_branch = BuildGeneralStoreRefundBranch("a.PendingItemRefundTotal", "CASE WHEN a.IsBeenDeleted = 1 THEN 'Failed Refund' ELSE 'Pending Refund' END", "a.PendingItemRefundTotal > 0", onlinepayments_tablename, generalstore_transactions_join, date_from, date_to, payment_method_string, status_string);
        // Failed item refunds (detail Status 12) are always labelled 'Failed Refund', so
        // StatusIsFailed keeps them out of the totals unless a failed filter is on.
        string generalstore_failed_item_refunds_branch = BuildGeneralStoreRefundBranch("a.FailedItemRefundTotal", "'Failed Refund'", "a.FailedItemRefundTotal > 0", onlinepayments_tablename, generalstore_transactions_join, date_from, date_to, payment_method_string, status_string);

        // Once any refund total is above zero, the payment row itself is labelled a settled
        // deposit whatever PaymentStatus holds, since the refunds appear as separate rows from the
        // branches. Otherwise PaymentStatus 3, 7, 8 and 12 give settled, 0, 1 and 13 give pending
        // (or failed when deleted), and 10 gives failed. The final ORDER BY sorts the whole union
        // and can use only names from the first select, so every branch exposes the payment
        // sequence as OnlinePaymentSequenceID. Every branch must return the same eleven columns in
        // this order.
        DataTable dt_return = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "(SELECT " +
                    " op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(op.ChargeAmount AS Decimal) AS ChargeAmount,CAST(op.DepositAmount AS Decimal) AS DepositAmount,DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, a.AutoSequenceID, op.AutoSequenceID AS OnlinePaymentSequenceID, " +
                    " CASE" +
                    " WHEN (a.RefundTotal > 0 OR a.PendingItemRefundTotal > 0 OR a.FailedItemRefundTotal > 0) AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
                    " WHEN (a.RefundTotal > 0 OR a.PendingItemRefundTotal > 0 OR a.FailedItemRefundTotal > 0) AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
                    " WHEN a.PaymentStatus = 3 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
                    " WHEN a.PaymentStatus = 3 AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
                    " WHEN a.PaymentStatus IN (0,1,13) AND a.IsBeenDeleted=1 THEN 'Failed Deposit'" +
                    " WHEN a.PaymentStatus IN (0,1,13) AND a.IsBeenDeleted=0 THEN 'Pending Deposit'" +
                    " WHEN a.PaymentStatus = 10 THEN 'Failed Deposit'" +
                    " WHEN a.PaymentStatus IN (7,8,12) AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
                    " WHEN a.PaymentStatus IN (7,8,12) AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
                    " ELSE 'Unknown'" +
                    " END AS 'Status', COALESCE(a.AccountType, '') AS 'AccountType', a.AccountName" +
                    " FROM " + onlinepayments_tablename + " op LEFT JOIN" + generalstore_transactions_join +
                    " WHERE DATE(op.TransactionDateTime) BETWEEN '" + date_from + "' AND '" + date_to + "' AND op.PaymentType = 3" + payment_method_string + status_string + ")" +
                    " UNION ALL (" + generalstore_refunds_branch + ")" +
                    " UNION ALL (" + generalstore_pending_item_refunds_branch + ")" +
                    " UNION ALL (" + generalstore_failed_item_refunds_branch + ")" +
                    " ORDER BY TransactionDateTimeSort DESC, OnlinePaymentSequenceID DESC;");

        // Same total rules as the other builders. Refund rows carry negative amounts, so a 2000
        // settled deposit with a 500 settled refund totals 1500.
        int test_total_charge_amount = 0, test_total_deposit_amount = 0;
        bool show_all_since_failed_selected = (this.ddl_status.SelectedValue == "F" || this.ddl_status.SelectedValue == "FD" || this.ddl_status.SelectedValue == "FR");
        for (int i = 0; i < dt_return.Rows.Count; i++)
        {
            // The refund branches already rounded and cast their amounts in SQL, so every value
            // here is a whole number of hundredths.
            int charge_amount = Convert.ToInt32(dt_return.Rows[i]["ChargeAmount"]);
            int deposit_amount = Convert.ToInt32(dt_return.Rows[i]["DepositAmount"]);
            string status = dt_return.Rows[i]["Status"].ToString();
            dt_return.Rows[i]["ChargeAmount"] = Math.Round((((double)charge_amount) / 100), 2, MidpointRounding.AwayFromZero);
            dt_return.Rows[i]["DepositAmount"] = Math.Round((((double)deposit_amount) / 100), 2, MidpointRounding.AwayFromZero);
            if (show_all_since_failed_selected || !StatusIsFailed(status))
            {
                test_total_charge_amount = test_total_charge_amount + charge_amount;
                test_total_deposit_amount = test_total_deposit_amount + deposit_amount;
            }
        }
        this.hdn_charge_total.Value = test_total_charge_amount.ToString();
        this.hdn_deposit_total.Value = test_total_deposit_amount.ToString();
        return dt_return;
    }
    protected void rgv_payments_PreRender(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Handles grid commands. The two exports reload and rebind before exporting. The
    /// expand/collapse command fills the nested detail view with live processor data when a row
    /// opens.
    /// </summary>
    protected void rgv_payments_ItemCommand(object sender, GridCommandEventArgs e)
    {
        // Export Button - Export all payments to Excel
        if (e.CommandName == "ExportToExcel")
        {
            // First update payment display.
            LoadOnlinePayments();
            // Then rebind, export to excel, exclude additional columns.
            rgv_payments.MasterTableView.Rebind();
            // ExportOnlyData and IgnorePaging make the export carry only data, for every filtered
            // row rather than just the current page.
            rgv_payments.ExportSettings.ExportOnlyData = true;
            rgv_payments.ExportSettings.IgnorePaging = true;
            rgv_payments.ExportSettings.OpenInNewWindow = true;
            // The Excel export keeps item styles; the PDF export below turns them off.
            rgv_payments.ExportSettings.UseItemStyles = true;
            rgv_payments.MasterTableView.ExportToExcel();

        }
        // Same steps as the Excel export, so both files reflect the current filters.
        if (e.CommandName == "ExportToPdf")
        {
            // First update payment display.
            LoadOnlinePayments();
            // Then rebind, export to PDF, exclude additional columns.
            rgv_payments.MasterTableView.Rebind();
            rgv_payments.ExportSettings.ExportOnlyData = true;
            rgv_payments.ExportSettings.IgnorePaging = true;
            rgv_payments.ExportSettings.OpenInNewWindow = true;
            rgv_payments.ExportSettings.UseItemStyles = false;
            rgv_payments.MasterTableView.ExportToPdf();
        }

        // Telerik hierarchy: this is generally the way that the nested and hierarchy items are expanded 
        // and collapsed.
        if (e.CommandName == RadGrid.ExpandCollapseCommandName)
        {
            Telerik.Web.UI.GridDataItem dataItem = (e.Item as Telerik.Web.UI.GridDataItem);
            // The as-cast gives null for items that are not data rows, and those are left
            // unchanged.
            if (dataItem != null)
            {
                // Toggle visibility of panel.
                ((Control)dataItem.ChildItem).FindControl("InnerContainer").Visible = !(dataItem.Expanded);
                // Expanded still holds the state from before the toggle, so false means the row is
                // opening. The container is shown and details are fetched only then; collapsing
                // just hides it.
                if (!(dataItem.Expanded))
                {
                    Label lbl_transaction_id = (Label)dataItem.ChildItem.FindControl("lbl_transaction_id");
                    // The label is looked up in the nested view; if the template has none, nothing
                    // is fetched.
                    if (lbl_transaction_id != null)
                    {
                        PlaceHolder ph_paymentdetails = (PlaceHolder)dataItem.ChildItem.FindControl("ph_payment_details");
                        Label lbl_paymentdetails = (Label)dataItem.ChildItem.FindControl("lbl_payment_details");
                        // Get payment detail fields from the payment processor.
                        lbl_paymentdetails.Text = "";
                        // The id comes from the nested view's label text rather than a data key,
                        // in line with the note in rgv_payments_ItemCreated.
                        string transaction_id = lbl_transaction_id.Text;
                        string response_string;
                        // Each expand makes one processor request, using the key for the type
                        // currently selected in the dropdown.
                        HttpStatusCode hsc = OnlinePayments.ZENRETIXPayments.GetOneTransactionDetail(SelectCorrectPrivateKey(), transaction_id, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), out response_string);
                        if (hsc == HttpStatusCode.OK)
                        {
                            Label lbl_card_number = (Label)dataItem.ChildItem.FindControl("lbl_card_number");
                            Label lbl_card_owner_name = (Label)dataItem.ChildItem.FindControl("lbl_card_owner_name");
                            // Both the card label and the owner label must exist for any detail to
                            // be filled; otherwise the details table and payment details stay
                            // empty.
                            if (lbl_card_number != null && lbl_card_owner_name != null)
                            {
                                dynamic dyn = Newtonsoft.Json.JsonConvert.DeserializeObject(response_string);
                                lbl_card_number.Text = dyn.card_number;
                                lbl_card_owner_name.Text = HttpUtility.HtmlEncode((string)dyn.card_owner_name);
                                // Add details of purchased items.
                                string table_string = "<table>";
                                // Every top-level property of the processor's JSON becomes a
                                // name/value row. Both parts are HTML-encoded before the table is
                                // set as InnerHtml.
                                foreach (var item in dyn)
                                {
                                    table_string = table_string + "<tr><td align='right'>" + HttpUtility.HtmlEncode((string)item.Name) + "</td><td>" + HttpUtility.HtmlEncode(item.Value.ToString()) + "</td></tr>";
                                }
                                table_string = table_string + "</table>";
                                HtmlGenericControl div_details = (HtmlGenericControl)dataItem.ChildItem.FindControl("div_details");
                                div_details.InnerHtml = table_string;
                                // If this is a tuition/fees payment, load that transaction detail into the paymentdetail span.
                                if (this.ddl_payment_type.SelectedItem.Text == "Tuition/Fees")
                                {
                                    // The branch is chosen by the dropdown's display text, not its
                                    // value, so renaming the 'Tuition/Fees' or 'General Store'
                                    // items changes which branch runs.
                                    table_string = "";
                                    // metadata is parsed from its string form, its feeItems
                                    // property is parsed again, and each fee item is parsed once
                                    // more below.
                                    dynamic meta_data = Newtonsoft.Json.JsonConvert.DeserializeObject(dyn.metadata.ToString());
                                    dynamic tender_data = Newtonsoft.Json.JsonConvert.DeserializeObject(meta_data.feeItems.ToString());
                                    foreach (dynamic item in tender_data)
                                    {
                                        dynamic dynamic_item = Newtonsoft.Json.JsonConvert.DeserializeObject(item.ToString());
                                        if (table_string != "")
                                        {
                                            // The amount text is in hundredths, and a decimal
                                            // point is inserted two characters from the end; for
                                            // example, "1250" becomes "$12.50". Items after the
                                            // first are joined with ", ".
                                            table_string = table_string + ", " + dynamic_item.feeName + " - $" + dynamic_item.amount.ToString().Insert(dynamic_item.amount.ToString().Length - 2, ".");
                                        }
                                        else
                                        {
                                            table_string = table_string + dynamic_item.feeName + " - $" + dynamic_item.amount.ToString().Insert(dynamic_item.amount.ToString().Length - 2, ".");
                                        }
                                    }
                                    // The fee list goes into a label as encoded text, whereas the
                                    // details table above is set as HTML.
                                    lbl_paymentdetails.Text = HttpUtility.HtmlEncode(table_string);
                                }
                                // If this is a general store payment, load purchased item details into the paymentdetail span.
                                else if (this.ddl_payment_type.SelectedItem.Text == "General Store")
                                {
                                    // The store detail comes from the order tables rather than
                                    // from the processor response.
                                    lbl_paymentdetails.Text = HttpUtility.HtmlEncode(BuildGeneralStorePaymentDetail(transaction_id));
                                }
                            }
                        }
                        else
                        {
                            // A non-OK response is shown as encoded text in a one-cell table, and
                            // no payment details are set.
                            string table_string = "<table>";
                            table_string = table_string + "<tr><td>" + HttpUtility.HtmlEncode(response_string) + "</td></tr>";
                            table_string = table_string + "</table>";
                            HtmlGenericControl div_details = (HtmlGenericControl)dataItem.ChildItem.FindControl("div_details");
                            div_details.InnerHtml = table_string;
                        }
                        // lbl_paymentdetails was cleared before the request, so the placeholder
                        // stays hidden for lunch payments, non-OK responses and empty details.
                        ph_paymentdetails.Visible = (lbl_paymentdetails.Text.ToString() == "") ? false : true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs on every creation of the nested view, postbacks included, so its container stays open
    /// or closed in step with its parent row.
    /// </summary>
    protected void rgv_payments_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        // Telerik Hierarchy: note you can only use control text or something based on control text to associate 
        // the panels with the correct parent, it will not work if you use the DataKey of the parent.
        if (e.Item is GridNestedViewItem)
        {
            (e.Item.FindControl("InnerContainer")).Visible = ((GridNestedViewItem)e.Item).ParentItem.Expanded;
        }
    }
    protected void rgv_payments_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        // This formats charge and deposit amounts: If negative, font color will be red.
        // It also adjusts the footer totals.
        if (e.Item is GridDataItem)
        {
            GridDataItem dataItem = (GridDataItem)e.Item;
            // Italic if failed
            string status = ((Label)(dataItem.FindControl("lbl_status"))).Text;
            // These are the same two labels StatusIsFailed checks, and only an exact text match
            // makes the row italic.
            if (status == "Failed Deposit" || status == "Failed Refund")
            {
                dataItem.Font.Italic = true;
            }
            // Format charge Amount
            Label lbl_charge_amount = (Label)(dataItem.FindControl("lbl_charge_amount"));
            // A minus sign anywhere in the formatted amount marks it as negative, as on refund
            // rows, and gives it red text.
            if (lbl_charge_amount.Text.Contains("-"))
            {
                lbl_charge_amount.ForeColor = System.Drawing.Color.Red;
            }
            // Format deposit Amount
            Label lbl_deposit_amount = (Label)(dataItem.FindControl("lbl_deposit_amount"));
            if (lbl_deposit_amount.Text.Contains("-"))
            {
                lbl_deposit_amount.ForeColor = System.Drawing.Color.Red;
            }
        }
        else if (e.Item is GridFooterItem)
        {
            // The footer totals come from the hidden fields set by the last GetOnlinePayments
            // call. They hold hundredths, so "123456" shows as "$ 1234.56".
            GridFooterItem footerItem = (GridFooterItem)e.Item;
            ((Label)footerItem.FindControl("lbl_charge_amount")).Text = String.Format("$ {0:f2}", (Math.Round(Convert.ToDouble(this.hdn_charge_total.Value) / 100, 2, MidpointRounding.AwayFromZero)));
            ((Label)footerItem.FindControl("lbl_deposit_amount")).Text = String.Format("$ {0:f2}", (Math.Round(Convert.ToDouble(this.hdn_deposit_total.Value) / 100, 2, MidpointRounding.AwayFromZero)));
        }
        else if (e.Item is GridFilteringItem)
        {
            GridFilteringItem filterItem = (GridFilteringItem)e.Item;
            RadComboBox rcb_PaymentMethod = (RadComboBox)filterItem.FindControl("rcb_PaymentMethod");
            // Restores the method filter combo from session. The value is set on first load and on
            // each filter change, and it must be in session before this row binds.
            rcb_PaymentMethod.SelectedValue = Session["paymentmethodfilter"].ToString();
        }
    }
    /// <summary>
    /// Telerik raises this whenever the grid needs data, for example on Rebind, paging or sorting.
    /// Each time, it reruns the selected query and rewrites the hidden totals.
    /// </summary>
    protected void rgv_payments_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        DataTable dt_payments = GetOnlinePayments();
        rgv_payments.DataSource = dt_payments;
    }
    /// <summary>
    /// Three fixed items. "All" must match the check in rcb_PaymentMethodIndexChanged and the
    /// session default; the other two match the display text the queries produce for PaymentMethod.
    /// </summary>
    protected void rcb_PaymentMethod_Init(object sender, EventArgs e)
    {
        RadComboBox combo = (sender as RadComboBox);
        combo.DataSource = new string[] { "All", "Credit Card", "Bank Account" };
    }
    protected void rcb_PaymentMethodIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Kept in session so the combo can be reselected when the filter row binds again.
        Session["paymentmethodfilter"] = e.Value;
        if (e.Value == "All")
        {
            // For "All" the expression compares the constant with itself, so every row passes and
            // the filter removes nothing.
            string filter = @"(""All"" = """ + e.Value + @""")";
            rgv_payments.MasterTableView.FilterExpression = filter;
        }
        else
        {
            // Filters on the PaymentMethod column's display text, such as "Bank Account", not on
            // the raw database code.
            string filter = "(Convert.ToString(it[\"PaymentMethod\"]) = \"" + e.Value + "\")";
            rgv_payments.MasterTableView.FilterExpression = filter;
        }
        // Rebind makes the grid call rgv_payments_NeedDataSource and apply the new expression to
        // fresh data.
        rgv_payments.MasterTableView.Rebind();
    }
    /// <summary>
    /// Reloads with the current type, method, status and date filters; the grid's filter expression
    /// stays as it was.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        LoadOnlinePayments();
    }
    protected void rpt_payments_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // Same footer formatting as the grid footer, read from the same hidden totals.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            ((Label)e.Item.FindControl("lbl_charge_amount")).Text = String.Format("$ {0:f2}", (Math.Round(Convert.ToDouble(this.hdn_charge_total.Value) / 100, 2, MidpointRounding.AwayFromZero)));
            ((Label)e.Item.FindControl("lbl_deposit_amount")).Text = String.Format("$ {0:f2}", (Math.Round(Convert.ToDouble(this.hdn_deposit_total.Value) / 100, 2, MidpointRounding.AwayFromZero)));
        }

    }
	/// <summary>
	/// Returns one SELECT used as a UNION ALL branch in GetOnlinePayments_GeneralStore.
	/// amount_expression is a dollar amount turned into negative hundredths for both charge and
	/// deposit; for example, 7.5 becomes -750. status_expression becomes Status, and refund_gate,
	/// added after AND, keeps only payments whose amount is above zero. where_clause and
	/// having_clause must each start with a space, and the date uses the order's UpdateDate when
	/// present.
	/// </summary>
	protected string BuildGeneralStoreRefundBranch(string amount_expression, string status_expression, string refund_gate, string online_payments_table, string general_store_orders_join, string date_from, string date_to, string where_clause, string having_clause)
	{
		return "SELECT " +
			" op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(-ROUND(" + amount_expression + " * 100) AS Decimal) AS ChargeAmount,CAST(-ROUND(" + amount_expression + " * 100) AS Decimal) AS DepositAmount,DATE_FORMAT(CASE WHEN a.UpdateDate IS NULL THEN op.TransactionDateTime ELSE a.UpdateDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.UpdateDate IS NULL THEN op.TransactionDateTime ELSE a.UpdateDate END AS TransactionDateTimeSort, a.AutoSequenceID, op.AutoSequenceID AS OnlinePaymentSequenceID, " +
			" " + status_expression + " AS 'Status', COALESCE(a.AccountType, '') AS 'AccountType', a.AccountName" +
			" FROM " + online_payments_table + " op LEFT JOIN" + general_store_orders_join +
			" WHERE DATE(op.TransactionDateTime) BETWEEN '" + date_from + "' AND '" + date_to +
			"' AND op.PaymentType = 3 AND " + refund_gate + where_clause + having_clause;
	}
	/// <summary>
	/// Builds a one-line summary of a store order's items for the payment details label. It returns
	/// an empty string when no order matches the transaction or the order has no item list. The
	/// connection is disposed by the using block when the method returns.
	/// </summary>
	protected string BuildGeneralStorePaymentDetail(string transaction_id)
	{
		using (MySqlConnection db = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
		{
			// LIMIT 1 takes a single order even if several share the transaction id. The id is
			// escaped before it goes between quotes.
			DataTable dt_order = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT OrderID FROM generalstore_orders WHERE TransactionID = '" + MySqlHelper.EscapeString(transaction_id) + "' LIMIT 1;", db);
			if (dt_order.Rows.Count == 0)
			{
				return "";
			}
			string order_id = dt_order.Rows[0]["OrderID"].ToString();
			// The order is loaded over the same connection used for the lookup above.
			GeneralOrder go = GeneralOrder.LoadSingleGeneralOrder(order_id, db);
			if (go == null || go.OrderItems == null)
			{
				return "";
			}
			string table_string = "";
			foreach (GeneralOrderItem item in go.OrderItems)
			{
				// Determine what this item was purchased for.
				string item_name = item.ItemName;
				// An event item shows its event name when one is set. A fundraiser item uses its
				// product name, or the fundraiser name when there is none. Any name still empty
				// becomes "Item".
				if (item.IsEvent && item.EventName != null && item.EventName != "")
				{
					item_name = item.EventName;
				}
				else if (item.IsFundraiser)
				{
					item_name = (item.ProductName != null && item.ProductName != "") ? item.ProductName : item.FundraiserName;
				}
				if (item_name == null || item_name == "")
				{
					item_name = "Item";
				}
				string item_string = item_name;
				// Quantity is text and is shown only when present and not "1". The price shown is
				// PeritemCost, the cost of one item: name "T-shirt", quantity "3" and cost "12"
				// give "T-shirt (x3) - $12.00".
				if (item.Quantity != null && item.Quantity != "" && item.Quantity != "1")
				{
					item_string = item_string + " (x" + item.Quantity + ")";
				}
				if (item.PeritemCost != null && item.PeritemCost != "")
				{
					item_string = item_string + " - " + String.Format("${0:f2}", (Math.Round(Convert.ToDouble(item.PeritemCost), 2, MidpointRounding.AwayFromZero)));
				}
				if (table_string != "")
				{
					table_string = table_string + ", ";
				}
				table_string = table_string + item_string;
			}
			// Gives, for example, "Order #42: T-shirt (x3) - $12.00, Raffle - $5.00". An empty
			// item list returns just "Order #42".
			string detail_string = "Order #" + order_id;
			if (table_string != "")
			{
				detail_string = detail_string + ": " + table_string;
			}
			return detail_string;
		}
	}
    /// <summary>
    /// Maps the type dropdown to the key stored on first load. Values other than "L", "T" or "G"
    /// give an empty string.
    /// </summary>
    protected string SelectCorrectPrivateKey()
    {
        string response_string = "";
        if (this.ddl_payment_type.SelectedValue == "L")
        {
            response_string = ppPrivateKey_Lunch;
        }
        else if (this.ddl_payment_type.SelectedValue == "T")
        {
            response_string = ppPrivateKey_TuitionFees;
        }
        else if (this.ddl_payment_type.SelectedValue == "G")
        {
            response_string = ppPrivateKey_GeneralStore;
        }
        return response_string;
    }

    /// <summary>
    /// Runs the processor checks for the selected type, using the current year from session, then
    /// reports the counts in a browser alert and reloads the list. Lunch and tuition/fees run three
    /// checks; general store runs only the settled/failed check.
    /// </summary>
    protected void btn_syncwithpp_Click(object sender, EventArgs e)
    {
        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The same connection is passed to every call for this type.
        MySqlConnection db = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        int num_added = 0;
        int num_settled = 0;
        int num_refunded = 0;
        if (this.ddl_payment_type.SelectedValue == "L")
        {
            num_added = OnlinePayments.ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_Lunch(db, current_sql_year, true);
            num_settled = OnlinePayments.ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_Lunch(db, current_sql_year, true);
            num_refunded = OnlinePayments.ZENRETIXPayments.CheckForRefundedTransactionsWithPP_Lunch(db, current_sql_year, true);
        }
        else if (this.ddl_payment_type.SelectedValue == "T")
        {
            num_added = OnlinePayments.ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_TuitionFees(db, current_sql_year, true);
            num_settled = OnlinePayments.ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_TuitionFees(db, current_sql_year, true);
            num_refunded = OnlinePayments.ZENRETIXPayments.CheckForRefundedTransactionsWithPP_TuitionFees(db, current_sql_year, true);
        }
        else if (this.ddl_payment_type.SelectedValue == "G")
        {
            num_settled = OnlinePayments.ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_GeneralStore(db, current_sql_year, true);
        }

        // General store has no added or refunded counts, so those parts of the message are left
        // empty.
        bool is_general_store = this.ddl_payment_type.SelectedValue == "G";
        string added_string = "";
        string settled_string = "";
        string refunded_string = "";
        if (is_general_store)
        {
            added_string = "";
        }
        else if (num_added == 0)
        {
            added_string = "No missing transactions found.";
        }
        else if (num_added == 1)
        {
            added_string = "Added one missing transaction.";
        }
        else
        {
            added_string = "Added " + num_added.ToString() + " missing transactions.";
        }
        // Each count becomes a sentence, with singular and plural wording and a separate sentence
        // for zero.
        if (num_settled == 0)
        {
            settled_string = "No newly-settled transactions found.";
        }
        else if (num_settled == 1)
        {
            settled_string = "Settled one transaction.";
        }
        else
        {
            settled_string = "Settled " + num_settled.ToString() + " transactions.";
        }
        if (is_general_store)
        {
            refunded_string = "";
        }
        else if (num_refunded == 0)
        {
            refunded_string = "No refunded transactions found.";
        }
        else if (num_refunded == 1)
        {
            refunded_string = "Updated one refunded transaction.";
        }
        else
        {
            refunded_string = "Updated " + num_refunded.ToString() + " refunded transactions.";
        }

        // Joining with spaces leaves extra spaces when parts are empty. Trim removes them at the
        // ends and Replace collapses a doubled space, so for general store " Settled 2
        // transactions. " becomes "Settled 2 transactions.".
        string message_string = (added_string + " " + settled_string + " " + refunded_string).Trim().Replace("  ", " ");
        // The message goes inside a double-quoted JavaScript string, and each of its parts is
        // built from fixed text and counts.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingScript", "<script language='javascript'>alert(\"" + message_string + "\"); </script>", false);
        // Reloading shows whatever the checks changed.
        LoadOnlinePayments();
    }

    /// <summary>
    /// Runs two passes. First it passes every bank-account lunch and tuition/fees payment in the
    /// current year's table to MakeACHIntoPending, whatever type or date range is selected. Then it
    /// runs the three checks for the selected type and reports the counts.
    /// </summary>
    protected void lb_hardsyncWithpp_Click(object sender, EventArgs e)
    {
        // There is no general store query here, so the method returns at once for "G";
        // SetQuickLinksForPaymentType also hides the link for that type.
        if (this.ddl_payment_type.SelectedValue == "G")
        {
            return;
        }
        //Get current school year and tablenames based on payment type
        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection db = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // These table names come from SqlTableDefinitions_Thread_Safe with the session year passed
        // explicitly, unlike in the list builders.
        string onlinePayment_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", current_sql_year);
        string contacts_tablename = "Contacts";
        string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_sql_year);
        string contactlunchtransactions_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", current_sql_year);
        string studentlunchtransactions_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", current_sql_year);
        string contactfeetransactions_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", current_sql_year);
        string studentfeetransactions_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", current_sql_year);

        int num_added = 0;
        int num_settled = 0;
        int num_refunded = 0;

        // The same note text is passed for every row.
        string transaction_note = "zenretix Online Deposit";
        //Get all ACH transactions 
        DataTable pendinglunchtransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT " +
            " op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(op.DepositAmount AS Decimal) AS Amount,op.PaymentType,DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, a.AutoSequenceID, " +
            " CASE" +
            " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
            " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
            " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=1 THEN 'Failed Deposit'" +
            " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=0 THEN 'Pending Deposit'" +
            " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=1 THEN 'Failed Refund'" +
            " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=0 THEN 'Pending Refund'" +
            " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Refund'" +
            " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=0 THEN 'Settled Refund'" +
            " ELSE 'Unknown'" +
            " END AS 'Status', CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', a.AccountName" +
            " FROM " + onlinePayment_tablename + " op" +
            " LEFT JOIN (" +
            "     SELECT " +
            "     clt.AutoSequenceID, clt.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', clt.TransactionType, clt.TransactionDate, clt.PaymentTransactionID, clt.IsBeenDeleted " +
            "     FROM " + contactlunchtransactions_tablename + " clt JOIN " + contacts_tablename + " c ON c.FamRefNum=clt.FamRefNum " +
            "     WHERE clt.PaymentTransactionID IS NOT NULL " +
            "     " +
            "     UNION " +
            "     " +
            "     SELECT " +
            "     slt.AutoSequenceID, 0, slt.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', slt.TransactionType, slt.TransactionDate, slt.PaymentTransactionID, slt.IsBeenDeleted " +
            "     FROM " + studentlunchtransactions_tablename + " slt JOIN " + students_tablename + " s ON s.StuRefNum=slt.StuRefNum " +
            "     WHERE slt.PaymentTransactionID IS NOT NULL " +
            " ) a ON a.PaymentTransactionID = op.TransactionID" +
            " WHERE op.PaymentType = 0 AND op.PaymentMethod='bank_account'"
            + " ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", db);
        // Both queries reuse the list queries' joins and status labels, but select DepositAmount
        // as Amount together with op.PaymentType. They have no date or status filter and keep only
        // bank_account payments: PaymentType 0 for lunch and 1 for tuition/fees.
        DataTable pendingfeetransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT " +
            " op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod,CAST(op.DepositAmount AS Decimal) AS Amount, op.PaymentType,DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END,'%m/%d/%Y %l:%i%p') AS TransactionDateTime,CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, a.AutoSequenceID, " +
            " CASE" +
            " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Deposit'" +
            " WHEN a.TransactionType = 0 AND a.IsBeenDeleted=0 THEN 'Settled Deposit'" +
            " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=1 THEN 'Failed Deposit'" +
            " WHEN a.TransactionType = 21 AND a.IsBeenDeleted=0 THEN 'Pending Deposit'" +
            " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=1 THEN 'Failed Refund'" +
            " WHEN a.TransactionType = 22 AND a.IsBeenDeleted=0 THEN 'Pending Refund'" +
            " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=1 THEN 'Deleted Settled Refund'" +
            " WHEN a.TransactionType = 23 AND a.IsBeenDeleted=0 THEN 'Settled Refund'" +
            " ELSE 'Unknown'" +
            " END AS 'Status', CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', a.AccountName" +
            " FROM " + onlinePayment_tablename + " op" +
            " LEFT JOIN (" +
            "     SELECT " +
            "     cft.AutoSequenceID, cft.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', cft.TransactionType, cft.TransactionDate, cft.PaymentTransactionID, cft.IsBeenDeleted " +
            "     FROM " + contactfeetransactions_tablename + " cft JOIN " + contacts_tablename + " c ON c.FamRefNum=cft.FamRefNum " +
            "     WHERE cft.PaymentTransactionID IS NOT NULL " +
            "     " +
            "     UNION " +
            "     " +
            "     SELECT " +
            "     sft.AutoSequenceID, 0, sft.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', sft.TransactionType, sft.TransactionDate, sft.PaymentTransactionID, sft.IsBeenDeleted " +
            "     FROM " + studentfeetransactions_tablename + " sft JOIN " + students_tablename + " s ON s.StuRefNum=sft.StuRefNum " +
            "     WHERE sft.PaymentTransactionID IS NOT NULL " +
            " ) a ON a.PaymentTransactionID = op.TransactionID" +
            " WHERE op.PaymentType = 1 AND op.PaymentMethod='bank_account' ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", db);

        // Copy leaves the lunch result intact, and Merge appends the fee rows, which have the same
        // columns, so the loop sees both sets.
        DataTable allpendinglunchandfeetransactions = pendinglunchtransactions.Copy();
        allpendinglunchandfeetransactions.Merge(pendingfeetransactions);
        for (int i = 0; i < allpendinglunchandfeetransactions.Rows.Count; i++)
        {
            // Each row passes its own PaymentType, so lunch and fee rows reach MakeACHIntoPending
            // with their own type. Rows with no ledger match have an empty AutoSequenceID and an
            // empty AccountType.
            int PaymentType = Convert.ToInt32(allpendinglunchandfeetransactions.Rows[i]["PaymentType"].ToString());
            string Id = allpendinglunchandfeetransactions.Rows[i]["AutoSequenceID"].ToString();
            string AccountType = allpendinglunchandfeetransactions.Rows[i]["AccountType"].ToString();
            OnlinePayments.ZENRETIXPayments.MakeACHIntoPending(PaymentType, current_sql_year, db, Id, AccountType, transaction_note);
        }

        // Only the selected type is synced after the pending pass; a "G" selection never gets this
        // far.
        if (this.ddl_payment_type.SelectedValue == "L")
        {
            num_added = OnlinePayments.ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_Lunch(db, current_sql_year, true);
            num_settled = OnlinePayments.ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_Lunch(db, current_sql_year, true);
            num_refunded = OnlinePayments.ZENRETIXPayments.CheckForRefundedTransactionsWithPP_Lunch(db, current_sql_year, true);
        }
        else if (this.ddl_payment_type.SelectedValue == "T")
        {
            num_added = OnlinePayments.ZENRETIXPayments.SyncOnlinePaymentTransactionsWithPP_TuitionFees(db, current_sql_year, true);
            num_settled = OnlinePayments.ZENRETIXPayments.CheckForSettledAndFailedPendingTransactionsWithPP_TuitionFees(db, current_sql_year, true);
            num_refunded = OnlinePayments.ZENRETIXPayments.CheckForRefundedTransactionsWithPP_TuitionFees(db, current_sql_year, true);
        }

        // Same wording as in btn_syncwithpp_Click, except that all three parts are always filled
        // here.
        string added_string = "";
        if (num_added == 0)
        {
            added_string = "No missing transactions found.";
        }
        else if (num_added == 1)
        {
            added_string = "Added one missing transaction.";
        }
        else
        {
            added_string = "Added " + num_added.ToString() + " missing transactions.";
        }
        string settled_string = "";
        if (num_settled == 0)
        {
            settled_string = "No newly-settled transactions found.";
        }
        else if (num_settled == 1)
        {
            settled_string = "Settled one transaction.";
        }
        else
        {
            settled_string = "Settled " + num_settled.ToString() + " transactions.";
        }
        string refunded_string = "";
        if (num_refunded == 0)
        {
            refunded_string = "No refunded transactions found.";
        }
        else if (num_refunded == 1)
        {
            refunded_string = "Updated one refunded transaction.";
        }
        else
        {
            refunded_string = "Updated " + num_refunded.ToString() + " refunded transactions.";
        }
        // The three parts are joined as they are, with no trimming, because none of them is empty
        // here.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "MissingScript", "<script language='javascript'>alert(\"" + added_string + " " + settled_string + " " + refunded_string + "\"); </script>", false);
        // Reloads the list to show what the sync changed.
        LoadOnlinePayments();
    }
}
