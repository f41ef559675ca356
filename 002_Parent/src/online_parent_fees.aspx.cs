/*
 * Builds the parent portal fee page for the signed-in family. On the first request it reads the
 * family's students, balances and transaction history from year-specific tables and binds them to
 * grids, dropdowns and list boxes. Admin and payment settings then decide which payment buttons
 * and links appear. The family number, student list and language are kept in ViewState, and the
 * self-assign cart is a Session DataTable that AddItemToCart, the grid delete command and
 * CalcChargeAmount keep in step with a hidden total. Each payment button rebuilds a payment user
 * control in PaymentPlaceHolder, fills its hidden fields and JSON fee lists, then opens it with
 * client script.
 */
using OnlinePayments;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

/// <summary>
/// Every handler on this page depends on Page_Load having filled pFamRefNum and
/// dt_FeeStudentsOfParent on the first request. Later postbacks read both back from ViewState
/// instead of querying again, so a handler that runs without them fails when it looks up the
/// selected student.
/// </summary>
public class online_parent_fees : System.Web.UI.Page
{
    /// <summary>
    /// Built once per page instance from the server clock, as month/day/year with no zero padding.
    /// For example, month 3 and day 7 give "3/7/" followed by the four-digit year.
    /// </summary>
    public string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    # region controls
    /// <summary>
    /// These control fields are declared by hand, and each name must match the ID of a control in
    /// the page markup, or the field stays null and any handler that touches it throws.
    /// </summary>
    protected progress ucProgress;
    protected RadAjaxManager RadAjaxManager1;
    /// <summary>
    /// Receives the minimum deposit in dollars during the first load, so the browser can check the
    /// typed amount against the same limit that is placed on the numeric text boxes.
    /// </summary>
    protected HiddenField hdn_MinDepositAmount;
    protected HiddenField hdn_MaxDepositAmount;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_Payment_dialog;
    protected UpdatePanel update_panel_Payment;
    /// <summary>
    /// The host for the dynamically loaded payment user control. Every payment path clears it
    /// first, so it holds at most one control added by these methods at a time.
    /// </summary>
    protected Panel PaymentPlaceHolder;
    protected RadWindow rdw_SelfAssign;
    /// <summary>
    /// Read by btn_Add_Self_Assign_Fees_Click. A value of 1 sends the self-assign cart through the
    /// family purchase path, and any other number sends it through the student path.
    /// </summary>
    protected HiddenField hdn_IsFamily;
    protected UpdatePanel update_self_assign;
    protected Label lbl_student;
    protected DropDownList ddl_students;
    protected Panel Panel2;
    protected RadListView rlv_self_Assign;
    /// <summary>
    /// Holds the unformatted cart total in dollars, written by CalcChargeAmount and
    /// Init_Dt_NewCharges and read back by the charges grid footer.
    /// </summary>
    protected HiddenField hdn_charge_total;
    protected RadGrid rgv_chargesToAdd;
    /// <summary>
    /// Holds the formatted footer total, such as "$ 22.50". ResetPopups passes its client ID to
    /// ValidateSelfServPayment.
    /// </summary>
    protected HiddenField hdn_ChargeTotal;
    protected Button btn_Add_Self_Assign_Fees;
    protected Button btn_Self_Assign_Cancel;
    protected RadWindow WDB_Payment;
    protected HiddenField hdn_payment_type;
    protected Label lbl_payment_type;
    protected RadioButtonList rbl_payment_type;
    protected Panel pnl_balance;
    protected Label lbl_payment_amount;
    protected RadNumericTextBox txt_payment_amount;
    protected Panel pnl_Fee;
    protected UpdatePanel up_WDB_Payment;
    protected Label lbl_fees;
    /// <summary>
    /// Lists the family's open charges. Each item's value is the charge's AutoSequenceID, and
    /// BuildContactFeeJSON matches the selected items back to charge rows by that value.
    /// </summary>
    protected ListBox lbox_fees;
    protected Label lbl_selectedTotal;
    protected Label lbl_SelectedAmount;
    /// <summary>
    /// When paying by fee items, btn_ok_payment_Click uses this value as the fixed deposit amount.
    /// Its client ID is handed to ValidatePayment by ResetPopups.
    /// </summary>
    protected HiddenField hdn_PaymentTotal;
    protected Label lbl_Multi_Select;
    protected Button btn_ok_payment;
    protected Button btn_close_payment;
    protected RadWindow WDB_student_Payment;
    protected HiddenField hdn_student_payment_type;
    protected Label lbl_student_payment_type;
    protected RadioButtonList rbl_student_payment_type;
    protected Panel pnl_student_balance;
    protected Label lbl_student_payment_amount;
    protected RadNumericTextBox txt_student_payment_amount;
    protected Panel pnl_student_Fee;
    protected UpdatePanel up_WDB_student_Payment;
    protected Label lbl_student_fees;
    /// <summary>
    /// The student counterpart of lbox_fees, filled by LoadStudentFeeTransactionsFeesOnly. Its
    /// values are AutoSequenceIDs from the student transaction table.
    /// </summary>
    protected ListBox lbox_student_fees;
    protected Label lbl_student_selectedTotal;
    protected Label lbl_student_SelectedAmount;
    protected HiddenField hdn_student_PaymentTotal;
    protected Button btn_ok_student_payment;
    protected Button btn_close_student_payment;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Label lbl_family_balance;
    protected Label lbl_family_balance_data;
    protected HyperLink hl_fee_payment_family;
    protected Button btn_AddFamilyCharges;
    protected Button btn_family_payment;
    protected Panel pnl_parent;
    protected UpdatePanel update_panel_main;
    protected RadGrid wgv_parent;
    protected Button btn_PrintFamily;
    protected UpdatePanel update_panel_student_list;
    protected Label lbl_StudentsWith;
    protected DropDownList ddl_student_names;
    protected Button btn_Print;
    protected PlaceHolder ph_access;
    protected Label lb_Name;
    protected Label lbl_studentName;
    protected Label lbl_studentID;
    protected Label lb_Grade;
    protected Label lbl_Stu_Grade;
    protected Label lb_StuBirthDate;
    protected Label lbl_BirthDate;
    protected Label lbl_StudentBalance;
    protected Label lbl_StudentBalanceData;
    protected Button btn_AddStudentCharges;
    protected LinkButton lb_onlinepayment_stu_cytezo;
    protected HyperLink hl_fee_payment_student;
    protected Button btn_student_payment;
    protected Panel pnl_test;
    protected RadGrid wgv_StudentTrans;
    protected PlaceHolder ph_no_access;
    protected Panel pnl_no_access;
    protected Label lbl_no_access;
    protected LinkButton lbl_ManagePaymentMethods;
    protected LinkButton lbl_ManageRecurring;
    protected LinkButton lb_registration_dashboard;
    # endregion

