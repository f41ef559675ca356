using System;
using System.Data;


public class OfficeQVLunch_MealsServed : System.Web.UI.UserControl
{
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.Label lbl_breakfast_today;
    protected System.Web.UI.WebControls.GridView gv_breakfast;
    protected System.Web.UI.WebControls.Label lbl_lunch_today;
    protected System.Web.UI.WebControls.GridView gv_lunch;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.GridView gv_milk;


    protected void Page_Load(object sender, EventArgs e)
	{

		// get the user's privilege level and stop if they don't have the right privilege
		CurrentUserSettings.GetCurrentUserPriv(9);


        // find out whether we're looking at one building or all buildings in the district
        int building = 1;
        // A district login sets building to 0, and every Compute method reads 0 as "all
        // buildings". Any other value means the building the user is currently logged into.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            building = 0;
        } 


        // get today's date formatted for MySQL
        string todays_date;
        // The date is built as month/day/year with no zero padding, for example 3/7/2024.
        // ReformatDateForMySQL then turns it into the form the queries compare against.
        todays_date = (DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year);
        // Both ends of every BETWEEN use this same value, so each query matches only today's
        // calendar date as seen by DATE() on the server.
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);  


        //get the data to show in the gridview
        gv_breakfast.DataSource = ComputeBreakfastsServed(building, todays_date); ;
        // The three grids are bound one after another. Each Compute call runs its own queries, so
        // the same transaction tables are read three times per page load.
        gv_breakfast.DataBind();

        gv_lunch.DataSource = ComputeLunchesServed(building, todays_date); ;
        gv_lunch.DataBind();

        gv_milk.DataSource = ComputeMilksServed(building, todays_date); ;
        gv_milk.DataBind();
  

    }


    /// <summary>
    /// Returns a single row holding today's free, reduced, paid and total breakfast counts. These
    /// come from student transactions plus cashier transactions, for one building or for the whole
    /// district.
    /// </summary>
    protected DataTable ComputeBreakfastsServed(int building, string todays_date)
    {
		// set up a table that will get returned by the function
		DataTable return_table = new DataTable();
		DataColumn new_column = new DataColumn();

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "BreakfastFreeCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "BreakfastReducedCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "BreakfastPaidCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "BreakfastTotalCount";
        return_table.Columns.Add(new_column);


        // set up the sql commands
        string student_balances_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string transactions_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string cash_account_transactions_tablename = "";


        // set up the query results tables
        DataTable query_results_table = new DataTable();
        DataTable query_results_table_merge = new DataTable();



        //first add up the values for the selected building only
        if (building == 0)
        {
            // get the student transactions data
            query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


            // now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
            short temp = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // The loop runs over indexes 0 to count minus 1. The building count comes from the
            // session and is unboxed as a short, so a value stored under that key as any other
            // type throws here. A count of 0 runs no cashier queries.
            for (int i = 0; i <= (int)(temp - 1); i++)
            {
                // need to have 3 digits
				cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The cashier table name is prefixed with the three-digit license number, for
                // example "7" becomes "007_" plus the year table name. The name is rebuilt on
                // every pass so the prefix from the previous building is not stacked on.
                string temp1 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, Convert.ToChar("0"));
                cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
                // Buildings whose padded license number is "000" are skipped, so no cashier table
                // is queried for them. Any license number that pads to "000", such as "0" or "00",
                // is skipped the same way.
                if (temp1 != "000")
                {
                    // get the student transactions data
                    query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

						"FROM " + cash_account_transactions_tablename + " " +

						"WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
						"AND IsBeenDeleted = 0 " +
						"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

                    // add the counts into the local query_results_variable
                    query_results_table.Merge(query_results_table_merge);

                }
            }
        }
        else
        {
            // get the student transactions data
            string temp1 = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            // In single-building mode, student rows are limited to students whose DbBuildingNumber
            // equals the unpadded license number. The cashier table name, however, uses the padded
            // form.
            query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
				"AND s.DbBuildingNumber = " + temp1 + " " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


            // now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
			cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            // need to have 3 digits
            temp1 = temp1.PadLeft(3, Convert.ToChar("0"));
            cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
            // A current building whose padded number is "000" contributes only student
            // transactions, with no cashier rows.
            if (temp1 != "000")
            {
                // get the student transactions data
                query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

					"FROM " + cash_account_transactions_tablename + " " +

					"WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
					"AND IsBeenDeleted = 0 " +
					"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

                // add the counts into the local query_results_variable
                query_results_table.Merge(query_results_table_merge);

            }
        }


        // count up the breakfasts
        int paid_count = query_results_table.Select("TransactionType IN (100, 104)").Length;
        // Only 100, 101, 102 and 104 are counted below. Rows of the other types in the query (106
        // to 111) are fetched but fall into no bucket, so they never reach any total.
        int free_count = query_results_table.Select("TransactionType IN (102)").Length;
        // The free, paid and reduced buckets come from distinct codes, so no row is counted in two
        // buckets.
        int reduced_count = query_results_table.Select("TransactionType IN (101)").Length;


        // add it to the return_table
        DataRow newRow;
        // The return table always has exactly one row, so each grid shows one line even when no
        // transactions match. In that case every count is 0.
        newRow = return_table.NewRow();
        newRow["BreakfastFreeCount"] = free_count;
        newRow["BreakfastReducedCount"] = reduced_count;
        newRow["BreakfastPaidCount"] = paid_count;
        // The total is the sum of the three counted buckets, not the number of rows fetched, so
        // uncounted transaction types never inflate it.
        newRow["BreakfastTotalCount"] = (free_count + reduced_count + paid_count);

        //add the values to the return_table
        return_table.Rows.Add(newRow);
        
        return return_table;
    }


    /// <summary>
    /// Returns a single row with today's breakfast milk, lunch milk and total milk counts. It
    /// gathers them the same way as breakfasts: student transactions joined to students, plus
    /// cashier tables.
    /// </summary>
    protected DataTable ComputeMilksServed(int building, string todays_date)
    {
		// set up a table that will get returned by the function
		DataTable return_table = new DataTable();
		DataColumn new_column = new DataColumn();

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "BreakfastMilkCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchMilkCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "MilkTotalCount";
        return_table.Columns.Add(new_column);


        // set up the sql commands
        string student_balances_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string transactions_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string cash_account_transactions_tablename = "";


        // set up the query results tables
        DataTable query_results_table = new DataTable();
        DataTable query_results_table_merge = new DataTable();



        //first add up the values for the selected building only
        if (building == 0)
        {
            // get the student transactions data
            query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (103,105,203,205) " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


            // now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
            short temp = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i <= (int)(temp - 1); i++)
            {
				// need to have 3 digits
				cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string temp1 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, Convert.ToChar("0"));
                cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
                if (temp1 != "000")
                {
                    // get the student transactions data
                    query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

						"FROM " + cash_account_transactions_tablename + " " +

						"WHERE TransactionType IN (103,105,203,205) " +
						"AND IsBeenDeleted = 0 " +
						"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

                    // add the counts into the local query_results_variable
                    query_results_table.Merge(query_results_table_merge);

                }
            }
        }
        else
        {
            // get the student transactions data
            string temp1 = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (103,105,203,205) " +
				"AND s.DbBuildingNumber = " + temp1 + " " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


            // now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
			cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            // need to have 3 digits
            temp1 = temp1.PadLeft(3, Convert.ToChar("0"));
            cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
            if (temp1 != "000")
            {
                // get the student transactions data
                query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

					"FROM " + cash_account_transactions_tablename + " " +

					"WHERE TransactionType IN (103,105,203,205) " +
					"AND IsBeenDeleted = 0 " +
					"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

                // add the counts into the local query_results_variable
                query_results_table.Merge(query_results_table_merge);

            }
        }


        // count up the milks
        int breakfast_count = query_results_table.Select("TransactionType IN (103, 105)").Length;
        // Breakfast milk is 103 and 105, lunch milk is 203 and 205. These four codes must stay in
        // step with the IN lists of the queries above, or rows will be missed or fetched for
        // nothing.
        int lunch_count = query_results_table.Select("TransactionType IN (203, 205)").Length;


        // add it to the return_table
        DataRow newRow;
        newRow = return_table.NewRow();
        newRow["BreakfastMilkCount"] = breakfast_count;
        newRow["LunchMilkCount"] = lunch_count;
        // The milk total is breakfast milk plus lunch milk, taken from the two counts above.
        newRow["MilkTotalCount"] = (breakfast_count + lunch_count);
        return_table.Rows.Add(newRow);

        return return_table;
    }


    /// <summary>
    /// Returns a single row with today's lunch counts by free, reduced, paid, second and program,
    /// plus a total. The sources and the building scope are the same as for breakfasts.
    /// </summary>
    protected DataTable ComputeLunchesServed(int building, string todays_date)
    {
        // set up a table that will get returned by the function
        DataTable return_table = new DataTable();
        DataColumn new_column = new DataColumn();

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchFreeCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchReducedCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchPaidCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchSecondCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchProgramCount";
        return_table.Columns.Add(new_column);

        new_column = new DataColumn();
        new_column.DataType = System.Type.GetType("System.Int32");
        new_column.ColumnName = "LunchTotalCount";
        return_table.Columns.Add(new_column);


        // set up the sql commands
        string student_balances_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string transactions_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string cash_account_transactions_tablename = "";



        // set up the query results tables
        DataTable query_results_table = new DataTable();
        DataTable query_results_table_merge = new DataTable();




        //first add up the values for the selected building only
        if (building == 0)
        {
			// get the student transactions data
			query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


			// now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
			short temp = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i <= (int)(temp - 1); i++)
            {
				// need to have 3 digits
				cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string temp1 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, Convert.ToChar("0"));
                cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
                if (temp1 != "000")
                {
                    // get the student transactions data
                    query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

						"FROM " + cash_account_transactions_tablename + " " +

						"WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
						"AND IsBeenDeleted = 0 " +
						"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

					// add the counts into the local query_results_variable
					query_results_table.Merge(query_results_table_merge);
				}
			}
        }
        else
        {
            // get the student transactions data
            string temp1 = Lic_Specs.CurrentBuildingSpecs().lic_Number;
			query_results_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TransactionType , t.AutoSequenceID " +

				"FROM " + transactions_tablename + " t " +
				"JOIN " + student_balances_tablename + " s ON t.StuRefNum = s.StuRefNum " +

				"WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
				"AND s.DbBuildingNumber = " + temp1 + " " +
				"AND t.IsBeenDeleted = 0 " +
				"AND DATE(t.TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");


			// now I need information from the cashier transactions, because students are "bulk" deposited frequently (ie. university on-line payments provided by the bank)
			cash_account_transactions_tablename = SqlTableDefinitions.GetAYearTablename("CashAccounts");
			// need to have 3 digits
			temp1 = temp1.PadLeft(3, Convert.ToChar("0"));
            cash_account_transactions_tablename = temp1 + "_" + cash_account_transactions_tablename;
            if (temp1 != "000")
            {
                // get the student transactions data
                query_results_table_merge = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TransactionType , AutoSequenceID " +

					"FROM " + cash_account_transactions_tablename + " " +

					"WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
					"AND IsBeenDeleted = 0 " +
					"AND DATE(TransactionDate) BETWEEN '" + todays_date + "' AND '" + todays_date + "';");

				// add the counts into the local query_results_variable
				query_results_table.Merge(query_results_table_merge);

			}
        }

        // count up the Lunches
        int paid_count = query_results_table.Select("TransactionType IN (200, 204)").Length;
        // Only 200, 201, 202, 204, 221 and 222 are counted. Rows of the other types in the query
        // (206 to 211) are fetched but fall into no bucket, so they never reach any total.
        int free_count = query_results_table.Select("TransactionType IN (202)").Length;
        int reduced_count = query_results_table.Select("TransactionType IN (201)").Length;
        // 221 is the only code counted as a second meal and 222 the only one counted as a program
        // meal. Neither is part of paid, free or reduced.
        int second_count = query_results_table.Select("TransactionType IN (221)").Length;
        int program_count = query_results_table.Select("TransactionType IN (222)").Length;


        // add it to the return_table
        DataRow newRow;
        newRow = return_table.NewRow();
        newRow["LunchFreeCount"] = free_count;
        newRow["LunchReducedCount"] = reduced_count;
        newRow["LunchPaidCount"] = paid_count;
        newRow["LunchSecondCount"] = second_count;
        newRow["LunchProgramCount"] = program_count;
        // The total includes second meals and program meals as well as free, reduced and paid.
        newRow["LunchTotalCount"] = (free_count + reduced_count + paid_count + second_count + program_count);

        //add the values to the return_table
        return_table.Rows.Add(newRow);

        return return_table;
    }
}
