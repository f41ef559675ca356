/*
 * Shows one family's lunch account in a Web Forms page: contact details, linked students, a
 * balance and a transaction history with running balances. Dialogs post deposits, refunds and
 * zero-amount entries, soft-delete or restore rows, print transactions or a low-balance notice,
 * and set online and recurring payment options. The family is kept in Session through pFamRefNum,
 * while edit rights, school year and district time zone sit in ViewState and are filled on the
 * first request. Most actions write to the database and then call LoadContactInfo and
 * LoadFamilyLunchTransactions to redraw. Deposits and refunds are gated by a timestamp held in
 * both Session and ViewState.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Runtime.Serialization.Json;
using System.Web.Services;
using Telerik.Web.UI;
using Telerik.Web.UI.Export;
using System.Drawing;

using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

using TelmeLio;
using PrireTia;
using GalmeNia;

using Winnovative.WnvHtmlConvert;
using HtmlAgilityPack;
using System.Net.Http;
using Newtonsoft.Json;
using SelroTro;
using DocumentFormat.OpenXml.VariantTypes;

using OnlinePayments;

public partial class family_lunch_data : System.Web.UI.Page
{
    /// <summary>
    /// Whether the signed-in user may post, delete or restore transactions. It is kept in ViewState
    /// so the value set on the first request survives postbacks, and it reads as false when nothing
    /// was stored.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            var _edit_allowed = ViewState["edit_allowed"];
            if (_edit_allowed == null)
            {
                return false;
            }
            else
            {
                return (bool)_edit_allowed;
            }
        }
        set { ViewState["edit_allowed"] = value; }
    }
	
    /// <summary>
    /// Family reference number of the selected family, shared through Session so it outlives this
    /// page's ViewState. The getter returns an empty string when the session value is missing or
    /// does not parse as a long, so a stored "12a" reads back as "". Callers test for "" before
    /// building SQL with it.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            string _session = (string)Session["FamRefNum"];
            long _fam_ref_num;
            if ((_session == null) || (long.TryParse(_session, out _fam_ref_num) == false))
            {
                return string.Empty;
            }
            else
            {
                return _session;
            }
        }

        // The setter stores whatever it is given, so a non-numeric value is only filtered out on
        // the next read.
        set { Session["FamRefNum"] = value; }
    }
    /// <summary>
    /// School year of the fall term, copied from Session on the first request. Code below switches
    /// between the older and newer balance and transaction logic at 2016.
    /// </summary>
    public short school_year_as_of_fall
    {
        get
        {
            // Unboxes without a null check, so reading it before Page_Load has stored a value
            // throws.
            short _school_year_as_of_fall = (short)ViewState["school_year_as_of_fall"];
            return _school_year_as_of_fall;
        }
        set { ViewState["school_year_as_of_fall"] = value; }
    }
    /// <summary>
    /// Today's date as month/day/year without leading zeros. It is computed each time the page
    /// object is built for a request and is used to reset the dialog date boxes.
    /// </summary>
    public string todays_date = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());

    /// <summary>
    /// Runs late in every request, after the event handlers. It copies the refresh-lock timestamp
    /// from Session into ViewState, so the rendered page carries the value that is current at
    /// render time, including one that a deposit or refund handler has just replaced.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        //I know its wierd but this is the only way to add something to session or app after a update panel has been closed.
        if (Session["CheckRefreshFamilyLunch"] != null)
        {
            ViewState["CheckRefreshFamilyLunch"] = Session["CheckRefreshFamilyLunch"];
        }
        else
        {
            // With no timestamp in Session, the session is treated as gone and the user is sent to
            // the timeout page.
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }
    /// <summary>
    /// District time zone identifier read from the admin settings table. It becomes the target zone
    /// of CONVERT_TZ in the transaction queries, and it comes back as an empty string when nothing
    /// was stored.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            var _id = ViewState["pDistrictTimeZoneValue"];
            if (_id == null)
            {
                return string.Empty;
            }
            else
            {
                return (string)_id;
            }
        }

        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    /// <summary>
    /// Display text for the same time zone, stored alongside the value; it is empty when not set.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            var _id = ViewState["pDistrictTimeZoneText"];
            if (_id == null)
            {
                return string.Empty;
            }
            else
            {
                return (string)_id;
            }
        }

        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    /// <summary>
    /// Builds the page. The first request loads settings, the selected family and its transactions,
    /// and wires client-side validation into the dialogs. Every request, postbacks included,
    /// reattaches the radio-button click handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // State field of the first building's license spec, passed below to the loader of
        // selectable transaction types.
        string _st = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // Makes the notice print button cause a full postback instead of an asynchronous
        // update-panel postback.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_ok_print_notice);

        if (Page.IsPostBack == false)
        {

            int _BuildingNumber = 0;
            // Settings table for building number 0. The query expects at least one row and takes
            // the time zone from the first.
            string _UserTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", _BuildingNumber);
            System.Data.DataTable _dt = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + _UserTablename + ";");
            this.pDistrictTimeZoneValue = _dt.Rows[0]["TimeZoneValue"].ToString();
            this.pDistrictTimeZoneText = _dt.Rows[0]["TimeZoneText"].ToString();

            // Comment length limit handed to client script through a hidden field.
            hdn_Max_Comment_Length.Value = "1000";

            // The fall year comes from the session's school-spec year; Convert.ToInt16 reads a
            // missing value as 0.
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            //Lock the page with the date.
            Session["CheckRefreshFamilyLunch"] = Server.UrlDecode(DateTime.Now.ToString());

            // Privilege 9 of the current user decides edit rights. Without it a read-only label
            // shows and the deposit, refund and new-entry buttons are hidden.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }
            btn_deposit.Visible = edit_allowed;
            btn_refund.Visible = edit_allowed;
            btn_new.Visible = edit_allowed;

            // Selects a family in the combo: the one stored in Session if it is valid, else the
            // first from the default list.
            LoadLunchContacts();

            // When a family is selected, its data is loaded and the three posting buttons are
            // gated on the balance-import checks. With none selected, all five action buttons
            // below are disabled.
            if (wc_contacts.SelectedValue != "")
            {
                LoadContactInfo(wc_contacts.SelectedValue);
                LoadFamilyLunchTransactions();
                short _short_year1 = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Both import checks receive the year after the session year; for example, a
                // session year of 2024 passes 2025.
                int _next_year = _short_year1 + 1;

                bool _HaveBeenImported = Lunch.HaveLunchBalancesBeenImportedFromPriorYear(_next_year);
                bool _HaveTheBeenImportedInTheNextYear = Lunch.HaveLunchBalancesBeenImportedInTheNextYear(_next_year);

                // Posting is allowed only when the first check is true and the second is false.
                // Any other combination disables deposit, refund and new entry.
                btn_deposit.Enabled = _HaveBeenImported && !_HaveTheBeenImportedInTheNextYear;
                btn_refund.Enabled = _HaveBeenImported && !_HaveTheBeenImportedInTheNextYear;
                btn_new.Enabled = _HaveBeenImported && !_HaveTheBeenImportedInTheNextYear;

                // The explanation label appears only for years from 2024 on, when the first check
                // fails; earlier years disable the buttons without it.
                if (_short_year1 >= 2024 && _HaveBeenImported == false)
                {
                    lbl_3_buttons_disabled.Visible = true;
                }
            }
            else
            {
                // With no family, printing the notice and the history is disabled as well.
                btn_deposit.Enabled = false;
                btn_refund.Enabled = false;
                btn_new.Enabled = false;
                btn_print_notice.Enabled = false;
                btn_print.Enabled = false;
            }

            // Fills the notice message box; this expects a row in the notice message table.
            LoadLunchNoticeMessage();

            //Deposit Window
            rbl_payment_deposit.SelectedValue = "Cash";
            // The deposit dialog starts as a cash payment, so the check-number controls stay
            // disabled until the client-side radio handler switches them on.
            lbl_check_number_deposit.Enabled = false;
            txt_check_number_deposit.Enabled = false;
            txt_check_number_deposit.Text = "";
            txt_deposit_date.Text = todays_date;
            string _js_deposit_date = txt_deposit_date.ClientID.ToString();
            string _js_deposit_amount = txt_deposit_amount.ClientID.ToString();
            txt_deposit_comment.Text = "";
            lbl_deposit_CharLeft.Text = "";
            // Client-side counter that reports the remaining comment characters on every key
            // release, using the limit placed in the hidden field above.
            txt_deposit_comment.Attributes.Add("onkeyup", "MaxLengthCheck('" + txt_deposit_comment.ClientID.ToString() + "', '" + lbl_deposit_CharLeft.ClientID.ToString() + "' );");
            // The OK click returns the validator's result, so a false return stops the postback
            // and no deposit is sent.
            btn_ok_deposit.Attributes.Add("onclick", "return ValidateDeposit('" + _js_deposit_date + "', '" + _js_deposit_amount + "');");

            //Refund Window
            rbl_payment_refund.SelectedValue = "Cash";
            lbl_check_number_refund.Enabled = false;
            txt_check_number_refund.Enabled = false;
            txt_check_number_refund.Text = "";
            txt_refund_date.Text = todays_date;
            string _js_refund_date = txt_refund_date.ClientID.ToString();
            string _js_refund_amount = txt_refund_amount.ClientID.ToString();
            txt_refund_comment.Text = "";
            lbl_refund_CharLeft.Text = "";
            txt_refund_comment.Attributes.Add("onkeyup", "MaxLengthCheck('" + txt_refund_comment.ClientID.ToString() + "', '" + lbl_refund_CharLeft.ClientID.ToString() + "' );");
            // The refund dialog mirrors the deposit dialog: cash by default, check number
            // disabled, and the same return-value gate on OK.
            btn_ok_refund.Attributes.Add("onclick", "return ValidateRefund('" + _js_refund_date + "', '" + _js_refund_amount + "');");

            //Print Transactions Window, dates
            txt_Trans_From.Text = todays_date;
            txt_Trans_To.Text = todays_date;

            // Both print range boxes start on today. The client check runs before the server
            // handler and can cancel it.
            btn_print_trans.Attributes.Add("onclick", "return ValidatePrintTransDates('" + txt_Trans_From.ClientID.ToString() + "', '" + txt_Trans_To.ClientID.ToString() + "');");


            //Transaction Window
            txt_trans_date.Text = todays_date;
            string _js_trans_date = txt_trans_date.ClientID.ToString();
            // A new status entry needs only a valid date on the client.
            btn_ok_new.Attributes.Add("onclick", "return IsRequiredDate('" + _js_trans_date + "');");

            // The transaction types offered for a new entry depend on the license state read
            // above. The first item is preselected, so the list must not be empty.
            System.Data.DataTable _trans_type_dt = Lunch.LoadLunchStatusTransactionTypes(_st);
            ddl_trans_type.DataTextField = "text";
            ddl_trans_type.DataValueField = "value";
            ddl_trans_type.DataSource = _trans_type_dt;
            ddl_trans_type.DataBind();
            ddl_trans_type.SelectedIndex = 0;
            // The payment user control is created here only on the first request;
            // btn_FamilyOnlineDeposit_Click later replaces it with a fully filled one.
            LoadOnlinePaymentDialog();
            LoadOnlinePaymentSettings();
            // Fills the low-balance exclusion list shown on the page.
            BuildExclusions();
            wc_contacts.Focus();
        }

        // List item attributes are not kept in ViewState, so these onclick handlers are added
        // again on every request. Each one passes the item's value to choose between cash and
        // check behaviour.
        foreach (ListItem _rbl in rbl_payment_deposit.Items)
        {
            _rbl.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Deposit('" + _rbl.Value + "');");
        }
        foreach (ListItem _rbl in rbl_payment_refund.Items)
        {
            _rbl.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Refund('" + _rbl.Value + "');");
        }
    }

    /// <summary>
    /// Loads one family's header: name, address, low-balance exclusion flag and current balance,
    /// then its students and recurring payment state. It also stores the number in pFamRefNum. The
    /// header is refreshed only when both the contact query and the balance query return a row;
    /// otherwise the labels keep their previous text.
    /// </summary>
    protected void LoadContactInfo(string FamRef)
    {
        string _contacts_table = "Contacts";
        string _fam_ref = FamRef;

        // Balance is a 0.00 placeholder column. It is overwritten below from the balance helper so
        // that the whole header can be read from one row.
        System.Data.DataTable _FamilyDT = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
                                                                          + ", c.Address "
                                                                          + ", c.Address2 "
                                                                          + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
                                                                          + ", CAST(0.00 AS DECIMAL(10,2)) AS Balance "
                                                                          + ", c.ExcludeFromLowBalanceNotices "        
                                                                          + "FROM " + _contacts_table + " c "
                                                                          + "WHERE c.FamRefNum = '" + Common_thread_safe.StringCleaner(_fam_ref) + "';");
        // Stored before the balance lookup, which reads it back through the getter; a non-numeric
        // input therefore reaches the helpers as an empty string.
        pFamRefNum = _fam_ref;

        string _cur_school_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection _myConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        DataTable dt_balance = null;
        // Years before 2016 use the contact balance helper and later years use the family balance
        // helper. Both get the same family, SQL year and a new connection object built from the
        // connection string.
        if (school_year_as_of_fall < 2016)
        {
            dt_balance = Lunch.GetContactLunchBalance(pFamRefNum, _cur_school_year, _myConn);
        }
        else
        {
            dt_balance = Lunch.GetFamilyLunchBalance(pFamRefNum, _cur_school_year, _myConn);
        }

        if ((_FamilyDT.Rows.Count > 0) && (dt_balance.Rows.Count > 0))
        {
            _FamilyDT.Rows[0]["Balance"] = dt_balance.Rows[0]["Balance"];

            lbl_contact_name.Text = _FamilyDT.Rows[0]["ContactName"].ToString();
            lbl_address.Text = _FamilyDT.Rows[0]["Address"].ToString();
            lbl_address2.Text = _FamilyDT.Rows[0]["Address2"].ToString();
            lbl_CSZ.Text = _FamilyDT.Rows[0]["CSZ"].ToString();
            cb_exclude_from_low_balance_notices.Checked = Convert.ToBoolean(_FamilyDT.Rows[0]["ExcludeFromLowBalanceNotices"]);

            // Example: a balance of -12.5 shows as "$ -12.50" in red, while zero and positive
            // values show in black.
            double _balance_conv = Convert.ToDouble(_FamilyDT.Rows[0]["Balance"]);
            lbl_family_balance_data.Text = String.Format("$ {0:f2}", _balance_conv);

            if (_balance_conv < 0)
            {
                lbl_family_balance_data.ForeColor = Color.Red;
            }
            else
            {
                lbl_family_balance_data.ForeColor = Color.Black;
            }

            // Students and recurring settings are reloaded only on this success path. The combo's
            // typed text is cleared so the search box is empty after a switch.
            LoadContactStudents();
            wc_contacts.Text = "";
            LoadRecurringPaymentSetting();
        }
    }

    /// <summary>
    /// Lists the students tied to the current family through StuContactRef rows of record type 7,
    /// skipping students without both names, sorted by grade and then name. The family number goes
    /// into the SQL unquoted, so it must be a non-empty numeric string.
    /// </summary>
    protected void LoadContactStudents()
    {
        string _fam_ref = pFamRefNum;
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _stucontactref_tablename = "StuContactRef";

        System.Data.DataTable _StudentDT = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum "
                                                                            + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                                                            + ", s.Grade "
                                                                            + "FROM " + _student_table + " s JOIN " + _stucontactref_tablename + " scf "
                                                                            + "ON s.StuRefNum = scf.StuRefNum "
                                                                            + "WHERE s.LastName <> '' "
                                                                            + "  AND s.FirstName <> '' "
                                                                            + "  AND scf.FamRefNum = " + _fam_ref + " "
                                                                            + "  AND scf.RecordType = 7 "
                                                                            + "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;");

        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = _StudentDT;
        lbox_students.DataBind();
        // A notice can only be printed for a family that has at least one listed student.
        if (_StudentDT.Rows.Count > 0)
        {
            btn_print_notice.Enabled = true;
        }
        else
        {
            btn_print_notice.Enabled = false;
        }

        
    }

    /// <summary>
    /// Load-on-demand source for the family combo. It returns up to 150 contacts matching the typed
    /// text after that text passes through StringCleaner.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable _dt = Lunch.LoadLunchContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataSource = _dt;
        wc_contacts.DataBind();
    }

    /// <summary>
    /// Switching families stores the new number and redraws the header and history. An empty
    /// selection leaves the page as it was, apart from focus.
    /// </summary>
    protected void wc_contacts_ValueChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        pFamRefNum = wc_contacts.SelectedValue;
        if (pFamRefNum != "")
        {
            LoadContactInfo(pFamRefNum);
            LoadFamilyLunchTransactions();
        }
        wc_contacts.Focus();
    }

    /// <summary>
    /// Builds the transaction grid. Contact-level rows and, from 2016 on, the student-level rows of
    /// the family's students are read in ascending date order. They are renamed for a la carte
    /// items and deposits, converted from cents to dollars and given a running balance, then shown
    /// newest first. Deleted rows stay in the list but do not change the balance.
    /// </summary>
    protected void LoadFamilyLunchTransactions()
    {
        string _contact_table = "Contacts";
        string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _transaction_type_table = "static_lunchtransactiontypes";
        string _student_transaction_table = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string _stucontactref_table = "StuContactRef";
        string _mealprices_alacarte_defs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        // Server-side zone for CONVERT_TZ. The setting must exist, or the indexer returns null and
        // ToString throws.
        string SystemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // TransactionTable tags where each row came from. The delete handler uses it to pick the
        // table to update, and the deposit label builder uses it to tell student rows apart.
        // Balance is a 0.0 placeholder filled in C#.
        string _SelectStatement = "SELECT t.AutoSequenceID "
                                + ", 'Contact' AS TransactionTable "
                                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                                + ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime "
                                + ", DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + SystemTimeZoneDefault + "', '" + this.pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime "
                                + ", DATE(t.TransactionDate) AS TransactionDateOrderBy "
                                + ", t.StuRefNum "
                                + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
                                + ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName "
                                + ", CAST(t.Amount AS Decimal) AS Amount "
                                + ", t.TransactionType "
                                + ", x.LunchTransactionTypeDescription AS TransactionTypeDescription "
                                + ", t.IsBeenDeleted "
                                + ", t.POSLocation "
                                + ", t.IsPOSBeenProcessed "
                                + ", t.CheckNumber "
                                + ", t.LunchStatus "
                                + ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                + ", 0.0 AS Balance " 
                                + ", t.Comment AS TransComment "
                                + "FROM " + _contact_transaction_table + " t "
                                + "JOIN " + _contact_table + " c "
                                + "ON t.FamRefNum = c.FamRefNum "
                                + "LEFT JOIN " + _student_table + " s "
                                + "ON t.StuRefNum = s.StuRefNum "
                                + "LEFT JOIN " + _transaction_type_table + " x "
                                + "ON x.LunchTransactionType = t.TransactionType "
                                + "WHERE t.FamRefNum = " + pFamRefNum + " ";
        // The UNION part must keep the same columns in the same order as the first SELECT. It adds
        // the transactions of students linked by record type 7 and leaves out the listed type
        // codes.
        if (school_year_as_of_fall >= 2016)
        {
            _SelectStatement +="UNION "
                                + "SELECT t.AutoSequenceID "
                                + ", 'Student' AS TransactionTable "
                                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                                + ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime "
                                + ", DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + SystemTimeZoneDefault + "', '" + this.pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime "
                                + ", DATE(t.TransactionDate) AS TransactionDateOrderBy "
                                + ", t.StuRefNum "
                                + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
                                + ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName "
                                + ", CAST(t.Amount AS Decimal) AS Amount "
                                + ", t.TransactionType "
                                + ", x.LunchTransactionTypeDescription AS TransactionTypeDescription "
                                + ", t.IsBeenDeleted "
                                + ", t.POSLocation "
                                + ", t.IsPOSBeenProcessed "
                                + ", t.CheckNumber "
                                + ", t.LunchStatus "
                                + ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                + ", 0.0 AS Balance " 
                                + ", t.Comment AS TransComment "
                                + "FROM " + _student_transaction_table + " t "
                                + "JOIN " + _student_table + " s "
                                + "ON t.StuRefNum = s.StuRefNum "
                                + "JOIN " + _stucontactref_table + " scr "
                                + "ON s.StuRefNum = scr.StuRefNum "
                                + "AND scr.RecordType = 7 "
                                + " JOIN Contacts c "
                                + "ON scr.FamRefNum = c.FamRefNum "
                                + "LEFT JOIN " + _transaction_type_table + " x "
                                + "ON x.LunchTransactionType = t.TransactionType "
                                + "WHERE c.FamRefNum = " + pFamRefNum + " "
                                + "AND t.TransactionType NOT IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) ";
        }
        // Ascending order is needed because the running balance is summed row by row in this
        // order; the grid is re-sorted descending later.
        _SelectStatement +="ORDER BY TransactionDateOrderBy ASC, AutoSequenceID ASC, TransactionType ASC, Amount ASC;";

        // Both parts of the UNION come back as one table, already in the order above.
        DataTable _TransactionsDT = DataAccess.RunSqlQuerywithDataTable(_SelectStatement);

        DataTable _AlaCarte_meal_dt = new DataTable();
        DataTable _AlaCarte_day_dt = new DataTable();
        // The two lookups are filled only for 2016 and later. For older years they stay empty
        // tables and are not consulted.
        if (school_year_as_of_fall >= 2016)
        {
            // Item names for one group of a la carte codes. The student transaction type equals
            // AlaCarteID plus 121 within the same price group and MealTimeID 0, so type 125 joins
            // AlaCarteID 4. The Misc code gets a fixed name instead of the joined one.
            _AlaCarte_meal_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID "
                                                                                 + ", t.TransactionDate "
                                                                                 + ", t.TransactionType "
                                                                                 + ", a.MealTimeID "
                                                                                 + ", a.AlaCarteID "
                                                                                 + ", CASE WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.Misc + " THEN 'Miscellaneous' ELSE a.ItemName END AS ItemName "
                                                                                 + ", t.Comment AS TransComment "
                                                                                 + "FROM " + _student_transaction_table + " t "
                                                                                 + "LEFT JOIN " + _mealprices_alacarte_defs + " a "
                                                                                 + "ON t.TransactionType = a.AlaCarteID + 121 "
                                                                                 + "AND t.PriceGroup = a.PriceGroupID "
                                                                                 + "AND a.MealTimeID = 0 "
                                                                                 + "JOIN " + _stucontactref_table + " scr "
                                                                                 + "ON t.StuRefNum = scr.StuRefNum "
                                                                                 + "AND scr.RecordType = 7 " 
                                                                                 + "WHERE t.TransactionType >= " + (int)Lunch.LunchTransactionTypes.Misc + " "
                                                                                 + "AND t.TransactionType <= " + (int)Lunch.LunchTransactionTypes.Special_Event + " "
                                                                                + "AND scr.FamRefNum = " + pFamRefNum + ";");

            // The second group uses an offset of 221 and MealTimeID 1; for example, type 230 joins
            // AlaCarteID 9. Three codes get fixed names. This query has only a lower bound on the
            // type code.
            _AlaCarte_day_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID "
                                                                                + ", t.TransactionDate "
                                                                                + ", t.TransactionType "
                                                                                + ", a.MealTimeID "
                                                                                + ", a.AlaCarteID "
                                                                                + ", CASE WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Misc + " THEN 'Miscellaneous' "
                                                                                + "       WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Student_Second_Lunch + " THEN 'Student Second Lunch' "
                                                                                + "       WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Program_Lunch + " THEN 'Program Lunch' "
                                                                                + "       ELSE a.ItemName END AS ItemName "
                                                                                + ", t.Comment AS TransComment "
                                                                                + "FROM " + _student_transaction_table + " t "
                                                                                + "LEFT JOIN " + _mealprices_alacarte_defs + " a "
                                                                                + "ON t.TransactionType = a.AlaCarteID + 221 "
                                                                                + "AND t.PriceGroup = a.PriceGroupID "
                                                                                + "AND a.MealTimeID = 1 "
                                                                                + "JOIN " + _stucontactref_table + " scr "
                                                                                + "ON t.StuRefNum = scr.StuRefNum "
                                                                                + "AND scr.RecordType = 7 " 
                                                                                + "WHERE t.TransactionType >= " + (int)Lunch.LunchTransactionTypes.AlaCarte_Misc + " "
                                                                                + "AND scr.FamRefNum = " + pFamRefNum + ";");
        }

        // A column's DataType can only be changed while the table has no rows. So the structure is
        // cloned empty, IsBeenDeleted is made Boolean, and the rows are then imported and
        // converted.
        DataTable dt_restructure = _TransactionsDT.Clone();
        dt_restructure.Columns["IsBeenDeleted"].DataType = System.Type.GetType("System.Boolean");

        foreach (DataRow _dr in _TransactionsDT.Rows)
        {
            dt_restructure.ImportRow(_dr);
        }

        // The running total is kept in integer cents, as the amounts are stored.
        int _running_balance = 0;
        for (int _i = 0; _i < dt_restructure.Rows.Count; ++_i)
        {
            // Amount comes from the query in cents, as a whole-number decimal.
            int _amount = Convert.ToInt32(dt_restructure.Rows[_i]["Amount"]);

            if (school_year_as_of_fall >= 2016)
            {
                //Seek line for correct descriptive value. (Military Deposit, etc.)
                int _auto_sequence_id = Convert.ToInt32(dt_restructure.Rows[_i]["AutoSequenceID"]);
                // Both lookups match on AutoSequenceID. When a row is found in both, the day
                // lookup runs second and its name is the one kept.
                string FilterExpression = "AutoSequenceID = " + _auto_sequence_id;
                //Determine if it is a AlaCarte Meal and if it is set the text.
                DataRow[] _found_Meal_Rows = _AlaCarte_meal_dt.Select(FilterExpression);
                if (_found_Meal_Rows.Length > 0)
                {
                    dt_restructure.Rows[_i]["TransactionTypeDescription"] = _found_Meal_Rows[0]["ItemName"].ToString();
                }

                //Determine if it is a AlaCarte Day and if it is set the text.
                DataRow[] _found_Day_Rows = _AlaCarte_day_dt.Select(FilterExpression);
                if (_found_Day_Rows.Length > 0)
                {
                    dt_restructure.Rows[_i]["TransactionTypeDescription"] = _found_Day_Rows[0]["ItemName"].ToString();
                }
            }

            // These values feed the deposit label below; IsBeenDeleted is Boolean now because of
            // the column change above.
            int _transaction_type = Convert.ToInt32(dt_restructure.Rows[_i]["TransactionType"]);
            string _check_number = dt_restructure.Rows[_i]["CheckNumber"].ToString();
            string _lunch_status = dt_restructure.Rows[_i]["LunchStatus"].ToString();
            string _transaction_table = dt_restructure.Rows[_i]["TransactionTable"].ToString();
            bool _is_deleted = Convert.ToBoolean(dt_restructure.Rows[_i]["IsBeenDeleted"]);

            // Deposit and codes 21 to 23 get a label built in C# from the row's origin, type,
            // sign, payment status, check number and deleted flag; a negative amount is what the
            // refund handler writes. Other types keep the description from the query or the
            // lookups.
            switch (_transaction_type)
            {
                case (int)Lunch.LunchTransactionTypes.Deposit:
                case 21:
                case 22:
                case 23:
                    {
                        //Build this so its cleaner in C# rather then MySQL
                        dt_restructure.Rows[_i]["TransactionTypeDescription"] = Lunch.BuildDepositLabel(_transaction_table == "Student", _transaction_type, (_amount < 0), _lunch_status, _check_number, _is_deleted);
                        break;
                    }
                default:
                    {
                        //Do Nothing
                        break;
                    }
            }

            // Cents to dollars for display; for example, -1250 becomes -12.5.
            double _amount_exp = Math.Round((Convert.ToDouble(_amount) / 100), 2, MidpointRounding.AwayFromZero);
            dt_restructure.Rows[_i]["Amount"] = _amount_exp;

            // Deleted rows still get a Balance equal to the total so far, but their amount is not
            // added. Example: +1000, a deleted -250 and -300 give balances of 10.00, 10.00 and
            // 7.00.
            if (_is_deleted == false)
            {
                _running_balance += _amount;
            }
            double _running_balance_exp = Math.Round((Convert.ToDouble(_running_balance) / 100), 2, MidpointRounding.AwayFromZero);
            dt_restructure.Rows[_i]["Balance"] = _running_balance_exp;                        
        }

        // Printing the history is allowed only when there is at least one row, deleted rows
        // included.
        if (dt_restructure.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // Sorting the default view changes only the display order, not the balances already stored
        // in the rows.
        DataView dv = dt_restructure.DefaultView;
        // Newest first for display. The balance column already holds the chronological totals, so
        // it reads correctly from the bottom up.
        dv.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC, TransactionType DESC, Amount DESC";

        // The first grid column is shown only to users with edit rights.
        gv_main.Columns[0].Visible = edit_allowed;
        gv_main.DataSource = dv;
        gv_main.DataBind();
        // Explicit refresh of the main update panel, so the grid redraws after asynchronous
        // postbacks from the dialogs.
        update_panel_main.Update();
    }

    /// <summary>
    /// Chooses the initial combo selection: the family stored in Session when it is valid,
    /// otherwise the first row of the default contact list, otherwise nothing, which Page_Load
    /// treats as no family selected.
    /// </summary>
    protected void LoadLunchContacts()
    {
        if (pFamRefNum.Length > 0)
        {
            wc_contacts.SelectedValue = pFamRefNum;
        }
        else
        {
            DataTable dt = Lunch.LoadLunchContacts();
            if (dt.Rows.Count > 0)
            {
                wc_contacts.SelectedValue = dt.Rows[0]["FamRefNum"].ToString();
            }
            else
            {
                wc_contacts.SelectedValue = "";
            }
        }
    }

    /// <summary>
    /// Handles the grid's Delete command as a toggle of the soft-delete flag, reading the row's
    /// values from its controls. An unchecked deleted box marks the transaction deleted, and a
    /// checked one restores it. Lunch purchases also toggle the matching student purchase rows. The
    /// change is written, logged with the user and client address, and the page is redrawn.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
    {
        string _stu_ref_num_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");//Load student transactions.
        string _contact_lunch_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");//Load contact transactions.

        System.Web.UI.WebControls.GridViewRow _row = gv_main.Rows[e.RowIndex];

        System.Web.UI.WebControls.CheckBox _is_Deleted_cb = (System.Web.UI.WebControls.CheckBox)(_row.FindControl("cb_deleted"));
        bool _is_Deleted = _is_Deleted_cb.Checked;
        System.Web.UI.WebControls.Label _stu_ref_num_lbl = (System.Web.UI.WebControls.Label)(_row.FindControl("lbl_sturefnum"));
        // The student reference label must hold a number; Convert throws on empty text.
        long _stu_ref_num = Convert.ToInt64(_stu_ref_num_lbl.Text);

        System.Web.UI.WebControls.TextBox _transaction_type_txt = (System.Web.UI.WebControls.TextBox)(_row.FindControl("txt_transaction_type_code"));
        int _transaction_type = Convert.ToInt32(_transaction_type_txt.Text);

        System.Web.UI.WebControls.Label _amount_txt = (System.Web.UI.WebControls.Label)(_row.FindControl("lbl_amount_number"));
        double _amount_dub = Convert.ToDouble(_amount_txt.Text);

        System.Web.UI.WebControls.TextBox _transaction_sequence_id = (System.Web.UI.WebControls.TextBox)(_row.FindControl("txt_sequence_id"));
        long _transaction_sequence_id_l;
        // A non-numeric sequence id becomes the SQL literal NULL. Because WHERE AutoSequenceID =
        // NULL matches no row, nothing changes.
        string _transaction_sequence_id_s = long.TryParse(_transaction_sequence_id.Text, out _transaction_sequence_id_l) ? _transaction_sequence_id_l.ToString() : "NULL";

        System.Web.UI.WebControls.Label _transaction_date_time = (System.Web.UI.WebControls.Label)(_row.FindControl("lbl_transaction_date_time"));
        string _transaction_date_time_s = _transaction_date_time.Text;

        System.Web.UI.WebControls.TextBox _transaction_table_txt = (System.Web.UI.WebControls.TextBox)(_row.FindControl("txt_transaction_table"));
        string _transaction_table = _transaction_table_txt.Text;

        // The user name from the session user object is written into POSLocation as the person who
        // changed the row.
        string _user = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        if (_is_Deleted == false)
        {
            string _update_statement = "";

            // TransactionTable from the grid selects the contact or the student transaction table.
            // Any value other than "Contact" goes to the student table.
            if (_transaction_table == "Contact")
            {
                _update_statement = "UPDATE " + _contact_lunch_transaction_table + " t "
                                  + "SET t.IsBeenDeleted = 1 "
                                  + ", t.POSLocation = '" + _user + "' "
                                  + ", t.UpdateDate = NOW() "
                                  + "WHERE t.AutoSequenceID = " + _transaction_sequence_id_s + ";";
            }
            else
            {
                _update_statement = "UPDATE " + _stu_ref_num_tablename + " t "
                                  + "SET t.IsBeenDeleted = 1 "
                                  + ", t.POSLocation = '" + _user + "' "
                                  + ", t.UpdateDate = NOW() "
                                  + "WHERE t.AutoSequenceID = " + _transaction_sequence_id_s + ";";
            }

            // The shown amount is in dollars. Multiplying by -100 turns it back into cents with
            // the sign flipped, so a shown -3.25 matches student rows whose Amount is 325, for the
            // same student and type, the exact date-time, and rows not yet deleted.
            if (_transaction_type == (int)Lunch.LunchTransactionTypes.LunchPurchase)
            {
                _amount_dub = _amount_dub * -100;
                _update_statement += "UPDATE " + _stu_ref_num_tablename + " "
                                   + "SET IsBeenDeleted = 1 "
                                   + ", POSLocation = '" + _user + "' "
                                   + ", UpdateDate = NOW() "
                                   + "WHERE StuRefNum = " + _stu_ref_num.ToString() + " "
                                   + "AND TransactionType = " + (int)Lunch.LunchTransactionTypes.LunchPurchase + " "
                                   + "AND IsBeenDeleted = 0 "
                                   + "AND Amount = " + _amount_dub.ToString() + " "  
                                   + "AND TransactionDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(_transaction_date_time_s) + "';";
            }
            // Both statements, when present, go to the database in one call.
            DataAccess.RunNonQueryTransaction(_update_statement);

            // An audit line with the action, table, user, client address, id and time goes to the
            // warning log.
            SqlGenericFunctions.WriteToErrorLogFile(
                                                      SqlGenericFunctions.BuildWarningLogPath(),
                                                      //Write this out to hidden log file: Action, Username, IP Address, sequenceid, and DateTime
                                                      "Deleted " + _transaction_table +  " lunch Transaction by Username: " + _user + " "
                                                      + "IP Address: " + Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString()) + " "
                                                      + "transactionID: " + _transaction_sequence_id_s + " "
                                                      + "DateTime: " + DateTime.Now.ToString()
                                                      );
        }
        else
        {
            // Restore path: the same statements with the flag set back to 0, and the purchase
            // match limited to rows that are currently deleted.
            string _update_statement = "";

            if (_transaction_table == "Contact")
            {
                _update_statement = "UPDATE " + _contact_lunch_transaction_table + " t "
                                  + "SET t.IsBeenDeleted = 0 "
                                  + ", t.POSLocation = '" + _user + "' "
                                  + ", t.UpdateDate = NOW() "
                                  + "WHERE t.AutoSequenceID = " + _transaction_sequence_id_s + ";";
            }
            else
            {
                _update_statement = "UPDATE " + _stu_ref_num_tablename + " t "
                                  + "SET t.IsBeenDeleted = 0 "
                                  + ", t.POSLocation = '" + _user + "' "
                                  + ", t.UpdateDate = NOW() "
                                  + "WHERE t.AutoSequenceID = " + _transaction_sequence_id_s + ";";
            }

            if (_transaction_type == (int)Lunch.LunchTransactionTypes.LunchPurchase)
            {
                _amount_dub = _amount_dub * -100;
                _update_statement += "UPDATE " + _stu_ref_num_tablename + " "
                                   + "SET IsBeenDeleted = 0 "
                                   + ", POSLocation = '" + _user + "' "
                                   + ", UpdateDate = NOW() "
                                   + "WHERE StuRefNum = " + _stu_ref_num.ToString() + " "
                                   + "AND TransactionType = " + (int)Lunch.LunchTransactionTypes.LunchPurchase + " "
                                   + "AND IsBeenDeleted = 1 "
                                   + "AND Amount = " + _amount_dub.ToString() + " "
                                   + "AND TransactionDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(_transaction_date_time_s) + "';";
            }
            DataAccess.RunNonQueryTransaction(_update_statement);

            SqlGenericFunctions.WriteToErrorLogFile(
                                                      SqlGenericFunctions.BuildWarningLogPath(),
                                                      //Write this out to hidden log file: Action, Username, IP Address, sequenceid, and DateTime
                                                      "UnDeleted " + _transaction_table + " lunch Transaction by Username: " + _user + " "
                                                      + "IP Address: " + Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString()) + " "
                                                      + "transactionID: " + _transaction_sequence_id_s + " "
                                                      + "DateTime: " + DateTime.Now.ToString()
                                                      );
        }

        // Redraws in the usual order: header and balance first, then the grid.
        LoadContactInfo(pFamRefNum);
        LoadFamilyLunchTransactions();
    }

    /// <summary>
    /// Formats each data row after binding. It colours negatives, wires the receipt link, shows or
    /// hides the details placeholder and marks deleted rows. It also hides the amounts of status
    /// codes and hides receipt or delete links depending on type and status.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //This is to help format data for the grid.

            System.Web.UI.WebControls.CheckBox _is_Deleted = (System.Web.UI.WebControls.CheckBox)(e.Row.FindControl("cb_deleted"));
            bool _is_Deleted_bool = _is_Deleted.Checked;

            System.Web.UI.WebControls.Label _lbl_value_amount = (System.Web.UI.WebControls.Label)(e.Row.FindControl("lbl_amount"));
            string _string_val_amount = _lbl_value_amount.Text;

            System.Web.UI.WebControls.Label _lbl_value_balance = (System.Web.UI.WebControls.Label)(e.Row.FindControl("lbl_balance"));
            string _string_val_balance = _lbl_value_balance.Text;

            System.Web.UI.WebControls.TextBox _txt_transaction_type_code_amount = (System.Web.UI.WebControls.TextBox)(e.Row.FindControl("txt_transaction_type_code"));
            // The type code is read from a text box and parsed with Convert.ToInt16, so values
            // must fit in a short.
            int _int_val_type_code = Convert.ToInt16(_txt_transaction_type_code_amount.Text);

            System.Web.UI.WebControls.Label _lbl_lunch_status = (System.Web.UI.WebControls.Label)(e.Row.FindControl("lbl_lunch_status"));
            string _txt_lunch_status_code = _lbl_lunch_status.Text;

            System.Web.UI.WebControls.Label _lbl_transaction_type = (System.Web.UI.WebControls.Label)(e.Row.FindControl("lbl_transaction_type"));
            string _lbl_transaction_type_code = _lbl_transaction_type.Text;

            System.Web.UI.WebControls.LinkButton lb_receipt = (System.Web.UI.WebControls.LinkButton)(e.Row.FindControl("lb_receipt"));
            int rowIndex = e.Row.RowIndex;
            if (lb_receipt != null)
            {
                // The receipt link calls client script with the grid row index.
                lb_receipt.Attributes.Add("onclick", string.Format("PrintReceipt('{0}')", rowIndex));
            }

            // Negatives are detected by a minus sign in the formatted text; deleted rows are left
            // uncoloured here.
            if ((_string_val_amount.Contains("-") == true) && (_is_Deleted_bool == false))
            {
                _lbl_value_amount.ForeColor = Color.Red;
            }
            if ((_string_val_balance.Contains("-") == true) && (_is_Deleted_bool == false))
            {
                _lbl_value_balance.ForeColor = Color.Red;
            }

            //Deal with details controls
            System.Web.UI.WebControls.Label _lbl_Comment_Tool = (System.Web.UI.WebControls.Label)(e.Row.FindControl("lbl_Comment_Tool"));
            System.Web.UI.WebControls.PlaceHolder _ph_details = (System.Web.UI.WebControls.PlaceHolder)(e.Row.FindControl("ph_details"));
            // The placeholder is shown only when the comment label has text; if either control is
            // missing, nothing changes.
            if(_lbl_Comment_Tool != null && _ph_details != null)
            {
                if (String.IsNullOrEmpty(_lbl_Comment_Tool.Text))
                {
                    _ph_details.Visible = false;
                }
                else
                {
                    _ph_details.Visible = true;
                }
            }
            //End Deal with details controls

            if (_is_Deleted_bool == true)
            {
                // Only the direct child link buttons of each cell are checked. The Delete link's
                // caption becomes Undelete so that the same command restores the row.
                foreach (TableCell _cell in e.Row.Cells)
                {
                    foreach (Control _control in _cell.Controls)
                    {
                        System.Web.UI.WebControls.LinkButton _link_button = _control as System.Web.UI.WebControls.LinkButton;

                        if (_link_button != null)
                        {
                            if (_link_button.CommandName == "Delete")
                            {
                                _link_button.Text = "Undelete";
                            }
                        }
                    }
                }

                // Deleted rows show in italics with no balance or receipt, matching their
                // exclusion from the running total.
                e.Row.Font.Italic = true;
                _lbl_value_balance.Visible = false;
                if (lb_receipt != null)
                {
                    lb_receipt.Visible = false;
                }
            }

            //Status transactions have no amount or balance to show.
            if (((_int_val_type_code >= 2) && (_int_val_type_code <= 17))
                || (_int_val_type_code == 20))
            {
                // Applies to codes 2 through 17 and 20, whether or not the row is deleted.
                _lbl_value_amount.Visible = false;
                _lbl_value_balance.Visible = false;
            }

            // Receipts are offered only for Deposit rows whose description contains neither Refund
            // nor Carryover, so codes 21 to 23 get no receipt link.
            if ((_int_val_type_code != (int)Lunch.LunchTransactionTypes.Deposit) || (_lbl_transaction_type_code.Contains("Refund")) || (_lbl_transaction_type_code.Contains("Carryover")))
            {
                if (lb_receipt != null)
                {
                    lb_receipt.Visible = false;
                }
            }

            // Deposits, including codes 21 to 23, whose lunch status is O lose their delete link
            // in this grid.
            if ((_int_val_type_code == (int)Lunch.LunchTransactionTypes.Deposit)
                || ((_int_val_type_code >= 21) && (_int_val_type_code <= 23)))
            {
                if (_txt_lunch_status_code == "O")
                { 
                    gv_main_HideDeleteButton(sender, e); 
                }
            }
        }
    }

    /// <summary>
    /// Hides the Delete link of a row. The break leaves the current cell after the first Delete
    /// link found, and the outer loop goes on to the other cells.
    /// </summary>
    protected void gv_main_HideDeleteButton(object sender, GridViewRowEventArgs e)
    {
        foreach (TableCell _cell in e.Row.Cells)
        {
            foreach (Control _control in _cell.Controls)
            {
                System.Web.UI.WebControls.LinkButton _link_button = _control as System.Web.UI.WebControls.LinkButton;
                if (_link_button != null)
                {
                    if (_link_button.CommandName == "Delete")
                    {
                        _link_button.Visible = false;
                        break;
                    }
                }
            }
        }
    }
	
    /// <summary>
    /// Posts a deposit for the selected family. The insert runs only when the timestamp in Session
    /// equals the one the page rendered into ViewState. Afterwards Session gets a new timestamp, so
    /// posting the same form again, as a browser refresh does, finds a mismatch and inserts
    /// nothing. Either way, the dialog is reset and the page redrawn.
    /// </summary>
    protected void btn_ok_deposit_Click(object sender, EventArgs e)
    {
        //Need to guard against bad sessionid and default pages
        if (Session["CheckRefreshFamilyLunch"] != null)
        {
            // A null ViewState entry here would throw; PreRender fills it on every rendered
            // request.
            if (Session["CheckRefreshFamilyLunch"].ToString() == ViewState["CheckRefreshFamilyLunch"].ToString())
            {
                string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

                CurrentUserSettings curSettings = (CurrentUserSettings)Session["currUserObject"];
                string _user = Common_thread_safe.StringCleaner(curSettings.UserName);

                string _lunch_status_s = rbl_payment_deposit.SelectedValue;
                string _lunch_status;

                //Process date
                string _db_date_time = DateTime.Now.TimeOfDay.Hours.ToString() + ":" + DateTime.Now.TimeOfDay.Minutes.ToString() + ":" + DateTime.Now.TimeOfDay.Seconds.ToString();
                // The chosen date is combined with the current server time, whose parts are not
                // zero-padded, before being reformatted for MySQL.
                string _db_date = Common_thread_safe.ReformatDateForMySQL(txt_deposit_date.Text, _db_date_time);

                //Process amount
                long _amount = Convert.ToInt64(Convert.ToDouble(txt_deposit_amount.Text) * 100);

                // The amount above was converted to cents with Convert.ToInt64, which rounds to
                // the nearest whole value, so 12.50 becomes 1250. A missing family sends the user
                // to the timeout page before any insert.
                if (pFamRefNum == "")
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }

                string _check_number = txt_check_number_deposit.Text;
                _check_number = Common_thread_safe.StringCleaner(_check_number.Trim());
                // An empty check number or comment becomes SQL NULL; other text is cleaned and
                // quoted.
                if (_check_number != "") { _check_number = "'" + _check_number + "'"; } else { _check_number = "NULL"; }

                string _comment = txt_deposit_comment.Text;
                _comment = Common_thread_safe.StringCleaner(_comment.Trim());
                if (_comment != "") { _comment = "'" + _comment + "'"; } else { _comment = "NULL"; }

                int _deposit_type = (int)Lunch.LunchTransactionTypes.Deposit;
                // Any selection other than Cash is recorded as status K.
                if (_lunch_status_s == "Cash") { _lunch_status = "C"; } else { _lunch_status = "K"; }

                // Stored as a contact-level Deposit with StuRefNum 0 and IsUsed 1, not deleted and
                // not POS-processed.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + _contact_transaction_table + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, Comment, UpdateDate) "
                                                    + "VALUES(" + pFamRefNum + ", '" + _db_date + "', 0, " + _amount + ", 1, " + _deposit_type + ", '" + _lunch_status + "', 0, '" + _user + "', 0, " + _check_number + ", " + _comment + ", Now());");

                //Clear the lock
                Session["CheckRefreshFamilyLunch"] = Server.UrlDecode(DateTime.Now.ToString());
            }
            // The dialog fields are cleared even when the lock blocked the insert.
            txt_deposit_date.Text = todays_date;
            txt_deposit_amount.Text = "";
            txt_check_number_deposit.Text = "";
            txt_deposit_comment.Text = "";
            lbl_deposit_CharLeft.Text = "";

            LoadContactInfo(pFamRefNum);
            LoadFamilyLunchTransactions();
        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    /// <summary>
    /// Posts a refund the same way as a deposit, under the same timestamp lock, but as a negative
    /// amount.
    /// </summary>
    protected void btn_ok_refund_Click(object sender, EventArgs e)
    {
        //Need to guard against bad sessionid and default pages
        if (Session["CheckRefreshFamilyLunch"] != null)
        {
            if (Session["CheckRefreshFamilyLunch"].ToString() == ViewState["CheckRefreshFamilyLunch"].ToString())
            {
                string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

                CurrentUserSettings curSettings = (CurrentUserSettings)Session["currUserObject"];
                string _user = Common_thread_safe.StringCleaner(curSettings.UserName);

                string _lunch_status_s = rbl_payment_refund.SelectedValue;
                string _lunch_status;

                //Process date
                string _db_date = Common_thread_safe.ReformatDateForMySQL(txt_refund_date.Text);

                //Process amount
                long _amount = (Convert.ToInt64(Convert.ToDouble(txt_refund_amount.Text) * 100) * -1);

                // The refund amount is stored as negated cents; for example, 5 becomes -500. This
                // lowers the running balance and makes the label builder receive true for its
                // negative flag. A missing family redirects before the insert.
                if (pFamRefNum == "")
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }

                string _check_number = txt_check_number_refund.Text;
                _check_number = Common_thread_safe.StringCleaner(_check_number.Trim());
                if (_check_number != "") { _check_number = "'" + _check_number + "'"; } else { _check_number = "NULL"; }

                string _comment = txt_refund_comment.Text;
                _comment = Common_thread_safe.StringCleaner(_comment.Trim());
                if (_comment != "") { _comment = "'" + _comment + "'"; } else { _comment = "NULL"; }

                // Refunds also use the Deposit type code, and their date is reformatted without
                // the current time. Apart from that, only the sign of the amount sets them apart
                // from deposits in the inserted row.
                int _deposit_type = (int)Lunch.LunchTransactionTypes.Deposit;
                if (_lunch_status_s == "Cash"){ _lunch_status = "C"; } else{ _lunch_status = "K"; }

                DataAccess.RunNonQueryTransaction("INSERT INTO " + _contact_transaction_table + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, Comment, UpdateDate) "
                                                    + "VALUES(" + pFamRefNum + ", '" + _db_date + "', 0, " + _amount + ", 1, " + _deposit_type + ", '" + _lunch_status + "', 0, '" + _user + "', 0, " + _check_number + ", " + _comment + ", Now());");

                //Clear the lock
                Session["CheckRefreshFamilyLunch"] = Server.UrlDecode(DateTime.Now.ToString());
            }
            txt_refund_date.Text = todays_date;
            txt_refund_amount.Text = "";
            txt_check_number_refund.Text = "";
            txt_refund_comment.Text = "";
            lbl_refund_CharLeft.Text = "";

            LoadContactInfo(pFamRefNum);
            LoadFamilyLunchTransactions();
        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    /// <summary>
    /// Adds a zero-amount contact transaction of the chosen type, with no status or check number,
    /// then redraws.
    /// </summary>
    protected void btn_ok_new_Click(object sender, EventArgs e)
    {
        string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        CurrentUserSettings curSettings = (CurrentUserSettings)Session["currUserObject"];
        string _user = Common_thread_safe.StringCleaner(curSettings.UserName);

        string _db_date = Common_thread_safe.ReformatDateForMySQL(txt_trans_date.Text);

        // The selected value is parsed as a short; the list is bound from the type loader in
        // Page_Load.
        int _trans_type = Convert.ToInt16(ddl_trans_type.SelectedValue);

        string InsertStatement = "";
        InsertStatement += "INSERT INTO " + _contact_transaction_table;
        InsertStatement += " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) ";
        InsertStatement += " VALUES(" + pFamRefNum + ", '" + _db_date + "', 0, 0, 1, " + _trans_type + ", NULL , 0, '" + _user + "', 0, NULL, Now());";

        DataAccess.RunNonQueryTransaction(InsertStatement);

        txt_trans_date.Text = todays_date;
        LoadContactInfo(pFamRefNum);
        LoadFamilyLunchTransactions();
    }
    /// <summary>
    /// Prints the transactions within a date range. It rebuilds the same history as the grid,
    /// without the comment and origin columns, and computes running balances over all rows. It then
    /// filters the view to the range, binds the print grid and calls client Print().
    /// </summary>
    protected void btn_print_trans_Click(object sender, EventArgs e)
    {
        string _contact_table = "Contacts";
        string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _transaction_type_table = "static_lunchtransactiontypes";
        string _student_transaction_table = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string _stucontactref_table = "StuContactRef";
        string _mealprices_alacarte_defs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

        // Empty range boxes fall back to today.
        string todays_date_temp = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());
        if (txt_Trans_From.Text == "") { txt_Trans_From.Text = todays_date_temp; }
        if (txt_Trans_To.Text == "") { txt_Trans_To.Text = todays_date_temp; }

        //Set data
        lbl_FromDate_p.Text = txt_Trans_From.Text;
        lbl_ToDate_p.Text = txt_Trans_To.Text;

        string _from_trans_date = txt_Trans_From.Text;
        string _to_trans_date = txt_Trans_To.Text;

        string SystemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // There is no TransactionTable column here, so the deposit labels below are built with the
        // student flag set to false for every row.
        string _SelectStatement = "SELECT t.AutoSequenceID "
                                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                                + ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime "
                                + ", DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + SystemTimeZoneDefault + "', '" + this.pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime " 
                                + ", DATE(t.TransactionDate) AS TransactionDateOrderBy "
                                + ", t.StuRefNum "
                                + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
                                + ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName "
                                + ", CAST(t.Amount AS Decimal) AS Amount "
                                + ", t.TransactionType "
                                + ", x.LunchTransactionTypeDescription AS TransactionTypeDescription "
                                + ", t.IsBeenDeleted "
                                + ", t.POSLocation "
                                + ", t.IsPOSBeenProcessed "
                                + ", t.CheckNumber "
                                + ", t.LunchStatus "
                                + ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                + ", 0.0 AS Balance " 
                                + "FROM " + _contact_transaction_table + " t "
                                + "JOIN " + _contact_table + " c "
                                + "ON t.FamRefNum = c.FamRefNum "
                                + "LEFT JOIN " + _student_table + " s "
                                + "ON t.StuRefNum = s.StuRefNum "
                                + "LEFT JOIN " + _transaction_type_table + " x "
                                + "ON x.LunchTransactionType = t.TransactionType "
                                + "WHERE t.FamRefNum = " + pFamRefNum + " ";
        // The same UNION of student rows as the grid query, with the same excluded type codes.
        if (school_year_as_of_fall >= 2016)
        {
            _SelectStatement += "UNION "
                                + "SELECT t.AutoSequenceID "
                                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                                + ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime "
                                + ", DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + SystemTimeZoneDefault + "', '" + this.pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime "
                                + ", DATE(t.TransactionDate) AS TransactionDateOrderBy "
                                + ", t.StuRefNum "
                                + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
                                + ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName "
                                + ", CAST(t.Amount AS Decimal) AS Amount "
                                + ", t.TransactionType "
                                + ", x.LunchTransactionTypeDescription AS TransactionTypeDescription "
                                + ", t.IsBeenDeleted "
                                + ", t.POSLocation "
                                + ", t.IsPOSBeenProcessed "
                                + ", t.CheckNumber "
                                + ", t.LunchStatus "
                                + ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                                + ", 0.0 AS Balance "
                                + "FROM " + _student_transaction_table + " t "
                                + "JOIN " + _student_table + " s "
                                + "ON t.StuRefNum = s.StuRefNum "
                                + "JOIN " + _stucontactref_table + " scr "
                                + "ON s.StuRefNum = scr.StuRefNum "
                                + "AND scr.RecordType = 7 "
                                + " JOIN Contacts c "
                                + "ON scr.FamRefNum = c.FamRefNum "
                                + "LEFT JOIN " + _transaction_type_table + " x "
                                + "ON x.LunchTransactionType = t.TransactionType "
                                + "WHERE c.FamRefNum = " + pFamRefNum + " "
                                + "AND t.TransactionType NOT IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) ";
        }
        // The same ascending order as the grid, so the running balance builds up chronologically.
        _SelectStatement += "ORDER BY TransactionDateOrderBy ASC, AutoSequenceID ASC, TransactionType ASC, Amount ASC;";

        DataTable _TransactionsDT = DataAccess.RunSqlQuerywithDataTable(_SelectStatement);

        DataTable _AlaCarte_meal_dt = new DataTable();
        DataTable _AlaCarte_day_dt = new DataTable();
        if (school_year_as_of_fall >= 2016)
        {
            _AlaCarte_meal_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID "
                                                                                 + ", t.TransactionDate "
                                                                                 + ", t.TransactionType "
                                                                                 + ", a.MealTimeID "
                                                                                 + ", a.AlaCarteID "
                                                                                 + ", CASE WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.Misc + " THEN 'Miscellaneous' ELSE a.ItemName END AS ItemName "
                                                                                 + "FROM " + _student_transaction_table + " t "
                                                                                 + "LEFT JOIN " + _mealprices_alacarte_defs + " a "
                                                                                 + "ON t.TransactionType = a.AlaCarteID + 121 "
                                                                                 + "AND t.PriceGroup = a.PriceGroupID "
                                                                                 + "AND a.MealTimeID = 0 "
                                                                                 + "JOIN " + _stucontactref_table + " scr "
                                                                                 + "ON t.StuRefNum = scr.StuRefNum "
                                                                                 + "AND scr.RecordType = 7 "
                                                                                 + "WHERE t.TransactionType >= " + (int)Lunch.LunchTransactionTypes.Misc + " "
                                                                                 + "AND t.TransactionType <= " + (int)Lunch.LunchTransactionTypes.Special_Event + " "
                                                                                 + "AND scr.FamRefNum = " + pFamRefNum + ";");

            _AlaCarte_day_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID "
                                                                                + ", t.TransactionDate "
                                                                                + ", t.TransactionType "
                                                                                + ", a.MealTimeID "
                                                                                + ", a.AlaCarteID "
                                                                                + ", CASE WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Misc + " THEN 'Miscellaneous' "
                                                                                + "       WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Student_Second_Lunch + " THEN 'Student Second Lunch' "
                                                                                + "       WHEN t.TransactionType = " + (int)Lunch.LunchTransactionTypes.AlaCarte_Program_Lunch + " THEN 'Program Lunch' "
                                                                                + "       ELSE a.ItemName END AS ItemName "
                                                                                + "FROM " + _student_transaction_table + " t "
                                                                                + "LEFT JOIN " + _mealprices_alacarte_defs + " a "
                                                                                + "ON t.TransactionType = a.AlaCarteID + 221 "
                                                                                + "AND t.PriceGroup = a.PriceGroupID "
                                                                                + "AND a.MealTimeID = 1 "
                                                                                + "JOIN " + _stucontactref_table + " scr "
                                                                                + "ON t.StuRefNum = scr.StuRefNum "
                                                                                + "AND scr.RecordType = 7 "
                                                                                + "WHERE t.TransactionType >= " + (int)Lunch.LunchTransactionTypes.AlaCarte_Misc + " "
                                                                                + "AND scr.FamRefNum = " + pFamRefNum + ";");
        }

        // The same empty clone and Boolean conversion as the main grid.
        DataTable dt_restructure = _TransactionsDT.Clone();
        dt_restructure.Columns["IsBeenDeleted"].DataType = System.Type.GetType("System.Boolean");

        foreach (DataRow _dr in _TransactionsDT.Rows)
        {
            dt_restructure.ImportRow(_dr);
        }

        // The running balance covers the whole history before the range filter, so the first
        // printed row's balance includes activity before the From date.
        int _running_balance = 0;
        for (int _i = 0; _i < dt_restructure.Rows.Count; ++_i)
        {
            int _amount = Convert.ToInt32(dt_restructure.Rows[_i]["Amount"]);

            if (school_year_as_of_fall >= 2016)
            {
                //Seek line for correct descriptive value. (Military Deposit, etc.)
                int _auto_sequence_id = Convert.ToInt32(dt_restructure.Rows[_i]["AutoSequenceID"]);
                string FilterExpression = "AutoSequenceID = " + _auto_sequence_id;
                //Determine if it is a AlaCarte Meal and if it is set the text.
                DataRow[] _found_Meal_Rows = _AlaCarte_meal_dt.Select(FilterExpression);
                if (_found_Meal_Rows.Length > 0)
                {
                    dt_restructure.Rows[_i]["TransactionTypeDescription"] = _found_Meal_Rows[0]["ItemName"].ToString();
                }

                //Determine if it is a AlaCarte Day and if it is set the text.
                DataRow[] _found_Day_Rows = _AlaCarte_day_dt.Select(FilterExpression);
                if (_found_Day_Rows.Length > 0)
                {
                    dt_restructure.Rows[_i]["TransactionTypeDescription"] = _found_Day_Rows[0]["ItemName"].ToString();
                }
            }

            int _transaction_type = Convert.ToInt32(dt_restructure.Rows[_i]["TransactionType"]);
            string _check_number = dt_restructure.Rows[_i]["CheckNumber"].ToString();
            string _lunch_status = dt_restructure.Rows[_i]["LunchStatus"].ToString();
            bool _is_deleted = Convert.ToBoolean(dt_restructure.Rows[_i]["IsBeenDeleted"]);

            // Deposit labels are built as in the grid, but with the student flag fixed at false.
            switch (_transaction_type)
            {
                case (int)Lunch.LunchTransactionTypes.Deposit:
                case 21:
                case 22:
                case 23:
                    {
                        //Build this so its cleaner in C# rather then MySQL
                        dt_restructure.Rows[_i]["TransactionTypeDescription"] = Lunch.BuildDepositLabel(false, _transaction_type, (_amount < 0), _lunch_status, _check_number, _is_deleted);
                        break;
                    }
                default:
                    {
                        //Do Nothing
                        break;
                    }
            }

            double _amount_exp = Math.Round((Convert.ToDouble(_amount) / 100), 2, MidpointRounding.AwayFromZero);
            dt_restructure.Rows[_i]["Amount"] = _amount_exp;

            if (_is_deleted == false) {
                _running_balance += _amount;
            }
            double _running_balance_exp = Math.Round((Convert.ToDouble(_running_balance) / 100), 2, MidpointRounding.AwayFromZero);
            dt_restructure.Rows[_i]["Balance"] = _running_balance_exp;                        
        }

        DataView dv = dt_restructure.DefaultView;
        dv.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC, TransactionType DESC, Amount DESC";
        // Inclusive range on TransactionDate using DataView date literals delimited by #. Text
        // that is not a date makes the filter expression fail.
        dv.RowFilter = "TransactionDate >= #" + _from_trans_date + "# AND TransactionDate <= #" + _to_trans_date + "#";

        // The first print column is hidden for every user.
        gv_Print.Columns[0].Visible = false;
        gv_Print.DataSource = dv;
        gv_Print.DataBind();

        Update_Print_Panel.Update();

        // Registered against the print panel, so the script is sent with that panel's update and
        // calls client Print().
        ScriptManager.RegisterStartupScript(Update_Print_Panel, this.GetType(), "click", "Print()", true);
    }

    /// <summary>
    /// Reads the stored notice message into the editable box; the table must contain a row.
    /// </summary>
    protected void LoadLunchNoticeMessage()
    {
        string _lunch_notice_message_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg");
        string _select_statement = "SELECT LunchNoticeMessage FROM " + _lunch_notice_message_table + ";";
        DataTable _dt = DataAccess.RunSqlQuerywithDataTable(_select_statement);
        txt_notice_message.Text = _dt.Rows[0]["LunchNoticeMessage"].ToString();
    }

    /// <summary>
    /// Saves the edited notice message, prints a low-balance notice for the current family and fall
    /// year, then reloads the header, grid and message. This button does a full postback, as
    /// registered in Page_Load.
    /// </summary>
    protected void btn_ok_print_notice_Click(object sender, EventArgs e)
    {
        string _lunch_notice_message_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg");

        string _notice_message = txt_notice_message.Text;
        _notice_message = _notice_message.Trim();
        // A blank message is stored as NULL; other text is cleaned and quoted.
        if (_notice_message != "")
        {
            _notice_message = Common_thread_safe.StringCleaner(_notice_message);
            _notice_message = "'" + _notice_message + "'";
        }
        else { _notice_message = "NULL"; }
        
        string _select_statement = "SELECT LunchNoticeMessage FROM " + _lunch_notice_message_table + ";";
        DataTable _dt = DataAccess.RunSqlQuerywithDataTable(_select_statement);
        string _update_statement = "";
        // With no row yet, the message is inserted. Otherwise every row in the table is updated,
        // since the UPDATE has no WHERE.
        if (_dt.Rows.Count == 0)
        {
            _update_statement = "INSERT INTO " + _lunch_notice_message_table + " VALUES (" + _notice_message + ");";
        }
        else 
        { 
            _update_statement = "UPDATE " + _lunch_notice_message_table + " SET LunchNoticeMessage = " + _notice_message + ";";
        }
        
        DataAccess.RunNonQueryTransaction(_update_statement);
        
        // The print helper receives the family number and the fall year.
        low_balance_notices_print _low_balance_notices_print = new low_balance_notices_print();
        _low_balance_notices_print.Do_One_Fam_low_balance_notice_print(pFamRefNum, school_year_as_of_fall);

        LoadContactInfo(pFamRefNum);
        LoadFamilyLunchTransactions();
        LoadLunchNoticeMessage();
    }
    /// <summary>
    /// Closing a dialog resets its fields and redraws the header and grid.
    /// </summary>
    protected void btn_close_deposit_Click(object sender, EventArgs e)
    {
        txt_deposit_date.Text = todays_date;
        txt_deposit_amount.Text = "";
        txt_check_number_deposit.Text = "";
        txt_deposit_comment.Text = "";
        lbl_deposit_CharLeft.Text = "";

        LoadContactInfo(pFamRefNum);
        LoadFamilyLunchTransactions();
    }
    protected void btn_close_refund_Click(object sender, EventArgs e)
    {
        txt_refund_date.Text = todays_date;
        txt_refund_amount.Text = "";
        txt_check_number_refund.Text = "";
        txt_refund_comment.Text = "";
        lbl_refund_CharLeft.Text = "";

        LoadContactInfo(pFamRefNum);
        LoadFamilyLunchTransactions();
    }
    /// <summary>
    /// Steps back through the full contact list, wrapping from the first entry to the last. A
    /// current family missing from the list counts as index 0, so it also jumps to the last entry.
    /// The list must hold at least one row.
    /// </summary>
    protected void btn_previous_contact_Click(object sender, EventArgs e)
    {
        
        DataTable _dt = Lunch.LoadLunchContacts("", "");
        // Index of the last row; with an empty list this is -1.
        int _total_rows = _dt.Rows.Count - 1;

        int _index_number = 0;
        string _temp_value_id = "";
        for (int _i = 0; _i < _dt.Rows.Count; ++_i)
        {
            _temp_value_id = _dt.Rows[_i]["FamRefNum"].ToString();
            if (pFamRefNum == _temp_value_id)
            {
                _index_number = _i;
                break;
            }
        }

        string _value = "";
        // Index 0 wraps to the last row.
        if (_index_number == 0)
        {
            _value = _dt.Rows[_total_rows]["FamRefNum"].ToString();
        }
        else
        {
            _value = _dt.Rows[(_index_number - 1)]["FamRefNum"].ToString();
        }

        wc_contacts.SelectedValue = _value;
        pFamRefNum = _value;
        LoadContactInfo(wc_contacts.SelectedValue);
        LoadFamilyLunchTransactions();
        wc_contacts.Focus();
    }

    /// <summary>
    /// Steps forward, wrapping from the last entry to the first. A family not in the list stays at
    /// index 0 and moves to the second entry, or to the first when only one entry exists.
    /// </summary>
    protected void btn_next_contact_Click(object sender, EventArgs e)
    {

        DataTable _dt = Lunch.LoadLunchContacts("", "");
        int _total_rows = _dt.Rows.Count - 1;

        int _index_number = 0;
        string _temp_value_id = "";
        for (int _i = 0; _i < _dt.Rows.Count; ++_i)
        {
            _temp_value_id = _dt.Rows[_i]["FamRefNum"].ToString();
            if(pFamRefNum == _temp_value_id) 
            {
                _index_number = _i;
                break;
            }
        }

        string _value = "";
        // The last row wraps to the first.
        if (_index_number == _total_rows)
        { 
            _value = _dt.Rows[0]["FamRefNum"].ToString();
        }
        else
        {
            _value = _dt.Rows[(_index_number + 1)]["FamRefNum"].ToString();
        }

        wc_contacts.SelectedValue = _value;
        pFamRefNum = _value;
        LoadContactInfo(wc_contacts.SelectedValue);
        LoadFamilyLunchTransactions();
        wc_contacts.Focus();
    }

    /*Online Payments Section*/
    protected void LoadOnlinePaymentSettings()
    {
        // The online deposit button is shown only when online lunch payments are enabled and
        // allowed for the selected year.
        btn_FamilyOnlineDeposit.Visible = false;
        if (ZENRETIXPayments.GetIsEnabled((int)ZENRETIXPayments.PaymentType.Lunch) && ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear((int)ZENRETIXPayments.PaymentType.Lunch))
        {
            btn_FamilyOnlineDeposit.Visible = true;
        }
    }

    /// <summary>
    /// Creates the payment user control with just the family number and payment type, and adds it
    /// to the placeholder. ASP.NET does not recreate dynamically loaded controls on postback, so
    /// this control exists only on the first request.
    /// </summary>
    public void LoadOnlinePaymentDialog()
    {
        Control _control;
        // The control path is relative to this page.
        _control = LoadControl("controls/ZENRETIXOnlinePayments.ascx");

        ((HiddenField)_control.FindControl("hdn_FamRefNum")).Value = pFamRefNum;
        ((HiddenField)_control.FindControl("hdn_PaymentType")).Value = ((int)ZENRETIXPayments.PaymentType.Lunch).ToString();

        PaymentPlaceHolder.Controls.Add(_control);
    }

    /// <summary>
    /// Opens the online deposit dialog. It clears the placeholder and loads a fresh payment control
    /// filled with the year, the family name and number, the payment type, an empty student number
    /// and this page as the caller. It then refreshes the payment panel and runs client
    /// ShowDeposit().
    /// </summary>
    protected void btn_FamilyOnlineDeposit_Click(object sender, EventArgs e)
    {
        string _contact_table = "Contacts";

        // Clearing removes the control added on the first request, so only the fresh one remains.
        PaymentPlaceHolder.Controls.Clear();

        DataTable _dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName "
                                                          + "FROM " + _contact_table + " c "
                                                          + "WHERE c.FamRefNum = " + pFamRefNum + " ");
        string _FamilyName = "";
        // The family name falls back to empty when no contact row matches.
        if (_dt.Rows.Count > 0)
        {
            _FamilyName = _dt.Rows[0]["ContactName"].ToString();
        }

        Control _control;
        _control = LoadControl("controls/ZENRETIXOnlinePayments.ascx");

        // The currentSQLYear key is the same one that LoadContactInfo passes to the balance
        // helpers.
        string _YearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        ((HiddenField)_control.FindControl("hdn_YearXXYY")).Value = _YearXXYY;
        ((HiddenField)_control.FindControl("hdn_FamilyName")).Value = _FamilyName;
        ((HiddenField)_control.FindControl("hdn_FamRefNum")).Value = pFamRefNum;
        ((HiddenField)_control.FindControl("hdn_PaymentType")).Value = ((int)ZENRETIXPayments.PaymentType.Lunch).ToString();
        ((HiddenField)_control.FindControl("hdn_StuRefNum")).Value = "";

        ((HiddenField)_control.FindControl("hdn_CallingPage")).Value = "family_lunch_data.aspx";

        PaymentPlaceHolder.Controls.Add(_control);

        update_panel_Payment.Update();

        // Opens the deposit dialog on the client after the panel refresh.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowContactChange", "<script language='javascript'>ShowDeposit();</script>", false);
    }

    /// <summary>
    /// Saves the exclusion flag as 1 or 0 for the selected family; without a family, nothing is
    /// written.
    /// </summary>
    protected void cb_exclude_from_low_balance_notices_CheckedChanged(object sender, EventArgs e)
    {
        if (pFamRefNum != "")
        {
            string _contact_table = "Contacts";
            DataAccess.RunNonQueryTransaction("UPDATE " + _contact_table + " SET ExcludeFromLowBalanceNotices = " + ((cb_exclude_from_low_balance_notices.Checked == true) ? "1" : "0") + " WHERE FamRefNum = " + pFamRefNum + ";");
        }
    }

    /// <summary>
    /// Lists contacts flagged as excluded from low-balance notices: those linked to a student with
    /// record type 1 or 7, and those with any contact lunch transaction in the year table. UNION
    /// drops duplicate rows, and sorting ignores apostrophes, so a name with an apostrophe sorts as
    /// if it had none.
    /// </summary>
    protected void BuildExclusions()
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _stucontactref_table = "StuContactRef";
        string _contact_table = "Contacts";
        string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.FamRefNum "
          + ", CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
          + ", c.Address "
          + ", c.Address2 "
          + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
          + "FROM " + _contact_table + " c "
          + "JOIN " + _stucontactref_table + " scr ON scr.FamRefNum = c.FamRefNum "
          + "JOIN " + _student_table + " s ON s.StuRefNum = scr.StuRefNum "
          + "WHERE (c.LastName <> '' OR c.FirstName <> '') "
          + "AND scr.RecordType IN (1, 7) "
          + "AND (c.ExcludeFromLowBalanceNotices = 1) "
          + "UNION "
          + "SELECT DISTINCT c.FamRefNum "
          + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
          + ", c.Address "
          + ", c.Address2 "
          + ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ "
          + "FROM " + _contact_table + " c "
          + "JOIN " + _contact_transaction_table + " clt ON c.FamRefNum = clt.FamRefNum "
          + "WHERE (c.ExcludeFromLowBalanceNotices = 1) "
          + "ORDER BY REPLACE(ContactName, '''', '');"
        );

        // Heading text for the exclusion repeater.
        lb_exclusions_list.Text = "Low Balance Notice Exclusions";
        rpt_contacts_f.DataSource = dt;
        rpt_contacts_f.DataBind();
    }

    /// <summary>
    /// Page method called from client script with session access. Because it is static, it uses no
    /// page controls. It runs the same exclusion query with separate name and address columns and
    /// hands the result to the export helper through session keys.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void ExportExclusions()
    {
        string _student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string _stucontactref_table = "StuContactRef";
        string _contact_table = "Contacts";
        string _contact_transaction_table = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT   IFNULL(c.LastName,'') AS LastName "
          + ", IFNULL(c.FirstName,'') AS FirstName "
          + ", c.Address "
          + ", c.Address2 "
          + ", IFNULL(c.City, '') AS City "
          + ", IFNULL(c.State, '') AS State "
          + ", IFNULL(c.Zip, '') AS Zip "
          + "FROM " + _contact_table + " c "
          + "JOIN " + _stucontactref_table + " scr ON scr.FamRefNum = c.FamRefNum "
          + "JOIN " + _student_table + " s ON s.StuRefNum = scr.StuRefNum "
          + "WHERE (c.LastName <> '' OR c.FirstName <> '') "
          + "AND scr.RecordType IN (1, 7) "
          + "AND (c.ExcludeFromLowBalanceNotices = 1) "
          + "UNION "
          + "SELECT   IFNULL(c.LastName,'') AS LastName "
          + ", IFNULL(c.FirstName,'') AS FirstName "
          + ", c.Address "
          + ", c.Address2 "
          + ", IFNULL(c.City, '') AS City "
          + ", IFNULL(c.State, '') AS State "
          + ", IFNULL(c.Zip, '') AS Zip "
          + "FROM " + _contact_table + " c "
          + "JOIN " + _contact_transaction_table + " clt ON c.FamRefNum = clt.FamRefNum "
          + "WHERE (c.ExcludeFromLowBalanceNotices = 1) "
          + "ORDER BY REPLACE(LastName, '''', ''), FirstName;"
        );

        // The export helper reads the file name, delimiter, header row count and data table from
        // these session keys, so they must be set before the call.
        HttpContext.Current.Session["ExportFileName"] = "LowBalanceNoticeExclusions.csv";
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        HttpContext.Current.Session["ExportFileDataTable"] = dt;
        Common.ExportFile_To_Text();
    }

    /*Recurring*/
    public void LoadRecurringPaymentSetting()
    {
        // Lunch payment settings. The recurring box appears only when the feature and recurring
        // payments are both enabled and the family has a recurring record for the fall year.
        ZENRETIXPayments.PaymentSettings _paymentSettings = ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), (int)ZENRETIXPayments.PaymentType.Lunch);

        if (Convert.ToBoolean(_paymentSettings.IsEnabled) && Convert.ToBoolean(_paymentSettings.AllowRecurringPayments))//is feature enabled
        {
            int _yearAsOfFall = GetYearAsOfFall();
            string _table = "Onlinepayments_Lunch_Recurring";

            // Matches on family, fall year and lunch payment type; the first row found decides the
            // checkbox state.
            DataTable _dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RecurringType, RechargeDay, RechargeBalance, DepositAmount, ChargeAmount "
                                                                + "FROM " + _table + " WHERE FamRefNum='" + pFamRefNum + "' AND YearAsOfFall ='" + _yearAsOfFall.ToString() + "' AND PaymentType = '" + ((int)ZENRETIXPayments.PaymentType.Lunch).ToString() + "';");

            if (_dt.Rows.Count > 0)
            {
                div_recurringPayments.Visible = true;
                cb_EnableRecurringPayments.Checked = Convert.ToBoolean(_dt.Rows[0]["IsEnabled"]);
            }
            else
            {
                div_recurringPayments.Visible = false;
            }
        }
        else
        {
            div_recurringPayments.Visible = false;
        }
    }

    /// <summary>
    /// Fall year read straight from Session; it throws if the key is missing.
    /// </summary>
    protected int GetYearAsOfFall()
    {
        return Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"].ToString());
    }

    //Enable Recurring Payments?
    protected void cb_EnableRecurringPayments_CheckedChanged(object sender, EventArgs e)
    {
        // Called when the recurring checkbox changes, using the same family, year and type match
        // as LoadRecurringPaymentSetting.
        int _yearAsOfFall = GetYearAsOfFall();

        string _table = "Onlinepayments_Lunch_Recurring";
        DataTable _dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, IsEnabled FROM " + _table
            + " WHERE FamRefNum='" + pFamRefNum + "' AND YearAsOfFall ='" + _yearAsOfFall.ToString() + "' AND PaymentType = '" + ((int)ZENRETIXPayments.PaymentType.Lunch).ToString() + "';");

        // Sets the first matching record's IsEnabled to 1 or 0 from the checkbox; with no record,
        // nothing is written.
        if (_dt.Rows.Count > 0)
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + _table + " SET IsEnabled = " + Convert.ToInt16(cb_EnableRecurringPayments.Checked).ToString() + " WHERE AutoSequenceID = " + _dt.Rows[0]["AutoSequenceID"].ToString() + ";");
        }
    }
}
