/*
 * Builds a report of fee payments for one fee or all fees, a date range and, optionally, a
 * hand-picked set of students. It has three sections: charges with payments applied in the range,
 * charges still owing, and payments not applied to any charge. RunFeeReport builds the MySQL text
 * from the controls and runs it through DataAccess. It then merges and totals the results in
 * DataTables, binds nested repeaters through DataRelations, and passes all three results to
 * CreateExportDataTable. That method flattens them into one table kept in Session for the CSV
 * export. The search and export buttons both go through RunFeeReport, and the student picker keeps
 * its choices in a list box that RunFeeReport reads when "By Random" is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using BririVio;
using PrireTia;
using GalmeNia;
using NorleTro;
using ZENRETIXClassLists;
using GardeNix;

public partial class fees_payment_report : System.Web.UI.Page
{
    /// <summary>
    /// Set once per page instance, so each request gets the server's current date as month/day/year
    /// with no zero padding. Page_Load copies it into both date boxes on first load, which gives a
    /// one-day default range.
    /// </summary>
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full postback instead of an asynchronous UpdatePanel
        // request, whose response only refreshes panel content. It sits outside the IsPostBack
        // check, so the registration is repeated on every request.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);

        // Setup runs only on the first load. On later postbacks the dropdowns, list box and date
        // boxes keep their values through view state, and RunFeeReport reads those values.
        if (!this.Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(14);

            // When not logged into the district, the no-access placeholder replaces the main one.
            // The setup steps below still run either way.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                lbl_no_access.Text = "Log into the district to access the Fee Payments Report.";
            }

            // LoadStudentsDDL inserts at fixed positions 0 and 1, so it expects an empty list.
            // Running it a second time would add a second copy of both entries.
            LoadStudentsDDL();
            LoadFees();

            // Both ends default to the same day. RunFeeReport compares with an inclusive DATE()
            // BETWEEN, so an unedited search covers just that one day.
            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            // ClientID is the ID the control renders with in the HTML. Client script needs it to
            // locate the date box.
            string txt_date_from_id = txt_date_from.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + txt_date_from_id + "');");

            string txt_date_to_id = txt_date_to.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + txt_date_to_id + "');");

            // All three totals placeholders start hidden. RunFeeReport hides them again on every
            // run and shows each one only when its data is present.
            ph_all_totals.Visible = false;
            ph_total_fees_not_paid.Visible = false;
            ph_balance_payment_totals.Visible = false;

            update_panel_data.Update();
        }
    }

    /// <summary>
    /// Binds the fees from GardeNix.Fees.LoadFeePrices with FeeName as text and FeeID as value,
    /// then inserts four fixed entries at the top. The inserts come after DataBind because binding
    /// replaces the item list. RunFeeReport reads value 0 as every fee and 1 as carryover. Any
    /// other value, including 500 and 499, is matched exactly against TransactionType, which the
    /// SQL labels MISC FEE and TRANSFER FEE.
    /// </summary>
    protected void LoadFees()
    {
        DataTable dt_fees = GardeNix.Fees.LoadFeePrices();
        ddl_fees.DataTextField = "FeeName";
        ddl_fees.DataValueField = "FeeID";
        ddl_fees.DataSource = dt_fees;
        ddl_fees.DataBind();
        // The text "All" matters as well as the value: RunFeeReport checks SelectedItem.Text ==
        // "All" to decide whether to show grand totals, while its SQL filters go by the value 0.
        ddl_fees.Items.Insert(0, new ListItem("All", "0"));
        ddl_fees.Items.Insert(1, new ListItem("Carryover from last year", "1"));
        ddl_fees.Items.Insert(2, new ListItem("MISC FEE", "500"));
        ddl_fees.Items.Insert(3, new ListItem("TRANSFER FEE", "499"));
    }

    /// <summary>
    /// Runs the report with whatever the date boxes, fee dropdown and student selection currently
    /// hold.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        RunFeeReport();
    }

    /// <summary>
    /// Called for rpt_fees' header, then each data row, then the footer. The header shows the date
    /// range, each Fees row binds two nested repeaters, and the footer shows a no-data label when
    /// no rows were bound. The relation names used here must match the ones RunFeeReport adds to
    /// the DataSet.
    /// </summary>
    protected void rpt_fees_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Handle date from label
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from");
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to");
            // The labels show the dates exactly as typed, not the reformatted values that
            // RunFeeReport sends to MySQL.
            string new_date_from = txt_date_from.Text;
            string new_date_to = txt_date_to.Text;
            lbl_date_from.Text = new_date_from;
            lbl_date_to.Text = new_date_to;
        }

        // Assign nested data
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Fills the per-fee transaction list: the charge rows and their payment rows from the
            // Transactions table.
            Repeater rptDetailsLevel2 = (Repeater)e.Item.FindControl("rpt_transactions"); 
            // DataItem is a DataRowView because rpt_fees is bound to the Fees table's DefaultView.
            // CreateChildView returns the child rows whose TransactionType equals this row's, e.g.
            // fee row 501 gets only the Transactions rows with TransactionType 501.
            DataRowView rowView = (DataRowView)e.Item.DataItem; 
            rptDetailsLevel2.DataSource = rowView.CreateChildView("TransactionType"); 
            rptDetailsLevel2.DataBind(); 
        }

        // Assign nested data
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Fills the per-fee totals list from the Payments table through the second relation:
            // one row for each payment type used on this fee, already merged across query
            // branches.
            Repeater rptDetailsLevel2 = (Repeater)e.Item.FindControl("rpt_totals");
            DataRowView rowView = (DataRowView)e.Item.DataItem;
            rptDetailsLevel2.DataSource = rowView.CreateChildView("TransactionType2");
            rptDetailsLevel2.DataBind();
        }

        // If no records at all
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same pattern for the not-paid repeater. The data rows are the not-paid Fees rows with
    /// ChargeTotal already filled, and each binds one nested list through the
    /// TransactionTypeFeesNotPaid relation in ds_fees_not_paid.
    /// </summary>
    protected void rpt_fees_not_paid_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Handle date from label
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from");
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to");
            string new_date_from = txt_date_from.Text;
            string new_date_to = txt_date_to.Text;
            lbl_date_from.Text = new_date_from;
            lbl_date_to.Text = new_date_to;
        }

        // Assign nested data
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptDetailsLevel2 = (Repeater)e.Item.FindControl("rpt_transactions");
            DataRowView rowView = (DataRowView)e.Item.DataItem;
            // Child rows are the owing charges of this fee type, including the rows RunFeeReport
            // computes for partly paid charges, in the sorted order it gave them.
            rptDetailsLevel2.DataSource = rowView.CreateChildView("TransactionTypeFeesNotPaid");
            rptDetailsLevel2.DataBind();
        }

        // If no records at all
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// The balance payments repeater is bound to a flat table. It has no nested lists, only the
    /// header dates and the empty-footer label.
    /// </summary>
    protected void rpt_balance_payments_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Handle date from label
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from");
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to");
            string new_date_from = txt_date_from.Text;
            string new_date_to = txt_date_to.Text;
            lbl_date_from.Text = new_date_from;
            lbl_date_to.Text = new_date_to;
        }

        // If no records at all
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// Builds six SQL strings from the current controls and runs them in three groups. Fees paid
    /// uses a list of fees, a list of charges each followed by its payments, and per-fee,
    /// per-payment-type sums. Fees not paid lists charges with no payment link, then adds partly
    /// paid charges computed in C#. Balance payments lists payments that are not linked to any
    /// charge. Each group is bound to its repeater and totals panel, and all three go to
    /// CreateExportDataTable at the end.
    /// </summary>
    protected void RunFeeReport()
    {
        // Definitions
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string transaction_g_table = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string transaction_p_table = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string fees_table = SqlTableDefinitions.GetAYearTablename("Fees");
        string contacts_table = "Contacts";
        string stucontrel_table = "StuContactRef";
        // The two link tables join a charge row (ChargeID) to a payment row (PaymentID) in the
        // same transactions table. In the paid queries, sft or cft is the charge, sft2 or cft2 the
        // payment, and sfp or cfp the link.
        string p_to_g_table = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        string p_to_p_table = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string kg_table = "static_kindergartengroups";
        string fatable = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");
        string teacher_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Hide/Show panels
        ph_all_totals.Visible = false;
        ph_total_fees_not_paid.Visible = false;
        ph_balance_payment_totals.Visible = false;

        // Get initial dataset
        int FeeID = Convert.ToInt32(ddl_fees.SelectedValue);
        string date_from = txt_date_from.Text;
        string date_to = txt_date_to.Text;
        // Each date is reformatted by Common_thread_safe.ReformatDateForMySQL and run through
        // MySqlHelper.EscapeString, with null turned into an empty string first. The result goes
        // inside quoted SQL literals and is compared with inclusive BETWEEN, so both end days
        // count.
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        date_from = MySqlHelper.EscapeString(date_from ?? "");
        date_to = MySqlHelper.EscapeString(date_to ?? "");

        // Chosen by text. "All" leaves both extra clauses empty, so no student restriction is
        // added to any query.
        string students_ddl = ddl_students.SelectedItem.Text;
        string add_clause_students_names_a = "";
        string add_clause_students_names_b = "";

        // For "By Random", each list box value is parsed as a long and the results are joined with
        // commas; values that do not parse are skipped. Example: values 1001, abc, 1003 give
        // "1001,1003". Clause a filters s.StuRefNum in student-level queries. Clause b filters
        // cft.StuRefNum in contact-level queries, so contact rows match only when they carry one
        // of the chosen students.
        if (students_ddl == "By Random")
        {
            string student_selection = "";
            string student_selection_value = "";
            if (lbox_student_sub.Items.Count > 0)
            {
                for (int a = 0; a < lbox_student_sub.Items.Count; a++)
                {
                    student_selection_value = lbox_student_sub.Items[a].Value;
                    long student_ref_num;
                    if (long.TryParse(student_selection_value, out student_ref_num))
                    {
                        student_selection += student_ref_num.ToString() + ",";
                    }
                }
                if (student_selection.Length > 0)
                {
                    // Drops the one trailing comma the loop leaves. It is skipped when nothing
                    // parsed, so Remove is never called with a negative start index.
                    student_selection = student_selection.Remove(student_selection.Length - 1, 1);
                }
            }
            add_clause_students_names_a = add_clause_students_names_a + "AND s.StuRefNum IN (" + student_selection + ") ";
            add_clause_students_names_b = add_clause_students_names_b + "AND cft.StuRefNum IN (" + student_selection + ") ";
        }

        // A derived table used for students who have no StuContactRef row of RecordType 8 or 9. It
        // picks contacts linked with RecordType 1, IsIncludeInMailings 1 and IsUsed 1, grouped by
        // StuRefNum so it returns one row per student. The LEFT JOINs on it therefore never
        // multiply rows, and a student without such a contact still appears with blank names
        // through IFNULL.
        string sql_active_prev_fam = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + student_table + " s2 JOIN " + stucontrel_table + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contacts_table + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 GROUP BY scr2.StuRefNum ";

        // One row per distinct fee (TransactionType, FeeName, FeeAccountCode) for student charges
        // that have a non-deleted payment link. PaymentTotal is a 0.0 placeholder filled in C#
        // later. The names are 499 TRANSFER FEE, 500 MISC FEE, 0 with FeeStatus 'I' carryover, and
        // above 500 with no Fees row "(Missing Fee Definition)"; otherwise the Fees name is used.
        // FeeAccountCode is blank when FeeAccountID is 0.
        string sql_fees = "SELECT DISTINCT sft.TransactionType , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType = 0 AND sft.FeeStatus = 'I' THEN 'Carryover from last year' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , (CASE WHEN f.FeeAccountID = 0 THEN '' ELSE fa.FeeAccountCode END) AS FeeAccountCode , 0.0 AS PaymentTotal FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + fees_table + " f ON sft.TransactionType = f.FeeID LEFT JOIN " + fatable + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // Same columns with a ChargeTotal placeholder, for charges with a negative Amount whose
        // AutoSequenceID is not a ChargeID in any non-deleted link row. Only the fee-type filter
        // is appended to this query.
        string sql_fees_not_paid = "SELECT DISTINCT sft.TransactionType , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' WHEN sft.TransactionType = 0 AND sft.FeeStatus = 'I' THEN 'Carryover from last year' WHEN sft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , (CASE WHEN f.FeeAccountID = 0 THEN '' ELSE fa.FeeAccountCode END) AS FeeAccountCode , 0.0 AS ChargeTotal FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + fees_table + " f ON sft.TransactionType = f.FeeID LEFT JOIN " + fatable + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE sft.IsBeenDeleted = 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + p_to_g_table + " WHERE IsBeenDeleted = 0) AND sft.Amount < 0 " + add_clause_students_names_a + " ";
        // This three-way filter is repeated for every branch because each SELECT in a UNION has
        // its own WHERE. Example: FeeID 500 appends "AND sft.TransactionType = 500 ", while FeeID
        // 0 keeps 499 and above plus type 0 with FeeStatus 'I'.
        switch (FeeID)
        {
            case 0:
                sql_fees += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                sql_fees_not_paid += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                sql_fees_not_paid += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_not_paid += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // The range applies to the payment's date (sft2), not the charge's, and only payment rows
        // of TransactionType 0, 21, 22 or 23 count. So a charge from any date is listed when a
        // payment on it falls in the range.
        sql_fees += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        // Contact-level branch of the same shape over the contact transactions and link tables,
        // without the Students join, filtered by clause b. UNION drops rows that are identical to
        // student-level ones, so a fee found in both halves with the same name and code appears
        // once.
        sql_fees += "UNION SELECT DISTINCT cft.TransactionType , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' WHEN cft.TransactionType = 0 AND cft.FeeStatus = 'I' THEN 'Carryover from last year'  WHEN cft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , (CASE WHEN f.FeeAccountID = 0 THEN '' ELSE fa.FeeAccountCode END) AS FeeAccountCode , 0.0 AS PaymentTotal FROM " + transaction_p_table + " cft LEFT JOIN " + fees_table + " f ON cft.TransactionType = f.FeeID JOIN " + p_to_p_table + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + transaction_p_table + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + fatable + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + add_clause_students_names_b + " ";
        // Contact-level unpaid charges: negative Amount and no non-deleted link, with the same
        // fee-name mapping as above.
        sql_fees_not_paid += "UNION SELECT DISTINCT cft.TransactionType , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' WHEN cft.TransactionType = 0 AND cft.FeeStatus = 'I' THEN 'Carryover from last year'  WHEN cft.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName , (CASE WHEN f.FeeAccountID = 0 THEN '' ELSE fa.FeeAccountCode END) AS FeeAccountCode , 0.0 AS ChargeTotal FROM " + transaction_p_table + " cft LEFT JOIN " + fees_table + " f ON cft.TransactionType = f.FeeID LEFT JOIN " + fatable + " fa ON f.FeeAccountID = fa.AutoSequenceID WHERE cft.IsBeenDeleted = 0 AND cft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + p_to_p_table + " WHERE IsBeenDeleted = 0) AND cft.Amount < 0 " + add_clause_students_names_b + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                sql_fees_not_paid += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                sql_fees_not_paid += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_not_paid += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // Adds the payment-side conditions to the contact branch; without them its rows would
        // ignore the date range and payment types.
        sql_fees += "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        // This ORDER BY follows the last branch and sorts the whole union, so fees are listed by
        // name.
        sql_fees += "ORDER BY FeeName;";
        
        // First branch of the transaction list: charge rows for students linked to contacts
        // through StuContactRef RecordType 8 or 9. Each charge row has PaymentID 0, blank
        // PaymentAmount and PaymentTypeDesc, and Amount as a dollar string, e.g. 2550 becomes
        // "$25.50". A student with several such contacts gives one row per contact. The columns
        // ending in Order exist only for sorting.
        string sql_fees_transactions = "SELECT DISTINCT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , sfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber JOIN " + stucontrel_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // Student charges still owing. Amount here is numeric (Amount/100), not a formatted
        // string, so C# can SUM it and append computed rows with double amounts.
        string sql_fees_not_paid_transactions = "SELECT DISTINCT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.FeeStatus , sft.Amount/100 AS Amount , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber JOIN " + stucontrel_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE sft.IsBeenDeleted = 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + p_to_g_table + " WHERE IsBeenDeleted = 0) AND sft.Amount < 0 " + add_clause_students_names_a + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                sql_fees_not_paid_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                sql_fees_not_paid_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_not_paid_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // Unpaid charges have no payment side, so the range is tested against the charge's own
        // date.
        sql_fees_not_paid_transactions += "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        sql_fees_transactions += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        
        // Payment rows, one per link. PaymentID is set, FeeStatus is 'Z', Amount and display names
        // are blank, and PaymentAmount is a dollar string. PaymentTypeDesc maps the payment's
        // FeeStatus O, C, K or R, and any other code gives NULL. The Order columns and ChargeID
        // repeat the charge's values, so the final ORDER BY places each payment right after its
        // charge row. TransactionDate here is the payment's date.
        sql_fees_transactions += "UNION SELECT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , '' AS StuRefNum , '' AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , '' AS Advisor , '' AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sfp.PaymentAmount/100, 2)) END) AS PaymentAmount , sfp.ChargeID , sfp.PaymentID , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft2.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber JOIN " + stucontrel_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // Sums the link PaymentAmount per fee type and payment code, divided by 100, for students
        // with RecordType 8 or 9 contacts. GROUP BY is appended per branch, so the same fee and
        // code can come back from several branches.
        string sql_fees_transactions_totals = "SELECT sft.TransactionType , sft2.FeeStatus AS PaymentType , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(sfp.PaymentAmount)/100 AS PaymentAmount FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum JOIN " + stucontrel_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID WHERE sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // Applies the fee filter to the payment-row branch just added and to the first totals
        // branch.
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                sql_fees_transactions_totals += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                sql_fees_transactions_totals += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_transactions_totals += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        sql_fees_transactions += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        // The grouping includes PaymentTypeDesc next to the code, so each output row carries the
        // description used later for display.
        sql_fees_transactions_totals += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY TransactionType, PaymentType, PaymentTypeDesc ";
        
        // Charge rows for students with no RecordType 8 or 9 link. The contact name comes from the
        // derived table through a LEFT JOIN, and FamRefNum is 0. The NOT IN test keeps these rows
        // apart from the first branch.
        sql_fees_transactions += "UNION SELECT DISTINCT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.FeeStatus , (CASE WHEN sft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , sfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN (" + sql_active_prev_fam + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontrel_table + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // Unpaid charges for the same group of students, with the same derived-table contact and
        // numeric Amount.
        sql_fees_not_paid_transactions += "UNION SELECT DISTINCT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.FeeStatus , sft.Amount/100 AS Amount , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN (" + sql_active_prev_fam + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontrel_table + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + p_to_g_table + " WHERE IsBeenDeleted = 0) AND sft.Amount < 0 " + add_clause_students_names_a + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                sql_fees_not_paid_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                sql_fees_not_paid_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_not_paid_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // Charge-date range for the unpaid branch just added.
        sql_fees_not_paid_transactions += "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        sql_fees_transactions += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        
        // Payment rows for students without RecordType 8 or 9 links. Unlike the first payment
        // branch, StuRefNum, student name, advisor and grade are filled in here.
        sql_fees_transactions += "UNION SELECT sft.AutoSequenceID , sft.TransactionType , DATE_FORMAT(sft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(sft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , 0 AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(sfp.PaymentAmount/100, 2)) END) AS PaymentAmount , sfp.ChargeID , sfp.PaymentID , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft2.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN (" + sql_active_prev_fam + ") c ON s.StuRefNum = c.StuRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontrel_table + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        // UNION ALL keeps aggregate rows from different branches even when their values match.
        // Example: Cash 40.00 for fee 501 from each student group gives two rows, and C# sums them
        // to 80. With UNION one would be dropped, leaving 40.
        sql_fees_transactions_totals += "UNION ALL SELECT sft.TransactionType , sft2.FeeStatus AS PaymentType , (CASE WHEN sft2.FeeStatus = 'O' THEN 'Online' WHEN sft2.FeeStatus = 'C' THEN 'Cash' WHEN sft2.FeeStatus = 'K' THEN 'Check' WHEN sft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(sfp.PaymentAmount)/100 AS PaymentAmount FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN (" + sql_active_prev_fam + ") c ON s.StuRefNum = c.StuRefNum JOIN " + p_to_g_table + " sfp ON sft.AutoSequenceID = sfp.ChargeID JOIN " + transaction_g_table + " sft2 ON sft2.AutoSequenceID = sfp.PaymentID WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontrel_table + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " + add_clause_students_names_a + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                sql_fees_transactions_totals += "AND (sft.TransactionType >= 499 OR (sft.TransactionType = 0 AND sft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                sql_fees_transactions_totals += "AND sft.TransactionType = 0 AND sft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_transactions_totals += "AND sft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // Payment-side conditions for the second student payment branch.
        sql_fees_transactions += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        sql_fees_transactions_totals += "AND sft2.IsBeenDeleted = 0 AND sft2.TransactionType IN (0,21,22,23) AND DATE(sft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY TransactionType, PaymentType, PaymentTypeDesc ";

        // Contact-level charge rows, joined to Contacts on cft.FamRefNum. Student details come
        // through LEFT JOINs, so a charge with no student still appears with empty student fields.
        // Filtered by clause b.
        sql_fees_transactions += "UNION SELECT DISTINCT cft.AutoSequenceID , cft.TransactionType , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , cft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , cft.FeeStatus , (CASE WHEN cft.Amount IS NULL THEN '' ELSE CONCAT('$', FORMAT(cft.Amount/100, 2)) END) AS Amount , '' AS PaymentAmount , cfp.ChargeID , 0 AS PaymentID , '' AS PaymentTypeDesc , cft.Comment FROM " + transaction_p_table + " cft JOIN " + contacts_table + " c ON cft.FamRefNum = c.FamRefNum JOIN " + p_to_p_table + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + transaction_p_table + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + student_table + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + add_clause_students_names_b + " ";
        // Contact-level unpaid charges with numeric Amount, in the same column order as the
        // student branches so the UNION lines up.
        sql_fees_not_paid_transactions += "UNION SELECT DISTINCT cft.AutoSequenceID , cft.TransactionType , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , cft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , cft.FeeStatus , cft.Amount/100 AS Amount , cft.Comment FROM " + transaction_p_table + " cft JOIN " + contacts_table + " c ON cft.FamRefNum = c.FamRefNum LEFT JOIN " + student_table + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE cft.IsBeenDeleted = 0 AND cft.AutoSequenceID NOT IN (SELECT ChargeID FROM " + p_to_p_table + " WHERE IsBeenDeleted = 0) AND cft.Amount < 0 " + add_clause_students_names_b + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                sql_fees_not_paid_transactions += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                sql_fees_not_paid_transactions += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_not_paid_transactions += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        // The range again applies to the charge's own date.
        sql_fees_not_paid_transactions += "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        sql_fees_transactions += "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        
        // Contact-level payment rows, built like the student payment rows: PaymentID set,
        // FeeStatus 'Z', names blank, Order columns carried from the charge.
        sql_fees_transactions += "UNION SELECT cft.AutoSequenceID , cft.TransactionType , DATE_FORMAT(cft2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(cft.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , c.FamRefNum AS FamRefNum , '' AS ContactFullName , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullNameOrder , '' AS StuRefNum , '' AS StudentFullName , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentFullNameOrder , '' AS Advisor , '' AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , 'Z' AS FeeStatus , '' AS Amount , (CASE WHEN cfp.PaymentAmount IS NULL THEN '' ELSE CONCAT('$', FORMAT(cfp.PaymentAmount/100, 2)) END) AS PaymentAmount , cfp.ChargeID , cfp.PaymentID , (CASE WHEN cft2.FeeStatus = 'O' THEN 'Online' WHEN cft2.FeeStatus = 'C' THEN 'Cash' WHEN cft2.FeeStatus = 'K' THEN 'Check' WHEN cft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , cft2.Comment FROM " + transaction_p_table + " cft JOIN " + contacts_table + " c ON cft.FamRefNum = c.FamRefNum JOIN " + p_to_p_table + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + transaction_p_table + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + student_table + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + add_clause_students_names_b + " ";
        // Contact-level totals branch. Its grouped rows are merged with the student branches in
        // C#.
        sql_fees_transactions_totals += "UNION ALL SELECT cft.TransactionType , cft2.FeeStatus AS PaymentType , (CASE WHEN cft2.FeeStatus = 'O' THEN 'Online' WHEN cft2.FeeStatus = 'C' THEN 'Cash' WHEN cft2.FeeStatus = 'K' THEN 'Check' WHEN cft2.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , SUM(cfp.PaymentAmount)/100 AS PaymentAmount FROM " + transaction_p_table + " cft JOIN " + contacts_table + " c ON cft.FamRefNum = c.FamRefNum JOIN " + p_to_p_table + " cfp ON cft.AutoSequenceID = cfp.ChargeID JOIN " + transaction_p_table + " cft2 ON cft2.AutoSequenceID = cfp.PaymentID LEFT JOIN " + student_table + " s ON cft.StuRefNum = s.StuRefNum WHERE cft.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + add_clause_students_names_b + " ";
        switch (FeeID)
        {
            case 0:
                sql_fees_transactions += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                sql_fees_transactions_totals += "AND (cft.TransactionType >= 499 OR (cft.TransactionType = 0 AND cft.FeeStatus = 'I')) ";
                break;

            case 1:
                sql_fees_transactions += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                sql_fees_transactions_totals += "AND cft.TransactionType = 0 AND cft.FeeStatus = 'I' ";
                break;

            default:
                sql_fees_transactions += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                sql_fees_transactions_totals += "AND cft.TransactionType = " + FeeID.ToString() + " ";
                break;
        }
        sql_fees_transactions += "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
        // Last GROUP BY of the totals union; every branch now ends with its own grouping.
        sql_fees_transactions_totals += "AND cft2.IsBeenDeleted = 0 AND cft2.TransactionType IN (0,21,22,23) AND DATE(cft2.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY TransactionType, PaymentType, PaymentTypeDesc ";
        // Sorts by contact, higher grades first, student, then ChargeID and PaymentID ascending.
        // So each charge row (PaymentID 0) comes before its payments.
        sql_fees_transactions += "ORDER BY ContactFullNameOrder, GradeOrder DESC, StudentFullNameOrder, ChargeID, PaymentID ASC;";
        // Orders the queried unpaid rows. C# sorts again after appending computed rows.
        sql_fees_not_paid_transactions += "ORDER BY ContactFullNameOrder, GradeOrder DESC, StudentFullName;";

        // Payment transactions of TransactionType 0, 21, 22 or 23 dated in the range, whose
        // AutoSequenceID is not a PaymentID in any non-deleted link, meaning payments not applied
        // to a charge. Here sft is the payment itself. PaymentAmount is numeric and PaymentType
        // keeps the raw code so C# can total by type. FeeStatus 'I' is excluded so carryover
        // entries, which share TransactionType 0, stay out.
        string sql_balance_payments = "SELECT DISTINCT sft.AutoSequenceID , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.Amount/100 AS PaymentAmount , sft.FeeStatus AS PaymentType , (CASE WHEN sft.FeeStatus = 'O' THEN 'Online' WHEN sft.FeeStatus = 'C' THEN 'Cash' WHEN sft.FeeStatus = 'K' THEN 'Check' WHEN sft.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber JOIN " + stucontrel_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8, 9) JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE sft.IsBeenDeleted = 0 AND sft.AutoSequenceID NOT IN (SELECT PaymentID FROM " + p_to_g_table + " WHERE IsBeenDeleted = 0) AND sft.TransactionType IN (0,21,22,23) AND sft.FeeStatus != 'I' AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + add_clause_students_names_a + "";
        // Same unapplied payments for students with no RecordType 8 or 9 contact, with the contact
        // taken from the derived table and FamRefNum 0.
        sql_balance_payments += "UNION SELECT DISTINCT sft.AutoSequenceID , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate , 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , sft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , sft.Amount/100 AS PaymentAmount , sft.FeeStatus AS PaymentType , (CASE WHEN sft.FeeStatus = 'O' THEN 'Online' WHEN sft.FeeStatus = 'C' THEN 'Cash' WHEN sft.FeeStatus = 'K' THEN 'Check' WHEN sft.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , sft.Comment FROM " + transaction_g_table + " sft JOIN " + student_table + " s ON sft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN (" + sql_active_prev_fam + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontrel_table + " WHERE RecordType IN (8,9)) AND sft.IsBeenDeleted = 0 AND sft.AutoSequenceID NOT IN (SELECT PaymentID FROM " + p_to_g_table + " WHERE IsBeenDeleted = 0) AND sft.TransactionType IN (0,21,22,23) AND sft.FeeStatus != 'I' AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + add_clause_students_names_a + "";

        // Contact-level unapplied payments, filtered by clause b. This section has no fee-type
        // filter.
        sql_balance_payments += "UNION SELECT DISTINCT cft.AutoSequenceID , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate , c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName , cft.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , t.Teacher AS Advisor , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS Grade , IFNULL(s.Grade, 0) AS GradeOrder , cft.Amount/100 AS PaymentAmount , cft.FeeStatus AS PaymentType , (CASE WHEN cft.FeeStatus = 'O' THEN 'Online' WHEN cft.FeeStatus = 'C' THEN 'Cash' WHEN cft.FeeStatus = 'K' THEN 'Check' WHEN cft.FeeStatus = 'R' THEN 'Credit' END) AS PaymentTypeDesc , cft.Comment FROM " + transaction_p_table + " cft JOIN " + contacts_table + " c ON cft.FamRefNum = c.FamRefNum LEFT JOIN " + student_table + " s ON cft.StuRefNum = s.StuRefNum LEFT JOIN " + teacher_table + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup WHERE cft.IsBeenDeleted = 0 AND cft.AutoSequenceID NOT IN (SELECT PaymentID FROM " + p_to_p_table + " WHERE IsBeenDeleted = 0) AND cft.TransactionType IN (0,21,22,23) AND cft.FeeStatus != 'I' AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + add_clause_students_names_b + "";

        // One ORDER BY for the whole balance-payments union.
        sql_balance_payments += "ORDER BY ContactFullName, GradeOrder DESC, StudentFullName;";

        // Populate datatable objects
        DataTable dt_fees = DataAccess.RunSqlQuerywithDataTable(sql_fees);
        // Each call returns a DataTable with the query's columns; the column names set in SQL are
        // the ones read back below.
        DataTable dt_fees_transactions = DataAccess.RunSqlQuerywithDataTable(sql_fees_transactions);
        DataTable dt_fees_transactions_totals = DataAccess.RunSqlQuerywithDataTable(sql_fees_transactions_totals);
        for (int a = 0; a < dt_fees.Rows.Count; a++)
        {
            int TransactionType = Convert.ToInt32(dt_fees.Rows[a]["TransactionType"]);
            if (dt_fees_transactions_totals.Select("TransactionType = " + TransactionType.ToString() + "").Length > 0)
            {
                dt_fees.Rows[a]["PaymentTotal"] = Convert.ToDouble(dt_fees_transactions_totals.Compute("SUM(PaymentAmount)", "TransactionType = " + TransactionType.ToString()));
            }
        }

        // Calculate total payment types
        DataTable dt_distinct_payment_types = Common_thread_safe.SelectDistinct(dt_fees_transactions_totals, new string[] { "TransactionType", "PaymentType", "PaymentTypeDesc" });
        DataTable dt_fees_transasctions_totals_payment_types = dt_fees_transactions_totals.Clone();
        for (int a = 0; a < dt_distinct_payment_types.Rows.Count; a++)
        {
            int TransactionType = Convert.ToInt32(dt_distinct_payment_types.Rows[a]["TransactionType"]);
            string PaymentType = dt_distinct_payment_types.Rows[a]["PaymentType"].ToString();
            string PaymentTypeDesc = dt_distinct_payment_types.Rows[a]["PaymentTypeDesc"].ToString();
            // PaymentTotal here is the merged amount for one fee and one payment code; this row
            // becomes the child data for rpt_totals.
            double PaymentTotal = Convert.ToDouble(dt_fees_transactions_totals.Compute("SUM(PaymentAmount)", "TransactionType = " + TransactionType.ToString() + " AND PaymentType = '" + PaymentType + "'"));
            
            DataRow dr_payment_types = dt_fees_transasctions_totals_payment_types.NewRow();
            dr_payment_types["TransactionType"] = TransactionType;
            dr_payment_types["PaymentType"] = PaymentType;
            dr_payment_types["PaymentTypeDesc"] = PaymentTypeDesc;
            dr_payment_types["PaymentAmount"] = PaymentTotal;
            dt_fees_transasctions_totals_payment_types.Rows.Add(dr_payment_types);
        }

        // Total Payments
        if (ddl_fees.SelectedItem.Text == "All" && dt_fees.Rows.Count > 0)
        {
            DataTable dt_payment_totals = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PaymentTypeDesc";
            dt_payment_totals.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "PaymentTypeTotal";
            dt_payment_totals.Columns.Add(dc);

            double payment_type_C_total = 0.0;
            double payment_type_K_total = 0.0;
            double payment_type_R_total = 0.0;
            double payment_type_O_total = 0.0;

            DataRow[] dr_C_rows;
            dr_C_rows = dt_fees_transasctions_totals_payment_types.Select("PaymentType = 'C'");
            DataRow[] dr_K_rows;
            dr_K_rows = dt_fees_transasctions_totals_payment_types.Select("PaymentType = 'K'");
            DataRow[] dr_R_rows;
            dr_R_rows = dt_fees_transasctions_totals_payment_types.Select("PaymentType = 'R'");
            DataRow[] dr_O_rows;
            dr_O_rows = dt_fees_transasctions_totals_payment_types.Select("PaymentType = 'O'");

            // Each Select guard keeps Compute from returning DBNull for a missing code, so the
            // total stays 0.0.
            if (dr_C_rows.Length > 0)
            {
                payment_type_C_total = Convert.ToDouble(dt_fees_transasctions_totals_payment_types.Compute("SUM(PaymentAmount)", "PaymentType = 'C'"));
            }
            if (dr_K_rows.Length > 0)
            {
                payment_type_K_total = Convert.ToDouble(dt_fees_transasctions_totals_payment_types.Compute("SUM(PaymentAmount)", "PaymentType = 'K'"));
            }
            if (dr_R_rows.Length > 0)
            {
                payment_type_R_total = Convert.ToDouble(dt_fees_transasctions_totals_payment_types.Compute("SUM(PaymentAmount)", "PaymentType = 'R'"));
            }
            if (dr_O_rows.Length > 0)
            {
                payment_type_O_total = Convert.ToDouble(dt_fees_transasctions_totals_payment_types.Compute("SUM(PaymentAmount)", "PaymentType = 'O'"));
            }

            DataRow dr_row_C = dt_payment_totals.NewRow();
            dr_row_C["PaymentTypeDesc"] = "Cash";
            dr_row_C["PaymentTypeTotal"] = payment_type_C_total;
            dt_payment_totals.Rows.Add(dr_row_C);

            DataRow dr_row_K = dt_payment_totals.NewRow();
            dr_row_K["PaymentTypeDesc"] = "Check";
            dr_row_K["PaymentTypeTotal"] = payment_type_K_total;
            dt_payment_totals.Rows.Add(dr_row_K);

            DataRow dr_row_R = dt_payment_totals.NewRow();
            dr_row_R["PaymentTypeDesc"] = "Credit";
            dr_row_R["PaymentTypeTotal"] = payment_type_R_total;
            dt_payment_totals.Rows.Add(dr_row_R);

            DataRow dr_row_O = dt_payment_totals.NewRow();
            dr_row_O["PaymentTypeDesc"] = "Online";
            dr_row_O["PaymentTypeTotal"] = payment_type_O_total;
            dt_payment_totals.Rows.Add(dr_row_O);

            // Compute with an empty filter sums every merged row, not only the four codes; the
            // Select only checks that one of them exists. {0:C} formats with the current culture's
            // currency settings.
            double Overall_Total = 0.0;
            DataRow[] dr_overall_rows;
            dr_overall_rows = dt_fees_transasctions_totals_payment_types.Select("PaymentType = 'C' OR PaymentType = 'K' OR PaymentType = 'R' OR PaymentType = 'O'");
            if (dr_overall_rows.Length > 0)
            {
                Overall_Total = Convert.ToDouble(dt_fees_transasctions_totals_payment_types.Compute("SUM(PaymentAmount)", ""));
            }
            lbl_overall_total.Text = String.Format("{0:C}", Overall_Total);

            // The panel and its repeater are filled only inside this branch, so other fee
            // selections leave the panel hidden.
            ph_all_totals.Visible = true;
            rpt_all_totals.DataSource = dt_payment_totals;
            rpt_all_totals.DataBind();
        }

        // Output datatable objects
        DataSet ds_fees = new DataSet();
        // Tables are named Fees, Transactions and Payments, and their positions 0 and 1 are what
        // CreateExportDataTable reads.
        ds_fees.Tables.Add(dt_fees);
        ds_fees.Tables[0].TableName = "Fees";
        ds_fees.Tables.Add(dt_fees_transactions);
        ds_fees.Tables[1].TableName = "Transactions";
        ds_fees.Tables.Add(dt_fees_transasctions_totals_payment_types);
        ds_fees.Tables[2].TableName = "Payments";

        // The relation names TransactionType and TransactionType2 are the ones
        // rpt_fees_ItemDataBound passes to CreateChildView. With the default constraints, the Fees
        // TransactionType values must be unique and every child TransactionType must exist in
        // Fees, or Relations.Add throws.
        DataRelation ds_fees_parent_child = new DataRelation("TransactionType", ds_fees.Tables[0].Columns["TransactionType"], ds_fees.Tables[1].Columns["TransactionType"]);
        ds_fees.Relations.Add(ds_fees_parent_child);
        DataRelation ds_fees_parent_child_2 = new DataRelation("TransactionType2", ds_fees.Tables[0].Columns["TransactionType"], ds_fees.Tables[2].Columns["TransactionType"]);
        ds_fees.Relations.Add(ds_fees_parent_child_2);

        // Binding DefaultView makes each DataItem a DataRowView, which the ItemDataBound handler
        // casts to.
        rpt_fees.DataSource = ds_fees.Tables[0].DefaultView;
        rpt_fees.DataBind();

        // Populate datatable objects
        DataTable dt_fees_not_paid = DataAccess.RunSqlQuerywithDataTable(sql_fees_not_paid);
        // The queried unpaid charges. The loop below appends partly paid charges to this table.
        DataTable dt_fees_not_paid_transactions = DataAccess.RunSqlQuerywithDataTable(sql_fees_not_paid_transactions);
        // Works through every distinct charge AutoSequenceID in the paid transaction list. It adds
        // the charge's Amount to its payment amounts, after stripping "$", and keeps the charge as
        // owing when the result is still below zero. Example: a charge of "$-50.00" with payments
        // "$20.00" and "$10.00" gives -20, so a row with Amount -20 is added. Payments totalling
        // 50 give 0, and nothing is added.
        DataTable dt_fees_not_paid_distinct_sfps = Common_thread_safe.SelectDistinct(dt_fees_transactions, new string[] { "AutoSequenceID" });
        for (int a = 0; a < dt_fees_not_paid_distinct_sfps.Rows.Count; a++)
        {
            int dt_distinct_sfps_AutoSequenceID = Convert.ToInt32(dt_fees_not_paid_distinct_sfps.Rows[a]["AutoSequenceID"]);

            DataRow[] dr_distinct_sfps_AutoSequenceID = dt_fees_transactions.Select("AutoSequenceID = " + dt_distinct_sfps_AutoSequenceID + "AND PaymentID = 0");
            // Index [0] expects each AutoSequenceID in the list to have a charge row with
            // PaymentID 0. The field values copied below come from that row.
            int sfps_TransactionType = Convert.ToInt32(dr_distinct_sfps_AutoSequenceID[0]["TransactionType"]);
            string sfps_TransactionDate = dr_distinct_sfps_AutoSequenceID[0]["TransactionDate"].ToString();
            string sfps_FeeDueDate = dr_distinct_sfps_AutoSequenceID[0]["FeeDueDate"].ToString();
            long sfps_FamRefNum = Convert.ToInt64(dr_distinct_sfps_AutoSequenceID[0]["FamRefNum"]);
            string sfps_ContactFullName = dr_distinct_sfps_AutoSequenceID[0]["ContactFullName"].ToString();
            string sfps_ContactFullNameOrder = dr_distinct_sfps_AutoSequenceID[0]["ContactFullNameOrder"].ToString();
            long sfps_StuRefNum = Convert.ToInt64(dr_distinct_sfps_AutoSequenceID[0]["StuRefNum"]);
            string sfps_StudentFullName = dr_distinct_sfps_AutoSequenceID[0]["StudentFullName"].ToString();
            string sfps_Grade = dr_distinct_sfps_AutoSequenceID[0]["Grade"].ToString();
            string sfps_Advisor = dr_distinct_sfps_AutoSequenceID[0]["Advisor"].ToString();
            int sfps_GradeOrder = Convert.ToInt32(dr_distinct_sfps_AutoSequenceID[0]["GradeOrder"]);
            string sfps_FeeStatus = dr_distinct_sfps_AutoSequenceID[0]["FeeStatus"].ToString();
            double sfps_Amount = Convert.ToDouble(dr_distinct_sfps_AutoSequenceID[0]["Amount"].ToString().Replace("$", ""));

            // Rows with PaymentID above 0 are that charge's payment rows, one per link in the
            // range.
            DataRow[] dr_sfps_AutoSequenceID = dt_fees_transactions.Select("AutoSequenceID = " + dt_distinct_sfps_AutoSequenceID + "AND PaymentID > 0");
            double Sum_PaymentAmounts = 0.0;
            double sfps_TotalAmount;
            foreach (DataRow dr in dr_sfps_AutoSequenceID)
            {
                Sum_PaymentAmounts += Convert.ToDouble(dr["PaymentAmount"].ToString().Replace("$", ""));
            }
            sfps_TotalAmount = Sum_PaymentAmounts + sfps_Amount;

            // Only a negative remainder counts as owing, so an exactly settled charge (0) or an
            // overpaid one is not listed.
            if (sfps_TotalAmount < 0)
            {
                DataRow dr_row = dt_fees_not_paid_transactions.NewRow();
                dr_row["AutoSequenceID"] = dt_distinct_sfps_AutoSequenceID;
                dr_row["TransactionType"] = sfps_TransactionType;
                dr_row["TransactionDate"] = sfps_TransactionDate;
                dr_row["FeeDueDate"] = sfps_FeeDueDate;
                dr_row["FamRefNum"] = sfps_FamRefNum;
                dr_row["ContactFullName"] = sfps_ContactFullName;
                dr_row["ContactFullNameOrder"] = sfps_ContactFullNameOrder;
                dr_row["StuRefNum"] = sfps_StuRefNum;
                dr_row["StudentFullName"] = sfps_StudentFullName;
                dr_row["Advisor"] = sfps_Advisor;
                dr_row["Grade"] = sfps_Grade;
                dr_row["GradeOrder"] = sfps_GradeOrder;
                dr_row["FeeStatus"] = sfps_FeeStatus;
                dr_row["Amount"] = sfps_TotalAmount;
                dt_fees_not_paid_transactions.Rows.Add(dr_row);

                // Adds a fee header row the first time a fee type appears only through computed
                // rows, copying FeeName from the paid Fees row of that type. ChargeTotal starts at
                // 0.0 and is filled by the next loop. FeeAccountCode is not set, so it stays
                // DBNull and exports as an empty string.
                if (dt_fees_not_paid.Select("TransactionType = " + sfps_TransactionType.ToString()).Length < 1)
                {
                    DataRow dr_row_fees_not_paid = dt_fees_not_paid.NewRow();
                    dr_row_fees_not_paid["TransactionType"] = sfps_TransactionType;
                    DataRow[] dr_fee_not_paid = dt_fees.Select("TransactionType = " + sfps_TransactionType.ToString());
                    dr_row_fees_not_paid["FeeName"] = dr_fee_not_paid[0]["FeeName"];
                    dr_row_fees_not_paid["ChargeTotal"] = 0.0;
                    dt_fees_not_paid.Rows.Add(dr_row_fees_not_paid);
                }
            }
        }

        // Fees_Not_Paid_Transactions_Totals
        for (int a = 0; a < dt_fees_not_paid.Rows.Count; a++)
        {
            int TransactionType = Convert.ToInt32(dt_fees_not_paid.Rows[a]["TransactionType"]);        
            if (dt_fees_not_paid_transactions.Select("TransactionType = " + TransactionType.ToString() + "").Length > 0)
            {
                dt_fees_not_paid.Rows[a]["ChargeTotal"] = Convert.ToDouble(dt_fees_not_paid_transactions.Compute("SUM(Amount)", "TransactionType = " + TransactionType.ToString() + ""));
            }
        }

        // Total Payments
        if (ddl_fees.SelectedItem.Text == "All" && dt_fees_not_paid.Rows.Count > 0)
        {
            double Overall_Total = 0.0;

            if (dt_fees_not_paid_transactions.Rows.Count > 0)
            {
                Overall_Total = Convert.ToDouble(dt_fees_not_paid_transactions.Compute("SUM(Amount)", ""));
            }
            lbl_total_fees_not_paid.Text = "$" + Overall_Total.ToString("N2");

            ph_total_fees_not_paid.Visible = true;
        }
 
        // Output datatable objects
        DataSet ds_fees_not_paid = new DataSet();
        ds_fees_not_paid.Tables.Add(dt_fees_not_paid);
        ds_fees_not_paid.Tables[0].TableName = "Fees";
        // Re-sorted through a DataView because the computed rows were appended after the
        // SQL-ordered rows. ToTable returns a new, sorted table, and that new table is the one
        // added to the DataSet and exported.
        DataView view = new DataView(dt_fees_not_paid_transactions);
        view.Sort = "ContactFullNameOrder, GradeOrder DESC";
        dt_fees_not_paid_transactions = view.ToTable();
        ds_fees_not_paid.Tables.Add(dt_fees_not_paid_transactions);
        ds_fees_not_paid.Tables[1].TableName = "Transactions";
        
        // Same constraint rule as the paid relation. The name must match the one
        // rpt_fees_not_paid_ItemDataBound uses.
        DataRelation ds_fees_not_paid_parent_child = new DataRelation("TransactionTypeFeesNotPaid", ds_fees_not_paid.Tables[0].Columns["TransactionType"], ds_fees_not_paid.Tables[1].Columns["TransactionType"]);
        ds_fees_not_paid.Relations.Add(ds_fees_not_paid_parent_child);

        rpt_fees_not_paid.DataSource = ds_fees_not_paid.Tables[0].DefaultView;
        rpt_fees_not_paid.DataBind();

        // Get Balance Payments
        DataTable dt_balance_payments = DataAccess.RunSqlQuerywithDataTable(sql_balance_payments);
        
        // Load Balance Payments
        rpt_balance_payments.DataSource = dt_balance_payments;
        rpt_balance_payments.DataBind();

        // Total Payments
        if (dt_balance_payments.Rows.Count > 0)
        {
            DataTable dt_payment_totals = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PaymentTypeDesc";
            dt_payment_totals.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "PaymentTypeTotal";
            dt_payment_totals.Columns.Add(dc);

            double payment_type_C_total = 0.0;
            double payment_type_K_total = 0.0;
            double payment_type_R_total = 0.0;
            double payment_type_O_total = 0.0;

            DataRow[] dr_C_rows;
            dr_C_rows = dt_balance_payments.Select("PaymentType = 'C'");
            DataRow[] dr_K_rows;
            dr_K_rows = dt_balance_payments.Select("PaymentType = 'K'");
            DataRow[] dr_R_rows;
            dr_R_rows = dt_balance_payments.Select("PaymentType = 'R'");
            DataRow[] dr_O_rows;
            dr_O_rows = dt_balance_payments.Select("PaymentType = 'O'");

            if (dr_C_rows.Length > 0)
            {
                payment_type_C_total = Convert.ToDouble(dt_balance_payments.Compute("SUM(PaymentAmount)", "PaymentType = 'C'"));
            }
            if (dr_K_rows.Length > 0)
            {
                payment_type_K_total = Convert.ToDouble(dt_balance_payments.Compute("SUM(PaymentAmount)", "PaymentType = 'K'"));
            }
            if (dr_R_rows.Length > 0)
            {
                payment_type_R_total = Convert.ToDouble(dt_balance_payments.Compute("SUM(PaymentAmount)", "PaymentType = 'R'"));
            }
            if (dr_O_rows.Length > 0)
            {
                payment_type_O_total = Convert.ToDouble(dt_balance_payments.Compute("SUM(PaymentAmount)", "PaymentType = 'O'"));
            }

            DataRow dr_row_C = dt_payment_totals.NewRow();
            dr_row_C["PaymentTypeDesc"] = "Cash";
            dr_row_C["PaymentTypeTotal"] = payment_type_C_total;
            dt_payment_totals.Rows.Add(dr_row_C);

            DataRow dr_row_K = dt_payment_totals.NewRow();
            dr_row_K["PaymentTypeDesc"] = "Check";
            dr_row_K["PaymentTypeTotal"] = payment_type_K_total;
            dt_payment_totals.Rows.Add(dr_row_K);

            DataRow dr_row_R = dt_payment_totals.NewRow();
            dr_row_R["PaymentTypeDesc"] = "Credit";
            dr_row_R["PaymentTypeTotal"] = payment_type_R_total;
            dt_payment_totals.Rows.Add(dr_row_R);

            DataRow dr_row_O = dt_payment_totals.NewRow();
            dr_row_O["PaymentTypeDesc"] = "Online";
            dr_row_O["PaymentTypeTotal"] = payment_type_O_total;
            dt_payment_totals.Rows.Add(dr_row_O);

            double Overall_Total = 0.0;
            DataRow[] dr_overall_rows;
            dr_overall_rows = dt_balance_payments.Select("PaymentType = 'C' OR PaymentType = 'K' OR PaymentType = 'R' OR PaymentType = 'O'");
            if (dr_overall_rows.Length > 0)
            {
                Overall_Total = Convert.ToDouble(dt_balance_payments.Compute("SUM(PaymentAmount)", ""));
            }
            // Uses "$" with N2 like the unpaid total, so a sum of 125.5 shows "$125.50".
            lbl_balance_payment_overall_total.Text = "$" + Overall_Total.ToString("N2");

            ph_balance_payment_totals.Visible = true;
            rpt_balance_payment_totals.DataSource = dt_payment_totals;
            rpt_balance_payment_totals.DataBind();
        }

        // Create a datatable with all data to be exported
        CreateExportDataTable(ds_fees, ds_fees_not_paid, dt_balance_payments);

        // Print is enabled only once a report has run on this page.
        btn_print.Enabled = true;
        update_panel_data.Update();
    }

    /// <summary>
    /// Builds one table of twelve string columns and fills three sections in turn. Each section
    /// starts with a title row that only sets FeeName, and the sections are separated by blank
    /// rows. The file name, comma delimiter, header row count "0" and the table itself are stored
    /// in Session under the Export keys, which btn_Export_Click relies on when it calls
    /// Common.ExportFile_To_Text.
    /// </summary>
    private void CreateExportDataTable(DataSet ds_fees, DataSet ds_fees_not_paid, DataTable dt_balance_payments)
    {
        // Create a datatable with all data to be exported
        Session["ExportFileName"] = "FeesPaymentReport.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        DataTable dt_export = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FeeName";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FeeAccountCode";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactFullName";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentFullName";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Advisor";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TransactionDate";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FeeDueDate";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PaymentType";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Amount";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PaymentAmount";
        dt_export.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Comment";
        dt_export.Columns.Add(dc);

        // Reads by position, so the order of Tables.Add in RunFeeReport must stay Fees then
        // Transactions.
        DataTable dt_fees = ds_fees.Tables[0];
        DataTable dt_fees_transactions = ds_fees.Tables[1];

        // Column headers
        DataRow dr_header_place_1 = dt_export.NewRow();
        dr_header_place_1["FeeName"] = "Fees Paid";
        dt_export.Rows.Add(dr_header_place_1);

        // Export Fees
        for (int b = 0; b < dt_fees_transactions.Rows.Count; b++)
        {
            DataRow dr_export_row = dt_export.NewRow();
            int TransactionType = Convert.ToInt32(dt_fees_transactions.Rows[b]["TransactionType"]);

            if (TransactionType == 500)
            {
                dr_export_row["FeeName"] = "MISC";
            }
            else
            {
                DataRow[] dr_fee_rows = dt_fees.Select("TransactionType = " + TransactionType.ToString());
                if (dr_fee_rows.Length > 0)
                {
                    dr_export_row["FeeName"] = dr_fee_rows[0]["FeeName"].ToString();
                    dr_export_row["FeeAccountCode"] = dr_fee_rows[0]["FeeAccountCode"].ToString();
                }
                else
                {
                    dr_export_row["FeeName"] = "N/A";
                    dr_export_row["FeeAccountCode"] = "N/A";
                }
            }
            dr_export_row["ContactFullName"] = dt_fees_transactions.Rows[b]["ContactFullName"].ToString();
            dr_export_row["StudentFullName"] = dt_fees_transactions.Rows[b]["StudentFullName"].ToString();
            dr_export_row["Advisor"] = dt_fees_transactions.Rows[b]["Advisor"].ToString();
            dr_export_row["Grade"] = dt_fees_transactions.Rows[b]["Grade"].ToString();
            dr_export_row["TransactionDate"] = dt_fees_transactions.Rows[b]["TransactionDate"].ToString();
            dr_export_row["FeeDueDate"] = dt_fees_transactions.Rows[b]["FeeDueDate"].ToString();
            // Takes PaymentTypeDesc, so charge rows export an empty payment type and payment rows
            // the description. Amount and PaymentAmount are already dollar strings from the SQL.
            dr_export_row["PaymentType"] = dt_fees_transactions.Rows[b]["PaymentTypeDesc"].ToString();
            dr_export_row["Amount"] = dt_fees_transactions.Rows[b]["Amount"].ToString();
            dr_export_row["PaymentAmount"] = dt_fees_transactions.Rows[b]["PaymentAmount"].ToString();
            dr_export_row["Comment"] = dt_fees_transactions.Rows[b]["Comment"].ToString();

            dt_export.Rows.Add(dr_export_row);
        }

        // Blank row
        DataRow dr_blank_row = dt_export.NewRow();
        dr_blank_row["FeeName"] = "";
        dt_export.Rows.Add(dr_blank_row);

        // Column headers
        DataRow dr_header_place_2 = dt_export.NewRow();
        dr_header_place_2["FeeName"] = "Fees Not Paid";
        dt_export.Rows.Add(dr_header_place_2);

        // Export Fees Not Paid
        DataTable dt_fees_not_paid = ds_fees_not_paid.Tables[0];
        DataTable dt_fees_not_paid_transactions = ds_fees_not_paid.Tables[1];
        // Unpaid rows carry a numeric Amount, so it is written as plain number text without the
        // dollar sign. Payment type and payment amount stay empty.
        for (int a = 0; a < dt_fees_not_paid_transactions.Rows.Count; a++)
        {
            DataRow dr_export_row = dt_export.NewRow();
            int TransactionType = Convert.ToInt32(dt_fees_not_paid_transactions.Rows[a]["TransactionType"]);

            if (TransactionType == 500)
            {
                dr_export_row["FeeName"] = "MISC";
            }
            else
            {
                // Looked up in the not-paid Fees table. Header rows that were added in C# have no
                // FeeAccountCode, so those fees export an empty code.
                DataRow[] dr_fee_rows = dt_fees_not_paid.Select("TransactionType = " + TransactionType.ToString());
                if (dr_fee_rows.Length > 0)
                {
                    dr_export_row["FeeName"] = dr_fee_rows[0]["FeeName"].ToString();
                    dr_export_row["FeeAccountCode"] = dr_fee_rows[0]["FeeAccountCode"].ToString();
                }
                else
                {
                    dr_export_row["FeeName"] = "N/A";
                    dr_export_row["FeeAccountCode"] = "N/A";
                }
            }
            dr_export_row["ContactFullName"] = dt_fees_not_paid_transactions.Rows[a]["ContactFullName"].ToString();
            dr_export_row["StudentFullName"] = dt_fees_not_paid_transactions.Rows[a]["StudentFullName"].ToString();
            dr_export_row["Advisor"] = dt_fees_not_paid_transactions.Rows[a]["Advisor"].ToString();
            dr_export_row["Grade"] = dt_fees_not_paid_transactions.Rows[a]["Grade"].ToString();
            dr_export_row["TransactionDate"] = dt_fees_not_paid_transactions.Rows[a]["TransactionDate"].ToString();
            dr_export_row["FeeDueDate"] = dt_fees_not_paid_transactions.Rows[a]["FeeDueDate"].ToString();
            dr_export_row["PaymentType"] = "";
            dr_export_row["Amount"] = dt_fees_not_paid_transactions.Rows[a]["Amount"].ToString();
            dr_export_row["PaymentAmount"] = "";
            dr_export_row["Comment"] = dt_fees_not_paid_transactions.Rows[a]["Comment"].ToString();

            dt_export.Rows.Add(dr_export_row);
        }

        // Blank row
        DataRow dr_blank_row_2 = dt_export.NewRow();
        dr_blank_row_2["FeeName"] = "";
        dt_export.Rows.Add(dr_blank_row_2);

        // Column headers
        DataRow dr_header_place_3 = dt_export.NewRow();
        dr_header_place_3["FeeName"] = "Balance Payments";
        dt_export.Rows.Add(dr_header_place_3);

        // Export Balance Payments
        for (int c = 0; c < dt_balance_payments.Rows.Count; c++)
        {
            DataRow dr_export_row = dt_export.NewRow();
            dr_export_row["FeeName"] = "";
            dr_export_row["ContactFullName"] = dt_balance_payments.Rows[c]["ContactFullName"].ToString();
            dr_export_row["StudentFullName"] = dt_balance_payments.Rows[c]["StudentFullName"].ToString();
            dr_export_row["Advisor"] = dt_balance_payments.Rows[c]["Advisor"].ToString();
            dr_export_row["Grade"] = dt_balance_payments.Rows[c]["Grade"].ToString();
            dr_export_row["TransactionDate"] = dt_balance_payments.Rows[c]["TransactionDate"].ToString();
            dr_export_row["FeeDueDate"] = "";
            dr_export_row["PaymentType"] = dt_balance_payments.Rows[c]["PaymentTypeDesc"].ToString();
            dr_export_row["Amount"] = "";
            dr_export_row["PaymentAmount"] = dt_balance_payments.Rows[c]["PaymentAmount"].ToString();
            dr_export_row["Comment"] = dt_balance_payments.Rows[c]["Comment"].ToString();

            dt_export.Rows.Add(dr_export_row);
        }

        // Save datatable to session for exporting
        Session["ExportFileDataTable"] = dt_export;
    }

    /// <summary>
    /// Reruns the report first so Session holds data built from the current filters, then calls
    /// Common.ExportFile_To_Text. The on-screen repeaters are rebound as a side effect.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        RunFeeReport();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Items are inserted by text only, so each ListItem's Value equals its Text. That lets
    /// ddl_students_SelectedIndexChanged switch on SelectedValue while RunFeeReport compares
    /// SelectedItem.Text, both against "All" and "By Random".
    /// </summary>
    protected void LoadStudentsDDL()
    {
        ddl_students.Items.Insert(0, "All");
        ddl_students.Items.Insert(1, "By Random");
    }

    /// <summary>
    /// "All" hides the student picker and empties the chosen list, so switching back to "By Random"
    /// starts with no students. "By Random" shows the picker and calls LoadStudents with a 150-row
    /// limit and an empty expression. update_panel_search is refreshed either way.
    /// </summary>
    protected void ddl_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_value = ddl_students.SelectedValue;

        switch (selected_value)
        {
            case "All":
                ph_random_students.Visible = false;
                lbox_student_sub.Items.Clear();
                break;

            case "By Random":
                ph_random_students.Visible = true;
                // Convert.ToInt16(150).ToString() yields "150", so limit is the text "LIMIT 150".
                string limit = "LIMIT " + Convert.ToInt16(150).ToString();
                LoadStudents(limit, "");
                break;
        }
        update_panel_search.Update();
    }

    /// <summary>
    /// Picks the district or building student loader from Student, depending on
    /// Lic_Specs.LoggedIntoDistrict. The limit and expression are passed through, with fixed flags:
    /// current school year on, one-student inclusion on, distance learning off.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool use_current_school_year = true;
        bool include_one_student = true;
        bool distance_learning = false;

        DataTable dt_fees_students_all = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_fees_students_all = Student.LoadStudentNamesDistrict(use_current_school_year, limit, expression, include_one_student, distance_learning);
        }
        else
        {
            dt_fees_students_all = Student.LoadStudentNamesBuilding(use_current_school_year, limit, expression, include_one_student, distance_learning);
        }
        return dt_fees_students_all;
    }

    /// <summary>
    /// Load-on-demand handler for the Telerik RadComboBox. e.Text is what the user has typed so
    /// far; it goes through Common_thread_safe.StringCleaner and becomes the expression, with at
    /// most 150 rows. The results are bound with FullName as text and StuRefNum as the value that
    /// RunFeeReport later parses.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + Convert.ToInt16(150).ToString();
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text.ToString()));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StuRefNum";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Adds the picked student to the list box when the combo has a value. Duplicates are not
    /// checked, so a student added twice just appears twice in the IN list. The typed text is
    /// cleared and focus returned for the next pick.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string wc_value = wc_students.SelectedValue;
        if (wc_value != "")
        {
            ListItem li = new ListItem();
            li.Value = wc_value;
            li.Text = wc_students.Text;
            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Removes the clicked student. A new ListItem is built with the selected Value and Text, and
    /// ListItemCollection.Remove finds entries by ListItem equality, which compares Value and Text.
    /// So the first matching entry is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }
}
