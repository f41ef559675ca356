/*
 * Builds a lunch payments report: on first load the page restores saved filter preferences,
 * decides whether a building login may use the report, fills the building list and sets both date
 * boxes to today. A search saves the preferences and runs several MySQL queries that total
 * balances and deposits per family contact and per student. GetFamilyAccounts merges those results
 * into one sorted table of family rows, their child rows and students with no family link. That
 * table is bound to the rpt_contacts repeater, which styles its rows, and is also copied into
 * Session for export; Export reruns the search before calling the shared export routine. Which
 * queries return data depends on the district login, HasFamilyLunchAccounts and the selected
 * building, where building 0 means no building filter.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using MySql.Data.MySqlClient;
using ZENRETIXTelerik_thread_safe;

public partial class lunch_last_payments_detail : System.Web.UI.Page
{
	/// <summary>
	/// Shown instead of ph_access when Page_Load finds that a building login has family lunch
	/// accounts.
	/// </summary>
	protected PlaceHolder ph_no_access;
	protected Label lbl_no_access;
	/// <summary>
	/// Wraps the normal search and report controls, and is hidden when the report is refused for a
	/// building login.
	/// </summary>
	protected PlaceHolder ph_access;
	protected UpdatePanel update_panel_search;
	protected Label lbl_date_from;
	protected TextBox txt_date_from;
	protected ImageButton img_btn1;
	protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
	protected Label lbl_date_to;
	protected TextBox txt_date_to;
	protected ImageButton img_btn2;
	protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
	protected Label lbl_building;
	/// <summary>
	/// Holds one item per building, with the license number as its value. When logged into the
	/// district the selected value picks the building filter, and 0 means all buildings. It is
	/// hidden for a building login.
	/// </summary>
	protected DropDownList ddl_building;
	/// <summary>
	/// When checked, GetFamilyAccounts keeps only students whose StudentLunch LunchStatus is 'P'.
	/// </summary>
	protected CheckBox cb_show_pay_students_only;
	/// <summary>
	/// When checked, the report sorts on SortBalance first, so the lowest family balances come to
	/// the top.
	/// </summary>
	protected CheckBox cb_sort_by_lowest_balance;
	protected Button btn_search;
	/// <summary>
	/// Starts disabled on first load and is enabled only after a search returns at least one row.
	/// </summary>
	protected Button btn_print;
	protected Button btn_Export;
	protected progress ucProgress;
	protected Panel pnl_data;
	protected UpdatePanel update_panel_data;
	protected PlaceHolder ph_header;
	protected Label lbl_lunch_summary_report_label;
	protected Label lbl_selected_type;
	protected Label lbl_building_specified;
	protected PlaceHolder ph_pay_status_only;
	protected Label lbl_pay_status_only;
	/// <summary>
	/// Bound to the merged, sorted family and student table, and styled row by row in
	/// rpt_contacts_ItemDataBound.
	/// </summary>
	protected Repeater rpt_contacts;

	/// <summary>
	/// Kept in ViewState so the value set on first load carries over to later search and export
	/// postbacks.
	/// </summary>
	public bool HasFamilyLunchAccounts
	{
		// Returns false until first load stores a value, so a missing entry behaves like "no
		// family accounts".
		get { if (ViewState["HasFamilyLunchAccounts"] == null) return false; else return (bool)ViewState["HasFamilyLunchAccounts"]; }
		set { ViewState["HasFamilyLunchAccounts"] = value; }
	}
	/// <summary>
	/// Set from the session school year on first load. The getter unboxes straight to short, so it
	/// must be set before any search reads it.
	/// </summary>
	public short school_year_as_of_fall
	{
		get { return (short)ViewState["school_year_as_of_fall"]; }
		set { ViewState["school_year_as_of_fall"] = value; }
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// Makes the export button do a full postback instead of an UpdatePanel partial postback,
		// because a file download can't be sent in a partial update response.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);

		// All of this setup runs only on the first request; later postbacks rely on ViewState and
		// the control state.
		if (!this.Page.IsPostBack)
		{
			school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
			CurrentUserSettings.GetCurrentUserPriv(9);

			// Restores the building and the two checkbox choices that
			// Save_LunchLastPaymentDetails_Prefs stored on the last search.
			Load_LunchLastPaymentDetails_Prefs();

			// A building login with family accounts gets the no-access message. A district login
			// only records whether the district has family accounts, and that flag then switches
			// the contact queries between real filters and the AutoSequenceID = 0 form.
			if (!Lic_Specs.LoggedIntoDistrict())
			{
				string licNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
				HasFamilyLunchAccounts = SelroTro.Lunch.BuildingHasFamilyLunchAccounts(licNumber);

				if (HasFamilyLunchAccounts)
				{
					ph_access.Visible = false;
					ph_no_access.Visible = true;
					lbl_no_access.Text = "This report is unavailable for a building if family accounts are in use.  Log into the district to access the Last Payments Detail report.";
				}
			}
			else
			{
				HasFamilyLunchAccounts = SelroTro.Lunch.DistrictHasFamilyLunchAccounts();
			}

			// The session value must be a boxed short, or this cast throws.
			short maxIndex = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

			for (int i = 0; i < maxIndex; i++)
			{
				// Each item shows "number - name" and keeps the building's license number as its
				// value, which the query methods later convert to an int.
				ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
			}

			if (!Lic_Specs.LoggedIntoDistrict())
			{
				ddl_building.Visible = false;
			}

			string sys_date;
			// Builds today's date as month/day/year with no zero padding. The search later passes
			// this text through ReformatDateForMySQL.
			sys_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

			txt_date_from.Text = sys_date;
			txt_date_to.Text = sys_date;
			// The report header stays hidden until a search returns rows.
			ph_header.Visible = false;


			btn_print.Enabled = false;
		}
	}

	protected void Load_LunchLastPaymentDetails_Prefs()
	{
		// Preference keys are shared with Save_LunchLastPaymentDetails_Prefs, so the names must
		// match in both places.
		ddl_building.SelectedValue = PrireTia.Common.LoadPreference("Lunch_LastPaymentDetail_Building", "");
		cb_show_pay_students_only.Checked = PrireTia.Common.LoadPreference("Lunch_LastPaymentDetail_PayStudentsOnly", false);
		cb_sort_by_lowest_balance.Checked = PrireTia.Common.LoadPreference("Lunch_LastPaymentDetail_SortByLowestBalance", false);
	}

	protected void Save_LunchLastPaymentDetails_Prefs()
	{
		PrireTia.Common.SavePreference("Lunch_LastPaymentDetail_Building", ddl_building.SelectedValue);
		PrireTia.Common.SavePreference("Lunch_LastPaymentDetail_PayStudentsOnly", cb_show_pay_students_only.Checked);
		PrireTia.Common.SavePreference("Lunch_LastPaymentDetail_SortByLowestBalance", cb_sort_by_lowest_balance.Checked);
	}

	/// <summary>
	/// Saves the current filters first, so the next first load restores them, and then builds the
	/// report.
	/// </summary>
	protected void btn_search_Click(object sender, EventArgs e)
	{
		Save_LunchLastPaymentDetails_Prefs();
		SearchLunchTrans();
	}

	protected void SearchLastPaymentDetails()
	{
		string dateFrom, dateTo;
		dateFrom = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text);
		dateTo = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text);
	}

	/// <summary>
	/// Runs every query with the same escaped dates and passes the results to GetFamilyAccounts,
	/// which joins them in memory through DataTable.Select on FamRefNum and StuRefNum. It then
	/// binds the repeater, refreshes the export copy in Session and updates both UpdatePanels so
	/// the partial postback shows the new header and data.
	/// </summary>
	protected void SearchLunchTrans()
	{
		string dateFrom, dateTo;
		// A null result from the date reformat becomes an empty string before escaping, so the SQL
		// text is still built.
		dateFrom = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text) ?? "");
		dateTo = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text) ?? "");

		lbl_selected_type.Text = " - From " + txt_date_from.Text + " to " + txt_date_to.Text + ".";

		DataTable dt_FamilyAccountsTemplate = CreateTemplateDataTable();
		// Called with the end date, so each family's grouped balance covers every transaction up
		// to the end of the report range and not only those before the start.
		DataTable dt_BalanceTransactions = GetContactTransactionsBeforeFromDate_Grouped(dateTo);
		DataTable dt_DetailTransactions = GetContactTransactionsBetweenDates(dateFrom, dateTo);
		DataTable dt_Deposits_Contact = GetContactDepositTransactionsBetweenDates_Grouped(dateFrom, dateTo);
		DataTable dt_Deposits_Student = GetStudentDepositTransactionsBetweenDates_Grouped(dateFrom, dateTo);

		// Also called with the end date, which gives student balances as of the report's end.
		DataTable dt_Students_BalanceTransactions = GetStudentTransactionsBeforeFromDate_Grouped(dateTo);
		DataTable dt_Students = GetFamilyAccounts(dt_FamilyAccountsTemplate, dt_BalanceTransactions, dt_DetailTransactions, dt_Deposits_Contact, dt_Students_BalanceTransactions, dt_Deposits_Student);

		rpt_contacts.DataSource = dt_Students;
		rpt_contacts.DataBind();

		// Copies the displayed rows into the Session export table on every search, so the export
		// matches what is on screen.
		CreateExportDataTable(dt_Students);

		if (dt_Students.Rows.Count > 0)
		{
			btn_print.Enabled = true;
			ph_header.Visible = true;
		}

		// Convert.ToInt32 needs a numeric selected value, as the building list's license numbers
		// give.
		int selectedBuilding = Convert.ToInt32(ddl_building.SelectedValue);

		// A district login with a specific building names that building. A district login with
		// building 0 leaves the label unchanged.
		if (Lic_Specs.LoggedIntoDistrict() && selectedBuilding != 0)
		{
			lbl_building_specified.Text = "Building Specified: " + ddl_building.SelectedItem.Text;
		}

		if (!Lic_Specs.LoggedIntoDistrict())
		{
			lbl_building_specified.Text = "Building Logged Into: " + Lic_Specs.CurrentBuildingSpecs().lic_Number;
		}

		ph_pay_status_only.Visible = cb_show_pay_students_only.Checked;

		update_panel_search.Update();
		update_panel_data.Update();
	}

	/// <summary>
	/// Defines the columns that GetFamilyAccounts fills, one row per family, child or unlinked
	/// student. The money columns are Double so that the DataView sort on SortBalance is numeric
	/// and not alphabetic.
	/// </summary>
	protected DataTable CreateTemplateDataTable()
	{
		DataTable dt = new DataTable();
		DataColumn dc;

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "FamRefNum";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ID";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Name";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Building";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Grade";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Boolean");
		dc.ColumnName = "IsMember";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Boolean");
		dc.ColumnName = "IsChild";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactFirstName";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactLastName";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "StudentFirstName";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "StudentLastName";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Double");
		dc.ColumnName = "Payments";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "TransactionDate";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Double");
		dc.ColumnName = "EndBalance";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "DisplayEndBalance";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Double");
		dc.ColumnName = "SortBalance";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Phone1";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Phone1Type";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Phone2";
		dt.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Phone2Type";
		dt.Columns.Add(dc);

		return dt;
	}

	/// <summary>
	/// Returns one row per FamRefNum with RecordCount and AmountSum up to the given date, without
	/// deleted rows. The family balance is the sum of AmountSum over all rows for a FamRefNum,
	/// which CalculateCostSum adds up.
	/// </summary>
	protected DataTable GetContactTransactionsBeforeFromDate_Grouped(string date_from)
	{
		DataTable dt_contact_trans = new DataTable();

		string prevSchoolTableContactTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
		string prevSchoolTableStudTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		string tableStudConnect = "StuContactRef";

		string qu_cmd = "";

		// Real data is fetched only for a district login with family accounts. Otherwise the
		// AutoSequenceID = 0 form keeps the same columns, so the later Select("FamRefNum = ...")
		// calls still find the column they filter on.
		if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts)
		{
			// For school years before 2016 only the contact transaction table counts toward the
			// family balance.
			if (school_year_as_of_fall < 2016)
			{
				qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, FamRefNum " +
				", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
				", TransactionType, LunchStatus " +
				"FROM " + prevSchoolTableContactTrans + " " +
				" WHERE DATE(TransactionDate) <= '" + date_from + "' " +
				"AND IsBeenDeleted = 0 GROUP BY FamRefNum ORDER BY FamRefNum ASC;";
			}
			else
			{
				// From 2016 on, student transactions of students linked to a family through
				// StuContactRef RecordType 7 are folded in under the family's FamRefNum. A family
				// can then get two grouped rows, one from each table, and CalculateCostSum adds
				// them; for example, AmountSum 500 plus -200 gives 300, shown as $3.00.
				qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, FamRefNum " +
				", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
				", TransactionType, LunchStatus " +
				"FROM " + prevSchoolTableContactTrans + " " +
				" WHERE DATE(TransactionDate) < '" + date_from + "' " +
				"AND IsBeenDeleted = 0 GROUP BY FamRefNum " +
				"UNION " +
				"SELECT COUNT(slt.AutoSequenceID) AS RecordCount, SUM(slt.Amount) AS AmountSum, scr.FamRefNum " +
				", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
				", slt.TransactionType, slt.LunchStatus " +
				"FROM " + prevSchoolTableStudTrans + " slt JOIN " + tableStudConnect + " scr ON slt.StuRefNum = scr.StuRefNum " +
				"WHERE DATE(slt.TransactionDate) <= '" + date_from + "' AND scr.RecordType = 7 AND slt.IsBeenDeleted = 0 GROUP BY scr.FamRefNum ORDER BY FamRefNum ASC;";
			}
		}
		else
		{
			qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, FamRefNum " +
			", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
			", TransactionType, LunchStatus " +
			"FROM " + prevSchoolTableContactTrans + " " +
			" WHERE AutoSequenceID = 0 GROUP BY FamRefNum ORDER BY FamRefNum ASC;";
		}

		dt_contact_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		return dt_contact_trans;
	}

	/// <summary>
	/// Returns ungrouped contact transactions, one row per transaction, in the date range. For 2016
	/// and later it also returns transactions of family-linked students. Without a district login
	/// and family accounts it uses the AutoSequenceID = 0 form.
	/// </summary>
	protected DataTable GetContactTransactionsBetweenDates(string date_from, string date_to)
	{
		DataTable dt_contact_trans = new DataTable();

		string prevSchoolTableContactTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
		string prevSchoolTableStudTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		string tableStudConnect = "StuContactRef";

		string qu_cmd = "";

		if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts)
		{
			if (school_year_as_of_fall < 2016)
			{
				qu_cmd = "SELECT AutoSequenceID, FamRefNum, TransactionDate, Amount, TransactionType FROM " + prevSchoolTableContactTrans +
				" WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND IsBeenDeleted = 0;";
			}
			else
			{
				qu_cmd = "SELECT AutoSequenceID, FamRefNum, TransactionDate, Amount, TransactionType FROM " + prevSchoolTableContactTrans +
				" WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND IsBeenDeleted = 0 " +
				"UNION " +
				"SELECT slt.AutoSequenceID, scr.FamRefNum, slt.TransactionDate, slt.Amount, slt.TransactionType " +
				"FROM " + prevSchoolTableStudTrans + " slt JOIN " + tableStudConnect + " scr ON slt.StuRefNum = scr.StuRefNum " +
				"WHERE DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND scr.RecordType = 7 AND slt.IsBeenDeleted = 0;";
			}
		}
		else
		{
			qu_cmd = "SELECT AutoSequenceID, FamRefNum, TransactionDate, Amount, TransactionType FROM " + prevSchoolTableContactTrans +
			" WHERE AutoSequenceID = 0;";
		}

		dt_contact_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		return dt_contact_trans;
	}

	/// <summary>
	/// Totals, per FamRefNum, the contact transactions in the date range whose TransactionType is
	/// one of the four listed codes. GetDepositAmount uses AmountSum only when exactly one grouped
	/// row matches.
	/// </summary>
	protected DataTable GetContactDepositTransactionsBetweenDates_Grouped(string date_from, string date_to)
	{
		DataTable dt_contact_deposit_trans = new DataTable();

		string prevSchoolTableContactTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

		string qu_cmd = "";

		if (Lic_Specs.LoggedIntoDistrict() && HasFamilyLunchAccounts)
		{
			// TransactionDate is a formatted date taken from within each group. The caller uses it
			// only when RecordCount is 1 and shows "MULT" when the count is higher.
			qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, FamRefNum " +
			", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
			"FROM " + prevSchoolTableContactTrans + " WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
			"AND IsBeenDeleted = 0 AND TransactionType IN (0,21,22,23) GROUP BY FamRefNum;";
		}
		else
		{
			// The extra AutoSequenceID = 0 condition keeps the column layout the caller filters
			// on.
			qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, FamRefNum , DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate " +
			"FROM " + prevSchoolTableContactTrans + " WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
			"AND IsBeenDeleted = 0 AND TransactionType IN (0,21,22,23) AND AutoSequenceID = 0 GROUP BY FamRefNum;";
		}

		dt_contact_deposit_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		return dt_contact_deposit_trans;
	}

	/// <summary>
	/// Returns one grouped row per StuRefNum with the summed Amount up to the given date, used as
	/// each student's balance.
	/// </summary>
	protected DataTable GetStudentTransactionsBeforeFromDate_Grouped(string date_from)
	{
		DataTable dt_student_trans = new DataTable();

		string table_Students = SqlTableDefinitions.GetAYearTablename("Students");
		string prevSchoolTableStudTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

		string qu_cmd = "";

		// A district login takes the building from the list, where 0 means all. A building login
		// always filters to its own license number.
		int selectedBuilding = 0;

		if (Lic_Specs.LoggedIntoDistrict())
		{
			selectedBuilding = Convert.ToInt32(ddl_building.SelectedValue);
		}
		else
		{
			selectedBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		}

		if (Lic_Specs.LoggedIntoDistrict() && selectedBuilding == 0)
		{
			// With all buildings selected the Students table isn't joined, so every student
			// transaction counts.
			qu_cmd = "SELECT COUNT(AutoSequenceID) AS RecordCount, SUM(Amount) AS AmountSum, StuRefNum " +
			", DATE_FORMAT(TransactionDate, '%m/%d/%Y') AS TransactionDate, Amount " +
			", TransactionType, LunchStatus, PriceGroup " +
			"FROM " + prevSchoolTableStudTrans + " " +
			" WHERE DATE(TransactionDate) <= '" + date_from + "' " +
			"AND IsBeenDeleted = 0 GROUP BY StuRefNum ORDER BY StuRefNum ASC;";
		}
		else
		{
			// Joins Students so that only transactions of students whose DbBuildingNumber matches
			// the chosen building are totalled.
			qu_cmd = "SELECT COUNT(t.AutoSequenceID) AS RecordCount, SUM(t.Amount) AS AmountSum, t.StuRefNum " +
			", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, t.Amount " +
			", t.TransactionType , t.LunchStatus , t.PriceGroup " +
			"FROM " + table_Students + " s JOIN " + prevSchoolTableStudTrans + " t ON s.StuRefNum = t.StuRefNum " +
			" WHERE DATE(t.TransactionDate) <= '" + date_from + "' AND s.DbBuildingNumber = " + selectedBuilding.ToString() + " " +
			"AND t.IsBeenDeleted = 0 GROUP BY t.StuRefNum ORDER BY t.StuRefNum ASC;";
		}

		dt_student_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		return dt_student_trans;
	}


	/// <summary>
	/// Totals per student the transactions in the date range with one of the four listed
	/// TransactionType codes, together with the count used to choose between a single date and
	/// "MULT". The building filter follows the same rules as the student balance query.
	/// </summary>
	protected DataTable GetStudentDepositTransactionsBetweenDates_Grouped(string date_from, string date_to)
	{
		DataTable dt_student_deposit_trans = new DataTable();

		string prevSchoolTableStudTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		string tableStudLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
		string table_Students = SqlTableDefinitions.GetAYearTablename("Students");

		string qu_cmd = "";

		int selectedBuilding = 0;

		if (Lic_Specs.LoggedIntoDistrict())
		{
			selectedBuilding = Convert.ToInt32(ddl_building.SelectedValue);
		}
		else
		{
			selectedBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		}

		if (Lic_Specs.LoggedIntoDistrict() && selectedBuilding == 0)
		{
			qu_cmd = "SELECT COUNT(slt.AutoSequenceID) AS RecordCount , s.DbBuildingNumber , slt.StuRefNum " +
			", DATE_FORMAT(slt.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
			", SUM(Amount) AS AmountSum " +
			"FROM " + table_Students + " s JOIN " + prevSchoolTableStudTrans + " slt ON s.StuRefnum = slt.StuRefNum " +
			"WHERE slt.IsBeenDeleted = 0 AND slt.TransactionType IN (0,21,22,23) " +
			"AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
			"GROUP BY StuRefNum ORDER BY StuRefNum ASC;";
		}
		else
		{
			qu_cmd = "SELECT COUNT(slt.AutoSequenceID) AS RecordCount , s.DbBuildingNumber , slt.StuRefNum " +
			", DATE_FORMAT(slt.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
			", SUM(Amount) AS AmountSum " +
			"FROM " + table_Students + " s JOIN " + prevSchoolTableStudTrans + " slt ON s.StuRefnum = slt.StuRefNum " +
			"WHERE slt.IsBeenDeleted = 0 AND slt.TransactionType IN (0,21,22,23) " +
			"AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
			"AND s.DbBuildingNumber = " + selectedBuilding.ToString() + " GROUP BY StuRefNum ORDER BY StuRefNum ASC;";
		}

		dt_student_deposit_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		return dt_student_deposit_trans;
	}

	/// <summary>
	/// Builds the report rows. It queries every student row, with its family contact and phones,
	/// ordered by FamRefNum, and walks them in order. At the first row of each FamRefNum it writes
	/// a family row followed by a child row, later rows of the same family add only child rows, and
	/// FamRefNum 0 rows become standalone student rows. Totals come from the grouped tables through
	/// Select, and amounts are divided by 100; for example 1250 becomes 12.5 and shows as "$12.50".
	/// dt_main is filled and then returned as a sorted copy.
	/// </summary>
	protected DataTable GetFamilyAccounts(DataTable dt_main, DataTable dt_trans_begin_balance_contact_grouped, DataTable dt_trans_amounts_contact, DataTable dt_trans_deposit_amounts_contact_grouped
	, DataTable dt_trans_begin_balance_student_grouped, DataTable dt_trans_deposit_amounts_student_grouped
	)
	{
		DataTable dt_families = new DataTable();

		string tableContacts = "Contacts";
		string tableContactPhones = "ContactsPhones";
		string tablePhoneType = "static_phonetypes";
		string tableStudConnect = "StuContactRef";
		string table_Students = SqlTableDefinitions.GetAYearTablename("Students");
		string tableStudLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

		// Chosen the same way as in the student queries, so students and their totals come from
		// the same building scope.
		int selectedBuilding = 0;

		if (Lic_Specs.LoggedIntoDistrict())
		{
			selectedBuilding = Convert.ToInt32(ddl_building.SelectedValue);
		}
		else
		{
			selectedBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		}

		// Two forms of the LunchStatus filter are kept because some SELECTs have no WHERE clause
		// yet, which needs "WHERE", while others append to an existing one with "AND".
		string cmd_LunchStatus = "";
		string loc_LunchStatus = "";
		if (cb_show_pay_students_only.Checked)
		{
			cmd_LunchStatus = " AND sl.LunchStatus = 'P' ";
			loc_LunchStatus = " WHERE sl.LunchStatus = 'P' ";
		}

		string qu_cmd = "";

		// The first SELECT lists students linked to a contact through StuContactRef RecordType 7.
		// The UNION adds every other student with FamRefNum 0 and blank contact fields. ORDER BY
		// FamRefNum puts those unlinked students first and keeps each family's students next to
		// each other, which the keyIndex check in the loop depends on.
		if (Lic_Specs.LoggedIntoDistrict() && selectedBuilding == 0)
		{
			// The phone subqueries group ContactsPhones by FamRefNum and Type, so each family gets
			// at most one type 10 number as Phone1 and one type 30 number as Phone2. IFNULL gives
			// LunchStatus 'P' to students with no StudentLunch row.
			qu_cmd = "SELECT scr.FamRefNum " +
			", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
			", c.LastName AS ContactLastName, c.FirstName AS ContactFirstName " +
			", cp1.Number AS Phone1, pt1.PhoneTypeDescription AS Phone1Type, cp2.Number AS Phone2, pt2.PhoneTypeDescription AS Phone2Type " +
			", s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName " +
			", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
			", s.Grade , s.DbBuildingNumber as Building , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
			"FROM " + tableContacts + " c " +
			"JOIN " + tableStudConnect + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
			"JOIN " + table_Students + " s ON scr.StuRefNum = s.StuRefNum " +
			"LEFT JOIN " + tableStudLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
			"LEFT JOIN (SELECT * FROM " + tableContactPhones + " GROUP BY FamRefNum,Type) cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.Type = 10 " +
			"LEFT JOIN (SELECT * FROM " + tableContactPhones + " GROUP BY FamRefNum,Type) cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.Type = 30 " +
			"LEFT JOIN " + tablePhoneType + " pt1 ON cp1.Type = pt1.PhoneType " +
			"LEFT JOIN " + tablePhoneType + " pt2 ON cp2.Type = pt2.PhoneType " + loc_LunchStatus +
			"UNION " +
			"SELECT 0 AS FamRefNum , '' AS ContactName , '' AS ContactLastName , '' AS ContactFirstName , '' AS Phone1 , '' AS Phone1Type , '' AS Phone2 , '' AS Phone2Type " +
			", s.IsMember , s.StudentID , s.StuRefNum " +
			", s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
			", s.Grade , s.DbBuildingNumber as Building , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
			"FROM " + table_Students + " s LEFT JOIN " + tableStudLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
			"WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tableStudConnect + " WHERE RecordType = 7) " +
			cmd_LunchStatus + "ORDER BY FamRefNum;";
		}
		else
		{
			// Same as the all-buildings query, except both halves also filter on DbBuildingNumber
			// and both use the AND form of the LunchStatus filter.
			qu_cmd = "SELECT scr.FamRefNum " +
			", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
			", c.LastName AS ContactLastName, c.FirstName AS ContactFirstName " +
			", cp1.Number AS Phone1, pt1.PhoneTypeDescription AS Phone1Type, cp2.Number AS Phone2, pt2.PhoneTypeDescription AS Phone2Type " +
			", s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName " +
			", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
			", s.Grade , s.DbBuildingNumber as Building , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
			"FROM " + tableContacts + " c " +
			"JOIN " + tableStudConnect + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
			"JOIN " + table_Students + " s ON scr.StuRefNum = s.StuRefNum " +
			"LEFT JOIN " + tableStudLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
			"LEFT JOIN (SELECT * FROM " + tableContactPhones + " GROUP BY FamRefNum,Type) cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.Type = 10 " +
			"LEFT JOIN (SELECT * FROM " + tableContactPhones + " GROUP BY FamRefNum,Type) cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.Type = 30 " +
			"LEFT JOIN " + tablePhoneType + " pt1 ON cp1.Type = pt1.PhoneType " +
			"LEFT JOIN " + tablePhoneType + " pt2 ON cp2.Type = pt2.PhoneType " +
			"WHERE s.DbBuildingNumber = " + selectedBuilding.ToString() + " " + cmd_LunchStatus +
			"UNION " +
			"SELECT 0 AS FamRefNum , '' AS ContactName , '' AS ContactLastName , '' AS ContactFirstName , '' AS Phone1 , '' AS Phone1Type , '' AS Phone2 , '' AS Phone2Type " +
			", s.IsMember , s.StudentID , s.StuRefNum " +
			", s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
			", s.Grade , s.DbBuildingNumber as Building , IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
			"FROM " + table_Students + " s LEFT JOIN " + tableStudLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
			"WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tableStudConnect + " WHERE RecordType = 7) " +
			" AND s.DbBuildingNumber = " + selectedBuilding.ToString() + " " + cmd_LunchStatus + "ORDER BY FamRefNum;";
		}

		dt_families = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qu_cmd);

		#region Get Transaction Totals Per Account
		for (int i = 0; i < dt_families.Rows.Count; i++)
		{
			string phone1 = "";
			string phone1Type = "";
			string phone2 = "";
			string phone2Type = "";

			// Get Contact Balance
			// Get Student Balance
			// Add to Family Data table

			string keyIndex = "0";

			// keyIndex holds the previous row's FamRefNum. The first row compares against "0", so
			// a first row from a real family always starts a new account, while a first row with
			// FamRefNum 0 takes the standalone student branch.
			if (i == 0) // Begin account summation
			{

				keyIndex = "0";
			}
			else // Continue account summation.
			{
				keyIndex = dt_families.Rows[i - 1]["FamRefNum"].ToString();
			}

			// Set contact keys
			string keyFamRefNum = dt_families.Rows[i]["FamRefNum"].ToString();
			string keyStuRefNum = dt_families.Rows[i]["StuRefNum"].ToString();
			string gradeLevel = dt_families.Rows[i]["Grade"].ToString();
			string lunchStatus = dt_families.Rows[i]["LunchStatus"].ToString();
			string building = dt_families.Rows[i]["Building"].ToString();

			// Rows with grade "98" or LunchStatus "A" show blank grade and building, and
			// standalone rows of this kind get the ID "Adult".
			if (gradeLevel == "98" || lunchStatus.CompareTo("A") == 0)
			{
				gradeLevel = "";
				building = "";
			}

			string key_contactFirstName = "";
			string key_contactLastName = "";
			double payment_amount = 0;
			double begin_balance = 0;
			double end_balance = 0;
			string transactionDate = "";
			int depositRecordCount = 0;

			// A student with no family link gets one row. Its balance and payments come only from
			// the student tables, and its own names fill the contact name fields, so it sorts
			// among families by the student's name.
			if (keyFamRefNum == "0")
			{ // Student without family account
				string key_ID = "";
				if (gradeLevel == "98" || lunchStatus.CompareTo("A") == 0)
				{
					key_ID = "Adult";
				}
				else
				{
					key_ID = dt_families.Rows[i]["StudentID"].ToString();
				}

				string dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_rowResults = dt_trans_begin_balance_student_grouped.Select(dt_filterexpr);

				// Get Beginning Balance
				begin_balance = CalculateCostSum(dt_rowResults);

				// Get Payments Balance
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_deposit_rowResults = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				// GetDepositAmount returns 0 unless exactly one grouped row matches, so a student
				// with no deposits in range shows 0 payments.
				payment_amount = GetDepositAmount(dt_deposit_rowResults);

				// Get most recent Deposit Date
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_deposit_rowResults2 = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				transactionDate = "";

				// The student deposit table has one row per student, so a single match gives its
				// date. The date field stays empty when there are no deposits.
				if (dt_deposit_rowResults2.Length == 1)
				{
					transactionDate = dt_deposit_rowResults2[0]["TransactionDate"].ToString();
				}
				if (dt_deposit_rowResults2.Length > 1)
				{
					transactionDate = "MULT";
				}

				// Add Transaction info to the new data table.
				DataRow dr = dt_main.NewRow();
				dr["FamRefNum"] = keyFamRefNum;
				dr["ID"] = key_ID;
				dr["Name"] = dt_families.Rows[i]["StudentName"].ToString();
				dr["ContactFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
				dr["ContactLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
				dr["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
				dr["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
				dr["Payments"] = payment_amount / 100;
				dr["TransactionDate"] = transactionDate;
				dr["EndBalance"] = begin_balance / 100;
				dr["DisplayEndBalance"] = string.Format("${0:f2}", begin_balance / 100);
				dr["SortBalance"] = begin_balance / 100;
				dr["Phone1"] = phone1;
				dr["Phone1Type"] = phone1Type;
				dr["Phone2"] = phone2;
				dr["Phone2Type"] = phone2Type;
				dr["Grade"] = gradeLevel;
				dr["Building"] = building;
				dr["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
				dr["IsChild"] = false;
				dt_main.Rows.Add(dr);
			}
			else if (keyFamRefNum != keyIndex) // Start new account Balance Beginning
			{
				key_contactFirstName = dt_families.Rows[i]["ContactFirstName"].ToString();
				key_contactLastName = dt_families.Rows[i]["ContactLastName"].ToString();

				string dt_filterexpr = "FamRefNum = " + keyFamRefNum;
				DataRow[] dt_rowResults = dt_trans_begin_balance_contact_grouped.Select(dt_filterexpr);

				// Get Beginning Balance
				end_balance = CalculateCostSum(dt_rowResults);

				// Get Family Payments Amount
				DataRow[] dt_deposit_rowResults = dt_trans_deposit_amounts_contact_grouped.Select(dt_filterexpr);
				payment_amount = GetDepositAmount(dt_deposit_rowResults);

				// Get most recent Deposit Date
				DataRow[] dt_deposit_rowResults2 = dt_trans_deposit_amounts_contact_grouped.Select(dt_filterexpr);
				// When a grouped deposit row exists, its AmountSum replaces the value above and
				// its RecordCount picks the date: the group's date when the count is 1, "MULT"
				// when it is higher, and empty when no row exists.
				if (dt_deposit_rowResults2.Length != 0)
				{
					payment_amount = Convert.ToInt32(dt_deposit_rowResults2[0]["AmountSum"]);
					depositRecordCount = Convert.ToInt32(dt_deposit_rowResults2[0]["RecordCount"]);

					if (depositRecordCount == 1)
					{
						transactionDate = dt_deposit_rowResults2[0]["TransactionDate"].ToString();
					}
					else if (depositRecordCount > 1)
					{
						transactionDate = "MULT";
					}
				}

				// Add account balance beginning info to the new data table.
				DataRow dr = dt_main.NewRow();
				phone1 = "";
				phone1Type = "";
				phone2 = "";
				phone2Type = "";
				dr["FamRefNum"] = keyFamRefNum;
				dr["ID"] = "Family";
				dr["Name"] = dt_families.Rows[i]["ContactName"].ToString();
				dr["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
				dr["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
				dr["Payments"] = payment_amount / 100;
				dr["TransactionDate"] = transactionDate;
				dr["EndBalance"] = end_balance / 100;
				dr["DisplayEndBalance"] = string.Format("${0:f2}", end_balance / 100);
				dr["SortBalance"] = end_balance / 100;
				dr["Phone1"] = dt_families.Rows[i]["Phone1"].ToString();
				dr["Phone1Type"] = dt_families.Rows[i]["Phone1Type"].ToString();
				dr["Phone2"] = dt_families.Rows[i]["Phone2"].ToString();
				dr["Phone2Type"] = dt_families.Rows[i]["Phone2Type"].ToString();
				// phone1 and phone1Type were just reset to empty strings, so the family row
				// carries a blank grade and building.
				dr["Grade"] = phone1;
				dr["Building"] = phone1Type;
				dr["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
				// IsChild false makes the DataView sort put the family row before its children,
				// since false sorts before true.
				dr["IsChild"] = false;
				dt_main.Rows.Add(dr);

				// Add accounts new child transactions.
				// START
				// Get Family Student Balance.
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				// The child row's own balance comes from that student's grouped transactions up to
				// the end date.
				dt_rowResults = dt_trans_begin_balance_student_grouped.Select(dt_filterexpr);

				// Get Beginning Balance
				begin_balance = CalculateCostSum(dt_rowResults);

				// Get Payments Amount
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				dt_deposit_rowResults = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				payment_amount = GetDepositAmount(dt_deposit_rowResults);

				// Get most recent Deposit Date
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				dt_deposit_rowResults2 = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				transactionDate = "";
				if (dt_deposit_rowResults2.Length != 0)
				{
					if (Convert.ToInt32(dt_deposit_rowResults2[0]["RecordCount"]) == 1)
					{
						transactionDate = dt_deposit_rowResults2[0]["TransactionDate"].ToString();
					}
					if (Convert.ToInt32(dt_deposit_rowResults2[0]["RecordCount"]) > 1)
					{
						transactionDate = "MULT";
					}
				}

				// Add child student balance to the totals
				DataRow dr3 = dt_main.NewRow();
				dr3["FamRefNum"] = keyFamRefNum;
				dr3["ID"] = dt_families.Rows[i]["StudentID"].ToString();
				dr3["Name"] = dt_families.Rows[i]["StudentName"].ToString();
				dr3["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
				dr3["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
				dr3["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
				dr3["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
				dr3["Payments"] = payment_amount / 100;
				dr3["TransactionDate"] = transactionDate;
				// Before 2016 a child row shows the student's own balance. From 2016 the family
				// balance already includes linked students' transactions, so child rows show 0 and
				// an empty display balance.
				if (school_year_as_of_fall < 2016)
				{
					dr3["EndBalance"] = begin_balance / 100;
					dr3["DisplayEndBalance"] = string.Format("${0:f2}", begin_balance / 100);
				}
				else
				{
					dr3["EndBalance"] = 0;
					dr3["DisplayEndBalance"] = string.Empty;
				}
				// Child rows sort on the family's balance, not their own, so under the lowest
				// balance sort they stay next to their family row.
				dr3["SortBalance"] = end_balance / 100;
				dr3["Phone1"] = phone1;
				dr3["Phone1Type"] = phone1Type;
				dr3["Phone2"] = phone2;
				dr3["Phone2Type"] = phone2Type;
				dr3["Grade"] = gradeLevel;
				dr3["Building"] = building;
				dr3["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
				dr3["IsChild"] = true;
				dt_main.Rows.Add(dr3);
				// END
			}
			else // Continue Account. Start student balance only. Family balance carries over.
			{
				// Add child student balance to the totals
				// Get Family Student Balance.
				string dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_rowResults = dt_trans_begin_balance_student_grouped.Select(dt_filterexpr);

				// Get Beginning Balance
				begin_balance = CalculateCostSum(dt_rowResults);

				// Get Single Family Account End Balance
				dt_filterexpr = "FamRefNum = " + keyFamRefNum;
				DataRow[] dt_rowResults2 = dt_trans_begin_balance_contact_grouped.Select(dt_filterexpr);

				end_balance = CalculateCostSum(dt_rowResults2);

				// Get Payments Amount
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_deposit_rowResults = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				payment_amount = GetDepositAmount(dt_deposit_rowResults);

				// Get most recent Deposit Date
				dt_filterexpr = "StuRefNum = " + keyStuRefNum;
				DataRow[] dt_deposit_rowResults2 = dt_trans_deposit_amounts_student_grouped.Select(dt_filterexpr);
				transactionDate = "";
				if (dt_deposit_rowResults2.Length != 0)
				{
					if (Convert.ToInt32(dt_deposit_rowResults2[0]["RecordCount"]) == 1)
					{
						transactionDate = dt_deposit_rowResults2[0]["TransactionDate"].ToString();
					}

					if (Convert.ToInt32(dt_deposit_rowResults2[0]["RecordCount"]) > 1)
					{
						transactionDate = "MULT";
					}
				}

				// Add child student balance to the totals
				DataRow dr3 = dt_main.NewRow();
				dr3["FamRefNum"] = keyFamRefNum;
				dr3["ID"] = dt_families.Rows[i]["StudentID"].ToString();
				dr3["Name"] = dt_families.Rows[i]["StudentName"].ToString();
				dr3["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
				dr3["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
				dr3["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
				dr3["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
				dr3["Payments"] = payment_amount / 100;
				dr3["TransactionDate"] = transactionDate;
				if (school_year_as_of_fall < 2016)
				{
					dr3["EndBalance"] = begin_balance / 100;
					dr3["DisplayEndBalance"] = string.Format("${0:f2}", begin_balance / 100);
				}
				else
				{
					dr3["EndBalance"] = 0;
					dr3["DisplayEndBalance"] = string.Empty;
				}
				dr3["SortBalance"] = end_balance / 100;
				dr3["Phone1"] = phone1;
				dr3["Phone1Type"] = phone1Type;
				dr3["Phone2"] = phone2;
				dr3["Phone2Type"] = phone2Type;
				dr3["Grade"] = gradeLevel;
				dr3["Building"] = building;
				dr3["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
				dr3["IsChild"] = true;
				dt_main.Rows.Add(dr3);
			}
		}
		#endregion
		// DataView applies the sort and ToTable returns a new table in that order, which the
		// repeater and the export then use.
		DataView dv = new DataView(dt_main);
		if (cb_sort_by_lowest_balance.Checked)
		{
			// Ties in balance fall back to contact name and then FamRefNum, and IsChild keeps each
			// family row ahead of its children.
			dv.Sort = "SortBalance, ContactLastName, ContactFirstName, FamRefNum, IsChild, StudentLastName, StudentFirstName";
		}
		else
		{
			dv.Sort = "ContactLastName, ContactFirstName, FamRefNum, IsChild, StudentLastName, StudentFirstName";
		}
		return dv.ToTable();
	}

	/// <summary>
	/// Adds AmountSum over every matching grouped row and returns 0 for an empty array. It needs
	/// more than one row for families whose contact and student totals come back as separate rows.
	/// </summary>
	private int CalculateCostSum(DataRow[] resultsArray)
	{
		int cost_sum = 0;

		for (int i = 0; i < resultsArray.Length; i++)
		{
			cost_sum = cost_sum + Convert.ToInt32(resultsArray[i]["AmountSum"]);
		}

		return cost_sum;
	}

	private int CalculateCostSum_alt(DataRow[] resultsArray)
	{
		int cost_sum = 0;

		for (int i = 0; i < resultsArray.Length; i++)
		{
			cost_sum = cost_sum + Convert.ToInt32(resultsArray[i]["Amount"]);
		}

		return cost_sum;
	}

	/// <summary>
	/// Returns AmountSum only when exactly one row matches; no match, or several, gives 0.
	/// </summary>
	private int GetDepositAmount(DataRow[] resultsArray)
	{
		int id_amount = 0;

		if (resultsArray.Length == 1)
		{
			id_amount = Convert.ToInt32(resultsArray[0]["AmountSum"]);
		}

		return id_amount;
	}

	/// <summary>
	/// For data rows, entries that aren't members, aren't family rows and have a non-empty ID get
	/// italics and a leading "*". Child rows are then indented with three non-breaking spaces
	/// placed before any "*". When the footer is bound and no items were created, the no-data label
	/// is shown.
	/// </summary>
	protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		Repeater rpt_Counter = (Repeater)sender;

		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			Label lbl_id = (Label)e.Item.FindControl("lbl_id");
			Label lbl_name = (Label)e.Item.FindControl("lbl_name");
			string name = lbl_name.Text;
			Label lbl_payments = (Label)e.Item.FindControl("lbl_payments");
			string payments = lbl_payments.Text;
			Label lbl_end_bal = (Label)e.Item.FindControl("lbl_end_balance");
			string end_bal = lbl_end_bal.Text;
			bool isMember = false;
			DataRowView drv = (DataRowView)e.Item.DataItem;

			isMember = Convert.ToBoolean(drv["IsMember"]);
			string personID = drv["ID"].ToString();
			// Family rows always carry the ID "Family", so they never get the non-member marker
			// whatever IsMember holds.
			if (!isMember && personID != "Family" && personID != "")
			{
				lbl_id.Font.Italic = true;
				lbl_name.Font.Italic = true;
				lbl_name.Text = "*" + name;
			}

			string extraSpace = lbl_name.Text;
			bool isChild = Convert.ToBoolean(drv["IsChild"]);
			if (isChild)
			{
				lbl_name.Text = "&nbsp;&nbsp;&nbsp;" + extraSpace;
			}
		}

		// By the time the footer binds, Items holds every data item, so a count below 1 means the
		// search returned no rows.
		if (rpt_Counter.Items.Count < 1)
		{
			if (e.Item.ItemType == ListItemType.Footer)
			{
				Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
				lbl_no_data_a.Visible = true;
			}
		}
	}

	protected void rpt_pos_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		Repeater rpt_Counter = (Repeater)sender;

		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			Label lbl_id = (Label)e.Item.FindControl("lbl_id");
			Label lbl_psums = (Label)e.Item.FindControl("lbl_payment_sum");
			string pSums = lbl_psums.Text;
		}
	}

	/// <summary>
	/// Copies the report rows into an all-string table and stores it in Session with the file name,
	/// comma delimiter and header row count under the keys the shared export routine is called with
	/// afterwards. Each search replaces these entries.
	/// </summary>
	private void CreateExportDataTable(DataTable dt_Lunch)
	{
		Session["ExportFileName"] = "Lunch_Summary.csv";
		Session["ExportFileDelimiter"] = ",";

		DataTable dt_Export = new DataTable();
		DataColumn dcExport;

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "NumID";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Last";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "First";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Building";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Grade";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Payments";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "TransactionDate";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "End_Bal";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Phone1";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Phone1Type";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Phone2";
		dt_Export.Columns.Add(dcExport);

		dcExport = new DataColumn();
		dcExport.DataType = System.Type.GetType("System.String");
		dcExport.ColumnName = "Phone2Type";
		dt_Export.Columns.Add(dcExport);

		for (int i = 0; i < dt_Lunch.Rows.Count; i++)
		{
			DataRow dr = dt_Export.NewRow();

			dr["NumID"] = dt_Lunch.Rows[i]["ID"].ToString();
			// Names are split at commas. "Last, First" gives "Last" and " First", where the
			// leading space stays because Split doesn't trim. Only the first two pieces are used,
			// and a name with no comma goes wholly into Last.
			if (dt_Lunch.Rows[i]["Name"].ToString().Contains(","))
			{
				string[] strSplit = dt_Lunch.Rows[i]["Name"].ToString().Split(',');
				dr["Last"] = strSplit[0].ToString();
				dr["First"] = strSplit[1].ToString();
			}
			else
			{
				dr["Last"] = dt_Lunch.Rows[i]["Name"].ToString();
			}
			dr["Building"] = dt_Lunch.Rows[i]["Building"].ToString();
			dr["Grade"] = dt_Lunch.Rows[i]["Grade"].ToString();
			dr["Payments"] = dt_Lunch.Rows[i]["Payments"].ToString();
			dr["TransactionDate"] = dt_Lunch.Rows[i]["TransactionDate"].ToString();
			// Exports the numeric EndBalance, not the formatted display text, so 2016 and later
			// child rows export 0 instead of a blank.
			dr["End_Bal"] = dt_Lunch.Rows[i]["EndBalance"].ToString();
			dr["Phone1"] = dt_Lunch.Rows[i]["Phone1"].ToString();
			dr["Phone1Type"] = dt_Lunch.Rows[i]["Phone1Type"].ToString();
			dr["Phone2"] = dt_Lunch.Rows[i]["Phone2"].ToString();
			dr["Phone2Type"] = dt_Lunch.Rows[i]["Phone2Type"].ToString();
			dt_Export.Rows.Add(dr);
		}

		Session["ExportFileDataTable"] = dt_Export;
		Session["ExportFileHeaderRowCount"] = "0";
	}

	/// <summary>
	/// Reruns the search first, so the Session export table reflects the current filter fields
	/// before the shared export routine runs.
	/// </summary>
	protected void btn_Export_Click(object sender, EventArgs e)
	{
		SearchLunchTrans();

		PrireTia.Common.ExportFile_To_Text();
	}
}
