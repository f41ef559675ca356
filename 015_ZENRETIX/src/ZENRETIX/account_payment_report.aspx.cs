/*
 * Builds a fee-account payment report page. On first load it fills a fee-account list and sets
 * both date boxes to today. On search it concatenates several SQL statements, runs them, and
 * reshapes the results in DataTables. It binds two sections: payments received in the date range,
 * grouped by fee account with totals per payment type; and charges still owing, which merges
 * unpaid charges from SQL with partly paid balances worked out in C#. Nested repeaters read child
 * rows through named DataRelations and add up running totals in the page's properties. The same
 * search also writes a flat export table to Session, and the export button rebuilds it before
 * calling the shared export routine.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using TelmeLio;
using PrireTia;
using GalmeNia;

namespace ZENRETIX
{
    /// <summary>
    /// Code-behind page whose server controls are protected fields matched to the markup by id.
    /// Besides these controls, the three running-total properties and the Session export keys are
    /// the only state shared between handlers.
    /// </summary>
    public class fees_account_payment_report : System.Web.UI.Page
    {
        /// <summary>
        /// Shown in place of ph_access when Page_Load finds no district login; lbl_no_access
        /// carries the message text.
        /// </summary>
        protected PlaceHolder ph_no_access;
        protected Label lbl_no_access;
        protected PlaceHolder ph_access;
        protected UpdatePanel update_panel_search;
        protected Label lbl_fees;
        /// <summary>
        /// Bound by LoadFeeAccounts to FeeAccountID values, with a leading "All" item.
        /// SearchFeeTrans passes any other selected value through Convert.ToInt32, so the list
        /// values must stay numeric apart from "All".
        /// </summary>
        protected DropDownList ddl_fee_Account;
        protected Label lbl_date_from1;
        /// <summary>
        /// Read as plain text on each search and echoed unchanged into both repeaters' header
        /// labels; Page_Load seeds it and txt_date_to with todays_date.
        /// </summary>
        protected TextBox txt_date_from;
        protected ImageButton img_btn1;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected Label lbl_date_to1;
        protected TextBox txt_date_to;
        protected ImageButton img_btn2;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
        protected Button btn_search;
        /// <summary>
        /// Enabled at the end of every SearchFeeTrans run, once both report sections have been
        /// bound.
        /// </summary>
        protected Button btn_print;
        /// <summary>
        /// Registered in Page_Load as a postback control, so its click causes a full postback
        /// rather than a partial one and the export can write its own response.
        /// </summary>
        protected Button btn_Export;
        protected progress ucProgress;
        protected Panel pnl_data;
        /// <summary>
        /// Update() is called on this panel at the end of the first-load branch and at the end of
        /// SearchFeeTrans, so the rebound repeaters are sent back to the browser.
        /// </summary>
        protected UpdatePanel update_panel_data;
        /// <summary>
        /// Outer repeater of the paid section: one item per fee-account header row, each binding
        /// the nested rpt_transactions and rpt_totals through the "FeeAccountID" and
        /// "FeeAccountID2" relations.
        /// </summary>
        protected Repeater rpt_fees;
        /// <summary>
        /// Shown only when "All" is selected and at least one paid header exists; every search
        /// hides it first.
        /// </summary>
        protected PlaceHolder ph_all_totals;
        protected Repeater rpt_all_totals;
        protected Label lbl_overall_total;
        /// <summary>
        /// Outer repeater of the not-paid section, bound to the unpaid headers; its items bind
        /// rpt_transactions_not_paid through the "FeeAccountIDFeesNotPaid" relation.
        /// </summary>
        protected Repeater rpt_fees_not_paid;
        /// <summary>
        /// Holds the grand total of unpaid balances. It follows the same rule as ph_all_totals, but
        /// the test counts the not-paid headers.
        /// </summary>
        protected PlaceHolder ph_total_fees_not_paid;
        protected Label lbl_total_fees_not_paid;

        //set the public property for the running totals in the repeater
        public decimal RunningPaymentTotal { get; private set; }
        /// <summary>
        /// Like RunningPaymentTotal, this is set to zero for each outer paid item before that
        /// item's transactions are bound. rpt_transactions_ItemDataBound then adds each row's
        /// amount to it. Only this class can set it.
        /// </summary>
        public decimal RunningChargeTotal { get; private set; }
        /// <summary>
        /// Total of the unpaid amounts for the current account in the not-paid section. It is reset
        /// for each outer item and printed in the nested footer by
        /// rpt_transactions_not_paid_ItemDataBound.
        /// </summary>
        public decimal RunningChargeTotal_not_paid { get; private set; }

        /// <summary>
        /// Computed once per page instance from the server clock. It holds month, day and year
        /// joined by '/' with no leading zeros, and is used only to seed the two date boxes.
        /// </summary>
        private string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

        //***************************************************************
        protected void Page_Load(Object sender, EventArgs e)
        {
            // GetCurrent returns the page's ScriptManager. The export button is registered here on
            // every request, postbacks included, so its click is always a full postback.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            scriptManager.RegisterPostBackControl(this.btn_Export);

            // Everything in this block runs only on the first request. On postbacks the dropdown
            // items and date boxes keep their posted and view-state values.
            if (!Page.IsPostBack)
            {
                CurrentUserSettings.GetCurrentUserPriv(14);

                // With no district login the access section is swapped for the message. The setup
                // below this block still runs in both cases.
                if (Lic_Specs.LoggedIntoDistrict() == false)
                {
                    //the page displays nothing when not logged into a district
                    this.ph_access.Visible = false;
                    this.ph_no_access.Visible = true;
                    this.lbl_no_access.Text = "Log into the district to access the Fee Account Payments report.";
                }

                // The dropdown is bound once here. Postbacks rely on the bound items persisting,
                // and SearchFeeTrans reads the selection from them.
                LoadFeeAccounts();

                // Both bounds start on the same day. Because the SQL compares DATE() of the
                // payment with BETWEEN, a search made right away covers today's payments only.
                txt_date_from.Text = this.todays_date;
                txt_date_to.Text = this.todays_date;

                // ClientID is the id the text box renders with in the browser. IsRequiredDate
                // receives it, and the false or true that the script returns decides whether the
                // button's click goes on to post back.
                string clientId = this.txt_date_from.ClientID.ToString();
                this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + clientId + "');");

                clientId = this.txt_date_to.ClientID.ToString();
                this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + clientId + "');");

                // Both total sections start hidden; only SearchFeeTrans makes them visible.
                ph_all_totals.Visible = false;
                ph_total_fees_not_paid.Visible = false;

                update_panel_data.Update();
            }
        }

        /// <summary>
        /// Lists every fee account that at least one row of the Fees table points at. The LEFT JOIN
        /// keeps fees whose FeeAccountID matches no account row, and IFNULL turns their missing id
        /// into 0 and their name into 'MISC Account'. DISTINCT collapses repeats, so any number of
        /// unmatched fees give a single 0 entry.
        /// </summary>
        protected void LoadFeeAccounts()
        {
            string tbl_fees_accounts = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
            string tbl_fees = SqlTableDefinitions.GetAYearTablename("Fees");

            DataTable dt_fee_accounts = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(fa.AutoSequenceID, 0) AS FeeAccountID , IFNULL(fa.FeeAccountName, 'MISC Account') AS FeeAccountName FROM " + tbl_fees + " f LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID ORDER BY AutoSequenceID;");

            this.ddl_fee_Account.DataTextField = "FeeAccountName";
            this.ddl_fee_Account.DataValueField = "FeeAccountID";
            this.ddl_fee_Account.DataSource = dt_fee_accounts;
            this.ddl_fee_Account.DataBind();
            // "All" is inserted after DataBind at index 0, so it is the default selection. Its
            // value is the exact string that the branches in SearchFeeTrans compare against.
            this.ddl_fee_Account.Items.Insert(0, new ListItem("All", "All"));
        }

        /// <summary>
        /// The full report build runs on search; the export button calls the same method.
        /// </summary>
        protected void btn_search_Click(Object sender, EventArgs e)
        {
            SearchFeeTrans();
        }

        /// <summary>
        /// Parses the value with the invariant culture, which reads month-first numeric dates, and
        /// rewrites it as four-digit year, two-digit month and two-digit day joined by dashes. Any
        /// text TryParse rejects, an empty box included, comes back as an empty string, and that
        /// empty string is what sits between the quotes of every BETWEEN.
        /// </summary>
        private static string SafeSqlDate(string value)
        {
            DateTime parsed;
            if (DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
            {
                return parsed.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            return "";
        }

        /// <summary>
        /// Builds five SQL strings, runs them, reshapes the results, binds both report sections and
        /// then writes the export table. Each string is a UNION of up to three arms: students who
        /// have a StuContactRef row with RecordType 8 or 9, students with no such row, and
        /// ContactFeeTransactions rows. Every arm repeats the same account filter and date filter,
        /// so a change to one filter has to be copied into each arm. Database amounts are divided
        /// by 100 and formatted with two decimals.
        /// </summary>
        protected void SearchFeeTrans()
        {
            string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
            string tbl_transactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
            string tbl_fam_transactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            string tbl_fees = SqlTableDefinitions.GetAYearTablename("Fees");
            // Contacts, StuContactRef and the kindergarten lookup use fixed names. Every other
            // table name comes from SqlTableDefinitions.GetAYearTablename.
            string tbl_contacts = "Contacts";
            string tbl_student_contact_ref = "StuContactRef";
            string tbl_stu_payment_ref = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
            string tbl_fam_payment_ref = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
            string tbl_fees_accounts = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
            string tbl_kindergartengroups = "static_kindergartengroups";

            // Hiding both total sections first means a search for one specific account, or one
            // that finds no headers, leaves them hidden.
            this.ph_all_totals.Visible = false;
            this.ph_total_fees_not_paid.Visible = false;

            string fee_account_id = ddl_fee_Account.SelectedValue;
            string date_from = txt_date_from.Text;
            string date_to = txt_date_to.Text;

            // The text passes through the shared reformatter and then through SafeSqlDate. Only a
            // year-month-day string or an empty string reaches the SQL below.
            date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
            date_to = Common_thread_safe.ReformatDateForMySQL(date_to);

            date_from = SafeSqlDate(date_from);
            date_to = SafeSqlDate(date_to);

            // cmd_text_data holds the paid headers, cmd_text_data2 the paid detail and
            // cmd_text_totals the payment sums per type. The two _fees_not_paid strings hold the
            // unpaid headers and the unpaid detail.
            string cmd_text_data = "";
            string cmd_text_data2 = "";
            string cmd_text_totals = "";
            string cmd_text_data_fees_not_paid = "";
            string cmd_text_data2_fees_not_paid = "";

            // Subquery giving one contact row per student, taken from StuContactRef rows with
            // IsIncludeInMailings 1, RecordType 1 and IsUsed 1. GROUP BY StuRefNum keeps it at one
            // row per student, so the LEFT JOINs that use it do not multiply rows. Only the arms
            // for students without a RecordType 8 or 9 link use it, and only for names.
            string cmd_text_fams = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + tbl_students + " s2 JOIN " + tbl_student_contact_ref + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + tbl_contacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 GROUP BY scr2.StuRefNum ";

            DataTable dt_headers = new DataTable();
            DataTable dt_headers_not_paid = new DataTable();

            DataTable dt_for_pay_sums = new DataTable();

            // Same account list as LoadFeeAccounts, but the id column is named AutoSequenceID. It
            // is used later to look up an account name when a partly paid charge needs a not-paid
            // header that SQL did not return.
            DataTable dt_fee_accounts = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(fa.AutoSequenceID, 0) AS AutoSequenceID , IFNULL(fa.FeeAccountName, 'MISC Account') AS FeeAccountName FROM " + tbl_fees + " f LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID ORDER BY AutoSequenceID;");

            // Student arm of the paid header query. It returns one row per fee account that has a
            // live student charge (sft) linked through StudentFeePayments: ChargeID points to the
            // charge and PaymentID to the payment transaction (sft2). PaymentTotal is a 0.0
            // placeholder that C# overwrites from the totals query. Account 0 is labelled 'MISC
            // Account' by the CASE.
            cmd_text_data = "SELECT DISTINCT f.FeeAccountID , (CASE WHEN f.FeeAccountID = 0 THEN 'MISC Account' ELSE fa.FeeAccountName END) AS FeeAccountName , 0.0 AS PaymentTotal FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            // Student arm of the unpaid header query: accounts with live charges below zero that
            // have no live StudentFeePayments row using them as ChargeID. No date condition is
            // ever appended to this header string, only the account condition.
            cmd_text_data_fees_not_paid = "SELECT DISTINCT f.FeeAccountID , (CASE WHEN f.FeeAccountID = 0 THEN 'MISC Account' ELSE fa.FeeAccountName END) AS FeeAccountName , 0.0 AS ChargeTotal FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE sft.IsBeenDeleted = 0 AND sft.Amount < 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + tbl_stu_payment_ref + " WHERE IsBeenDeleted = 0) ";

            // The "All" branch appends FeeAccountID >= 0 instead of nothing, so every arm closes
            // its WHERE with an account condition in the same place. A specific account id goes
            // through Convert.ToInt32, which throws FormatException for text that is not a whole
            // number.
            if (fee_account_id == "All")
            {
                cmd_text_data = cmd_text_data + "AND f.FeeAccountID >= 0 ";
                cmd_text_data_fees_not_paid = cmd_text_data_fees_not_paid + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data = cmd_text_data + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_data_fees_not_paid = cmd_text_data_fees_not_paid + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            // The date range and the TransactionType list 0, 21, 22, 23 apply to the payment
            // transaction sft2, not to the charge. A charge dated outside the range still counts
            // when it got a qualifying payment inside the range.
            cmd_text_data = cmd_text_data + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            // Family arm of the paid header query, with the same shape over ContactFeeTransactions
            // and ContactFeePayments. Plain UNION drops rows identical to ones from the student
            // arm, so an account found in both arms appears once.
            cmd_text_data = cmd_text_data + "UNION SELECT DISTINCT f.FeeAccountID , (CASE WHEN f.FeeAccountID = 0 THEN 'MISC Account' ELSE fa.FeeAccountName END) AS FeeAccountName , 0.0 AS PaymentTotal FROM " + tbl_fam_transactions + " cft LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID JOIN " + tbl_fam_payment_ref + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + tbl_fam_transactions + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 ";

            // Family arm of the unpaid header query: live family charges below zero with no live
            // ContactFeePayments row naming them as ChargeID. Like the student arm, it has no date
            // condition.
            cmd_text_data_fees_not_paid = cmd_text_data_fees_not_paid + "UNION SELECT DISTINCT f.FeeAccountID , (CASE WHEN f.FeeAccountID = 0 THEN 'MISC Account' ELSE fa.FeeAccountName END) AS FeeAccountName , 0.0 AS ChargeTotal FROM " + tbl_fam_transactions + " cft LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID LEFT JOIN " + tbl_fees_accounts + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE cft.IsBeenDeleted = 0 AND cft.Amount < 0 AND cft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + tbl_fam_payment_ref + " WHERE IsBeenDeleted = 0) ";
            if (fee_account_id == "All")
            {
                cmd_text_data = cmd_text_data + "AND f.FeeAccountID >= 0 ";
                cmd_text_data_fees_not_paid = cmd_text_data_fees_not_paid + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data = cmd_text_data + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_data_fees_not_paid = cmd_text_data_fees_not_paid + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            cmd_text_data = cmd_text_data + "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            // The ORDER BY after the last arm sorts the combined UNION result, so the paid
            // accounts list by name.
            cmd_text_data = cmd_text_data + "ORDER BY FeeAccountName;";

            //Add the students
            cmd_text_data2 = "SELECT DISTINCT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , sfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , sft.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup JOIN " + tbl_student_contact_ref + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + tbl_contacts + " c ON scr.FamRefNum = c.FamRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            // Student arm of the unpaid detail query. It lists live charges below zero with no
            // live payment link, for students who have a RecordType 8 or 9 contact. It carries
            // AmountDisplay (text with '$') and Amount (the number divided by 100), because C#
            // later appends partly paid rows and sums Amount per account. Since c.FamRefNum is in
            // the DISTINCT list, a student with two such contacts yields two rows for one charge.
            cmd_text_data2_fees_not_paid = "SELECT DISTINCT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS AmountDisplay , sft.Amount/100 AS Amount , sft.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup JOIN " + tbl_student_contact_ref + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + tbl_contacts + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE sft.IsBeenDeleted = 0 AND sft.Amount < 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + tbl_stu_payment_ref + " WHERE IsBeenDeleted = 0) ";

            // In cmd_text_data2, every charge row has PaymentID 0 and an empty PaymentAmount.
            // Every payment row has FeeStatus 'Z', an empty Amount, its real PaymentID and the
            // payment's date as TransactionDate. The C# balance loop and the export tell the two
            // kinds apart by these fields.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            //not paid
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            //paid
            cmd_text_data2 = cmd_text_data2 + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            //Add the payments
            cmd_text_data2 = cmd_text_data2 + "UNION SELECT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , '' AS StuRefNum , '' AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , '' AS Grade , s.Grade AS GradeOrder , '' AS GradeName , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sfp.PaymentAmount/100, 2)) END) AS PaymentAmount , sfp.ChargeID , sfp.PaymentID , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft2.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup JOIN " + tbl_student_contact_ref + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + tbl_contacts + " c ON scr.FamRefNum = c.FamRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            //data for totals
            cmd_text_totals = cmd_text_totals + "SELECT f.FeeAccountID , sft2.FeeStatus AS PaymentType , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(sfp.PaymentAmount)/100 AS PaymentAmount FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_student_contact_ref + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + tbl_contacts + " c ON scr.FamRefNum = c.FamRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            // This block closes both the student payment arm of the detail and the first arm of
            // cmd_text_totals. The totals arm sums sfp.PaymentAmount per account and per payment
            // status letter, mapping O, C, K and R to Online, Cash, Check and Credit. Any other
            // letter gets a NULL description, because the CASE has no ELSE.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            cmd_text_data2 = cmd_text_data2 + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            // GROUP BY sits inside each totals arm, so one account and payment type can come back
            // once per arm. UNION ALL keeps those repeats: if the student and family arms each
            // return account 3 Cash 40.00, plain UNION would keep a single 40.00, while UNION ALL
            // keeps both and the C# loop below adds them to 80.00.
            cmd_text_totals = cmd_text_totals + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY FeeAccountID, PaymentType, PaymentTypeDesc ";

            //Add the students without family contacts
            cmd_text_data2 = cmd_text_data2 + "UNION SELECT DISTINCT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , sfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , sft.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN (" + cmd_text_fams + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tbl_student_contact_ref + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            // No-contact arm of the unpaid detail: students with no StuContactRef row of
            // RecordType 8 or 9. Names come from the cmd_text_fams subquery through a LEFT JOIN,
            // so a student with no mailing contact still appears, with ', ' as the contact name.
            // FamRefNum is fixed at 0.
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "UNION SELECT DISTINCT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS AmountDisplay , sft.Amount/100 AS Amount , sft.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN (" + cmd_text_fams + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tbl_student_contact_ref + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sft.Amount < 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + tbl_stu_payment_ref + " WHERE IsBeenDeleted = 0) ";

            // Account filter for the no-contact arms of the paid detail and the unpaid detail; the
            // date conditions follow separately because the two strings filter on different
            // transactions.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }

            //not paid
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            //paid
            cmd_text_data2 = cmd_text_data2 + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            
            //Add the payments of the students without family contacts
            cmd_text_data2 = cmd_text_data2 + "UNION SELECT sft.AutoSequenceID, f.FeeAccountID , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , sft.TransactionType , DATE_FORMAT(sft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , '' AS Grade , s.Grade AS GradeOrder , '' AS GradeName , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sfp.PaymentAmount/100, 2)) END) AS PaymentAmount , sfp.ChargeID , sfp.PaymentID , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft2.Comment FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN (" + cmd_text_fams + ") c ON s.StuRefNum = c.StuRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tbl_student_contact_ref + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            //data totals
            cmd_text_totals = cmd_text_totals + "UNION ALL SELECT f.FeeAccountID , sft2.FeeStatus AS PaymentType , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(sfp.PaymentAmount)/100 AS PaymentAmount FROM " + tbl_transactions + " sft JOIN " + tbl_students + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN (" + cmd_text_fams + ") c ON s.StuRefNum = c.StuRefNum JOIN " + tbl_stu_payment_ref + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + tbl_transactions + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + tbl_fees + " f ON sft.TransactionType = f.FeeID WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tbl_student_contact_ref + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";

            // Account filter for the no-contact payment arm of the detail and the no-contact arm
            // of the totals, which again carries its own GROUP BY.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            cmd_text_data2 = cmd_text_data2 + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            cmd_text_totals = cmd_text_totals + "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY FeeAccountID, PaymentType, PaymentTypeDesc ";

            //Add the families
            cmd_text_data2 = cmd_text_data2 + "UNION SELECT DISTINCT cft.AutoSequenceID, f.FeeAccountID , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' WHEN cft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , cft.TransactionType , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , cft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , cft.FeeStatus , (CASE WHEN cft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(cft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , cfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , cft.Comment FROM " + tbl_fam_transactions + " cft JOIN " + tbl_contacts + " c ON cft.FamRefNum = c.FamRefNum JOIN " + tbl_fam_payment_ref + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + tbl_fam_transactions + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + tbl_students + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 ";

            // Family arm of the unpaid detail over ContactFeeTransactions. The contact is joined
            // directly from the transaction's FamRefNum, and the student and kindergarten rows by
            // LEFT JOIN, so a family charge with no student keeps its row with NULL student
            // columns.
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "UNION SELECT DISTINCT cft.AutoSequenceID, f.FeeAccountID , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' WHEN cft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , cft.TransactionType , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , cft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS Grade , s.Grade AS GradeOrder , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName , cft.FeeStatus , (CASE WHEN cft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(cft.Amount/100, 2)) END) AS AmountDisplay , cft.Amount/100 AS Amount , cft.Comment FROM " + tbl_fam_transactions + " cft JOIN " + tbl_contacts + " c ON cft.FamRefNum = c.FamRefNum LEFT JOIN " + tbl_students + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID WHERE cft.IsBeenDeleted = 0 AND cft.Amount < 0 AND cft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + tbl_fam_payment_ref + " WHERE IsBeenDeleted = 0) ";

            // Account filter for the family charge arms; the unpaid arm then filters on the
            // charge's own date, and the paid arm on the payment's date.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            //not paid
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            //paid
            cmd_text_data2 = cmd_text_data2 + "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";

            //Add the payments
            cmd_text_data2 = cmd_text_data2 + "UNION SELECT cft.AutoSequenceID, f.FeeAccountID , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' WHEN cft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , cft.TransactionType , DATE_FORMAT(cft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , '' AS StuRefNum , '' AS StudentFullName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameOrder , '' AS Grade , s.Grade AS GradeOrder , '' AS GradeName , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN cfp.PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(cfp.PaymentAmount/100, 2)) END) AS PaymentAmount , cfp.ChargeID , cfp.PaymentID , (CASE WHEN cft2.FeeStatus = 'O' THEN 'Online' WHEN cft2.FeeStatus = 'C' THEN 'Cash' WHEN cft2.FeeStatus = 'K' THEN 'Check' WHEN cft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , cft2.Comment FROM " + tbl_fam_transactions + " cft JOIN " + tbl_contacts + " c ON cft.FamRefNum = c.FamRefNum JOIN " + tbl_fam_payment_ref + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + tbl_fam_transactions + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + tbl_students + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + tbl_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 ";

            //data totals
            cmd_text_totals = cmd_text_totals + "UNION ALL SELECT f.FeeAccountID , cft2.FeeStatus AS PaymentType , (CASE WHEN cft2.FeeStatus = 'O' THEN 'Online' WHEN cft2.FeeStatus = 'C' THEN 'Cash' WHEN cft2.FeeStatus = 'K' THEN 'Check' WHEN cft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(cfp.PaymentAmount)/100 AS PaymentAmount FROM " + tbl_fam_transactions + " cft JOIN " + tbl_contacts + " c ON cft.FamRefNum = c.FamRefNum JOIN " + tbl_fam_payment_ref + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + tbl_fam_transactions + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + tbl_students + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + tbl_fees + " f ON cft.TransactionType = f.FeeID WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 ";

            // Account filter for the family payment arm of the detail and the last arm of the
            // totals; the totals string ends with ';' right after this arm's GROUP BY.
            if (fee_account_id == "All")
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID >= 0 ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID >= 0 ";
            }
            else
            {
                cmd_text_data2 = cmd_text_data2 + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
                cmd_text_totals = cmd_text_totals + "AND f.FeeAccountID = " + Convert.ToInt32(fee_account_id) + " ";
            }
            cmd_text_data2 = cmd_text_data2 + "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
            cmd_text_totals = cmd_text_totals + "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY FeeAccountID, PaymentType, PaymentTypeDesc;";

            // Sorting by ChargeID and then PaymentID puts each charge row (PaymentID 0) directly
            // ahead of its payment rows within the same fee name and contact. GradeOrder DESC
            // lists higher grade numbers first.
            cmd_text_data2 = cmd_text_data2 + "ORDER BY FeeName, ContactFullNameOrder, GradeOrder DESC, StudentFullNameOrder, ChargeID, PaymentID ASC;";

            // The unpaid detail uses the same leading sort keys. The rows appended in C# are
            // sorted again with these keys before binding.
            cmd_text_data2_fees_not_paid = cmd_text_data2_fees_not_paid + "ORDER BY FeeName, ContactFullNameOrder, GradeOrder DESC, StudentFullName;";


            //get the header data table
            dt_headers = DataAccess.RunSqlQuerywithDataTable(cmd_text_data);

            //get the detail data for paid
            DataTable dt_detail = DataAccess.RunSqlQuerywithDataTable(cmd_text_data2);

            //get the totals
            dt_for_pay_sums = DataAccess.RunSqlQuerywithDataTable(cmd_text_totals);

            //Add the SUM to the dt_header for data
            for (int x = 0; x < dt_headers.Rows.Count; x++)
            {
                // Each paid header's PaymentTotal becomes the sum of all totals rows for that
                // account, across every payment type and arm. An account with no totals rows keeps
                // the 0.0 it got from SQL.
                int fee_account = Convert.ToInt32(dt_headers.Rows[x]["FeeAccountID"]);

                if (dt_for_pay_sums.Select("FeeAccountID = " + fee_account) != null && dt_for_pay_sums.Select("FeeAccountID = " + fee_account).Length != 0)
                {
                    dt_headers.Rows[x]["PaymentTotal"] = Convert.ToDouble(dt_for_pay_sums.Compute("SUM(PaymentAmount)", "FeeAccountID = " + fee_account));
                }
            }

            //Create the totals by payment type
            DataTable dt_totals_data = Common_thread_safe.SelectDistinct(dt_for_pay_sums, new string[] { "FeeAccountID", "PaymentType", "PaymentTypeDesc" });

            //Sum all the queried data up again
            DataTable dt_paym_totals = dt_for_pay_sums.Clone();

            // Merges the repeated account-and-type rows from the UNION ALL arms into one row each
            // in dt_paym_totals, which Clone gave the same columns as dt_for_pay_sums. For
            // example, rows of account 3 Cash 40.00 and 25.00 become a single row of 65.00. The
            // filter matches on account and PaymentType only, so the description comes from the
            // row being walked.
            for (int x = 0; x < dt_totals_data.Rows.Count; x++)
            {
                int fee_account = Convert.ToInt32(dt_totals_data.Rows[x]["FeeAccountID"]);
                string payment_type = dt_totals_data.Rows[x]["PaymentType"].ToString();
                string payment_type_desc = dt_totals_data.Rows[x]["PaymentTypeDesc"].ToString();
                double calc_payment_amount = Convert.ToDouble(dt_for_pay_sums.Compute("SUM(PaymentAmount)", "FeeAccountID = " + fee_account + " AND PaymentType = '" + payment_type +"'"));

                DataRow dr_pay_totals = dt_paym_totals.NewRow();
                dr_pay_totals["FeeAccountID"] = fee_account;
                dr_pay_totals["PaymentType"] = payment_type;
                dr_pay_totals["PaymentTypeDesc"] = payment_type_desc;
                dr_pay_totals["PaymentAmount"] = calc_payment_amount;
                dt_paym_totals.Rows.Add(dr_pay_totals);
            }

            // Cross-account totals appear only for the "All" choice and when the paid headers are
            // not empty. This test reads the selected item's display text, while the SQL branches
            // read its value.
            if (ddl_fee_Account.SelectedItem.Text == "All" && dt_headers.Rows.Count > 0)
            {
                // A two-column table of four fixed rows, in the order Cash, Check, Credit, Online,
                // feeds rpt_all_totals. A type with no payments still shows, with 0.
                DataTable dt_payment_type_totals = new DataTable();
                DataColumn colData = new DataColumn();

                colData.DataType = System.Type.GetType("System.String");
                colData.ColumnName = "PaymentTypeDesc";
                dt_payment_type_totals.Columns.Add(colData);

                colData = new DataColumn();
                colData.DataType = System.Type.GetType("System.Double");
                colData.ColumnName = "PaymentTypeTotal";
                dt_payment_type_totals.Columns.Add(colData);

                //overall totals for all accounts and all fees
                double sum_cash = 0;
                double sum_check = 0;
                double sum_credit = 0;
                double sum_online = 0;

                // Each Select result guards the matching Compute below, because SUM over no rows
                // gives DBNull. A type with no rows keeps its sum of 0.
                DataRow[] foundRows_cash = dt_paym_totals.Select("PaymentType = 'C'");
                DataRow[] foundRows_check = dt_paym_totals.Select("PaymentType = 'K'");
                DataRow[] foundRows_credit = dt_paym_totals.Select("PaymentType = 'R'");
                DataRow[] foundRows_online = dt_paym_totals.Select("PaymentType = 'O'");

                if (foundRows_cash.Length != 0)
                {
                    sum_cash = Convert.ToDouble(dt_paym_totals.Compute("SUM(PaymentAmount)", "PaymentType = 'C'"));
                }
                if (foundRows_check.Length != 0)
                {
                    sum_check = Convert.ToDouble(dt_paym_totals.Compute("SUM(PaymentAmount)", "PaymentType = 'K'"));
                }
                if (foundRows_credit.Length != 0)
                {
                    sum_credit = Convert.ToDouble(dt_paym_totals.Compute("SUM(PaymentAmount)", "PaymentType = 'R'"));
                }
                if (foundRows_online.Length != 0)
                {
                    sum_online = Convert.ToDouble(dt_paym_totals.Compute("SUM(PaymentAmount)", "PaymentType = 'O'"));
                }

                DataRow dr_totals_data = dt_payment_type_totals.NewRow();
                dr_totals_data["PaymentTypeDesc"] = "Cash";
                dr_totals_data["PaymentTypeTotal"] = sum_cash;
                dt_payment_type_totals.Rows.Add(dr_totals_data);

                dr_totals_data = dt_payment_type_totals.NewRow();
                dr_totals_data["PaymentTypeDesc"] = "Check";
                dr_totals_data["PaymentTypeTotal"] = sum_check;
                dt_payment_type_totals.Rows.Add(dr_totals_data);

                dr_totals_data = dt_payment_type_totals.NewRow();
                dr_totals_data["PaymentTypeDesc"] = "Credit";
                dr_totals_data["PaymentTypeTotal"] = sum_credit;
                dt_payment_type_totals.Rows.Add(dr_totals_data);

                dr_totals_data = dt_payment_type_totals.NewRow();
                dr_totals_data["PaymentTypeDesc"] = "Online";
                dr_totals_data["PaymentTypeTotal"] = sum_online;
                dt_payment_type_totals.Rows.Add(dr_totals_data);


                double payment_total_all = 0;

                // The Compute uses an empty filter and sums every row of dt_paym_totals. The
                // Select first checks that at least one of the four listed types is present; if
                // none is, the total stays 0.
                if (dt_paym_totals.Select("PaymentType = 'C' OR PaymentType = 'K' OR PaymentType = 'R' OR PaymentType = 'O'").Length != 0)
                {
                    payment_total_all = Convert.ToDouble(dt_paym_totals.Compute("SUM(PaymentAmount)", ""));
                }

                // The {0:C} format uses the current thread culture's currency symbol and layout.
                lbl_overall_total.Text = string.Format("{0:C}", payment_total_all);
                ph_all_totals.Visible = true;

                rpt_all_totals.DataSource = dt_payment_type_totals;
                rpt_all_totals.DataBind();
            }
            

            //Define a Dataset
            DataSet ds = new DataSet();

            //Add tables to Dataset
            //Fee accounts header table
            ds.Tables.Add(dt_headers);
            // Names are set after each Add. The relations below pick the tables by index, so the
            // add order (headers, transactions, payments) has to stay as it is.
            ds.Tables[0].TableName = "FeesAccounts";

            //Charges detail table
            ds.Tables.Add(dt_detail);
            ds.Tables[1].TableName = "Transactions";

            //Payment totals table
            ds.Tables.Add(dt_paym_totals);
            ds.Tables[2].TableName = "Payments";


            //Add Relation for the transactions
            DataRelation relation = new DataRelation("FeeAccountID", ds.Tables[0].Columns["FeeAccountID"], ds.Tables[1].Columns["FeeAccountID"]);
            // CreateChildView in rpt_fees_ItemDataBound looks up relations by name: "FeeAccountID"
            // for the transactions and "FeeAccountID2" for the payment totals. Adding a relation
            // also adds a unique constraint on the header FeeAccountID and a foreign key on the
            // child column. Add throws if a header id repeats or a child row names an account that
            // no header has.
            ds.Relations.Add(relation);

            //Add Relation for the payments
            DataRelation relation_fees_paym = new DataRelation("FeeAccountID2", ds.Tables[0].Columns["FeeAccountID"], ds.Tables[2].Columns["FeeAccountID"]);
            ds.Relations.Add(relation_fees_paym);

            //set the datasource for the repeater
            this.rpt_fees.DataSource = ds.Tables[0].DefaultView;

            //bind the repeater
            this.rpt_fees.DataBind();



            //SECOND QUERY
            dt_headers_not_paid = DataAccess.RunSqlQuerywithDataTable(cmd_text_data_fees_not_paid);
            //get the detail data for not paid
            DataTable dt_detailo = DataAccess.RunSqlQuerywithDataTable(cmd_text_data2_fees_not_paid);

            // Walks each charge id in the paid detail to find charges that the payments so far
            // have not cleared. The unpaid SQL lists only charges with no live payment link at
            // all, so partly paid charges are found only here.
            DataTable dt_student_ids = Common_thread_safe.SelectDistinct(dt_detail, new string[] { "AutoSequenceID" });

            for (int x = 0; x < dt_student_ids.Rows.Count; x++)
            {
                int cur_feeTypeTranId = Convert.ToInt32(dt_student_ids.Rows[x]["AutoSequenceID"]);

                // For this charge id, the charge row is the one with PaymentID 0. Its Amount is
                // display text such as '$-50.00'.
                DataRow[] foundrows_AS = dt_detail.Select("AutoSequenceID = " + cur_feeTypeTranId + "AND PaymentID = 0");

                int curr_feeAcctId = Convert.ToInt32(foundrows_AS[0]["FeeAccountID"]);
                string curr_feeName = foundrows_AS[0]["FeeName"].ToString();
                int curr_trx_type = Convert.ToInt32(foundrows_AS[0]["TransactionType"]);
                string curr_trx_date = foundrows_AS[0]["TransactionDate"].ToString();
                string curr_due_date = foundrows_AS[0]["FeeDueDate"].ToString();
                // FamRefNum is 0 for rows from the no-contact arms.
                long curr_famRefNum = Convert.ToInt64(foundrows_AS[0]["FamRefNum"]);
                string curr_fam_full_name = foundrows_AS[0]["ContactFullName"].ToString();
                string curr_fam_full_name_order = foundrows_AS[0]["ContactFullNameOrder"].ToString();
                long curr_studentId = Convert.ToInt64(foundrows_AS[0]["StuRefNum"]);
                string curr_student_full_name = foundrows_AS[0]["StudentFullName"].ToString();
                string curr_student_grade = foundrows_AS[0]["Grade"].ToString();
                int curr_student_grade_order = 0;
                // GradeOrder is NULL for family transactions with no student, because of the LEFT
                // JOIN. It falls back to 0 here, which places such rows last under GradeOrder
                // DESC.
                if (foundrows_AS[0]["GradeOrder"] != System.DBNull.Value)
                {
                    curr_student_grade_order = Convert.ToInt32(foundrows_AS[0]["GradeOrder"]);
                }
                string curr_status = foundrows_AS[0]["FeeStatus"].ToString();
                // The '$' is removed before parsing, so '$-50.00' becomes -50.
                double curr_charge_amount = Convert.ToDouble(foundrows_AS[0]["Amount"].ToString().Replace("$", ""));

                // These are the payment rows for the same charge. Each PaymentAmount text likewise
                // loses its '$' and is added to the sum.
                DataRow[] foundrows_payments = dt_detail.Select("AutoSequenceID = " + cur_feeTypeTranId + "AND PaymentID > 0");

                double curr_payments_sum = 0;

                foreach (DataRow row_pay in foundrows_payments)
                {
                    curr_payments_sum = curr_payments_sum + Convert.ToDouble(row_pay["PaymentAmount"].ToString().Replace("$", ""));
                }

                // Charge plus payments gives the balance still owing. A charge of -50 with payment
                // rows of 20 and 10 gives -20, which is below zero, so a not-paid row showing the
                // balance is added. Payments totalling 50 or more give 0 or above, and the charge
                // is skipped.
                double curr_amount_toDisplay = curr_payments_sum + curr_charge_amount;

                if (curr_amount_toDisplay < 0)
                {
                    string curr_feeAcctName = "";

                    DataRow[] foundrows_feelist = dt_fee_accounts.Select("AutoSequenceID = " + curr_feeAcctId);
                    DataRow[] foundrows_do_we_have = dt_headers_not_paid.Select("FeeAccountID = " + curr_feeAcctId);

                    // A header is added only when the account is in dt_fee_accounts and SQL has
                    // not already returned an unpaid header for it. That keeps FeeAccountID unique
                    // for the relation built later. ChargeTotal starts at 0 and is filled by the
                    // loop below.
                    if (foundrows_feelist.Length > 0 && foundrows_do_we_have.Length == 0)
                    {
                        curr_feeAcctName = foundrows_feelist[0]["FeeAccountName"].ToString();

                        DataRow new_header = dt_headers_not_paid.NewRow();
                        new_header["FeeAccountID"] = curr_feeAcctId;
                        new_header["FeeAccountName"] = curr_feeAcctName;
                        new_header["ChargeTotal"] = 0;
                        dt_headers_not_paid.Rows.Add(new_header);
                    }

                    //add to the data table
                    DataRow new_paid_row = dt_detailo.NewRow();
                    new_paid_row["AutoSequenceID"] = cur_feeTypeTranId;
                    new_paid_row["FeeAccountID"] = curr_feeAcctId;
                    new_paid_row["FeeName"] = curr_feeName;
                    new_paid_row["TransactionType"] = curr_trx_type;
                    new_paid_row["TransactionDate"] = curr_trx_date;
                    new_paid_row["FeeDueDate"] = curr_due_date;
                    new_paid_row["FamRefNum"] = curr_famRefNum;
                    new_paid_row["ContactFullName"] = curr_fam_full_name;
                    new_paid_row["ContactFullNameOrder"] = curr_fam_full_name_order;
                    new_paid_row["StuRefNum"] = curr_studentId;
                    new_paid_row["StudentFullName"] = curr_student_full_name;
                    new_paid_row["Grade"] = curr_student_grade;
                    new_paid_row["GradeOrder"] = curr_student_grade_order;
                    new_paid_row["FeeStatus"] = curr_status;
                    new_paid_row["AmountDisplay"] = "$" + curr_amount_toDisplay.ToString("F2");
                    new_paid_row["Amount"] = curr_amount_toDisplay;
                    dt_detailo.Rows.Add(new_paid_row);
                }
            }

            //calculate the total of the fees not paid per fee account
            for (int x = 0; x < dt_headers_not_paid.Rows.Count; x++)
            {
                // An unpaid header's ChargeTotal is the SUM of Amount over its detail rows, SQL
                // rows and appended balance rows together. The Select guard avoids converting
                // DBNull for a header that has no detail rows.
                int fee_account = Convert.ToInt32(dt_headers_not_paid.Rows[x]["FeeAccountID"]);

                if (dt_detailo.Select("FeeAccountID = " + fee_account) != null && dt_detailo.Select("FeeAccountID = " + fee_account).Length != 0)
                {
                    dt_headers_not_paid.Rows[x]["ChargeTotal"] = Convert.ToDouble(dt_detailo.Compute("SUM(Amount)", "FeeAccountID = " + fee_account));
                }
            }


            //Add the SUM to the table for all totals
            if (ddl_fee_Account.SelectedItem.Text == "All" && dt_headers_not_paid.Rows.Count > 0)
            {
                //overall totals for all accounts and all fees
                double payment_total_all = 0;

                // Sums Amount over every unpaid detail row. An empty table leaves the total at 0,
                // since SUM over no rows would return DBNull.
                if (dt_detailo.Rows.Count > 0)
                {
                    payment_total_all = Convert.ToDouble(dt_detailo.Compute("SUM(Amount)", ""));
                }

                lbl_total_fees_not_paid.Text = string.Format("{0:C}", payment_total_all);
                ph_total_fees_not_paid.Visible = true;
            }


            //Define a Dataset
            DataSet ds_fees_not_paid = new DataSet();

            //Add tables to second Dataset
            //Fee accounts header table
            ds_fees_not_paid.Tables.Add(dt_headers_not_paid);
            // The table name here is separate from the paid dataset's; only the relation name
            // below is used when binding.
            ds_fees_not_paid.Tables[0].TableName = "Fees";

            // The balance rows were appended after the SQL rows, so the table is sorted again on
            // the same keys as the SQL ORDER BY to mix the two kinds. ToTable returns a new table,
            // which is why the result replaces dt_detailo before it is added to the dataset.
            dt_detailo = new DataView(dt_detailo)
            {
                Sort = "FeeName, ContactFullNameOrder, GradeOrder DESC, StudentFullName"
            }.ToTable();

            //Charges detail table
            ds_fees_not_paid.Tables.Add(dt_detailo);
            ds_fees_not_paid.Tables[1].TableName = "Transactions";

            //Add Relation for the transactions
            DataRelation relation_fees_not_paid = new DataRelation("FeeAccountIDFeesNotPaid", ds_fees_not_paid.Tables[0].Columns["FeeAccountID"], ds_fees_not_paid.Tables[1].Columns["FeeAccountID"]);
            // rpt_fees_not_paid_ItemDataBound looks up this relation by name. As with the paid
            // relations, adding it sets a unique constraint on the header FeeAccountID and a
            // foreign key on the detail.
            ds_fees_not_paid.Relations.Add(relation_fees_not_paid);

            //set the datasource for the repeater
            this.rpt_fees_not_paid.DataSource = ds_fees_not_paid.Tables[0].DefaultView;

            //bind the repeater
            this.rpt_fees_not_paid.DataBind();


            //create the export datatable
            CreateExportDataTable(ds, ds_fees_not_paid);

            // Printing is enabled only once a search has bound both sections in this request.
            btn_print.Enabled = true;
            update_panel_data.Update();
        }//SearchFeeTrans

        /// <summary>
        /// Item handler for the paid outer repeater. The header shows the date box texts as
        /// entered. Each account item resets the running totals and then binds its two nested
        /// repeaters through the dataset relations. The footer shows the no-data label when no
        /// items were created.
        /// </summary>
        protected void rpt_fees_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rpt = (Repeater)sender;

            if (e.Item.ItemType == ListItemType.Header)
            {
                Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from");
                Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to");

                string date_from = this.txt_date_from.Text;
                string date_to = this.txt_date_to.Text;

                lbl_date_from.Text = date_from;
                lbl_date_to.Text = date_to;
            }

            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                // The reset comes before the nested DataBind because the nested repeater raises
                // its item events during that call, and the transaction handler adds into these
                // totals. When the bind ends, the totals hold this account's rows only.
                this.RunningPaymentTotal = 0;
                this.RunningChargeTotal = 0;

                Repeater rpt_transactions = (Repeater)e.Item.FindControl("rpt_transactions");
                // CreateChildView on the row view returns the detail rows whose FeeAccountID
                // equals this header's. The relation name has to match the one added in
                // SearchFeeTrans.
                rpt_transactions.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FeeAccountID");
                rpt_transactions.DataBind();
            }

            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Repeater rpt_totals = (Repeater)e.Item.FindControl("rpt_totals");
                // The payment-type totals come through the second relation, "FeeAccountID2", which
                // points at the merged dt_paym_totals rows of this account.
                rpt_totals.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FeeAccountID2");
                rpt_totals.DataBind();
            }

            // By the time the footer binds, Items holds every data item, so a count below 1 means
            // the header table was empty.
            if ((rpt.Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }

        /// <summary>
        /// Item handler for the not-paid outer repeater, laid out like rpt_fees_ItemDataBound but
        /// with one nested repeater and one running total.
        /// </summary>
        protected void rpt_fees_not_paid_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rpt = (Repeater)sender;

            if (e.Item.ItemType == ListItemType.Header)
            {
                Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from");
                Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to");

                string date_from = this.txt_date_from.Text;
                string date_to = this.txt_date_to.Text;

                lbl_date_from.Text = date_from;
                lbl_date_to.Text = date_to;
            }

            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                // Zeroed before the nested bind, so the footer written by the nested handler shows
                // this account's unpaid total only.
                this.RunningChargeTotal_not_paid = 0;

                Repeater rpt_transactions_not_paid = (Repeater)e.Item.FindControl("rpt_transactions_not_paid");
                rpt_transactions_not_paid.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FeeAccountIDFeesNotPaid");
                rpt_transactions_not_paid.DataBind();
            }

            if ((rpt.Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }

        /// <summary>
        /// Adds one paid detail row's amounts to the current account's running totals. Charge rows
        /// have an empty PaymentAmount and payment rows an empty Amount, so the empty side of each
        /// row adds 0.
        /// </summary>
        protected void rpt_transactions_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            decimal paym_amount = 0;
            decimal charge_amount = 0;

            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                // Convert.ToString turns DBNull into an empty string, and the length test then
                // counts it as 0.
                string str_paym_amount = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "PaymentAmount"));
                if (str_paym_amount.Length > 0)
                {
                    // NumberStyles.Currency lets decimal.Parse accept the current culture's
                    // currency symbol, group separators and a sign, so display text such as
                    // '$20.00' parses once the culture's symbol is '$'.
                    paym_amount = decimal.Parse(str_paym_amount, System.Globalization.NumberStyles.Currency);
                }
                this.RunningPaymentTotal += paym_amount;


                string str_charge_amount = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "Amount"));
                if (str_charge_amount.Length > 0)
                {
                    charge_amount = decimal.Parse(str_charge_amount, System.Globalization.NumberStyles.Currency);
                }

                this.RunningChargeTotal += charge_amount;
            }
        }

        /// <summary>
        /// Adds each unpaid row's AmountDisplay value to RunningChargeTotal_not_paid and writes the
        /// total into the nested repeater's footer label.
        /// </summary>
        protected void rpt_transactions_not_paid_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            decimal charge_amount = 0;

            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                string str_paym_amount = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "AmountDisplay"));
                if (str_paym_amount.Length > 0)
                {
                    charge_amount = decimal.Parse(str_paym_amount, System.Globalization.NumberStyles.Currency);
                }
                this.RunningChargeTotal_not_paid += charge_amount;
            }

            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_RunningChargeTotal = (Label)e.Item.FindControl("lbl_ChargeTotal_data");
                // decimal.ToString with no format keeps the scale of the sum, so rows of -20.00
                // and -12.50 print as $-32.50.
                lbl_RunningChargeTotal.Text = "$" + this.RunningChargeTotal_not_paid.ToString();
            }
        }

        /// <summary>
        /// Flattens both datasets into one table of eleven string columns and stores it in Session,
        /// along with the file name, delimiter and header-row count. The rows are, in order: a
        /// 'Fees Paid' label row, the paid rows, an empty row, a 'Fees Not Paid' label row and the
        /// unpaid rows.
        /// </summary>
        private void CreateExportDataTable(DataSet ds, DataSet ds_fees_not_paid)
        {
            // Define the file name and delimiter for exported data.
            this.Session["ExportFileName"] = "FeeAccountPaymentReport.csv";
            this.Session["ExportFileDelimiter"] = ",";
            this.Session["ExportFileHeaderRowCount"] = "0";

            DataTable dt = new DataTable();
            DataColumn colData = new DataColumn();

            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "FeeAccount";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "Contact";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "Student";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "Grade";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "FeeItem";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "TransactionDate";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "DueDate";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "PaymentType";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "ChargedAmount";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "Payment";
            dt.Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.String");
            colData.ColumnName = "Comment";
            dt.Columns.Add(colData);

            // The tables are taken by index, matching the order SearchFeeTrans added them to each
            // dataset.
            DataTable dt_hdr = ds.Tables[0];
            DataTable dt_trx = ds.Tables[1];

            //sort it
            dt_trx = new DataView(dt_trx)
            {
                Sort = "FeeAccountID, FeeName, ContactFullNameOrder, GradeOrder DESC, AutoSequenceID, PaymentID ASC"
            }.ToTable();

            //add a separator
            DataRow type_row_a = dt.NewRow();
            // A label row fills only FeeAccount; its other columns stay null.
            type_row_a["FeeAccount"] = "Fees Paid";
            dt.Rows.Add(type_row_a);

            // The paid detail was just re-sorted with FeeAccountID first, so the file groups rows
            // by account. AutoSequenceID and then PaymentID keep each charge ahead of its own
            // payments.
            for (int x = 0; x < dt_trx.Rows.Count; x++)
            {
                DataRow row_data = dt.NewRow();

                int currFeeAcctId = Convert.ToInt32(dt_trx.Rows[x]["FeeAccountID"]);
                // The account name comes from the header table. foundhdrs[0] needs a header for
                // every detail row's account, which the DataRelation's foreign key already
                // required when the dataset was built.
                DataRow[] foundhdrs = dt_hdr.Select("FeeAccountID = " + currFeeAcctId);
                row_data["FeeAccount"] = foundhdrs[0]["FeeAccountName"].ToString();

                // Payment rows carry an empty contact name, and, except in the no-contact arm, an
                // empty student name. In the file they follow their charge line without repeating
                // who was charged.
                row_data["Contact"] = dt_trx.Rows[x]["ContactFullName"].ToString();

                row_data["Student"] = dt_trx.Rows[x]["StudentFullName"].ToString();

                row_data["Grade"] = dt_trx.Rows[x]["GradeName"].ToString();

                row_data["FeeItem"] = dt_trx.Rows[x]["FeeName"].ToString();

                row_data["TransactionDate"] = dt_trx.Rows[x]["TransactionDate"].ToString();

                row_data["DueDate"] = dt_trx.Rows[x]["FeeDueDate"].ToString();

                row_data["PaymentType"] = dt_trx.Rows[x]["PaymentTypeDesc"].ToString();

                // Amount is the '$' display text on charge rows and empty on payment rows;
                // PaymentAmount below is the reverse.
                row_data["ChargedAmount"] = dt_trx.Rows[x]["Amount"].ToString();

                row_data["Payment"] = dt_trx.Rows[x]["PaymentAmount"].ToString();

                row_data["Comment"] = dt_trx.Rows[x]["Comment"].ToString();

                dt.Rows.Add(row_data);
            }

            //add an empty record
            DataRow empty = dt.NewRow();
            // A blank row between the two sections.
            empty["FeeAccount"] = "";
            dt.Rows.Add(empty);

            //add a separator
            DataRow type_row_b = dt.NewRow();
            type_row_b["FeeAccount"] = "Fees Not Paid";
            dt.Rows.Add(type_row_b);

            DataTable dt_hdr_not_paid = ds_fees_not_paid.Tables[0];
            DataTable dt_trx_not_paid = ds_fees_not_paid.Tables[1];

            // The unpaid detail is already sorted from SearchFeeTrans, so it is copied in its
            // current order.
            for (int x = 0; x < dt_trx_not_paid.Rows.Count; x++)
            {
                DataRow row_data = dt.NewRow();

                int currFeeAcctId = Convert.ToInt32(dt_trx_not_paid.Rows[x]["FeeAccountID"]);
                DataRow[] foundhdrs = dt_hdr_not_paid.Select("FeeAccountID = " + currFeeAcctId);
                row_data["FeeAccount"] = foundhdrs[0]["FeeAccountName"].ToString();

                row_data["Contact"] = dt_trx_not_paid.Rows[x]["ContactFullName"].ToString();

                row_data["Student"] = dt_trx_not_paid.Rows[x]["StudentFullName"].ToString();

                row_data["Grade"] = dt_trx_not_paid.Rows[x]["GradeName"].ToString();

                row_data["FeeItem"] = dt_trx_not_paid.Rows[x]["FeeName"].ToString();

                row_data["TransactionDate"] = dt_trx_not_paid.Rows[x]["TransactionDate"].ToString();

                row_data["DueDate"] = dt_trx_not_paid.Rows[x]["FeeDueDate"].ToString();

                // Unpaid rows carry no payment, so PaymentType and Payment are empty strings, and
                // ChargedAmount takes the '$' text from AmountDisplay.
                row_data["PaymentType"] = "";

                row_data["ChargedAmount"] = dt_trx_not_paid.Rows[x]["AmountDisplay"].ToString();

                row_data["Payment"] = "";

                row_data["Comment"] = dt_trx_not_paid.Rows[x]["Comment"].ToString();

                dt.Rows.Add(row_data);
            }
            // The table goes into Session next to the name and delimiter keys. Each search
            // overwrites all four keys, so they always describe the latest search.
            this.Session["ExportFileDataTable"] = dt;

        }//CreateExportDataTable



        /// <summary>
        /// Runs the full search again so the Session export keys match the current dropdown and
        /// dates, then calls the shared export routine. The order matters because
        /// CreateExportDataTable, called at the end of SearchFeeTrans, is what writes those keys.
        /// </summary>
        protected void btn_Export_Click(Object sender, EventArgs e)
        {
            //Rebuild the report data and hand it to the shared export file handler
            this.SearchFeeTrans();
            Common.ExportFile_To_Text();
        }//btn_Export_Click

        

    }//fees_account_payment_report
}//namespace
