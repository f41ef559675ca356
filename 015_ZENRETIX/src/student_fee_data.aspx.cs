/*
 * Runs a fee ledger page for one student at a time. A grade filter and a searchable combo box pick
 * the student, whose balances, full transaction history with a running balance, open fees and
 * prior-year history are shown. Users with the fees privilege can post charges, payments and
 * refunds, toggle deletions, edit comments, print notices and start online payments. Nearly every
 * action re-runs one chain of loaders led by LoadStudentInfo, which sets the ViewState keys the
 * other loaders read. Money is stored in cents, with charges negative and payments positive, and a
 * Session timestamp mirrored into ViewState on each render lets the posting handlers ignore
 * repeated submits.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using Newtonsoft.Json;

public partial class student_fee_data : System.Web.UI.Page
{
    /// <summary>
    /// Built fresh for each request as month/day/year, with no zero padding on month or day and a
    /// four-digit year. Page_Load uses it to prefill the date boxes of the payment, refund, charge
    /// and print dialogs.
    /// </summary>
    public string todays_date = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();
    /// <summary>
    /// Character limit passed to the client-side length check that Page_Load attaches to the
    /// payment, refund and charge comment boxes, so long pasted text is also caught.
    /// </summary>
    private const int MAX_COMMENT_LENGTH = 200;

    /// <summary>
    /// Whether the current user holds the fees privilege. Page_Load sets it once on the first load
    /// and ViewState carries it across postbacks, so it is not queried again. It reads as false
    /// when it was never set, which hides the posting buttons and the grid's command column.
    /// </summary>
    public bool fee_edit_allowed
    {
        get
        {
            if (this.ViewState["fee_edit_allowed"] == null)
                return false;
            else
                return (bool)this.ViewState["fee_edit_allowed"];
        }
        set { this.ViewState["fee_edit_allowed"] = value; }
    }

    /// <summary>
    /// Student reference number of the shown student, the key that most ledger queries filter on.
    /// LoadStudentInfo sets it, and it reads as an empty string before that.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            String s = (String)this.ViewState["StuRefNum"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            this.ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Family reference number of the student's fee contact. LoadStudentInfo stores "0" when no
    /// contact is linked, and many branches test for that value to switch between student-only and
    /// family accounting.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            String s = (String)this.ViewState["FamRefNum"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            this.ViewState["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// StudentID of the shown student. The posting handlers pass it back into LoadStudentInfo after
    /// they write to the database, and it is distinct from pStuRefNum.
    /// </summary>
    public string pStuID
    {
        get
        {
            String s = (String)this.ViewState["StuID"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            this.ViewState["StuID"] = value;
        }
    }

    /// <summary>
    /// Building number held on the student's record. In district mode it is left-padded to three
    /// digits and put in front of the course and course-fee table names.
    /// </summary>
    public string pStudentBuildingNumber
    {
        get
        {
            String s = (String)this.ViewState["StudentBuildingNumber"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            this.ViewState["StudentBuildingNumber"] = value;
        }
    }

    /// <summary>
    /// Lunch status letter of the student, which the query defaults to P. It chooses which fee
    /// price column the charge dialog shows and which price the charge handler stores.
    /// </summary>
    public string pStudentLunchStatus
    {
        get
        {
            String s = (String)this.ViewState["pStudentLunchStatus"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            this.ViewState["pStudentLunchStatus"] = value;
        }
    }

    /// <summary>
    /// Copies the current refresh token from Session into ViewState on every render, so each page
    /// carries the token that was valid when it was drawn. The posting handlers compare the two and
    /// renew the Session token after a post, so an older page submitted again no longer matches. A
    /// missing Session token is taken as an expired session and sends the user to the timeout page.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (Session["CheckRefreshStudentFee"] != null)
            ViewState["CheckRefreshStudentFee"] = Session["CheckRefreshStudentFee"];
        else
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }

    /// <summary>
    /// On the first request it sets up the privilege, the lists and the initial student, then wires
    /// the client-side validators. On every request, postbacks included, it re-adds the radio item
    /// click handlers at the end.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Lic_Specs.GetABuildingSpecsByIndex(0);
        // Revert To A Year
        string studentDatabaseName = SqlTableDefinitions.GetAYearTablename("Students");
        // Makes the print-notice button cause a full postback even though it sits inside an update
        // panel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_ok_print_notice);
        if (!Page.IsPostBack)
        {
            // Seeds the refresh token with the current time. Page_PreRender copies it into
            // ViewState, and the payment, charge and refund handlers act only when both copies
            // match.
            Session["CheckRefreshStudentFee"] = Server.UrlDecode(System.DateTime.Now.ToString());
            // check if the user can edit data on this page
            fee_edit_allowed = CurrentUserSettings.GetCurrentUserPriv((Int16)CurrentUserSettings.Privs.Fees);

            if (!fee_edit_allowed)
               lbl_Read_Only.Visible = true;
            // Without the fees privilege the charge, payment and refund buttons are hidden and the
            // read-only label is shown instead.
            btn_payment.Visible = fee_edit_allowed;
            btn_refund.Visible = fee_edit_allowed;
            btn_charge.Visible = fee_edit_allowed;

            // load the print page text
            LoadFeeNoticeMessage();
            // load the grade list
            LoadGrades();

            // Must come after LoadGrades, because it reads the selected grade item and styles
            // every entry in the list.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // load the first student
            string firstStudentStuRefNum = LoadFirstStudent();
            // check for logged in student
            string sessionStudentID = "0";
            // Session["studentID"] remembers the last student shown. An absent value or "0" means
            // none was remembered, and the first student under the grade filter is used instead.
            if (Session["studentID"] == null)
                sessionStudentID = "0";
            else
                sessionStudentID = Session["studentID"].ToString();
            
            if (sessionStudentID == "0")
                wc_students.SelectedValue = firstStudentStuRefNum;
            else
            {
                // An empty SelectedValue after this assignment is treated as a stale ID, and the
                // first student is used instead.
                wc_students.SelectedValue = sessionStudentID;

                // make sure something has been selected and the selection is in the list
                if (wc_students.SelectedValue == "")
                    wc_students.SelectedValue = firstStudentStuRefNum;
                else
                {
                    // Checks that the remembered student still exists in this year's student
                    // table. If no row comes back, the remembered ID is cleared and the same URL
                    // is reloaded, which then takes the first-student path. A row with IsMember
                    // false switches the grade filter to index 2, the "All" entry that LoadGrades
                    // inserts.
                    DataTable studentCheck = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + studentDatabaseName + " WHERE StudentID = " + wc_students.SelectedValue + ";");
                    if (studentCheck.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else if (Convert.ToBoolean(studentCheck.Rows[0]["IsMember"]) == false)
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // fill my session student to the initial value
            Session["studentID"] = wc_students.SelectedValue;
     
            // load info on the student
            LoadStudentInfo(wc_students.SelectedValue);

            // load the email list of contact students
            LoadContactStudents();

            // load lbox_org_contacts
            LoadStudentOrganzationContacts();

            // load courses for student
            LoadStudentCourses();
            // LoadStudentCourses has to run before LoadCourseFees, which reads the course
            // dropdown. All the ledger loaders depend on pStuRefNum and pFamRefNum, which
            // LoadStudentInfo set just above.
            LoadCourseFees();
            // Passing true makes it call DataBind here. The NeedDataSource path passes false
            // instead, because the grid binds itself there.
            LoadStudentFeeTransactionsAll(true);
            LoadStudentFeeTransactionsFeesOnly();
            // Returns the payment and refund dialogs to their default tender, with the
            // check-number box emptied and disabled.
            ResetPopups();
            LoadPriorFeeTransactions();

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // schoolSpecsYear is the session's school year number. Both balance checks below are
            // asked about that year plus one, so a session year N checks year N+1.
            int nextYearFeesDefinedFirst = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int nextYearFeesDefinedSecond = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            bool balancesAreOkay = GardeNix.Fees.HaveFeeAccountBalancesBeenImportedFromPriorYear(nextYearFeesDefinedSecond);
            bool balancesAreImportedInTheNextYear = GardeNix.Fees.HaveFeeAccountBalancesBeenImportedInTheNextYear(nextYearFeesDefinedSecond);

            // Charge, payment and refund stay enabled only when the prior-year import check passes
            // and the next-year import check does not. If either condition fails, all three
            // buttons are disabled.
            btn_charge.Enabled = (balancesAreOkay&&!balancesAreImportedInTheNextYear);
            btn_payment.Enabled = (balancesAreOkay && !balancesAreImportedInTheNextYear);
            btn_refund.Enabled = (balancesAreOkay && !balancesAreImportedInTheNextYear);
            // The explanatory label appears only from 2024 onward, and only when the prior-year
            // import check fails. When the buttons are disabled by the next-year check alone, no
            // label is shown.
            if (nextYearFeesDefinedFirst >= 2024 && !balancesAreOkay)
                lbl_3_buttons_disabled.Visible = true;

            // Payment Window - fill txt_payment_date, and set validation for payment popup
            txt_payment_date.Text = todays_date;
            // The server-generated client IDs are written into the JavaScript calls, so the
            // validators can find the controls whatever prefixes their naming containers add.
            String txt_payment_date_mkr = txt_payment_date.ClientID.ToString();
            String txt_payment_amount_mkr = txt_payment_amount.ClientID.ToString();
            String txt_check_number_payment_mkr = txt_check_number_payment.ClientID.ToString();
            String lbox_fees_mkr = lbox_fees.ClientID.ToString();
            String rbl_payment_type_mkr = rbl_payment_type.ClientID.ToString();
            // The validator receives the date, amount, check number, payment type and fee list
            // IDs. It can cancel the postback by returning false.
            btn_ok_payment.Attributes.Add("onclick", "return ValidatePayment('" + txt_payment_date_mkr + "', '" + txt_payment_amount_mkr + "', '" + txt_check_number_payment_mkr + "', '" + rbl_payment_type_mkr + "', '" + lbox_fees_mkr + "');");
            // need to check the MAX_COMMENT_LENGTH here to prevent paste in of large text
            String txt_comment_payment_mkr = txt_comment_payment.ClientID.ToString();
            // Runs the client length check on every key release, with MAX_COMMENT_LENGTH as the
            // limit.
            txt_comment_payment.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + txt_comment_payment_mkr + "', '" + MAX_COMMENT_LENGTH + "');");
         
            // Refund Window - fill txt_Refund_date, and set validation for refund popup
            txt_refund_date.Text = todays_date;
            String txt_refund_date_mkr = txt_refund_date.ClientID.ToString();
            String txt_refund_amount_mkr = txt_refund_amount.ClientID.ToString();
            String txt_check_number_refund_mkr = txt_check_number_refund.ClientID.ToString();
            // The refund validator checks only date, amount and check number, because refunds are
            // never allocated to fees.
            btn_ok_refund.Attributes.Add("onclick", "return ValidateRefund('" + txt_refund_date_mkr + "', '" + txt_refund_amount_mkr + "', '" + txt_check_number_refund_mkr + "');");
            // need to check the MAX_COMMENT_LENGTH here to prevent paste in of large text
            String txt_comment_refund_mkr = txt_comment_refund.ClientID.ToString();
            txt_comment_refund.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + txt_comment_refund_mkr + "', '" + MAX_COMMENT_LENGTH + "');");

            // Print Window - fill txt_Trans_From and txt_Trans_To
            txt_Trans_From.Text = todays_date;
            txt_Trans_To.Text = todays_date;

            // The print range check receives the From and To box IDs and can stop the postback by
            // returning false.
            btn_print_trans.Attributes.Add("onclick", "return ValidateTransDates('" + txt_Trans_From.ClientID.ToString() +"', '" + txt_Trans_To.ClientID.ToString() + "');");


            // Charge - fill txt_charge_date, and set validation for charge popup
            txt_charge_date.Text = todays_date;
            String txt_charge_date_mkr = txt_charge_date.ClientID.ToString();
            String txt_due_date_mkr = txt_due_date.ClientID.ToString();               
            String txt_misc_amount_mkr = txt_misc_amount.ClientID.ToString();
            String ddl_fees_mkr = ddl_fees.ClientID.ToString();
            // The charge validator receives the due date, amount and fee list IDs, so it can apply
            // its own rules to MISC FEE and to listed fees.
            btn_ok_charge.Attributes.Add("onclick", "return ValidateCharge('" + txt_charge_date_mkr + "', '" + txt_due_date_mkr + "', '" + txt_misc_amount_mkr + "', '" + ddl_fees_mkr + "');");
            // need to check the MAX_COMMENT_LENGTH here to prevent paste in of large text
            String txt_comment_charge_mkr = txt_comment_charge.ClientID.ToString();
            txt_comment_charge.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + txt_comment_charge_mkr + "', '" + MAX_COMMENT_LENGTH + "');");

            // Adds the online payment user control on the first load only.
            // btn_ok_student_payment_Click clears the placeholder and adds it again with the full
            // set of hidden values.
            LoadOnlinePaymentDialog();
            btn_student_payment.Visible = false;
            // The student online payment button shows only when online payments are enabled,
            // online payments are allowed for the selected year and the user may edit fees. The
            // argument 1 is passed to both checks and to the settings load below.
            if (OnlinePayments.ZENRETIXPayments.GetIsEnabled(1) && fee_edit_allowed && OnlinePayments.ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(1))
            {
                btn_student_payment.Visible = true;
            }

            OnlinePayments.ZENRETIXPayments.PaymentSettings abc = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 1);
            // Deposit limits are stored in cents and divided by 100 for the dollar-based numeric
            // box. The box starts at 10 dollars when 10 lies within the limits; with a minimum of
            // 20 dollars it starts at 20 instead.
            txt_student_payment_amount.MinValue = (Convert.ToDouble(abc.MinDepositAmount ) / 100);
            txt_student_payment_amount.MaxValue = (Convert.ToDouble(abc.MaxDepositAmount) / 100);
            if(txt_student_payment_amount.MaxValue >= 10 && txt_student_payment_amount.MinValue <= 10)
                txt_student_payment_amount.Value = 10;
            else
                txt_student_payment_amount.Value = txt_student_payment_amount.MinValue;

            // Hidden copies of the two limits, for the client-side online payment validator.
            hdn_MinDepositAmount.Value = ((abc.MinDepositAmount )/100).ToString();
            hdn_MaxDepositAmount.Value = ((abc.MaxDepositAmount)/100).ToString();

            // Attaches the online payment validator and sets the default deposit type, after the
            // limits above are in place.
            ResetOnlinePopups();


            wc_students.Focus();
            update_panel_top.Update();
            update_panel_main.Update();
        }
        // These handlers are added again on every request, because attributes on list items are
        // not kept in ViewState. Each one passes the item's own value to the client handler.
        foreach (ListItem item in rbl_payment.Items)
        {
            item.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Payment('" + item.Value + "');");
        }
        foreach (ListItem item in rbl_refund.Items)
        {
            item.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Refund('" + item.Value + "');");
        }
        foreach (ListItem item in rbl_payment_type.Items)
        {
            item.Attributes.Add("onclick", "PaymentTypeRadioClickHandler_Payment('" + item.Value + "');");
        }
    }

    /// <summary>
    /// Shared by the first load, student changes and the previous/next buttons. Payment defaults to
    /// Check and refund to Cash, and in both dialogs the check-number box is emptied and disabled.
    /// </summary>
    protected void ResetPopups()
    {
        // reset the payment popup
        rbl_payment.SelectedValue = "Check";
        lbl_check_number_payment.Enabled = false;
        txt_check_number_payment.Enabled = false;
        txt_check_number_payment.Text = "";
        
        // reset the refund popup
        rbl_refund.SelectedValue = "Cash";
        lbl_check_number_refund.Enabled = false;
        txt_check_number_refund.Enabled = false;
        txt_check_number_refund.Text = "";
    }

    /// <summary>
    /// Fills the charge dialog's fee list. With a course chosen it lists the fees linked to that
    /// course; with the "-" entry, whose value is empty, it lists the fees linked to no course at
    /// all. Costs are stored in cents and formatted as dollars in SQL. A MISC FEE entry with value
    /// 500 is then inserted first and selected.
    /// </summary>
    protected void LoadCourseFees()
    {
        var feesTableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string courseFeesTableName = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            courseFeesTableName = SqlTableDefinitions.GetAYearTablename("CourseFees");
            // District logins keep course fees per building, so the student's building number is
            // padded to three digits and put in front of the year table name, e.g. "7" becomes
            // "007_".
            courseFeesTableName = pStudentBuildingNumber.PadLeft(3, '0') + "_" + courseFeesTableName;
        }
        else
        {
            courseFeesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseFees");
        }
        String courseNum = ddl_courses.SelectedValue;
        String sqlString = "";
            // Convert.ToInt64 turns the course value into a whole number before it goes into the
            // SQL text, and throws if the value is not numeric.
            if (courseNum != "")
                sqlString = "SELECT f.FeeID , "
                    + "f.FeeName , "
                    + "CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT(f.FeeCost/100, 2) AS CHAR)) AS FeeNameCost , "
                    + "FORMAT(f.FeeCostReduced/100, 2) AS FeeCostReduced , "
                    + "CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT(f.FeeCostReduced/100, 2) AS CHAR)) AS FeeNameCostReduced , "
                    + "FORMAT(f.FeeCostFree/100, 2) AS FeeCostFree , "
                    + "CONCAT(f.FeeName, ' - ', '$', CAST(FORMAT(f.FeeCostFree/100, 2) AS CHAR)) AS FeeNameCostFree "
                    + "FROM " + courseFeesTableName + " cf JOIN " + feesTableName + " f ON cf.FeeID = f.FeeID "
                    + "WHERE cf.CourseNum = " + Convert.ToInt64(courseNum).ToString() + " "
                    + "ORDER BY f.FeeName;";
            else
                sqlString = "SELECT FeeID , "
                    + "FeeName , "
                    + "CONCAT(FeeName, ' - ', '$', CAST(FORMAT(FeeCost/100, 2) AS CHAR)) AS FeeNameCost , "
                    + "FORMAT(FeeCostReduced/100, 2) AS FeeCostReduced , "
                    + "CONCAT(FeeName, ' - ', '$', CAST(FORMAT(FeeCostReduced/100, 2) AS CHAR)) AS FeeNameCostReduced , "
                    + "FORMAT(FeeCostFree/100, 2) AS FeeCostFree , "
                    + "CONCAT(FeeName, ' - ', '$', CAST(FORMAT(FeeCostFree/100, 2) AS CHAR)) AS FeeNameCostFree "
                    + "FROM " + feesTableName + " "
                    + "WHERE FeeID NOT IN " 
                    + "(SELECT f.FeeID FROM " + courseFeesTableName + " cf JOIN " + feesTableName + " f ON cf.FeeID = f.FeeID) "
                    + "ORDER BY FeeName;";
        DataTable cfTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // Chooses which precomputed display column the list shows: full, reduced or free price.
        // Any other status falls back to full price, which matches the default branch in
        // btn_ok_charge_Click.
        switch (pStudentLunchStatus)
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
        // Resets the selection before binding, so an earlier selection is not applied to the new
        // set of items.
        ddl_fees.SelectedIndex = -1;
        ddl_fees.DataSource = cfTable;
        ddl_fees.DataBind();

        // Inserted after binding so it always sits at index 0. Its value 500 matches the MISC FEE
        // transaction type used in the ledger queries and in ddl_fees_SelectedIndexChanged.
        ddl_fees.Items.Insert(0, new ListItem("MISC FEE", "500"));
        ddl_fees.SelectedIndex = 0;
        lbl_misc_amount.Text = "Amount:";
    }

    /// <summary>
    /// Returns student rows for the combo box search and for the previous/next buttons. The three
    /// "All" filters call the district or building loader with different flag pairs: All passes
    /// (true, true), All Active (true, false) and All Inactive (false, true). When those return no
    /// rows it falls back to grade 98, which the student query displays as Adult. "Adults" loads
    /// grade 98 directly, and any other value is taken as a grade number.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable studentList = new DataTable();
        const bool bShowGraduates = true;
        bool bCheckInactiveStudents = true;
        bool bGetBalanceForActiveStudents = true;
        switch (grade)
        {
            case "All":
                bCheckInactiveStudents = true;
                bGetBalanceForActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }

                break;
            case "All Active":
                bCheckInactiveStudents = true;
                bGetBalanceForActiveStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                    
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                bCheckInactiveStudents = false;
                bGetBalanceForActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }                   
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, limit, expression, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                bCheckInactiveStudents = true;
                if (grade == "Adults")
                {
                    studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesByGrade(grade, bCheckInactiveStudents);
                }
                break;
        }
        return studentList;
    }

    /// <summary>
    /// Called when the combo box requests items, with the typed text as the search expression. The
    /// text goes through StringCleaner first, and at most 150 rows are requested through the LIMIT
    /// clause.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        String rowLimit = "LIMIT " + 150;
	    DataTable studentList = LoadStudents(rowLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = studentList;
        wc_students.DataBind();
    }

    /// <summary>
    /// A real selection is remembered in the session and the typed text is cleared. An empty
    /// selection restores the student remembered in the session, so a student is always shown.
    /// Either way, the full reload chain then runs for that student.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selectedStudentID = wc_students.SelectedValue;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        if (selectedStudentID != "")
        {
            // save the selection in the session variable & clear the text
            Session["studentID"] = selectedStudentID;

            // focus back into the combo box
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            // Needs Session["studentID"] to have been set earlier, as Page_Load does on the first
            // request.
            wc_students.SelectedValue = Session["studentID"].ToString();
            wc_students.Focus();
            selectedStudentID = Session["studentID"].ToString();
        }

        if (selectedStudentID != "")
        {
            // load info on the student
            LoadStudentInfo(selectedStudentID);
            
            // fill lbx_students with the contact strudents
            LoadContactStudents();
            
            // load lbox_org_contacts
            LoadStudentOrganzationContacts();
            
            // load courses for student
            LoadStudentCourses();
            LoadCourseFees();
            
            // load the fee transaction history
            LoadStudentFeeTransactionsAll(true);
            LoadStudentFeeTransactionsFeesOnly();
            ResetPopups();

            // load prior transactions
            LoadPriorFeeTransactions();
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Loads the chosen student by StudentID and sets pStuID, pStuRefNum, pFamRefNum, the building
    /// number and the lunch status, which every other loader reads, so it runs first in each reload
    /// chain. The header labels, the balances and which account options and panels are visible all
    /// depend on whether a fee contact exists.
    /// </summary>
    protected void LoadStudentInfo(String stuID)
    {
        string studentDatabaseName = SqlTableDefinitions.GetAYearTablename("Students");
        string schedDatabaseName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string studentFeeBalanceView = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string contactsDatabaseName = "Contacts";
        string familyBalanceView = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");
        string stuContactRef = "StuContactRef";
        string studentFees = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string static_kindergartengroups = "static_kindergartengroups";
        // check client only info
        int clientNum = Lic_Specs.GetClientNumAsLong();
        // The client number goes to a hidden field for client script, and is tested below to
        // decide on the fee/tuition split.
        hdn_client_number.Value = clientNum.ToString();

        int currYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string stuQuery = stuID;

        // One row per student is expected. The contact join is limited to record type 8, and the
        // two balances start as zero placeholders that are filled in below. A missing contact
        // gives FamRefNum 0 and a missing lunch record gives status P. Grade 98 displays as Adult
        // and grade 0 as the kindergarten group description. The inner join to the kindergarten
        // groups drops students whose group has no match.
        DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , "
            + "s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , "
            + "s.DateOfBirth , s.DbBuildingNumber , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , "
            + "CAST(0.00 AS DECIMAL(10,2)) AS StudentBalance , CAST(0.00 AS DECIMAL(10,2)) AS FamilyBalance , IFNULL(c.FamRefNum, 0) AS FamRefNum , "
            + "IFNULL(sf.SuggestedPayment, 0) AS SuggestedPayment , IFNULL(sl.LunchStatus, 'P') AS LunchStatus , " 
            + "(CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatusDesc "
            + "FROM " + studentDatabaseName + " s "
            + "JOIN " + static_kindergartengroups + " x "
            + "ON s.KindergartenGroup = x.KindergartenGroupType "
            + "LEFT JOIN " + stuContactRef + " sc ON s.StuRefNum = sc.StuRefNum AND sc.RecordType = 8 "
            + "LEFT JOIN " + contactsDatabaseName + " c ON sc.FamRefNum = c.FamRefNum "
            + "LEFT JOIN " + schedDatabaseName + " sl ON s.StuRefNum = sl.StuRefNum "
            + "LEFT JOIN " + studentFees + " sf ON s.StuRefNum = sf.StuRefNum "
            + "WHERE s.StudentID = " + stuQuery + ";");

        
        // Rows[0] assumes the StudentID matched a row. The balance tables below are read the same
        // way.
        pStuID = students.Rows[0]["StudentID"].ToString();
        pStuRefNum = students.Rows[0]["StuRefNum"].ToString();
        pFamRefNum = students.Rows[0]["FamRefNum"].ToString();

        string currSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Balances come from the shared fee helpers rather than the query. They use the current
        // SQL year kept in the session and share one connection.
        DataTable studentBalanceTable = GardeNix.Fees.GetStudentFeeBalance(pStuRefNum, currSQLYear, conn);
        students.Rows[0]["StudentBalance"] = studentBalanceTable.Rows[0]["Balance"];

        DataTable familyBalanceTable = GardeNix.Fees.GetFamilyFeeBalance(pFamRefNum, currSQLYear, conn);
        students.Rows[0]["FamilyBalance"] = familyBalanceTable.Rows[0]["Balance"];


        pStudentBuildingNumber = students.Rows[0]["DbBuildingNumber"].ToString();
        pStudentLunchStatus = students.Rows[0]["LunchStatus"].ToString();
        // Users whose sensitive privilege level is 3 see the name without the lunch status text.
        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)        // Add view-only restriction
            lbl_student_data.Text = students.Rows[0]["FullName"].ToString();
        else
            lbl_student_data.Text = students.Rows[0]["FullName"].ToString() + " - " + students.Rows[0]["LunchStatusDesc"].ToString();
        lbl_student_name_data.Text = students.Rows[0]["FullName"].ToString();
        String gradeString = students.Rows[0]["DisplayGrade"].ToString();
        lbl_student_grade_data.Text = gradeString;

        lbl_student_id_data.Text = students.Rows[0]["StudentID"].ToString();
        String contactName = students.Rows[0]["ContactName"].ToString();

        Double currStudentBalance = Convert.ToDouble(students.Rows[0]["StudentBalance"]);
        Double currFamilyBalance = Convert.ToDouble(students.Rows[0]["FamilyBalance"]);
        // With no fee contact (FamRefNum "0"), the student balance is shown and the notice print
        // button is hidden. With a contact, the student balance is hidden and printing is offered.
        // The family balance label is filled in both cases.
        if (pFamRefNum == "0")
        {
            lbl_student_balance.Visible = true;
            lbl_student_balance_data.Visible = true;
            lbl_student_balance_data.Text = "$ " + currStudentBalance.ToString("N2");
            btn_print_notice.Visible = false;
        }
        else
        { 
            lbl_student_balance.Visible = false;
            lbl_student_balance_data.Visible = false;
            btn_print_notice.Visible = true;
        }
        lbl_family_balance_data.Text = "$ " + currFamilyBalance.ToString("N2");
        // A negative balance, meaning charges exceed payments, is shown in red and any other
        // balance in black.
        if (currStudentBalance < 0.0)
        {
            lbl_student_balance_data.ForeColor = Color.Red;
        }
        else
        {
            lbl_student_balance_data.ForeColor = Color.Black;
        }
        if (currFamilyBalance < 0.0)
        {
            lbl_family_balance_data.ForeColor = Color.Red;
        }
        else
        {
            lbl_family_balance_data.ForeColor = Color.Black;
        }

        if (contactName == "")
            lbl_fee_contact_data.Text = "N/A";
        else
            lbl_fee_contact_data.Text = contactName;

        // Hide the student and family, fee and tuition balances
        ph_student_fee_tuition_balances.Visible = false;
        ph_family_fee_tuition_balances.Visible = false;
        // Only the two client numbers tested here get the split into fee and tuition balances. The
        // split is worked out from the ledger by the account name of each fee, 'Fee' or 'Tuition'.
        if (clientNum == 177 || clientNum == 2687)
        {
            // Unhide the student and family, fee and tuition balances
            String currentContactFeeTransactionsDatabaseName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            String currentStudentFeeTransactionsDatabaseName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
            String currentFeesDatabaseName = SqlTableDefinitions.GetAYearTablename("Fees");
            String currentFeeAccountsDatabaseName = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");

            ph_student_fee_tuition_balances.Visible = true;
            // Total up the student fee balances
            DataTable studentFeeBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sft.StuRefNum , CAST(IFNULL(sft.Amount/100, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + currentStudentFeeTransactionsDatabaseName + " sft JOIN " + currentFeesDatabaseName + " f ON sft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE sft.StuRefNum = " + pStuRefNum + " AND sft.IsBeenDeleted = 0 AND fa.FeeAccountName = 'Fee';");
            Double studentFeeBalancesAmount = 0;
            if(studentFeeBalancesTable.Rows.Count > 0)
                studentFeeBalancesAmount = Convert.ToDouble(studentFeeBalancesTable.Compute("SUM(StudentBalance)", ""));
            lbl_student_fee_balance_data.Text = "$ " + studentFeeBalancesAmount.ToString("N2");
            if (studentFeeBalancesAmount < 0.0)
                lbl_student_fee_balance_data.ForeColor = Color.Red;
            else
                lbl_student_fee_balance_data.ForeColor = Color.Black;

            // Total up the student tuition balances
            DataTable studentTuitionBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sft.StuRefNum , CAST(IFNULL(sft.Amount/100, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + currentStudentFeeTransactionsDatabaseName + " sft JOIN " + currentFeesDatabaseName + " f ON sft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE sft.StuRefNum = " + pStuRefNum + " AND sft.IsBeenDeleted = 0 AND fa.FeeAccountName = 'Tuition';");
            Double studentTuitionBalancesAmount = 0;
            if (studentTuitionBalancesTable.Rows.Count > 0)
                studentTuitionBalancesAmount = Convert.ToDouble(studentTuitionBalancesTable.Compute("SUM(StudentBalance)", ""));
            lbl_student_tuition_balance_data.Text = "$ " + studentTuitionBalancesAmount.ToString("N2");
            if (studentTuitionBalancesAmount < 0.0)
                lbl_student_tuition_balance_data.ForeColor = Color.Red;
            else
                lbl_student_tuition_balance_data.ForeColor = Color.Black;

        }

        // A student with no fee contact can only use the student account. The account selectors
        // are therefore hidden and set to Student, and the suggested payment box is shown.
        if (pFamRefNum == "0")
        {
            rbl_account_charge.Visible = false;
            rbl_account_charge.SelectedValue = "Student";
            rbl_account_payment.Visible = false;
            rbl_account_payment.SelectedValue = "Student";
            rbl_account_refund.Visible = false;
            rbl_account_refund.SelectedValue = "Student";

            ph_student_suggested_payment.Visible = true;
            // SuggestedPayment is stored in cents, e.g. 1250 becomes 12.50, with halves rounded
            // away from zero.
            Double suggestedPaymentValue = Math.Round(Convert.ToDouble(Convert.ToInt32(students.Rows[0]["SuggestedPayment"])) / 100, 2, MidpointRounding.AwayFromZero);
            ph_student_suggested_payment.Visible = true;
            txt_suggested_payment.Text = suggestedPaymentValue.ToString("N2");
            ph_fee_contacts.Visible = false;
        }
        else
        {
            ph_student_suggested_payment.Visible = false;
            ph_fee_contacts.Visible = true;
            // From 2019 on, a student with a fee contact posts everything to the family account
            // and no choice is offered. Earlier years show the selectors with Student preselected.
            if (currYear >= 2019)
            {
                rbl_account_charge.Visible = false;
                rbl_account_charge.SelectedValue = "Family";
                rbl_account_payment.Visible = false;
                rbl_account_payment.SelectedValue = "Family";
                rbl_account_refund.Visible = false;
                rbl_account_refund.SelectedValue = "Family";
            }
            else
            {
                rbl_account_charge.Visible = true;
                rbl_account_charge.SelectedValue = "Student";
                rbl_account_payment.Visible = true;
                rbl_account_payment.SelectedValue = "Student";
                rbl_account_refund.Visible = true;
                rbl_account_refund.SelectedValue = "Student";
            }
            // For a family, the fee and tuition totals add the contact's own ledger rows to the
            // ledger rows of every student linked to that contact by record type 8 or 9.
            if (clientNum == 177 || clientNum == 2687)
            {
                // Unhide the student and family, fee and tuition balances
                String currentContactFeeTransactionsDatabaseName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                String currentStudentFeeTransactionsDatabaseName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
                String currentFeesDatabaseName = SqlTableDefinitions.GetAYearTablename("Fees");
                String currentFeeAccountsDatabaseName = SqlTableDefinitions.GetAYearTablename("Fees_Accounts");

                ph_family_fee_tuition_balances.Visible = true;
                // Total up the family and students fee balances
                DataTable familyFeeBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , cft.StuRefNum , CAST(IFNULL(cft.Amount/100, 0.00) AS DECIMAL(10,2)) AS FamilyBalance FROM " + contactsDatabaseName + " c JOIN " + stuContactRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) JOIN " + currentContactFeeTransactionsDatabaseName + " cft ON c.FamRefNum = cft.FamRefNum AND cft.IsBeenDeleted = 0 JOIN " + currentFeesDatabaseName + " f ON cft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Fee';");
                DataTable studentFeeBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , sft.StuRefNum , CAST(IFNULL(sft.Amount/100, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + contactsDatabaseName + " c JOIN " + stuContactRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) JOIN " + currentStudentFeeTransactionsDatabaseName + " sft ON scr.StuRefNum = sft.StuRefNum AND sft.IsBeenDeleted = 0 JOIN " + currentFeesDatabaseName + " f ON sft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Fee';");
                Double familyFeeBalancesAmount = 0;
                Double studentFeeBalancesAmount = 0;
                if (familyFeeBalancesTable.Rows.Count > 0)
                    familyFeeBalancesAmount = Convert.ToDouble(familyFeeBalancesTable.Compute("SUM(FamilyBalance)", ""));
                if (studentFeeBalancesTable.Rows.Count > 0)
                    studentFeeBalancesAmount = Convert.ToDouble(studentFeeBalancesTable.Compute("SUM(StudentBalance)", ""));
                // e.g. family rows summing to -40.00 and student rows summing to -15.50 give
                // -55.50, which is shown in red.
                Double feeAmount = familyFeeBalancesAmount + studentFeeBalancesAmount;
                lbl_family_fee_balance_data.Text = "$ " + feeAmount.ToString("N2");
                if (feeAmount < 0.0)
                    lbl_family_fee_balance_data.ForeColor = Color.Red;
                else
                    lbl_family_fee_balance_data.ForeColor = Color.Black;

                // Total up the family and students tuition balances
                DataTable familyTuitionBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , cft.StuRefNum , CAST(IFNULL(cft.Amount/100, 0.00) AS DECIMAL(10,2)) AS FamilyBalance FROM " + contactsDatabaseName + " c JOIN " + stuContactRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) JOIN " + currentContactFeeTransactionsDatabaseName + " cft ON c.FamRefNum = cft.FamRefNum AND cft.IsBeenDeleted = 0 JOIN " + currentFeesDatabaseName + " f ON cft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Tuition';");
                DataTable studentTuitionBalancesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , sft.StuRefNum , CAST(IFNULL(sft.Amount/100, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + contactsDatabaseName + " c JOIN " + stuContactRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8, 9) JOIN " + currentStudentFeeTransactionsDatabaseName + " sft ON scr.StuRefNum = sft.StuRefNum AND sft.IsBeenDeleted = 0 JOIN " + currentFeesDatabaseName + " f ON sft.TransactionType = f.FeeID JOIN " + currentFeeAccountsDatabaseName + " fa ON fa.AutoSequenceID = f.FeeAccountID WHERE c.FamRefNum = " + pFamRefNum + " AND fa.FeeAccountName = 'Tuition';");
                Double familyTuitionBalancesAmount = 0;
                Double studentTuitionBalancesAmount = 0;
                if (familyTuitionBalancesTable.Rows.Count > 0)
                    familyTuitionBalancesAmount = Convert.ToDouble(familyTuitionBalancesTable.Compute("SUM(FamilyBalance)", ""));
                if (studentTuitionBalancesTable.Rows.Count > 0)
                    studentTuitionBalancesAmount = Convert.ToDouble(studentTuitionBalancesTable.Compute("SUM(StudentBalance)", ""));
                // Tuition total, built the same way as the fee total above.
                Double tuitionAmount = familyTuitionBalancesAmount + studentTuitionBalancesAmount;
                lbl_family_tuition_balance_data.Text = "$ " + tuitionAmount.ToString("N2");
                if (tuitionAmount < 0.0)
                    lbl_family_tuition_balance_data.ForeColor = Color.Red;
                else
                    lbl_family_tuition_balance_data.ForeColor = Color.Black;
            }

        }
        
        // Clears any typed text in the combo box so that only the selected value remains.
        wc_students.Text = "";

        update_panel_top.Update();

    } // End of function LoadStudentInfo()

    /// <summary>
    /// Switching the grade filter always jumps to the first student of the new filter.
    /// LoadFirstStudent may itself move the filter to "All" when the filter has no students. The
    /// reload chain then runs, without resetting the popups.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    { 
        // load the first student in student combo box
        string firstStudentStuRefNum = LoadFirstStudent();
	    wc_students.SelectedValue = firstStudentStuRefNum;
        Session["studentID"] = firstStudentStuRefNum;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
         // load info on the student
        LoadStudentInfo(firstStudentStuRefNum);
        // fill lbx_students with the contact strudents
        LoadContactStudents();
        // load lbox_org_contacts
        LoadStudentOrganzationContacts();
        // load courses for student
        LoadStudentCourses();
        LoadCourseFees();
        // load the fee transaction history
        LoadStudentFeeTransactionsAll(true);
        LoadStudentFeeTransactionsFeesOnly();
        // load prior transactions
        LoadPriorFeeTransactions();

        wc_students.Focus();
    }

    /// <summary>
    /// Only hides the charge dialog and refreshes the main panel; nothing is posted.
    /// </summary>
    protected void btn_close_charge_Click(object sender, EventArgs e)
    {
        // hide the pop-up window
        WDB_Charge.VisibleOnPageLoad = false;
        // set focus back in students combo box
        wc_students.Focus();
        update_panel_main.Update();
    }

    /// <summary>
    /// Rebuilds the fee list for the chosen course. VisibleOnPageLoad keeps the charge dialog open
    /// across this partial postback.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCourseFees();
        WDB_Charge.VisibleOnPageLoad = true;
        update_Charge_dlg.Update();
    }

    /// <summary>
    /// The label reads "Amount:" for MISC FEE (value 500), and "Amount Override:" for any listed
    /// fee, where a typed amount replaces the list price in btn_ok_charge_Click.
    /// </summary>
    protected void ddl_fees_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_fees.SelectedValue == "500")
            lbl_misc_amount.Text = "Amount:";
        else
            lbl_misc_amount.Text = "Amount Override:";

        WDB_Charge.VisibleOnPageLoad = true;
        update_Charge_dlg.Update();
    }

    /// <summary>
    /// Binds the grade list, then inserts All Active, All Inactive and All at indexes 0 to 2 and,
    /// when an adult grade exists, Adults at the end. Page_Load relies on All being at index 2, and
    /// All Active at index 0 is the default selection.
    /// </summary>
    protected void LoadGrades()
    {
        const bool bShowGraduates = true;
        DataTable grades;
        DataTable adultGrade;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            grades = NorleTro.Student.LoadGradesAllDistrict(bShowGraduates);
            adultGrade = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {
            grades = NorleTro.Student.LoadGradesAllBuilding(bShowGraduates);
            adultGrade = NorleTro.Student.LoadAdultGradeBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = grades;
        ddl_grades.DataBind();

        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
        if (adultGrade.Rows.Count > 0)
        {
            int index = ddl_grades.Items.Count;
            ddl_grades.Items.Insert(index, "Adults");
        }
    }

    /// <summary>
    /// Builds the list of fees that still have money owing, used by both the staff payment dialog
    /// and the online payment dialog. Each charge row is either type 499 or above, or a type 0
    /// carryover with status I. Its allocated payments are added to its negative amount. A charge
    /// still below zero stays, with the remaining sum in parentheses; anything settled is dropped.
    /// </summary>
    protected void LoadStudentFeeTransactionsFeesOnly()
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string transactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string feesTableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string feePaymentTableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // Amounts are divided by 100 here, so the loop below works in dollars. The rows come
        // ordered by type and then date, and are re-sorted by date after the loop.
        DataTable feeTransactionRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , "
            + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
            + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
            + "CONCAT(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y'), ' ' , "
            + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
            + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
            + "WHEN t.TransactionType = 0 THEN 'Carryover from last year' "
            + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
            + "ELSE f.FeeName END), ' ' , "
            + "CONCAT('$', CAST(FORMAT(t.Amount/100, 2) AS CHAR))) AS TransactionText , "
            + "t.Amount/100 AS Amount , "
            + "t.TransactionType "
            + "FROM " + transactionTableName + " t "
            + "JOIN " + studentTableName + " s ON t.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + feesTableName + " f ON f.FeeID = t.TransactionType "
            + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + pStuRefNum + " "
            + "AND t.IsBeenDeleted = 0 "
            + "ORDER BY t.TransactionType, TransactionDateOrderBy ASC, AutoSequenceID ASC;");

        // Returns one row per allocation rather than a sum, so the loop below adds the allocations
        // up itself.
        DataTable feeTransactionPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT sfp.ChargeID, t.TransactionType , (sfp.PaymentAmount/100) AS PaymentAmountTotal FROM " + transactionTableName + " t "
            + "JOIN " + feePaymentTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID "
            + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + pStuRefNum + " "
            + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ;");
        // iterate through feeTransactionRows table... subtract feePaymentTable.PaymentAmount from Amount
        NumberFormatInfo currentInfo = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString()).NumberFormat;
        // Pattern 1 puts the minus sign in front of the currency symbol.
        currentInfo.CurrencyNegativePattern = 1;  // set currency to -$xxx.xx
        Double feePaymentAmount = Convert.ToInt32(0.00);
        // Trace: a charge of -30.00 with allocations of 10.00 and 5.00 gives -20.00 after the
        // first allocation and -15.00 after the second, so "(-$15.00)" is appended to its text. A
        // charge of -30.00 with no allocations shows its own amount in parentheses. A charge whose
        // allocations reach 0 is removed.
        for (int i = 0; i < feeTransactionRows.Rows.Count; i++)
        {
            Double feeBalance = 0;
            String feeTransactionText = feeTransactionRows.Rows[i]["TransactionText"].ToString();
            int feeTransactionID = Convert.ToInt32(feeTransactionRows.Rows[i]["AutoSequenceID"]);
            double feeAmount = Convert.ToDouble(feeTransactionRows.Rows[i]["Amount"]);

            DataRow[] feePaymentRow = feeTransactionPayments.Select("ChargeID = " + feeTransactionID);
            // if the AutoSequenceID of the first table match the ChargeID of the payment table
            if (feePaymentRow.Length != 0)
            {
                double feeTotal = 0;
                // get the payment amount
                foreach (DataRow feeRow in feePaymentRow)
                {
                    feePaymentAmount = Convert.ToDouble(feeRow["PaymentAmountTotal"]);
                    // Only the value left after the last allocation is used: the charge amount
                    // plus all allocations so far.
                    feeBalance = feeTotal + feePaymentAmount + feeAmount;
                    feeTotal = feeTotal + feePaymentAmount;
                }
                // change display text if amount is now negative
                if (feeBalance < 0.0)
                        // have to convert doubles to strings or else it returns System.Double[]
                    feeTransactionRows.Rows[i]["TransactionText"] = feeTransactionText + " (" + feeBalance.ToString("c", currentInfo) + ")";
                else            // otherwise delete the row            
                    feeTransactionRows.Rows[i].Delete();
            }
            else if (feeAmount < 0.0)
            { 
                // put brackets around the negative amount
                feeTransactionRows.Rows[i]["TransactionText"]
                    = feeTransactionText + " (" + feeAmount.ToString("c", currentInfo) + ")";
            }
            else  // otherwise, delete the row
            {
                // Delete only marks the row; it stays in Rows until changes are accepted, so index
                // i remains valid for the rest of the loop. The DataView below shows current rows
                // only, so ToTable leaves the deleted rows out.
                feeTransactionRows.Rows[i].Delete();
            }
        }
        DataView orderByView = new DataView(feeTransactionRows);
        orderByView.Sort = "TransactionDateOrderBy ASC";
        // The same table feeds both list boxes, so the staff payment dialog and the online payment
        // dialog offer the same open fees, oldest first.
        feeTransactionRows = orderByView.ToTable();

        lbox_fees.DataTextField = "TransactionText";
        lbox_fees.DataValueField = "AutoSequenceID";
        lbox_fees.DataSource = feeTransactionRows;
        lbox_fees.DataBind();

        lbox_student_fees.DataTextField = "TransactionText";
        lbox_student_fees.DataValueField = "AutoSequenceID";
        lbox_student_fees.DataSource = feeTransactionRows;
        lbox_student_fees.DataBind();

        // With open fees the payment type defaults to F, toward the selected fees. Without any,
        // the type selector is disabled and B, the overall balance, is forced.
        if (feeTransactionRows.Rows.Count > 0)
        {
            rbl_payment_type.Enabled = true;
            // check the rb for 'fees' to be the default choice
            rbl_payment_type.SelectedValue = "F";
            lbox_fees.Enabled = true;
           
            
        }
        else
        {
            rbl_payment_type.Enabled = false;
            // check the rb for 'balance' to be the default choice
            rbl_payment_type.SelectedValue = "B";
            lbox_fees.Enabled = false;
        }
    }

    // load the student fee transactions
    // if (bindData) we are also binding the data to the grid view when we use the grid view in free format
    protected void LoadStudentFeeTransactionsAll(bool bindData)
    {
        // Uses the same 2019 threshold as LoadStudentInfo: from that year on, students with a fee
        // contact use only the family account.
        int currYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable feeTransactionRows = LoadStudentFeeTransactions();

        // The first grid column is shown only to users who may edit fees.
        Rad_gv_main.Columns[0].Visible = fee_edit_allowed;

       
        Rad_gv_main.DataSource = feeTransactionRows;
        // Column 6 is shown when the student has no fee contact and hidden for family students
        // from 2019 on. For family students in earlier years it keeps the state it already had.
        if (pFamRefNum == "0")
        {
            Rad_gv_main.Columns[6].Visible = true;
        }
        else
        {
            if (currYear >= 2019)
            {
                Rad_gv_main.Columns[6].Visible = false;
            }
        }
        // NeedDataSource passes false because RadGrid binds by itself after that event. Direct
        // callers pass true.
        if(bindData)
            Rad_gv_main.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the print grid with the ledger rows between the From and To dates, leaving out deleted
    /// rows. It then starts the browser print through a startup script registered on the print
    /// panel.
    /// </summary>
    protected void LoadStudentFeeTransactionsRange()
    {
        int currYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        lbl_FromDate_p.Text = txt_Trans_From.Text;
        lbl_ToDate_p.Text = txt_Trans_To.Text;
        string dateFrom = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_Trans_From.Text);
        string dateTo = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_Trans_To.Text);
        DataView feeTransactionRowsDV = new DataView(LoadStudentFeeTransactions());
        // The reformatted dates are placed between # signs, the DataView filter syntax for date
        // literals.
        feeTransactionRowsDV.RowFilter = "TransactionDate >= #" + dateFrom + "# AND TransactionDate <= #" + dateTo + "# AND IsBeenDeleted = 0";

        // The first column never appears on the printout.
        gv_Print.Columns[0].Visible = false;
        if (pFamRefNum == "0")
        {
            gv_Print.Columns[6].Visible = true;
        }
        else
        {
            if (currYear >= 2019)
            {
                gv_Print.Columns[6].Visible = false;
            }
        }
        gv_Print.DataSource = feeTransactionRowsDV;
        gv_Print.DataBind();
        update_panel_print.Update();
        ScriptManager.RegisterStartupScript(update_panel_print, this.GetType(), "click", "Print()", true);
    }

    /// <summary>
    /// Lists the distinct courses on the student's grade schedule, with a "-" entry of empty value
    /// first. LoadCourseFees and the charge handler treat that empty value as "no course".
    /// </summary>
    protected void LoadStudentCourses()
    {
        string studentDatabaseName = SqlTableDefinitions.GetAYearTablename("Students");
        string schedDatabaseName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseDatabaseName = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            courseDatabaseName = SqlTableDefinitions.GetAYearTablename("Courses");
            courseDatabaseName =  pStudentBuildingNumber.PadLeft(3, '0') + "_" + courseDatabaseName;
        }
        else
        {
            courseDatabaseName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        }

        DataTable scheduleTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT c.CourseNum , c.CourseName "
            + "FROM " + schedDatabaseName + " sg "
            + "JOIN " + courseDatabaseName + " c ON c.CourseNum = sg.Courses "
            + "WHERE sg.StuRefNum = " + pStuRefNum + ";");
        
        ddl_courses.DataTextField = "CourseName";
        ddl_courses.DataValueField = "CourseNum";
        ddl_courses.DataSource = scheduleTable;
        ddl_courses.DataBind();

        ddl_courses.Items.Insert(0, new ListItem("-", ""));
    }

    /// <summary>
    /// Builds the student's full ledger, newest first, with a running balance. Rows come from four
    /// UNION parts: the student's own transactions, allocation rows for the student's payments,
    /// contact transactions tagged with this student, and allocation rows for contact payments
    /// against this student's contact charges. Allocation rows carry FeeStatus 'Z' and the
    /// allocated amount; they are shown but never counted in the balance. The method also enables
    /// both print buttons only when rows exist.
    /// </summary>
    protected DataTable LoadStudentFeeTransactions()
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string feesTableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string transactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string feePaymentTableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        string feeContactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string feeContactPaymentsTableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string feeTransactionTypesTableName = "static_feetransactiontypes";
        string courseTableName = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            courseTableName = SqlTableDefinitions.GetAYearTablename("Courses");
            courseTableName = pStudentBuildingNumber.PadLeft(3, '0') + "_" + courseTableName;
        }
        else
        {
            courseTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        }

        // The first part's LEFT JOIN to allocations selects only ChargeID, so a charge with
        // several allocations gives identical rows, which UNION merges into one. ChargeID is
        // non-zero exactly when some payment has been allocated to that charge. Rows are ordered
        // oldest first, and within one payment the allocation rows come before it (ChargeID DESC),
        // so after the reversal below each payment sits directly above its allocations.
        DataTable studentOrContactRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID , "
            + "'Student' AS TransactionTable , "
            + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
            + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
            + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
            + "CAST(t.Amount AS Decimal) AS Amount , "
            + "t.TransactionType , "
            + "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , "
            + "x.FeeTransactionTypeDescription AS TransactionTypeDescription , "
            + "SPACE(24) AS Charge , "
            + "(CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , "
            + "t.IsBeenDeleted , "
            + "t.CheckNumber , "
            + "t.Username , "
            + "t.Comment , "
            + "t.CourseNum , "
            + "c.CourseName , "
            + "DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , "
            + "DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , "
            + "0.0 AS Balance , "
            + "IFNULL(sfp.ChargeID, 0) AS ChargeID "
            + "FROM " + transactionTableName + " t "
            + "JOIN " + studentTableName + " s ON t.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + courseTableName + " c ON c.CourseNum = t.CourseNum "
            + "LEFT JOIN " + feeTransactionTypesTableName + " x ON x.FeeTransactionType = t.TransactionType "
            + "LEFT JOIN " + feePaymentTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID AND sfp.IsBeenDeleted = 0 "
            + "WHERE t.StuRefNum = " + pStuRefNum + " "
            + "UNION "
            + "SELECT t.AutoSequenceID , "
            + "'Student' AS TransactionTable , "
            + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
            + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
            + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
            + "CAST(sfp.PaymentAmount AS Decimal) AS Amount , "
            + "t.TransactionType , "
            + "'' AS StudentName , "
            + "'' AS TransactionTypeDescription , "
            + "SPACE(24) AS Charge , "
            + "'Z' AS FeeStatus , "
            + "t.IsBeenDeleted , "
            + "t.CheckNumber , "
            + "t.Username , "
            + "'' AS Comment , "
            + "'' AS CourseNum , "
            + "'' AS CourseName , "
            + "'' AS FeeDueDate , "
            + "'' AS UpdateDate , "
            + "0.0 AS Balance , "
            + "sfp.ChargeID "
            + "FROM " + transactionTableName + " t "
            + "JOIN " + feePaymentTableName + " sfp ON t.AutoSequenceID = sfp.PaymentID "
            + "WHERE t.StuRefNum = " + pStuRefNum + " "
            + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 "
            + "UNION "
            + "SELECT t.AutoSequenceID , "
            + "'Contact' AS TransactionTable , "
            + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
            + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
            + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
            + "CAST(t.Amount AS Decimal) AS Amount , "
            + "t.TransactionType , "
            + "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , "
            + "x.FeeTransactionTypeDescription AS TransactionTypeDescription , "
            + "SPACE(24) AS Charge , "
            + "(CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , "
            + "t.IsBeenDeleted , "
            + "t.CheckNumber , "
            + "t.Username , "
            + "t.Comment , "
            + "t.CourseNum , "
            + "c.CourseName , "
            + "DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , "
            + "DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , "
            + "0.0 AS Balance , "
            + "IFNULL(sfp.ChargeID, 0) AS ChargeID "
            + "FROM " + feeContactTransactionTableName + " t "
            + "JOIN " + studentTableName + " s ON t.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + courseTableName + " c ON c.CourseNum = t.CourseNum "
            + "LEFT JOIN " + feeTransactionTypesTableName + " x ON x.FeeTransactionType = t.TransactionType "
            + "LEFT JOIN " + feeContactPaymentsTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID AND sfp.IsBeenDeleted = 0 "
            + "WHERE t.StuRefNum = " + pStuRefNum + " "
            + "UNION "
            + "SELECT t.AutoSequenceID , "
            + "'Contact' AS TransactionTable , "
            + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
            + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
            + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
            + "CAST(sfp.PaymentAmount AS Decimal) AS Amount , "
            + "t.TransactionType , "
            + "'' AS StudentName , "
            + "'' AS TransactionTypeDescription , "
            + "SPACE(24) AS Charge , "
            + "'Z' AS FeeStatus , "
            + "t.IsBeenDeleted , "
            + "t.CheckNumber , "
            + "t.Username , "
            + "'' AS Comment , "
            + "'' AS CourseNum , "
            + "'' AS CourseName , "
            + "'' AS FeeDueDate , "
            + "'' AS UpdateDate , "
            + "0.0 AS Balance , "
            + "sfp.ChargeID "
            + "FROM " + feeContactTransactionTableName + " t "
            + "JOIN " + feeContactPaymentsTableName + " sfp ON t.AutoSequenceID = sfp.PaymentID "
            + "JOIN " + feeContactTransactionTableName + " t2 ON t2.AutoSequenceID = sfp.ChargeID "
            + "WHERE t2.StuRefNum = " + pStuRefNum + " "
            + "AND t2.IsBeenDeleted = 0 AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 "
            + "ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, Amount ASC;");  

        // convert IsBeenDeleted from int to bool
        DataTable feeTransactionMergedTable = studentOrContactRows.Clone();
        // The column type must be changed on the empty clone before any rows are imported.
        // ImportRow then stores each row's 0/1 value in the Boolean column that the code below and
        // the grid checkbox read.
        feeTransactionMergedTable.Columns["IsBeenDeleted"].DataType = typeof(System.Boolean);
        foreach (DataRow dr in studentOrContactRows.Rows)
        {
            feeTransactionMergedTable.ImportRow(dr);
        }

        DataTable transactionTypeTable = new DataTable();
        string sqlInfo = "";
        // Lookup table of fee names keyed by AutoSequenceID. Without a fee contact, only student
        // charges are needed. With one, contact charges for this family and student are added, and
        // in that part type 0 rows are not selected.
        if (pFamRefNum == "0")
        {
            sqlInfo = "SELECT t.AutoSequenceID , "
              + "t.TransactionDate , "
              + "t.TransactionType , "
              + "t.TransactionType  AS FeeID , "
              + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
              + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
              + "WHEN t.TransactionType = 0 THEN 'Carryover from last year' "
              + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
              + "ELSE f.FeeName END) AS FeeName "
              + "FROM " + transactionTableName + " t "
              + "LEFT JOIN " + feesTableName + " f ON t.TransactionType = f.FeeID "
              + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            sqlInfo = "SELECT t.AutoSequenceID , "
              + "t.TransactionDate , "
              + "t.TransactionType , "
              + "t.TransactionType  AS FeeID , "
              + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
              + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
              + "WHEN t.TransactionType = 0 THEN 'Carryover from last year' "
              + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
              + "ELSE f.FeeName END) AS FeeName "
              + "FROM " + transactionTableName + " t "
              + "LEFT JOIN " + feesTableName + " f ON t.TransactionType = f.FeeID "
              + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + pStuRefNum + " "
              + "UNION "
              + "SELECT t.AutoSequenceID , "
              + "t.TransactionDate , "
              + "t.TransactionType , "
              + "t.TransactionType  AS FeeID , "
              + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
              + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
              + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
              + "ELSE f.FeeName END) AS FeeName "
              + "FROM " + feeContactTransactionTableName + " t "
              + "LEFT JOIN " + feesTableName + " f ON t.TransactionType = f.FeeID "
              + "WHERE t.TransactionType >= 499 "
              + "AND t.FamRefNum = " + pFamRefNum + " "
              + "AND t.StuRefNum = " + pStuRefNum + ";";
        }
        transactionTypeTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlInfo);

        // Running total in cents, kept as an int so no rounding builds up. It is converted to
        // dollars only when written to each row.
        int balanceAmount = 0;
        for (int i = 0; i < feeTransactionMergedTable.Rows.Count; i++)
        {
            int transactionID = Convert.ToInt32(feeTransactionMergedTable.Rows[i]["AutoSequenceID"]);
            // Read while Amount is still in cents, before the column is overwritten with dollars
            // below.
            int amount = Convert.ToInt32(feeTransactionMergedTable.Rows[i]["Amount"]);
            int paymentChargeID = Convert.ToInt32(feeTransactionMergedTable.Rows[i]["ChargeID"]);
            string feeStatus = feeTransactionMergedTable.Rows[i]["FeeStatus"].ToString();

            // replace the transaction number with the appropriate fee description
            DataRow[] chargeRow = transactionTypeTable.Select("AutoSequenceID = " + transactionID);
            // A charge row gets its fee name in the Charge column.
            if (chargeRow.Length != 0)
                feeTransactionMergedTable.Rows[i]["Charge"] = chargeRow[0]["FeeName"].ToString();

            // replace paymentchargeid with the its fee description
            string chargeDescriptionPayment = "";
            // An allocation row's ChargeID points at the charge it paid, and that fee name is
            // handed to the deposit label builder. Rows from the first part that are not charges
            // have ChargeID 0 and skip this step.
            if (paymentChargeID > 0)
            {
                DataRow[] feeChargeRow = transactionTypeTable.Select("AutoSequenceID = " + paymentChargeID);
                if (feeChargeRow.Length != 0)
                    chargeDescriptionPayment = feeChargeRow[0]["FeeName"].ToString();
            }

            // set the description of a Payment (checkNumber is always null for Payments)
            int status = Convert.ToInt32(feeTransactionMergedTable.Rows[i]["TransactionType"]);
            string chkNumber = feeTransactionMergedTable.Rows[i]["CheckNumber"].ToString();
            bool isDeleted = Convert.ToBoolean(feeTransactionMergedTable.Rows[i]["IsBeenDeleted"]);

            // Types 0, 21, 22 and 23 get a label from BuildDepositLabel, built from the sign, the
            // status, the check number, the paid fee name and the deleted flag. Types 500 and
            // above read Charge for zero or negative amounts and Payment for positive ones. Other
            // types keep the description from the static type table.
            if (status == 0 || status == 21 || status == 22 || status == 23)
            {
                feeTransactionMergedTable.Rows[i]["TransactionTypeDescription"]
                    = GardeNix.Fees.BuildDepositLabel(false, status, (amount < 0), feeStatus, chkNumber, chargeDescriptionPayment, isDeleted);
            }
            else if (status >= 500)
                feeTransactionMergedTable.Rows[i]["TransactionTypeDescription"] = ((amount <= 0) ? "Charge" : "Payment");

            // make amount a decimal
            Double dbl = Math.Round(Convert.ToDouble(amount) / 100, 2, MidpointRounding.AwayFromZero);
            // Cents to dollars, e.g. -2550 becomes -25.50.
            feeTransactionMergedTable.Rows[i]["Amount"] = dbl;

            // running balance, skipping deleted rows and payment allocation rows
            if (!isDeleted && feeStatus != "Z")
                balanceAmount = balanceAmount + amount;
            // Trace: a charge of -2500, then a payment of 1000 with a 1000 allocation row, gives
            // balances -25.00, -15.00 and -15.00. The allocation row repeats the balance without
            // adding to it, and a deleted row likewise repeats the balance before it.
            Double balance = Math.Round(Convert.ToDouble(balanceAmount) / 100, 2, MidpointRounding.AwayFromZero);
            feeTransactionMergedTable.Rows[i]["Balance"] = balance;

        } // End of for loop

        // Copies the rows in reverse, so the grid shows the newest first while each row keeps the
        // balance worked out in time order.
        DataTable feeTransactionReverseMergedTable = feeTransactionMergedTable.Clone();
        for (int i = feeTransactionMergedTable.Rows.Count - 1; i >= 0; i--)
            feeTransactionReverseMergedTable.ImportRow(feeTransactionMergedTable.Rows[i]);

        if (feeTransactionMergedTable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            btn_print_notice.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
            btn_print_notice.Enabled = false;
        }
        return feeTransactionReverseMergedTable;
    }

    /// <summary>
    /// Returns the StudentID of the first student under the current grade filter, or an empty
    /// string when there is none. It follows the same filter rules as LoadStudents but with no
    /// search text or row limit. For All Active and All Inactive, an empty result (after the
    /// grade-98 fallback) switches the dropdown to All and loads that list instead.
    /// </summary>
    protected String LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable studentList = new DataTable();
        const bool bShowGraduates = true;
        bool bCheckInactiveStudents = true;
        bool bGetBalanceForActiveStudents = true;
        switch (grade)
        {
            case "All":
                bCheckInactiveStudents = true;
                bGetBalanceForActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                bCheckInactiveStudents = true;
                bGetBalanceForActiveStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentList.Rows.Count == 0)
                    { // No Active students
                        ddl_grades.SelectedValue = "All";
                        bCheckInactiveStudents = true;
                        bGetBalanceForActiveStudents = true;
                        studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    }
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentList.Rows.Count == 0)
                    { // No Active students
                        ddl_grades.SelectedValue = "All";
                        bCheckInactiveStudents = true;
                        bGetBalanceForActiveStudents = true;
                        studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    }
                }
                break;
            case "All Inactive":
                bCheckInactiveStudents = false;
                bGetBalanceForActiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentList.Rows.Count == 0)
                    { // No Inactive students
                        ddl_grades.SelectedValue = "All";
                        bCheckInactiveStudents = true;
                        bGetBalanceForActiveStudents = true;
                        studentList = NorleTro.Student.LoadStudentNamesDistrict(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    }
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    if (studentList.Rows.Count == 0)
                        studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentList.Rows.Count == 0)
                    { // No Inactive students
                        ddl_grades.SelectedValue = "All";
                        bCheckInactiveStudents = true;
                        bGetBalanceForActiveStudents = true;
                        studentList = NorleTro.Student.LoadStudentNamesBuilding(bShowGraduates, bCheckInactiveStudents, bGetBalanceForActiveStudents);
                    }
                }
                break;
            default:
                bCheckInactiveStudents = true;
                if (grade == "Adults")
                {
                    studentList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentList = NorleTro.Student.LoadStudentNamesByGrade(grade, bCheckInactiveStudents);
                }
                break;
        }
        if (studentList.Rows.Count > 0)
            return studentList.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Fills the list of students linked to the same fee contact by record type 8, ordered by grade
    /// and then name. Students with an empty first or last name are left out.
    /// </summary>
    protected void LoadContactStudents()
    {
        string studentDatabaseName = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRef = "StuContactRef";

        DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            // modified code so that Siblings show too
            "SELECT s.StuRefNum , " +
                "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , "
                + "s.Grade "
                + "FROM " + studentDatabaseName + " s "
                + "JOIN " + stuContactRef + " scf "
                + "ON s.StuRefNum = scf.StuRefNum "
                + "WHERE s.LastName <> ''  AND s.FirstName <> '' "
                + "AND scf.FamRefNum = " + pFamRefNum + " "
                + "AND scf.RecordType = 8 "
                + "ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;");

        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = students;
        lbox_students.DataBind();
    }

    /// <summary>
    /// Lists the contacts linked to the student by record type 9, leaving out those with an empty
    /// name, and shows their panel only when there is at least one.
    /// </summary>
    protected void LoadStudentOrganzationContacts()
    {
        string ContactsTableName = "Contacts";
        string stuContactRef = "StuContactRef";

        DataTable ContactsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.FamRefNum , "
            + "CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
            + "FROM " + ContactsTableName + " c "
            + "JOIN " + stuContactRef + " scf "
            + "ON c.FamRefNum = scf.FamRefNum "
            + "WHERE c.LastName <> '' AND c.FirstName <> '' "
            + "AND scf.StuRefNum = " + pStuRefNum + " "
            + "AND scf.RecordType = 9 "
            + "ORDER BY c.LastName ASC, c.FirstName ASC;");

        lbox_org_contacts.DataTextField = "ContactName";
        lbox_org_contacts.DataValueField = "FamRefNum";
        lbox_org_contacts.DataSource = ContactsTable;
        lbox_org_contacts.DataBind();
        if (ContactsTable.Rows.Count > 0)
        {
            ph_org_contact.Visible = true;
        }
        else
        {
            ph_org_contact.Visible = false;
        }
    }

    /// <summary>
    /// Formats the rows of a standard GridView bound to the same ledger columns. Negative amounts
    /// and balances go red unless the row is deleted, and deleted rows go italic with the balance
    /// blanked. Allocation rows ('Z') lose the text in several cells. The receipt link is offered
    /// only for type-0 payments that are not refunds, carryovers, deleted or allocation rows.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox ckBox = (CheckBox)e.Row.FindControl("cb_deleted") as CheckBox;
            Boolean checkBoxStatus = ckBox.Checked;
            Label lblAmount = e.Row.FindControl("lbl_amount") as Label;
            String amount = lblAmount.Text;
            Label lblBalance = e.Row.FindControl("lbl_balance") as Label;
            String balance = lblBalance.Text;
            int transactionType = Convert.ToInt32(((TextBox)e.Row.FindControl("txt_transaction_type_code")).Text);
            String transactionTypeCode = ((Label)e.Row.FindControl("lbl_transaction_type")).Text;
            LinkButton lbReceipt = (LinkButton)e.Row.FindControl("lb_receipt") as LinkButton;
            String feeStatus = ((TextBox)e.Row.FindControl("txt_fee_status")).Text;

            // The row index is handed to the client PrintReceipt function.
            int ix = e.Row.RowIndex;
            if (lbReceipt != null)
                lbReceipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}')", ix));
	
            // A minus sign anywhere in the formatted text marks a negative value.
            if (amount.Contains("-") && !checkBoxStatus)
            {
                lblAmount.ForeColor = System.Drawing.Color.Red;
            }
            if (balance.Contains("-") && !checkBoxStatus)
            {
                lblBalance.ForeColor = System.Drawing.Color.Red;
            }

            if (checkBoxStatus)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true; // strikethrough doesn't survive edit mode
                lblBalance.Text = "";           // Remove the balance for this row as it's one that was deleted
            }

            if (feeStatus == "Z")
            {
                e.Row.Cells[0].Text = "";
                e.Row.Cells[1].Text = "";
                e.Row.Cells[2].Text = "";
                e.Row.Cells[9].Text = "";
                lblBalance.Text = "";
            }

            if(lbReceipt != null) // Cannot Reprint Refund/Carryover Receipts
            {
                // The receipt is hidden for any non-zero type and for refund or carryover labels.
                // Among the rest, it is hidden for deleted and allocation rows and shown
                // otherwise.
                if (transactionType != 0 || transactionTypeCode.Contains("Refund") || transactionTypeCode.Contains("Carryover"))
                {
                    lbReceipt.Visible = false;
                }
                else if (checkBoxStatus || feeStatus == "Z")
                {
                    lbReceipt.Visible = false;
                }
                else
                {
                    lbReceipt.Visible = true;
                }
            }
            // For the deposit types 0, 21, 22 and 23, a row with status O has its first cell
            // blanked.
            if (transactionType == 0 || transactionType == 21 || transactionType == 22 || transactionType == 23)
            {
                if (feeStatus == "O")
                    e.Row.Cells[0].Text = "";
            }
        }
    }

    /// <summary>
    /// RadGrid calls this whenever it needs data, for example when paging or rebinding; binding is
    /// left to the grid.
    /// </summary>
    protected void Rad_gv_main_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        LoadStudentFeeTransactionsAll(false);
    }

    /// <summary>
    /// Toggles the deleted flag of one ledger row: a row not yet deleted is marked deleted, and a
    /// deleted one is restored. For a type-0 payment, the allocation rows naming it as PaymentID
    /// follow the same flag; for a charge of type 500 or above, the allocation rows naming it as
    /// ChargeID do. All statements go to the database in one RunNonQueryTransaction call, and then
    /// the whole page reloads.
    /// </summary>
    protected void Rad_gv_main_RowDeleting(GridDataItem row)
    {
        string transactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string feePaymentTableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        string feeContactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string feeContactPaymentsTableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        // The logged-in user's name is written on the toggled transaction row, together with the
        // update time.
        string updateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        CheckBox ckBox = (CheckBox)row.FindControl("cb_deleted");
        Boolean checkBoxStatus = ckBox.Checked;
        int transactionTypes = Convert.ToInt32(((TextBox)row.FindControl("txt_transaction_type_code")).Text);

        double transactionAmount = Convert.ToDouble(((Label)row.FindControl("lbl_amount_number")).Text);
        // Parsed as an int first, so a non-numeric ID throws before it reaches the SQL text.
        string tranSequenceID = Convert.ToInt32(((TextBox)row.FindControl("txt_sequence_id")).Text).ToString();
        string transactionDateTime = ((Label)row.FindControl("lbl_transaction_date_time")).Text;
        string tranTable = ((TextBox)row.FindControl("txt_transaction_table")).Text;
        string commandText = "";
        // The checkbox shows the row's stored IsBeenDeleted value, so it sets the direction:
        // unchecked deletes, checked restores.
        if (checkBoxStatus == false)
        {
            if (tranTable == "Student")
            {
                // The StuRefNum condition limits the update to rows of the shown student. e.g.
                // deleting payment 1234 also marks every StudentFeePayments row whose PaymentID is
                // 1234.
                commandText = "UPDATE " + transactionTableName + " SET IsBeenDeleted = 1 , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + tranSequenceID + " AND StuRefNum = " + pStuRefNum + ";";
                if (transactionTypes == 0)
                {
                    commandText = commandText + "UPDATE " + feePaymentTableName + " SET IsBeenDeleted = 1 WHERE PaymentID = " + tranSequenceID + ";";
                }
                if (transactionTypes >= 500)
                {
                    commandText = commandText + "UPDATE " + feePaymentTableName + " SET IsBeenDeleted = 1 WHERE ChargeID = " + tranSequenceID + ";";
                }
            }
            else
            {
                commandText = "UPDATE " + feeContactTransactionTableName + " SET IsBeenDeleted = 1 , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + tranSequenceID + " AND StuRefNum = " + pStuRefNum + ";";
                if (transactionTypes == 0)
                {
                    commandText = commandText + "UPDATE " + feeContactPaymentsTableName + " SET IsBeenDeleted = 1 WHERE PaymentID = " + tranSequenceID + ";";
                }
                if (transactionTypes >= 500)
                {
                    commandText = commandText + "UPDATE " + feeContactPaymentsTableName + " SET IsBeenDeleted = 1 WHERE ChargeID = " + tranSequenceID + ";";
                }
            }

        }
        else
        {
            if (tranTable == "Student")
            {
                commandText = "UPDATE " + transactionTableName + " SET IsBeenDeleted = 0 , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + tranSequenceID + " AND StuRefNum = " + pStuRefNum + ";";
                if (transactionTypes == 0)
                {
                    commandText = commandText + "UPDATE " + feePaymentTableName + " SET IsBeenDeleted = 0 WHERE PaymentID = " + tranSequenceID + ";";
                }
                if (transactionTypes >= 500)
                {
                    commandText = commandText + "UPDATE " + feePaymentTableName + " SET IsBeenDeleted = 0 WHERE ChargeID = " + tranSequenceID + ";";
                }
            }
            else
            {
                commandText = "UPDATE " + feeContactTransactionTableName + " SET IsBeenDeleted = 0 , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + tranSequenceID + " AND StuRefNum = " + pStuRefNum + ";";
                if (transactionTypes == 0)
                {
                    commandText = commandText + "UPDATE " + feeContactPaymentsTableName + " SET IsBeenDeleted = 0 WHERE PaymentID = " + tranSequenceID + ";";
                }
                if (transactionTypes >= 500)
                {
                    commandText = commandText + "UPDATE " + feeContactPaymentsTableName + " SET IsBeenDeleted = 0 WHERE ChargeID = " + tranSequenceID + ";";
                }
            }
        }
        if (commandText != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(commandText);
        }
        // Everything is reloaded, because balances, the open fee list and the buttons on each row
        // can all change after a toggle.
        LoadStudentInfo(pStuID);
        LoadContactStudents();
        LoadStudentOrganzationContacts();
        LoadStudentCourses();
        LoadCourseFees();
        LoadStudentFeeTransactionsAll(true);
        LoadStudentFeeTransactionsFeesOnly();
        update_panel_top.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Saves only the edited comment, after StringCleaner, together with the user name and update
    /// time; amounts and dates are not changed here. Contact rows do not reach this handler,
    /// because their edit button is hidden.
    /// </summary>
    protected void Rad_gv_main_RowUpdating(GridEditFormItem row)
    {
        string transactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string feeContactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string updateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int sequenceID = Convert.ToInt32(((TextBox)row.FindControl("txt_sequence_id")).Text);
        string newComment = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_comment")).Text);
        string tranTable = ((TextBox)row.FindControl("txt_transaction_table")).Text;
        string commandText = "";
        if (tranTable == "Student")
        {
            commandText = "UPDATE " + transactionTableName + " SET Comment = '" + newComment + "' , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID.ToString() + ";";
        }
        else
        {
            commandText = "UPDATE " + feeContactTransactionTableName + " SET Comment = '" + newComment + "' , Username = '" + updateUserName + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + sequenceID.ToString() + ";";
        }
        if (commandText != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(commandText);
        }
        LoadStudentInfo(pStuID);
        LoadContactStudents();
        LoadStudentOrganzationContacts();
        LoadStudentCourses();
        LoadCourseFees();
        LoadStudentFeeTransactionsAll(true);
        LoadStudentFeeTransactionsFeesOnly();
        update_panel_top.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// RadGrid counterpart of gv_main_OnRowDataBound, with more rules per row. Deleted rows turn
    /// their delete button into Undelete and hide their balance and receipt. Charges with no
    /// allocation get an email button, while charges that already have allocations lose their
    /// delete button. Allocation rows, contact rows and deposits with status O can be neither
    /// edited nor deleted.
    /// </summary>
    protected void Rad_gv_main_OnItemBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            LinkButton lbDelete = (LinkButton)item.FindControl("lb_delete");
            LinkButton lbEdit = (LinkButton)item.FindControl("lb_edit");
            CheckBox ckBox = (CheckBox)item.FindControl("cb_deleted");
            Boolean checkBoxStatus = ckBox.Checked;
            Label lblAmount = (Label)item.FindControl("lbl_amount");
            String amount = lblAmount.Text;
            Label lblBalance = (Label)item.FindControl("lbl_balance");
            String balance = lblBalance.Text;
            int transactionType = Convert.ToInt32(((TextBox)item.FindControl("txt_transaction_type_code")).Text);
            String transactionTypeCode = ((Label)item.FindControl("lbl_transaction_type")).Text;
            LinkButton lbReceipt = (LinkButton)item.FindControl("lb_receipt") as LinkButton;
            String feeStatus = ((TextBox)item.FindControl("txt_fee_status")).Text;
            string tranTable = ((TextBox)item.FindControl("txt_transaction_table")).Text;
            // ChargeID from the ledger query: for a charge row it is non-zero when some payment is
            // allocated to it.
            int chargeID = Convert.ToInt32(((TextBox)item.FindControl("txt_charge_id")).Text);
            Int64 ix = item.ItemIndex;
            ImageButton img_Email_Charge_Event = (ImageButton)item.FindControl("img_Email_Charge");
            img_Email_Charge_Event.Visible = false;
            // The email uses the student name shown in the header rather than a grid value.
            Label uProse = lbl_student_name_data;
            Label uCharge = (Label)item.FindControl("lbl_charge");
            Label uDueDate = (Label)item.FindControl("lbl_due_date");
            Label uDate = (Label)item.FindControl("lbl_transaction_date");
            if (lbReceipt != null)
                lbReceipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}'); return false;", ix));

            if (amount.Contains("-") && !checkBoxStatus)
            {
                lblAmount.ForeColor = System.Drawing.Color.Red;
            }
            if (balance.Contains("-") && !checkBoxStatus)
            {
                lblBalance.ForeColor = System.Drawing.Color.Red;
            }

            if (checkBoxStatus)
            {
                item.Cells[0].Enabled = false;
                item.Font.Italic = true; // strikethrough doesn't survive edit mode
                lblBalance.Text = "";
                // change the delete button into an undelete button
                foreach (TableCell tc in item.Cells)
                {
                    foreach (Control ctl in tc.Controls)
                    {
                        LinkButton lb = ctl as LinkButton;
                        if (lb != null)
                        {
                            if (lb.CommandName == RadGrid.DeleteCommandName)
                            {
                                lb.Text = "Undelete";
                            }
                        }
                    }
                }
                item.Font.Italic = true;
                lblBalance.Visible = false;
                if (lbReceipt != null)
                {
                    lbReceipt.Visible = false;
                }
            }

            // Only charges that are not deleted and have no allocation offer the charge email. The
            // student name and fee text pass through StringCleaner, and " -" is removed from the
            // amount text before it goes into the script call.
            if(Convert.ToInt32(transactionType) >= 500 && chargeID <= 0 && !checkBoxStatus)
            {
                img_Email_Charge_Event.Visible = true;		// Don't send emails for Fees previously charged for the prior year
                img_Email_Charge_Event.OnClientClick = "OpenEmailChargeWindow('" + GalmeNia.Common_thread_safe.StringCleaner(uProse.Text.Trim()) + "', '" + uDate.Text + "', '" + GalmeNia.Common_thread_safe.StringCleaner(uCharge.Text.Trim()) + "', '" + lblAmount.Text.Trim().Replace(" -","") + "', '" + uDueDate.Text.Trim() + "'); return false;";
            }

            if (Convert.ToInt32(transactionType) >= 500 && chargeID > 0 && feeStatus != "Z")         // No equal to zero (0) as that is the kindergarten money
            {
                lbDelete.Visible = false;
            }
            if (feeStatus == "Z")
            {
                lbDelete.Visible = false;
                lbEdit.Visible = false;
                lblBalance.Text = "";
            }
            // Contact ledger rows are read-only on this page.
            if (tranTable == "Contact")
            {
                lbDelete.Visible = false;
                lbEdit.Visible = false;
            }
            if (lbReceipt != null) // Cannot Reprint Refund/Carryover Receipts
            {
                if (transactionType != 0 || transactionTypeCode.Contains("Refund") || transactionTypeCode.Contains("Carryover"))
                {
                    lbReceipt.Visible = false;
                }
                else if (checkBoxStatus || feeStatus == "Z")
                {
                    lbReceipt.Visible = false;
                }
                else
                {
                    lbReceipt.Visible = true;
                }
            }
            // For the deposit types 0, 21, 22 and 23, status O removes both edit and delete.
            if (transactionType == 0 || transactionType == 21 || transactionType == 22 || transactionType == 23)
            {
                if (feeStatus == "O")
                {
                    lbDelete.Visible = false;
                    lbEdit.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Both exports reload the ledger without binding and rebind the master table, so the whole
    /// ledger is exported regardless of paging. Delete and Update commands are routed to the row
    /// handlers above. ExpandCollapse rebinds the ledger and flips the expanded state of the
    /// clicked item by its index.
    /// </summary>
    protected void Rad_gv_main_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            LoadStudentFeeTransactionsAll(false);
            Rad_gv_main.MasterTableView.Rebind();
            Rad_gv_main.ExportSettings.ExportOnlyData = true;
            Rad_gv_main.ExportSettings.IgnorePaging = true;
            Rad_gv_main.ExportSettings.OpenInNewWindow = true;
            Rad_gv_main.ExportSettings.UseItemStyles = true;
            Rad_gv_main.ExportSettings.HideStructureColumns = true;
            Rad_gv_main.MasterTableView.ExportToExcel();
        }
        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            LoadStudentFeeTransactionsAll(false);
            Rad_gv_main.MasterTableView.Rebind();
            Rad_gv_main.ExportSettings.ExportOnlyData = true;
            Rad_gv_main.ExportSettings.IgnorePaging = true;
            Rad_gv_main.ExportSettings.OpenInNewWindow = true;
            Rad_gv_main.ExportSettings.UseItemStyles = false;
            Rad_gv_main.MasterTableView.ExportToPdf();
        }

        if (e.CommandName.ToString().Equals(RadGrid.DeleteCommandName))
        {
            GridDataItem row = (GridDataItem)e.Item;
            this.Rad_gv_main_RowDeleting(row);
        }
        else if (e.CommandName.ToString().Equals(RadGrid.UpdateCommandName))
        {
            GridEditFormItem row = (GridEditFormItem)e.Item;
            this.Rad_gv_main_RowUpdating(row);
        }
        if (e.CommandName == "ExpandCollapse")
        {
            GridDataItem dataItem = (GridDataItem)e.Item;
            LoadStudentFeeTransactionsAll(true);
            Rad_gv_main.MasterTableView.Items[dataItem.ItemIndex].Expanded = !e.Item.Expanded;
        }
    }

    protected void btn_print_trans_Click(object sender, EventArgs e)
    {
        LoadStudentFeeTransactionsRange();
    }
    
    /// <summary>
    /// Posts a payment. The insert runs only when the Session token equals the one this page was
    /// rendered with, and the token is then renewed, so replaying the same request skips the insert
    /// but still resets the dialog and reloads. With no Session token at all, the user is sent to
    /// the timeout page.
    /// </summary>
    protected void btn_ok_payment_Click(object sender, EventArgs e)
    {
        if (Session["CheckRefreshStudentFee"] != null)
        {
            if (Session["CheckRefreshStudentFee"].ToString() == ViewState["CheckRefreshStudentFee"].ToString())
            {
                string studentTransactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
                string studentPaymentTableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
                string contactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                string contactPaymentTableName = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
                string feeTableName = SqlTableDefinitions.GetAYearTablename("Fees");
                string updateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string stu_family = rbl_account_payment.SelectedValue;
                string paymentType = rbl_payment.SelectedValue;
                string paymentDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_payment_date.Text);
                // Dollars to cents, e.g. "12.34" becomes 1234. Convert.ToInt32 rounds the double
                // to the nearest whole cent.
                int paymentAmount = Convert.ToInt32(Convert.ToDouble(txt_payment_amount.Text) * 100);    //change to cents, no dollar signs or commas
                string checkNumber = txt_check_number_payment.Text;
                checkNumber = GalmeNia.Common_thread_safe.StringCleaner(checkNumber.Trim());
                // Quoting is added here, so an empty check number goes into the SQL as NULL.
                if (checkNumber != "")
                    checkNumber = "'" + checkNumber + "'";
                else
                    checkNumber = "NULL";
                int transactionDescription = 0; //transaction type(0) for Deposit/Payment
                string feeStatusNewDeposit = "";
                // Cash, check and card are stored as C, K and R; any other choice leaves the
                // status empty.
                switch (paymentType)
                {
                    case "Cash":
                        feeStatusNewDeposit = "C";
                        break;
                    case "Check":
                        feeStatusNewDeposit = "K";
                        break;
                    case "Credit":
                        feeStatusNewDeposit = "R";      // Debit/Credit Card
                        break;
                }
                string comment = txt_comment_payment.Text;
                if (comment != "")
                    comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                else
                    comment = "NULL";
                int lastInsertID = 0;
                string commandText = "";
                // Student-account rows go to the student ledger. Family rows go to the contact
                // ledger and carry both FamRefNum and StuRefNum.
                if (stu_family == "Student")
                {
                    commandText = "INSERT INTO " + studentTransactionTableName + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pStuRefNum + ", '" + paymentDate + "', " + paymentAmount.ToString() + ", " + transactionDescription.ToString() + ", '" + feeStatusNewDeposit + "', " + comment + ", NULL, NULL, 0, " + checkNumber + ", '" + updateUserName + "', Now());";
                }
                else
                {
                    commandText = "INSERT INTO " + contactTransactionTableName + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pFamRefNum + ", '" + paymentDate + "', " + pStuRefNum + ", " + paymentAmount.ToString() + ", " + transactionDescription.ToString() + ", '" + feeStatusNewDeposit + "', " + comment + ", NULL, NULL, 0, " + checkNumber + ", '" + updateUserName + "', Now());";
                }
                if (commandText != "")
                {
                    // The new row's identity becomes the PaymentID of the allocation rows written
                    // below.
                    lastInsertID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(commandText);
                    // When paying toward fees, the amount is spread over the selected open fees in
                    // list order, oldest first. Each fee takes the smaller of what it still owes
                    // and what remains of the payment.
                    if (rbl_payment_type.SelectedValue == "F" && lbox_fees.Items.Count > 0)
                    {
                        // we made a deposit towards fees instead of the overall student balance
                        // get the list of fees that are currently charged and what they are charged for from the student transaction table
                        DataTable feeTransactionRows = new DataTable();
                        DataTable feeTransactionPayments = new DataTable();
                        if (stu_family == "Student")
                        {
                            feeTransactionRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , "
                                + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
                                + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
                                + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
                                + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
                                + "ELSE f.FeeName END) AS FeeName , "
                                + "t.Amount "
                                + "FROM " + studentTransactionTableName + " t "
                                + "LEFT JOIN " + feeTableName + " f ON f.FeeID = t.TransactionType "
                                + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) AND t.StuRefNum = " + pStuRefNum + " "
                                + "AND t.IsBeenDeleted = 0;");
                            // Here allocations are summed per charge, unlike in the open fees
                            // list, so a single lookup gives everything already paid toward a
                            // charge.
                            feeTransactionPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal FROM " + studentTransactionTableName + " t "
                                + "JOIN " + studentPaymentTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID "
                                + "WHERE t.StuRefNum = " + pStuRefNum + " "
                                + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;");
                        }
                        else
                        {
                            // For the family account, the contact ledger is read for every charge
                            // of the family, not only this student's.
                            feeTransactionRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , "
                                + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
                                + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
                                + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
                                + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
                                + "ELSE f.FeeName END) AS FeeName , "
                                + "t.Amount "
                                + "FROM " + contactTransactionTableName + " t "
                                + "LEFT JOIN " + feeTableName + " f ON f.FeeID = t.TransactionType "
                                + "WHERE t.FamRefNum = " + pFamRefNum + " AND t.IsBeenDeleted = 0 AND t.TransactionType >= 499;");
                            feeTransactionPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal FROM " + contactTransactionTableName + " t "
                                + "JOIN " + contactPaymentTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID "
                                + "WHERE t.FamRefNum = " + pFamRefNum + " "
                                + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;");
                        }
                        string sqlText = "";
                        // Trace: a 3000-cent payment meets fee A, which owes 2000 with 500 already
                        // paid; A takes 1500, leaving 1500. Fee B, owing 4000, then takes the
                        // remaining 1500, leaving 0. Fee C gets 0, and no allocation row is
                        // written for it. Any amount left after the last fee stays unallocated on
                        // the payment.
                        for (int i = 0; i < lbox_fees.Items.Count; i++)
                        {
                            if (lbox_fees.Items[i].Selected) // if the item is selected:
                            {
                                transactionDescription = Convert.ToInt32(lbox_fees.Items[i].Value);
                                DataRow[] chargeRow = feeTransactionRows.Select("AutoSequenceID = " + transactionDescription.ToString());
                                int amountOfPayment = 0;
                                if (chargeRow.Length != 0)
                                {
                                    // Charges are stored negative, so the sign is flipped to get
                                    // the amount owed in cents.
                                    int originalTransactionAmount = Convert.ToInt32(chargeRow[0]["Amount"]) * -1;     //change to cents, no dollar signs or commas, remove background red of negative numbers
                                    int paymentsTowardCharge = 0;
                                    // get the totals of all payments made to each line item
                                    DataRow[] paymentRow = feeTransactionPayments.Select("ChargeID = " + transactionDescription.ToString());
                                    if (paymentRow.Length != 0)
                                        paymentsTowardCharge = Convert.ToInt32(paymentRow[0]["PaymentAmountTotal"]);
                                    // subtract the totals from the original amount
                                    int difference = originalTransactionAmount - paymentsTowardCharge;
                                    if (difference > paymentAmount)
                                        amountOfPayment = paymentAmount;
                                    else
                                        amountOfPayment = difference;
                                    paymentAmount = paymentAmount - amountOfPayment;
                                }
                                if (amountOfPayment > 0)
                                {
                                    if (stu_family == "Student")
                                    {
                                        sqlText = sqlText + "INSERT INTO " + studentPaymentTableName +
                                        " (PaymentID, ChargeID, PaymentAmount) " +
                                            "VALUES(" + lastInsertID.ToString() + ", " + transactionDescription.ToString() + ", " + amountOfPayment.ToString() + ");";
                                    }
                                    else
                                    {
                                        sqlText = sqlText + "INSERT INTO " + contactPaymentTableName +
                                        " (PaymentID, ChargeID, PaymentAmount) " +
                                            "VALUES(" + lastInsertID.ToString() + ", " + transactionDescription.ToString() + ", " + amountOfPayment.ToString() + ");";
                                    }
                                }
                            }
                        }
                        // All allocation inserts run together, and only when the payment row
                        // received an identity.
                        if (sqlText != "" && lastInsertID > 0)
                            TelmeLio.DataAccess.RunNonQueryTransaction(sqlText);
                    }
                }
                Session["CheckRefreshStudentFee"] = Server.UrlDecode(System.DateTime.Now.ToString());
            }
            // Runs whether or not the insert happened, so a repeated submit still clears the
            // dialog and shows current data.
            rbl_payment.SelectedValue = "Check";
            txt_payment_amount.Text = "";
            lbl_check_number_payment.Enabled = false;
            txt_check_number_payment.Enabled = false;
            txt_check_number_payment.Text = "";
            txt_comment_payment.Text = "";
            // update the data
            LoadStudentInfo(pStuID);
            LoadStudentFeeTransactionsAll(true);
            LoadStudentFeeTransactionsFeesOnly();

            wc_students.Focus();
            update_panel_top.Update();
            update_panel_main.Update();
        }
        else
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }

    /// <summary>
    /// Posts a charge under the same Session token check as the payment handler. The price comes
    /// from the fee price table for the student's lunch status, unless an amount was typed or the
    /// fee has no price row. The result is stored as a negative number of cents.
    /// </summary>
    protected void btn_ok_charge_Click(object sender, EventArgs e)
    {
        if (Session["CheckRefreshStudentFee"] != null)
        {
            if (Session["CheckRefreshStudentFee"].ToString() == ViewState["CheckRefreshStudentFee"].ToString())
            {
                string studentTransactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
                string contactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                string updateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                string stu_family = rbl_account_charge.SelectedValue;
                string transactionDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_charge_date.Text);
                // Due date and course are optional and become SQL NULL when left blank.
                string dueDate = txt_due_date.Text;
                if (dueDate != "")
                    dueDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(dueDate) + "'";
                else
                    dueDate = "NULL";
                string courseNum = ddl_courses.SelectedValue;
                if (courseNum == "")
                    courseNum = "NULL";
                else
                    courseNum = Convert.ToInt64(courseNum).ToString();
                string comment = txt_comment_charge.Text;
                if (comment != "")
                    comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                else
                    comment = "NULL";
                int feeID = Convert.ToInt32(ddl_fees.SelectedValue);
                DataTable feePrices = GardeNix.Fees.LoadFeePrices();
                Double feeAmount = 0;
                DataRow[] foundRowTrans = feePrices.Select("FeeID = " + feeID.ToString());
                if (foundRowTrans.Length != 0 && txt_misc_amount.Text == "")     // a non-miscellaneous fee
                {
                    switch (pStudentLunchStatus)       
                    {
                        case "P":
                            feeAmount = Convert.ToDouble(foundRowTrans[0]["FeeCost"]);
                            break;
                        case "R":
                            feeAmount = Convert.ToDouble(foundRowTrans[0]["FeeCostReduced"]);
                            break;
                        case "F":
                            feeAmount = Convert.ToDouble(foundRowTrans[0]["FeeCostFree"]);
                            break;
                        default:
                            feeAmount = Convert.ToDouble(foundRowTrans[0]["FeeCost"]);
                            break;
                    }
                }
                else
                    feeAmount = Convert.ToDouble(txt_misc_amount.Text);
                // e.g. a typed amount of 25.50 becomes -2550; negative values are charges in the
                // ledger.
                Int64 chargeAmount = Convert.ToInt64(feeAmount * -100);			//change to cents, negative amount (charge), no dollar signs or commas
                int transactionDescriptionInt = feeID;
                // Written into the SQL unquoted, so charges get a NULL FeeStatus.
                string feeStatus = "NULL";
                string commandText = "";
                if (stu_family == "Student")
                {
                    commandText = "INSERT INTO " + studentTransactionTableName + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pStuRefNum + ", '" + transactionDate + "', " + chargeAmount.ToString() + ", " + transactionDescriptionInt.ToString() + ", " + feeStatus + ", " + comment + ", " + courseNum + ", " + dueDate + ", 0, NULL, '" + updateUserName + "', Now());";
                }
                else
                {
                    commandText = "INSERT INTO " + contactTransactionTableName + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pFamRefNum + ", '" + transactionDate + "', " + pStuRefNum + ", " + chargeAmount.ToString() + ", " + transactionDescriptionInt.ToString() + ", " + feeStatus + ",  " + comment + ", " + courseNum + ", " + dueDate + ", 0, NULL, '" + updateUserName + "', Now());";
                }
                if (commandText != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(commandText);
                }
                Session["CheckRefreshStudentFee"] = Server.UrlDecode(System.DateTime.Now.ToString());
            }
            // reset the default charge dialog
            txt_due_date.Text = "";
            // Returns the dialog to the "-" course and MISC FEE entries, then closes it.
            ddl_courses.SelectedIndex = 0;
            ddl_fees.SelectedIndex = 0;
            lbl_misc_amount.Text = "Amount:";
            txt_misc_amount.Text = "";
            txt_comment_charge.Text = "";

            // update the data
            LoadStudentInfo(pStuID);
            LoadStudentFeeTransactionsAll(true);
            LoadStudentFeeTransactionsFeesOnly();
            WDB_Charge.VisibleOnPageLoad = false;

            wc_students.Focus();
            update_panel_top.Update();
            update_panel_main.Update();
        }
        else
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }

    /// <summary>
    /// Posts a refund under the same token check as a payment, but as a negative type-0 amount and
    /// with no allocation to fees, e.g. a refund of 40 becomes -4000. After the post, more loaders
    /// run than after a payment.
    /// </summary>
    protected void btn_ok_refund_Click(object sender, EventArgs e)
    {
        if (Session["CheckRefreshStudentFee"] != null)
        {
            if (Session["CheckRefreshStudentFee"].ToString() == ViewState["CheckRefreshStudentFee"].ToString())
            {
                string studentTransactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
                string contactTransactionTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
                string updateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string stu_family = rbl_account_refund.SelectedValue;
                string refundType = rbl_refund.SelectedValue;
                string refundDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_refund_date.Text);
                Int64 refundAmount = Convert.ToInt64(Convert.ToDouble(txt_refund_amount.Text) * 100) * -1;    //change to cents, no dollar signs or commas, negative amount
                string checkNumber = txt_check_number_refund.Text;
                checkNumber = GalmeNia.Common_thread_safe.StringCleaner(checkNumber.Trim());
                if (checkNumber != "")
                    checkNumber = "'" + checkNumber + "'";
                else
                    checkNumber = "NULL";
                int transactionDescription = 0;
                string feeStatusNewRefund = "";
                switch (refundType)
                {
                    case "Cash":
                        feeStatusNewRefund = "C";
                        break;
                    case "Check":
                        feeStatusNewRefund = "K";
                        break;
                    case "Credit":
                        feeStatusNewRefund = "R";      // Debit/Credit Card
                        break;
                }
                string comment = txt_comment_refund.Text;
                if (comment != "")
                    comment = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                else
                    comment = "NULL";
                string commandText = "";
                if (stu_family == "Student")
                {
                    commandText = "INSERT INTO " + studentTransactionTableName + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + pStuRefNum + ", '" + refundDate + "', " + refundAmount.ToString() + ", " + transactionDescription.ToString() + ", '" + feeStatusNewRefund + "', " + comment + ", NULL, NULL, 0, " + checkNumber + ", '" + updateUserName + "', Now());";
                }
                else
                {
                    commandText = "INSERT INTO " + contactTransactionTableName + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                       "VALUES(" + pFamRefNum + ", '" + refundDate + "', " + pStuRefNum + ", " + refundAmount.ToString() + ", " + transactionDescription.ToString() + ", '" + feeStatusNewRefund + "', " + comment + ", NULL, NULL, 0, " + checkNumber + ", '" + updateUserName + "', Now());";
                }
                if (commandText != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(commandText);
                }
                Session["CheckRefreshStudentFee"] = Server.UrlDecode(System.DateTime.Now.ToString());
            }
            rbl_refund.SelectedValue = "Cash";
            txt_refund_amount.Text = "";
            lbl_check_number_refund.Enabled = false;
            txt_check_number_refund.Enabled = false;
            txt_check_number_refund.Text = "";
            txt_comment_refund.Text = "";

            // update the data
            LoadStudentInfo(pStuID);
            LoadContactStudents();
            LoadStudentOrganzationContacts();
            LoadStudentCourses();
            LoadCourseFees();
            LoadStudentFeeTransactionsAll(true);
            LoadStudentFeeTransactionsFeesOnly();

            wc_students.Focus();
            update_panel_top.Update();
            update_panel_main.Update();
        }
        else
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }

    /// <summary>
    /// Reads the single notice message row for this year and building; Rows[0] expects that row to
    /// exist.
    /// </summary>
    protected void LoadFeeNoticeMessage()
    {
        string sysInfoFeeNoticeMsgTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");
        DataTable msgTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT FeeNoticeMessage FROM " + sysInfoFeeNoticeMsgTableName + ";");
        txt_notice_message.Text = msgTable.Rows[0]["FeeNoticeMessage"].ToString();
    }

    /// <summary>
    /// Saves the edited notice text, trimmed and cleaned, or NULL when empty. It inserts a row when
    /// the table is empty and otherwise updates every row. It then prints the fee notice for the
    /// current student and reloads the header, the ledger and the message.
    /// </summary>
    protected void btn_ok_print_notice_Click(object sender, EventArgs e)
    {
        string sysInfoFeeNoticeMsgTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");
        string updateFeeNoticeMessage = txt_notice_message.Text;
        updateFeeNoticeMessage = updateFeeNoticeMessage.Trim();
        if (updateFeeNoticeMessage != "")
        {
            updateFeeNoticeMessage = GalmeNia.Common_thread_safe.StringCleaner(updateFeeNoticeMessage);
            updateFeeNoticeMessage = "'" + updateFeeNoticeMessage + "'";
        }
        else
            updateFeeNoticeMessage = "NULL";

        DataTable feeNoticeMessageTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT FeeNoticeMessage FROM " + sysInfoFeeNoticeMsgTableName + ";");
        string commandText = "";
        if (feeNoticeMessageTable.Rows.Count == 0)
        {
            commandText = "INSERT INTO " + sysInfoFeeNoticeMsgTableName + " VALUES (" + updateFeeNoticeMessage + ");";
        }
        else
        {
            commandText = "UPDATE " + sysInfoFeeNoticeMsgTableName + " SET FeeNoticeMessage = " + updateFeeNoticeMessage + ";";
        }
        if (commandText != "")
            TelmeLio.DataAccess.RunNonQueryTransaction(commandText);

        // print the fee notice
        fee_invoices_print work = new fee_invoices_print();
        // Prints the notice for the student, identified by reference number.
        work.Do_One_Stu_fee_invoice_print(pStuRefNum);
        // update the data
        LoadStudentInfo(pStuID);
        LoadStudentFeeTransactionsAll(true);
        LoadFeeNoticeMessage();
         
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the previous student in the full list for the current grade filter, wrapping from
    /// the first to the last. The current student is found by StuRefNum; if it is not in the list,
    /// the index stays 0 and the last student is chosen. e.g. with five students and the current
    /// one at index 0, the student at index 4 is picked.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable studentList = LoadStudents("", "", ddl_grades.SelectedValue); // Load All Students Of That Grade For This Building
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int endRecNum = studentList.Rows.Count - 1;
        int prevRecNum = 0;
        String tempID = "";
        for (int i = 0; i < studentList.Rows.Count; i++)
        {
            tempID = studentList.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempID)
            {
                prevRecNum = i;
                break;
            }
        }
        String prevStuRefNum = "";
        String prevStuID = "";
        if (prevRecNum == 0)
        {
            prevStuRefNum = studentList.Rows[endRecNum]["StuRefNum"].ToString();
            prevStuID = studentList.Rows[endRecNum]["StudentID"].ToString();
        }
        else
        {
            prevStuRefNum = studentList.Rows[prevRecNum - 1]["StuRefNum"].ToString();
            prevStuID = studentList.Rows[prevRecNum - 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = prevStuID;
        Session["studentID"] = prevStuID;

        // LoadStudentInfo below sets this again from the loaded row.
        pStuRefNum = prevStuRefNum;	        // Which "Text" picked here is important

        LoadStudentInfo(prevStuID);
        LoadContactStudents();
        LoadStudentOrganzationContacts();
        LoadStudentCourses();
        LoadCourseFees();
        LoadStudentFeeTransactionsAll(true);
        LoadStudentFeeTransactionsFeesOnly();
        LoadPriorFeeTransactions();
        ResetPopups();

        wc_students.Focus();
    }

    /// <summary>
    /// Mirror of the previous button: moves to the next student, wrapping from the last to the
    /// first. A student not found leaves the index at 0, so the second student is picked when there
    /// is one.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable studentList = LoadStudents("", "", ddl_grades.SelectedValue); // Load All Students Of That Grade For This Building
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int endRecNum = studentList.Rows.Count - 1;
        int nextRecNum = 0;
        String tempID = "";
        for (int i = 0; i < studentList.Rows.Count; i++)
        {
            tempID = studentList.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempID)
            {
                nextRecNum = i;
                break;
            }
        }
        String nextStuRefNum = "";
        String nextStuID = "";
        if (nextRecNum == endRecNum)
        {
            nextStuRefNum = studentList.Rows[0]["StuRefNum"].ToString();
            nextStuID = studentList.Rows[0]["StudentID"].ToString();
        }
        else
        {
            nextStuRefNum = studentList.Rows[nextRecNum + 1]["StuRefNum"].ToString();
            nextStuID = studentList.Rows[nextRecNum + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = nextStuID;
        Session["studentID"] = nextStuID;

        pStuRefNum = nextStuRefNum;	        // Which "Text" picked here is important

        LoadStudentInfo(nextStuID);
        LoadContactStudents();
        LoadStudentOrganzationContacts();
        LoadStudentCourses();
        LoadCourseFees();
        LoadStudentFeeTransactionsAll(true);
        LoadStudentFeeTransactionsFeesOnly();
        ResetPopups();
        LoadPriorFeeTransactions();

        wc_students.Focus();
    }

    /// <summary>
    /// Stores the suggested payment in cents, e.g. 12.50 becomes 1250. It updates the student's
    /// StudentFees row, or inserts one holding the student and the amount when none exists.
    /// </summary>
    protected void btn_save_suggested_Click(object sender, EventArgs e)
    {

        string studentFeesTableName = SqlTableDefinitions.GetAYearTablename("StudentFees");
        Int64 feesAmount = Convert.ToInt64(Convert.ToDouble(txt_suggested_payment.Text) * 100);    //change to cents, no dollar signs or commas
        DataTable feePaymentTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * FROM " + studentFeesTableName + " WHERE StuRefNum = " + pStuRefNum + ";");
        string commandText = "";
        if (feePaymentTable.Rows.Count > 0)
        {
            commandText = "UPDATE " + studentFeesTableName + " SET SuggestedPayment = " + feesAmount.ToString() 
                + " WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            commandText = "INSERT INTO " + studentFeesTableName + " VALUES (" + pStuRefNum 
                + ", " + feesAmount.ToString() + ");";
        }
        if (commandText != "")
            TelmeLio.DataAccess.RunNonQueryTransaction(commandText);

        LoadStudentInfo(pStuID);

        wc_students.Focus();
        update_panel_top.Update();
    }

    /// <summary>
    /// Shows the student's ledger from each earlier school year, starting at 2009 and stopping
    /// before the session year, as one UNION over every year whose transaction table exists. Each
    /// year's rows are tagged with a Year column, so fee and charge lookups match on year as well
    /// as ID. Amounts are converted to dollars, but no running balance is kept.
    /// </summary>
    protected void LoadPriorFeeTransactions()
    {
        int startYear = 2009;
        string sqlInfo = "";
        short endYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // At or before the first year there is nothing to show, so the panel is refreshed without
        // binding the grid.
        if (endYear <= startYear)
        {
            update_panel_priors.Update();
            return;
        }
        for (int i = startYear; i < endYear; i++)
        {
            // Two-digit start and end years, e.g. i = 2015 gives "1516" and i = 2099 gives "9900".
            string yearConcat = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
            string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearConcat);
            SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearConcat);
            string transactionTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearConcat);
            string feeTransactionTypesTableName = "static_feetransactiontypes";
            string feePaymentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", yearConcat);

            if (!SqlGenericFunctions.TableExists(transactionTableName))     // Previous years may not have Student Fees
                continue;

            // UNION is placed before every year's block except the first one added.
            if (i > startYear && sqlInfo.Length > 0)
                sqlInfo = sqlInfo + " UNION ";
            sqlInfo = sqlInfo + "SELECT t.AutoSequenceID , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
                + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
                + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
                + "CAST(t.Amount AS Decimal) AS Amount , "
                + "t.TransactionType , "
                + "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , "
                + "s.DbBuildingNumber , "
                + "x.FeeTransactionTypeDescription AS TransactionTypeDescription , "
                + "SPACE(24) AS Charge , "
                + "(CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , "
                + "t.CheckNumber , "
                + "t.Username , "
                + "t.Comment , "
                + "t.CourseNum , "
                + "'' AS CourseName , "
                + "DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , "
                + "DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , "
                + "0 AS ChargeID , "
                + yearConcat + " AS Year "
                + "FROM " + transactionTableName + " t "
                + "JOIN " + studentTableName + " s ON t.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + feeTransactionTypesTableName + " x ON x.FeeTransactionType = t.TransactionType "
                + "WHERE t.StuRefNum = " + pStuRefNum + " AND t.IsBeenDeleted = 0 "
                + "UNION "
                + "SELECT t.AutoSequenceID , "
                + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
                + "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , "
                + "DATE(t.TransactionDate) AS TransactionDateOrderBy , "
                + "CAST(sfp.PaymentAmount AS Decimal) AS Amount , "
                + "t.TransactionType , "
                + "'' AS StudentName , "
                + "'' AS DbBuildingNumber , "
                + "'' AS TransactionTypeDescription , "
                + "SPACE(24) AS Charge , "
                + "'Z' AS FeeStatus , "
                + "t.CheckNumber , "
                + "t.Username , "
                + "'' AS Comment , "
                + "'' AS CourseNum , "
                + "'' AS CourseName , "
                + "'' AS FeeDueDate , "
                + "'' AS UpdateDate , "
                + "sfp.ChargeID , "
                + yearConcat + " AS Year "
                + "FROM " + transactionTableName + " t "
                + "JOIN " + feePaymentTableName + " sfp "
                + "ON t.AutoSequenceID = sfp.PaymentID "
                + "WHERE t.StuRefNum = " + pStuRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ";
            // ORDER BY, newest first, is appended only on the pass for the year just before the
            // session year. If that year's table does not exist, the pass is skipped and no ORDER
            // BY is added.
            if ((i == endYear - 1) && sqlInfo.Length > 0)
                sqlInfo = sqlInfo + "ORDER BY TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, Amount DESC;";
        }
        DataTable studentOrContactMergedRows = new DataTable();
        if (sqlInfo.Length > 0)
        {
            studentOrContactMergedRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlInfo);

            // change Descriptions and Amounts
            DataTable transactionTypeTable = new DataTable();
            // Collects fee names from each year into one table through Merge, each row tagged with
            // its year.
            for (int i = startYear; i < endYear; i++)
            {
                string yearConcat = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                string feesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", yearConcat);
                string transactionTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearConcat);

                if (SqlGenericFunctions.TableExists(transactionTableName))     // Previous years may not have Student Fees
                {
                    DataTable transactionTypeTableYear = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT t.AutoSequenceID , "
                        + "t.TransactionDate , "
                        + "t.TransactionType , "
                        + "t.TransactionType  AS FeeID , "
                        + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
                        + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
                        + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
                            + "ELSE f.FeeName END) AS FeeName , "
                        + "" + yearConcat + " AS Year "
                        + "FROM " + transactionTableName + " t "
                        + "LEFT JOIN " + feesTableName + " f ON t.TransactionType = f.FeeID "
                        + "WHERE t.TransactionType >= 499 AND t.StuRefNum = " + pStuRefNum + ";");
                    transactionTypeTable.Merge(transactionTypeTableYear);
                }
            } // End of for loop

            for (int i = 0; i < studentOrContactMergedRows.Rows.Count; i++)
            {
                int transactionID = Convert.ToInt32(studentOrContactMergedRows.Rows[i]["AutoSequenceID"]);  // for the transaction table, this is the AutoSequenceID 
                // Still in cents at this point; it is converted to dollars at the end of the loop.
                int amount = Convert.ToInt32(studentOrContactMergedRows.Rows[i]["Amount"]);
                string thisTransactionDate = studentOrContactMergedRows.Rows[i]["TransactionDate"].ToString();
                int paymentChargeID = Convert.ToInt32(studentOrContactMergedRows.Rows[i]["ChargeID"]);  // for the payment table, this is the ChargeID
                string feeStatus = studentOrContactMergedRows.Rows[i]["FeeStatus"].ToString();
                int year = Convert.ToInt32(studentOrContactMergedRows.Rows[i]["Year"]);

                // Retrieving Course Name
                string courseDescription = studentOrContactMergedRows.Rows[i]["CourseNum"].ToString();
                string bldgNum = studentOrContactMergedRows.Rows[i]["DbBuildingNumber"].ToString();
                // Each course number is looked up, row by row, in the course table of that row's
                // building and year.
                if (courseDescription != "")
                {
                    string temp_courseTableName = bldgNum.PadLeft(3, '0') + "_"
                        + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Courses", year.ToString());
                    DataTable tt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT CourseName FROM " + temp_courseTableName + " WHERE CourseNum = " + courseDescription + ";");
                    if (tt.Rows.Count > 0)
                        studentOrContactMergedRows.Rows[i]["CourseName"] = tt.Rows[0]["CourseName"].ToString();
                }

                // replace the transaction number with the appropriate fee description
                DataRow[] chargeRow = transactionTypeTable.Select("AutoSequenceID = " + transactionID + " AND Year = " + year);
                if (chargeRow.Length != 0)
                    studentOrContactMergedRows.Rows[i]["Charge"] = chargeRow[0]["FeeName"].ToString();

                // replace paymentchargeid with the its fee description
                string chargeDescriptionPayment = "";
                if (paymentChargeID > 0)
                {
                    // The year must match as well, because an allocation's ChargeID refers to a
                    // charge in the same year's table.
                    DataRow[] feeChargeRow = transactionTypeTable.Select("AutoSequenceID = " + paymentChargeID + " AND Year = " + year);
                    if (feeChargeRow.Length != 0)
                        chargeDescriptionPayment = feeChargeRow[0]["FeeName"].ToString();
                }

                // set the description of a Payment (checkNumber is always null for Payments)
                int status = Convert.ToInt32(studentOrContactMergedRows.Rows[i]["TransactionType"]);
                string chkNumber = studentOrContactMergedRows.Rows[i]["CheckNumber"].ToString();

                // Same labelling rules as the current-year ledger. The deleted flag is passed as
                // false, because deleted rows were filtered out in SQL.
                if (status == 0 || status == 21 || status == 22 || status == 23)
                {
                    studentOrContactMergedRows.Rows[i]["TransactionTypeDescription"]
                        = GardeNix.Fees.BuildDepositLabel(false, status, (amount < 0), feeStatus, chkNumber, chargeDescriptionPayment, false);
                }
                else if (status >= 500)
                    studentOrContactMergedRows.Rows[i]["TransactionTypeDescription"] = ((amount <= 0) ? "Charge" : "Payment");

                // make amount a decimal
                Double dbl = Math.Round(Convert.ToDouble(amount) / 100, 2, MidpointRounding.AwayFromZero);
                studentOrContactMergedRows.Rows[i]["Amount"] = dbl;

            } // End of for loop

        }

        gv_priors.DataSource = studentOrContactMergedRows;
        gv_priors.DataBind();
        update_panel_priors.Update();
    }

    /// <summary>
    /// Colours negative amounts red and blanks the first two cells of allocation rows.
    /// </summary>
    protected void gv_priors_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblAmount = e.Row.FindControl("lbl_amount") as Label;
            String amount = lblAmount.Text;
            String feeStatus = ((TextBox)e.Row.FindControl("txt_fee_status")).Text;
            if (amount.Contains("-"))
            {
                lblAmount.ForeColor = System.Drawing.Color.Red;
            }
            if (feeStatus == "Z")
            {
                e.Row.Cells[0].Text = "";
                e.Row.Cells[1].Text = "";
            }
        }
    }

    /// <summary>
    /// Gives the All Active and All Inactive entries their own background colours and every other
    /// entry white, then colours the dropdown itself after the given text. Item attributes are not
    /// kept in ViewState, so the callers apply this again after each action that changes the
    /// student or the filter.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach(ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case "All Active":
                item.Attributes.Add("style", "background-color:#00FFFF");
                break;
                case "All Inactive":
                item.Attributes.Add("style", "background-color:#FF6347");
                break;
                default:
                item.Attributes.Add("style", "background-color:#FFFFFF");
                break;
            }            
        }

        switch (grade)
        {
            case "All Active":
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
            break;
            case "All Inactive":
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
            break;
            default:
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            break;
        }
    }

    /// <summary>
    /// Loads the online payment user control, sets its student reference and the Student payment
    /// type, and adds it to PaymentPlaceHolder. It needs pStuRefNum, which LoadStudentInfo sets
    /// earlier in Page_Load.
    /// </summary>
    public void LoadOnlinePaymentDialog()
    {
        Control myControl = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        HiddenField hdn_StuRefNum = (HiddenField)myControl.FindControl("hdn_StuRefNum");
        hdn_StuRefNum.Value = pStuRefNum;
        HiddenField hdn_PaymentType = (HiddenField)myControl.FindControl("hdn_PaymentType");
        hdn_PaymentType.Value = ((int)OnlinePayments.ZENRETIXPayments.PaymentTypes.Student).ToString();

        PaymentPlaceHolder.Controls.Add(myControl);
    }

    /// <summary>
    /// Attaches the client validator for the online payment dialog and defaults it to overall
    /// balance: B in the radio list and O in the hidden field. When the settings allow fee items
    /// only, the first radio item is disabled and F is selected.
    /// </summary>
    protected void ResetOnlinePopups()
    {
        //reset the deposit popup
        String txt_student_payment_amount_mkr = txt_student_payment_amount.ClientID.ToString();
        String lbox_student_fees_mkr = lbox_student_fees.ClientID.ToString();
        String rbl_student_payment_type_mkr = rbl_student_payment_type.ClientID.ToString();
        String hdn_student_payment_total_mkr = hdn_student_PaymentTotal.ClientID.ToString();

        btn_ok_student_payment.Attributes.Add("onclick", "return ValidateOnlinePayment('" + txt_student_payment_amount_mkr + "', '" + rbl_student_payment_type_mkr + "', '" + lbox_student_fees_mkr + "', '" + hdn_student_payment_total_mkr + "');");

        // default the student deposit type to Overall Balance
        hdn_student_payment_type.Value = "O";
        rbl_student_payment_type.SelectedValue = "B";

        OnlinePayments.ZENRETIXPayments.PaymentSettings thisSettings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), (int)OnlinePayments.ZENRETIXPayments.PaymentTypes.Student);
        if (Convert.ToBoolean(thisSettings.IsFeeItemsOnly))
        {
            // disable the overall balance option
            rbl_student_payment_type.Items[0].Enabled = false;
            // select the fees items option
            rbl_student_payment_type.SelectedValue = "F";
        }
    }

    /// <summary>
    /// Starts an online payment. It rebuilds the payment user control with the year, the payment
    /// type, the student reference, the chosen fee payment type and the page to return to. A
    /// startup script then opens it in the browser after a 500 ms delay. Family name and family
    /// reference are left empty for student payments.
    /// </summary>
    protected void btn_ok_student_payment_Click(object sender, EventArgs e)
    {
        // Clear the control placeholder
        PaymentPlaceHolder.Controls.Clear();

        string name = "";

        Control myControl;
        myControl = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
        string yearString = HttpContext.Current.Session["currentSQLYear"].ToString();
        HiddenField hdn_YearXXYY = (HiddenField)myControl.FindControl("hdn_YearXXYY");
        hdn_YearXXYY.Value = yearString;
        HiddenField hdn_FamilyName = (HiddenField)myControl.FindControl("hdn_FamilyName");
        hdn_FamilyName.Value = name;
        HiddenField hdn_FamRefNum = (HiddenField)myControl.FindControl("hdn_FamRefNum");
        hdn_FamRefNum.Value = "";
        HiddenField hdn_PaymentType = (HiddenField)myControl.FindControl("hdn_PaymentType");
        hdn_PaymentType.Value = ((int)OnlinePayments.ZENRETIXPayments.PaymentTypes.Student).ToString();
        HiddenField hdn_StuRefNum = (HiddenField)myControl.FindControl("hdn_StuRefNum");
        hdn_StuRefNum.Value = pStuRefNum;
        HiddenField hdn_Fee_Payment_type = (HiddenField)myControl.FindControl("hdn_Fee_Payment_type");
        hdn_Fee_Payment_type.Value = rbl_student_payment_type.SelectedValue;
        // set which page to redirect back to upon completion of the deposit
        HiddenField hdn_CallingPage = (HiddenField)myControl.FindControl("hdn_CallingPage");
        hdn_CallingPage.Value = "student_fee_data.aspx";

        PaymentPlaceHolder.Controls.Add(myControl);

        // Toward fees: the selected fees go to the control as URL-encoded JSON, and the deposit is
        // fixed at the total the client placed in hdn_student_PaymentTotal. Otherwise the amount
        // from the page's amount box is used. In both cases the control's amount box is disabled.
        if (rbl_student_payment_type.SelectedValue == "F" && lbox_student_fees.Items.Count > 0)
        {
            // the user wants to make a deposit towards fees, not the overall balance
            string strFeeJSON = HttpUtility.UrlEncode(BuildStudentFeeJSON(pStuRefNum));
            // save the data to the hidden fields of the control
            HiddenField hdn_FeeItems = (HiddenField)myControl.FindControl("hdn_FeeItems");
            hdn_FeeItems.Value = strFeeJSON;
            Telerik.Web.UI.RadNumericTextBox txt_DepositAmount = (Telerik.Web.UI.RadNumericTextBox)myControl.FindControl("txt_DepositAmount");
            txt_DepositAmount.Value = Convert.ToDouble(hdn_student_PaymentTotal.Value);
            txt_DepositAmount.Enabled = false;
        }
        else
        {
            Telerik.Web.UI.RadNumericTextBox txt_DepositAmount = (Telerik.Web.UI.RadNumericTextBox)myControl.FindControl("txt_DepositAmount");
            txt_DepositAmount.Value = Convert.ToDouble(txt_student_payment_amount.Value);
            txt_DepositAmount.Enabled = false;
        }

        // Reloads the open fee list and resets the online dialog once the control has been set up.
        LoadStudentFeeTransactionsFeesOnly();
        ResetOnlinePopups();

        update_panel_Payment.Update();
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowStudentChange", "<script language='javascript'>LoadingShowDiv();setTimeout(function() {setupPaymentPage(); ShowDeposit(); LoadingHideDiv();}, 500);</script>");
    }

    /// <summary>
    /// Returns the student's selected open fees as a JSON array, each with charge id, fee name and
    /// full charged amount in positive cents, e.g. a charge stored as -2500 gives amount "2500".
    /// Only charges found in this year's student ledger are included. The result is an empty array
    /// when the fee option is not chosen or the list is empty.
    /// </summary>
    protected string BuildStudentFeeJSON(string stuRefNum)
    {
        // load the student fee and payment tables for the year
        string StudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string studentTransactionTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string feesTableName = SqlTableDefinitions.GetAYearTablename("Fees");
        string studentPaymentTableName = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");

        // Read from the page's amount box in dollars and converted to cents.
        int paymentAmount = Convert.ToInt32(Convert.ToDouble(txt_student_payment_amount.Text) * 100);    //change to cents, no dollar signs or commas

        OnlinePayments.ZENRETIXPayments.SelectedFeesObject newSelectedFee;
        List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject> SelectedFeeList = new List<OnlinePayments.ZENRETIXPayments.SelectedFeesObject>();
        int currentFeeSequenceID = 0;
        // if fees are select, we need to collect the selected fee charges from the list box
        if (rbl_student_payment_type.SelectedValue == "F" && lbox_student_fees.Items.Count > 0)
        {
            // get the list of fees that are currently charged and what they are charged for from the student transaction table
            DataTable feeTransactionRows = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , "
                + "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , "
                + "(CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' "
                + "WHEN t.TransactionType = 500 THEN 'MISC FEE' "
                + "WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' "
                + "ELSE f.FeeName END) AS FeeName , "
                + "t.Amount "
                + "FROM " + studentTransactionTableName + " t "
                + "LEFT JOIN " + feesTableName + " f ON f.FeeID = t.TransactionType "
                + "WHERE t.StuRefNum = " + stuRefNum + " "
                + "AND t.IsBeenDeleted = 0 AND t.TransactionType >= 499;");
            // get the totals from the student_payments table to subtract from the transactions table amounts
            DataTable feeTransactionPayments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal FROM " + studentTransactionTableName + " t "
                + "JOIN " + studentPaymentTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID "
                + "WHERE t.StuRefNum = " + stuRefNum + " "
                + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;");

            // Walks the list box in its display order and takes only the selected items.
            for (int i = 0; i < lbox_student_fees.Items.Count; i++)
            {
                if (lbox_student_fees.Items[i].Selected) // if the item is selected:
                {
                    currentFeeSequenceID = Convert.ToInt32(lbox_student_fees.Items[i].Value);
                    DataRow[] chargeRow = feeTransactionRows.Select("AutoSequenceID = " + currentFeeSequenceID.ToString());
                    int amountOfPayment = 0;
                    if (chargeRow.Length != 0)
                    {
                        int originalTransactionAmount = Convert.ToInt32(chargeRow[0]["Amount"]) * -1;     //change to cents, no dollar signs or commas, remove background red of negative numbers
                        int paymentsTowardCharge = 0;

                        newSelectedFee = new OnlinePayments.ZENRETIXPayments.SelectedFeesObject();
                        newSelectedFee.charge_id = currentFeeSequenceID.ToString();
                        newSelectedFee.feeName = chargeRow[0]["FeeName"].ToString();
                        newSelectedFee.amount = originalTransactionAmount.ToString();
                        SelectedFeeList.Add(newSelectedFee);

                        // get the totals of all payments made to each line item
                        DataRow[] paymentRow = feeTransactionPayments.Select("ChargeID = " + currentFeeSequenceID.ToString());
                        if (paymentRow.Length != 0)
                            paymentsTowardCharge = Convert.ToInt32(paymentRow[0]["PaymentAmountTotal"]);
                        // subtract the totals from the original amount
                        int difference = originalTransactionAmount - paymentsTowardCharge;
                        if (difference > paymentAmount)
                            amountOfPayment = paymentAmount;
                        else
                            amountOfPayment = difference;

                        paymentAmount = paymentAmount - amountOfPayment;
                    }
                }
            }
        }
        // Serialized with Json.NET; the caller URL-encodes the result before storing it in a
        // hidden field.
        return JsonConvert.SerializeObject(SelectedFeeList);
    }

    /// <summary>
    /// Sends the staff-written email to the student's contacts. Reply-to addresses come from a
    /// comma list, keeping only valid ones, and the sender comes from admin settings. Recipients
    /// are taken from all eight email columns of contacts linked by record type 8, or by record
    /// type 1 when none exist. It sends only when at least one recipient was found, appends the
    /// user's office signature, reports the outcome in an alert and writes an HTML summary to the
    /// communication log.
    /// </summary>
    protected void btn_Send_Email_Click(object sender, EventArgs e)
    {
        System.Net.Mail.MailMessage mailMsg = new System.Net.Mail.MailMessage();
        // e.g. a session year N gives "N-(N+1)".
        string schoolYear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        bool isHTMLMessage = true;  // Yes. Allow HTML
        string subj = txt_subject.Text;
        string emailBodyText = rad_editor_email_body.Content;
        string bldEdName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string bldEdNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        string arrReplyTos = (txt_reply_to.Text).Trim();
        if (arrReplyTos != "")
        {
            string[] arr_uReplyTo = arrReplyTos.Split(new char[] { ',' });
            for (int i = 0; i < arr_uReplyTo.Length; i++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(arr_uReplyTo[i].Trim()))
                    mailMsg.ReplyToList.Add(arr_uReplyTo[i].Trim());
            }
        }
        string arrFroms = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        // An invalid sender address leaves From unset.
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(arrFroms))
            mailMsg.From = new System.Net.Mail.MailAddress(arrFroms, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(bldEdNumber)));


        string arrTos = "";
        string contactDatabaseName = "Contacts";
        string stuContactRef = "StuContactRef";
        DataTable contactEmails = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.FamRefNum , c.LastName , c.FirstName , "
            + "Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , "
            + "Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 "
            + "FROM " + contactDatabaseName + " c "
            + "JOIN " + stuContactRef + " scr "
            + "ON c.FamRefNum = scr.FamRefNum "
            + "WHERE scr.RecordType = 8 "
            + "AND scr.StuRefNum = " + pStuRefNum + ";");

        // Only when no record type 8 contact exists is the record type 1 query run, replacing the
        // empty result.
        if (contactEmails.Rows.Count == 0)  // No primary contact. Find the one that pays. Use REcordType 1
        {
            contactEmails = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT c.FamRefNum , c.LastName , c.FirstName , "
                + "Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , "
                + "Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 "
                + "FROM " + contactDatabaseName + " c "
                + "JOIN " + stuContactRef + " scr "
                + "ON c.FamRefNum = scr.FamRefNum "
                + "WHERE scr.RecordType = 1 "
                + "AND scr.StuRefNum = " + pStuRefNum + ";");
        }

        for (int i = 0; i < contactEmails.Rows.Count; i++)
        {
            string[] arrEmailAddresses = new[] { contactEmails.Rows[i]["ContactEmail1"].ToString(), contactEmails.Rows[i]["ContactEmail2"].ToString(), contactEmails.Rows[i]["ContactEmail3"].ToString(), contactEmails.Rows[i]["ContactEmail4"].ToString(), contactEmails.Rows[i]["ContactEmail5"].ToString(), contactEmails.Rows[i]["ContactEmail6"].ToString(), contactEmails.Rows[i]["ContactEmail7"].ToString(), contactEmails.Rows[i]["ContactEmail8"].ToString() };

            // Eight address columns per contact, at indexes 0 to 7. Each valid address is added
            // both to the message and to the comma list used in the log.
            for (int j = 0; j <= 7; j++)
            {
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(arrEmailAddresses[j].Trim()))
                {
                    mailMsg.To.Add(arrEmailAddresses[j].Trim());
                    arrTos = arrTos + arrEmailAddresses[j].Trim() + ",";
                }
            }
        }

        // Nothing is sent or logged when no valid recipient was found.
        if (mailMsg.To.Count > 0 || mailMsg.CC.Count > 0)
        {
            int inCurrentUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string emailSignatureOffice = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(inCurrentUserID, conn);
            string emailBodyTextFinal = emailBodyText + "<br><br>" + emailSignatureOffice;
            mailMsg.Subject = subj;
            mailMsg.Body = emailBodyTextFinal;
            mailMsg.IsBodyHtml = isHTMLMessage;
            mailMsg.Priority = System.Net.Mail.MailPriority.Normal;

            string errString = "";
            string returnLogMsg = "";
            if (! PrireTia.Common.SendEmail(mailMsg, ref errString))
            {
                // SendEmail reports failure through its return value and fills errString, which is
                // shown in the alert and written to the log.
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + errString + "'); </script>", false);
                returnLogMsg = "Email Error:  " + errString;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                returnLogMsg = "Email Success";
            }

            // The log entry records the school year, the building, the sending user, the
            // addresses, the subject, the final body and the send status as an HTML table.
            string emailString = "<table><tr><td><b>" + schoolYear + " " + bldEdName + "(" + bldEdNumber + ") Tuition/Fees Email sent by user: </b>" + userName + ". </td></tr>"
                        + "<tr><td><b>From:  </b>" + arrFroms + "</td></tr>"
                        + "<tr><td><b>Reply To Address:  </b>" + arrFroms + "</td></tr>"
                        + "<tr><td><b>Subject:  </b>" + subj + "</td></tr>"
                        + "<tr><td><b>To:  </b>" + arrTos + "</td></tr>"
                        + "<tr><td><b>Body:  </b>" + emailBodyTextFinal + "</td></tr>"
                        + "<tr><td><b>Status:  </b>" + returnLogMsg + "</td></tr></table>";
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)TelmeLio.ExternalCommunicationDetailLog.SCHOOL_NAME_SQL, bldEdNumber, schoolYear, emailString, (short)TelmeLio.ExternalCommunicationDetailLog.EMAIL_STAFF_INTERACTION_TYPE, userName);
        }

    }
}
