/*
 * Shows one student's lunch account: the student's details, current balance, meal pricing group
 * and a transaction history with a running balance. On the first request, if the session allows
 * lunch access, the student reference number is taken from the session's student table and kept in
 * ViewState; LoadLunchInfo then fills the pricing group and SetPageForStudent fills the rest.
 * SetPageForStudent is the shared refresher: it reads the header row and balance through
 * LoadLunchStudent, binds the grid from LoadStudentLunchTransactions and updates the update panel,
 * and the grid command and dropdown events call it again. Every query keys off str_StuRefNum, so
 * it must be set before any loader runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using BririVio;
using ZENRETIXGeneralInformation;
using ObveRel;
using ZENRETIXTransportation;
using SelroTro;
using System.Web.Services;
using PrireTia;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class online_student_lunch : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the student survives postbacks; when unset, callers get an empty
    /// string.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            // Load from ViewState, null is returned if not defined
            string st = (string)ViewState["str_StuRefNum"];
            if (st != null)
                return st;
            // Otherwise return the default value
            return string.Empty;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }

    }

    /// <summary>
    /// Holds the session student table in ViewState; only the first row's StuRefNum is read on this
    /// page.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable dt = (DataTable)ViewState["OnlineStudentDT"];
            if (dt != null)
                return dt;
            // Otherwise return null
            return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }

    }

    /// <summary>
    /// The getter unboxes straight from ViewState, so it must not be read before Page_Load has
    /// stored a value on the first request.
    /// </summary>
    public Int16 school_year_as_of_fall
    {
        get { return (Int16)ViewState["school_year_as_of_fall"]; }
        set { ViewState["school_year_as_of_fall"] = value; }
    }

    // StuRefNum as a number, so it is safe to place in SQL text
    private string StuRefNumSql
    {
        // Convert.ToInt64 throws on an empty or non-numeric value, so no query can be built until
        // str_StuRefNum holds a number; for example "00123" becomes "123".
        get { return Convert.ToInt64(str_StuRefNum).ToString(); }
    }

    /// <summary>
    /// The master page can only be chosen in PreInit, before the control tree is built from it.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";

        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Work is done only on the first request; postbacks rebuild the page from the
        // ViewState-backed properties instead.
        if (!Page.IsPostBack)
        {
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // A missing session flag converts to false, so the no-access placeholder is shown.
            if (Convert.ToBoolean(Session["IsStudentLunchCheck"]))
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                // Expects the session table to hold at least one row; row 0 identifies the student
                // for every later query.
                str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                //populate lunch info
                LoadLunchInfo();

                //populate data fields
                SetPageForStudent();
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
    }

    #region METHODS
    /// <summary>
    /// Returns a single row of header data for the student, with StudentBalance filled from the
    /// lunch balance lookup rather than from the query.
    /// </summary>
    protected DataTable LoadLunchStudent()
    {
        // return relevant info as datatable - StudentID, StuRefNum, FamRefNum, StudentBalance
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");

        // Unlike the other tables, the contact table name is not resolved per year.
        string studentContactTableName = "StuContactRef";

        // The LEFT JOIN keeps the student when no contact row of record type 7 exists, and IFNULL
        // then gives FamRefNum 0, which SetPageForStudent uses to decide whether to show the
        // balance. StudentBalance starts as a 0.00 placeholder column so it can be overwritten
        // below.
        string strSelect = @"	SELECT 
                                    DISTINCT 
                                    s.StudentID,
                                    s.StuRefNum,
                                    CONCAT(s.FirstName, ' ', s.LastName) AS FullName,
                                    s.Grade,
                                    DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth,
                                    IFNULL(scr.FamRefNum, 0) AS FamRefNum,
                                    CAST(0.00 as decimal(10,2)) as StudentBalance
                                FROM " + studentTableName + @" s
                                LEFT JOIN " + studentContactTableName + @" scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7
                                WHERE s.StuRefNum = " + StuRefNumSql + @"
                                GROUP BY s.StuRefNum;";

        DataTable myDt = (TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSelect));


        // The session's current SQL year is passed to the balance lookup along with the student.
        string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // The connection is created here and handed to the balance lookup; this method neither
        // opens nor closes it.
        MySqlConnection mysql_con = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        DataTable myBalance = SelroTro.Lunch.GetStudentLunchBalance(str_StuRefNum, sqlYear, mysql_con);

        // Copies the lookup's Balance into the placeholder column; both tables are expected to
        // have a row at index 0.
        myDt.Rows[0]["StudentBalance"] = myBalance.Rows[0]["Balance"];

        return myDt;
    }

    /// <summary>
    /// Works out the student's meal pricing group and stores it in hdn_price_group_id.
    /// </summary>
    protected void LoadLunchInfo()
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string mealPricingTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
        string kindergartenTableName = "static_kindergartengroups";
        // The inner JOIN to the kindergarten group table means a student whose KindergartenGroup
        // has no match returns no row, and the hidden field is left untouched. Grade-0 students
        // are ranked by their kindergarten group's grade value and all others by their grade.
        string strSelect = @"	SELECT 
				DISTINCT 
                    s.StudentID,
                    s.Grade,
                    CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,
                    (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue 
				FROM " + studentTableName + @" s
                    JOIN " + kindergartenTableName + @" xk ON xk.KindergartenGroupType = s.KindergartenGroup
				WHERE s.StuRefNum = " + StuRefNumSql + @"
				GROUP BY StuRefNum;";

        DataTable myObj = (TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSelect));

        if (myObj.Rows.Count > 0)
        {
            string grade = myObj.Rows[0]["Grade"].ToString();
            string kindergartenGroupGradeValue = myObj.Rows[0]["KindergartenGroupGradeValue"].ToString();

            // Grade 98 takes its value from the KindergartenGroup column and skips the grade-range
            // lookup.
            if (grade == "98")
            {
                //grade internally - Adult, but decided to just change the grade to KindergartenGroup
                hdn_price_group_id.Value = myObj.Rows[0]["KindergartenGroup"].ToString();
            }
            else{
                // Picks the pricing group whose grade range covers the value; a grade 3 student
                // matches a row with FromGrade <= 3 and ToGrade >= 3. Only the first matching row
                // is used, and at least one match is expected.
                strSelect = "SELECT PricingGroupID FROM " + mealPricingTableName + " WHERE FromGrade <= " + kindergartenGroupGradeValue + " AND ToGrade >= " + kindergartenGroupGradeValue + ";";

                myObj = (TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSelect));

                hdn_price_group_id.Value = myObj.Rows[0]["PricingGroupID"].ToString();
            }
        }

    }

    /// <summary>
    /// Builds the transaction history for the grid: reads the rows oldest first, labels a la carte
    /// and deposit rows, converts cents to dollars with a running balance, and returns the result
    /// sorted newest first.
    /// </summary>
    protected DataTable LoadStudentLunchTransactions()
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string mealPricingTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string studentLunchTransactionsTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string lunchTransactionTypesTable = "static_lunchtransactiontypes";

        // Deleted rows are dropped except types 21 and 22, and types 2–14 and 20 are left out.
        // HideAmount is 1 for types 100–111 and 200–211, and otherwise comes from
        // Lunch.AlaCarteIsStatusPricedSql. The ORDER BY is passed as a separate argument so rows
        // arrive in the order the running balance needs.
        DataTable mainDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT 
                                    CAST(t.StuRefNum AS SIGNED) as StuRefNum,
                                    t.AutoSequenceID,
                                    DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') as TransactionDate,
                                    DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') as TransactionDateTime,
                                    DATE(t.TransactionDate) as TransactionDateOrderBy,
                                    CAST(t.Amount as Decimal) as Amount,
                                    t.TransactionType,
                                    CONCAT(s.FirstName, ' ', s.LastName) as StudentName,
                                    (CASE 
                                        WHEN t.TransactionType IN (101, 102) THEN 'Student Breakfast' 
                                        WHEN t.TransactionType IN (107, 108) THEN 'Alt Breakfast 1'
                                        WHEN t.TransactionType IN (110, 111) THEN 'Alt Breakfast 2'					
                                        WHEN t.TransactionType IN (201, 202) THEN 'Student Lunch'
                                        WHEN t.TransactionType IN (207, 208) THEN 'Alt Lunch 1' 
                                        WHEN t.TransactionType IN (210, 211) THEN 'Alt Lunch 2' 					
                                        ELSE x.LunchTransactionTypeDescription END) AS TransactionTypeDescription,
                                    (CASE WHEN t.TransactionType in (0, 21, 22, 23, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211) 
                                        THEN t.LunchStatus ELSE '' END) as LunchStatus,
                                    t.POSLocation,
                                    t.IsPOSBeenProcessed,
                                    t.PriceGroup,
                                    t.CheckNumber,
                                    DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') as UpdateDate,
                                    t.IsBeenDeleted,
                                    0.0 as Balance,
                                    (CASE 
                                        WHEN t.TransactionType between 100 and 111 then 1
                                        WHEN t.TransactionType between 200 and 211 then 1
                                        ELSE " + Lunch.AlaCarteIsStatusPricedSql("sp") + @" END) as HideAmount
                                    FROM " + studentLunchTransactionsTableName + @" t
                                    JOIN " + studentTableName + @" s ON t.StuRefNum = s.StuRefNum
                                    LEFT JOIN " + lunchTransactionTypesTable + @" x ON x.LunchTransactionType = t.TransactionType
                                    LEFT JOIN " + mealPricingTableName + @" sp ON sp.PriceGroupID = t.PriceGroup AND ((sp.MealTimeID = 0 AND t.TransactionType = sp.AlaCarteID + 121)
                                        OR (sp.MealTimeID = 1 AND t.TransactionType = sp.AlaCarteID + 221))
                                WHERE t.StuRefNum = " + StuRefNumSql + @"
                                    AND (t.IsBeenDeleted = 0 OR t.TransactionType IN (21,22))
                                    AND (t.TransactionType IN (0,21,22,23) OR t.TransactionType NOT IN (2,3,4,5,6,7,8,9,10,11,12,13,14,20))
                                    ",
            "ORDER BY TransactionDateOrderBy ASC, t.AutoSequenceID ASC;");

        // A la carte items for mealtime 0 are matched by an offset of 121, so AlaCarteID 3 pairs
        // with type 124; type 120 is always labelled Miscellaneous.
        DataTable dtMealExtras = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT 
                                        t.AutoSequenceID, 
                                        t.TransactionDate, 
                                        t.TransactionType, 
                                        a.MealTimeID,
                                        a.AlaCarteID,
                                        CASE
                                        WHEN t.TransactionType=120 THEN 'Miscellaneous'
                                        ELSE a.ItemName
                                        END AS ItemName 
                                    FROM " + studentLunchTransactionsTableName + @" t
                                    LEFT JOIN " + mealPricingTableName + @" a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0
                                WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.StuRefNum = " + StuRefNumSql + @" AND t.IsBeenDeleted = 0;");

        // Mealtime 1 items use an offset of 221, so type 221 would also match AlaCarteID 0, but
        // the CASE names types 220–222 itself before the item name is used.
        DataTable dtAltLunchExtras = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT 
                                        t.AutoSequenceID, 
                                        t.TransactionDate, 
                                        t.TransactionType, 
                                        a.MealTimeID,
                                        a.AlaCarteID,
                                        CASE
                                        WHEN t.TransactionType=220 THEN 'Miscellaneous'
                                        WHEN t.TransactionType=221 THEN 'Student Second Lunch'
                                        WHEN t.TransactionType=222 THEN 'Program Lunch'
                                        ELSE a.ItemName
                                        END AS ItemName 
                                    FROM " + studentLunchTransactionsTableName + @" t
                                    LEFT JOIN " + mealPricingTableName + @" a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1
                                WHERE t.TransactionType >= 220 AND t.StuRefNum = " + StuRefNumSql + @" AND t.IsBeenDeleted = 0;");

        // Clone copies only the schema. The column changes must happen before ImportRow, because a
        // column's DataType cannot be changed once it holds data; Amount must also accept DBNull
        // for hidden amounts.
        DataTable dtClonedTable = mainDt.Clone();

        dtClonedTable.Columns["IsBeenDeleted"].DataType = typeof(bool);
        dtClonedTable.Columns["Amount"].AllowDBNull = true;

        foreach (DataRow dr in mainDt.Rows)
        {
            dtClonedTable.ImportRow(dr);
        }

        //setup variables for balance calculation
        int balance = 0;

        for (int i = 0; i < dtClonedTable.Rows.Count; i++)
            {
            #region balance_calculations
            int transactionAutoSequenceId = Convert.ToInt32(dtClonedTable.Rows[i]["AutoSequenceID"]);

            // Amount is still in cents at this point; it is replaced by a dollar value further
            // down.
            int amount = Convert.ToInt32(dtClonedTable.Rows[i]["Amount"]);

            string transactionQuery = "";

            transactionQuery = "AutoSequenceID = " + transactionAutoSequenceId.ToString();

            DataRow[] foundRows;
            // Looks up the same AutoSequenceID in both extras tables; if both match, the alternate
            // lunch name wins because it is written second.
            foundRows = dtMealExtras.Select(transactionQuery);

            if (foundRows.Length > 0)
                dtClonedTable.Rows[i]["TransactionTypeDescription"] = foundRows[0]["ItemName"].ToString();

            DataRow[] foundRowsAlt;
            foundRowsAlt = dtAltLunchExtras.Select(transactionQuery);

            if (foundRowsAlt.Length > 0)
                dtClonedTable.Rows[i]["TransactionTypeDescription"] = foundRowsAlt[0]["ItemName"].ToString();

            int transactionType = Convert.ToInt32(dtClonedTable.Rows[i]["TransactionType"]);

            string checkNum = dtClonedTable.Rows[i]["CheckNumber"].ToString();
            string lunchStatus = dtClonedTable.Rows[i]["LunchStatus"].ToString();
            bool isBeenDeleted = Convert.ToBoolean(dtClonedTable.Rows[i]["IsBeenDeleted"]);

            // Deposit-type rows get a label built from the sign of the amount, the status, the
            // check number and the deleted flag, and their status column is cleared so it is not
            // shown twice.
            if (transactionType == 0 || transactionType == 21 || transactionType == 22 ||
                transactionType == 23)
            {
                dtClonedTable.Rows[i]["TransactionTypeDescription"] = Lunch.BuildDepositLabel(false, transactionType, (amount < 0), lunchStatus, checkNum, isBeenDeleted);
                dtClonedTable.Rows[i]["LunchStatus"] = "";
            }

            // Converts cents to dollars, rounding away from zero; for example 1250 becomes 12.5
            // and -375 becomes -3.75.
            double _amount = Math.Round(Convert.ToDouble(amount) / 100, 2, MidpointRounding.AwayFromZero);
            dtClonedTable.Rows[i]["Amount"] = _amount;

            //do not calculate balance if it's been deleted
            if (!isBeenDeleted)
            {
                balance = balance + amount;
            }

            double _balance = Math.Round(Convert.ToDouble(balance) / 100, 2, MidpointRounding.AwayFromZero);
            dtClonedTable.Rows[i]["Balance"] = _balance;

            // The amount is blanked only after it has been added to the balance, so hidden meal
            // charges still count.
            if (Convert.ToInt32(dtClonedTable.Rows[i]["HideAmount"]) == 1)
            {
                dtClonedTable.Rows[i]["Amount"] = DBNull.Value;
            }
#endregion
        }

        // The rows are re-sorted newest first only after the balances are computed in ascending
        // order; ToTable copies them in the new order.
        DataView dv = dtClonedTable.DefaultView;
        dv.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC";

        return dv.ToTable();
    }
    #endregion

    #region EVENTS
    /// <summary>
    /// Grid data is not cached, so every grid command reloads the whole page data before rebinding
    /// or exporting.
    /// </summary>
    protected void wgv_student_ItemCommand(object sender, GridCommandEventArgs e)
    {
        SetPageForStudent();

        wgv_StudentTrans.MasterTableView.Rebind();

        // The Excel export keeps the item styles and the PDF export drops them; both export every
        // page and only the data.
        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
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
    /// Adjusts each data row as it binds: it blanks amounts for some types, colours negative values
    /// red and marks deleted rows.
    /// </summary>
    protected void wgv_student_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem dataItem = e.Item as GridDataItem;

            bool isDeleted = ((CheckBox)dataItem.FindControl("cb_deleted")).Checked;

            
            Label lbl_amount = (Label)dataItem.FindControl("lbl_amount");
            // The label texts are captured before they might be blanked, so the red-colour checks
            // below still see the bound values.
            string amount = lbl_amount.Text;
            Label lbl_balance = (Label)dataItem.FindControl("lbl_balance");
            string balance = lbl_balance.Text;
            Int16 transactionTypeCode = Convert.ToInt16(((HiddenField)dataItem.FindControl("hdn_transaction_typeCode")).Value);

            if (transactionTypeCode >= 2 && transactionTypeCode <= 14 || transactionTypeCode == 20)
            {
                lbl_amount.Text = "";
                lbl_balance.Text = "";
            }

            // A negative value is detected from the minus sign in the formatted text, not by
            // parsing a number.
            if (amount.Contains("-"))
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }

            if (balance.Contains("-"))
            {
                lbl_balance.ForeColor = System.Drawing.Color.Red;
            }

            // Deleted rows are shown in italics with no balance, matching their exclusion from the
            // running total.
            if (isDeleted)
            {
                dataItem.Font.Italic = true;
                lbl_balance.Visible = false;
            }
        }
    }

    /// <summary>
    /// Refreshes everything shown for the current student: header labels, balance, transaction grid
    /// and panel.
    /// </summary>
    protected void SetPageForStudent()
    {
        DataTable dt = LoadLunchStudent();

        //populate fields
        lbl_studentName.Text = dt.Rows[0]["FullName"].ToString();
        lbl_studentID.Text = dt.Rows[0]["StudentID"].ToString();

        string fam_ref_num = dt.Rows[0]["FamRefNum"].ToString();

        if (dt.Rows[0]["Grade"].ToString() == "98")
        {
            lbl_Stu_Grade.Text = "Adult";
        }
        else
        {
            lbl_Stu_Grade.Text = dt.Rows[0]["Grade"].ToString();
        }
        lbl_BirthDate.Text = dt.Rows[0]["DateOfBirth"].ToString();

        string studentBalance = dt.Rows[0]["StudentBalance"].ToString();

        // An empty balance is treated as 0.00, so the parse and the "$" label below still work.
        if (studentBalance == "")
            studentBalance = "0.00";

        // The balance string is parsed with the current culture to pick the colour; the text is
        // shown as returned.
        if (Convert.ToDouble(studentBalance) < 0)
            lbl_StudentBalanceData.ForeColor = System.Drawing.Color.Red;
        else
            lbl_StudentBalanceData.ForeColor = System.Drawing.Color.Black;


        lbl_StudentBalanceData.Text = "$" + studentBalance;

        wgv_StudentTrans.DataSource = LoadStudentLunchTransactions();
        wgv_StudentTrans.DataBind();

        // The balance is shown only when FamRefNum is "0", which includes the case where no
        // contact record of type 7 was found.
        if (fam_ref_num == "0")
        {
            lbl_StudentBalance.Visible = true;
            lbl_StudentBalanceData.Visible = true;
        }
        else
        {
            lbl_StudentBalance.Visible = false;
            lbl_StudentBalanceData.Visible = false;
        }

        // Grid column 5 is hidden again on every refresh, after the data is bound.
        wgv_StudentTrans.Columns[5].Visible = false;

        // Pushes the new labels and grid to the client during asynchronous postbacks.
        update_panel_data.Update();
    }


    /// <summary>
    /// A new selection just reloads the page data for the current student.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetPageForStudent();
    }
    #endregion
}