    # region properties
    /// <summary>
    /// Kept in ViewState so the choice survives postbacks without asking for the default language
    /// again. The getter returns an empty string instead of null, so comparisons such as != "en"
    /// never throw, and an unset value is treated as not English.
    /// </summary>
    public string parent_language // property of the language choice of the parent
    {
        get
        {
            string tmp = (string)ViewState["parent_language"];
            if (tmp != null)
            {
                return tmp;
            }
            return string.Empty;
        }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Every query on the page appends this value as a bare number in its WHERE clause. Page_Load
    /// must therefore store it before LoadParentFeeStudents or any other query runs.
    /// </summary>
    public string pFamRefNum // property of the parent's family reference number
    {
        get
        {
            string pFamRefNum = (string)ViewState["FamRefNum"];
            if (pFamRefNum != null)
            {
                return pFamRefNum;
            }
            return string.Empty;
        }
        set { ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// Kept in ViewState so postback handlers can turn the dropdown value back into a StuRefNum and
    /// building number without querying again. It is null until the first load stores it.
    /// </summary>
    public DataTable dt_FeeStudentsOfParent // property of the parent's students
    {
        get
        {
            DataTable dt_FeeStudentsOfParent = (DataTable)ViewState["dt_FeeStudentsOfParent"];
            if (dt_FeeStudentsOfParent != null)
            {
                return dt_FeeStudentsOfParent;
            }
            return null;
        }
        set { ViewState["dt_FeeStudentsOfParent"] = value; }
    }
    /// <summary>
    /// The self-assign cart lives in Session, so it survives across the pop-up's postbacks. When
    /// the cart is missing, the getter calls Init_Dt_NewCharges. That call also stores a new empty
    /// table, resets hdn_charge_total to 0 and disables the add button, so reading this property
    /// can change the page.
    /// </summary>
    public DataTable dt_NewCharges
    {
        get
        {
            if (Session["dt_NewCharges"] == null)
            {
                return Init_Dt_NewCharges();

            }
            return (DataTable)Session["dt_NewCharges"];
        }
        set { Session["dt_NewCharges"] = value; }
    }

    # endregion

    /// <summary>
    /// The master page can only be chosen in PreInit or earlier; setting MasterPageFile after this
    /// stage throws. When DetermineMobile returns true the Mobile.master layout is used, and in
    /// every other case the desktop parent master is used.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    /// <summary>
    /// The whole page is built on the first request only. The order of steps matters: the family
    /// number comes before the student query, CheckAccess comes before the ph_access test, and
    /// ResetPopups comes last so that it sees the final controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip all of this. They rely on ViewState, Session and the individual event
        // handlers to refresh whatever they change.
        if (!Page.IsPostBack) // if the page is called for the first time
        {
            // getting the default language
            parent_language = LantaVo.Language.GetDefaultLanguage();
            // if default language is not english translate page with correct language
            if (parent_language != "en")
            {
                // TranslateLanguage only has Spanish text, so any other non-English language
                // leaves the English labels from the markup in place.
                TranslateLanguage();
            }
            // getting the specific value of the family reference number of this parent
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            // Must run after pFamRefNum is set, because the query builds its WHERE clauses from
            // that property. An empty result leads to the redirect in the else branch below.
            dt_FeeStudentsOfParent = LoadParentFeeStudents();

            // Becomes true when any listed student's link has HasFeesAccess set. Further down, a
            // true value keeps the family payment and add-charges buttons hidden even for a fee
            // contact.
            bool anyStudentsEnabled = false; //global check flag
            // if the datatable which holds all the parent's children has data
            if (dt_FeeStudentsOfParent.Rows.Count > 0)
            {
                // assigning the textfield and valuefield for the students droplist
                ddl_student_names.DataTextField = "FullName";
                // The value joins StuRefNum and building number with a dash, for example "1234-7".
                // Lookups match on the whole string, and GetStuBuildingNum splits it to get the
                // building.
                ddl_student_names.DataValueField = "StuRefBuilding";
                // putting the opened data table into the droplist
                ddl_student_names.DataSource = dt_FeeStudentsOfParent;
                // assigning the data in the droplist
                ddl_student_names.DataBind();
                // droplist sets to the first student listed
                ddl_student_names.SelectedIndex = 0;

                // assigning the textfield and valuefield for the students droplist
                ddl_students.DataTextField = "FullName";
                // The self-assign window's dropdown is bound to the same table with the same value
                // field. Because of this, ddl_student_names_SelectedIndexChanged can copy the main
                // selection into it and always find a matching item.
                ddl_students.DataValueField = "StuRefBuilding";
                // putting the opened data table into the droplist
                ddl_students.DataSource = dt_FeeStudentsOfParent;
                // assigning the data in the droplist
                ddl_students.DataBind();
                // droplist sets to the first student listed
                ddl_students.SelectedIndex = 0;

                // populating the selected student based on the droplist selector
                string StuRefBuilding = ddl_student_names.SelectedValue;
                // A DataTable.Select filter with the composite value quoted as a string. Indexing
                // [0] assumes a match, which holds here because the value was just bound from this
                // same table.
                string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
                string StuRefNum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();
                bool HasFeesAccess = false;

                // Scans every student row, not only the selected one, so the flag reflects the
                // whole family list.
                foreach (DataRow dr in dt_FeeStudentsOfParent.Rows)
                {
                    if (Convert.ToBoolean(dr["HasFeesAccess"]))
                    {
                        anyStudentsEnabled = true;
                    }
                }

                // Get the appropriate IsFeeCheck value based on the currently selected student
                HasFeesAccess = Convert.ToBoolean(dt_FeeStudentsOfParent.Select("StuRefNum = " + StuRefNum)[0]["HasFeesAccess"]);
                // Check if the selected student has HasFeesAccess checked in StudentContactRef
                if (HasFeesAccess)
                {
                    // When the selected student's link grants fees access, the balance shown
                    // belongs to the family that holds that student's RecordType 8 link, not to
                    // the signed-in family. That link is the same record type ContactIsFeeContact
                    // tests.
                    string TableName3 = "StuContactRef";
                    // Get the contact's FamRefNum that is the fee contact for the student
                    DataTable dt4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT FamRefNum FROM " + TableName3 +
                        " WHERE StuRefNum = " + StuRefNum + " AND RecordType = 8;"
                        );
                    // A balance is loaded only when exactly one RecordType 8 link exists for the
                    // student. With none or several, the family balance label keeps its markup
                    // text.
                    if (dt4.Rows.Count == 1)
                    {
                        string strFamRefNum = dt4.Rows[0]["FamRefNum"].ToString();
                        // loading the family balance of this parent
                        LoadFamilyBalance(strFamRefNum);
                    }
                }
                else
                {
                    // Load the family balance from the original FamRefNum
                    LoadFamilyBalance(pFamRefNum);
                }

                // Load the family "Contact Fee Transactions" grid
                wgv_parent.DataSource = LoadContactFeeTransactions();
                // The transaction grid is always built for pFamRefNum, even when the balance above
                // was loaded for another family.
                wgv_parent.DataBind();

                // Determine whether to show/hide the student self-service payment portal
                if (CheckAccess())
                {
                    // load the selected student's data onto the page
                    SetPageForStudentRefNum(StuRefNum);
                }

                // Hide this link by default
                lb_onlinepayment_stu_cytezo.Visible = false;

                // Only show this link for specific clients
                long ClientNum = Lic_Specs.GetClientNumAsLong();
                // The external payment link is shown only for the client numbers listed here.
                // Every other client keeps it hidden.
                switch (ClientNum)
                {
                    case 42:
                    case 1400:
                    case 1507:
                    case 2185:
                        lb_onlinepayment_stu_cytezo.Visible = true;
                        break;
                }

                // Check ADMIN tbale for the PTA-specific links
                hl_fee_payment_family.Visible = false;
                hl_fee_payment_student.Visible = false;
                btn_AddFamilyCharges.Visible = false;
                btn_AddStudentCharges.Visible = false;

                // Rows[0] of the admin data requested with "000" must exist; both the link text
                // and the URL come from it.
                DataTable dt_LoadAdminInfo = LantaVo.Parent.LoadAdminInfo("000");
                string ParentFeePaymentLinkText = dt_LoadAdminInfo.Rows[0]["ParentFeePaymentLinkText"].ToString();
                string ParentFeePaymentURL = dt_LoadAdminInfo.Rows[0]["ParentFeePaymentURL"].ToString();
                bool ContactIsFeeContact = this.ContactIsFeeContact();

                // The PTA-style link appears only when both the text and the URL are non-empty.
                // Fee contacts, and parents whose selected student has fees access, get the family
                // version; everyone else gets the student version, pointing at the same URL.
                if (ParentFeePaymentLinkText != "" && ParentFeePaymentURL != "")
                {
                    if (ContactIsFeeContact || HasFeesAccess)
                    {
                        hl_fee_payment_family.Visible = true;
                        hl_fee_payment_family.Text = ParentFeePaymentLinkText + " (Family Account)";
                        hl_fee_payment_family.NavigateUrl = ParentFeePaymentURL;
                    }
                    else
                    {
                        hl_fee_payment_student.Visible = true;
                        hl_fee_payment_student.Text = ParentFeePaymentLinkText + " (Student Account)";
                        hl_fee_payment_student.NavigateUrl = ParentFeePaymentURL;
                    }
                }

                // Adds the payment user control on the first request, with the parent's family
                // number already in its hidden fields.
                LoadOnlinePaymentDialog();

                // All four payment buttons are hidden again here. Only the online-payment checks
                // below can show them.
                btn_AddFamilyCharges.Visible = false;
                btn_AddStudentCharges.Visible = false;
                btn_family_payment.Visible = false;
                btn_student_payment.Visible = false;

                LoadStudentSelfAssignFeePrices();

                // Clears any cart left in Session from an earlier visit. The next read of
                // dt_NewCharges then creates a new empty table.
                Session["dt_NewCharges"] = null;

                // ph_access.Visible was set by CheckAccess above from the selected student's
                // building. When that building has fee checking off, none of the payment buttons
                // can appear.
                if (ph_access.Visible)
                {
                    // Payment settings 1 must be enabled and must allow payments for the selected
                    // year. Fee contacts and fees-access parents then get the family buttons, but
                    // only off mobile and only when no student's link grants fees access. Everyone
                    // else gets the student buttons, off mobile only.
                    if (OnlinePayments.ZENRETIXPayments.GetIsEnabled(1))
                    {
                        if (OnlinePayments.ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(1))
                        {
                            if (ContactIsFeeContact || HasFeesAccess)
                            {
                                if (!(PrireTia.Common.DetermineMobile()) && !anyStudentsEnabled) // Not Mobile
                                {
                                    btn_family_payment.Visible = true;
                                    btn_AddFamilyCharges.Visible = true;
                                    btn_Add_Self_Assign_Fees.Attributes.Add("onclick", "CloseSelfAssignBox(); return true;");
                                }
                            }
                            else
                            {
                                if (!(PrireTia.Common.DetermineMobile())) // Not Mobile
                                {
                                    btn_student_payment.Visible = true;
                                    btn_AddStudentCharges.Visible = true;
                                    btn_Add_Self_Assign_Fees.Attributes.Add("onclick", "CloseSelfAssignBox(); return true;");
                                }
                            }
                        }
                    }
                    else
                    {
                        // With online payments disabled, no payment button is shown. Only the
                        // self-assign add button's client handler is set.
                        btn_Add_Self_Assign_Fees.Attributes.Add("onclick", "CloseSelfAssignBox(); return true;");
                    }
                }

                // Check whether the buttons on the page to manage online payment methods & do recurring payments are supposed to appear
                // Load the settings object with data from admin
                OnlinePayments.ZENRETIXPayments.PaymentSettings settings = ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1);

                // Payment settings 1 are loaded again on a new MySqlConnection. The
                // manage-payment-methods link hides when payments are disabled, and the recurring
                // link hides when recurring payments are not allowed.
                if (!Convert.ToBoolean(settings.IsEnabled))
                {
                    lbl_ManagePaymentMethods.Visible = false;
                }
                if (!Convert.ToBoolean(settings.AllowRecurringPayments))
                {
                    lbl_ManageRecurring.Visible = false;
                }

                // Settings amounts are in cents, so dividing by 100 gives dollars. For example, a
                // minimum of 500 and a maximum of 50000 limit both text boxes to 5.00 through
                // 500.00.
                txt_payment_amount.MinValue = Convert.ToDouble(settings.MinDepositAmount) / 100; // min value
                txt_payment_amount.MaxValue = Convert.ToDouble(settings.MaxDepositAmount) / 100; // max value
                txt_student_payment_amount.MinValue = Convert.ToDouble(settings.MinDepositAmount) / 100; // min value
                txt_student_payment_amount.MaxValue = Convert.ToDouble(settings.MaxDepositAmount) / 100; // max value

                // Get min and max deposit values
                hdn_MinDepositAmount.Value = (settings.MinDepositAmount / 100).ToString();
                // Hidden copies of the limits for client-side script. They are written from the
                // settings divided by 100, the same as the text box limits above.
                hdn_MaxDepositAmount.Value = (settings.MaxDepositAmount / 100).ToString();

                // defaulting the payment amount to $10 if it is within the min and max amount ranges
                if (txt_payment_amount.MaxValue >= 10)
                {
                    // Picks the default amount. With min 5 and max 500 the amount is 10; with min
                    // 25 and max 500 it is 25, because the minimum is above 10; with max 8 it
                    // falls back to the minimum.
                    if (txt_payment_amount.MinValue <= 10)
                    {
                        txt_payment_amount.Value = 10;
                    }
                    else // default by the min value
                    {
                        txt_payment_amount.Value = txt_payment_amount.MinValue;
                    }
                }
                else // default by the min value
                {
                    txt_payment_amount.Value = txt_payment_amount.MinValue;
                }

                // Load the fee transactions that make up the Amount Due to be paid
                LoadContactFeeTransactionsFeesOnly();

                // Runs last so that the client-side validation handlers are built from the final
                // control client IDs, and the payment type radio lists get their default
                // selections.
                ResetPopups();
            }
            else
            {
                // A family with no listed students is sent to the not-authorized page instead of
                // seeing an empty fee page.
                Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    # region Method Definitions

    /// <summary>
    /// Fills the self-assign list view with the fees parents may assign themselves, for the student
    /// selected in ddl_students. It is called on first load and whenever either student dropdown
    /// changes.
    /// </summary>
    protected void LoadStudentSelfAssignFeePrices()
    {
        // populating the selected student based on the droplist selector
        string StuRefBuilding = ddl_students.SelectedValue;
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        // Looks up the StuRefNum from the composite dropdown value. Select(...)[0] assumes that
        // dt_FeeStudentsOfParent still holds the row the dropdown was bound from.
        string StuRefNum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();
        string LunchStatus = "P";

        // The StuRefNum is the string form of the row value, so it is empty only when that column
        // holds no value. In that case no query runs, but the panel below is still refreshed.
        if (StuRefNum != "")
        {

            string StudentLunch_TableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
            string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");

            // The LEFT JOIN with IFNULL gives lunch status P to a student with no StudentLunch
            // row. A student missing from Students leaves LunchStatus at its P default.
            DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "   s.StudentID , s.DbBuildingNumber , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                "FROM " + Students_TableName + " s LEFT JOIN " + StudentLunch_TableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                "WHERE s.StuRefNum = " + StuRefNum + ";"
                );
            if (dt_stu.Rows.Count > 0)
            {
                LunchStatus = dt_stu.Rows[0]["LunchStatus"].ToString();
            }

            // Builds a dollar display string from cents. For example, a FeeCost of 1250 becomes
            // "$12.50", and a missing cost becomes "$0.00".
            string strFeeCost = ", CONCAT('$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS MyFeeCost ";
            switch (LunchStatus)
            {
                case "P":
                    strFeeCost = ", CONCAT('$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS MyFeeCost ";
                    break;
                case "R":
                    strFeeCost = ", CONCAT('$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS MyFeeCost ";
                    break;
                case "F":
                    strFeeCost = ", CONCAT('$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS MyFeeCost ";
                    break;
                default:
                    strFeeCost = ", CONCAT('$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS MyFeeCost ";
                    break;
            }

            // Only fees flagged IsParentSelfAssign=1 are listed, sorted by SortOrder and then by
            // name. Each of the full, reduced and free costs comes as both a two-decimal number
            // and a "Name - $x.xx" label for the list view template.
            DataTable dt_fees = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "   FeeID , FeeName , FORMAT(IFNULL(FeeCost,0)/100, 2) AS FeeCost , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS FeeNameCost , " +
                "   FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS FeeCostReduced , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS CHAR)) AS FeeNameCostReduced , " +
                "   FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS FeeCostFree , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS CHAR)) AS FeeNameCostFree , " +
                "   FeeAccountID , IsParentSelfAssign , FeeDescription , FeeImage " + strFeeCost + ", " +
                "   Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                "FROM " + Fees_TableName + " " +
                "WHERE IsParentSelfAssign=1 " +
                "ORDER BY SortOrder,FeeName;");

            rlv_self_Assign.DataSource = dt_fees;
            rlv_self_Assign.DataBind();
        }
        // Sits outside the StuRefNum check so the self-assign panel refreshes in every case.
        update_self_assign.Update();
    }

    /// <summary>
    /// Returns one row per student or adult whose fees this family may see. The rows become the
    /// source for both dropdowns and for every StuRefNum lookup on the page.
    /// </summary>
    protected DataTable LoadParentFeeStudents()
    {
        // Get table/view names from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string ScrTableName = "StuContactRef";

        // A student qualifies through this family's RecordType 8 link, or through a RecordType 1
        // link when the student has no RecordType 8 link anywhere, or through a RecordType 1 link
        // with HasFeesAccess set. The first half keeps members outside grade 98, and the second
        // half keeps grade 98 rows of any membership, labelled Adult. Sorting by StudentRecordType
        // DESC lists Student rows before Adult rows, then members first, with last names compared
        // after stripping apostrophes, so O'Brien sorts as OBrien.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber , CONCAT(CAST(s.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding , " +
            " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , " +
            " s.LastName, s.FirstName, s.MiddleName , s.IsMember , scr.FamRefNum , scr.RecordType , scr.HasFeesAccess , 'Student' AS StudentRecordType " +
            " FROM " + Students_TableName + " s JOIN " + ScrTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
            " WHERE " +
            "   (scr.RecordType = 8 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade <> 98 AND IsMember = 1) OR " +
            "	(scr.StuRefNum NOT IN (SELECT StuRefNum FROM " + ScrTableName + " WHERE RecordType = 8) AND scr.RecordType = 1 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade <> 98 AND IsMember = 1) OR " +
            "	(scr.RecordType = 1 AND scr.HasFeesAccess = 1 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade <> 98 AND IsMember = 1) " +
            " UNION " +
            " SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber , CONCAT(CAST(s.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding , " +
            " (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , " +
            " s.LastName, s.FirstName, s.MiddleName , s.IsMember , scr.FamRefNum , scr.RecordType , scr.HasFeesAccess , 'Adult' AS StudentRecordType " +
            " FROM " + Students_TableName + " s JOIN " + ScrTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
            " WHERE " +
            "   (scr.RecordType = 8 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade = 98) OR " +
            "	(scr.StuRefNum NOT IN (SELECT StuRefNum FROM " + ScrTableName + " WHERE RecordType = 8) AND scr.RecordType = 1 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade = 98) OR " +
            "	(scr.RecordType = 1 AND scr.HasFeesAccess = 1 AND scr.FamRefNum = " + pFamRefNum + " AND s.Grade = 98) " +
            " ORDER BY StudentRecordType DESC, IsMember DESC , REPLACE(LastName, '''', '') , FirstName , MiddleName ;");

        // Can be empty, and Page_Load treats an empty table as no access.
        return dt_students;
    }

