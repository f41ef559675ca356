/*
 * Shows a student's lunch balance and transaction history in a grid, or a no-access placeholder
 * when the user's lunch privilege is 3. Page_Load reads the student reference from session and
 * queries one balance row through left joins to a linked contact and to the student and family
 * balance views. It stores the family reference in ViewState before calling
 * LoadStudentLunchTransactions, which reads it back. That method relabels each transaction from
 * two item lookups, turns hundredths into currency, builds a running balance and binds the grid
 * newest first. gv_main_OnRowDataBound then styles each bound row from its deleted flag, type code
 * and sign.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using TelmeLio;

public partial class controls_QuickViewStudentLunch : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The access placeholder is shown by default and is flipped below only for a lunch
        // privilege of 3.
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        CurrentUserSettings currentUserInfo = CurrentUserSettings.GetCurrentUserSettings();

        // A value of 3 stops here, so no query runs and pStuRefNum, pFamRefNum and the grid keep
        // whatever they held before.
        if (currentUserInfo.LunchPriv == 3)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            return;
        }

        // The session key must already hold the student reference, or ToString throws.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        // Kept in ViewState; it chooses which family balance view is joined below.
        school_year_as_of_fall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Year-specific names come from GetAYearTablename, while the contact and link tables use
        // fixed names.
        string stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string student_lunch_balance_view = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string contacts_table_name = "Contacts";
        string student_contact_ref_table = "StuContactRef";

        // as of 2016/2017 family lunch balances could be used for any contact instead of just primary
        string family_lunch_balance_view = "";
        if (school_year_as_of_fall < 2016)
        {
            family_lunch_balance_view = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        }
        else
        {
            family_lunch_balance_view = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
        }


        // The left joins keep the student row even with no link row of RecordType 7 or no balance
        // rows, and IFNULL turns those gaps into 0.00 balances and a family reference of 0.
        // Because the reference goes through SqlNumber, text that does not parse queries reference
        // 0.
        DataTable student_lunch_balance = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StudentID " +
                ", s.StuRefNum " +
                ", CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                ", s.Grade " +
                ", s.DateOfBirth " +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                ", s.MN_EconomicIndicator " +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
                ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS FamilyBalance " +
                ", IFNULL(c.FamRefNum, 0) AS FamRefNum " +
            "FROM " + stu_table_name + " s " +
                "LEFT JOIN " + student_contact_ref_table + " sc " +
                    "ON s.StuRefNum = sc.StuRefNum AND sc.RecordType = 7 " +
                "LEFT JOIN " + contacts_table_name + " c " +
                    "ON sc.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + student_lunch_balance_view + " slb " +
                    "ON s.StuRefNum = slb.StuRefNum " +
                "LEFT JOIN " + family_lunch_balance_view + " clb " + 
                    "ON c.FamRefNum = clb.FamRefNum " +
            "WHERE s.StuRefNum = " + SqlNumber(pStuRefNum) + ";");

        // Reset before the lookup so a student with no row does not keep a family reference from
        // an earlier load; LoadStudentLunchTransactions reads this value.
        pFamRefNum = "0";

        if (student_lunch_balance.Rows.Count > 0)
        {
            // If the student has several linked contacts, only the first row is used.
            pFamRefNum = student_lunch_balance.Rows[0]["FamRefNum"].ToString();
            double studentBalance = Convert.ToDouble(student_lunch_balance.Rows[0]["StudentBalance"]);
            double familybalance = Convert.ToDouble(student_lunch_balance.Rows[0]["FamilyBalance"]);

            // A linked contact shows the family balance, otherwise the student's own, e.g. 12.5
            // with no contact becomes "Student Lunch Balance = $ 12.50".
            if (pFamRefNum != "0")
            {
                lbl_lunch_family_lunch_balance.Text = "Family Lunch Balance = " +
                    String.Format("$ {0:f2}", familybalance);
            }
            else
            {

                lbl_lunch_family_lunch_balance.Text = "Student Lunch Balance = " +
                    String.Format("$ {0:f2}", studentBalance);
            }
            lbl_lunch_family_lunch_balance.Visible = true;

        }
        else
        {
            lbl_lunch_family_lunch_balance.Visible = false;
        }

        // Must run after pFamRefNum is set, because the grid's column choice depends on it.
        LoadStudentLunchTransactions();
    }

    /// <summary>
    /// Builds the transaction grid from one query for all of the student's transactions in date
    /// order and two queries for item names, then makes a single pass that fixes descriptions,
    /// amounts and running balances.
    /// </summary>
    protected void LoadStudentLunchTransactions()
    {
        string stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string student_lunch_transactions_view = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string student_lunch_transactions_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string type_descriptions = "static_lunchtransactiontypes";
        // Parsed once and reused by all three queries.
        string stu_ref_num = SqlNumber(pStuRefNum);


        // The running balance loop below relies on this ascending date and AutoSequenceID order.
        // Balance starts as 0.0 as a slot for the loop to fill, and LunchStatus is kept only for
        // the listed type codes.
        DataTable lunch_data = DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID " +
                ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                ", t.TransactionDate AS TransactionDateOrderBy " +
                ", CAST(t.Amount AS Decimal) AS Amount " +
                ", t.TransactionType " +
                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                ", x.LunchTransactionTypeDescription AS TransactionTypeDescription " +
                ", (CASE WHEN t.TransactionType IN (0,21,22,23,2,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211)" +
                   " THEN t.LunchStatus ELSE '' END) AS LunchStatus " +
                ", (CASE WHEN t.IsBeenDeleted = 1 THEN 'True' ELSE 'False' END) AS IsBeenDeleted " +
                ", t.POSLocation " +
                ", t.IsPOSBeenProcessed " +
                ", t.PriceGroup " +
                ", t.CheckNumber " +
                ", DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", 0.0 AS Balance " +
            "FROM " + student_lunch_transactions_table_name + " t " +
                "JOIN " + stu_table_name + " s ON t.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + type_descriptions + " x ON x.LunchTransactionType = t.TransactionType " +
            "WHERE t.StuRefNum = " + stu_ref_num + " " +
            "ORDER BY TransactionDateOrderBy ASC, t.AutoSequenceID ASC;");

        // Types 120 to 180 match a la carte items with MealTimeID 0 and the same price group
        // through the offset 121, e.g. type 125 joins AlaCarteID 4; type 120 is named
        // Miscellaneous.
        DataTable price_data_Breakfast = DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, a.MealTimeID, a.AlaCarteID, " +
                "(CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName " +
            "FROM " + student_lunch_transactions_table_name + " t " +
                "LEFT JOIN " + student_lunch_transactions_view + " a " +
                "ON t.TransactionType = a.AlaCarteID + 121 " +
                "AND t.PriceGroup = a.PriceGroupID " +
                "AND a.MealTimeID = 0 " +
            "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
            "AND t.StuRefNum = " + stu_ref_num + ";");

        // Types from 220 up match MealTimeID 1 items through the offset 221, e.g. type 223 joins
        // AlaCarteID 2; types 220, 221 and 222 get fixed names that win over any item match.
        DataTable price_data_Lunch = DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, a.MealTimeID, a.AlaCarteID, " +
                "(CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' " +
                    "WHEN t.TransactionType = 221 THEN 'Student Second Lunch' " +
                    "WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName " +
            "FROM " + student_lunch_transactions_table_name + " t " +
                "LEFT JOIN " + student_lunch_transactions_view + " a " +
                "ON t.TransactionType = a.AlaCarteID + 221 " +
                "AND t.PriceGroup = a.PriceGroupID " +
                "AND a.MealTimeID = 1 " +
            "WHERE t.TransactionType >= 220 " +
            "AND t.StuRefNum = " + stu_ref_num + ";");


        // The running total is kept in whole hundredths, so the sum itself needs no rounding.
        int cumulative_sum = 0;

        for (int i = 0; i < lunch_data.Rows.Count; i++)
        {
            int transaction_id = Convert.ToInt32(lunch_data.Rows[i]["AutoSequenceID"]);
            // The amount is treated as a whole number of hundredths and divided by 100 further
            // down.
            int amt = Convert.ToInt32(lunch_data.Rows[i]["Amount"]);
            string query = "AutoSequenceID = " + transaction_id.ToString();

            // The two type ranges do not overlap, so at most one lookup matches. Since both are
            // left joins, every transaction in a range is found, and one with no matching item
            // gets an empty description.
            DataRow[] updated_label_row_BRK = price_data_Breakfast.Select(query);
            if (updated_label_row_BRK.Length != 0)
            {
                lunch_data.Rows[i]["TransactionTypeDescription"] = updated_label_row_BRK[0]["ItemName"].ToString();
            }

            DataRow[] updated_label_row_LU = price_data_Lunch.Select(query);
            if (updated_label_row_LU.Length != 0)
            {
                lunch_data.Rows[i]["TransactionTypeDescription"] = updated_label_row_LU[0]["ItemName"].ToString();
            }

            int trans_type = Convert.ToInt32(lunch_data.Rows[i]["TransactionType"]);
            string check_number = lunch_data.Rows[i]["CheckNumber"].ToString();
            string lunch_status = lunch_data.Rows[i]["LunchStatus"].ToString();
            bool is_deleted = Convert.ToBoolean(lunch_data.Rows[i]["IsBeenDeleted"]);

            // This runs after the item lookups, so these deposit types always take their text from
            // BuildDepositLabel, which is told whether the amount is negative and given the
            // status; the status is then blanked in the row.
            if (trans_type == 0 || trans_type == 21 || trans_type == 22 || trans_type == 23)
			{
				lunch_data.Rows[i]["TransactionTypeDescription"] = SelroTro.Lunch.BuildDepositLabel(false, trans_type, (amt < 0), lunch_status, check_number, is_deleted);
                lunch_data.Rows[i]["LunchStatus"] = "";
			}
			else if (trans_type == 1)
            {
                // Type 1 uses whatever text lbl_lunch_contact_data holds at this point.
                lunch_data.Rows[i]["TransactionTypeDescription"] = "Transfer:  " + lbl_lunch_contact_data.Text;                
            }

            // Hundredths become currency, with halves rounded away from zero, e.g. -275 becomes
            // -2.75.
            double transactionAmount = Math.Round(Convert.ToDouble(amt) / 100, 2, MidpointRounding.AwayFromZero);
            lunch_data.Rows[i]["Amount"] = transactionAmount;

            // don't calculate balance if transaction is deleted
            if (is_deleted == false)
            {
                cumulative_sum += amt;
            }

            // Each row keeps the balance as it stands after that row, and a deleted row repeats
            // the previous balance, e.g. amounts 1000, -275 (deleted), -300 give 10.00, 10.00 and
            // 7.00.
            double balance = Math.Round(Convert.ToDouble(cumulative_sum) / 100, 2, MidpointRounding.AwayFromZero);
            lunch_data.Rows[i]["Balance"] = balance;
        }

        DataView dataView = lunch_data.DefaultView;

        // The display runs newest first, while the balances were summed oldest first.
        dataView.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC";

        // hide the ContactName column if is a family 
        if (pFamRefNum == "0")
            gv_main.Columns[5].Visible = true;
        else
            gv_main.Columns[5].Visible = false;
       
       
        // Binding the DefaultView applies the sort, and DataBind raises RowDataBound for each row.
        gv_main.DataSource = dataView;
        gv_main.DataBind();
    }

    /// <summary>
    /// Styles each data row after binding by reading values back from the controls in the row
    /// template.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // The hidden label holds the "True" or "False" text produced by the transaction query.
            bool is_transaction_deleted = Convert.ToBoolean(((Label)e.Row.FindControl("lbl_deleted")).Text);

            Label amount_lbl = (Label)e.Row.FindControl("lbl_amount");
            string amount_text = amount_lbl.Text;

            Label balance_lbl = (Label)e.Row.FindControl("lbl_balance");
            string balance_text = balance_lbl.Text;

            int trans_typ = Convert.ToInt32(((TextBox)e.Row.FindControl("txt_transaction_type_code")).Text);
            string trans_type = ((Label)e.Row.FindControl("lbl_transaction_type")).Text;

            // Negative values are found by their text and shown in red, but only on rows that are
            // not deleted.
            if (amount_text.Contains("-") && !is_transaction_deleted)
                amount_lbl.ForeColor = Color.Red;

            if (balance_text.Contains("-") && !is_transaction_deleted)
                balance_lbl.ForeColor = Color.Red;


            // A deleted row gets a disabled first cell, italic text and a hidden sixth cell.
            if (is_transaction_deleted)
            {
                e.Row.Cells[0].Enabled = false;
                e.Row.Font.Italic = true;
                e.Row.Cells[5].Visible = false;
            }

            // Types 2 through 17 and type 20 hide the fifth and sixth cells, e.g. type 20 hides
            // both while type 18 keeps them.
            if ((trans_typ >= 2 && trans_typ <= 17) || trans_typ == 20)
            {
                e.Row.Cells[4].Visible = false;
                e.Row.Cells[5].Visible = false;
            }


            // The seventh cell stays visible only for type 0 rows whose description mentions
            // neither Refund nor Carryover, so a type 0 refund hides it.
            if (trans_typ != 0 || trans_type.Contains("Refund") || trans_type.Contains("Carryover"))
            {
                e.Row.Cells[6].Visible = false;
            }
        }
    }

    /// <summary>
    /// Turns the reference into a numeric literal for the SQL text; anything long.TryParse rejects,
    /// including empty text, becomes "0", and "0012" becomes "12".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    // page-level variables
    public string pStuRefNum
    {
        // Held in ViewState so the value survives this control's postbacks; an unset value reads
        // as empty text.
        set { ViewState["StuRefNum"] = value; }
        get { return (ViewState["StuRefNum"] != null) ? ViewState["StuRefNum"].ToString() : String.Empty; }
    }
    public string pFamRefNum
    {
        // Page_Load sets this to "0" or to the linked contact's reference, and "0" means no
        // contact.
        set { ViewState["FamRefNum"] = value; }
        get { return (ViewState["FamRefNum"] != null) ? ViewState["FamRefNum"].ToString() : String.Empty; }
    }
    public short school_year_as_of_fall
    {
        set { ViewState["school_year_as_of_fall"] = value; }
        // The getter unboxes from ViewState, so reading it before Page_Load sets it throws.
        get { return (short)ViewState["school_year_as_of_fall"]; }
    }
}
