/*
 * Code-behind for a fee-account page that shows one family or organization contact at a time. It
 * lists that contact's fee transactions with a running balance and posts charges, payments and
 * refunds into the year's ContactFeeTransactions table. The selected contact's FamRefNum is kept
 * in Session, and nearly every query filters on it. Each navigation handler therefore sets it
 * first and then reruns the same chain of Load methods: contact info, students, courses, fees, the
 * transaction grid, the outstanding-fee list and prior years. Money is stored as whole cents and
 * shown as dollars, and payment-to-charge links are kept in ContactFeePayments. The popup OK
 * handlers share a Session/ViewState token that PreRender refreshes, so one rendered dialog can
 * post at most one insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Mail;
using Telerik.Web.UI;
using System.Globalization;
using System.Drawing;
using System.Data.SqlClient;

using MySql.Data;
using MySql.Data.MySqlClient;

using PrireTia;
using GalmeNia;
using TelmeLio;
using GardeNix;
using NorleTro;
using Common_Namespace;

using Ionic.Zip;


using Newtonsoft.Json;
using OnlinePayments;

public partial class family_org_fee_data : System.Web.UI.Page
{
    /// <summary>
    /// Default text for every date box on the page (payment, refund, charge, print range), built in
    /// the constructor as month/day/year with no zero padding.
    /// </summary>
    public string todays_date;
    /// <summary>
    /// Character limit passed to the client-side keyup check on the payment, refund and charge
    /// comment boxes; it is only enforced in the browser by Is65kTextLengthOkay.
    /// </summary>
    private const int MAX_COMMENT_LENGTH = 200;

    /// <summary>
    /// Whether the user holds the Tuition_and_Fees privilege, cached in ViewState on first load so
    /// postbacks reuse it without another lookup; reads as false whenever nothing has been stored
    /// yet.
    /// </summary>
    public bool fee_edit_allowed
    {
        get
        {
            if (this.ViewState["fee_edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)this.ViewState["fee_edit_allowed"];
            }
        }
        set
        {
            this.ViewState["fee_edit_allowed"] = value;
        }
    }

    /// <summary>
    /// The selected contact's reference number, kept in Session (not ViewState), so it survives
    /// across postbacks and is visible to any page in the same session; returns an empty string
    /// when unset and is spliced straight into most SQL on this page.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            string strFamRef = (string)Session["FamRefNum"];
            if (strFamRef != null)
            {
                return strFamRef;
            }
            return string.Empty;
        }
        set
        {
            Session["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// Copies the current concurrency token from Session into ViewState on every render, so the
    /// next postback carries the token that was valid when this page was drawn; if the session has
    /// expired the user is sent to the timeout page instead.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (Session["CheckRefreshOrgFee"] != null)
        {
            ViewState["CheckRefreshOrgFee"] = Session["CheckRefreshOrgFee"];
        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    /// <summary>
    /// On first load, checks privileges, picks a contact, loads every panel, wires client-side
    /// validators and online payment defaults, then refreshes the update panels; on every request
    /// it re-attaches onclick handlers to the radio list items.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the print-notice OK button do a full postback instead of an asynchronous one
        // inside its update panel, which the invoice printing it triggers relies on.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_ok_print_notice);

        // The token set here is compared by btn_ok_payment_Click, btn_ok_charge_Click and
        // btn_ok_refund_Click against the ViewState copy made in Page_PreRender; each successful
        // insert replaces it so a repeated post of the same dialog is ignored.
        if (!Page.IsPostBack)
        {
            // generate a unique ID for this page, which we can use for concurrency checking
            Session["CheckRefreshOrgFee"] = Server.UrlDecode(DateTime.Now.ToString());

            // Read-only users see a label and lose the charge, payment and refund buttons
            // entirely; the flag is also used later to show the grid's Deleted column and the
            // online payment button.
            fee_edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.privPrograms.Tuition_and_Fees);
            if (!fee_edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            btn_payment.Visible = fee_edit_allowed;
            btn_refund.Visible = fee_edit_allowed;
            btn_charge.Visible = fee_edit_allowed;

            // LoadContacts must run first because it chooses pFamRefNum, which every following
            // Load method queries on; when no contacts exist it sets the value to "0" and disables
            // the action buttons.
            LoadContacts();

            //LoadContactInfo is invoked along with student info - in Load contacts if there is no contacts returned
            //we still need to load contact info to fix label placement:
            LoadContactInfo();

            // Students must be bound before LoadStudentCourses, which reads
            // ddl_students.SelectedValue, and courses before LoadCourseFees, which reads
            // ddl_courses.SelectedValue.
            LoadContactStudents();
            LoadStudentCourses();
            LoadCourseFees();

            LoadFeeNoticeMessage();

            // because Balance depends on IsBeenDeleted,
            //   we have to calculate it in code-behind instead of the database
            LoadContactFeeTransactionsAll(true);
            // Builds the outstanding-charges list used by the payment dialog; it also decides
            // whether "pay selected fees" is offered, so it has to follow the contact selection.
            LoadContactFeeTransactionsFeesOnly();

            ResetPopups();

            // Fills the read-only grid of earlier school years for the same contact.
            LoadPriorFeeTransactions();

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // schoolSpecsYear is the school year's starting year held in Session; Convert.ToInt32
            // turns a missing session value into 0 instead of throwing.
            int QryCurYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            int QryNextYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

            // Both checks are asked about the year after the current one; the three action buttons
            // stay usable only when the first reports true and the second false.
            bool CheckCarryover = GardeNix.Fees.HaveFeeAccountBalancesBeenImportedFromPriorYear(QryNextYear);
            bool CheckNextYearCarryover = GardeNix.Fees.HaveFeeAccountBalancesBeenImportedInTheNextYear(QryNextYear);

            // These assignments run after LoadContacts, so they override the Enabled values it
            // set; a contact can be selected and the buttons still be disabled by the carryover
            // state.
            btn_charge.Enabled = CheckCarryover && !CheckNextYearCarryover;
            btn_payment.Enabled = CheckCarryover && !CheckNextYearCarryover;
            btn_refund.Enabled = CheckCarryover && !CheckNextYearCarryover;

            // For school years from 2024 on, a label explains why the buttons are greyed out when
            // the carryover check fails; earlier years get no message.
            if (QryCurYear >= 2024 && !CheckCarryover)
            {
                this.lbl_3_buttons_disabled.Visible = true;
            }

            // initialize popup fields:
            txt_payment_date.Text = this.todays_date;
            // default to check payments
            this.rbl_payment.SelectedValue = "Check";
            // With Check preselected the check-number controls start disabled;
            // CashOrCheckRadioClickHandler_Payment, wired below, toggles them in the browser.
            this.lbl_check_number_payment.Enabled = false;
            this.txt_check_number_payment.Enabled = false;
            txt_check_number_payment.Text = "";


            // ClientIDs are passed to the JavaScript validators because server control IDs are
            // mangled by naming containers; the validator reads the boxes by these IDs.
            string pay_date = txt_payment_date.ClientID.ToString();
            string pay_amt = txt_payment_amount.ClientID.ToString();
            string pay_chkNum = txt_check_number_payment.ClientID.ToString();
            string pay_charges = lbox_fees.ClientID.ToString();
            string pay_type = rbl_payment_type.ClientID.ToString();
            // Returning false from ValidatePayment cancels the postback, so btn_ok_payment_Click
            // only runs when the client-side checks pass.
            btn_ok_payment.Attributes.Add("onclick", "return ValidatePayment('" + pay_date + "', '" + pay_amt + "', '" + pay_chkNum + "', '" + pay_type + "', '" + pay_charges + "');");
            string detailTextboxCleaned = txt_comment_payment.ClientID.ToString();
            // The limit is concatenated into the script as a quoted string, so the client function
            // receives "200" rather than a number.
            txt_comment_payment.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + detailTextboxCleaned + "', '" + MAX_COMMENT_LENGTH + "');");

            // Refunds default to Cash, unlike payments which default to Check; ResetPopups applies
            // the same two defaults.
            this.rbl_refund.SelectedValue = "Cash";
            this.lbl_check_number_refund.Enabled = false;
            this.txt_check_number_refund.Enabled = false;
            txt_check_number_refund.Text = "";

            txt_refund_date.Text = this.todays_date;
            string ref_date = txt_refund_date.ClientID.ToString();
            string ref_amt = txt_refund_amount.ClientID.ToString();
            string ref_chkNum = txt_check_number_refund.ClientID.ToString();
            btn_ok_refund.Attributes.Add("onclick", "return ValidateRefund('" + ref_date + "', '" + ref_amt + "', '" + ref_chkNum + "');");
            string refundTextboxCleaned = txt_comment_refund.ClientID.ToString();
            txt_comment_refund.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + refundTextboxCleaned + "', '" + MAX_COMMENT_LENGTH + "');");

            // Both print-range dates start at today, so an unchanged range prints only today's
            // transactions.
            txt_Trans_From.Text = this.todays_date;
            txt_Trans_To.Text = this.todays_date;
            string from_date = txt_Trans_From.ClientID.ToString();
            string to_date = txt_Trans_To.ClientID.ToString();
            // ValidateTransDates gates btn_print_trans_Click, which filters the grid data to this
            // range.
            btn_print_trans.Attributes.Add("onclick", "return ValidateTransDates('" + from_date + "', '" + to_date + "');");

            // The charge validator also receives the fee dropdown so it can check the amount box
            // against the selected fee.
            txt_charge_date.Text = this.todays_date;
            string chg_date = txt_charge_date.ClientID.ToString();
            string che_dueDate = txt_due_date.ClientID.ToString();
            string chg_amt = txt_misc_amount.ClientID.ToString();
            string chg_fee = ddl_fees.ClientID.ToString();
            // The due-date box may be left blank; btn_ok_charge_Click then stores NULL for
            // FeeDueDate.
            btn_ok_charge.Attributes.Add("onclick", "return ValidateCharge('" + chg_date + "', '" + che_dueDate + "', '" + chg_amt + "', '" + chg_fee + "');");
            string chargeTextboxCleaned = txt_comment_charge.ClientID.ToString();
            txt_comment_charge.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + chargeTextboxCleaned + "', '" + MAX_COMMENT_LENGTH + "');");

            // The online payment user control is added dynamically only here on first load;
            // btn_ok_online_payment_Click clears and re-adds a fresh copy because dynamic controls
            // are not recreated on postback by themselves.
            LoadOnlinePaymentDialog();
            // The online button appears only when online payments are enabled and allowed for the
            // selected year (both queried with payment type 1) and the user can edit fees.
            btn_family_online_payment.Visible = false;
            if (OnlinePayments.ZENRETIXPayments.GetIsEnabled(1) && fee_edit_allowed && OnlinePayments.ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(1))
            {
                btn_family_online_payment.Visible = true;
            }

            // Settings store deposit limits in cents; dividing by 100 sets the numeric box range
            // in dollars, e.g. 500 and 100000 give a 5 to 1000 range.
            OnlinePayments.ZENRETIXPayments.PaymentSettings PS = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1);
            this.txt_online_balance_payment_amount.MinValue = (double)PS.MinDepositAmount / 100;
            this.txt_online_balance_payment_amount.MaxValue = (double)PS.MaxDepositAmount / 100;

            // Defaults the balance-payment amount to 10 dollars when 10 lies inside the allowed
            // range; otherwise it starts at the minimum, e.g. a 20 minimum gives 20.
            if (this.txt_online_balance_payment_amount.MaxValue >= 10 && this.txt_online_balance_payment_amount.MinValue <= 10)
            {
                this.txt_online_balance_payment_amount.Value = 10;
            }
            else
            {
                this.txt_online_balance_payment_amount.Value = this.txt_online_balance_payment_amount.MinValue;
            }


            // The same limits are exposed in hidden fields for client-side scripts.
            this.hdn_MinDepositAmount.Value = (PS.MinDepositAmount / 100).ToString();
            this.hdn_MaxDepositAmount.Value = (PS.MaxDepositAmount / 100).ToString();

            // Wires the online OK button's validator and sets the default Balance/Fee choice,
            // honouring the fee-items-only setting.
            ResetOnlinePopups();

            // also set the focus to the contact combo box
            wc_contacts.Focus();

            // finally, we're done with the top and main update panels; so let's update them:
            update_panel_top.Update();
            // The top and main panels are refreshed explicitly, which is needed when they use
            // conditional updates.
            update_panel_main.Update();
        }

        // ListItem attributes are not saved in ViewState, so these onclick handlers are re-added
        // on every request, postbacks included; without this they would vanish after the first
        // postback.
        foreach (ListItem li in rbl_payment.Items)
        {
            li.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Payment('" + li.Value + "');");
        }
        foreach (ListItem li in rbl_refund.Items)
        {
            li.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Refund('" + li.Value + "');");
        }
        foreach (ListItem li in rbl_payment_type.Items)
        {
            li.Attributes.Add("onclick", "PaymentTypeRadioClickHandler_Payment('" + li.Value + "');");

        }
    }

    /// <summary>
    /// Restores the payment dialog to Check and the refund dialog to Cash with empty, disabled
    /// check-number fields; called whenever a different contact is loaded so stale dialog state
    /// does not carry over.
    /// </summary>
    protected void ResetPopups()
    {
        this.rbl_payment.SelectedValue = "Check";
        this.lbl_check_number_payment.Enabled = false;
        this.txt_check_number_payment.Enabled = false;
        txt_check_number_payment.Text = "";

        this.rbl_refund.SelectedValue = "Cash";
        this.lbl_check_number_refund.Enabled = false;
        this.txt_check_number_refund.Enabled = false;
        txt_check_number_refund.Text = "";
    }

    /// <summary>
    /// Fills the charge dialog's fee dropdown for the selected student and course, choosing the
    /// price column by the student's lunch status, and always puts "MISC FEE" (value 500) first and
    /// selected.
    /// </summary>
    protected void LoadCourseFees()
    {
        // Year-specific name of the Fees table that holds fee names and costs in cents.
        string tableSchoolYear = SqlTableDefinitions.GetAYearTablename("Fees");
        string tableBuildingAndSchoolYear = "";

        long parsedCourseNum;
        // Parsing as long turns the "-" item's empty value into "" so no course filter is applied;
        // a numeric value is re-emitted from the parsed number before it is concatenated into SQL.
        string courseNum = long.TryParse(ddl_courses.SelectedValue, out parsedCourseNum) ? parsedCourseNum.ToString() : "";
        long parsedStuRefNum;
        string stuRefNum = long.TryParse(ddl_students.SelectedValue, out parsedStuRefNum) ? parsedStuRefNum.ToString() : "";

        // Defaults to full price ("P"); only a found lunch record changes it to "R" (reduced) or
        // "F" (free).
        string lunchStatus = "P";

        // Stays "0" and the course-fee table name stays empty when no student is selected; the
        // no-course branch then skips the subquery that would need that table.
        string buildingNum = "0";
        // Looks up the student's building and lunch status in one query; LEFT JOIN plus IFNULL
        // gives "P" when no lunch row exists.
        if (stuRefNum != "")
        {
            // lookup building number:
            string tableSchoolYearStudentsLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string tableSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

            // Only the first returned row is used; with no matching student the defaults above
            // remain.
            string qry = "SELECT s.StudentID " +
                ", s.DbBuildingNumber " +
                ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                "FROM " + tableSchoolYearStudents + " s " +
                "LEFT JOIN " + tableSchoolYearStudentsLunch + " sl ON s.StuRefNum = sl.StuRefNum " +

                "WHERE s.StuRefNum = " + stuRefNum + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

            if (dt.Rows.Count > 0)
            {
                // student building num:
                buildingNum = dt.Rows[0]["DbBuildingNumber"].ToString();

                // Fee Status:
                lunchStatus = dt.Rows[0]["LunchStatus"].ToString();
            }

            // A district login can see students in any building, so the CourseFees table is taken
            // from the student's own building, prefixed with its 3-digit padded number, e.g.
            // building 7 gives "007_" followed by the year table name.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                tableBuildingAndSchoolYear = SqlTableDefinitions.GetAYearTablename("CourseFees");

                // now include padding:
                buildingNum = buildingNum.PadLeft(3, '0');

                // Result is "NNN_" plus the year table name; the same padding scheme is used for
                // the Courses table in LoadStudentCourses and LoadContactFeeTransactions.
                tableBuildingAndSchoolYear = buildingNum + "_" + tableBuildingAndSchoolYear;
            }
            else
            {
                // A single-building login uses the table for the current building, whichever
                // building the student is registered in.
                tableBuildingAndSchoolYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseFees");
            }
        }

        // Both branches return the same column set so either can be bound with the FeeNameCost*
        // text fields chosen below.
        DataTable dt1 = new DataTable();
        string qry1 = "";

        // note: loading course fees from the *building* database
        //   (the fees that may be admin defined)
        // for a blank course, i.e. misc fee, just load regular fees:

        if (courseNum != "")
        {
            // Course fees join the building's CourseFees mapping to the year's Fees; cost columns
            // are cents, so dividing by 100 and FORMAT(...,2) yields labels like "Lab - $25.00".
            qry1 = "SELECT " +
                "f.FeeID " +
                ", f.FeeName " +
                ", CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT((f.FeeCost / 100),2) as char)) AS FeeNameCost " +
                ", CONCAT(FORMAT((f.FeeCostReduced / 100), 2)) AS FeeCostReduced " +
                ", CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT((f.FeeCostReduced / 100),2) as char)) AS FeeNameCostReduced " +
                ", CONCAT(FORMAT((f.FeeCostFree / 100), 2)) AS FeeCostFree " +
                ", CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT((f.FeeCostFree / 100),2) as char)) AS FeeNameCostFree " +
                "FROM " + tableBuildingAndSchoolYear + " cf " +
                "JOIN " + tableSchoolYear + " f ON cf.FeeID = f.FeeID " +
                "WHERE cf.CourseNum = " + courseNum + " " +
                "ORDER BY f.FeeName;";
            dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry1);
            // The text field decides which price the user sees; btn_ok_charge_Click repeats the
            // same P/R/F choice when it computes the stored amount, so the two switches must stay
            // aligned.
            switch (lunchStatus)
            {
                case "P":
                    ddl_fees.DataTextField = "FeeNameCost";
                    break;
                case "R":
                    ddl_fees.DataTextField = "FeeNameCostReduced";
                    break;
                case "F":
                    ddl_fees.DataTextField = "FeeNameCostFree";
                    break;
                default:
                    ddl_fees.DataTextField = "FeeNameCost";
                    break;
            }
            ddl_fees.DataValueField = "FeeID";
        }
        else
        {
            // if no course is selected, then just load the regular (non-course) fees
            qry1 = "SELECT " +
                "FeeID " +
                ", FeeName " +
                ", CONCAT(FeeName, ' - ', '$', CAST(FORMAT((FeeCost / 100),2) as char)) AS FeeNameCost " +
                ", CONCAT(FORMAT((FeeCostReduced / 100), 2)) AS FeeCostReduced " +
                ", CONCAT(FeeName, ' - ', '$', CAST(FORMAT((FeeCostReduced / 100),2) as char)) AS FeeNameCostReduced " +
                ", CONCAT(FORMAT((FeeCostFree / 100), 2)) AS FeeCostFree " +
                ", CONCAT(FeeName, ' - ', '$', CAST(FORMAT((FeeCostFree / 100),2) as char)) AS FeeNameCostFree " +
                "FROM " + tableSchoolYear + " ";
            // With a student selected, fees that belong to any course in that building are
            // excluded, so the no-course list shows only general fees; without a student all fees
            // are listed.
            if (stuRefNum != "")
            {
                qry1 = qry1 +
                    "WHERE FeeID NOT IN (SELECT f.FeeID " +
                    "FROM " + tableBuildingAndSchoolYear + " cf " +
                    "JOIN " + tableSchoolYear + " f ON cf.FeeID = f.FeeID) ";
            }
            qry1 = qry1 +
                "ORDER BY FeeName;";
            dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry1);

            switch (lunchStatus)
            {
                case "P":
                    ddl_fees.DataTextField = "FeeNameCost";
                    break;
                case "R":
                    ddl_fees.DataTextField = "FeeNameCostReduced";
                    break;
                case "F":
                    ddl_fees.DataTextField = "FeeNameCostFree";
                    break;
                default:
                    ddl_fees.DataTextField = "FeeNameCost";
                    break;
            }
            ddl_fees.DataValueField = "FeeID";
        }


        // Rebinding replaces all items, so the MISC FEE entry must be inserted after DataBind or
        // it would be lost.
        ddl_fees.DataSource = dt1;
        ddl_fees.DataBind();

        // Value 500 marks a miscellaneous fee; ddl_fees_SelectedIndexChanged and the transaction
        // queries treat transaction type 500 as "MISC FEE".
        ddl_fees.Items.Insert(0, new ListItem("MISC FEE", "500"));
        ddl_fees.SelectedIndex = 0;
        lbl_misc_amount.Text = "Amount:";
    }

    /// <summary>
    /// Serves the contact combo box's on-demand search: the typed text, passed through
    /// StringCleaner, and a 150-row cap go to the loader matching the contact type.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Appended by the loader to cap the search result; the combo box shows at most 150 matches
        // per request.
        string searchForClause = "LIMIT 150";

        string feescontactType = ddl_type.SelectedValue;
        DataTable dt1 = new DataTable();
        
        // Type "8" lists family fee contacts and "9" organization contacts; any other value leaves
        // the table empty and the combo box shows nothing.
        if (feescontactType == "8")
        {
            dt1 = GardeNix.Fees.LoadFeeContacts(searchForClause, Common_thread_safe.StringCleaner(e.Text));
        }
        else if (feescontactType == "9")
        {
            dt1 = GardeNix.Fees.LoadFeeOrganizationContacts(searchForClause, Common_thread_safe.StringCleaner(e.Text));
        }

        // The value is FamRefNum, which wc_contacts_ValueChanged parses into pFamRefNum.
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataSource = dt1;
        wc_contacts.DataBind();
    }

    /// <summary>
    /// Switches the page to the contact picked in the combo box and reloads every dependent panel
    /// in dependency order; an unparsable or empty selection clears pFamRefNum and reloads nothing.
    /// </summary>
    protected void wc_contacts_ValueChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        long famRefNum;
        // The TryParse round trip means only a whole number is stored in Session, because the
        // value is later concatenated into SQL.
        this.pFamRefNum = long.TryParse(this.wc_contacts.SelectedValue, out famRefNum) ? famRefNum.ToString() : "";
        // Nothing reloads for an empty selection, so the panels keep showing the previous
        // contact's data.
        if (pFamRefNum != "")
        {
            LoadContactInfo();
            LoadContactStudents();
            LoadStudentCourses();
            LoadCourseFees();

            // because Balance depends on IsBeenDeleted,
            //   we have to calculate it in code-behind instead of the database
            LoadContactFeeTransactionsAll(true);
            LoadContactFeeTransactionsFeesOnly();

            ResetPopups();

            LoadPriorFeeTransactions();
        }

        // also set the focus to the contact combo box
        wc_contacts.Focus();
    }

    /// <summary>
    /// Fills the contact header: name, address, overall balance, optional tuition/fee split,
    /// suggested payment and recurring-payment state; it also re-binds the student list and clears
    /// the search box.
    /// </summary>
    protected void LoadContactInfo()
    {
        string qry;

        // custom table names:
        string tableSchoolYearContactFees = SqlTableDefinitions.GetAYearTablename("ContactFees");

        // Contacts and StuContactRef have fixed names, unlike the year-specific fee tables.
        string tableClueYearContacts = "Contacts";
        string tableClueYearStudentContactReg = "StuContactRef";

        // get contact info:
        int client_num = Lic_Specs.GetClientNumAsLong();
        // The client number is put in a hidden field for client-side use and drives the
        // tuition/fee split below.
        this.hdn_client_number.Value = client_num.ToString();

        // The SQL Balance column is a 0.00 placeholder; the real figure comes from
        // GetFamilyFeeBalance and is written into it afterwards.
        qry = "SELECT " +
            "CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
            ", c.Address " +
            ", c.Address2 " +
            ", CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ " +
            ", CAST(0.00 AS DECIMAL(10,2)) AS Balance " +
            ", IFNULL(cf.SuggestedPayment, 0) AS SuggestedPayment " +
            "FROM " + tableClueYearContacts + " c " +
            "LEFT JOIN " + tableSchoolYearContactFees + " cf ON c.FamRefNum = cf.FamRefNum " +
            "WHERE c.FamRefNum = " + this.pFamRefNum + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        // get balance:
        string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // New Static Tuition logic
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The overall family balance is computed by GetFamilyFeeBalance for the current SQL year;
        // its first row's Balance is used below.
        DataTable dtFamBal = GardeNix.Fees.GetFamilyFeeBalance(this.pFamRefNum, currentSQLYear, conn);



        // An unknown FamRefNum (for example "0" when no contacts exist) returns no row, and the
        // else branch blanks the header labels.
        if (dt.Rows.Count > 0)
        {
            // Balance from the helper is read as dollars; N2 formatting gives e.g. "$ -1,234.50",
            // and negative balances are shown in red.
            double Balance = Convert.ToDouble(dtFamBal.Rows[0]["Balance"]);
            dt.Rows[0]["Balance"] = Balance;

            this.lbl_contact_name.Text = dt.Rows[0]["ContactName"].ToString();
            this.lbl_address.Text = dt.Rows[0]["Address"].ToString();
            this.lbl_address2.Text = dt.Rows[0]["Address2"].ToString();
            this.lbl_CSZ.Text = dt.Rows[0]["CSZ"].ToString();

            this.lbl_contact_name.Text = dt.Rows[0]["ContactName"].ToString();
            this.lbl_address.Text = dt.Rows[0]["Address"].ToString();
            this.lbl_address2.Text = dt.Rows[0]["Address2"].ToString();
            this.lbl_CSZ.Text = dt.Rows[0]["CSZ"].ToString();

            this.lbl_family_balance_data.Text = "$ " + Balance.ToString("N2");

            if (Balance < 0)
            {
                this.lbl_family_balance_data.ForeColor = Color.Red;
            }
            else
            {
                this.lbl_family_balance_data.ForeColor = Color.Black;
            }

            // Get separate tuition and fee balances for selected clients
            ph_fee_tuition_balances.Visible = false;
            // Only these two client numbers get the separate Fee and Tuition totals; for all
            // others the placeholder stays hidden.
            if (client_num == 177 || client_num == 2687)
            {
                // show the tuition and fee balances, totaled over the family and student transactions
                string ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                string StudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
                string Fees = SqlTableDefinitions.GetAYearTablename("Fees");
                string FeeAccounts = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
                ph_fee_tuition_balances.Visible = true;
                // Family-level rows in the "Fee" account: contact transactions joined to their fee
                // definition and account name, amounts in dollars. The StuContactRef join requires
                // the contact to have a RecordType 8 or 9 registration.
                DataTable fcFee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT c.FamRefNum, cft.StuRefNum , cast(IFNULL((cft.Amount)/100,0.00)as decimal(10,2)) AS FamilyBalance " +
                    "FROM " + tableClueYearContacts + " c " +
                    "JOIN " + tableClueYearStudentContactReg + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8,9) " +
                    "JOIN " + ContactFeeTransactions + " cft ON c.FamRefNum = cft.FamRefNum AND cft.IsBeenDeleted = 0 " +
                    "JOIN " + Fees + " f ON cft.TransactionType = f.FeeID " +
                    "JOIN " + FeeAccounts + " fa ON fa.AutoSequenceID = f.FeeAccountID " +
                    "WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Fee';");

                // Student-level rows in the "Fee" account for every student registered to this
                // contact with RecordType 8 or 9.
                DataTable fsFee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT c.FamRefNum, sft.StuRefNum , cast(IFNULL((sft.Amount)/100,0.00)as decimal(10,2)) AS StudentBalance " +
                    "FROM " + tableClueYearContacts + " c " +
                    "JOIN " + tableClueYearStudentContactReg + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8,9) " +
                    "JOIN " + StudentFeeTransactions + " sft ON scr.StuRefNum = sft.StuRefNum AND sft.IsBeenDeleted = 0 " +
                    "JOIN " + Fees + " f ON sft.TransactionType = f.FeeID " +
                    "JOIN " + FeeAccounts + " fa ON fa.AutoSequenceID = f.FeeAccountID " +
                    "WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Fee';");

                double dblFee = 0;
                if (fcFee.Rows.Count > 0)
                {
                    dblFee = Convert.ToDouble(fcFee.Compute("SUM(FamilyBalance)", ""));
                }
                double dblStuFee = 0;
                if (fsFee.Rows.Count > 0)
                {
                    dblStuFee = Convert.ToDouble(fsFee.Compute("SUM(StudentBalance)", ""));
                }
                // Fee total = family part + student part, e.g. -40.00 + -15.50 = -55.50, shown as
                // "$ -55.50" in red.
                dblFee = dblFee + dblStuFee;
                this.lbl_fee_balance_data.Text = "$ " + dblFee.ToString("N2");
                if (dblFee < 0)
                {
                    this.lbl_fee_balance_data.ForeColor = Color.Red;
                }
                else
                {
                    this.lbl_fee_balance_data.ForeColor = Color.Black;
                }

                // Same pair of queries as above, filtered on the "Tuition" fee account instead of
                // "Fee".
                DataTable fcTuitFee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT c.FamRefNum, cft.StuRefNum , cast(IFNULL((cft.Amount)/100,0.00)as decimal(10,2)) AS FamilyBalance " +
                    "FROM " + tableClueYearContacts + " c " +
                    "JOIN " + tableClueYearStudentContactReg + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) " +
                    "JOIN " + ContactFeeTransactions + " cft ON c.FamRefNum = cft.FamRefNum AND cft.IsBeenDeleted = 0 " +
                    "JOIN " + Fees + " f ON cft.TransactionType = f.FeeID " +
                    "JOIN " + FeeAccounts + " fa ON fa.AutoSequenceID = f.FeeAccountID " +
                    "WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Tuition';");

                DataTable fsTuitFee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT c.FamRefNum, sft.StuRefNum , cast(IFNULL((sft.Amount)/100,0.00)as decimal(10,2)) AS StudentBalance " +
                    "FROM " + tableClueYearContacts + " c " +
                    "JOIN " + tableClueYearStudentContactReg + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) " +
                    "JOIN " + StudentFeeTransactions + " sft ON scr.StuRefNum = sft.StuRefNum AND sft.IsBeenDeleted = 0 " +
                    "JOIN " + Fees + " f ON sft.TransactionType = f.FeeID " +
                    "JOIN " + FeeAccounts + " fa ON fa.AutoSequenceID = f.FeeAccountID " +
                    "WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Tuition';");
                // The tuition sums follow the same empty-table guard and red-for-negative rule as
                // the fee sums.
                double dblTuitFee = 0;
                if (fcTuitFee.Rows.Count > 0)
                {
                    dblTuitFee = Convert.ToDouble(fcTuitFee.Compute("SUM(FamilyBalance)", ""));
                }
                double dblStuTuitFee = 0;
                if (fsTuitFee.Rows.Count > 0)
                {
                    dblStuTuitFee = Convert.ToDouble(fsTuitFee.Compute("SUM(StudentBalance)", ""));
                }
                dblTuitFee = dblTuitFee + dblStuTuitFee;
                this.lbl_tuition_balance_data.Text = "$ " + dblTuitFee.ToString("N2");
                if (dblTuitFee < 0)
                {
                    this.lbl_tuition_balance_data.ForeColor = Color.Red;
                }
                else
                {
                    this.lbl_tuition_balance_data.ForeColor = Color.Black;
                }


            }

            // there seems to be a Rounding Error occuring on being pulled in--need to work around it.
            double suggestedPayment = Math.Round(Convert.ToDouble(Convert.ToInt32(dt.Rows[0]["SuggestedPayment"])) / 100, 2, MidpointRounding.AwayFromZero);
            // SuggestedPayment is stored in cents, so 1250 becomes 12.50 and shows as "$12.50";
            // btn_save_suggested_Click strips the "$" and multiplies back by 100.
            this.txt_suggested_payment.Text = "$" + (suggestedPayment).ToString("N2");

            // The student list is reloaded here too, so every caller of LoadContactInfo also gets
            // fresh student lists.
            LoadContactStudents();

            // Shows or hides the recurring-payment checkbox for this contact.
            LoadRecurringPaymentSetting();

        }
        else
        {
            // Clearing the labels keeps a previous contact's details from staying on screen when
            // the lookup finds nothing.
            this.lbl_contact_name.Text = "";
            this.lbl_address.Text = "";
            this.lbl_address2.Text = "";
            this.lbl_CSZ.Text = "";

            this.lbl_family_balance_data.Text = "";
        }

        // clear the contact search textbox, which makes it easy to type in a new search
        wc_contacts.Text = "";
        // Refreshes the header panel; callers that change the grid also refresh update_panel_main
        // themselves.
        update_panel_top.Update();
    }

    /// <summary>
    /// Changing between family and organization contacts discards the current contact so
    /// LoadContacts chooses the first one of the new type, then reloads every panel for it.
    /// </summary>
    protected void ddl_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Must be cleared before LoadContacts, which keeps any non-empty pFamRefNum rather than
        // choosing a new one.
        this.pFamRefNum = "";

        // LoadContacts sets pFamRefNum to the first contact of the new type, or "0" when there are
        // none.
        LoadContacts();

        // these have to be reloaded since LoadContacts set it to a new household
        // essentially setting the whole page back to item 0
        LoadContactInfo();
        LoadContactStudents();
        LoadStudentCourses();
        LoadCourseFees();

        // because Balance depends on IsBeenDeleted,
        //   we have to calculate it in code-behind instead of the database
        LoadContactFeeTransactionsAll(true);
        LoadContactFeeTransactionsFeesOnly();

        LoadPriorFeeTransactions();
    }

    /// <summary>
    /// Closes the charge dialog without saving; VisibleOnPageLoad must be reset or the dialog would
    /// reopen on the next render.
    /// </summary>
    protected void btn_close_charge_Click(object sender, EventArgs e)
    {
        // set the focus back to the contact search combo box
        wc_contacts.Focus();

        // The three dropdown handlers below set this to true to keep the dialog open across their
        // postbacks; closing resets it.
        WDB_Charge.VisibleOnPageLoad = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Changing the student reloads that student's courses and then the fees, since fee choices
    /// depend on both the building and the lunch status.
    /// </summary>
    protected void ddl_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentCourses();
        LoadCourseFees();

        // The dropdown postback would otherwise close the charge dialog, so it is forced visible
        // again and only its panel is refreshed.
        WDB_Charge.VisibleOnPageLoad = true;
        update_Charge_dlg.Update();
    }

    /// <summary>
    /// A new course changes which course fees are offered; "-" falls back to general fees.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCourseFees();

        WDB_Charge.VisibleOnPageLoad = true;
        update_Charge_dlg.Update();
    }

    /// <summary>
    /// Relabels the amount box: for MISC FEE (500) the amount is required; for a defined fee an
    /// entered amount overrides the fee's price in btn_ok_charge_Click.
    /// </summary>
    protected void ddl_fees_SelectedIndexChanged(object sender, EventArgs e)
    {
        // the first item is the misc fee, whose value is 500:
        if (ddl_fees.SelectedValue == "500")
        {
            lbl_misc_amount.Text = "Amount:";
        }
        else
        {
            lbl_misc_amount.Text = "Amount Override:";
        }

        WDB_Charge.VisibleOnPageLoad = true;
        update_Charge_dlg.Update();
    }

    /// <summary>
    /// Builds the list of this contact's charges that still have an unpaid remainder, for both the
    /// manual and online payment dialogs, and enables "pay selected fees" only when that list is
    /// non-empty.
    /// </summary>
    protected void LoadContactFeeTransactionsFeesOnly()
    {
        // Only the contact transaction and payment tables are read, so student-level charges never
        // appear in these lists.
        string tableSchoolYearTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tableSchoolYearFees = SqlTableDefinitions.GetAYearTablename("Fees");
        string tableSchoolYearPayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");

        string tableSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

        // Selects charges (type 499 and up) plus carryover rows (type 0) whose FeeStatus is 'I',
        // excluding deleted ones; Amount is divided by 100 here so the loop below works in
        // dollars.
        string qry = "SELECT " +
            "t.AutoSequenceID " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", s.LastName " +
            ", s.SuffixName " +
            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
            ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
            ", CONCAT(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y'), ' ' , CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType = 0 THEN 'Carryover from last year' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END, ' ' , CONCAT('$', CAST(FORMAT(t.Amount/100,2)AS CHAR))) AS TransactionText " +
            ", t.Amount / 100 AS Amount " +
            ", t.TransactionType " +
            "FROM " + tableSchoolYearTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +
            
            "LEFT JOIN " + tableSchoolYearFees + " f ON f.FeeID = t.TransactionType " +
            "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) " +
            "AND t.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "ORDER BY t.TransactionType, TransactionDateOrderBy ASC, AutoSequenceID ASC";

        // Charges are negative amounts, e.g. a 25.00 fee is stored as -2500 and arrives here as
        // -25.00.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        // Every non-deleted payment link for those charges; a charge may have several rows, one
        // per payment applied to it.
        qry = "SELECT " +
            "sfp.ChargeID, " +
            "t.TransactionType, " +
            "(sfp.PaymentAmount/100) AS PaymentAmountTotal " +
            "FROM " + tableSchoolYearTransactions + " t " +
            "JOIN " + tableSchoolYearPayments + " sfp ON t.AutoSequenceID = sfp.ChargeID " +
            "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) " +
            "AND t.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "AND sfp.IsBeenDeleted = 0";

        // Links are matched to charges in memory below through ChargeID = AutoSequenceID.
        DataTable dtPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        // A copy of the current culture's number format with CurrencyNegativePattern 1 ("-$n") so
        // negative remainders print as "-$20.00" rather than in parentheses.
        System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.ToString()).NumberFormat;
        nfi.CurrencyNegativePattern = 1;

        double Amount = 0;
        double PaymentAmountTotal = 0;
        // For each charge, adds the payments applied to it to the negative amount; a charge is
        // kept only if the result is still negative, and fully or over-paid charges are removed.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            double UnpaidBalance = 0;
            int autoSquenceID = Convert.ToInt32(dt.Rows[i]["AutoSequenceID"]);
            Amount = Convert.ToDouble(dt.Rows[i]["Amount"]);
            string transactionText = dt.Rows[i]["TransactionText"].ToString();
            string StudentName = dt.Rows[i]["FirstName"].ToString() + " " + dt.Rows[i]["MiddleName"].ToString() + " " + dt.Rows[i]["LastName"].ToString() + " " + dt.Rows[i]["SuffixName"].ToString();
            if (StudentName.Trim() != "")
            {
                StudentName = " - " + StudentName;
            }
            else
            {
                StudentName = "";
            }
            // DataTable.Select filter string; AutoSequenceID is an int, so the expression is a
            // plain numeric comparison.
            DataRow[] PaymentRows = dtPayments.Select("ChargeID = " + autoSquenceID.ToString());
            if (PaymentRows.Length > 0)
            {
                double PaymentSubtotal = 0;
                foreach (DataRow PaymentRow in PaymentRows)
                {
                    PaymentAmountTotal = Convert.ToDouble(PaymentRow["PaymentAmountTotal"]);
                    // After the last link this equals Amount plus all applied payments, e.g.
                    // -50.00 + 20.00 + 10.00 = -20.00, giving text like "... (-$20.00) - Student
                    // Name".
                    UnpaidBalance = PaymentSubtotal + PaymentAmountTotal + Amount;
                    PaymentSubtotal += PaymentAmountTotal;
                }
                // A zero or positive remainder means the charge is settled, so it is dropped from
                // the list.
                if (UnpaidBalance < 0)
                {
                    dt.Rows[i]["TransactionText"] = transactionText + " (" + UnpaidBalance.ToString("c", nfi) + ")" + StudentName;
                }
                else
                {
                    // Delete only marks the row; AcceptChanges below removes marked rows before
                    // binding, so the loop indexes stay valid while it runs.
                    dt.Rows[i].Delete();
                }
            }
            else
            {
                // Charges with no payments show their full amount; a non-negative amount is not a
                // charge and is dropped.
                if (Amount < 0)
                {
                    dt.Rows[i]["TransactionText"] = transactionText + " (" + Amount.ToString("c", nfi) + ")" + StudentName;
                }
                else
                {
                    dt.Rows[i].Delete();
                }
            }
        }
        // Commits the deletions so DataBind sees only unpaid charges.
        dt.AcceptChanges();

        lbox_fees.DataTextField = "TransactionText";
        lbox_fees.DataValueField = "AutoSequenceID";
        lbox_fees.DataSource = dt;
        lbox_fees.DataBind();

        // The online dialog's fee list shares the same rows and values (AutoSequenceID), which
        // BuildContactFeeJSON reads back.
        lbox_online_fees.DataTextField = "TransactionText";
        lbox_online_fees.DataValueField = "AutoSequenceID";
        lbox_online_fees.DataSource = dt;
        lbox_online_fees.DataBind();

        // With unpaid fees the payment dialog defaults to "F" (pay selected fees); with none it
        // forces "B" and disables the choice and the list.
        if (dt.Rows.Count > 0)
        {
            rbl_payment_type.Enabled = true;
            rbl_payment_type.SelectedValue = "F";
            lbox_fees.Enabled = true;
        }
        else
        {
            rbl_payment_type.Enabled = false;
            rbl_payment_type.SelectedValue = "B";
            lbox_fees.Enabled = false;
        }
    }

    /// <summary>
    /// Binds the main transaction grid from LoadContactFeeTransactions; pass false from
    /// NeedDataSource, where the grid binds itself, and true elsewhere to force an immediate
    /// rebind.
    /// </summary>
    protected void LoadContactFeeTransactionsAll(bool bindData)
    {

        DataTable dt = LoadContactFeeTransactions();

        // NOTE: we have the Deleted column hidden, but we still need to show it for administrators
        this.Rad_gv_main.Columns[(int)gv_contact_fee_transactions_columns.deletedColumn].Visible = fee_edit_allowed;

        // Setting DataSource without DataBind is what NeedDataSource expects; calling DataBind
        // there would bind twice.
        this.Rad_gv_main.DataSource = dt;
        if (bindData)
        {
            this.Rad_gv_main.DataBind();
        }

        // and finally update the update panel
        update_panel_main.Update();
    }

    /// <summary>
    /// Prepares the printable transaction grid for the chosen date range: copies the dates to the
    /// print labels, filters out deleted rows, binds, and triggers the browser print script.
    /// </summary>
    protected void LoadContactFeeTransactionsRange()
    {
        // set the labels to the new from to dates:
        lbl_FromDate_p.Text = txt_Trans_From.Text;
        lbl_ToDate_p.Text = txt_Trans_To.Text;

        // Dates are reformatted by the helper before being placed in the DataView filter.
        string from_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_Trans_From.Text);
        string to_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_Trans_To.Text);

        // Filters in memory on the full list returned by LoadContactFeeTransactions rather than
        // re-querying, so the printed rows keep the running balances computed over all
        // transactions.
        DataView view = new DataView(LoadContactFeeTransactions());
        // RowFilter uses DataView expression syntax, in which # ... # marks date literals.
        view.RowFilter = "TransactionDate >= #" + from_date + "# AND TransactionDate <= #" + to_date + "# AND IsBeenDeleted = 0";

        // The Deleted column is hidden on the printout even for editors, since deleted rows are
        // filtered out anyway.
        gv_Print.Columns[(int)gv_contact_fee_transactions_columns.deletedColumn].Visible = false;
        gv_Print.DataSource = view;
        gv_Print.DataBind();

        update_panel_print.Update();

        // use a Javascript call to setup the print options
        ScriptManager.RegisterStartupScript(update_panel_print, this.GetType(), "click", "Print()", true);
    }

    /// <summary>
    /// Fills the course dropdown with the distinct courses the selected student is scheduled in,
    /// always adding a "-" item with an empty value at the top.
    /// </summary>
    protected void LoadStudentCourses()
    {
        string tableSchoolYearScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tableBuildingAndSchoolYearCourses = "";

        long parsedStuRefNum;
        // An empty or "-" selection gives "", and the dropdown then holds only the "-" item.
        string stuRefNum = long.TryParse(ddl_students.SelectedValue, out parsedStuRefNum) ? parsedStuRefNum.ToString() : "";

        DataTable courses = new DataTable();

        // Courses live in a per-building table, so the table name depends on the login type as in
        // LoadCourseFees.
        if (stuRefNum != "")
        {
            // lookup the building number of the student so that we can find the Courses table for their building
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // District logins resolve the student's own building and pad it to three digits,
                // e.g. 12 becomes "012_" followed by the Courses table name.
                tableBuildingAndSchoolYearCourses = SqlTableDefinitions.GetAYearTablename("Courses");

                // now include padding:
                DataTable dt = Student.LoadStudentInfoByRefNum(stuRefNum);
                // Assumes LoadStudentInfoByRefNum returns at least one row for a student taken
                // from the dropdown.
                string buildingNum = dt.Rows[0]["DbBuildingNumber"].ToString();
                buildingNum = buildingNum.PadLeft(3, '0');

                tableBuildingAndSchoolYearCourses = buildingNum + "_" + tableBuildingAndSchoolYearCourses;
            }
            else
            {
                // A single-building login uses its own building's Courses table.
                tableBuildingAndSchoolYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            }


            // ScheduleGrades.Courses holds the course number; DISTINCT removes repeats when a
            // student has several schedule rows for one course.
            string qry = "SELECT DISTINCT c.CourseNum, c.CourseName " +
                "FROM " + tableSchoolYearScheduleGrades + " sg " +
                "JOIN " + tableBuildingAndSchoolYearCourses + " c ON c.CourseNum = sg.Courses " +
                "WHERE sg.StuRefNum = " + stuRefNum + ";";
            courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        }

        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNum";
        ddl_courses.DataSource = courses;
        ddl_courses.DataBind();

        // Index 0 is the "-" item whose empty value LoadCourseFees and btn_ok_charge_Click read as
        // "no course".
        ddl_courses.Items.Insert(0, new ListItem("-", ""));
    }

    /// <summary>
    /// Builds the full transaction history for the contact, with descriptions, fee names and a
    /// running balance, and returns it newest first; it also enables or disables the two print
    /// buttons.
    /// </summary>
    protected DataTable LoadContactFeeTransactions()
    {

        // custom table names:
        string tableSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string tableSchoolYearFeeTable = SqlTableDefinitions.GetAYearTablename("Fees");

        string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tableSchoolYearContactPayment = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string tableSchoolYearStudentTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tableSchoolYearStudentPayment = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        string tableClueYearFeeTransactionTypes = "static_feetransactiontypes";
        string tableClueYearStudentContactReg = "StuContactRef";

        //
        // this gets complicated because for transaction types 'Deposit', 'Refund' and 'Carryover',
        //   it could appear as either a student or contact transaction
        // it is also complicated because the transfers and tuition/fee transactions
        //   must show up on all family members records since they could conceivably
        //   make a payment through the contact, but process a payment through a payment screen tied to a student
        
        // Fee transaction types >= 500 are definitely contact transactions
        string qry = "";
        // Left empty for district logins until the per-row course-name lookup below fills it; set
        // once for single-building logins.
        string tableBuildingAndSchoolYearCourses = "";
        DataTable dt = new DataTable();
        // The two branches run the same five-part UNION and differ only in how CourseName is
        // found: district logins look it up per row in each transaction's building,
        // single-building logins join their own Courses table.
        if (Lic_Specs.LoggedIntoDistrict())
        {
             // Part 1: contact transactions of type 499 and up (charges and fee-type rows),
             // including deleted ones so the grid can show and undelete them. ChargeID comes from
             // a link where this row is the charge, or 0 when it has none.
             qry = "SELECT " +
            "t.AutoSequenceID " +
            ", 'Contact' AS TransactionTable " +
            ", t.StuRefNum " +
            ", s.DBbuildingNumber " +
            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
            ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime " +
            ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
            ", CAST(t.Amount AS Decimal) AS Amount " +
            ", t.TransactionType " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", x.FeeTransactionTypeDescription AS TransactionTypeDescription " +
            ", SPACE(24) AS Charge " +
            ", '' AS FeeStatus " +
            ", t.IsBeenDeleted " +
            ", t.CheckNumber " +
            ", t.Username " +
            ", t.Comment " +
            ", t.CourseNum " +
            ", '' AS CourseName " +
            ", DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate " +
            ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", 0.0 AS Balance " +

            ", IFNULL(cfp.ChargeID, 0) AS ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +
            
            "LEFT JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 " +

            
            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType " +
            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.TransactionType >= 499 ";

            // UNION requires every part to return the same columns in the same order, so a column
            // added to one SELECT must be added to all five, in both branches.
            qry += " UNION ";

            // Contact payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // do not match below here.
            // These should come as deposit, carryover, refund, check, cash or CC ('type payment') and should have no ChargeID
            // and should match the above '> 499' query
            // These should be in addition to queries above filtering on '< 499'
            //   which would pull the records that were applied off (i.e. payments have associated chargeIDs).
            // Switching strategy to just pull everything in and iterate through it once in c#
            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Contact' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(t.Amount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "x.FeeTransactionTypeDescription AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "t.FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "t.Comment , " +
            "t.CourseNum , " +
            "'' AS CourseName , " +
            "DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , " +
            "DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
            "0.0 AS Balance , " +
            "0 AS ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +

            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType AND cfp.IsBeenDeleted = 0 " +
            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.TransactionType IN (0, 1, 21, 22, 23) ";  // 0 carryover   - happens to be an unique transaction type 0 for contact vs student, so we could do the same test in student transaction table, if 0 existed there

            // Part 3 emits one row per payment link, tagged FeeStatus 'Z', with Amount set to the
            // linked portion and ChargeID pointing at the charge it paid.
            qry += " UNION ";

            // Contact payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // These are the chargeIDs for the payments associated with the postive feeId transactions
            //   i.e. make sure we pull the payments from the ContactFeePayments table, not the ContactFeeTransactions table

            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Contact' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(cfp.PaymentAmount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "'' AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "'Z' AS FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "'' AS Comment , " +
            "'' AS CourseNum , " +
            "'' AS CourseName , " +
            "'' AS FeeDueDate , " +
            "'' AS UpdateDate , " +
            "0.0 AS Balance , " +
            "cfp.ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +

            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "AND cfp.IsBeenDeleted = 0 ";

            // Part 4: student transactions for every student registered to this contact under the
            // Tuition_and_Fees relationship; FeeStatus is kept only for types 0, 21, 22, 23, 1 and
            // 2 and blanked for all others.
            qry += " UNION ";

            // Fee transaction types < 499 could be student or contact transactions
            qry += "SELECT " +
            "t.AutoSequenceID " +
            ", 'Student' AS TransactionTable " +
            ", t.StuRefNum " +
            ", s.DBbuildingNumber " +
            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
            ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime " +
            ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
            ", CAST(t.Amount AS Decimal) AS Amount " +
            ", t.TransactionType " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", x.FeeTransactionTypeDescription AS TransactionTypeDescription " +
            ", SPACE(24) AS Charge " +
            ", CASE WHEN t.TransactionType IN (0, 21, 22, 23, 1, 2) THEN t.FeeStatus ELSE '' END AS FeeStatus " +
            ", t.IsBeenDeleted " +
            ", t.CheckNumber " +
            ", t.Username " +
            ", t.Comment " +
            ", t.CourseNum " +
            ", '' AS CourseName " +
            ", DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate " +
            ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", 0.0 AS Balance " +
            ", IFNULL(cfp.ChargeID, 0) AS ChargeID " +
            "FROM " + tableSchoolYearStudentTransactions + " t " +
            "JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +
            "JOIN " + tableClueYearStudentContactReg + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
            
            "LEFT JOIN " + tableSchoolYearStudentPayment + " cfp ON t.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 " +
            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType " +
            "WHERE scr.FamRefNum = " + pFamRefNum + " ";

            // Part 5 mirrors part 3 for student payment links; the trailing ORDER BY sorts the
            // whole UNION by date, then type descending, id, ChargeID descending, FeeStatus
            // descending and amount.
            qry += " UNION ";

            // Student payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // These are the chargeIDs for the payments associated with the postive feeId transactions
            //   i.e. make sure we pull the payments from the StudentFeePayments table, not the StudentFeeTransactions table
            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Student' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(cfp.PaymentAmount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "'' AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "'Z' AS FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "'' AS Comment , " +
            "'' AS CourseNum , " +
            "'' AS CourseName , " +
            "'' AS FeeDueDate , " +
            "'' AS UpdateDate , " +
            "0.0 AS Balance , " +
            "cfp.ChargeID " +
            "FROM " + tableSchoolYearStudentTransactions + " t " +
            "JOIN " + tableSchoolYearStudentPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +
            "JOIN " + tableClueYearStudentContactReg + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
            "WHERE scr.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "AND cfp.IsBeenDeleted = 0 " +
            "ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
            // Amounts in the result are still in cents; the loop further down converts them to
            // dollars.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

            // load course names from the Courses table of each transaction's building:
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Payment-link rows ('Z') carry an empty CourseNum and are skipped, as are rows
                // without a course.
                string courseNum = dt.Rows[i]["CourseNum"].ToString();
                string feeStatus = dt.Rows[i]["FeeStatus"].ToString();
                // A separate query per row reads the course name from the building recorded on
                // that transaction.
                if (courseNum != "" && feeStatus != "Z")
                {
                    string buildingNum = dt.Rows[i]["DBbuildingNumber"].ToString();
                    // Rows whose building number is 0, such as the constant 0 in the payment
                    // parts, get no course lookup.
                    if (Convert.ToInt32(buildingNum) > 0)
                    {
                        buildingNum = buildingNum.PadLeft(3, '0');
                        tableBuildingAndSchoolYearCourses = SqlTableDefinitions.GetAYearTablename("Courses");
                        tableBuildingAndSchoolYearCourses = buildingNum + "_" + tableBuildingAndSchoolYearCourses;

                        // When the course is not found the CourseName column keeps its empty
                        // string.
                        DataTable dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseName FROM " + tableBuildingAndSchoolYearCourses + " WHERE CourseNum = " + courseNum + ";");

                        string courseName = "";
                        if (dtCourses.Rows.Count > 0)
                        {
                            courseName = dtCourses.Rows[0]["CourseName"].ToString();
                        }
                        if (courseName != "")
                        {
                            dt.Rows[i]["CourseName"] = courseName;
                        }
                    }
                }
            }
        }
        else
        {
            // Single-building logins join CourseName directly from their own building's Courses
            // table in parts 1 and 4.
            tableBuildingAndSchoolYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            // Same five-part structure and column order as the district branch above.
            qry = "SELECT " +
            "t.AutoSequenceID " +
            ", 'Contact' AS TransactionTable " +
            ", t.StuRefNum " +
            ", s.DBbuildingNumber " +
            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
            ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime " +
            ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
            ", CAST(t.Amount AS Decimal) AS Amount " +
            ", t.TransactionType " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", x.FeeTransactionTypeDescription AS TransactionTypeDescription " +
            ", SPACE(24) AS Charge " +
            ", '' AS FeeStatus " +
            ", t.IsBeenDeleted " +
            ", t.CheckNumber " +
            ", t.Username " +
            ", t.Comment " +
            ", t.CourseNum " +
            ", crs.CourseName " +
            ", DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate " +
            ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", 0.0 AS Balance " +

            ", IFNULL(cfp.ChargeID, 0) AS ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +

            "LEFT JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 " + 
            "LEFT JOIN " + tableBuildingAndSchoolYearCourses + " crs ON crs.CourseNum = t.CourseNum " +
            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType " +
            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.TransactionType >= 499 ";

            qry += " UNION ";

            // Contact payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // do not match below here.
            // These should come as deposit, carryover, refund, check, cash or CC ('type payment') and should have no ChargeID
            // and should match the above '> 499' query
            // These should be in addition to queries above filtering on '< 499'
            //   which would pull the records that were applied off (i.e. payments have associated chargeIDs).
            // Switching strategy to just pull everything in and iterate through it once in c#
            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Contact' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(t.Amount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "x.FeeTransactionTypeDescription AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "t.FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "t.Comment , " +
            "t.CourseNum , " +
            "'' AS CourseName , " +
            "DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , " +
            "DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
            "0.0 AS Balance , " +
            "0 AS ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +
            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType AND cfp.IsBeenDeleted = 0 " +
            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.TransactionType IN (0, 1, 21, 22, 23) ";  // 0 carryover   - happens to be an unique transaction type 0 for contact vs student, so we could do the same test in student transaction table, if 0 existed there

            qry += " UNION ";

            // Contact payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // These are the chargeIDs for the payments associated with the postive feeId transactions
            //   i.e. make sure we pull the payments from the ContactFeePayments table, not the ContactFeeTransactions table

            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Contact' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(cfp.PaymentAmount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "'' AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "'Z' AS FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "'' AS Comment , " +
            "'' AS CourseNum , " +
            "'' AS CourseName , " +
            "'' AS FeeDueDate , " +
            "'' AS UpdateDate , " +
            "0.0 AS Balance , " +
            "cfp.ChargeID " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "JOIN " + tableSchoolYearContactPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +
            "WHERE t.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "AND cfp.IsBeenDeleted = 0 ";

            qry += " UNION ";

            // Fee transaction types < 499 could be student or contact transactions
            qry += "SELECT " +
            "t.AutoSequenceID " +
            ", 'Student' AS TransactionTable " +
            ", t.StuRefNum " +
            ", s.DBbuildingNumber " +
            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
            ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime " +
            ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
            ", CAST(t.Amount AS Decimal) AS Amount " +
            ", t.TransactionType " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", x.FeeTransactionTypeDescription AS TransactionTypeDescription " +
            ", SPACE(24) AS Charge " +
            ", CASE WHEN t.TransactionType IN (0, 21, 22, 23, 1, 2) THEN t.FeeStatus ELSE '' END AS FeeStatus " +
            ", t.IsBeenDeleted " +
            ", t.CheckNumber " +
            ", t.Username " +
            ", t.Comment " +
            ", t.CourseNum " +
            ", crs.CourseName " +
            ", DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate " +
            ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", 0.0 AS Balance " +
            ", IFNULL(cfp.ChargeID, 0) AS ChargeID " +
            "FROM " + tableSchoolYearStudentTransactions + " t " +
            "JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +
            "JOIN " + tableClueYearStudentContactReg + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
            
            "LEFT JOIN " + tableBuildingAndSchoolYearCourses + " crs ON crs.CourseNum = t.CourseNum " +
            "LEFT JOIN " + tableSchoolYearStudentPayment + " cfp ON t.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 " +
            "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType " +
            "WHERE scr.FamRefNum = " + pFamRefNum + " ";

            qry += " UNION ";

            // Student payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
            // These are the chargeIDs for the payments associated with the postive feeId transactions
            //   i.e. make sure we pull the payments from the StudentFeePayments table, not the StudentFeeTransactions table
            qry += "SELECT " +
            "t.AutoSequenceID , " +
            "'Student' AS TransactionTable , " +
            "t.StuRefNum , " +
            "0 AS DBbuildingNumber , " +
            "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
            "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
            "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
            "CAST(cfp.PaymentAmount AS Decimal) AS Amount , " +
            "t.TransactionType , " +
            "'' AS StudentName , " +
            "'' AS TransactionTypeDescription , " +
            "SPACE(24) AS Charge , " +
            "'Z' AS FeeStatus , " +
            "t.IsBeenDeleted , " +
            "t.CheckNumber , " +
            "t.Username , " +
            "'' AS Comment , " +
            "'' AS CourseNum , " +
            "'' AS CourseName , " +
            "'' AS FeeDueDate , " +
            "'' AS UpdateDate , " +
            "0.0 AS Balance , " +
            "cfp.ChargeID " +
            "FROM " + tableSchoolYearStudentTransactions + " t " +
            "JOIN " + tableSchoolYearStudentPayment + " cfp ON t.AutoSequenceID = cfp.PaymentID " +
            "JOIN " + tableClueYearStudentContactReg + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
            "WHERE scr.FamRefNum = " + pFamRefNum + " " +
            "AND t.IsBeenDeleted = 0 " +
            "AND cfp.IsBeenDeleted = 0 " +
            "ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
            // The same ORDER BY as the district branch applies to this UNION.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        }

        // Clone copies only the schema, so IsBeenDeleted can be retyped as Boolean before any rows
        // are imported; ImportRow then converts the stored 0/1 values so the grid's checkbox binds
        // to a real bool.
        DataTable dt_temp = dt.Clone();
        // A column's DataType can be changed only while the table is empty, which is why the clone
        // is retyped before ImportRow.
        dt_temp.Columns["IsBeenDeleted"].DataType = typeof(Boolean);
        foreach (DataRow dr in dt.Rows)
        {
            dt_temp.ImportRow(dr);
        }
        
        // Fee names for this contact's charges and 'I' carryovers, keyed by AutoSequenceID; 499,
        // 500 and 0 get fixed names, and a higher type with no Fees row shows "(Missing Fee
        // Definition)".
        DataTable dtFees = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, t.TransactionType  AS FeeID " +
            ", CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType = 0 THEN 'Carryover from last year' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END AS FeeName " +
            "FROM " + tableSchoolYearContactTransactions + " t " +
            "LEFT JOIN " + tableSchoolYearFeeTable + " f ON t.TransactionType = f.FeeID " +
            "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) " +
            "AND t.FamRefNum = " + pFamRefNum + ";");

        //
        // now we go calculate the running-balance:
        int total = 0;
        // Walks the rows oldest first, fills Charge and description text, converts cents to
        // dollars and stores the running balance after each row.
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            int autoSequenceID = Convert.ToInt32(dt_temp.Rows[i]["AutoSequenceID"]);
            int amount = Convert.ToInt32(dt_temp.Rows[i]["Amount"]);
            string transactionDate = dt_temp.Rows[i]["TransactionDate"].ToString();
            int chargeID = Convert.ToInt32(dt_temp.Rows[i]["ChargeID"]);

            // 'Z' marks payment-link rows, which are excluded from the balance because the payment
            // transaction itself is already counted.
            string FeeStatus = dt_temp.Rows[i]["FeeStatus"].ToString();

            // get transaction text:
            DataRow[] dr = dtFees.Select("AutoSequenceID = " + autoSequenceID.ToString());
            // Looks up the row's own fee name. dtFees holds contact transactions only, so a row
            // whose id is not found there keeps its 24-space Charge placeholder.
            if (dr.Length > 0)
            {
                string charge = dr[0]["FeeName"].ToString();
                dt_temp.Rows[i]["Charge"] = charge;
            }
            // get reverse transaction text (for example, the "--> Deposit ..." part):
            string reverseTransactionText = "";
            // For a row linked to a charge, the charge's fee name is passed to BuildDepositLabel
            // so a payment can name what it paid.
            if (chargeID > 0)
            {
                DataRow[] dr2 = dtFees.Select("AutoSequenceID = " + chargeID.ToString());
                if (dr2.Length > 0)
                {
                    reverseTransactionText = dr2[0]["FeeName"].ToString();
                }
            }
            // IsBeenDeleted is already Boolean here because of the retyped clone.
            int t_transType = Convert.ToInt32(dt_temp.Rows[i]["TransactionType"]);
            string checkNumber = dt_temp.Rows[i]["CheckNumber"].ToString();
            bool isBeenDeleted = Convert.ToBoolean(dt_temp.Rows[i]["IsBeenDeleted"]);
            // Types 0, 21, 22 and 23 get a composed label from BuildDepositLabel using the sign of
            // the amount, the status, check number and linked fee name.
            switch (t_transType)
            {
                case 0:
                case 21:
                case 22:
                case 23:
                    // carryover, deposit, payment, refund:
                    dt_temp.Rows[i]["TransactionTypeDescription"] = GardeNix.Fees.BuildDepositLabel(false, t_transType, (amount < 0), FeeStatus, checkNumber, reverseTransactionText, isBeenDeleted);
                    break;
                // Types 1 to 20 and 24 to 498 keep the description joined from
                // static_feetransactiontypes.
                default:
                    // normal payments and charges:
                    if (t_transType >= 499)    // if type >= 499 then it is a CONTACT transaction - considered normal payment
                    {
                        // Contact rows of 499 and above are labelled by sign: zero or negative is
                        // a "Charge", positive is a "Payment".
                        dt_temp.Rows[i]["TransactionTypeDescription"] = (amount <= 0 ? "Charge" : "Payment");
                    }
                    break;
            }

            // no more decimal errors:
            double a = Math.Round(Convert.ToDouble(amount) / 100, 2, MidpointRounding.AwayFromZero);
            // Writes dollars back into Amount, e.g. -2550 becomes -25.50; AwayFromZero only
            // affects exact halves.
            dt_temp.Rows[i]["Amount"] = a;
            // compute the balance:
            if (isBeenDeleted == false && FeeStatus != "Z")
            {
                // The running total stays in integer cents to avoid floating-point drift, and only
                // active, non-link rows change it.
                total = total + amount;

            }

            // Every row gets the balance after itself. Example: charge -5000, deposit +3000, its
            // link row +3000 gives -50.00, -20.00, -20.00.
            double t = Math.Round(Convert.ToDouble(total) / 100, 2, MidpointRounding.AwayFromZero);
            dt_temp.Rows[i]["Balance"] = t;
        }

        //
        // reverse the table AFTER having done the running-balance addition code above:
        DataTable dt2 = dt_temp.Clone();
        // The balance needs oldest-first order, but the grid shows newest first, so the rows are
        // copied in reverse only after the totals are done.
        for (int i = dt_temp.Rows.Count - 1; i >= 0; i--)
        {
            dt2.ImportRow(dt_temp.Rows[i]);
        }

        // With no transactions there is nothing to print, so both print buttons are disabled.
        if(dt2.Rows.Count > 0)
        {
            this.btn_print.Enabled = true;
            this.btn_print_notice.Enabled = true;
        }
        else
        {
            this.btn_print.Enabled = false;
            this.btn_print_notice.Enabled = false;
        }
  
        // Callers bind this table to the main grid or filter it for printing.
        return dt2;
    }

    /// <summary>
    /// Ensures a contact is selected: keeps the current one if pFamRefNum is set, else takes the
    /// first contact of the chosen type, or sets "0" and disables the action buttons when there are
    /// none; always syncs the combo box.
    /// </summary>
    protected void LoadContacts()
    {
        // if we're already showing a contact, keep it;
        //   otherwise, set to the first contact, so we have something to show
        
        if (pFamRefNum.Length > 0)
        {
            btn_next_contact.Enabled = true;
            btn_previous_contact.Enabled = true;
            this.btn_save_suggested.Enabled = true;
            this.txt_suggested_payment.Enabled = true;
            btn_charge.Enabled = true;
            this.btn_payment.Enabled = true;
            this.btn_refund.Enabled = true;
            this.btn_print_notice.Enabled = true;

        }
        else
        {
            // The full list is loaded, not a search, so the first row decides the default contact;
            // types other than "8" and "9" yield no rows.
            string feescontacttype = ddl_type.SelectedValue;
            DataTable dt = new DataTable();
            if (feescontacttype == "8")
            {
                dt = GardeNix.Fees.LoadFeeContacts();
            }
            else
            if (feescontacttype == "9")
            {
                dt = GardeNix.Fees.LoadFeeOrganizationContacts();
            }

            // Enables navigation, suggested payment and the action buttons only when a contact
            // exists; Page_Load may later disable charge, payment and refund again based on the
            // carryover state.
            if (dt.Rows.Count > 0)
            {
                this.pFamRefNum = dt.Rows[0]["FamRefNum"].ToString();
                btn_next_contact.Enabled = true;
                btn_previous_contact.Enabled = true;
                this.btn_save_suggested.Enabled = true;
                this.txt_suggested_payment.Enabled = true;
                btn_charge.Enabled = true;
                this.btn_payment.Enabled = true;
                this.btn_refund.Enabled = true;
                this.btn_print_notice.Enabled = true;

            }
            else
            {
                // "0" keeps later SQL syntactically valid while matching no contact, so the header
                // and grids come back empty.
                this.pFamRefNum = "0";
                btn_next_contact.Enabled = false;
                btn_previous_contact.Enabled = false;
                this.btn_save_suggested.Enabled = false;
                this.txt_suggested_payment.Enabled = false;
                btn_charge.Enabled = false;
                this.btn_payment.Enabled = false;
                this.btn_refund.Enabled = false;
                this.btn_print_notice.Enabled = false;
            }
        }
        // set the combo box to the pFamRefNum before returning:
        this.wc_contacts.SelectedValue = pFamRefNum;
    }

    /// <summary>
    /// Binds two student lists for the contact: the listbox of names with grades, and the charge
    /// dialog's dropdown, whose text depends on the user's sensitive-data privilege.
    /// </summary>
    protected void LoadContactStudents()
    {
        //
        // custom table names:
        string tableSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableClueYearStudentContactReg = "StuContactRef";
        string tableClueYearKindergartenGroups = "static_kindergartengroups";
        string tableSchoolYearStudentsLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string feescontacttype = ddl_type.SelectedValue;
        string qry = "";
        string qry_init = "";
        string buildingNum = "";
        // Outside a district login only students in the current building are listed; the filter is
        // appended to every query below.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            //Show only students in the current building
            buildingNum = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // Family contacts ("8") use the Tuition_and_Fees relationship; any other type uses
        // OrgCtnReg_Tuition.
        if (feescontacttype == "8")
        {
            qry = "SELECT " +
                "s.StuRefNum" +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                ", CONCAT(CASE WHEN s.IsMember = 0 THEN '*' ELSE '' END, s.LastName, ', ', s.FirstName, ' - Gr ', CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS StudentNameGr " +
                "FROM " + tableSchoolYearStudents + " s " +
                "JOIN " + tableClueYearStudentContactReg + " scf ON s.StuRefNum = scf.StuRefNum " +
                "LEFT JOIN " + tableClueYearKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                "WHERE s.LastName <> '' " +
                "AND s.FirstName <> '' " +
                "AND scf.FamRefNum = " + pFamRefNum + " " +
                "AND scf.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
                  buildingNum +
                  "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC";

            // Alternative text for the dropdown: name followed by Paid, Reduced or Free from the
            // lunch table, with Paid when there is no lunch row. A leading '*' marks IsMember = 0.
            qry_init = "SELECT s.StuRefNum" +
            ", CONCAT(CASE WHEN s.IsMember = 0 THEN '*' ELSE '' END, s.LastName, ', ', s.FirstName, ' - ', CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS StudentName " +
            "FROM " + tableSchoolYearStudents + " s " +
            "JOIN " + tableClueYearStudentContactReg + " scf ON s.StuRefNum = scf.StuRefNum " +
            "LEFT JOIN " + tableSchoolYearStudentsLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
            "LEFT JOIN " + tableClueYearKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE s.LastName <> '' " +
            "AND s.FirstName <> '' " +
            "AND scf.FamRefNum = " + pFamRefNum + " " +
            "AND scf.RecordType = " + PrireTia.StuContactRelationships.StuCtnReg_Tuition_and_Fees + " " +
            buildingNum +
            "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC";

        }
        else
        {
            // Organization version of the same two queries, differing only in the relationship
            // type (and an extra Grade column in the main query).
            qry = "SELECT " +
            "s.StuRefNum" +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", CONCAT(CASE WHEN s.IsMember = 0 THEN '*' ELSE '' END, s.LastName, ', ', s.FirstName, ' - Gr ', CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS StudentNameGr " +
            ", s.Grade " +
            "FROM " + tableSchoolYearStudents + " s " +
            "JOIN " + tableClueYearStudentContactReg + " scf ON s.StuRefNum = scf.StuRefNum " +
            "LEFT JOIN " + tableClueYearKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE s.LastName <> '' " +
            "AND s.FirstName <> '' " +
            "AND scf.FamRefNum = " + pFamRefNum + " " +
            "AND scf.RecordType = " + PrireTia.StuContactRelationships.OrgCtnReg_Tuition + " " +
             buildingNum +
            "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC";

            qry_init = "SELECT s.StuRefNum" +
            ", CONCAT(CASE WHEN s.IsMember = 0 THEN '*' ELSE '' END, s.LastName, ', ', s.FirstName, ' - ', CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS StudentName " +
            "FROM " + tableSchoolYearStudents + " s " +
            "JOIN " + tableClueYearStudentContactReg + " scf ON s.StuRefNum = scf.StuRefNum " +
            "LEFT JOIN " + tableSchoolYearStudentsLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
            "LEFT JOIN " + tableClueYearKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE s.LastName <> '' " +
            "AND s.FirstName <> '' " +
            "AND scf.FamRefNum = " + pFamRefNum + " " +
            "AND scf.RecordType = " + PrireTia.StuContactRelationships.OrgCtnReg_Tuition + " " +
            buildingNum +
            "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC";
        }
        // Grade 0 shows the kindergarten group description and grade 98 shows "Adult" in
        // StudentNameGr.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        // The listbox always uses StudentNameGr from the main query.
        this.lbox_students.DataTextField = "StudentNameGr";
        this.lbox_students.DataValueField = "StuRefNum";
        this.lbox_students.DataSource = dt;
        this.lbox_students.DataBind();

        // Both data sources expose StudentName and StuRefNum, so the same field bindings serve
        // either query.
        this.ddl_students.DataTextField = "StudentName";
        this.ddl_students.DataValueField = "StuRefNum";

        // restrict the charge student list to only folks with appropriate privs
        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ddl_students.DataSource = dt;
        }
        else
        {
            // Users whose SensitivePriv is not 3 get the query whose StudentName includes the
            // lunch-status word; those with 3 get the plain "Last, First" names.
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry_init);
            ddl_students.DataSource = dt2;
        }
        ddl_students.DataBind();
        // A single student is left preselected; otherwise "-" is added, which btn_ok_charge_Click
        // rejects and LoadCourseFees reads as no student.
        if (dt.Rows.Count != 1)
        {
            ddl_students.Items.Insert(0, new ListItem("-", ""));
        }
    }

    /// <summary>
    /// The grid requests data when paging, sorting or rebinding; the source is set without DataBind
    /// because the grid binds itself after this event.
    /// </summary>
    protected void Rad_gv_main_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        LoadContactFeeTransactionsAll(false);
    }

    /// <summary>
    /// Toggles the soft-delete flag of one grid row and of its payment links, then reloads every
    /// panel so balances and lists reflect the change.
    /// </summary>
    protected void Rad_gv_main_RowDeleting(GridDataItem row)
    {
        // custom table names:
        string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tableSchoolYearContactPayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string tableSchoolYearStudentTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tableSchoolYearStudentPayments = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // The acting user is stamped on the transaction together with NOW().
        string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

        // NOTE: the the "deleted" checkbox state is already "new" even when the "delete" button
        //   is clicked, so we have to flip the if-statements to avoid making the change in the wrong direction.
        //   We feel it's less confusing to the end-user to show an immediate check when they click delete, etc.
        bool chk_deleted_state = ((CheckBox)row.FindControl("cb_deleted")).Checked;
        // The row's type code, amount, id and source table are read from hidden controls in the
        // grid template.
        int feetype = Convert.ToInt32(((TextBox)row.FindControl("txt_transaction_type_code")).Text);
        double amount = Convert.ToDouble(((Label)row.FindControl("lbl_amount_number")).Text);
        string sequenceID = Convert.ToInt32(((TextBox)row.FindControl("txt_sequence_id")).Text).ToString();
        string transTransDateTime = ((Label)row.FindControl("lbl_transaction_date_time")).Text;
        string transTable = ((TextBox)row.FindControl("txt_transaction_table")).Text;
        string qry = "";

        // An unchecked box marks the row deleted; a checked box restores it, so the same command
        // both deletes and undeletes.
        if (!chk_deleted_state)
        {
            // Contact transactions are also matched on FamRefNum; student transactions are matched
            // on AutoSequenceID alone.
            if (transTable == "Contact")
            {
                qry = "UPDATE " + tableSchoolYearContactTransactions + " SET IsBeenDeleted = 1, Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID + " AND FamRefNum = " + pFamRefNum + ";";

                // zero fees (= deposits and payable fees) have associated payments:
                if (feetype == 0)
                {
                    // delete the link between the deposit and the payment/fee
                    qry = qry + "UPDATE " + tableSchoolYearContactPayments + " SET IsBeenDeleted = 1 WHERE PaymentID = " + sequenceID + ";";
                }
                // negative fees (i.e. tuition) have associated payments:
                if (feetype >= 500)
                {
                    // delete the link between the charge and the fee/payment
                    qry = qry + "UPDATE " + tableSchoolYearContactPayments + " SET IsBeenDeleted = 1 WHERE ChargeID = " + sequenceID + ";";
                }
            }
            else
            {
                // For type 0 the row is a payment, so its links are matched by PaymentID; for
                // types of 500 and up it is a charge, so its links are matched by ChargeID; other
                // types change no links.
                qry = "UPDATE " + tableSchoolYearStudentTransactions + " SET IsBeenDeleted = 1, Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID + ";";

                // zero fees (= deposits and payable fees) have associated payments:
                if (feetype == 0)
                {
                    // delete the link between the deposit and the payment/fee
                    qry = qry + "UPDATE " + tableSchoolYearStudentPayments + " SET IsBeenDeleted = 1 WHERE PaymentID = " + sequenceID + ";";
                }
                // negative fees (i.e. tuition) have associated payments:
                if (feetype >= 500)
                {
                    // delete the link between the charge and the fee/payment
                    qry = qry + "UPDATE " + tableSchoolYearStudentPayments + " SET IsBeenDeleted = 1 WHERE ChargeID = " + sequenceID + ";";
                }
            }
        }
        else
        {
            // Restore path: same statements with IsBeenDeleted = 0.
            if (transTable == "Contact")
            {
                qry = "UPDATE " + tableSchoolYearContactTransactions + " SET IsBeenDeleted = 0, Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID + " AND FamRefNum = " + pFamRefNum + ";";

                // zero fees (= deposits and payable fees) have associated payments:
                if (feetype == 0)
                {
                    // undelete the link between the deposit and the payment
                    qry = qry + "UPDATE " + tableSchoolYearContactPayments + " SET IsBeenDeleted = 0 WHERE PaymentID = " + sequenceID + ";";
                }
                // negative fees (i.e. tuition) have associated payments:
                if (feetype >= 500)
                {
                    // undelete the link between the charge and the fee/payment
                    qry = qry + "UPDATE " + tableSchoolYearContactPayments + " SET IsBeenDeleted = 0 WHERE ChargeID = " + sequenceID + ";";
                }
            }
            else
            {
                qry = "UPDATE " + tableSchoolYearStudentTransactions + " SET IsBeenDeleted = 0, Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID + ";";

                // zero fees (= deposits and payable fees) have associated payments:
                if (feetype == 0)
                {
                    // undelete the link between the deposit and the payment
                    qry = qry + "UPDATE " + tableSchoolYearStudentPayments + " SET IsBeenDeleted = 0 WHERE PaymentID = " + sequenceID + ";";
                }
                // negative fees (i.e. tuition) have associated payments:
                if (feetype >= 500)
                {
                    // undelete the link between the charge and the fee/payment
                    qry = qry + "UPDATE " + tableSchoolYearStudentPayments + " SET IsBeenDeleted = 0 WHERE ChargeID = " + sequenceID + ";";
                }
            }
        }
        // The statements are joined with semicolons and run together as one transaction.
        if (qry != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(qry);
        }

        // now reload the contact info, which will reload all fee transactions and update the balance
        LoadContactInfo();
        // Each reload depends on the one before it, as in Page_Load.
        LoadContactStudents();
        LoadStudentCourses();
        LoadCourseFees();
        LoadContactFeeTransactionsAll(true);
        LoadContactFeeTransactionsFeesOnly();

        update_panel_top.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Saves an edited comment on one transaction, stamping user and time, then reloads the page
    /// panels.
    /// </summary>
    protected void Rad_gv_main_RowUpdating(GridEditFormItem row)
    {
        // get the changed comment and save it
        string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tableSchoolYearStudentTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

        int sequenceID = Convert.ToInt32(((TextBox)row.FindControl("txt_sequence_id")).Text);
        // StringCleaner is applied to the comment before it is placed inside single quotes in the
        // UPDATE.
        string comment = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_comment")).Text);
        string transTable = ((TextBox)row.FindControl("txt_transaction_table")).Text;

        string qry = "";

        // The hidden TransactionTable column ('Contact' or 'Student') selects which table to
        // update.
        if (transTable == "Contact")
        {
            qry = "UPDATE " + tableSchoolYearContactTransactions + " SET Comment = '" + comment + "', Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID.ToString() + " AND FamRefNum = " + pFamRefNum + ";";
        }
        else
        {
            qry = "UPDATE " + tableSchoolYearStudentTransactions + " SET Comment = '" + comment + "', Username = '" + username + "', UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID.ToString() + ";";
        }

        if (qry != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(qry);
        }

        // now reload the contact info, which will reload all fee transactions and update the balance
        LoadContactInfo();
        // Same reload chain as after a delete.
        LoadContactStudents();
        LoadStudentCourses();
        LoadCourseFees();
        LoadContactFeeTransactionsAll(true);
        LoadContactFeeTransactionsFeesOnly();

        update_panel_top.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Applies per-row display rules to the main grid: red negatives, a greyed look for deleted
    /// rows, and which of delete, edit, receipt and email are offered for each transaction kind.
    /// </summary>
    protected void Rad_gv_main_OnItemBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            LinkButton lb_delete = (LinkButton)item.FindControl("lb_delete");
            LinkButton lb_edit = (LinkButton)item.FindControl("lb_edit");
            LinkButton lb_receipt = (LinkButton)item.FindControl("lb_receipt");
            ImageButton img_email_charge = (ImageButton)item.FindControl("img_Email_Charge");
            // The email icon starts hidden and is shown only for unpaid active charges further
            // down.
            img_email_charge.Visible = false;
            Label lbl_student_name = (Label)item.FindControl("lbl_student_name");
            Label lbl_charge = (Label)item.FindControl("lbl_charge");
            Label lbl_due_date = (Label)item.FindControl("lbl_due_date");
            Label lbl_trans_date = (Label)item.FindControl("lbl_transaction_date");

            // Index within the current page, passed to the client PrintReceipt function.
            int rowIndexOnPage = item.ItemIndex;

            if (lb_receipt != null)
            {
                // Returning false after PrintReceipt stops the link from posting back.
                lb_receipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}'); return false;", rowIndexOnPage));
            }
            // The checkbox is bound to the Boolean IsBeenDeleted produced in
            // LoadContactFeeTransactions.
            bool deleted = ((CheckBox)item.FindControl("cb_deleted")).Checked;
            int transactionCode = Convert.ToInt32(((TextBox)item.FindControl("txt_transaction_type_code")).Text);
            string transactionType = ((Label)item.FindControl("lbl_transaction_type")).Text;
            string feeStatus = ((TextBox)item.FindControl("txt_fee_status")).Text;
            int chargeID = Convert.ToInt32(((TextBox)item.FindControl("txt_charge_id")).Text);

            // we need to zero out the running-balance if this row is deleted:
            Label lbl_amount = (Label)item.FindControl("lbl_amount");
            string dollarChargeText = lbl_amount.Text;
            // Detects negatives from the formatted text: a "-" anywhere turns the amount red
            // unless the row is deleted.
            if (dollarChargeText.Contains("-") && deleted == false)
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }
            Label lbl_running_balance = (Label)item.FindControl("lbl_balance");
            string dollarBalanceText = lbl_running_balance.Text;
            if (dollarBalanceText.Contains("-") && deleted == false)
            {
                lbl_running_balance.ForeColor = System.Drawing.Color.Red;
            }

            // Deleted rows are italic, lose their balance, and their Delete link is relabelled
            // "Undelete", which posts the same Delete command that restores them.
            if (deleted == true)
            {
                item.Cells[0].Enabled = false;
                item.Font.Italic = true;
                lbl_running_balance.Text = "";

                // change the row's 'Delete' link to 'Undelete'
                foreach (TableCell cell in item.Cells)
                {
                    // Searches every cell's controls for the Delete command link, because it is
                    // not located by ID here.
                    foreach (Control cellControl in cell.Controls)
                    {
                        LinkButton link = cellControl as LinkButton;
                        if ((link != null) && (link.CommandName == "Delete"))
                        {
                            link.Text = "Undelete";
                        }
                    }
                }
                item.Font.Italic = true;
                lbl_running_balance.Visible = false;
                if (lb_receipt != null)
                {
                    lb_receipt.Visible = false;
                }
            }
            // NOTE: no editing for zero- or negative-fee transactions
            // Except '0' (deposit) and negative type ids and PaymentAmountDistribution calculations
            //   are used for payments from a contact account
            //   Deposits, Carryovers and Refunds have a ChargeID of 0
            //   negative type ids are of >= 500

            // unpaid charges can be emailed
            if (transactionCode >= 500 && chargeID <= 0 && deleted == false)
            {
                // Type 500 and up with ChargeID 0 means a charge with no payment link, so it can
                // be emailed.
                img_email_charge.Visible = true;
                // The email window receives student, date, fee name, the amount with " -" removed,
                // and the due date; names are passed through StringCleaner before being embedded
                // in the script string.
                img_email_charge.OnClientClick = "OpenEmailChargeWindow('" + Common_thread_safe.StringCleaner(lbl_student_name.Text.Trim()) + "', '" + lbl_trans_date.Text + "', '" + Common_thread_safe.StringCleaner(lbl_charge.Text.Trim()) + "', '" + lbl_amount.Text.Trim().Replace(" -","") + "', '" + lbl_due_date.Text.Trim() + "'); return false;";
            }

            // Charges can be deleted, unless they are tied to a payment
            if (transactionCode >= 500 && chargeID > 0 && feeStatus != "Z")
            {
                // Charges with a payment link cannot be deleted from the grid.
                lb_delete.Visible = false;
            }

            // if its a payment line (all payments should have a ChargeID - except for carryover deposits)
            //   we should only display the receipt icon and nothing else
            if (feeStatus == "Z")
            {
                // Payment-link rows are display-only: no delete or edit and no balance.
                lb_delete.Visible = false;
                lb_edit.Visible = false;
                lbl_running_balance.Text = "";
            }


            // only print a receipt for fully-committed payments, nothing fancy like refunds, carryovers, fees that are deleted etc.
            if (lb_receipt != null)
            {
                // Receipts are offered only for active type 0 rows whose description mentions
                // neither Refund nor Carryover.
                if (transactionCode != 0 || transactionType.Contains("Refund") || transactionType.Contains("Carryover"))
                {
                    lb_receipt.Visible = false;
                }
                else
                {
                    if (deleted == false && feeStatus != "Z")
                    {
                        lb_receipt.Visible = true;
                    }
                    else
                    {
                        lb_receipt.Visible = false;
                    }
                }
            }

            // protect Online Payment Plan Status transactions
            // Type 21 = Online Payment Plan Status Deposit
            // Type 22 = Online Payment Plan Status Refund
            // Type 23 = Online Payment Plan Status Processing
            if (transactionCode == 0 || (transactionCode >= 21 && transactionCode <= 23))
            {
                // FeeStatus "O" on types 0 and 21 to 23 hides delete and edit.
                if (feeStatus == "O")
                {
                    lb_delete.Visible = false;
                    lb_edit.Visible = false;
                }
            }
        }
    }
    /// <summary>
    /// Handles grid exports and routes the template's Delete and Update commands to the row
    /// handlers above.
    /// </summary>
    protected void Rad_gv_main_ItemCommand(object sender, GridCommandEventArgs e)
    {
        // Exports need the data source set and the table rebound first; IgnorePaging exports every
        // row rather than the visible page.
        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            // Before you export the data your need to call the DataBind method like this:
            LoadContactFeeTransactionsAll(false);
            // Rebind makes the grid fetch all rows again before export.
            this.Rad_gv_main.MasterTableView.Rebind();
            Rad_gv_main.ExportSettings.ExportOnlyData = true;
            Rad_gv_main.ExportSettings.IgnorePaging = true;
            Rad_gv_main.ExportSettings.OpenInNewWindow = true;
            Rad_gv_main.ExportSettings.UseItemStyles = true;
            Rad_gv_main.ExportSettings.HideStructureColumns = true;
            Rad_gv_main.MasterTableView.ExportToExcel();
        }
        // PDF export uses the same preparation but turns off item styles.
        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            // Before you export the data your need to call the DataBind method like this:
            LoadContactFeeTransactionsAll(false);
            this.Rad_gv_main.MasterTableView.Rebind();
            Rad_gv_main.ExportSettings.ExportOnlyData = true;
            Rad_gv_main.ExportSettings.IgnorePaging = true;
            Rad_gv_main.ExportSettings.OpenInNewWindow = true;
            Rad_gv_main.ExportSettings.UseItemStyles = false;
            Rad_gv_main.MasterTableView.ExportToPdf();
        }
        // Template links post "Delete" and "Update" as command names; the handlers read controls
        // from the row.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            GridDataItem item = (GridDataItem)e.Item;
            Rad_gv_main_RowDeleting(item);
        }
        if (e.CommandName.ToString().Equals("Update"))
        {
            GridEditFormItem item = (GridEditFormItem)e.Item;
            Rad_gv_main_RowUpdating(item);
        }
 
        // Rebinds the grid, then flips the expanded state of the same row index.
        if (e.CommandName == "ExpandCollapse")
        {
            // The clicked item is captured before rebinding, because only its index is reused
            // afterwards.
            GridDataItem item = (GridDataItem)e.Item;
            LoadContactFeeTransactionsAll(true);
            ((GridItem)Rad_gv_main.MasterTableView.Items[item.ItemIndex]).Expanded = !e.Item.Expanded;
        }
    }

    /// <summary>
    /// Print grid counterpart of Rad_gv_main_OnItemBound with fewer rules: colouring, blank balance
    /// for deleted rows, and blank cells for link rows.
    /// </summary>
    protected void gv_print_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // NOTE: the the "deleted" checkbox state is already "new" even when the "delete" button
            //   is clicked, so we have to flip the if-statements to avoid making the change in the wrong direction.
            //   We feel it's less confusing to the end-user to show an immediate check when they click delete, etc.
            bool deleted = ((CheckBox)e.Row.FindControl("cb_deleted")).Checked;
            // we need to zero out the running-balance if this row is deleted:
            Label lbl_amount = (Label)e.Row.FindControl("lbl_amount");
            // Red colouring is based on the "-" sign in the formatted amount, as in the main grid.
            string dollarChargeText = lbl_amount.Text;
            if (dollarChargeText.Contains("-") && deleted == false)
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }
            Label lbl_running_balance = (Label)e.Row.FindControl("lbl_balance");
            string dollarBalanceText = lbl_running_balance.Text;
            if (dollarBalanceText.Contains("-") && deleted == false)
            {
                lbl_running_balance.ForeColor = System.Drawing.Color.Red;
            }
            // Deleted rows are filtered out before printing, so this branch only matters if the
            // filter is changed.
            if (deleted == true)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true;
                lbl_running_balance.Text = "";
            }

            // FeeStatus comes from a hidden template textbox.
            string feeStatus = ((TextBox)e.Row.FindControl("txt_fee_status")).Text;

            // if its a payment line (all payments should have a ChargeID - except for carryover deposits)
            //   we should only display the receipt icon and nothing else
            if (feeStatus == "Z")
            {
                // Payment-link rows lose their first three cells so they read as sub-lines of the
                // payment above.
                e.Row.Cells[0].Text = "";
                e.Row.Cells[1].Text = "";
                e.Row.Cells[2].Text = "";
                lbl_running_balance.Text = "";
            }

            // only print a receipt for fully-committed payments, nothing fancy like refunds, carryovers, fees that are deleted etc.
            int transactionCode = Convert.ToInt32(((TextBox)e.Row.FindControl("txt_transaction_type_code")).Text);
            LinkButton lb_receipt = (LinkButton)e.Row.FindControl("lb_receipt");
            if (lb_receipt != null)
            {
                string transactionType = ((Label)e.Row.FindControl("lbl_transaction_type")).Text;
                // Same receipt rule as the main grid.
                if (transactionCode != 0 || transactionType.Contains("Refund") || transactionType.Contains("Carryover"))
                {
                    lb_receipt.Visible = false;
                }
                else
                {
                    if (deleted == false && feeStatus != "Z")
                    {
                        lb_receipt.Visible = true;
                    }
                    else
                    {
                        lb_receipt.Visible = false;
                    }
                }
            }

            // protect Online Payment Plan Status transactions
            // Type 21 = Online Payment Plan Status Deposit
            // Type 22 = Online Payment Plan Status Refund
            // Type 23 = Online Payment Plan Status Processing
            if (transactionCode == 0 || (transactionCode >= 21 && transactionCode <= 23))
            {
                // Online-plan rows with status "O" have their first cell blanked.
                if (feeStatus == "O")
                {
                    e.Row.Cells[0].Text = "";
                }
                
            }
            int rowIndexOnPage = e.Row.RowIndex;

            if (lb_receipt != null)
            {
                // Unlike the main grid, this onclick does not return false.
                lb_receipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}')", rowIndexOnPage));
            }

        }
    }


    /// <summary>
    /// The range check happens in the browser through ValidateTransDates before this runs.
    /// </summary>
    protected void btn_print_trans_Click(object sender, EventArgs e)
    {
        LoadContactFeeTransactionsRange();
    }

    /// <summary>
    /// Loads the stored invoice notice text into the dialog; it assumes the building-year table has
    /// at least one row.
    /// </summary>
    protected void LoadFeeNoticeMessage()
    {
        string tableSchoolYearSyInfoFeeNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");

        string qry = "SELECT FeeNoticeMessage FROM " + tableSchoolYearSyInfoFeeNoticeMsg + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        // Only the first row is used.
        this.txt_notice_message.Text = dt.Rows[0]["FeeNoticeMessage"].ToString();
    }

     /// <summary>
     /// Saves the notice text into its single-row table, prints the family's invoice, then
     /// refreshes the header, transactions and notice text.
     /// </summary>
     protected void btn_ok_print_notice_Click(object sender, EventArgs e)
    {
        string tableSchoolYearSyInfoFeeNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");

        // The text is escaped for a MySQL string literal; an empty text is stored as NULL.
        string msg = this.txt_notice_message.Text;
        msg = msg.Trim();
        if (msg != "")
        {
            // Backslashes are doubled first, so the quote doubling below is not undone. Example:
            // Don't \ becomes 'Don''t \\'.
            msg = msg.Replace("\\", "\\\\");
            if (msg.Contains("'"))
            {
                // A single quote becomes two, the SQL form of a literal quote.
                msg = msg.Replace("'", "''");
            }
            msg = "'" + msg + "'";
        }
        else
        {
            // Unquoted NULL, concatenated directly into the statement.
            msg = "NULL";
        }

        string qry = "SELECT FeeNoticeMessage FROM " + tableSchoolYearSyInfoFeeNoticeMsg + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        string qry2 = "";
        // No row means insert; otherwise the UPDATE has no WHERE and rewrites every row.
        if (dt.Rows.Count == 0)
        {
            qry2 = "INSERT INTO " + tableSchoolYearSyInfoFeeNoticeMsg + " VALUES (" + msg + ");";
        }
        else
        {
            qry2 = "UPDATE " + tableSchoolYearSyInfoFeeNoticeMsg + " SET FeeNoticeMessage = " + msg + ";";
        }
        if (qry2 != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(qry2);
        }

        // Prints the invoice for this FamRefNum into the master page's main content placeholder.
        fee_invoices_print printFeeInvoices = new fee_invoices_print();
        printFeeInvoices.Do_One_Fam_fee_invoice_print(pFamRefNum, (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));

        // ...and make sure the contact info is still up-to-date
        LoadContactInfo();
        LoadContactFeeTransactions();
        LoadFeeNoticeMessage();
    }

    /// <summary>
    /// Records a manual payment as a type 0 contact transaction, then, in fee mode, spreads the
    /// amount across the selected charges as ContactFeePayments links.
    /// </summary>
    protected void btn_ok_payment_Click(object sender, EventArgs e)
    {
        // only allow one click per dialog popup (it is quite easy to without this check)
        if (Session["CheckRefreshOrgFee"] != null)
        {
            // Only the first post of a dialog matches; after the insert the token is replaced, so
            // a resubmit finds no match and only refreshes the panels.
            if (Session["CheckRefreshOrgFee"].ToString() == this.ViewState["CheckRefreshOrgFee"].ToString())
            {
                // custom table names:
                string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                string tableSchoolYearContactFeePayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
                string tableSchoolYearFees = SqlTableDefinitions.GetAYearTablename("Fees");

                string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

                // Maps Cash, Check and Credit to FeeStatus C, K and R; any other value stores an
                // empty status.
                string payType = rbl_payment.SelectedValue;
                // The date is reformatted before being quoted into the INSERT.
                string paymentDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_payment_date.Text);

                // Whole Dollar Hotfix - multiply by 100 to store in database
                int pAmt = Convert.ToInt32(Convert.ToDouble(txt_payment_amount.Text) * 100);

                // The check number is trimmed and cleaned, then quoted; a blank entry becomes
                // NULL.
                string chkNum = txt_check_number_payment.Text;
                chkNum = GalmeNia.Common_thread_safe.StringCleaner(chkNum.Trim());
                if (chkNum != "")
                {
                    chkNum = "'" + chkNum + "'";
                }
                else
                {
                    chkNum = "NULL";
                }

                // Type 0 is the payment/deposit transaction type that the grids and
                // BuildDepositLabel treat as a payment.
                int feeTransID = 0;

                string transStatus = "";
                // Same mapping as the refund dialog; the grid's labels read these codes back.
                switch (payType)
                {
                    case "Cash":
                        transStatus = "C";
                        break;
                    case "Check":
                        transStatus = "K";
                        break;
                    case "Credit":
                        transStatus = "R";
                        break;
                }

                // The comment is cleaned and quoted, or NULL when empty.
                string comment = txt_comment_payment.Text;
                if (comment != "")
                {
                    comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                }
                else
                {
                    comment = "NULL";
                }

                // Payments are recorded at the contact level with no student.
                string stuRefNum = "0";

                int sequenceID = 0;
                int autoSequenceIDPayments = 0;

                // collect all the fees that are in the "Payment For:" selection box
                
                if (rbl_payment_type.SelectedValue == "F" && lbox_fees.Items.Count > 0)
                {
                    autoSequenceIDPayments = Convert.ToInt32(lbox_fees.SelectedValue);
                }

                // Stores the payment (positive cents) and returns its new AutoSequenceID, which
                // the fee links below use as PaymentID. Example: "12.50" becomes 1250;
                // Convert.ToInt32 rounds, so 19.99 * 100 stores 1999.
                autoSequenceIDPayments = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableSchoolYearContactTransactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pFamRefNum + ", '" + paymentDate + "', " + stuRefNum + ", " + pAmt.ToString() + ", " + feeTransID.ToString() + ", '" + transStatus + "', " + comment +
                        ", NULL, NULL, 0, " + chkNum + ", '" + username + "', Now()); ");

                
                
                // Fee mode distributes the payment; in balance mode the payment simply raises the
                // account balance with no links.
                if (rbl_payment_type.SelectedValue == "F" && lbox_fees.Items.Count > 0)
                {
                    // link the payment to the selected fees
                    DataTable dtContactFees = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT t.AutoSequenceID " +
                        ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                        ", CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END AS FeeName " +
                        ", t.Amount " +
                        "FROM " + tableSchoolYearContactTransactions + " t " +
                        "LEFT JOIN " + tableSchoolYearFees + " f ON f.FeeID = t.TransactionType " +
                        "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) " +
                        "AND t.FamRefNum = " + pFamRefNum + " " +
                        "AND t.IsBeenDeleted = 0;");

                    // Sums the active payments already applied to each charge, in cents.
                    DataTable dtPayments = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT sfp.ChargeID, SUM(sfp.PaymentAmount) AS PaymentAmountTotal " +
                        "FROM " + tableSchoolYearContactTransactions + " t " +
                        "JOIN " + tableSchoolYearContactFeePayments + " sfp ON t.AutoSequenceID = sfp.ChargeID " +
                        "WHERE t.FamRefNum = " + pFamRefNum + " " +
                        "AND t.IsBeenDeleted = 0 " +
                        "AND sfp.IsBeenDeleted = 0 " +
                        "GROUP BY sfp.ChargeID");

                    string paymentQry = "";

                    // Allocates in listbox order, so earlier selected charges are paid first.
                    for (int i = 0; i < lbox_fees.Items.Count; i++)
                    {
                        if (lbox_fees.Items[i].Selected == true)
                        {
                            sequenceID = Convert.ToInt32(lbox_fees.Items[i].Value);
                            DataRow[] dr = dtContactFees.Select("AutoSequenceID = " + sequenceID.ToString());
                            int PaymentAmount = 0;      // Start with zero to avoid overpayments
                            if (dr.Length > 0)
                            {
                                // Charges are negative, so negating gives the amount owed, e.g.
                                // -2500 becomes 2500.
                                int amt = Convert.ToInt32(dr[0]["Amount"]) * -1;
                                int paymentAmountTotal = 0;
                                DataRow[] dr2 = dtPayments.Select("ChargeID = " + sequenceID.ToString());
                                if (dr2.Length > 0)
                                {
                                    paymentAmountTotal = Convert.ToInt32(dr2[0]["PaymentAmountTotal"]);

                                }
                                // What is still owed after earlier payments; zero or less means
                                // nothing more is applied.
                                int remainingCharge = amt - paymentAmountTotal;
                                // Pays the remainder in full when enough money is left, otherwise
                                // applies what remains. Example: 3000 against owed 2000 and 2500
                                // gives links of 2000 and 1000.
                                if (remainingCharge > pAmt)
                                {
                                    PaymentAmount = pAmt;
                                }
                                else
                                {
                                    PaymentAmount = remainingCharge;
                                }
                                // The leftover carries to the next selected charge; any excess
                                // after the last one stays unlinked on the payment.
                                pAmt = pAmt - PaymentAmount;
                            }

                            // Only positive allocations become link rows.
                            if (PaymentAmount > 0)
                            {
                                paymentQry = paymentQry + "INSERT INTO " + tableSchoolYearContactFeePayments + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + autoSequenceIDPayments.ToString() + ", " + sequenceID.ToString() + ", " + PaymentAmount.ToString() + ");";
                            }
                        }
                    }
                    // All links are written in one transaction, and only when the payment insert
                    // returned an id.
                    if (paymentQry != "" && autoSequenceIDPayments > 0)
                    {
                        DataAccess.RunNonQueryTransaction(paymentQry);
                    }
                }

                // refresh the page; i.e. clear all popups:
                Session["CheckRefreshOrgFee"] = Server.UrlDecode(DateTime.Now.ToString());
            }

            // reset popup fields:
            this.rbl_payment.SelectedValue = "Check";
            // Dialog fields are reset whether or not the insert ran.
            this.txt_payment_amount.Text = "";
            this.lbl_check_number_payment.Enabled = false;
            this.txt_check_number_payment.Enabled = false;
            this.txt_check_number_payment.Text = "";
            this.txt_comment_payment.Text = "";

            // update the page:
            LoadContactInfo();
            // Reloads the header, grid and outstanding list so the new payment and links appear at
            // once.
            LoadContactFeeTransactionsAll(true);
            LoadContactFeeTransactionsFeesOnly();
            // set the focus back to the contact search textbox, which makes it easy to type in a new search
            wc_contacts.Focus();

            update_panel_top.Update();
            update_panel_main.Update();


        }
        else
        {
            // A lost session gives no token to compare, so the user is sent to the timeout page.
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }   
    }

    /// <summary>
    /// Records a charge against the contact for the selected student: the price comes from the fee
    /// definition by lunch status unless an amount is typed, and is stored negative in cents.
    /// </summary>
    protected void btn_ok_charge_Click(object sender, EventArgs e)
    {
        // only allow one click per dialog popup (it is quite easy to without this check)
        if (Session["CheckRefreshOrgFee"] != null)
        {
            // Same one-insert-per-dialog token check as the payment handler.
            if (Session["CheckRefreshOrgFee"].ToString() == this.ViewState["CheckRefreshOrgFee"].ToString())
            {
                // need to make sure the student is selected
                if (!ddl_students.SelectedItem.Text.Equals("-"))
                {
                    // custom table names:
                    string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

                    // The charge is stamped with the acting user and NOW().
                    string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

                    string chargeDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_charge_date.Text);

                    // An empty due date becomes NULL; otherwise it is reformatted and quoted.
                    string feeDueDate = txt_due_date.Text;
                    if (feeDueDate != "")
                    {
                        feeDueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                    }
                    else
                    {
                        feeDueDate = "NULL";
                    }

                    // The "-" course gives NULL, so general fees have no course.
                    long parsedCourseNum;
                    string courseNum = long.TryParse(ddl_courses.SelectedValue, out parsedCourseNum) ? parsedCourseNum.ToString() : "";
                    if (courseNum == "")
                    {
                        courseNum = "NULL";
                    }

                    string comment = txt_comment_charge.Text;
                    if (comment != "")
                    {
                        comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                    }
                    else
                    {
                        comment = "NULL";
                    }

                    // The lunch lookup only runs when a student value parses; the "-" check above
                    // normally prevents an empty one.
                    long parsedStuRefNum;
                    string stuRefNum = long.TryParse(ddl_students.SelectedValue, out parsedStuRefNum) ? parsedStuRefNum.ToString() : "";
                    string lunchStatus = "";
                    if (stuRefNum == "")
                    {
                        stuRefNum = "0";
                    }
                    else
                    {
                        // custom table names:
                        string tableSchoolYearStudents = SqlTableDefinitions.GetAYearTablename("Students");
                        string tableSchoolYearStudentsLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

                        // we only do this to grab the lunch status (for pricing, below)
                        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT s.StudentID, s.StuRefNum, CONCAT(s.FirstName, ' ', s.LastName) AS FullName, s.Grade, s.DateOfBirth, s.DbBuildingNumber, IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                            "FROM " + tableSchoolYearStudents + " s " +
                            "LEFT JOIN " + tableSchoolYearStudentsLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
                            "WHERE s.StuRefNum = " + stuRefNum + ";");
                        // Uses the first row; IFNULL makes a missing lunch record count as 'P'.
                        lunchStatus = dt.Rows[0]["LunchStatus"].ToString();
                    }

                    // The fee dropdown value is either a FeeID or 500 for MISC FEE.
                    int feeID = Convert.ToInt32(ddl_fees.SelectedValue);

                    // Fee prices are looked up by FeeID in memory; the chosen column is treated as
                    // dollars below.
                    DataTable dtPrices = GardeNix.Fees.LoadFeePrices();
                    double amount = 0;
                    DataRow[] dr = dtPrices.Select("FeeID = " + feeID.ToString());
                    // misc fees need to ignore the 'tuition discount' that is a part of dtPrices returned above
                    if (dr.Length > 0 && txt_misc_amount.Text == "")
                    {
                        // Same P/R/F to price-column mapping as LoadCourseFees, with full price as
                        // the default.
                        switch (lunchStatus)
                        {
                            case "P":
                                amount = Convert.ToDouble(dr[0]["FeeCost"]);
                                break;
                            case "R":
                                amount = Convert.ToDouble(dr[0]["FeeCostReduced"]);
                                break;
                            case "F":
                                amount = Convert.ToDouble(dr[0]["FeeCostFree"]);
                                break;
                            default:
                                amount = Convert.ToDouble(dr[0]["FeeCost"]);
                                break;
                        }
                    }
                    else
                    {
                        // Any typed amount wins, which is how MISC FEE gets its value and how a
                        // defined fee is overridden.
                        amount = Convert.ToDouble(txt_misc_amount.Text);
                    }
                    // Whole Dollar Hotfix - multiply by 100 to store in the database
                    Int64 chargeAmount = Convert.ToInt64(amount * -100);

                    // The transaction type stores the fee's id, so later queries join
                    // TransactionType to Fees.FeeID.
                    int transType = feeID;
                    string status = "NULL";
                    // Charges have NULL FeeStatus and no check number; the amount is negative
                    // cents, e.g. 25.00 becomes -2500.
                    string qry = "INSERT INTO " + tableSchoolYearContactTransactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pFamRefNum + ", '" + chargeDate + "', " + stuRefNum + ", " + chargeAmount.ToString() + ", " + transType.ToString() + ", " + status + ", " + comment +
                        ", " + courseNum + ", " + feeDueDate + ", 0, NULL, '" + username + "', Now())";

                    // A single INSERT; this page adds no payment links for a new charge.
                    TelmeLio.DataAccess.RunNonQueryTransaction(qry);

                    // refresh the page; i.e. clear all popups:
                    Session["CheckRefreshOrgFee"] = Server.UrlDecode(DateTime.Now.ToString());
                }
                else
                {

                    // Nothing is saved and the dialog fields are left as they were.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('Charges must be associated with a student.'); </script>", false);
                    return;
                }
            }

            // reset popup fields:
            this.txt_due_date.Text = "";
            // Returns the course and fee dropdowns to "-" and MISC FEE for the next charge.
            this.ddl_courses.SelectedIndex = 0;
            this.ddl_fees.SelectedIndex = 0;
            lbl_misc_amount.Text = "Amount:";
            this.txt_misc_amount.Text = "";
            this.txt_comment_charge.Text = "";

            // update the page:
            LoadContactInfo();
            // Reloads so the new charge shows in the grid and in the outstanding-fee list.
            LoadContactFeeTransactionsAll(true);
            LoadContactFeeTransactionsFeesOnly();
            
            // reset student back to '-'
            this.ddl_students.SelectedIndex = 0;
            // set the focus back to the contact search textbox, which makes it easy to type in a new search
            wc_contacts.Focus();

            // Closes the charge dialog, which the dropdown handlers had kept open.
            WDB_Charge.VisibleOnPageLoad = false;
            update_panel_top.Update();
            update_panel_main.Update();

        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }  
    }

    /// <summary>
    /// Records a refund as a type 0 contact transaction with a negative amount and a
    /// Cash/Check/Credit status; it adds no payment links.
    /// </summary>
    protected void btn_ok_refund_Click(object sender, EventArgs e)
    {
        // only allow one click per dialog popup (it is quite easy to without this check)
        if (Session["CheckRefreshOrgFee"] != null)
        {
            if (Session["CheckRefreshOrgFee"].ToString() == this.ViewState["CheckRefreshOrgFee"].ToString())
            {
                // custom table names:
                string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

                string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

                // The method is mapped to C, K or R as for payments.
                string refundType = rbl_refund.SelectedValue;
                string refundDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_refund_date.Text);
                // Whole Dollar Hotfix - multiply by 100 for database storage
                Int64 refundAmount = Convert.ToInt64(Convert.ToDouble(txt_refund_amount.Text) * 100) * -1;
                string chkNum = this.txt_check_number_refund.Text;
                chkNum = GalmeNia.Common_thread_safe.StringCleaner(chkNum.Trim());
                if (chkNum != "")
                {
                    chkNum = "'" + chkNum + "'";
                }
                else
                {
                    chkNum = "NULL";
                }

                // Refunds share type 0 with payments; the negative sign is what marks a refund,
                // and BuildDepositLabel receives that sign.
                int transType = 0;

                string status = "";
                switch (refundType)
                {
                    case "Cash":
                        status = "C";
                        break;
                    case "Check":
                        status = "K";
                        break;
                    case "Credit":
                        status = "R";
                        break;
                }

                string comment = this.txt_comment_refund.Text;
                if (comment != "")
                {
                    comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                }
                else
                {
                    comment = "NULL";
                }

                string stuRefNum = "0";

                // Example: 10.00 becomes -1000 cents, lowering the account balance by 10.00.
                string qry = "INSERT INTO " + tableSchoolYearContactTransactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                    "VALUES(" + pFamRefNum + ", '" + refundDate + "', " + stuRefNum + ", " + refundAmount.ToString() + ", " + transType.ToString() + ", '" + status + "', " + comment +
                    ", NULL, NULL, 0, " + chkNum + ", '" + username + "', Now())";

                TelmeLio.DataAccess.RunNonQueryTransaction(qry);

                // refresh the page; i.e. clear all popups:
                Session["CheckRefreshOrgFee"] = Server.UrlDecode(DateTime.Now.ToString());
            }
            // reset popup fields:
            this.rbl_refund.SelectedValue = "Cash";
            // Dialog reset back to Cash with empty fields.
            this.txt_refund_amount.Text = "";
            this.lbl_check_number_refund.Enabled = false;
            this.txt_check_number_refund.Enabled = false;
            this.txt_check_number_refund.Text = "";
            this.txt_comment_refund.Text = "";

            // update the page:
            LoadContactInfo();
            // Unlike the payment handler, the student list is also reloaded here.
            LoadContactStudents();
            LoadContactFeeTransactionsAll(true);
            LoadContactFeeTransactionsFeesOnly();

            // set the focus back to the contact search textbox, which makes it easy to type in a new search
            wc_contacts.Focus();

            update_panel_top.Update();
            update_panel_main.Update();

        }
        else
        {
            // Session expired; redirect as in the other dialog handlers.
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }  
    }

    /// <summary>
    /// Moves to the previous contact in the loader's order, wrapping from the first to the last,
    /// and reloads every panel.
    /// </summary>
    protected void btn_previous_contact_Click(object sender, EventArgs e)
    {
        string feescontacttype = ddl_type.SelectedValue;
        DataTable dt = new DataTable();
        if (feescontacttype == "8")
        {
            dt = GardeNix.Fees.LoadFeeContacts();
        }
        else if (feescontacttype == "9")
        {
            dt = GardeNix.Fees.LoadFeeOrganizationContacts();
        }
        // Index of the last row; with an empty list it is -1.
        int count = dt.Rows.Count - 1;

        // find index of selected contact
        int index = 0;
        string currfamrefnum = "";
        // If the current contact is not in the list, index stays 0 and navigation behaves as if
        // the first contact were selected.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            currfamrefnum = dt.Rows[i]["FamRefNum"].ToString();
            if (pFamRefNum == currfamrefnum)
            {
                index = i;
                break;
            }
        }

        string newfamrefnum = "";
        // At the first contact, wraps to the last.
        if (index == 0)
        {
            newfamrefnum = dt.Rows[count]["FamRefNum"].ToString();
        }
        else
        {
            newfamrefnum = dt.Rows[index - 1]["FamRefNum"].ToString();
        }
        // The combo box and the Session value are both updated before reloading, because all Load
        // methods read pFamRefNum.
        this.wc_contacts.SelectedValue = newfamrefnum;
        pFamRefNum = newfamrefnum;

        LoadContactInfo();
        LoadContactStudents();
        LoadStudentCourses();
        LoadCourseFees();

        // because Balance depends on IsBeenDeleted,
        //   we have to calculate it in code-behind instead of the database
        LoadContactFeeTransactionsAll(true);
        LoadContactFeeTransactionsFeesOnly();

        ResetPopups();

        LoadPriorFeeTransactions();
        // set the focus back to the contact search textbox, which makes it easy to type in a new search
        wc_contacts.Focus();
    }

    /// <summary>
    /// Mirror of the previous handler, moving forward and wrapping from the last contact to the
    /// first.
    /// </summary>
    protected void btn_next_contact_Click(object sender, EventArgs e)
    {
        string feescontacttype = ddl_type.SelectedValue;
        DataTable dt = new DataTable();
        if (feescontacttype == "8")
        {
            dt = GardeNix.Fees.LoadFeeContacts();
        }
        else if (feescontacttype == "9")
        {
            dt = GardeNix.Fees.LoadFeeOrganizationContacts();
        }
        int count = dt.Rows.Count - 1;

        // find index of selected contact
        int index = 0;
        string currfamrefnum = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            currfamrefnum = dt.Rows[i]["FamRefNum"].ToString();
            if (pFamRefNum == currfamrefnum)
            {
                index = i;
                break;
            }
        }

        string newfamrefnum = "";
        // At the last contact, wraps to the first.
        if (index == count)
        {
            newfamrefnum = dt.Rows[0]["FamRefNum"].ToString();
        }
        else
        {
            newfamrefnum = dt.Rows[index + 1]["FamRefNum"].ToString();
        }
        this.wc_contacts.SelectedValue = newfamrefnum;
        pFamRefNum = newfamrefnum;

        LoadContactInfo();
        LoadContactStudents();
        LoadStudentCourses();
        LoadCourseFees();

        // because Balance depends on IsBeenDeleted,
        //   we have to calculate it in code-behind instead of the database
        LoadContactFeeTransactionsAll(true);
        LoadContactFeeTransactionsFeesOnly();

        ResetPopups();

        LoadPriorFeeTransactions();
        // set the focus back to the contact search textbox, which makes it easy to type in a new search
        wc_contacts.Focus();
    }

    /// <summary>
    /// Saves the typed suggested payment in cents, inserting or updating this contact's ContactFees
    /// row, then reloads the header.
    /// </summary>
    protected void btn_save_suggested_Click(object sender, EventArgs e)
    {
        // custom table names:
        string tableSchoolYearContactFees = SqlTableDefinitions.GetAYearTablename("ContactFees");

            // Strips "$" and trims before parsing; thousand separators like "1,234.50" are
            // accepted by the default parse, giving 123450.
            Int64 suggestedPayment = Convert.ToInt64(Convert.ToDouble(txt_suggested_payment.Text.Trim().Replace("$", "")) * 100);

            // The existence check picks between UPDATE and INSERT.
            string qry = "SELECT * FROM " + tableSchoolYearContactFees + " WHERE FamRefNum = " + pFamRefNum + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

            string qry2 = "";
            // An existing row is updated for this FamRefNum.
            if (dt.Rows.Count > 0)
            {
                qry2 = "UPDATE " + tableSchoolYearContactFees + " SET SuggestedPayment = " + suggestedPayment.ToString() + " WHERE FamRefNum = " + pFamRefNum + ";";
            }
            else
            {
                // The INSERT lists no column names, so it relies on the table having exactly
                // FamRefNum then SuggestedPayment.
                qry2 = "INSERT INTO " + tableSchoolYearContactFees + " VALUES (" + pFamRefNum + ", " + suggestedPayment.ToString() + ");";
            }
            if (qry2 != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(qry2);
            }

            // Reloading shows the value reformatted with N2.
            LoadContactInfo();
            // set the focus back to the contact search textbox, which makes it easy to type in a new search
            wc_contacts.Focus();

            update_panel_top.Update();
    }

    /// <summary>
    /// Gathers this contact's transactions from every earlier school year since 2009 into one UNION
    /// query, then fills fee names, course names, descriptions and dollar amounts for the priors
    /// grid.
    /// </summary>
    protected void LoadPriorFeeTransactions()
    {
        // loop thru all years and build one qry
        string qry = "";
        // The loop runs up to but not including the current school year.
        short lastYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Earliest year checked; years with no transaction table are skipped.
        int firstYear = 2009;

        // For a current year of 2009 or earlier the grid is not rebound, though the panel is still
        // refreshed.
        if (lastYear > firstYear)
        {
            // Each year adds two SELECTs: the non-deleted transactions and the payment-link rows.
            for (int y = firstYear; y < lastYear; y++)
            {
                

                // Year suffix from two-digit start and end years, e.g. 2015 gives "1516" and 2099
                // gives "9900".
                string xy = String.Format("{0:00}{1:00}", y % 100, (y + 1) % 100);

                // custom table names:
                string tableSchoolYearStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", xy);
                string tableSchoolYearScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", xy);
                string tableSchoolYearContactTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", xy);

                string tableClueYearFeeTransactionTypes = "static_feetransactiontypes";

                string tableSchoolYearContactFeePayments = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", xy);
                // Years whose table is missing are skipped so the UNION never references a
                // nonexistent table.
                if (SqlGenericFunctions.TableExists(tableSchoolYearContactTransactions))
                {
                    // add UNION between qry statements, but not FIRST ONE; avoid error on leading UNION
                    if (qry.Length > 0)
                    {
                        qry = qry + " UNION ";
                    }

                    // Same column list and order as the link SELECT below, plus the year suffix as
                    // a numeric Year column used to match fee names within the same year.
                    qry = qry + "SELECT " +
                        "t.AutoSequenceID " +
                        ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                        ", DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime " +
                        ", DATE(t.TransactionDate) AS TransactionDateOrderBy " +
                        ", CAST(t.Amount AS Decimal) AS Amount " +
                        ", t.TransactionType " +
                        ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                        ", s.DbBuildingNumber " +
                        ", x.FeeTransactionTypeDescription AS TransactionTypeDescription " +
                        ", SPACE(24) AS Charge " +
                        ", CASE WHEN t.TransactionType IN (0, 21, 22, 23, 1, 2) THEN t.FeeStatus ELSE '' END AS FeeStatus " +
                        ", t.CheckNumber " +
                        ", t.Username " +
                        ", t.Comment " +
                        ", t.CourseNum " +
                        ", '' AS CourseName " +
                        ", DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate " +
                        ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                        ", 0 AS ChargeID " +
                        ", " + xy + " AS Year " +
                        "FROM " + tableSchoolYearContactTransactions + " t " +
                        "LEFT JOIN " + tableSchoolYearStudents + " s ON t.StuRefNum = s.StuRefNum " +
                        
                        "LEFT JOIN " + tableClueYearFeeTransactionTypes + " x ON x.FeeTransactionType = t.TransactionType " +
                        "WHERE t.FamRefNum = " + pFamRefNum + " " +
                        "AND t.IsBeenDeleted = 0 ";

                    // Link rows carry FeeStatus 'Z' and the ChargeID of the charge they paid.
                    qry = qry + " UNION ";

                    // Contact payments that were made, i.e. deposit, carryover, refund, check, cash, CC, etc. ('type payment')
                    // These are the chargeIDs for the payments associated with the postive feeId transactions
                    //   i.e. make sure we pull the payments from the ContactFeePayments table, not the ContactFeeTransactions table

                    qry = qry + "SELECT " +
                    "t.AutoSequenceID , " +
                    "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , " +
                    "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , " +
                    "DATE(t.TransactionDate) AS TransactionDateOrderBy , " +
                    "CAST(sfp.PaymentAmount AS Decimal) AS Amount , " +
                    "t.TransactionType , " +
                    "'' AS StudentName , " +
                    "'' AS DbBuildingNumber , " +
                    "'' AS TransactionTypeDescription , " +
                    "SPACE(24) AS Charge , " +
                    "'Z' AS FeeStatus , " +
                    "t.CheckNumber , " +
                    "t.Username , " +
                    "'' AS Comment , " +
                    "'' AS CourseNum , " +
                    "'' AS CourseName , " +
                    "'' AS FeeDueDate , " +
                    "'' AS UpdateDate , " +
                    "sfp.ChargeID , " +
                    " " + xy + " AS Year " +
                    "FROM " + tableSchoolYearContactTransactions + " t " +
                    "JOIN " + tableSchoolYearContactFeePayments + " sfp ON t.AutoSequenceID = sfp.PaymentID " +
                    "WHERE t.FamRefNum = " + pFamRefNum + " " +
                    "AND t.IsBeenDeleted = 0 " +
                    "AND sfp.IsBeenDeleted = 0 ";

                    // at the end of the loop, add a laste ORDER BY term
                    if (y == lastYear - 1 && qry.Length > 0)
                    {
                        // The ORDER BY is added only while processing the last year, and only when
                        // that year's table exists; it sorts newest first.
                        qry = qry + "ORDER BY TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, Amount DESC";
                    }
                }
            }


            // now perform the single query:
            DataTable dt = new DataTable();
            // An empty query means no earlier tables exist, so an empty table is bound.
            if (qry.Length > 0)
            {
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

                //
                // create table of all fee-IDs:
                DataTable dtFees = new DataTable();

                // Builds a fee-name lookup over all years, tagging each row with its Year so ids
                // repeated across years do not collide.
                for (int y = firstYear; y < lastYear; y++)
                {
                    

                    string xy = String.Format("{0:00}{1:00}", y % 100, (y + 1) % 100);

                    string tableSchoolYearFeeTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", xy);

                    string tableSchoolYearContactTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", xy);
                    // Skips missing years here as well.
                    if (SqlGenericFunctions.TableExists(tableSchoolYearContactTransactions))
                    {
                        DataTable dtFees2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, t.TransactionType AS FeeID " +
                            ", CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END AS FeeName " +
                            ", " + xy + " AS Year " +
                            "FROM " + tableSchoolYearContactTransactions + " t " +
                            "LEFT JOIN " + tableSchoolYearFeeTable + " f ON t.TransactionType = f.FeeID " +
                            "WHERE t.TransactionType >= 499 " +
                            "AND t.FamRefNum = " + pFamRefNum + ";");

                        // Merge appends each year's rows into one table, taking its schema from
                        // the first.
                        dtFees.Merge(dtFees2);
                    }
                }

                //
                // now fill in the course name, charge and transaction type columns:
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Amounts are still in cents here; they are converted at the end of the loop.
                    int transactionID = Convert.ToInt32(dt.Rows[i]["AutoSequenceID"]);
                    int amount = Convert.ToInt32(dt.Rows[i]["Amount"]);
                    string transactionDate = dt.Rows[i]["TransactionDate"].ToString();
                    int chargeID = Convert.ToInt32(dt.Rows[i]["ChargeID"]);
                    string FeeStatus = dt.Rows[i]["FeeStatus"].ToString();
                    int year = Convert.ToInt32(dt.Rows[i]["Year"]);

                    // load course name for all years:
                    string courseNum = dt.Rows[i]["CourseNum"].ToString();
                    string buildingNum = dt.Rows[i]["DbBuildingNumber"].ToString();
                    // Course names need both a course and a building, so link rows are skipped.
                    if (courseNum != "" && buildingNum != "")
                    {
                        // Course table for that row's year and building, with the building padded
                        // to three digits.
                        string tableBuildingAndSchoolYearCourses = buildingNum.PadLeft(3, '0') + "_" + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", year.ToString());

                        DataTable dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseName FROM " + tableBuildingAndSchoolYearCourses + " WHERE CourseNum = " + courseNum + ";");

                        string courseName = "";
                        if (dtCourses.Rows.Count > 0)
                        {
                            courseName = dtCourses.Rows[0]["CourseName"].ToString();
                        }
                        if (courseName != "")
                        {
                            dt.Rows[i]["CourseName"] = courseName;
                        }
                    }


                    // get transaction text:
                    DataRow[] dr = dtFees.Select("AutoSequenceID = " + transactionID.ToString() + " AND Year = " + year.ToString());
                    // Matching on both id and Year keeps a charge from another year from supplying
                    // the name.
                    if (dr.Length > 0)
                    {
                        dt.Rows[i]["Charge"] = dr[0]["FeeName"].ToString();
                    }
                    // get reverse transaction text (for example, the "--> Deposit ..." part):
                    string reverseTransactionText = "";
                    // A link row's fee name is passed to BuildDepositLabel like in the
                    // current-year grid; the deleted flag is always false because deleted rows
                    // were excluded.
                    if (chargeID > 0)
                    {
                        DataRow[] dr2 = dtFees.Select("AutoSequenceID = " + chargeID.ToString() + " AND Year = " + year.ToString());
                        if (dr2.Length > 0)
                        {
                            reverseTransactionText = dr2[0]["FeeName"].ToString();
                        }
                    }
                    int type = Convert.ToInt32(dt.Rows[i]["TransactionType"]);
                    string checkNumber = dt.Rows[i]["CheckNumber"].ToString();
                    // Same labelling rules as LoadContactFeeTransactions, without a running
                    // balance.
                    switch (type)
                    {
                        case 0:
                        case 21:
                        case 22:
                        case 23:
                            // carryover, deposit, payment, refund:
                            dt.Rows[i]["TransactionTypeDescription"] = GardeNix.Fees.BuildDepositLabel(false, type, (amount < 0), FeeStatus, checkNumber, reverseTransactionText, false);
                            break;
                        default:
                            // normal payments and charges:
                            if (type >= 499)
                            {
                                dt.Rows[i]["TransactionTypeDescription"] = (amount <= 0 ? "Charge" : "Payment");
                            }
                            break;
                    }

                    // no more decimal errors:
                    double a = Math.Round(Convert.ToDouble(amount) / 100, 2, MidpointRounding.AwayFromZero);
                    // Stored as dollars, e.g. 1250 becomes 12.50.
                    dt.Rows[i]["Amount"] = a;
                }
            }
            // Binds inside the year check; when no prior years exist the grid keeps its previous
            // data.
            gv_priors.DataSource = dt;
            gv_priors.DataBind();
        }
        // and finally update the update panel
        update_panel_priors.Update();
    }


    /// <summary>
    /// Colours negative amounts red in the priors grid and blanks the first two cells of
    /// payment-link rows.
    /// </summary>
    protected void gv_priors_OnRowDataBound(object sender, GridViewRowEventArgs e) {

        if (e.Row.RowType == DataControlRowType.DataRow) {

            // we need to color the amount in red if it is negative:
            Label lbl_amount = (Label)e.Row.FindControl("lbl_amount");
            string dollarChargeText = lbl_amount.Text;
            // Detects negatives by the "-" in the formatted text.
            if (dollarChargeText.Contains("-"))
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }

            // Hidden template field with the row's FeeStatus.
            string feeStatus = ((TextBox)e.Row.FindControl("txt_fee_status")).Text;

            // if its a payment line (all payments should have a ChargeID - except for carryover deposits)
            //   we should clear the first two cells
            if (feeStatus == "Z")
            {
                // Link rows show only their amount details, appearing as sub-lines.
                e.Row.Cells[0].Text = "";
                e.Row.Cells[1].Text = "";
            }
        }
    }

    /// <summary>
    /// Re-wires the online OK button's client validator and resets the online dialog to Balance
    /// mode, or to Fee mode when the settings allow fee items only.
    /// </summary>
    protected void ResetOnlinePopups()
    {
        // set the SAVE button so it calls the proper validation method:
        string deposit = this.txt_online_balance_payment_amount.ClientID.ToString();
        // ClientIDs are passed for the same naming-container reason as the manual dialogs.
        string payment_type = this.rbl_online_payment_type.ClientID.ToString();
        string lbox_fees = this.lbox_online_fees.ClientID.ToString();
        string payment_total = this.hdn_PaymentTotal.ClientID.ToString();
        // ValidateOnlinePayment returning false cancels the postback.
        btn_ok_online_payment.Attributes.Add("onclick", "return ValidateOnlinePayment('" + deposit + "', '" + payment_type + "', '" + lbox_fees + "', '" + payment_total + "');");

        // set the online payment type to default to Balance
        hdn_payment_type.Value = "O";
        // "B" pays toward the balance; "F" pays selected fee items.
        this.rbl_online_payment_type.SelectedValue = "B";

        // The settings object is loaded for payment type 1, the same type used throughout this
        // page.
        bool online_fee_only = Convert.ToBoolean(ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1).IsFeeItemsOnly);
        if (online_fee_only)
        {
            // Disables the first option and forces "F", so only fee items can be paid online.
            this.rbl_online_payment_type.Items[0].Enabled = false;
            this.rbl_online_payment_type.SelectedValue = "F";
        }
    }

    /// <summary>
    /// Adds the online payment control with the current FamRefNum and payment type 1; Page_Load
    /// calls it only on first load.
    /// </summary>
    public void LoadOnlinePaymentDialog()
    {
        // load the online payment control
        Control c1 = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        // the famrefnum
        ((HiddenField)c1.FindControl("hdn_FamRefNum")).Value = pFamRefNum;
        // Payment Type
        ((HiddenField)c1.FindControl("hdn_PaymentType")).Value = 1.ToString();

        // The control is appended to the placeholder; btn_ok_online_payment_Click clears it before
        // adding a new one.
        this.PaymentPlaceHolder.Controls.Add(c1);
    }

    /// <summary>
    /// Rebuilds the online payment control for the chosen contact, amount and mode, passes its
    /// values through hidden fields, then starts the client payment script.
    /// </summary>
    protected void btn_ok_online_payment_Click(object sender, EventArgs e)
    {
        string tableSchoolYearContacts = "Contacts";

        // Removes any earlier instance so only one payment control is present.
        this.PaymentPlaceHolder.Controls.Clear();
        // The contact's name is passed to the control as the family name; an unknown FamRefNum
        // leaves it empty.
        string qry = "SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            "FROM " + tableSchoolYearContacts + " c " +
            "WHERE c.FamRefNum = " + pFamRefNum + " ";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        string contactName = "";
        if (dt.Rows.Count > 0)
        {
            contactName = dt.Rows[0]["ContactName"].ToString();
        }
        // A fresh control is filled through its hidden fields, which the control's own code reads.
        Control c1 = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        // The SQL year suffix from Session tells the control which year's tables to use.
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        ((HiddenField)c1.FindControl("hdn_YearXXYY")).Value = yearXXYY;
        // the family name
        ((HiddenField)c1.FindControl("hdn_FamilyName")).Value = contactName;
        // the famrefnum
        ((HiddenField)c1.FindControl("hdn_FamRefNum")).Value = pFamRefNum;
        // Payment Type
        ((HiddenField)c1.FindControl("hdn_PaymentType")).Value = 1.ToString();
        // StuRefNum
        ((HiddenField)c1.FindControl("hdn_StuRefNum")).Value = "";

        // payment type selected by the user: Balance or Fee
        ((HiddenField)c1.FindControl("hdn_Fee_Payment_type")).Value = this.rbl_online_payment_type.SelectedValue;

        // Calling Page
        ((HiddenField)c1.FindControl("hdn_CallingPage")).Value = "family_org_fee_data.aspx";

        // The control is added before the amount box is looked up, so FindControl can reach its
        // children.
        this.PaymentPlaceHolder.Controls.Add(c1);

        if (this.rbl_online_payment_type.SelectedValue == "F" && lbox_online_fees.Items.Count > 0)
        {
            // Fee mode sends the selected charges as URL-encoded JSON and uses the total from the
            // hidden field; the amount box is locked so it cannot be changed.
            string feeItemsJSON = System.Web.HttpUtility.UrlEncode(BuildContactFeeJSON());
            ((HiddenField)c1.FindControl("hdn_FeeItems")).Value = feeItemsJSON;
            Telerik.Web.UI.RadNumericTextBox PaymentAmountBox = (Telerik.Web.UI.RadNumericTextBox)c1.FindControl("txt_DepositAmount");
            PaymentAmountBox.Value = Convert.ToDouble(hdn_PaymentTotal.Value);
            PaymentAmountBox.Enabled = false;
        }
        else
        {
            Telerik.Web.UI.RadNumericTextBox PaymentAmountBox = (Telerik.Web.UI.RadNumericTextBox)c1.FindControl("txt_DepositAmount");
            // Balance mode uses the amount from the online balance box, also locked.
            PaymentAmountBox.Value = Convert.ToDouble(this.txt_online_balance_payment_amount.Value);
            PaymentAmountBox.Enabled = false;
        }

        // Rebuilds the outstanding fee lists, which the reset below depends on.
        LoadContactFeeTransactionsFeesOnly();

        // Leaves the dialog in its default mode for the next use.
        ResetOnlinePopups();

        // Refreshes the panel holding the payment control.
        this.update_panel_Payment.Update();

        // setup js on the payment control
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "test", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>");

    }

    /// <summary>
    /// Serializes the online-selected charges as a JSON array of charge id, fee name and amount
    /// owed in positive cents; non-fee mode or an empty list yields "[]".
    /// </summary>
    protected string BuildContactFeeJSON()
    {
        string tableSchoolYearContactTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tableSchoolYearContactFeePayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string tableSchoolYearFees = SqlTableDefinitions.GetAYearTablename("Fees");
        
        // The balance box is read as dollars and converted to cents, e.g. 10 becomes 1000;
        // Convert.ToInt32 rounds to the nearest cent.
        int deposit_nonStatus = Convert.ToInt32(Convert.ToDouble(this.txt_online_balance_payment_amount.Text) * 100);

        ZENRETIXPayments.SelectedFeesObject sf;
        // The JSON keeps the order of the selected listbox items.
        System.Collections.Generic.List<ZENRETIXPayments.SelectedFeesObject> selectedFees = new System.Collections.Generic.List<ZENRETIXPayments.SelectedFeesObject>();

        int sequenceID = 0;

        // Only fee mode with a non-empty list collects items.
        if (this.rbl_online_payment_type.SelectedValue == "F" && lbox_online_fees.Items.Count > 0)
        {
            // Charges of type 499 and up for the contact; unlike the manual payment query, this
            // one does not include 'I' carryovers.
            DataTable dtContactFees = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT t.AutoSequenceID " +
                        ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                        ", CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END AS FeeName " +
                        ", t.Amount " +
                        "FROM " + tableSchoolYearContactTransactions + " t " +
                        "LEFT JOIN " + tableSchoolYearFees + " f ON f.FeeID = t.TransactionType " +
                        "WHERE t.FamRefNum = " + pFamRefNum + " " +
                        "AND t.IsBeenDeleted = 0 " +
                        "AND t.TransactionType >= 499;");

            // Applied payment totals per charge in cents, as in btn_ok_payment_Click.
            DataTable dtPayments = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT sfp.ChargeID, SUM(sfp.PaymentAmount) AS PaymentAmountTotal " +
                        "FROM " + tableSchoolYearContactTransactions + " t " +
                        "JOIN " + tableSchoolYearContactFeePayments + " sfp ON t.AutoSequenceID = sfp.ChargeID " +
                        "WHERE t.FamRefNum = " + pFamRefNum + " " +
                        "AND t.IsBeenDeleted = 0 " +
                        "AND sfp.IsBeenDeleted = 0 " +
                        "GROUP BY sfp.ChargeID");


            // Walks the listbox in order, adding one object for each selected charge found in the
            // query.
            for (int i = 0; i < lbox_online_fees.Items.Count; i++)
            {
                if (lbox_online_fees.Items[i].Selected == true)
                {
                    sequenceID = Convert.ToInt32(lbox_online_fees.Items[i].Value);
                    DataRow[] dr = dtContactFees.Select("AutoSequenceID = " + sequenceID.ToString());
                    int PaymentAmount = 0;      // Start with zero to avoid overpayments
                    if (dr.Length > 0)
                    {
                        // Charges are stored negative, so negation gives the positive amount, e.g.
                        // -2500 gives 2500.
                        int amt = Convert.ToInt32(dr[0]["Amount"]) * -1;
                        int paymentAmountTotal = 0;

                        // Each object carries the charge id as text so the control can identify
                        // what is being paid.
                        sf = new ZENRETIXPayments.SelectedFeesObject();
                        sf.charge_id = sequenceID.ToString();
                        sf.feeName = dr[0]["FeeName"].ToString();
                        // The full charge amount in cents, not the remaining amount after earlier
                        // payments.
                        sf.amount = amt.ToString();

                        selectedFees.Add(sf);

                        DataRow[] dr2 = dtPayments.Select("ChargeID = " + sequenceID.ToString());
                        if (dr2.Length > 0)
                        {
                            paymentAmountTotal = Convert.ToInt32(dr2[0]["PaymentAmountTotal"]);

                        }
                        int remainingCharge = amt - paymentAmountTotal;
                        if (remainingCharge > deposit_nonStatus)
                        {
                            PaymentAmount = deposit_nonStatus;
                        }
                        else
                        {
                            PaymentAmount = remainingCharge;
                        }
                        deposit_nonStatus = deposit_nonStatus - PaymentAmount;
                    }
                }
            }
        }
        // Newtonsoft turns the list into a JSON array; field names follow the object's members.
        return JsonConvert.SerializeObject(selectedFees);
    }

    /// <summary>
    /// Runs before any page events, so todays_date is ready when Page_Load fills the date boxes.
    /// </summary>
    public family_org_fee_data()
    {
        // Built from the server's local date; month and day are not zero-padded.
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }


    /// <summary>
    /// Sends the composed email to every valid address of the selected contact, with optional
    /// reply-to addresses and the sender's signature, then shows an alert and writes a log entry.
    /// </summary>
    protected void btn_Send_Email_Click(object sender, EventArgs e)
    {
        // The message collects recipients, reply-to, sender and body before SendEmail is called.
        MailMessage mm = new MailMessage();
        string SchoolYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        bool is_Html = true;
        string subjectLine = this.txt_subject.Text;
        string msgBody = this.rad_editor_email_body.Content;
        string this_building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string this_building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Comma-separated reply-to list; each address is trimmed and kept only if
        // IsValidEmailAddress accepts it.
        string Reply_To_Address = this.txt_reply_to.Text.Trim();
        if (Reply_To_Address != "")
        {
            // Empty entries from extra commas fail validation and are skipped.
            string[] Reply_Addresses = Reply_To_Address.Split(',');
            for (int i = 0; i < Reply_Addresses.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(Reply_Addresses[i].Trim()) == true)
                {
                    mm.ReplyToList.Add(Reply_Addresses[i].Trim());
                }
            }
        }

        // The From address comes from the first admin settings row; when it is not valid, From is
        // left unset.
        string from_address = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        if (Common_thread_safe.IsValidEmailAddress(from_address))
        {
            mm.From = new MailAddress(from_address, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(this_building_num)));
        }

        string sendTo = "";
        string tableSchoolYear_Contacts = "Contacts";
        // Load contacts
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                            "c.FamRefNum " +
                                           ",c.LastName " +
                                           ",c.FirstName " +
                                           ",Email AS ContactEmail1 " +
                                           ",Email2 AS ContactEmail2 " +
                                            ",Email3 AS ContactEmail3 " +
                                            ",Email4 AS ContactEmail4 " +
                                            ",Email5 AS ContactEmail5 " +
                                            ",Email6 AS ContactEmail6 " +
                                            ",Email7 AS ContactEmail7 " +
                                            ",Email8 AS ContactEmail8 " +
                                           "FROM " + tableSchoolYear_Contacts + " c " +
                                           "WHERE c.FamRefNum = " + pFamRefNum + ";");
        // Loads up to eight email columns per contact row; each valid address is added and also
        // collected into a comma list for the log.
        int activeContacts = dt.Rows.Count;
        for (int row = 0; row < activeContacts; row++)
        {
            // Eight slots match the eight email columns selected above.
            string[] contactEmails = new string[8];
            contactEmails[0] = dt.Rows[row]["ContactEmail1"].ToString();
            contactEmails[1] = dt.Rows[row]["ContactEmail2"].ToString();
            contactEmails[2] = dt.Rows[row]["ContactEmail3"].ToString();
            contactEmails[3] = dt.Rows[row]["ContactEmail4"].ToString();
            contactEmails[4] = dt.Rows[row]["ContactEmail5"].ToString();
            contactEmails[5] = dt.Rows[row]["ContactEmail6"].ToString();
            contactEmails[6] = dt.Rows[row]["ContactEmail7"].ToString();
            contactEmails[7] = dt.Rows[row]["ContactEmail8"].ToString();
            // Every slot is checked separately, so blank or invalid columns are skipped.
            for (int i = 0; i <= 7; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(contactEmails[i].Trim()) == true)
                {
                    mm.To.Add(contactEmails[i].Trim());
                    sendTo = sendTo + contactEmails[i].Trim() + ",";

                }
            }
        }

        // Nothing is sent or logged when no valid recipient exists; CC is never filled here, so
        // the To count decides.
        if (mm.To.Count != 0 || mm.CC.Count != 0)
        {
            //Build OfficeTable for email signature
            int currentUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;

            // Signature is built for the current user.
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string officeTable = Common_thread_safe.GetEmailSignatureOffice(currentUserID,conn);

            // The HTML body is followed by two line breaks and the office signature.
            string strbody = msgBody + "<br><br>" + officeTable;
            mm.Subject = subjectLine;
            mm.Body = strbody;
            mm.IsBodyHtml = is_Html;
            mm.Priority = MailPriority.Normal;
            string err = "";
            string result = "";
            // On failure the error text is included in the alert and in the log status.
            if (Common.SendEmail(mm, ref err) == false)
            {
                // the email wasn't send (usually because of an invalid email address somewhere)
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + err + "'); </script>", false);
                result = "Email Error:  " + err;
            }
            else
            {
                // success!
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                result = "Email Success";
            }

            // write email to log
            string test = "<table>" +
                    "<tr><td><b>" + SchoolYear + " " + this_building_name + "(" + this_building_num + ") Tuition/Fees Email sent by user: </b>" + user_name + ". </td></tr>" +
                    "<tr><td><b>From:  </b>" + from_address + "</td></tr>" +
                    "<tr><td><b>Reply To Address:  </b>" + from_address + "</td></tr>" +
                    "<tr><td><b>Subject:  </b>" + subjectLine + "</td></tr>" +
                    "<tr><td><b>To:  </b>" + sendTo + "</td></tr>" +
                    "<tr><td><b>Body:  </b>" + strbody + "</td></tr>" +
                    "<tr><td><b>Status:  </b>" + result + "</td></tr>" +
                    "</table>";

            // Logs the email under the FEES communication type with building, school year and an
            // HTML summary, whether sending succeeded or not.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((int)ECOM_TYPE.FEES,
                                                                           this_building_num,
                                                                           SchoolYear,
                                                                           test,
                                                                           (int)EMAIL_WHO.MyStuff,
                                                                           user_name);
        }
    }


    #region Recurring Payment


    /// <summary>
    /// Shows the recurring-payment checkbox only when online and recurring payments are enabled and
    /// this contact has a recurring record for the current year with payment type 1; the checkbox
    /// then mirrors that record's IsEnabled.
    /// </summary>
    public void LoadRecurringPaymentSetting()
    {

        // The same payment-type-1 settings as elsewhere on the page.
        ZENRETIXPayments.PaymentSettings O = ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1);
        // Both flags must be true; otherwise the section is hidden.
        if (Convert.ToBoolean(O.IsEnabled) == true && Convert.ToBoolean(O.AllowRecurringPayments) == true)
        {
            string yearXXYY = HttpContext.Current.Session["schoolSpecsYear"].ToString();
            int YearAsOfFall = GetYearAsOfFall();

            string table_OnlinePayments_Recurring = "Onlinepayments_Fees_Recurring";


            // Matches on FamRefNum, the current year and PaymentType 1.
            string Sql = "SELECT AutoSequenceID, IsEnabled FROM " + table_OnlinePayments_Recurring + " " +
                "WHERE FamRefNum='" + pFamRefNum + "' " +
                "AND YearAsOfFall ='" + YearAsOfFall + "' " +
                "AND PaymentType = '1';";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Sql);
            // Only the first matching record sets the checkbox.
            if (dt.Rows.Count > 0)
            {
                this.div_recurringPayments.Visible = true;
                this.cb_EnableRecurringPayments.Checked = Convert.ToBoolean(dt.Rows[0]["IsEnabled"]);
            }
            else
                this.div_recurringPayments.Visible = false;
        }
        else
            this.div_recurringPayments.Visible = false;

    }
    /// <summary>
    /// The school's starting year from Session, as an int.
    /// </summary>
    protected int GetYearAsOfFall()
    {
        return Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"].ToString());
    }
    /// <summary>
    /// Writes the checkbox state to the contact's existing recurring record; when no record exists
    /// nothing is created.
    /// </summary>
    protected void cb_EnableRecurringPayments_CheckedChanged(object sender, EventArgs e)
    {

        int YearAsOfFall = GetYearAsOfFall();

        string table_OnlinePayments_Recurring = "Onlinepayments_Fees_Recurring";


        // Same lookup as LoadRecurringPaymentSetting, so both act on the same record.
        string Sql = "SELECT AutoSequenceID, IsEnabled FROM " + table_OnlinePayments_Recurring + " " +
            "WHERE FamRefNum='" + pFamRefNum + "' " +
            "AND YearAsOfFall ='" + YearAsOfFall + "' " +
            "AND PaymentType = '1';";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Sql);
        // Updates only the first matching record, by its AutoSequenceID.
        if (dt.Rows.Count > 0)
        {
            // The bool is converted to 1 or 0 for the IsEnabled column.
            string updateSql = "UPDATE " + table_OnlinePayments_Recurring + " SET IsEnabled = " + Convert.ToInt16(this.cb_EnableRecurringPayments.Checked) + " WHERE AutoSequenceID = " + dt.Rows[0]["AutoSequenceID"].ToString() + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(updateSql);
        }



    }
    #endregion Recurring Payment

}