    /// <summary>
    /// Determines whether enough data is present to have access to the student fees
    /// </summary>
    /// <returns></returns>
    protected bool CheckAccess()
    {
        // getting the students building number to then find the level of access for that building in our admin table
        string StuRefBuilding = ddl_student_names.SelectedValue;
        // Finds the selected student's building from dt_FeeStudentsOfParent and reads IsFeeCheck
        // from that building's admin row. The fee section or the no-access section is shown to
        // match. The same flag is returned, so callers can skip loading student details when
        // access is off.
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        // getting the students building number
        string StudentBuildingNumber = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["DbBuildingNumber"].ToString();
        // getting the level of access for the students building
        DataTable a_dt = LantaVo.Parent.LoadAdminInfo(StudentBuildingNumber);
        // improve and more dynamic...
        bool IsFeeCheck = Convert.ToBoolean(a_dt.Rows[0]["IsFeeCheck"]);
        // if the building is allowing fees to be shown
        if (IsFeeCheck)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            return IsFeeCheck;
        }

        // hide the fees section
        ph_access.Visible = false;
        ph_no_access.Visible = true;
        return IsFeeCheck;
    }

    /// <summary>
    /// Loads the data for a single student based on a StuRefNum
    /// </summary>
    /// <param name="str_sturefnum"></param>
    /// <returns></returns>
    protected DataTable LoadFeeStudent(string str_sturefnum)
    {
        // Get table/view name from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");

        // Get table/view name from system
        string StudentFeeBalances_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");

        // The StuContactRef join keeps only this family's RecordType 8 link or a RecordType 1 link
        // with fees access. With no such link, FamRefNum comes back as 0 and HasFeesAccess as
        // 'FALSE'. HasFeesAccess is returned as text that Convert.ToBoolean parses in any letter
        // case. Several matching links give several rows, and callers read only the first.
        string ScrTablename = "StuContactRef";
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StudentID, CONCAT(s.FirstName, ' ', s.LastName) AS FullName, s.Grade, DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth, " +
            " CAST(IFNULL(slb.balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance, IFNULL(scr.FamRefNum, 0) AS FamRefNum, " +
            " CASE WHEN scr.HasFeesAccess IS NULL THEN 'FALSE' ELSE if(scr.HasFeesAccess,'true','false') END AS HasFeesAccess, scr.RecordType " +
            " FROM " + Students_TableName + " s LEFT JOIN " + StudentFeeBalances_TableName + " slb ON s.StuRefNum = slb.StuRefNum " +
            " LEFT JOIN " + ScrTablename + " scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum = " + pFamRefNum + " AND (scr.RecordType = 8 OR (scr.RecordType = 1 AND scr.HasFeesAccess = 1 AND scr.FamRefNum = " + pFamRefNum + ")) " +
            " WHERE s.StuRefNum = " + str_sturefnum + ";"
            );

        return dt_stu;
    }

    /// <summary>
    /// Load the Family Balance
    /// </summary>
    /// <param name="in_famRefNum"></param>
    protected void LoadFamilyBalance(string in_famRefNum)
    {
        // Get table/view name from system
        string FamilyFeeBalanceView_TableName = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");

        // The balance comes from the year's family balance view, cast to two decimals.
        DataTable dt_fam_balance = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CAST(IFNULL(Balance, 0.00) AS DECIMAL(10,2)) AS FamilyBalance FROM " + FamilyFeeBalanceView_TableName + " WHERE FamRefNum = " + in_famRefNum + ";"
            );

        if (dt_fam_balance.Rows.Count > 0)
        {
            string fam_balance = dt_fam_balance.Rows[0]["FamilyBalance"].ToString();
            if (fam_balance == "")
            {
                fam_balance = "0.00";
            }
            // A balance below zero shows in red, for example "$-25.00". Zero and positive balances
            // show in black.
            if (Convert.ToDouble(fam_balance) < 0)
            {
                lbl_family_balance_data.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbl_family_balance_data.ForeColor = System.Drawing.Color.Black;
            }
            lbl_family_balance_data.Text = "$" + fam_balance;
        }
        else
        {
            // When the view has no row for the family, the details panel is hidden.
            // SetPageForStudentRefNum, which Page_Load calls after this when access is on, sets it
            // visible again.
            pnl_parent.Visible = false;
        }

    }

    /// <summary>
    /// Load Contact Fee Transactions
    /// </summary>
    /// <returns></returns>
    protected DataTable LoadContactFeeTransactions()
    {
        // Get table/view names from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        // Builds the family transaction history with a running balance, newest first. It runs one
        // query for transactions and their payment allocations, one lookup per row that has a
        // course, and one query for fee names, then makes a forward pass for totals and a reverse
        // copy for display.
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string ContactFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string FeeTransactionType_TableName = "static_feetransactiontypes";
        string ContactFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string Courses_TableName = "";

        // The first half returns the family's live transactions, with ChargeID 0. The second half
        // adds one row per live payment allocation, with FeeStatus 'Z', the allocated
        // PaymentAmount as the amount and the charge's ChargeID. Both halves share the payment's
        // AutoSequenceID, and because ChargeID sorts descending, a payment's allocation rows come
        // just before its own row.
        DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " t.AutoSequenceID, t.StuRefNum, s.DBbuildingNumber, " +
            " DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
            " DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CAST(t.Amount AS Decimal) AS Amount, t.TransactionType, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, " +
            " x.FeeTransactionTypeDescription AS TransactionTypeDescription, " +
            " SPACE(24) AS Charge, " +
            " (CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END)  AS FeeStatus, " +
            " t.IsBeenDeleted , t.CheckNumber, t.Username, t.Comment, t.CourseNum, " +
            " '' AS CourseName, " +
            " DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate, DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate, " +
            " 0.0 AS Balance, 0 AS ChargeID FROM " + ContactFeeTransactions_TableName + " t LEFT JOIN " + Students_TableName + " s ON t.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + FeeTransactionType_TableName + " x ON x.FeeTransactionType = t.TransactionType WHERE t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 " +
            " UNION " +
            " SELECT " +
            " t.AutoSequenceID, t.StuRefNum, 0 AS DBbuildingNumber, " +
            " DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
            " DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CAST(cfp.PaymentAmount AS Decimal) AS Amount, t.TransactionType, '' AS StudentName, " +
            " '' AS TransactionTypeDescription, " +
            " SPACE(24) AS Charge, " +
            " 'Z'  AS FeeStatus, " +
            " t.IsBeenDeleted , t.CheckNumber, t.Username, '' AS Comment, '' AS CourseNum, " +
            " '' AS CourseName, " +
            " '' AS FeeDueDate, '' AS UpdateDate, " +
            " 0.0 AS Balance, cfp.ChargeID FROM " + ContactFeeTransactions_TableName + " t " +
            " JOIN " + ContactFeePayments_TableName + " cfp ON t.AutoSequenceID = cfp.PaymentID WHERE t.FamRefNum = " + pFamRefNum +
            " AND t.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " +
            " ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, Amount ASC;"
            );
        #region Attach Courses to Rows

        // Fills CourseName one row at a time, because each row may belong to a different building
        // and each building has its own courses table. Allocation rows and rows without a
        // CourseNum are skipped.
        for (int i = 0; i < dt_tuition_or_lunch.Rows.Count; i++)
        {
            string CourseNum = dt_tuition_or_lunch.Rows[i]["CourseNum"].ToString();
            string FeeStatus = dt_tuition_or_lunch.Rows[i]["Feestatus"].ToString();
            if (CourseNum != "" && FeeStatus != "Z")
            {
                string DbBuildingNum = dt_tuition_or_lunch.Rows[i]["DBbuildingNumber"].ToString();
                // Pads the building number to three digits, so building 7 becomes "007". A missing
                // building becomes "000" and is then skipped by the next check.
                DbBuildingNum = DbBuildingNum.PadLeft(3, '0');
                if (Convert.ToInt32(DbBuildingNum) > 0)
                {
                    Courses_TableName = SqlTableDefinitions.GetAYearTablename("Courses");
                    // Prefixes the padded building to the year courses table name, for example
                    // "007_" followed by the name that GetAYearTablename returns.
                    Courses_TableName = DbBuildingNum + "_" + Courses_TableName;
                    DataTable dt_Courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT CourseName FROM " + Courses_TableName + " WHERE CourseNum = " + CourseNum + ";"
                    );
                    string CourseName = "";
                    if (dt_Courses.Rows.Count > 0)
                    {
                        CourseName = dt_Courses.Rows[0]["CourseName"].ToString();
                    }
                    if (CourseName != "")
                    {
                        dt_tuition_or_lunch.Rows[i]["CourseName"] = CourseName;
                    }
                }
            }
        }
        #endregion


        // Create dummy object
        DataTable dt_view2;
        DataTable dt_view3;
        // Clone main "tuition" object
        dt_view2 = dt_tuition_or_lunch.Clone();
        // Set IsBeenDeleted column to Boolean so it works correctly
        dt_view2.Columns["IsBeenDeleted"].DataType = typeof(Boolean);
        // Import rows in correct order          
        foreach (DataRow dr in dt_tuition_or_lunch.Rows)
        {
            dt_view2.ImportRow(dr);
        }
        DataTable dt_feenames = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, t.TransactionType  AS FeeID, " +
            "     (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
            "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
            "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
            "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
            "           ELSE f.FeeName END) AS FeeName " +
            "     FROM " + ContactFeeTransactions_TableName + " t LEFT JOIN " + Fees_TableName + " f ON t.TransactionType = f.FeeID " +
            "     WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I'))" +
            " AND t.FamRefNum = " + pFamRefNum + ";");

        // A row counter
        int intRowCounter = 0;

        // A single forward pass in date order. Each row is named and labelled, its amount is
        // converted from cents to dollars, and the running balance up to that row is stored.
        for (int i = 0; i < dt_view2.Rows.Count; i++)
        {
            // Get AutoSequenceID of transaction row
            int intChargeID = Convert.ToInt32(dt_view2.Rows[i]["AutoSequenceID"]);
            // Get Amount of transaction row
            int intAmount = Convert.ToInt32(dt_view2.Rows[i]["Amount"]);
            // Is 0 on ordinary transaction rows and holds the paid charge's AutoSequenceID on
            // allocation rows, so the allocation can carry that charge's name.
            int intPaymentChargeID = Convert.ToInt32(dt_view2.Rows[i]["ChargeID"]);
            string strFeeStatus = dt_view2.Rows[i]["FeeStatus"].ToString();

            // Find row containing a match with an existing named row
            DataRow[] rowFindCharge = dt_feenames.Select("AutoSequenceID = " + intChargeID.ToString());
            // Only rows found in dt_feenames get a Charge name; the rest keep the 24 spaces from
            // SPACE(24).
            if (rowFindCharge.Length != 0)
            {
                // Post the fee item name to these miscellaneous items so they can get their names later
                dt_view2.Rows[i]["Charge"] = rowFindCharge[0]["FeeName"].ToString();
            }

            // Find row containing a match with an existing named row
            string strCharge = "";
            // For an allocation row, looks up the name of the charge it pays. BuildDepositLabel
            // receives that name.
            if (intPaymentChargeID > 0)
            {
                DataRow[] rowFindPaymentCharge = dt_feenames.Select("AutoSequenceID = " + intPaymentChargeID.ToString());
                if (rowFindPaymentCharge.Length != 0)
                {
                    // Post the fee item name to these miscellaneous items so they can get their names later
                    strCharge = rowFindPaymentCharge[0]["FeeName"].ToString();
                }
            }

            int intTransactionType = Convert.ToInt32(dt_view2.Rows[i]["TransactionType"]);
            string strCheckNumber = dt_view2.Rows[i]["CheckNumber"].ToString();
            bool blnIsBeenDeleted = Convert.ToBoolean(dt_view2.Rows[i]["IsBeenDeleted"]);

            // Check if we are dealing with a payment or credit transaction
            switch (intTransactionType)
            {
                // Types 0, 21, 22 and 23 get their description from BuildDepositLabel. It is told
                // whether the amount is negative and also receives the status, check number,
                // paid-charge name and deleted flag.
                case 0:
                case 21:
                case 22:
                case 23:
                    // Set the text of the transaction type column
                    dt_view2.Rows[i]["TransactionTypeDescription"] = GardeNix.Fees.BuildDepositLabel(false, intTransactionType, (intAmount < 0), strFeeStatus, strCheckNumber, strCharge, blnIsBeenDeleted);
                    break;
                default:
                    // Types 500 and above are labelled by sign: zero or below reads Charge, and
                    // above zero reads Payment. Other types keep the description from
                    // static_feetransactiontypes, which is empty on allocation rows.
                    if (intTransactionType >= 500) // Anything 500 and up used to be hard coded to "Charge"
                    {
                        // Set the text of the transaction type column
                        dt_view2.Rows[i]["TransactionTypeDescription"] = (intAmount <= 0) ? "Charge" : "Payment";
                    }
                    break;
            }

            // Fix the dollar amounts to be two digits
            double dbl_amount1 = Math.Round((double)intAmount / 100, 2, MidpointRounding.AwayFromZero);
            // Replaces cents with dollars rounded to two places. For example, -2550 becomes -25.5.
            // The cents value stays in intAmount for the balance below.
            dt_view2.Rows[i]["Amount"] = dbl_amount1; // store the cost of the fee taken out of the transaction amount

            // If the transaction is an active transaction, add it to our counter
            if (!blnIsBeenDeleted && strFeeStatus != "Z")
            {
                // Allocation rows are left out because they restate part of a payment whose own
                // row is already counted. Counting them as well would count the same money twice.
                intRowCounter += intAmount;
            }

            // Do a round-robin calculation to ensure the balance is absolutely correct
            double dbl_balance1 = Math.Round((double)intRowCounter / 100, 2, MidpointRounding.AwayFromZero);
            // Converts the running cents total to dollars. For example, a -2500 charge followed by
            // a +1000 payment gives balances of -25.00 and then -15.00.
            dt_view2.Rows[i]["Balance"] = dbl_balance1;
        }

        // Create dummy object
        dt_view3 = dt_view2.Clone();
        // Import rows in reverse order          
        for (int i = dt_view2.Rows.Count - 1; i >= 0; i--)
        {
            // Copies the rows in reverse so the grid shows the newest first. A payment row then
            // sits above its allocation rows.
            dt_view3.ImportRow(dt_view2.Rows[i]);
        }


        return dt_view3;
    }

    /// <summary>
    /// The student version of LoadContactFeeTransactions. It works on student transaction and
    /// payment tables, filters by StuRefNum, and joins course names in SQL from one building's
    /// courses table instead of looking them up row by row.
    /// </summary>
    protected DataTable LoadStudentFeeTransactions(string StuRefNum)
    {

        // Get table/view names from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string StudentFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string ContactFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        // The building comes from ddl_student_names through GetStuBuildingNum, not from StuRefNum.
        // Courses are therefore always read from the dropdown student's building, including when
        // StuRefNum is "0".
        string Courses_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt16(GetStuBuildingNum()));
        string FeeTransactionType_TableName = "static_feetransactiontypes";
        string StudentFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // Load student fee activity who provided correct KID

        DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " t.AutoSequenceID, " +
            " DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
            " DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CAST(t.Amount AS Decimal) AS Amount, t.TransactionType, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, " +
            " x.FeeTransactionTypeDescription AS TransactionTypeDescription, " +
            " SPACE(24) AS Charge, " +
            " (CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END)  AS FeeStatus, " +
            " t.IsBeenDeleted , t.CheckNumber, t.Username, t.Comment, t.CourseNum, " +
            " c.CourseName, " +
            " DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate, DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate, " +
            " 0.0 AS Balance, 0 AS ChargeID FROM " + StudentFeeTransactions_TableName + " t JOIN " + Students_TableName + " s ON t.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + Courses_TableName + " c ON c.CourseNum = t.CourseNum " +
            " LEFT JOIN " + FeeTransactionType_TableName + " x ON x.FeeTransactionType = t.TransactionType WHERE t.StuRefNum = " + StuRefNum + " AND t.IsBeenDeleted = 0 " +
            " UNION " +
            " SELECT " +
            " t.AutoSequenceID, " +
            " DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
            " DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CAST(sfp.PaymentAmount AS Decimal) AS Amount, t.TransactionType, '' AS StudentName, " +
            " '' AS TransactionTypeDescription, " +
            " SPACE(24) AS Charge, " +
            " 'Z'  AS FeeStatus, " +
            " t.IsBeenDeleted , t.CheckNumber, t.Username, '' AS Comment, '' AS CourseNum, " +
            " '' AS CourseName, " +
            " '' AS FeeDueDate, '' AS UpdateDate, " +
            " 0.0 AS Balance, sfp.ChargeID FROM " + StudentFeeTransactions_TableName + " t " +
            " JOIN " + StudentFeePayments_TableName + " sfp ON t.AutoSequenceID = sfp.PaymentID WHERE t.StuRefNum = " + StuRefNum +
            " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 " +
            " ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, Amount ASC;"
            );

        // Uses the same naming rules as the family fee-name query, applied to this StuRefNum's
        // transactions.
        DataTable dt_feenames = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, t.TransactionType  AS FeeID, " +
        "     (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
        "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
        "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
        "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
        "           ELSE f.FeeName END) AS FeeName " +
        "     FROM " + StudentFeeTransactions_TableName + " t LEFT JOIN " + Fees_TableName + " f ON t.TransactionType = f.FeeID " +
        "     WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I'))" +
        " AND t.StuRefNum = " + StuRefNum + ";");



        // Create dummy object
        DataTable dt_view2;
        DataTable dt_view3;
        // Clone main "tutor" object
        dt_view2 = dt_tuition_or_lunch.Clone();
        // Set IsBeenDeleted column to Boolean so it works correctly
        dt_view2.Columns["IsBeenDeleted"].DataType = typeof(Boolean);
        // Import rows in correct order          
        foreach (DataRow dr in dt_tuition_or_lunch.Rows)
        {
            dt_view2.ImportRow(dr);
        }

        // A row counter
        int intRowCounter = 0;

        // Uses the same labelling, cents-to-dollars conversion and running balance as the family
        // loop. Allocation rows ('Z') stay out of the balance here too.
        for (int i = 0; i < dt_view2.Rows.Count; i++)
        {
            // Get AutoSequenceID of transaction row
            int intChargeID = Convert.ToInt32(dt_view2.Rows[i]["AutoSequenceID"]);
            // Get Amount of transaction row
            int intAmount = Convert.ToInt32(dt_view2.Rows[i]["Amount"]);
            int intPaymentChargeID = Convert.ToInt32(dt_view2.Rows[i]["ChargeID"]);
            string strFeeStatus = dt_view2.Rows[i]["FeeStatus"].ToString();

            // Find row containing a match with an existing named row
            DataRow[] rowFindCharge = dt_feenames.Select("AutoSequenceID = " + intChargeID.ToString());
            if (rowFindCharge.Length != 0)
            {
                // Post the fee item name to these miscellaneous items so they can get their names later
                dt_view2.Rows[i]["Charge"] = rowFindCharge[0]["FeeName"].ToString();
            }

            // Find row containing a match with an existing named row
            string strCharge = "";
            if (intPaymentChargeID > 0)
            {
                DataRow[] rowFindPaymentCharge = dt_feenames.Select("AutoSequenceID = " + intPaymentChargeID.ToString());
                if (rowFindPaymentCharge.Length != 0)
                {
                    // Post the fee item name to these miscellaneous items so they can get their names later
                    strCharge = rowFindPaymentCharge[0]["FeeName"].ToString();
                }
            }

            int intTransactionType = Convert.ToInt32(dt_view2.Rows[i]["TransactionType"]);
            string strCheckNumber = dt_view2.Rows[i]["CheckNumber"].ToString();
            bool blnIsBeenDeleted = Convert.ToBoolean(dt_view2.Rows[i]["IsBeenDeleted"]);

            // Check if we are dealing with a payment or credit transaction
            switch (intTransactionType)
            {
                case 0:
                case 21:
                case 22:
                case 23:
                    // Set the text of the transaction type column
                    dt_view2.Rows[i]["TransactionTypeDescription"] =
                        GardeNix.Fees.BuildDepositLabel(false, intTransactionType, (intAmount < 0), strFeeStatus, strCheckNumber, strCharge, blnIsBeenDeleted);
                    break;
                default:
                    if (intTransactionType >= 500) // Anything 500 and up used to be hard coded to "Charge"
                    {
                        // Set the text of the transaction type column
                        dt_view2.Rows[i]["TransactionTypeDescription"] = (intAmount <= 0) ? "Charge" : "Payment";
                    }
                    break;
            }


            // Fix the dollar amounts to be two digits
            double dbl_amount1 = Math.Round((double)intAmount / 100, 2, MidpointRounding.AwayFromZero);
            dt_view2.Rows[i]["Amount"] = dbl_amount1; // store the cost of the fee taken out of the transaction amount

            // If the transaction is an active transaction, add it to our counter
            if (!blnIsBeenDeleted && strFeeStatus != "Z")
            {
                intRowCounter += intAmount;
            }

            // Do a round-robin calculation to ensure the balance is absolutely correct
            double dbl_balance1 = Math.Round((double)intRowCounter / 100, 2, MidpointRounding.AwayFromZero);
            dt_view2.Rows[i]["Balance"] = dbl_balance1;
        }

        // Create dummy object
        dt_view3 = dt_view2.Clone();
        // Import rows in reverse order          
        for (int i = dt_view2.Rows.Count - 1; i >= 0; i--)
        {
            dt_view3.ImportRow(dt_view2.Rows[i]);
        }


        // Returned newest first, ready to bind to wgv_StudentTrans.
        return dt_view3;
    }

    /// <summary>
    /// Grid commands arrive on postback after the first load. The student's data is reloaded from
    /// the dropdown selection before the command is handled, so the grid has rows to act on or
    /// export.
    /// </summary>
    protected void wgv_student_ItemCommand(object sender, GridCommandEventArgs e)
    {
        string StuRefBuilding = ddl_student_names.SelectedValue;
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        string str_sturefnum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();

        SetPageForStudentRefNum(str_sturefnum);
        wgv_StudentTrans.MasterTableView.Rebind();

        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            // Exports every page of data only, in a new window. Item styles are kept for Excel and
            // dropped for PDF.
            wgv_StudentTrans.ExportSettings.ExportOnlyData = true;
            wgv_StudentTrans.ExportSettings.IgnorePaging = true;
            wgv_StudentTrans.ExportSettings.OpenInNewWindow = true;
            wgv_StudentTrans.ExportSettings.UseItemStyles = true;
            wgv_StudentTrans.MasterTableView.ExportToExcel();
        }
        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            wgv_StudentTrans.ExportSettings.ExportOnlyData = true;
            wgv_StudentTrans.ExportSettings.IgnorePaging = true;
            wgv_StudentTrans.ExportSettings.OpenInNewWindow = true;
            wgv_StudentTrans.ExportSettings.UseItemStyles = false;
            wgv_StudentTrans.MasterTableView.ExportToPdf();
        }
    }

    /// <summary>
    /// Rebinds the family grid from a fresh query before handling the command, so that paging,
    /// sorting or export works on current rows.
    /// </summary>
    protected void wgv_parent_ItemCommand(object sender, GridCommandEventArgs e)
    {
        wgv_parent.DataSource = LoadContactFeeTransactions();
        wgv_parent.DataBind();
        wgv_parent.MasterTableView.Rebind();

        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            wgv_parent.ExportSettings.ExportOnlyData = true;
            wgv_parent.ExportSettings.IgnorePaging = true;
            wgv_parent.ExportSettings.OpenInNewWindow = true;
            wgv_parent.ExportSettings.UseItemStyles = true;
            wgv_parent.MasterTableView.ExportToExcel();
        }
        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            wgv_parent.ExportSettings.ExportOnlyData = true;
            wgv_parent.ExportSettings.IgnorePaging = true;
            wgv_parent.ExportSettings.OpenInNewWindow = true;
            wgv_parent.ExportSettings.UseItemStyles = false;
            wgv_parent.MasterTableView.ExportToPdf();
        }
    }

    /// <summary>
    /// Text-based styling for the student grid. A minus sign in the rendered amount or balance
    /// turns that label red, and allocation rows lose their date and balance.
    /// </summary>
    protected void wgv_student_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            Label lbl_transaction_Amount = (Label)item.FindControl("lbl_transaction_Amount");
            string amt = lbl_transaction_Amount.Text;
            Label lbl_transaction_Balance = (Label)item.FindControl("lbl_transaction_Balance");
            string bal = lbl_transaction_Balance.Text;
            Label lbl_transaction_date = (Label)item.FindControl("lbl_transaction_date");
            HiddenField hdn_fee_status = (HiddenField)item.FindControl("hdn_fee_status");
            string fee_status = hdn_fee_status.Value;

            // Tests the label's text, not the number, so any rendered value containing "-", such
            // as "-25.50", turns red.
            if (amt.Contains("-"))
            {
                lbl_transaction_Amount.ForeColor = System.Drawing.Color.Red;
            }
            if (bal.Contains("-"))
            {
                lbl_transaction_Balance.ForeColor = System.Drawing.Color.Red;
            }
            // Allocation rows share their payment's date and do not change the balance, so both
            // cells are blanked to keep the allocation rows from looking like separate
            // transactions.
            if (fee_status == "Z")
            {
                lbl_transaction_date.Text = "";
                lbl_transaction_Balance.Text = "";
            }
        }

        // Only Spanish header text exists. Other non-English languages keep the header text from
        // the markup, and the column unique names used here must exist in the grid.
        if (e.Item is GridHeaderItem && this.parent_language != "en")
        {
            GridHeaderItem headerItem = e.Item as GridHeaderItem;
            if (this.parent_language == "es")
            {
                headerItem["TransactionDate"].Text = "Fecha";
                headerItem["TransType"].Text = "Tipo de transacción";
                headerItem["TransDesc"].Text = "Descripción de la transacción";
                headerItem["Comment"].Text = "Comentario";
                headerItem["Student"].Text = "Estudiante";
                headerItem["Course"].Text = "Curso";
                headerItem["DueDate"].Text = "Fecha de vencimiento";
                headerItem["Amount"].Text = "Cantidad";
                headerItem["Balance"].Text = "Saldo";
            }


        }

    }

    /// <summary>
    /// The same styling and header rules as the student grid. The parent grid's item template must
    /// contain the same control IDs, or FindControl returns null and the label access throws.
    /// </summary>
    protected void wgv_parent_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            Label lbl_transaction_Amount = (Label)item.FindControl("lbl_transaction_Amount");
            string amt = lbl_transaction_Amount.Text;
            Label lbl_transaction_Balance = (Label)item.FindControl("lbl_transaction_Balance");
            string bal = lbl_transaction_Balance.Text;
            Label lbl_transaction_date = (Label)item.FindControl("lbl_transaction_date");
            HiddenField hdn_fee_status = (HiddenField)item.FindControl("hdn_fee_status");
            string fee_status = hdn_fee_status.Value;

            if (amt.Contains("-"))
            {
                lbl_transaction_Amount.ForeColor = System.Drawing.Color.Red;
            }
            if (bal.Contains("-"))
            {
                lbl_transaction_Balance.ForeColor = System.Drawing.Color.Red;
            }
            if (fee_status == "Z")
            {
                lbl_transaction_date.Text = "";
                lbl_transaction_Balance.Text = "";
            }
        }

        if (e.Item is GridHeaderItem && this.parent_language != "en")
        {
            GridHeaderItem headerItem = e.Item as GridHeaderItem;
            if (this.parent_language == "es")
            {
                headerItem["TransactionDate"].Text = "Fecha";
                headerItem["TransType"].Text = "Tipo de transacción";
                headerItem["TransDesc"].Text = "Descripción de la transacción";
                headerItem["Comment"].Text = "Comentario";
                headerItem["Student"].Text = "Estudiante";
                headerItem["Course"].Text = "Curso";
                headerItem["DueDate"].Text = "Fecha de vencimiento";
                headerItem["Amount"].Text = "Cantidad";
                headerItem["Balance"].Text = "Saldo";
            }
            


        }

    }

    /// <summary>
    /// Shows one student's header details, balance, transactions and open-fee list. It ends by
    /// making the details panel visible and refreshing its update panel.
    /// </summary>
    protected void SetPageForStudentRefNum(string StuRefNum)
    {
        // inject student fee data into page
        DataTable dt_stu = LoadFeeStudent(StuRefNum);

        // Assumes LoadFeeStudent returned at least one row. A StuRefNum missing from Students
        // would throw here.
        lbl_studentName.Text = dt_stu.Rows[0]["FullName"].ToString();
        lbl_studentID.Text = dt_stu.Rows[0]["StudentID"].ToString();
        string strFamRefNum = dt_stu.Rows[0]["FamRefNum"].ToString();
        // Parses the 'true' or 'false' text that LoadFeeStudent builds.
        bool HasFeesAccess = Convert.ToBoolean(dt_stu.Rows[0]["HasFeesAccess"]);

        // Update student info
        if (dt_stu.Rows[0]["Grade"].ToString() == "98")
        {
            // Grade 98 is shown as Adult, the same split LoadParentFeeStudents uses to label rows
            // Adult.
            lbl_Stu_Grade.Text = "Adult";
        }
        else
        {
            lbl_Stu_Grade.Text = dt_stu.Rows[0]["Grade"].ToString();
        }
        // Already formatted as month/day/year by the SQL.
        lbl_BirthDate.Text = dt_stu.Rows[0]["DateOfBirth"].ToString();

        // display student balance if they are the "Fee Contact"
        if (strFamRefNum == "0")
        {
            // Update student balance
            string stu_balance = dt_stu.Rows[0]["StudentBalance"].ToString();
            // The student balance appears only when FamRefNum is "0", meaning no fee-contact or
            // fees-access link for this family was found. An empty value counts as 0.00, and a
            // negative value shows in red.
            if (stu_balance == "")
            {
                stu_balance = "0.00";
            }
            if (Convert.ToDouble(stu_balance) < 0)
            {
                lbl_StudentBalanceData.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbl_StudentBalanceData.ForeColor = System.Drawing.Color.Black;
            }
            lbl_StudentBalanceData.Text = "$" + stu_balance;
            lbl_StudentBalance.Visible = true;
            lbl_StudentBalanceData.Visible = true;
        }
        else
        {
            lbl_StudentBalance.Visible = false;
            lbl_StudentBalanceData.Visible = false;
        }

        // With fees access, the grid is loaded for StuRefNum "0" instead of the selected student.
        // Without it, the grid shows the selected student's own transactions.
        if (HasFeesAccess) // if true, show all family fee transactions
        {
            // Load student transaction data from system
            wgv_StudentTrans.DataSource = LoadStudentFeeTransactions("0");
            wgv_StudentTrans.DataBind();
        }
        else  // only shows the selected student fee transactions
        {
            // Load student transaction data from system
            wgv_StudentTrans.DataSource = LoadStudentFeeTransactions(StuRefNum);
            wgv_StudentTrans.DataBind();
        }

        // mini table of fees
        LoadStudentFeeTransactionsFeesOnly(StuRefNum);

        // Show the details
        pnl_parent.Visible = true;
        // Runs after the panel is made visible, so the async postback sends the new state to the
        // browser.
        update_panel_data.Update();
    }

    /// <summary>
    /// When the main student dropdown changes, the page shows that student, syncs the self-assign
    /// dropdown and reloads the family grid, but only when the student's building allows fee
    /// access.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CheckAccess())
        {
            string StuRefBuilding = ddl_student_names.SelectedValue;
            string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
            string StuRefNum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();

            SetPageForStudentRefNum(StuRefNum);

            // sync main student dropdown
            ddl_students.SelectedValue = StuRefBuilding;
            // Must run after the self-assign dropdown is synced, because
            // LoadStudentSelfAssignFeePrices reads ddl_students.
            LoadStudentSelfAssignFeePrices();

            wgv_parent.DataSource = LoadContactFeeTransactions();
            wgv_parent.DataBind();

        }
        // Runs outside the access check so that the no-access message set by CheckAccess still
        // reaches the browser.
        update_panel_data.Update();
    }

    /// <summary>
    /// Gets the zero-padded building number of the selected student
    /// </summary>
    protected string GetStuBuildingNum()
    {
        // Splits the composite value at the dash and pads the building part to three digits. For
        // example, "1234-7" gives "007". A value without a dash throws on [1].
        return ddl_student_names.SelectedValue.Split('-')[1].PadLeft(3, '0');
    }

    /// <summary>
    /// Sends the browser to a fixed external catalog address. The link is visible only for the
    /// client numbers listed in Page_Load.
    /// </summary>
    protected void lb_onlinepayment_stu_cytezo_Click(object sender, EventArgs e)
    {
        Response.Redirect("http://www.payschools.com/cat.asp?id=YOUR_CATALOG_ID");
    }

    /// <summary>
    /// Translates the language from English to whatever is the default language of the parent portal
    /// </summary>
    protected void TranslateLanguage()
    {
        // Only Spanish is handled, and only these labels change. Grid headers are translated
        // separately in the ItemDataBound handlers.
        if (parent_language == "es")
        {
            lbl_family_balance.Text = "Saldo actual: ";
            lbl_StudentsWith.Text = "Tarifa estudiantes: ";
            lb_Name.Text = "Estudiante: ";
            lb_Grade.Text = "Grado: ";
            lb_StuBirthDate.Text = "Fecha de nacimiento: ";
            lbl_StudentBalance.Text = "Balance de estudiante: ";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }

    /// <summary>
    /// True when this family holds a RecordType 8 link to any student in the year's Students table,
    /// whether or not that student appears in the dropdown.
    /// </summary>
    protected bool ContactIsFeeContact() // If returns true, the current contact is a fee contact for at least one student
    {
        // Get table/view name from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string ScrTableName = "StuContactRef";

        DataTable dt_fee_contact = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber " +
            " FROM " + Students_TableName + " s JOIN " + ScrTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
            " WHERE " +
            "   (scr.RecordType = 8 AND scr.FamRefNum = " + pFamRefNum + ") " + 
            " GROUP BY scr.StuRefNum ;");

        // One or more matching rows is enough; the count itself is not used.
        if (dt_fee_contact.Rows.Count > 0)
        { return true; }
        else { return false; }
    }

    /// <summary>
    /// Loads the payment user control and gives it the parent's family number as both the deposit
    /// and the customer account, with payment type 1. The control must contain these hidden fields,
    /// or FindControl returns null and setting Value throws.
    /// </summary>
    public void LoadOnlinePaymentDialog()
    {
        // Add the payment dialog to the payment panel
        Control c = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        // Adjust the IDs of the hidden fields to have the correct famrefnum
        HiddenField dephid = (HiddenField)c.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField cushid = (HiddenField)c.FindControl("hdn_CustomerFamRefNum");
        // Asks for the parent's family number again instead of using pFamRefNum, and copies it
        // into the customer field so the two fields always match.
        dephid.Value = LantaVo.Parent.GetOnlineParentRefNum();
        cushid.Value = dephid.Value;
        ((HiddenField)c.FindControl("hdn_PaymentType")).Value = "1";
        // add to panel
        PaymentPlaceHolder.Controls.Add(c);
    }



    /// <summary>
    /// Handles the balance payment dialog's OK. It rebuilds the payment control with the contact's
    /// name, school year and payment type. Depending on the radio choice it either attaches the
    /// selected fee items or uses the typed amount, then opens the control in the browser.
    /// </summary>
    protected void btn_ok_payment_Click(object sender, EventArgs e)
    {
        // Generate PHP encryption with parameters as json encoded string
        string s3 = "Contacts";

        // Clears the placeholder first, so this control replaces any one added earlier.
        PaymentPlaceHolder.Controls.Clear();
        // Get Contact Name
        DataTable dt_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName FROM " + s3 + " c WHERE c.FamRefNum = " +
            LantaVo.Parent.GetOnlineParentRefNum() + " "
            );
        string ContactName = "";
        if (dt_contacts.Rows.Count > 0)
        {
            ContactName = dt_contacts.Rows[0]["ContactName"].ToString();
        }

        Control c = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        // Session "currentSQLYear" must be set, or ToString on null throws.
        string YearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Send the php encryption info on the page to the dialog
        ((HiddenField)c.FindControl("hdn_YearXXYY")).Value = YearXXYY;
        ((HiddenField)c.FindControl("hdn_FamilyName")).Value = ContactName;
        // Adjust the IDs of the hidden fields to have the correct famrefnum
        HiddenField dephid = (HiddenField)c.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField cushid = (HiddenField)c.FindControl("hdn_CustomerFamRefNum");
        dephid.Value = LantaVo.Parent.GetOnlineParentRefNum();
        cushid.Value = dephid.Value;
        ((HiddenField)c.FindControl("hdn_PaymentType")).Value = "1";
        ((HiddenField)c.FindControl("hdn_StuRefNum")).Value = ""; // Can be "" or StuRefNum
        ((HiddenField)c.FindControl("hdn_Fee_Payment_type")).Value = rbl_payment_type.SelectedValue;
        ((HiddenField)c.FindControl("hdn_CallingPage")).Value = "online_parent_fees.aspx";
        // add to panel
        PaymentPlaceHolder.Controls.Add(c);

        // apply something here to select all fees if fees items only is selected from radio button
        if (rbl_payment_type.SelectedValue == "F" && lbox_fees.Items.Count > 0)
        {
            // Build the Selected fee items JSON list
            string SelectedFeeItemsJSON = HttpUtility.UrlEncode(BuildContactFeeJSON());
            ((HiddenField)c.FindControl("hdn_FeeItems")).Value = SelectedFeeItemsJSON;
            // Fill transaction amount time
            // If amount is dropped, it may be difficult to return it to its previous value.
            RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
            RadNumberTransaction.Value = Convert.ToDouble(hdn_PaymentTotal.Value);
            // to make sure if fee items are selected, the user cannot change the value
            RadNumberTransaction.Enabled = false;
        }
        else
        {
            // Fill transaction amount time
            // If amount is dropped, it may be difficult to return it to its previous value.
            RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
            RadNumberTransaction.Value = Convert.ToDouble(txt_payment_amount.Value);
            RadNumberTransaction.Enabled = false;
        }

        // Refreshes the panel that holds the new control during the async postback.
        update_panel_Payment.Update();

        // Reset the grid
        LoadContactFeeTransactionsFeesOnly();

        // Rebuilt after the fee list is reloaded, so the validation handlers and radio defaults
        // are set again for the next time the dialog opens.
        ResetPopups();

        // Shows the loading overlay, then after a 500 ms delay calls setupPaymentPage and
        // ShowDeposit on the control that was just added, and hides the overlay.
        Page.ClientScript.RegisterStartupScript(GetType(), "test", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>");
    }


    /// <summary>
    /// Returns a JSON array of the fee items selected in lbox_fees, each with its charge id, name
    /// and full charge amount in cents. Outside fee-items mode, or with an empty list, the result
    /// is "[]".
    /// </summary>
    protected string BuildContactFeeJSON()
    {
        // Get table/view names from system
        string ContactFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string ContactFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");

        // Make a dummy amount variable
        int int_Payoff = Convert.ToInt32(Convert.ToDouble(txt_payment_amount.Text) * 100); // male it impossible to pay off a charge with less than what was setup in the admin panel

        OnlinePayments.ZENRETIXPayments.SelectedFeesObject selectedFee;

        List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject> SelectedFees = new List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject>();

        // dummy fee id
        int feeid = 0;

        // check to see if the fee payment page has toggled fee items only
        if (rbl_payment_type.SelectedValue == "F" && lbox_fees.Items.Count > 0)
        {
            // Get info of Tuitions and Lunches
            DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                " t.AutoSequenceID, DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
                " (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
                "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
                "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
                "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
                "           ELSE f.FeeName END) AS FeeName, " +
                " t.Amount " +
                " FROM " + ContactFeeTransactions_TableName + " t LEFT JOIN " + Fees_TableName + " f ON t.TransactionType = f.FeeID " +
                " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 " + ";");

            // Sums the live payment allocations per charge, in cents, so each selected charge's
            // amount already paid can be read in one lookup.
            DataTable dt_amount_paid = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT" + " sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal " +
            " FROM " + ContactFeeTransactions_TableName + " t JOIN " + ContactFeePayments_TableName + " sfp ON t.AutoSequenceID = sfp.ChargeID" +
            " WHERE t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;"
            );

            // go through the list of fee courses and find our matching transaction list
            for (int i = 0; i < lbox_fees.Items.Count; i++)
            {
                // Only selected items count. Their values are AutoSequenceIDs because
                // LoadContactFeeTransactionsFeesOnly binds them that way.
                if (lbox_fees.Items[i].Selected == true)
                {
                    // get the current fee id
                    feeid = Convert.ToInt32(lbox_fees.Items[i].Value);
                    // Find row containing a match with an existing named row
                    DataRow[] rowFindCharge = dt_tuition_or_lunch.Select("AutoSequenceID = " + feeid.ToString());
                    int paid = 0; // clear out the amount paid on the fee item total
                    if (rowFindCharge.Length != 0)
                    {

                        // Post the fee item name to these miscellaneous items so they can get their names later
                        int amount = (Convert.ToInt32(rowFindCharge[0]["Amount"]) * -1); // Also fix the sign of the fees amounts
                        // Charges are stored as negative cents, so multiplying by -1 gives the
                        // positive amount. For example, -2500 becomes 2500.
                        int pay_amount_to_this_fee = 0;

                        selectedFee = new OnlinePayments.ZENRETIXPayments.SelectedFeesObject();
                        selectedFee.charge_id = feeid.ToString(); // feeid
                        selectedFee.feeName = rowFindCharge[0]["FeeName"].ToString();
                        selectedFee.amount = amount.ToString(); // amount
                        // The JSON entry carries the charge's full amount, not the amount still
                        // owed.
                        SelectedFees.Add(selectedFee);

                        // How much has already been paid for this fee?
                        DataRow[] rowFindPaid = dt_amount_paid.Select("ChargeID = " + feeid.ToString());
                        if (rowFindPaid.Length != 0)
                        {
                            paid = Convert.ToInt32(rowFindPaid[0]["PaymentAmountTotal"]);
                        }

                        // For example, a charge of 2500 with 1000 already paid leaves 1500 owed.
                        int owed = amount - paid;
                        // does the amount being paid exceed the amount owed?
                        if (owed > int_Payoff)
                        {
                            pay_amount_to_this_fee = int_Payoff;
                        }
                        else
                        {
                            pay_amount_to_this_fee = owed;

                        }
                        // Works through the typed amount in list order. With 3000 typed and
                        // charges owing 2000 and 1500, the first takes 2000 and the second takes
                        // the remaining 1000.
                        int_Payoff = int_Payoff - pay_amount_to_this_fee;
                    }
                }
            }
        }
        // Serialized by Newtonsoft; btn_ok_payment_Click URL-encodes the result before placing it
        // in a hidden field.
        return Newtonsoft.Json.JsonConvert.SerializeObject(SelectedFees);
    }



    /// <summary>
    /// Methods to get the data to the wgv_family grid and the fee balances
    /// </summary>
    protected void LoadContactFeeTransactionsFeesOnly()
    {
        // Get table/view names from system
        string ContactFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        // Fills lbox_fees with the family's charges that still have money owing, each labelled
        // with date, name, amount and the remaining balance. Paid-off or non-negative items are
        // deleted before binding.
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string ContactFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");

        // Get info of Tuitions and Lunches
        DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " t.AutoSequenceID, DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CONCAT(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y'), ' ' , " +
            " (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
            "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
            "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
            "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
            "           ELSE f.FeeName END), ' ', CONCAT('$', CAST(FORMAT(t.Amount/100, 2) AS CHAR))) AS TransactionText, " +
            " t.Amount/100 AS Amount, t.TransactionType " +
            " FROM " + ContactFeeTransactions_TableName + " t LEFT JOIN " + Fees_TableName + " f ON f.FeeID = t.TransactionType " +
            " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 " +
            " ORDER BY t.TransactionType, TransactionDateOrderBy ASC, AutoSequenceID ASC;"
            );

        // Returns one row per live allocation, not one sum per charge, in dollars. Charges paid in
        // several parts are added up in the loop below.
        DataTable dt_amount_paid = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT sfp.ChargeID, t.TransactionType , (sfp.PaymentAmount/100) AS PaymentAmountTotal " +
            " FROM " + ContactFeeTransactions_TableName + " t JOIN " + ContactFeePayments_TableName + " sfp ON t.AutoSequenceID = sfp.ChargeID" +
            " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0;"
        );

        // Define according to the current culture (e.g. -$5.00 instead of $-5.00
        System.Globalization.NumberFormatInfo provider = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.ToString()).NumberFormat;
        // Currency pattern 1 puts the minus sign before the symbol, so -20 formats as "-$20.00" in
        // a dollar culture.
        provider.CurrencyNegativePattern = 1;

        // Declared outside the loop. Each iteration overwrites it with one allocation's amount and
        // never reads an earlier value.
        double total_paid = 0.0; // clear out the amount paid on the fee item total
        for (int i = 0; i < dt_tuition_or_lunch.Rows.Count; i++)
        {
            // Format the balance amount based on currency within the system preferences
            double balance = 0.0;

            int intChargeID = Convert.ToInt32(dt_tuition_or_lunch.Rows[i]["AutoSequenceID"]);
            // Get Amount of transaction row
            double intAmount = Convert.ToDouble(dt_tuition_or_lunch.Rows[i]["Amount"]);
            string origText = dt_tuition_or_lunch.Rows[i]["TransactionText"].ToString();

            // Find row containing a match with an existing named row
            DataRow[] rowFindCharge = dt_amount_paid.Select("ChargeID = " + intChargeID.ToString());
            // Adds every allocation for the charge to its negative amount. For example, a charge
            // of -50 with payments of 20 and 10 gives -30 and then -20, so -20 is the remaining
            // balance.
            if (rowFindCharge.Length != 0)
            {
                double total_paid1 = 0.0; // clear out the amount paid on the fee item total for multi-records
                foreach (DataRow rfc in rowFindCharge)
                {
                    // Post the fee item name to these miscellaneous items so they can get their names later
                    total_paid = Convert.ToDouble(rfc["PaymentAmountTotal"]);
                    balance = (total_paid1 + total_paid) + intAmount;
                    total_paid1 = total_paid1 + total_paid;
                }
                if (balance < 0)
                {
                    // Appends the remaining balance. The example above becomes the original text
                    // followed by " (-$20.00)".
                    dt_tuition_or_lunch.Rows[i]["TransactionText"] = origText + " (" + balance.ToString("c", provider) + ")";
                }
                else
                {
                    // Balances of zero or above mean the charge is fully paid, so the row is
                    // deleted and never reaches the list box.
                    dt_tuition_or_lunch.Rows[i].Delete();
                }
            }
            else if (intAmount < 0)
            {
                // With no payments at all, the whole negative amount is what is owed.
                dt_tuition_or_lunch.Rows[i]["TransactionText"] = origText + " (" + intAmount.ToString("c", provider) + ")";
            }
            else
            {
                // Rows with no payments and an amount of zero or above are not owed, so they are
                // deleted.
                dt_tuition_or_lunch.Rows[i].Delete();
            }
        }

        // Binds with AutoSequenceID as each item's value; BuildContactFeeJSON depends on that
        // value.
        lbox_fees.DataTextField = "TransactionText";
        lbox_fees.DataValueField = "AutoSequenceID";
        lbox_fees.DataSource = dt_tuition_or_lunch;
        lbox_fees.DataBind();
        up_WDB_Payment.Update();

    }

    /// <summary>
    /// The student version of the open-fee list. It reads student transaction and payment tables
    /// for one StuRefNum and sorts the result by date before binding to lbox_student_fees.
    /// </summary>
    protected void LoadStudentFeeTransactionsFeesOnly(string stuRefNum)
    {
        // Get table/view names from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string StudentFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // Get info of Tuitions and Lunches
        DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " t.AutoSequenceID, DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, DATE(t.TransactionDate) AS TransactionDateOrderBy, " +
            " CONCAT(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y'), ' ' , " +
            " (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
            "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
            "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
            "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
            "           ELSE f.FeeName END), ' ', CONCAT('$', CAST(FORMAT(t.Amount/100, 2) AS CHAR))) AS TransactionText, " +
            " t.Amount/100 AS Amount, t.TransactionType " +
            " FROM " + StudentFeeTransactions_TableName + " t JOIN " + Students_TableName + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " + Fees_TableName + " f ON f.FeeID = t.TransactionType " +
            " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + stuRefNum + " AND t.IsBeenDeleted = 0 " +
            " ORDER BY t.TransactionType, TransactionDateOrderBy ASC, AutoSequenceID ASC;"
            );

        DataTable dt_amount_paid = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT sfp.ChargeID, t.TransactionType , (sfp.PaymentAmount/100) AS PaymentAmountTotal " +
            " FROM " + StudentFeeTransactions_TableName + " t JOIN " + StudentFeePayments_TableName + " sfp ON t.AutoSequenceID = sfp.ChargeID" +
            " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + stuRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0;"
        );

        // Define according to the current culture (e.g. -$5.00 instead of $-5.00
        System.Globalization.NumberFormatInfo provider = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.ToString()).NumberFormat;
        provider.CurrencyNegativePattern = 1;

        double total_paid = 0.0; // clear out the amount paid on the fee item total
        for (int i = 0; i < dt_tuition_or_lunch.Rows.Count; i++)
        {
            // Format the balance amount based on currency within the system preferences
            double balance = 0.0;

            int intChargeID = Convert.ToInt32(dt_tuition_or_lunch.Rows[i]["AutoSequenceID"]);
            // Get Amount of transaction row
            double intAmount = Convert.ToDouble(dt_tuition_or_lunch.Rows[i]["Amount"]);
            string origText = dt_tuition_or_lunch.Rows[i]["TransactionText"].ToString();

            // Find row containing a match with an existing named row
            DataRow[] rowFindCharge = dt_amount_paid.Select("ChargeID = " + intChargeID.ToString());
            if (rowFindCharge.Length != 0)
            {
                double total_paid1 = 0.0; // clear out the amount paid on the fee item total for multi-records
                foreach (DataRow rfc in rowFindCharge)
                {
                    // Post the fee item name to these miscellaneous items so they can get their names later
                    total_paid = Convert.ToDouble(rfc["PaymentAmountTotal"]);
                    balance = (total_paid1 + total_paid) + intAmount;
                    total_paid1 = total_paid1 + total_paid;
                }
                if (balance < 0)
                {
                    dt_tuition_or_lunch.Rows[i]["TransactionText"] = origText + " (" + balance.ToString("c", provider) + ")";
                }
                else
                {
                    dt_tuition_or_lunch.Rows[i].Delete();
                }
            }
            else if (intAmount < 0)
            {
                dt_tuition_or_lunch.Rows[i]["TransactionText"] = origText + " (" + intAmount.ToString("c", provider) + ")";
            }
            else
            {
                dt_tuition_or_lunch.Rows[i].Delete();
            }
        }


        // The DataView copy keeps only current rows, so the deleted rows drop out. The copy is
        // sorted by date, whereas the query grouped rows by type first.
        dt_tuition_or_lunch = new DataView(dt_tuition_or_lunch) { Sort = "TransactionDateOrderBy ASC" }.ToTable();

        lbox_student_fees.DataTextField = "TransactionText";
        lbox_student_fees.DataValueField = "AutoSequenceID";
        lbox_student_fees.DataSource = dt_tuition_or_lunch;
        lbox_student_fees.DataBind();
        up_WDB_student_Payment.Update();
    }

    /// <summary>
    /// Wires both payment dialogs' OK buttons to ValidatePayment, and the self-assign button to
    /// ValidateSelfServPayment, using the controls' rendered client IDs. It then resets both radio
    /// lists from the payment settings and refreshes both dialogs.
    /// </summary>
    protected void ResetPopups()
    {
        string clientPaymentamount = this.txt_payment_amount.ClientID.ToString();
        string clientfeeID = lbox_fees.ClientID.ToString();
        string clientRbl_payment_type = rbl_payment_type.ClientID.ToString();
        string clienthdn_PaymentTotal = hdn_PaymentTotal.ClientID.ToString();

        string clienthdn_ChargeTotal = hdn_ChargeTotal.ClientID.ToString();

        // The client IDs are baked into the handler as string arguments, so the script can find
        // the amount box, radio list, fee list and total field.
        btn_ok_payment.Attributes.Add("onclick", "return ValidatePayment('" + clientPaymentamount + "', '" + clientRbl_payment_type + "', '" + clientfeeID + "', '" + clienthdn_PaymentTotal + "');");
        btn_Add_Self_Assign_Fees.Attributes.Add("onclick", "return ValidateSelfServPayment('" + clienthdn_ChargeTotal + "');");

        // Each call resets the payment type field to "O".
        hdn_payment_type.Value = "O";

        // Check it to see if fee item payments only has been toggled to the on position
        OnlinePayments.ZENRETIXPayments.PaymentSettings settings = ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1);

        // When settings allow fee-item payments only, the first radio item is disabled and "F" is
        // selected. Otherwise "B" is selected. The radio lists must contain items with these
        // values, or setting SelectedValue throws.
        if (Convert.ToBoolean(settings.IsFeeItemsOnly))
        {
            // disable other payment type
            rbl_payment_type.Items[0].Enabled = false; // ByCharge
            rbl_payment_type.SelectedValue = "F"; // FeeItems
        }
        else
        {
            rbl_payment_type.SelectedValue = "B";
        }


        #region Student Payment Popup

        string clientStudentPaymentamount = this.txt_student_payment_amount.ClientID.ToString();
        string clientStudentfeeID = lbox_student_fees.ClientID.ToString();
        string clientStudentRbl_payment_type = rbl_student_payment_type.ClientID.ToString();
        string clienthdn_StudentPaymentTotal = hdn_student_PaymentTotal.ClientID.ToString();

        // The student dialog gets the same handler, with its own controls' client IDs.
        btn_ok_student_payment.Attributes.Add("onclick", "return ValidatePayment('" + clientStudentPaymentamount + "', '" + clientStudentRbl_payment_type + "', '" + clientStudentfeeID + "', '" + clienthdn_StudentPaymentTotal + "');");

        hdn_student_payment_type.Value = "O";
        if (Convert.ToBoolean(settings.IsFeeItemsOnly))
        {
            // disable other payment type
            rbl_student_payment_type.Items[0].Enabled = false; // ByCharge
            rbl_student_payment_type.SelectedValue = "F"; // FeeItems
        }
        else
        {
            rbl_student_payment_type.SelectedValue = "B";
        }

        #endregion

        // Refresh the dialog
        up_WDB_Payment.Update();
        // Both update panels are refreshed, because both dialogs' handlers and selections may have
        // changed.
        up_WDB_student_Payment.Update();
    }

    /// <summary>
    /// The student version of btn_ok_payment_Click. It adds the selected student's StuRefNum to the
    /// control and reads the student dialog's radio list, fee list, total and amount.
    /// </summary>
    protected void btn_ok_student_payment_Click(object sender, EventArgs e)
    {
        // Generate PHP encryption with parameters as json encoded string
        string s3 = "Contacts";

        PaymentPlaceHolder.Controls.Clear();
        // Get Contact Name
        DataTable dt_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName FROM " + s3 + " c WHERE c.FamRefNum = " +
            LantaVo.Parent.GetOnlineParentRefNum() + " "
            );
        string ContactName = "";
        if (dt_contacts.Rows.Count > 0)
        {
            ContactName = dt_contacts.Rows[0]["ContactName"].ToString();
        }

        Control c = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        string YearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Send the php encryption info on the page to the dialog
        ((HiddenField)c.FindControl("hdn_YearXXYY")).Value = YearXXYY;
        ((HiddenField)c.FindControl("hdn_FamilyName")).Value = ContactName;
        // Adjust the IDs of the hidden fields to have the correct famrefnum
        HiddenField dephid = (HiddenField)c.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField cushid = (HiddenField)c.FindControl("hdn_CustomerFamRefNum");
        dephid.Value = LantaVo.Parent.GetOnlineParentRefNum();
        cushid.Value = dephid.Value;
        ((HiddenField)c.FindControl("hdn_PaymentType")).Value = "1";
        HiddenField StuRefNum = (HiddenField)c.FindControl("hdn_StuRefNum");
        // get the student's studref num
        string StuRefBuilding = ddl_student_names.SelectedValue;
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        // Reads the student from ddl_student_names through dt_FeeStudentsOfParent, the same lookup
        // the other handlers use.
        string str_sturefnum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();
        StuRefNum.Value = str_sturefnum;
        ((HiddenField)c.FindControl("hdn_Fee_Payment_type")).Value = rbl_student_payment_type.SelectedValue;
        ((HiddenField)c.FindControl("hdn_CallingPage")).Value = "online_parent_fees.aspx";
        // add to panel
        PaymentPlaceHolder.Controls.Add(c);

        // apply something here to select all fees if fees items only is selected from radio button
        if (rbl_student_payment_type.SelectedValue == "F" && lbox_student_fees.Items.Count > 0)
        {
            // Build the Selected fee items JSON list
            string SelectedFeeItemsJSON = HttpUtility.UrlEncode(BuildStudentFeeJSON(str_sturefnum));
            ((HiddenField)c.FindControl("hdn_FeeItems")).Value = SelectedFeeItemsJSON;
            // Fill transaction amount time
            // If amount is dropped, it may be difficult to return it to its previous value.
            RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
            // In fee-items mode the deposit equals hdn_student_PaymentTotal and is locked. The
            // value must parse as a number.
            RadNumberTransaction.Value = Convert.ToDouble(hdn_student_PaymentTotal.Value);
            // to make sure if fee items are selected, the user cannot change the value
            RadNumberTransaction.Enabled = false;
        }
        else
        {
            // Fill transaction amount time
            // If amount is dropped, it may be difficult to return it to its previous value.
            RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
            RadNumberTransaction.Value = Convert.ToDouble(txt_student_payment_amount.Value);
            RadNumberTransaction.Enabled = false;
        }

        update_panel_Payment.Update();

        // Reset the grid
        LoadStudentFeeTransactionsFeesOnly(str_sturefnum);

        // Called after the student fee list is reloaded, so both dialogs return to their default
        // state.
        ResetPopups();

        Page.ClientScript.RegisterStartupScript(GetType(), "test", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>");
    }

    /// <summary>
    /// The student version of BuildContactFeeJSON. Selected items in lbox_student_fees are matched
    /// against this student's charges and paid totals, and the full charge amounts in cents are
    /// returned as a JSON array, or "[]".
    /// </summary>
    protected string BuildStudentFeeJSON(string stuRefNum)
    {
        // Get table/view names from system
        string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentFeeTransactions_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string StudentFeePayments_TableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // Make a dummy amount variable
        int int_Payoff = Convert.ToInt32(Convert.ToDouble(txt_student_payment_amount.Text) * 100); // male it impossible to pay off a charge with less than what was setup in the admin panel

        OnlinePayments.ZENRETIXPayments.SelectedFeesObject selectedFee;

        List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject> SelectedFees = new List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject>();

        // dummy fee id
        int feeid = 0;

        // check to see if the fee payment page has toggled fee items only
        if (rbl_student_payment_type.SelectedValue == "F" && lbox_student_fees.Items.Count > 0)
        {
            // Get info of Tuitions and Lunches
            DataTable dt_tuition_or_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                " t.AutoSequenceID, DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
                " (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' " +
                "	        WHEN t.TransactionType = 500 THEN 'MISC FEE' " +
                "	        WHEN t.TransactionType = 0 THEN 'Carryover from last year' " +
                "	        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' " +
                "           ELSE f.FeeName END) AS FeeName, " +
                " t.Amount " +
                " FROM " + StudentFeeTransactions_TableName + " t LEFT JOIN " + Fees_TableName + " f ON t.TransactionType = f.FeeID " +
                " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + stuRefNum + " AND t.IsBeenDeleted = 0 " + ";"
                );

            // Sums the live allocations per charge for this student, in cents, for the owed
            // calculation.
            DataTable dt_amount_paid = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT" +
            " sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal " +
            " FROM " + StudentFeeTransactions_TableName + " t JOIN " + StudentFeePayments_TableName + " sfp ON t.AutoSequenceID = sfp.ChargeID" +
            " WHERE t.StuRefNum = " + stuRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;"
            );

            // go through the list of fee courses and find our matching transaction list
            for (int i = 0; i < lbox_student_fees.Items.Count; i++)
            {
                if (lbox_student_fees.Items[i].Selected == true)
                {
                    // get the current fee id
                    feeid = Convert.ToInt32(lbox_student_fees.Items[i].Value);
                    // Find row containing a match with an existing named row
                    DataRow[] rowFindCharge = dt_tuition_or_lunch.Select("AutoSequenceID = " + feeid.ToString());
                    int paid = 0; // clear out the amount paid on the fee item total
                    if (rowFindCharge.Length != 0)
                    {

                        // Post the fee item name to these miscellaneous items so they can get their names later
                        int amount = (Convert.ToInt32(rowFindCharge[0]["Amount"]) * -1); // Also fix the sign of the fees amounts
                        int pay_amount_to_this_fee = 0;

                        selectedFee = new OnlinePayments.ZENRETIXPayments.SelectedFeesObject();
                        selectedFee.charge_id = feeid.ToString(); // feeid
                        selectedFee.feeName = rowFindCharge[0]["FeeName"].ToString();
                        selectedFee.amount = amount.ToString(); // amount
                        SelectedFees.Add(selectedFee);

                        // How much has already been paid for this fee?
                        DataRow[] rowFindPaid = dt_amount_paid.Select("ChargeID = " + feeid.ToString());
                        if (rowFindPaid.Length != 0)
                        {
                            paid = Convert.ToInt32(rowFindPaid[0]["PaymentAmountTotal"]);
                        }

                        // Owed is the positive charge amount minus what has been paid. For
                        // example, 4000 - 2500 = 1500.
                        int owed = amount - paid;
                        // does the amount being paid exceed the amount owed?
                        if (owed > int_Payoff)
                        {
                            pay_amount_to_this_fee = int_Payoff;
                        }
                        else
                        {
                            pay_amount_to_this_fee = owed;

                        }
                        // Lowers the remaining typed amount by what was set against this charge.
                        // Once it reaches 0, later charges are set to 0.
                        int_Payoff = int_Payoff - pay_amount_to_this_fee;


                    }
                }
            }
        }
        return Newtonsoft.Json.JsonConvert.SerializeObject(SelectedFees);
    }

    /// <summary>
    /// Sends the self-assign cart to the payment control as a family purchase. Each cart row
    /// becomes a SelfAssignFeesObject with its own student, and the locked deposit amount is the
    /// cart's total in dollars.
    /// </summary>
    protected void DoOnlinePurchaseFamily()
    {
        string s3 = "Contacts";
        PaymentPlaceHolder.Controls.Clear();

        SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        DataTable dt_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName FROM " +
            s3 + " c WHERE c.FamRefNum = " + LantaVo.Parent.GetOnlineParentRefNum() + " "
            );

        string ContactName = "";
        if (dt_contacts.Rows.Count > 0)
        {
            ContactName = dt_contacts.Rows[0]["ContactName"].ToString();
        }

        // Add the payment dialog to the payment panel
        Control c = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        string YearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        ((HiddenField)c.FindControl("hdn_YearXXYY")).Value = YearXXYY;
        ((HiddenField)c.FindControl("hdn_FamilyName")).Value = ContactName;
        ((HiddenField)c.FindControl("hdn_account_type")).Value = "Family";

        // Both account fields get the parent's family number. Payment type 2 is used here, where
        // the balance payment paths use 1.
        HiddenField dephid = (HiddenField)c.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField cushid = (HiddenField)c.FindControl("hdn_CustomerFamRefNum");
        dephid.Value = LantaVo.Parent.GetOnlineParentRefNum();
        cushid.Value = dephid.Value;
        ((HiddenField)c.FindControl("hdn_PaymentType")).Value = "2";
        ((HiddenField)c.FindControl("hdn_StuRefNum")).Value = ""; // Can be "" or StuRefNum
        ((HiddenField)c.FindControl("hdn_Fee_Payment_type")).Value = rbl_payment_type.SelectedValue;
        ((HiddenField)c.FindControl("hdn_CallingPage")).Value = "online_parent_fees.aspx";
        // add to panel
        PaymentPlaceHolder.Controls.Add(c);


        // Available items from Datatable: dt_NewCharges

        // generate the list for the charges
        OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject selectedFee;
        List<OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject> selectedItems = new List<OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject>();
        double myChargeAmount = 0;
        // Walks the Session cart in the order the items were added. Each row's ChargeAmount is a
        // two-decimal dollar string from the Fees query, such as "15.00".
        foreach (DataRow dr in dt_NewCharges.Rows)
        {
            string stu = dr["StuRefNum"].ToString();
            double ChargeAmount = Convert.ToDouble(dr["ChargeAmount"]);
            // FeeID must fit in a 16-bit integer, or Convert.ToInt16 throws an OverflowException.
            int FeeID = Convert.ToInt16(dr["FeeID"]);
            myChargeAmount += ChargeAmount;

            selectedFee = new OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject();
            selectedFee.stuRefNum = stu;
            selectedFee.feeID_id = FeeID.ToString(); // feeid
            selectedFee.feeName = dr["FeeItemName"].ToString();
            selectedFee.amount = ChargeAmount.ToString(); // amount
            selectedItems.Add(selectedFee);
        }


        // Serialized and then URL-encoded, the same way as the fee-item JSON in the balance
        // payment paths.
        string SelectedSelfAssignFeeItemsJSON = HttpUtility.UrlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(selectedItems));

        ((HiddenField)c.FindControl("hdn_IsSelfAssign")).Value = "1";
        ((HiddenField)c.FindControl("hdn_SelfAssignedFeeItems")).Value = SelectedSelfAssignFeeItemsJSON;
        RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
        // For example, a cart of 15.00 and 7.50 gives a locked deposit of 22.5.
        RadNumberTransaction.Value = myChargeAmount;
        // to make sure if fee items are selected, the user cannot change the value
        RadNumberTransaction.Enabled = false;

        update_panel_Payment.Update();

        // Reset the grid
        LoadContactFeeTransactionsFeesOnly();

        ResetPopups();

        // Registered through ScriptManager, so the script also reaches the browser when the click
        // came through an UpdatePanel async postback.
        ScriptManager.RegisterClientScriptBlock(this, GetType(), "test", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>", false);
    }

    /// <summary>
    /// The student version of DoOnlinePurchaseFamily. Every cart item is tagged with the student
    /// selected in ddl_student_names, and the account type is Student.
    /// </summary>
    protected void DoOnlinePurchaseStudent()
    {
        // Generate PHP encryption with parameters as json encoded string
        string s3 = "Contacts";
        SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        PaymentPlaceHolder.Controls.Clear();
        // Get Contact Name
        DataTable dt_contacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(c.FirstName, ' ', c.LastName) AS ContactName FROM " + s3 + " c WHERE c.FamRefNum = " +
            LantaVo.Parent.GetOnlineParentRefNum() + " "
            );
        string ContactName = "";
        if (dt_contacts.Rows.Count > 0)
        {
            ContactName = dt_contacts.Rows[0]["ContactName"].ToString();
        }

        // Add the payment dialog to the payment panel
        Control c = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        string YearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Send the php encryption info on the page to the dialog
        ((HiddenField)c.FindControl("hdn_YearXXYY")).Value = YearXXYY;
        ((HiddenField)c.FindControl("hdn_account_type")).Value = "Student";
        ((HiddenField)c.FindControl("hdn_FamilyName")).Value = ContactName;
        // Adjust the IDs of the hidden fields to have the correct famrefnum
        HiddenField dephid = (HiddenField)c.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField cushid = (HiddenField)c.FindControl("hdn_CustomerFamRefNum");
        dephid.Value = LantaVo.Parent.GetOnlineParentRefNum();
        cushid.Value = dephid.Value;
        ((HiddenField)c.FindControl("hdn_PaymentType")).Value = "2";
        HiddenField StuRefNum = (HiddenField)c.FindControl("hdn_StuRefNum");
        // get the student's studref num
        string StuRefBuilding = ddl_student_names.SelectedValue;
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        // Uses the composite value lookup; the same StuRefNum goes into both the hidden field and
        // every cart item below.
        string str_sturefnum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();
        StuRefNum.Value = str_sturefnum;
        ((HiddenField)c.FindControl("hdn_Fee_Payment_type")).Value = rbl_payment_type.SelectedValue;
        ((HiddenField)c.FindControl("hdn_CallingPage")).Value = "online_parent_fees.aspx";
        // add to panel
        PaymentPlaceHolder.Controls.Add(c);


        // Available items from Datatable: dt_NewCharges
        string SelectedSelfAssignFeeItemsJSON = "";


        double total = 0;
        // generate the list for the charges

        OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject selectedFee;
        List<OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject> selectedItems = new List<OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject>();
        foreach (DataRow dr in dt_NewCharges.Rows)
        {
            double ChargeAmount = Convert.ToDouble(dr["ChargeAmount"]);
            int FeeID = Convert.ToInt16(dr["FeeID"]);
            total = total + ChargeAmount;

            selectedFee = new OnlinePayments.ZENRETIXPayments.SelfAssignFeesObject();
            // Ignores the StuRefNum stored in the cart row and uses the dropdown student for every
            // item.
            selectedFee.stuRefNum = str_sturefnum;
            selectedFee.feeID_id = FeeID.ToString(); // feeid
            selectedFee.feeName = dr["FeeItemName"].ToString();
            selectedFee.amount = ChargeAmount.ToString(); // amount
            selectedItems.Add(selectedFee);
        }

        SelectedSelfAssignFeeItemsJSON = HttpUtility.UrlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(selectedItems));

        ((HiddenField)c.FindControl("hdn_IsSelfAssign")).Value = "1";

        ((HiddenField)c.FindControl("hdn_SelfAssignedFeeItems")).Value = SelectedSelfAssignFeeItemsJSON;
        RadNumericTextBox RadNumberTransaction = (RadNumericTextBox)c.FindControl("txt_DepositAmount");
        // The locked deposit is the sum of all cart amounts in dollars.
        RadNumberTransaction.Value = total;
        // to make sure if fee items are selected, the user cannot change the value
        RadNumberTransaction.Enabled = false;

        update_panel_Payment.Update();

        // Reset the grid
        LoadStudentFeeTransactionsFeesOnly(str_sturefnum);

        ResetPopups();

        ScriptManager.RegisterClientScriptBlock(this, GetType(), "test", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>", false);
    }

    /// <summary>
    /// Chooses the purchase path from hdn_IsFamily. The field must hold a number, or
    /// Convert.ToInt16 throws.
    /// </summary>
    protected void btn_Add_Self_Assign_Fees_Click(object sender, EventArgs e)
    {
        // Get table/view names from system
        SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        if (Convert.ToInt16(hdn_IsFamily.Value) == 1)
        {
            DoOnlinePurchaseFamily();
        }
        else
        {
            DoOnlinePurchaseStudent();
        }

    }

    /// <summary>
    /// Empties the cart by storing a new empty table in Session, then recalculates the total as 0
    /// and rebinds the charges grid so the footer shows "$ 0.00".
    /// </summary>
    protected void btn_Self_Assign_Cancel_Click(object sender, System.EventArgs e)
    {
        Init_Dt_NewCharges();
        CalcChargeAmount();
        rgv_chargesToAdd.DataSource = dt_NewCharges;
        rgv_chargesToAdd.DataBind();
        rgv_chargesToAdd.EditIndexes.Clear();
        rgv_chargesToAdd.Rebind();
        update_self_assign.Update();
    }

    /// <summary>
    /// Reloads the fee prices for the newly selected student. Items already in the cart keep the
    /// student and price they were added with.
    /// </summary>
    protected void ddl_students_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadStudentSelfAssignFeePrices();
    }

    /// <summary>
    /// Removes one cart row and rebinds the grid, with its total, from the Session table.
    /// </summary>
    protected void rgv_chargesToAdd_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The grid item index is used directly as the row index, which assumes the grid shows
            // the cart rows in table order. Rows added with Rows.Add are in the Added state, so
            // Delete removes them at once and the remaining indexes shift down.
            dt_NewCharges.Rows[e.Item.ItemIndex].Delete();
            CalcChargeAmount();
            rgv_chargesToAdd.DataSource = dt_NewCharges;
            rgv_chargesToAdd.DataBind();
            rgv_chargesToAdd.EditIndexes.Clear();
            rgv_chargesToAdd.Rebind();
            update_self_assign.Update();

            rgv_chargesToAdd.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_chargesToAdd.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_chargesToAdd.MasterTableView.Rebind();
            update_self_assign.Update();
        }
    }

    /// <summary>
    /// Lets the grid rebind from the Session cart whenever it asks for data.
    /// </summary>
    protected void rgv_chargesToAdd_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        rgv_chargesToAdd.DataSource = dt_NewCharges;
    }

    /// <summary>
    /// Writes the cart total into the footer and copies the formatted text into hdn_ChargeTotal for
    /// client validation.
    /// </summary>
    protected void rgv_chargesToAdd_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridFooterItem)
        {
            Label lbl_charge_amount = (Label)((GridFooterItem)e.Item).FindControl("lbl_charge_amount") as Label;
            // defend against charge attribute being undefined
            if (hdn_charge_total.Value == "")
            {
                hdn_charge_total.Value = "0";
            }

            // For example, a hidden total of "22.5" becomes "$ 22.50". An empty total is first
            // treated as "0".
            lbl_charge_amount.Text = string.Format("$ {0:f2}", Math.Round(Convert.ToDouble(hdn_charge_total.Value), 2, MidpointRounding.AwayFromZero));
            hdn_ChargeTotal.Value = lbl_charge_amount.Text;
        }
    }

    /// <summary>
    /// Creates an empty cart with the five columns the grid and purchase methods read, stores it in
    /// Session and returns it. It also resets the hidden total and disables the add button until an
    /// item is added.
    /// </summary>
    public DataTable Init_Dt_NewCharges()
    {
        hdn_charge_total.Value = "0";

        DataTable dt;
        dt = new DataTable();
        dt.Columns.Add(new DataColumn("StuRefNum"));
        dt.Columns.Add(new DataColumn("StudentFullName"));
        dt.Columns.Add(new DataColumn("FeeID"));
        dt.Columns.Add(new DataColumn("FeeItemName"));
        dt.Columns.Add(new DataColumn("ChargeAmount"));
        // Stored before returning, so the dt_NewCharges getter returns this same table on later
        // reads.
        Session["dt_NewCharges"] = dt;

        btn_Add_Self_Assign_Fees.Enabled = false;

        return dt;
    }

    /// <summary>
    /// Hides a fee's picture when the fee has no image URL.
    /// </summary>
    protected void rlv_self_Assign_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
        if (e.Item is RadListViewDataItem)
        {
            RadBinaryImage img_ext = (RadBinaryImage)((RadListViewDataItem)e.Item).FindControl("img_FeePic") as RadBinaryImage;
            if (img_ext.ImageUrl.Length < 1) { img_ext.Visible = false; }
        }
    }

    /// <summary>
    /// Handles the list view's AddToCart command by passing the fee id from the item's hidden field
    /// to AddItemToCart.
    /// </summary>
    protected void rlv_self_Assign_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName == "AddToCart")
        {
            HiddenField hdn_FeeID = (HiddenField)((RadListViewDataItem)e.ListViewItem).FindControl("hdn_FeeID") as HiddenField;
            AddItemToCart(hdn_FeeID.Value);
        }
    }

    /// <summary>
    /// Adds one fee for the student in ddl_students to the Session cart, priced by that student's
    /// lunch status. It then recalculates the total, rebinds the cart grid and adds the payment
    /// control again.
    /// </summary>
    protected void AddItemToCart(string FeeID)
    {
        // populating the selected student based on the droplist selector
        string StuRefBuilding = ddl_students.SelectedValue;
        string StuRefBuildingFieldName = "StuRefBuilding = '" + StuRefBuilding + "'";
        string LunchStatus = "P";
        // Relies on the same composite dropdown lookup; the cart row's student name is taken from
        // ddl_students as well.
        string str_sturefnum = dt_FeeStudentsOfParent.Select(StuRefBuildingFieldName)[0]["StuRefNum"].ToString();
        if (str_sturefnum != "")
        {
            string StudentLunch_TableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string Students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
            string Fees_TableName = SqlTableDefinitions.GetAYearTablename("Fees");

            DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "   s.StudentID , s.DbBuildingNumber , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                "FROM " + Students_TableName + " s LEFT JOIN " + StudentLunch_TableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                "WHERE s.StuRefNum = " + str_sturefnum + ";"
                );
            if (dt_stu.Rows.Count > 0)
            {
                LunchStatus = dt_stu.Rows[0]["LunchStatus"].ToString();
            }

            // the fee id comes back from the client, so only a number goes into the query
            int SafeFeeID;
            // An unparsable fee id becomes 0, and the query below then looks up FeeID 0.
            int.TryParse(FeeID, out SafeFeeID);

            DataTable dt_fees = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "   FeeID , FeeName , FORMAT(IFNULL(FeeCost,0)/100, 2) AS FeeCost , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS FeeNameCost , " +
                "   FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS FeeCostReduced , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS CHAR)) AS FeeNameCostReduced , " +
                "   FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS FeeCostFree , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS CHAR)) AS FeeNameCostFree , " +
                "   FeeAccountID , IsParentSelfAssign , " +
                "   Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                "FROM " + Fees_TableName + " " +
                "WHERE IsParentSelfAssign=1 AND FeeID =" + SafeFeeID.ToString() + " " +
                "ORDER BY SortOrder,FeeName;");

            // A fee is added only when it exists and is still flagged for parent self-assignment.
            if (dt_fees.Rows.Count > 0)
            {
                DataRow newrow = dt_NewCharges.NewRow();
                newrow["StuRefNum"] = str_sturefnum;
                newrow["StudentFullName"] = ddl_students.SelectedItem.Text;
                newrow["FeeID"] = FeeID.ToString();
                newrow["FeeItemName"] = dt_fees.Rows[0]["FeeName"];
                // Lunch status R takes the reduced price and F takes the free price; P and any
                // other status take the full price. Each is a two-decimal dollar string.
                switch (LunchStatus)
                {
                    case "P":
                        newrow["ChargeAmount"] = dt_fees.Rows[0]["FeeCost"];
                        break;
                    case "R":
                        newrow["ChargeAmount"] = dt_fees.Rows[0]["FeeCostReduced"];
                        break;
                    case "F":
                        newrow["ChargeAmount"] = dt_fees.Rows[0]["FeeCostFree"];
                        break;
                    default:
                        newrow["ChargeAmount"] = dt_fees.Rows[0]["FeeCost"];
                        break;
                }

                // A successful add enables the add button.
                btn_Add_Self_Assign_Fees.Enabled = true;
                dt_NewCharges.Rows.Add(newrow);
            }
            else
            {
                // When no fee matches, the add button is disabled.
                btn_Add_Self_Assign_Fees.Enabled = false;
            }
        }
        // Runs after every attempt, so the hidden total, and through it the grid footer, always
        // match the cart.
        CalcChargeAmount();
        rgv_chargesToAdd.DataSource = dt_NewCharges;
        rgv_chargesToAdd.DataBind();
        rgv_chargesToAdd.EditIndexes.Clear();
        rgv_chargesToAdd.Rebind();

        // Adds the payment control again with the parent's family number after the cart changes.
        LoadOnlinePaymentDialog();

        update_self_assign.Update();
    }

    /// <summary>
    /// Adds up every cart row's ChargeAmount as dollars. For example, rows of "15.00" and "7.50"
    /// store "22.5" in hdn_charge_total, and an empty cart stores "0".
    /// </summary>
    protected void CalcChargeAmount()
    {
        double tot = 0;
        for (int i = 0; i < dt_NewCharges.Rows.Count; i++)
        {
            // Get the price of each row item
            double add = Convert.ToDouble(dt_NewCharges.Rows[i]["ChargeAmount"]);
            tot = tot + add;
        }
        hdn_charge_total.Value = tot.ToString();
    }

    #endregion
}
