using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data.Common;



public partial class import_lunch_account_balances : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!this.Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                ph_notindistrict.Visible = true;
                ph_indistrict.Visible = false;
                return;
            }
            ph_notindistrict.Visible = false;
            ph_indistrict.Visible = true;

            // Users without privilege 9 are redirected before any data is read.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
            { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }


            // allow longer running time for page to complete
            ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 300;


            // SetLastCompletedLabel returns false if the import already ran for this year or today
            // is outside the allowed window. In that case no default date, warning or password
            // setup is done below.
            btn_import.Enabled = SetLastCompletedLabel();
            if (btn_import.Enabled)
            {

                // set the default value to today's date
                string LunchStu_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
                // On this path todays_date still holds its initial value, today's date in M/D/YYYY
                // form.
                txt_effective_date.Text = todays_date;
                lbl_date_description.Text = "Please enter a date for the deposit of last year's balance.";

                // if any lunch transactions exists, then show a label to warn the user
                if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + LunchStu_tablename + " WHERE IsBeenDeleted = 0;").Rows.Count > 0)
                {
                    lbl_has_transactions.Text = "*** Some Lunch Transactions have already been entered for the year. ***";
                    ph_has_lunch_transactions.Visible = true;
                }
                else { ph_has_lunch_transactions.Visible = false; }


                // get the last year's table name
                string last_year_lunch_table_name = SqlTableDefinitions.GetALastYearTablename("StudentLunchBalance_View");
                string last_year_query = "SELECT * FROM " + last_year_lunch_table_name + ";";

                // not enabled if last year's tables don't exist
                try
                {
                    // The result is discarded. This only probes that last year's view exists, and
                    // any exception here disables the import.
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable(last_year_query);
                    btn_import.Enabled = true;
                    // This may hide the enabled import button and show the password button
                    // instead, depending on the date.
                    SetImportPassword();
                }
                catch
                {
                    lbl_date_info.Text = "No lunch data exists for prior year (missing DataView in prior year).";
                    lbl_date_info.Visible = true;
                    lbl_has_transactions.Visible = false;
                    btn_import.Enabled = false;
                }
            }

        }

    }

    /// <summary>
    /// sets to import button or the import password button
    /// </summary>
    protected void SetImportPassword()
    {
        int schoolspec_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int current_year_to_check = DateTime.Now.Date.Year;
        // && binds tighter than ||, so the password button replaces the import button from
        // September onward in the spec year itself, or in any later calendar year.
        if (DateTime.Now.Date.Month >= 9 && current_year_to_check == schoolspec_year || current_year_to_check > schoolspec_year)
        {
            btn_import.Visible = false;
            btn_import_password.Visible = true;
        }
        else
        {
            btn_import.Visible = true;
            btn_import_password.Visible = false;
        }
        update_panel_import.Update();
    }

    /// <summary>
    /// when the ok button is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        string password = txt_import_password.Text;
        // The expected password is derived from the current date and this client's number, so it
        // changes daily and differs per client. The comparison below ignores case.
        string today_text = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        if (password.ToUpper() == today_text.ToUpper())
        {
            btn_import.Visible = true;
            btn_import.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_import.Update();
        }
        else
        {

            ScriptManager.RegisterClientScriptBlock(update_panel_import, GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);

            // The failed attempt closes the modal on postback, so it is shown again to allow a
            // retry. The alert is registered on the update panel so it runs after a partial
            // postback.
            mpe_import.Show();

            return;
        }

    }

    /// <summary>
    /// Loop thru all students and import the previous year's balance for students who don't have a family meal payment.
    /// A deposit that already exists for the student is not imported again.  We add/update the Log table with a 'import_lunch_balances_prior_year' key/value for the current year.
    /// </summary>
    protected void ImportStudentBalances()
    {

        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string student_lunch_data_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string student_balance_view_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string student_last_year_balance_view_table_name = SqlTableDefinitions.GetALastYearTablename("StudentLunchBalance_View");
        string student_lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        string pricing_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
        string kindergarten_table_name = "static_kindergartengroups";
        string contact_ref_table_name = "StuContactRef";

        // This cast assumes the session holds the user object. A missing entry throws before
        // anything is written.
        string user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string effective_date = txt_effective_date.Text;
        effective_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(effective_date);

        // load kindergarten ranges to assign correct price groups
        // need to know the ranges - so that if changed in the future, we can determine the original FromGrade/ToGrade values
        DataTable price_table_range = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PricingGroupID, FromGrade, ToGrade FROM " + pricing_table_name + " WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL;");

        // set up a datatable to house a list of students who had family meal payments
        DataTable family_meal_payment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade FROM " + student_table_name + " s JOIN " + contact_ref_table_name + " scr ON s.StuRefNum = scr.StuRefNum WHERE scr.RecordType = 7;");


        DataTable imported_balances = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS Name , s.Grade " +
                    ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                    ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue " +
                    ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription " +
                    ", CAST((CASE WHEN s.Grade = 98 THEN 'A' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                    ", s.AdultPriceGroupID " +
                    ", CAST(IFNULL(lyslb.Balance, 0.00) AS DECIMAL(10, 2)) AS LYBalance, CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10, 2)) AS Balance " +
                    ", 'LAST YEAR ENDING BALANCE                          ' AS BalanceStatus " +
                    "FROM " + student_table_name + " s LEFT JOIN " + student_balance_view_table_name + " slb ON s.StuRefNum = slb.StuRefNum LEFT JOIN " + student_last_year_balance_view_table_name + " lyslb ON s.StuRefNum = lyslb.StuRefNum JOIN " + kindergarten_table_name + " xk ON xk.KindergartenGroupType = s.KindergartenGroup;");


        // loop thru all student records
        for (int i = 0; i < imported_balances.Rows.Count; i++)
        {
            // get student basic data
            Int64 stu_ref_num = Convert.ToInt64(imported_balances.Rows[i]["StuRefNum"]);
            // Students with no row in last year's view get 0.00 from the IFNULL, so a zero deposit
            // can still be inserted for them.
            double balance = Convert.ToDouble(imported_balances.Rows[i]["LYBalance"]);


            // make sure a lunch_status record is inserted in SSSS_StudentLunch
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LunchStatus , IsAllowedCharges FROM " + student_lunch_data_table_name + " WHERE StuRefNum = " + stu_ref_num.ToString() + ";").Rows.Count == 0)
            {
                // A default lunch status row is created for every student, including those skipped
                // below for having a family meal payment.
                String LunchStatus = "P";
                Boolean IsAllowedCharges = true;
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_data_table_name + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + stu_ref_num.ToString() + ", '" + LunchStatus + "', " + IsAllowedCharges.ToString() + ", '" + MySqlHelper.EscapeString(user_name ?? "") + "', NOW());");
            }


            // only import the balance for students without a family meal payment
            if (family_meal_payment.Select("StuRefNum = " + stu_ref_num.ToString()).Length == 0)
            {
                // determine the student's pricing/meal category
                int student_price_group_id = 0;
                int student_grade_group = Convert.ToInt32(imported_balances.Rows[i]["Grade"]);
                int student_grade_group_value = Convert.ToInt32(imported_balances.Rows[i]["KindergartenGroupGradeValue"]); // grade or kindergarten group value
                // Grade 98 is the adult grade and is shown as 'A'. Adults carry their pricing
                // group directly instead of using a grade range.
                if (student_grade_group == 98) // adults have a direct pricingGroupId
                {
                    student_price_group_id = Convert.ToInt32(imported_balances.Rows[i]["AdultPriceGroupID"]);
                }
                else
                {
                    // get the ranges to determine which pricing group along
                    string range_query = "FromGrade <= " + student_grade_group_value.ToString() + " AND ToGrade >= " + student_grade_group_value.ToString();
                    // If ranges overlap, the first matching row wins. If none matches, the price
                    // group stays 0.
                    DataRow[] childLevelRange = price_table_range.Select(range_query);
                    if (childLevelRange.Length > 0)
                    { student_price_group_id = Convert.ToInt32(childLevelRange[0]["PricingGroupID"]); }
                }

                // data to save
                int TransactionType = 0;
                Boolean LunchStatus_IsBeenDeleted = false;
                Boolean IsPOSBeenProcessed = false;
                String LunchStatus_LunchStatus = "I";
                int CheckNumber = 0;
                string RecordID = "NULL";
                // Converts to whole cents, rounding to nearest. For example, 12.34 becomes 1234
                // and -5.50 becomes -550.
                int amount = Convert.ToInt32(balance * 100);

                // final check to prevent duplicate records
                if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceId FROM " + student_lunch_table_name + " WHERE StuRefNum = " + stu_ref_num.ToString() + " AND Amount = " + amount.ToString() + " AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = '" + LunchStatus_LunchStatus + "' AND IsBeenDeleted = " + LunchStatus_IsBeenDeleted.ToString() + ";").Rows.Count == 0)
                {
                    // now save
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_table_name + " " +
                            "(StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, " +
                            "IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) " +
                            "VALUES (" + stu_ref_num.ToString() + ", '" + MySqlHelper.EscapeString(effective_date ?? "") + "', " + amount.ToString() + ", " + TransactionType.ToString() + ", '" + LunchStatus_LunchStatus + "', " +
                            "" + LunchStatus_IsBeenDeleted.ToString() + ", '" + MySqlHelper.EscapeString(user_name ?? "") + "', " + IsPOSBeenProcessed.ToString() + ", " + student_price_group_id.ToString() + ", " + RecordID + ", " + CheckNumber.ToString() + ", Now());");

                    // determine balance after importing data above
                    double current_balance = Convert.ToDouble(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(IFNULL(Balance, 0.00) AS DECIMAL(10,2)) AS Balance FROM " + student_balance_view_table_name + " WHERE StuRefNum = " + stu_ref_num.ToString() + ";").Rows[0]["Balance"]);
                    // Balance now shows the current-year view after the new deposit, while
                    // LYBalance keeps last year's ending figure.
                    imported_balances.Rows[i]["Balance"] = current_balance;
                    imported_balances.Rows[i]["BalanceStatus"] = string.Format("$ {0:f2} DEPOSITED", balance);
                }
                else
                {
                    imported_balances.Rows[i]["BalanceStatus"] = string.Format("$ {0:f2} DEPOSIT ALREADY EXISTS", balance);
                }

            }
            else
            {
                // The row is only marked here. AcceptChanges below removes marked rows so they are
                // not bound to the repeater.
                imported_balances.Rows[i].Delete(); // don't display this student if a family payment exists
            }
        }


        // need to accept changes before binding with the deleted row values
        imported_balances.AcceptChanges();

        // keep track of the import logs so we can track that it has been completed
        {
            // The log is keyed to spec year + 1. SetLastCompletedLabel reads the same key with the
            // same year, and the two must stay in step or the re-run guard stops working. For
            // example, spec year 2023 stores under 2024.
            int fall_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string current_date = String.Format("{0:d}", System.DateTime.Now);   // format short date
            string formatted_current_data_time = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());
            // The short date saved here is the text later shown as the completion date. Only the
            // student import writes this entry, and it covers the family import too.
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(fall_school_year, -1, "import_lunch_balances_prior_year", current_date, user_name, formatted_current_data_time, conn);
            conn.Close();
        }



        // now bind the imported_balances
        imported_balances.Columns.Remove("Grade");
        // These columns are removed before binding. Grade is still shown through DisplayGrade.
        imported_balances.Columns.Remove("AdultPriceGroupID");
        DataView dv = new DataView(imported_balances);
        dv.Sort = "Name";
        rpt_students.DataSource = dv;
        rpt_students.DataBind();

        update_panel_data.Update();

    }

    protected void ImportFamilyBalances()
    {
        int fall_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); // fall year of that school year
        string contacts_tablename = "Contacts";
        string contact_lunch_table_tablename = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        string contact_lunch_balance_view_tablename = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
        string contact_last_year_balance_view_tablename = SqlTableDefinitions.GetALastYearTablename("FamilyLunchBalance_View");
        string user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string effective_date = txt_effective_date.Text;
        effective_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(effective_date); ;

        // get families with last year balances
        DataTable imported_balances = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum, CONCAT(IFNULL(c.LastName, ''), ', ', IFNULL(c.FirstName, '')) AS Name, CAST(IFNULL(lyclb.Balance, 0.0) AS DECIMAL(10, 2)) AS LYBalance, CAST(IFNULL(clb.Balance,0.0) AS DECIMAL(10, 2)) AS Balance, 'LAST YEAR ENDING BALANCE                          ' AS BalanceStatus FROM " + contacts_tablename + " c LEFT JOIN " + contact_lunch_balance_view_tablename + " clb ON c.FamRefNum = clb.FamRefNum LEFT JOIN " + contact_last_year_balance_view_tablename + " lyclb ON c.FamRefNum = lyclb.FamRefNum WHERE lyclb.Balance <> 0.0 AND lyclb.Balance IS NOT NULL ORDER BY c.LastName, c.FirstName;");

        // loop thru and add data only if it doesn't exist yet
        for (int i = 0; i < imported_balances.Rows.Count; i++)
        {
            // data representing the one to save
            Int64 fam_ref_num = Convert.ToInt64(imported_balances.Rows[i]["FamRefNum"]);
            // Family deposits are not tied to a student, so StuRefNum is stored as 0.
            long stu_ref_num = 0;
            double balance = Convert.ToDouble(imported_balances.Rows[i]["LYBalance"]);


            // only import non zero balance accounts
            if (balance != 0.0)
            {
                // data to save
                int TransactionType = 0;
                Boolean IsUsed = true;
                Boolean LunchStatus_IsBeenDeleted = false;
                Boolean IsPOSBeenProcessed = false;
                string LunchStatus_LunchStatus = "I";
                string CheckNumber = "NULL";
                int amount = Convert.ToInt32(balance * 100);

                // final check to prevent duplicate records
                if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceId FROM " + contact_lunch_table_tablename + " WHERE FamRefNum = " + fam_ref_num.ToString() + " AND Amount = " + amount.ToString() + " AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = '" + LunchStatus_LunchStatus + "' AND IsBeenDeleted = " + LunchStatus_IsBeenDeleted.ToString() + ";").Rows.Count == 0)
                {

                    // now save
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_lunch_table_tablename + " " +
                            "(FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, " +
                            "IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) " +
                            "VALUES (" + fam_ref_num.ToString() + ", '" + MySqlHelper.EscapeString(effective_date ?? "") + "', " + stu_ref_num.ToString() + ", " + amount.ToString() + ", " + IsUsed.ToString() + ", " + TransactionType.ToString() + ", '" + LunchStatus_LunchStatus + "', " +
                            "" + LunchStatus_IsBeenDeleted.ToString() + ", '" + MySqlHelper.EscapeString(user_name ?? "") + "', " + IsPOSBeenProcessed.ToString() + ", " + CheckNumber + ", Now());");

                    // determine balance after importing data above
                    double current_balance = Convert.ToDouble(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(IFNULL(Balance, 0.00) AS DECIMAL(10,2)) AS Balance FROM " + contact_lunch_balance_view_tablename + " WHERE FamRefNum = " + fam_ref_num.ToString() + ";").Rows[0]["Balance"]);
                    imported_balances.Rows[i]["Balance"] = current_balance;
                    imported_balances.Rows[i]["BalanceStatus"] = string.Format("$ {0:f2} DEPOSITED", balance);
                }
                else
                {
                    imported_balances.Rows[i]["BalanceStatus"] = string.Format("$ {0:f2} DEPOSIT ALREADY EXISTS", balance);
                }
            }
        }

        // now bind the imported_balances
        DataView dv = new DataView(imported_balances);
        dv.Sort = "Name";
        // The repeater is bound to the table, so rows appear in the query's ORDER BY LastName,
        // FirstName order.
        rpt_contacts.DataSource = imported_balances;
        rpt_contacts.DataBind();
    }


    /// <summary>
    /// Loops through any LunchRecurring tables to disable any auto payment since we are starting a new year now
    /// </summary>
    protected void StopLastYearAutoLunchPayments()
    {
        // in order for a payment to be run, the lastDateEndValue must be between the current school year,
        // so by updating it in this way, we can disable any auto pay withdrawl - the last school year will automatically stop

        int fall_year_of_current_school_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // Only last year's enabled plans are switched off. YearAsOfFall is compared as quoted
        // text. For example, spec year 2023 disables rows with '2022'.
        int fall_year_of_last_school_year = fall_year_of_current_school_year - 1;

        // disable any enabled items for the SSSS_Onlinepayments_Lunch_Recurring - fall year of last year school year
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE Onlinepayments_Lunch_Recurring SET IsEnabled = 0 WHERE IsEnabled = 1 AND YearAsOfFall='" + fall_year_of_last_school_year.ToString() + "';");
    }


    /// <summary>
    /// when the import button is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_import_OnClick(object sender, EventArgs e)
    {

        // begin the import
        int current_school_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // Example: spec year 2023 gives year_string "23-24".
        int current_school_year_plus = current_school_year + 1; // add a year to current year setting - since no year table renamings made yet - we need to obtain the "next year" - current spec year + 1 for the current year
        string year_string = String.Format("{0:00}-{1:00}", current_school_year % 100, current_school_year_plus % 100);
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing lunch balances for year " + year_string + ".");

        // stop last years auto lunch payments - since this year is implementing new tables
        StopLastYearAutoLunchPayments();

        // now import from last year
        ImportStudentBalances();
        ImportFamilyBalances();


        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing lunch balances for year " + year_string + ".");


        // The button is disabled so the import cannot be started twice from the same page.
        // SetLastCompletedLabel then rereads the log entry just written and shows who ran it and
        // when.
        btn_import.Enabled = false;
        btn_print.Enabled = true;
        ph_has_lunch_transactions.Visible = false;
        SetLastCompletedLabel();
    }
    /// <summary>
    /// show red color for any balance with negative amounts in a column
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_balance = (Label)e.Item.FindControl("lbl_balance");
            // Any '-' in the formatted text counts as negative.
            if (lbl_balance.Text.Contains("-"))
            { lbl_balance.ForeColor = System.Drawing.Color.Red; }
        }

        // Items are already added by the time the footer is bound, so a count of zero here means
        // the data source was empty.
        if (rpt.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data.Visible = true;
        }


    }
    /// <summary>
    /// show red color for any balance with negative amounts in a column
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>           
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_balance = (Label)e.Item.FindControl("lbl_balance");
            if (lbl_balance.Text.Contains("-"))
            { lbl_balance.ForeColor = System.Drawing.Color.Red; }
        }

        if (rpt.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            // Both repeaters use the same footer label ID.
            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data.Visible = true;
        }

    }

    private bool SetLastCompletedLabel()
    {
        int fall_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]); // fall year of that school year
        int fall_school_year_plus = fall_school_year + 1;

        { // check to see if already completed
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string completed_date = "";
            string completed_user = "";

            // An empty string comes back when the key is not found, and that is the only case that
            // lets the import proceed.
            string completed_value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(fall_school_year_plus, -1, "import_lunch_balances_prior_year", "", conn, ref completed_user);
            if (!String.IsNullOrEmpty(completed_value)) // completed_date will be empty if the key/value cannot be located in the log
            {
                lbl_last_completed.Text = "Update Lunch Account Balances from Prior Year has been run for this school year on " + completed_value + " by the user " + completed_user;
                lbl_last_completed.Visible = true;

                btn_import.Enabled = false; // since the import already ran, don't allow it to run again

                lbl_date_info.Visible = false;
                lbl_has_transactions.Visible = false;
                return false;
            }
        }

        // set the date the transations will be imported - not before July 1st
        // make the earliest date equal to the next year's July 1st - if that date hasn't been reached - make the max date as well
        DateTime earliest_date = DateTime.Parse(fall_school_year.ToString() + "/" + "7/1");
        DateTime max_date = DateTime.Parse(fall_school_year_plus.ToString() + "/" + "6/30");
        DateTime today = System.DateTime.Now;

        // see if a preference exists to allow imports after
        MySqlConnection conn2 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string completed_user2 = "";
        // Any non-empty value for this preference lifts the July 1 lower limit. The upper limits
        // still apply.
        string allow_before_july1 = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(fall_school_year_plus, -1, "allow_lunch_balance_import_before_July1", "", conn2, ref completed_user2);

        // The early-date check runs before the late-date check, so a date before the window never
        // reaches the October rule.
        if (System.DateTime.Compare(today, earliest_date) < 0 && String.IsNullOrEmpty(allow_before_july1))
        {
            todays_date = "7/1/" + System.DateTime.Now.Date.Year.ToString();
            lbl_date_info.Text = "This option is not available until at least: " + earliest_date.ToString();
            lbl_date_info.Visible = true;
            lbl_has_transactions.Visible = false;
            return false;
        }
        if (System.DateTime.Compare(today, max_date) > 0)
        {
            lbl_date_info.Text = "This option is no longer available for this school year.";
            lbl_date_info.Visible = true;
            lbl_has_transactions.Visible = false;
            btn_import.Enabled = false;
            return false;
        }

        // From October 1 of the fall year, a direct import is refused. SetImportPassword then
        // shows the password button, because the month is at least 9 or the year is later.
        if (System.DateTime.Today >= new DateTime(fall_school_year, 10, 1))
        {
            lbl_date_info.Text = "Importing Lunch Status is disabled after October 1st.  Please contact zenretix support if you need to run this process.";
            btn_import.Enabled = false;
            SetImportPassword();
            return false;
        }

        return true;
    }



    // hold the date for the transaction.
    private string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

}
