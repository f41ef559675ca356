/*
 * Builds an à la carte sales report. On first load it fills the building, pricing-group, item and
 * grade drop-downs. On search it runs two families of MySQL queries against per-year tables: one
 * lists the distinct transaction types (items) sold, and one counts units per type, student and
 * lunch status. The building value (0 all, -1 cash accounts only, or one building) and the hidden
 * flag hdn_use_cash_account_and_adults decide the data source: either rows from each building's
 * cash-account table are merged in, or a grade filter is applied to student transactions only. The
 * counts are pivoted into paid, free and reduced columns with a totals row per type. They are
 * joined to the item list through a DataRelation named TransactionType and shown in a nested
 * repeater. The change handlers keep the grade lists, warning label and flag consistent;
 * LoadAlaCarteItems and LoadGrades both read the selected pricing group, so they run after it is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using AjaxControlToolkit;
using MySql.Data;
using MySql.Data.MySqlClient;

using JMCemail;
using System.Net.Mail;

using System.Data.OleDb;
using System.Data.Odbc;

using TelmeLio;
using ZENRETIXUtilityServices;
using SelroTro;
using GalmeNia;

public partial class ala_carte_detail_report : System.Web.UI.Page
{
	//// Page Level Variables ////
	string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
	///////////////////////////////


	protected void Page_Load(Object sender, EventArgs e)
	{
		// Everything in this block runs only on the first request. On postbacks the drop-down
		// items, selections and hidden-field values come back from view state and the posted form,
		// so rebuilding them here would reset the user's choices.
		if (!Page.IsPostBack)
		{
			lbl_warning.Visible = false;
			// The flag starts at 1 because the grade drop-downs are filled with the whole
			// pricing-group range below. In that state btn_search adds cash-account and adult rows
			// and skips the grade condition. ddl_grade_SelectedIndexChanged sets it to 0 when the
			// user narrows the range.
			hdn_use_cash_account_and_adults.Value = "1";

			CurrentUserSettings user = CurrentUserSettings.GetCurrentUserPriv(9);

			// The building count comes from session state. Convert.ToInt16 on a missing session
			// entry gives 0, which leaves the building loop below empty, so only the Cash Accounts
			// entry would be added.
			short num_of_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

			// add All option if num_of_buildings > 2
			if (num_of_buildings > 2)
			{
				// Value 0 is what btn_search reads as every building. With two or fewer licensed
				// buildings no All entry exists, so SelectedIndex 0 in the district branch below
				// then picks the first building listed instead.
				ddl_building.Items.Add(new ListItem("All", "0"));
			}

			// Buildings are read by index from the license specs; the same indexed lookup is used
			// again in btn_search to name each building's cash-account table, so both places walk
			// the same set of buildings.
			for (int i = 0; i < num_of_buildings; i++)
			{
				// The value is the license number as a string. btn_search converts it with
				// Convert.ToInt32, which drops leading zeros, and restores them with PadLeft(3,
				// '0') when building a cash-account table name. Example: "012" becomes 12 and then
				// "012_" again.
				ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
																		Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
			}

			// Remove the "000" building default.
			ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));

			// Add the Cash Accounts option.
			ddl_building.Items.Add(new ListItem("Cash Accounts", "-1"));

			// If the user is logged into the district level then select All - else select their building.
			if (Lic_Specs.LoggedIntoDistrict())
			{
				// Select the All option.
				ddl_building.SelectedIndex = 0;
			}
			else
			{
				// Select the original building.
				ddl_building.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_Number;
			}

			// Then show this ph_building if the user is part of the district license - otherwise don't show this at all.
			if (Lic_Specs.LoggedIntoDistrict())
			{
				// Only district logins get the building picker made visible here; otherwise its
				// visibility stays as the markup declares it, and ddl_building keeps the user's
				// own building selected as set just above.
				ph_building.Visible = true;
			}

			// ZENRETIX Unique
			LoadPricingGroups();
			// Order matters. LoadAlaCarteItems and LoadGrades both convert
			// ddl_price_groups.SelectedValue, so they can only run after LoadPricingGroups has
			// bound the groups and selected the first one.
			LoadAlaCarteItems();

			// ZENRETIX Unique grade function
			LoadGrades();

			// Setup the date controls.
			txt_date_from.Text = todays_date;
			// todays_date is built as month/day/year without zero padding. btn_search passes
			// whatever text the boxes hold through Common_thread_safe.ReformatDateForMySQL before
			// the text goes into any query.
			txt_date_to.Text = todays_date;
			String form_ctrl = txt_date_from.ClientID.ToString();
			// IsRequiredDate is a client-side script function given the text box's client ID.
			// Returning its result from onclick lets a false result stop the button's postback, so
			// the server-side search does not run without a date.
			btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + form_ctrl + "');");
			form_ctrl = txt_date_to.ClientID.ToString();
			btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + form_ctrl + "');");
		}
	}
	/// <summary>
	/// Binds the pricing groups from Lunch.LoadPricingGroups. PricingGroupID becomes the value that
	/// LoadAlaCarteItems, LoadGrades and btn_search all convert with Convert.ToInt32. The first
	/// group is selected so those callers find a selection after a first load.
	/// </summary>
	protected void LoadPricingGroups()
	{
		DataTable dt_pricing_groups = Lunch.LoadPricingGroups();

		ddl_price_groups.DataValueField = "PricingGroupID";
		ddl_price_groups.DataTextField = "GroupDescription";
		ddl_price_groups.DataSource = dt_pricing_groups;
		ddl_price_groups.DataBind();
		ddl_price_groups.SelectedIndex = 0;
	}
	/// <summary>
	/// Rebuilds ddl_ala_carte_items for the selected pricing group. Every value is a transaction
	/// type or a special code: 1, 2 and 3 are All, All Breakfast and All Lunch; 120 and 220 are the
	/// miscellaneous breakfast and lunch entries; each defined item is its AlaCarteID plus 121 for
	/// breakfast (MealTimeID 0) or plus 221 for lunch. btn_search matches these values directly
	/// against TransactionType, so these offsets must stay in step with the join conditions there.
	/// </summary>
	protected void LoadAlaCarteItems()
	{
		// Get the current table year
		String a_year_AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

		// In the query below, breakfast AlaCarteID 4 becomes 125 and lunch AlaCarteID 4 becomes
		// 225. AlaCarteID > 1 keeps definitions 0 and 1 out, so no defined item maps to 121, 122,
		// 221 or 222. A null ItemName also keeps a definition out of the list.
		int pricing_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);

		// Retrieve the applicable Ala Carte items.
		DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT MealTimeID "
			+ ", (CASE WHEN MealTimeID = 0 THEN AlaCarteID + 121 ELSE AlaCarteID + 221 END) AS AlaCarteID "
			+ ", (CASE WHEN MealTimeID = 0 THEN CONCAT('Breakfast - ', ItemName) ELSE CONCAT('Lunch - ', ItemName) END) AS ItemName "
			+ "FROM " + a_year_AlaCarteDefs
			+ " WHERE ItemName IS NOT NULL AND AlaCarteID > 1 AND PriceGroupID = " + pricing_group_id.ToString() + ";");

		// Count the number of Breakfast items.
		int num_of_breakfast_items = dt.Select("MealTimeID = 0").Length;
		// The 3 accounts for the All, All Breakfast and All Lunch entries inserted ahead of the
		// bound rows. With the +1 below, Lunch - Miscellaneous lands right after the last
		// breakfast item. Example with 2 breakfast items: count 5, insert at 6, while indexes 0–3
		// hold the fixed entries and 4–5 the breakfast items. This relies on the query returning
		// breakfast rows before lunch rows.
		num_of_breakfast_items = num_of_breakfast_items + 3;

		// Retrieve the Ala Carte Lunch items the are currently being used.
		ddl_ala_carte_items.DataValueField = "AlaCarteID";
		ddl_ala_carte_items.DataTextField = "ItemName";
		ddl_ala_carte_items.DataSource = dt;
		// DataBind replaces the list's items with the query rows, so the fixed entries are
		// inserted only after this call; inserting them earlier would lose them.
		ddl_ala_carte_items.DataBind();

		// Add All option:
		ddl_ala_carte_items.Items.Insert(0, new ListItem("All", "1"));

		// Add all breakfast option
		ddl_ala_carte_items.Items.Insert(1, new ListItem("All Breakfast", "2"));

		// Add all lunch option
		ddl_ala_carte_items.Items.Insert(2, new ListItem("All Lunch", "3"));

		// Add misc. Option
		ddl_ala_carte_items.Items.Insert(3, new ListItem("Breakfast - Miscellaneous", "120"));
		// The insert index never exceeds the item count: with b breakfast rows out of n, the list
		// holds 4 + n entries at this point, and b + 4 is at most that.
		ddl_ala_carte_items.Items.Insert(num_of_breakfast_items + 1, new ListItem("Lunch - Miscellaneous", "220"));

		// Resets the choice to All, so after a pricing-group change an item from the previous
		// group, whose value may not exist in the new group, is not carried over.
		ddl_ala_carte_items.SelectedIndex = 0;
	}
	/// <summary>
	/// A pricing-group change rebuilds both dependent lists. The warning and flag are then reset
	/// because LoadGrades selects the new group's full range, the state in which btn_search
	/// includes cash accounts and adults. Update sends the refreshed search panel contents back to
	/// the browser.
	/// </summary>
	protected void ddl_price_groups_SelectedIndexChanged(object sender, EventArgs e)
	{
		LoadAlaCarteItems();

		// ZENRETIX Uniqe.
		LoadGrades();
		// ZENRETIX Uniqe - End.

		lbl_warning.Visible = false;
		hdn_use_cash_account_and_adults.Value = "1";

		update_panel_search.Update();
	}
	/// <summary>
	/// Shared by both grade drop-downs. The hidden fields hold the pricing group's FromGrade and
	/// ToGrade as stored by LoadGrades. Any difference shows the warning and sets the flag to 0,
	/// which makes btn_search apply the grade condition and leave out cash-account and adult rows.
	/// Example: group range 1–5 and a choice of 2–5 gives warning on and flag 0; going back to 1–5
	/// restores flag 1.
	/// </summary>
	protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
	{
		int pricing_group_grade_from = Convert.ToInt32(hdn_pricing_group_grade_from.Value);
		int pricing_group_grade_to = Convert.ToInt32(hdn_pricing_group_grade_to.Value);
		int user_grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
		int user_grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

		// Comparing both ends, not just the span, means moving either end away from the group's
		// bound counts as narrowing, even if the chosen from is greater than the chosen to.
		if (pricing_group_grade_from != user_grade_from
			|| pricing_group_grade_to != user_grade_to)
		{
			lbl_warning.Visible = true;
			hdn_use_cash_account_and_adults.Value = "0";
		}
		else
		{
			lbl_warning.Visible = false;
			hdn_use_cash_account_and_adults.Value = "1";
		}

		update_panel_search.Update();
	}
	/// <summary>
	/// Choosing Cash Accounts hides the grade pickers, because the cash-account queries in
	/// btn_search never join Students and cannot filter by grade. For any real building or All, the
	/// pickers go back to the first and last entries, the full range, and the flag returns to 1 to
	/// match. The warning is cleared in every case.
	/// </summary>
	protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Hide grades fields for Cash Accounts.
		if (ddl_building.SelectedValue == "-1")
		{
			ph_grades.Visible = false;
		}
		else
		{
			ph_grades.Visible = true;

			ddl_grade_from.SelectedIndex = 0;
			// The last entry is the highest grade LoadGrades could add from GetAvailableGrades
			// within the group's range, so together with index 0 this reproduces the selection
			// LoadGrades made.
			ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
		}

		lbl_warning.Visible = false;
		hdn_use_cash_account_and_adults.Value = "1";

		update_panel_search.Update();
	}
	/// <summary>
	/// Reads the pricing group's FromGrade and ToGrade from the per-year pricing-group table and
	/// stores them in hidden fields for ddl_grade_SelectedIndexChanged. It then fills both grade
	/// drop-downs with each grade number in that range that GetAvailableGrades returns, using the
	/// grade description as text. Rows[0] is read without a check, so a pricing group with no row
	/// in that table throws IndexOutOfRangeException.
	/// </summary>
	protected void LoadGrades()
	{
		// Get the current table year.
		String a_year_PricingGroups = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

		int pricing_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);

		// Get the pricing group grade range.
		DataTable dt_grade_limits = DataAccess.RunSqlQuerywithDataTable("SELECT FromGrade "
			+ ", ToGrade "
			+ "FROM " + a_year_PricingGroups
			+ " WHERE PricingGroupID = " + pricing_group_id.ToString() + ";");

		// The bounds are GradeNumber values, on the same scale as GetAvailableGrades. btn_search
		// treats a negative grade number as a kindergarten-group entry, so a range can start below
		// zero.
		int pricing_group_grade_from = Convert.ToInt32(dt_grade_limits.Rows[0]["FromGrade"]);
		int pricing_group_grade_to = Convert.ToInt32(dt_grade_limits.Rows[0]["ToGrade"]);

		hdn_pricing_group_grade_from.Value = pricing_group_grade_from.ToString();
		hdn_pricing_group_grade_to.Value = pricing_group_grade_to.ToString();

		// Get the list of grades for page.
		DataTable dt_grade_list = GetAvailableGrades();

		// Both lists are cleared before refilling, so a pricing-group change does not leave grades
		// from the previous group's range behind.
		ddl_grade_from.Items.Clear();
		ddl_grade_to.Items.Clear();

		// Build the list.
		for (int i = pricing_group_grade_from; i <= pricing_group_grade_to; i++)
		{
			int grade_number = i;
			String grade_description = "";

			// A grade number in the range with no row from GetAvailableGrades is skipped, so the
			// lists can be shorter than the range and their ends need not equal the hidden bounds.
			// Example: range 1–5 with no grade 3 students this year gives entries 1, 2, 4 and 5.
			DataRow[] row = dt_grade_list.Select("GradeNumber = " + grade_number.ToString());

			if (row.Length > 0)
			{
				grade_description = row[0]["Grade"].ToString();

				ddl_grade_from.Items.Add(new ListItem(grade_description, grade_number.ToString()));
				ddl_grade_to.Items.Add(new ListItem(grade_description, grade_number.ToString()));
			}
		}

		// Bind the list
		ddl_grade_from.DataBind();
		// First and last entries together select the whole available range, which matches the flag
		// value 1 set by the callers.
		ddl_grade_from.SelectedIndex = 0;

		// Bind the list
		ddl_grade_to.DataBind();
		ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
	}

	/// <summary>
	/// Runs the report in three stages. First it builds dt_main_school, one row per TransactionType
	/// and ItemName that occurred. Next it builds dt_school_detailed, one row per type, student and
	/// lunch status, with the transaction count as ItemUnits. Finally it pivots the detail into
	/// dt_submission with a totals row per type and binds both tables to rpt_items. The first two
	/// stages branch the same way on building_number and ala_carte_item_id, so a change to
	/// filtering has to be repeated in every copy of a query.
	/// </summary>
	protected void btn_search_Click(Object sender, EventArgs e)
	{
		// The value is 0 for All, -1 for Cash Accounts, or a building's license number; a number
		// such as "012" becomes 12 here.
		int building_number = Convert.ToInt32(ddl_building.SelectedValue);
		int pricing_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
		// The grade values are read even for Cash Accounts, where the pickers are hidden. They
		// still hold what LoadGrades or the building handler last selected, so the group-type
		// lookups below find a row.
		int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
		int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

		// Format the dates for MySql
		String date_from = txt_date_from.Text;
		String date_to = txt_date_to.Text;

		// The dates are spliced into the SQL text inside single quotes, so they are first
		// converted to the form MySQL's DATE comparison expects and then escaped. ?? ""
		// substitutes an empty string if the reformatting returns null.
		date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
		date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
		date_from = MySqlHelper.EscapeString(date_from ?? "");
		date_to = MySqlHelper.EscapeString(date_to ?? "");

		// 1, 2 and 3 pick the All, All Breakfast and All Lunch query shapes. Any other value is a
		// single transaction type, including 120 and 220 for the miscellaneous entries.
		int ala_carte_item_id = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
		// The hidden field holds "1" or "0". Converting the int with Convert.ToBoolean gives true
		// for 1: cash accounts and adults included, no grade condition. It gives false for 0:
		// grade condition applied, cash accounts left out. The initial true is replaced by the
		// next assignment.
		bool use_cash_account_and_adults = true;

		// Determine whether to include the Cash Account and Adults in the totals.
		use_cash_account_and_adults = Convert.ToBoolean(Convert.ToInt32(hdn_use_cash_account_and_adults.Value));

		// Determine the start and stop grade range for the query.
		DataTable dt_grade_list = GetAvailableGrades();

		// The KindergartenGroupType of the selected from and to entries is 0 for ordinary grades.
		// For kindergarten entries it is the group type matched against
		// Students.KindergartenGroup. Select(...)[0] throws IndexOutOfRangeException if a selected
		// grade number is not in GetAvailableGrades.
		int grade_from_int_equivalent = Convert.ToInt32(dt_grade_list.Select("GradeNumber = " + grade_from.ToString())[0]["KindergartenGroupType"]);
		int grade_to_int_equivalent = Convert.ToInt32(dt_grade_list.Select("GradeNumber = " + grade_to.ToString())[0]["KindergartenGroupType"]);

		// Build the grade query condition.
		String grade_condition = "";

		// Manage cash accounts
		if (grade_from < 0 && grade_to < 0)
		{
			// KindergartenGroup filtering.
			if (grade_from_int_equivalent != 0
				&& grade_to_int_equivalent == 0)
			{
				// Both ends are negative, which this code treats as kindergarten-group entries, so
				// the clause also requires s.Grade = 0. When the upper entry has type 0, the range
				// runs from the lower type to 6 and also admits ungrouped students. Example: from
				// type 3, to type 0 gives KindergartenGroup = 0 OR KindergartenGroup BETWEEN 3 AND
				// 6.
				grade_condition = grade_condition + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN "
					+ grade_from_int_equivalent.ToString() + " AND 6) AND s.Grade = 0 ";
			}
			else
			{
				// Otherwise the two group types bound a closed range. Example: from type 2 and to
				// type 4 give KindergartenGroup BETWEEN 2 AND 4 AND s.Grade = 0.
				grade_condition = grade_condition + "AND s.KindergartenGroup BETWEEN " + grade_from_int_equivalent.ToString() + " AND " + grade_to_int_equivalent.ToString() + " AND s.Grade = 0 ";
			}
		}
		else if (grade_from < 0 && grade_to >= 0)
		{
			// KindergartenGroup filtering.
			if (grade_from_int_equivalent != 0)
			{
				// The range starts among kindergarten groups and ends at a numbered grade. It
				// takes Grade 0 students in groups from the lower type through 6 or with no group,
				// plus grades 1 through grade_to. Example: from type 3, to grade 5 gives groups
				// 3–6 or group 0 at Grade 0, or Grade BETWEEN 1 AND 5.
				grade_condition = grade_condition + "AND (((s.KindergartenGroup BETWEEN "
					+ grade_from_int_equivalent.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
			}
			else
			{
				// With a lower type of 0, only ungrouped Grade 0 students come from kindergarten,
				// together with grades 1 through grade_to.
				grade_condition = grade_condition + "AND ((s.KindergartenGroup = "
					+ grade_from_int_equivalent.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
			}
		}
		else
		{
			// This branch covers both ends being ordinary grades and any other combination: a
			// plain range on Students.Grade, e.g. 2 and 4 give s.Grade BETWEEN 2 AND 4. Every
			// branch starts with AND and ends with a space so the fragment fits between the
			// price-group and date conditions. It is used only where use_cash_account_and_adults
			// is false.
			grade_condition = grade_condition + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
		}

		////////////////////////////////
		// Begin Query Information
		////////////////////////////////
		String a_year_Students = SqlTableDefinitions.GetAYearTablename("Students");
		// The transaction, student and item-definition tables are resolved per year through
		// SqlTableDefinitions, so the report reads whatever year that helper currently points at.
		String a_year_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		String a_year_AlaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
		// The contact tables are named directly rather than through the per-year helper, unlike
		// the tables above.
		String table_student_contact_ref = "StuContactRef";
		String table_contacts = "Contacts";

		// Set the data table for submission.
		DataTable dt_submission = new DataTable();

		// Build the data table.
		// TransactionType, based on ala carte item selection.
		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		// dt_submission becomes the Counts table bound to each inner repeater. It holds one row
		// per detail group, with units in the Paid, Free or Reduced column, and a closing Totals
		// row per type that is the only row with TotalUnits set. Its TransactionType column is the
		// child key of the relation built at the end.
		dc.DataType = System.Type.GetType("System.Int16");
		dc.ColumnName = "TransactionType";
		dt_submission.Columns.Add(dc);

		// ContactName
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactName";
		dt_submission.Columns.Add(dc);

		// StudentName
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "StudentName";
		dt_submission.Columns.Add(dc);

		// Grade
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Grade";
		dt_submission.Columns.Add(dc);

		// GradeOrder
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "GradeOrder";
		dt_submission.Columns.Add(dc);

		// Paid Units
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "PaidUnits";
		dt_submission.Columns.Add(dc);

		// Free Units
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "FreeUnits";
		dt_submission.Columns.Add(dc);

		// Reduced Units
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "ReducedUnits";
		dt_submission.Columns.Add(dc);

		// Total Units
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "TotalUnits";
		dt_submission.Columns.Add(dc);
		///////////////

		String school_sql_query = "";
		String cash_account_query = "";
		String cash_sql_query = "";
		// dt_main_school collects the item list (TransactionType, ItemName) from the
		// student-transaction query. When cash accounts are included, each building's cash-account
		// rows are merged into it.
		DataTable dt_main_school = new DataTable();
		DataTable dt_main_cash = new DataTable();

		// 0 is the All choice: the student queries in this branch have no s.DbBuildingNumber
		// condition.
		if (building_number == 0)
		{
			// With the flag set, no grade condition is added and every building's cash-account
			// rows are merged in. Without it, only grade-filtered student transactions are used.
			if (use_cash_account_and_adults)
			{
				// pull all applicable breakfast transactions
				if (ala_carte_item_id == 1)
				{
					// Two halves are joined by UNION: breakfast types 120–180, and lunch types 220
					// and up except 221 and 222. Each LEFT JOIN undoes the offset from
					// LoadAlaCarteItems (AlaCarteID + 121 with MealTimeID 0, + 221 with MealTimeID
					// 1) to fetch the name. Type 120 or 220 is labelled Miscellaneous, and a type
					// with no definition or an empty name becomes N/A. The Students join keeps
					// only transactions whose StuRefNum is in this year's Students table, and
					// deleted transactions are left out.
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "UNION "
						+ "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull only all breakfast transactions
				else if (ala_carte_item_id == 2)
				{
					// Only the breakfast half of the query above, with the same join, naming and
					// filters.
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull only all lunch transactions
				else if (ala_carte_item_id == 3)
				{
					// Only the lunch half, with the same exclusions of 221 and 222 as in the
					// combined query.
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull specific ala carte item transactions
				else
				{
					int meal_time_id = 0;
					int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
					// A single item's value is its transaction type. Values from 221 up take the
					// lunch offset and MealTimeID 1; lower values, including 120 and 220, keep the
					// breakfast offset 121 and MealTimeID 0. Example: value 126 joins breakfast
					// AlaCarteID 5, and value 230 joins lunch AlaCarteID 9. For 120 and 220 the
					// CASE labels the row Miscellaneous whatever the join finds.
					int transaction_type = 121;

					if (breakfast_transaction_type >= 221)
					{
						meal_time_id = 1;
						transaction_type = 221;
					}

					// The WHERE matches the exact selected type rather than a range, so only that
					// item's rows are listed.
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
						+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}

				// The student rows form the base table; each building's cash-account item rows are
				// appended to it in the loop below.
				dt_main_school = DataAccess.RunSqlQuerywithDataTable(school_sql_query);

				////////////////////////////////////////////////////////
				// Cash accounts processing
				/////
				short total_active_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

				// Each building keeps its own cash-account table, named with its three-digit
				// number as a prefix. Example: building 7 reads "007_" followed by the per-year
				// CashAccounts table name.
				for (int iC = 0; iC < total_active_buildings; iC++)
				{
					// The table name is rebuilt from the helper on every pass, so each building
					// gets exactly one prefix rather than prefixes piling up across iterations.
					cash_account_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
					String building_number_new_as_string = Lic_Specs.GetABuildingSpecsByIndex(iC).lic_Number.PadLeft(3, '0');
					cash_account_query = building_number_new_as_string + "_" + cash_account_query;

					// Only process this data if the current building is not the "000" building.
					if (building_number_new_as_string != "000")
					{
						// pull all applicable breakfast transactions.
						if (ala_carte_item_id == 1)
						{
							// Same item-list query as for students, but against this building's
							// cash-account table with no Students join, so no grade or building
							// condition applies.
							cash_sql_query = "SELECT DISTINCT t.TransactionType "
								+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
								+ "FROM " + cash_account_query + " t "
								+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
								+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
								+ "AND t.IsBeenDeleted = 0 "
								+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
								+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
								+ "UNION "
								+ "SELECT DISTINCT t.TransactionType "
								+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
								+ "FROM " + cash_account_query + " t "
								+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
								+ "WHERE t.TransactionType >= 220 "
								+ "AND t.TransactionType NOT IN (221, 222) "
								+ "AND t.IsBeenDeleted = 0 "
								+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
								+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
						}
						// pull only all breakfast transactions
						else if (ala_carte_item_id == 2)
						{
							cash_sql_query = "SELECT DISTINCT t.TransactionType "
								+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
								+ "FROM " + cash_account_query + " t "
								+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
								+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
								+ "AND t.IsBeenDeleted = 0 "
								+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
								+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
						}
						// pull only all lunch transactions
						else if (ala_carte_item_id == 3)
						{
							cash_sql_query = "SELECT DISTINCT t.TransactionType "
								+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
								+ "FROM " + cash_account_query + " t "
								+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
								+ "WHERE t.TransactionType >= 220 "
								+ "AND t.TransactionType NOT IN (221, 222) "
								+ "AND t.IsBeenDeleted = 0 "
								+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
								+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
						}
						// pull specific ala carte item transactions
						else
						{
							int meal_time_id = 0;
							int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
							int transaction_type = 121;

							if (breakfast_transaction_type >= 221)
							{
								meal_time_id = 1;
								transaction_type = 221;
							}

							cash_sql_query = "SELECT DISTINCT t.TransactionType "
								+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
								+ "FROM " + cash_account_query + " t "
								+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
								+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
								+ "AND t.IsBeenDeleted = 0 "
								+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
								+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
						}

						// Merge on tables without a primary key appends rows, so a type sold in
						// several buildings appears several times until the de-duplication that
						// follows all branches.
						dt_main_cash = DataAccess.RunSqlQuerywithDataTable(cash_sql_query);

						// Merge the School and Cash accounts tables for processing.
						dt_main_school.Merge(dt_main_cash);
					}
				}
				/////
				////////////////////////////////////////////////////////
			}
			else
			{
				// pull all applicable breakfast transactions
				if (ala_carte_item_id == 1)
				{
					// Grade-filtered variant: grade_condition sits between the price-group and
					// date conditions in both halves, and no cash-account rows are added
					// afterwards.
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " " + grade_condition + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "UNION "
						+ "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " " + grade_condition + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull only all breakfast transactions
				else if (ala_carte_item_id == 2)
				{
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " " + grade_condition + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull only all lunch transactions
				else if (ala_carte_item_id == 3)
				{
					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " " + grade_condition + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}
				// pull specific ala carte item transactions
				else
				{
					int meal_time_id = 0;
					int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
					int transaction_type = 121;

					if (breakfast_transaction_type >= 221)
					{
						meal_time_id = 1;
						transaction_type = 221;
					}

					school_sql_query = "SELECT DISTINCT t.TransactionType "
						+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
						+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " " + grade_condition + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
				}

				// Only student transactions feed the item list in this branch.
				dt_main_school = DataAccess.RunSqlQuerywithDataTable(school_sql_query);
			}
		}
		else if (building_number == -1) // Cash Accounts.
		{
			// Cash Accounts ignores the flag and the grade selection. dt_main_school is built only
			// from the cash-account tables of every building except "000", starting from an empty
			// table that takes its columns from the first merge.
			short total_active_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

			for (int iC = 0; iC < total_active_buildings; iC++)
			{
				cash_account_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
				String building_number_new_as_string = Lic_Specs.GetABuildingSpecsByIndex(iC).lic_Number.PadLeft(3, '0');
				// The same prefix rule as in the All branch; the "000" check below compares this
				// padded string, so a license number stored as "0" is also skipped.
				cash_account_query = building_number_new_as_string + "_" + cash_account_query;

				// Only process this data if the current building is not the "000" building.
				if (building_number_new_as_string != "000")
				{
					// pull all applicable breakfast transactions.
					if (ala_carte_item_id == 1)
					{
						cash_sql_query = "SELECT DISTINCT t.TransactionType "
							+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
							+ "FROM " + cash_account_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
							+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "UNION "
							+ "SELECT DISTINCT t.TransactionType "
							+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
							+ "FROM " + cash_account_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
							+ "WHERE t.TransactionType >= 220 "
							+ "AND t.TransactionType NOT IN (221, 222) "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
					}
					// pull only all breakfast transactions
					else if (ala_carte_item_id == 2)
					{
						cash_sql_query = "SELECT DISTINCT t.TransactionType "
							+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
							+ "FROM " + cash_account_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
							+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
					}
					// pull only all lunch transactions
					else if (ala_carte_item_id == 3)
					{
						cash_sql_query = "SELECT DISTINCT t.TransactionType "
							+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
							+ "FROM " + cash_account_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
							+ "WHERE t.TransactionType >= 220 "
							+ "AND t.TransactionType NOT IN (221, 222) "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
					}
					// pull specific ala carte item transactions
					else
					{
						int meal_time_id = 0;
						int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
						int transaction_type = 121;

						if (breakfast_transaction_type >= 221)
						{
							meal_time_id = 1;
							transaction_type = 221;
						}

						cash_sql_query = "SELECT DISTINCT t.TransactionType "
							+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
							+ "FROM " + cash_account_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
							+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
					}

					// Pull the cash account data.
					dt_main_cash = DataAccess.RunSqlQuerywithDataTable(cash_sql_query);

					// Merge tables
					dt_main_school.Merge(dt_main_cash);
				}
			}
		}
		else // Single building.
		if (use_cash_account_and_adults)
		{
			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				// s.DbBuildingNumber limits student transactions to the chosen building, compared
				// against the number without leading zeros.
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "UNION "
					+ "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}

			// The student item list for the one building; its cash-account rows are appended
			// below.
			dt_main_school = DataAccess.RunSqlQuerywithDataTable(school_sql_query);

			////////////////////////////////////////////////////////
			// Cash accounts processing
			/////
			cash_account_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
			// The same number that filters s.DbBuildingNumber picks the building's cash-account
			// table, padded back to three digits, e.g. 12 becomes "012_".
			String building_number_as_string = building_number.ToString().PadLeft(3, '0');
			cash_account_query = building_number_as_string + "_" + cash_account_query;

			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				cash_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "UNION "
					+ "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				cash_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				cash_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				cash_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}

			// Merging appends this building's cash item rows; duplicates with the student rows are
			// removed after the branches.
			dt_main_cash = DataAccess.RunSqlQuerywithDataTable(cash_sql_query);

			// Merge the School and Cash accounts tables for processing.
			dt_main_school.Merge(dt_main_cash);
			/////
			////////////////////////////////////////////////////////
		}
		else
		{
			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				// Grade-filtered single-building variant: both the grade condition and
				// s.DbBuildingNumber apply, and no cash-account table is read.
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "UNION "
					+ "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				school_sql_query = "SELECT DISTINCT t.TransactionType "
					+ ", (CASE WHEN (t.TransactionType = 120 OR t.TransactionType = 220) THEN 'Miscellaneous' WHEN a.ItemName = '' OR a.ItemName IS NULL THEN 'N/A' ELSE a.ItemName END) AS ItemName "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';";
			}

			// The item list for this case comes solely from grade-filtered student transactions in
			// the chosen building.
			dt_main_school = DataAccess.RunSqlQuerywithDataTable(school_sql_query);
		}

		// Remove any duplicates per type.
		dt_main_school = Common_thread_safe.SelectDistinct(dt_main_school, new[] { "TransactionType", "ItemName" });

		// Sort by type.
		DataView dv_temp = new DataView(dt_main_school);
		// Sorting by TransactionType puts breakfast types (120–180) ahead of lunch types (220 and
		// up). This becomes the order of the item sections in the report.
		dv_temp.Sort = "TransactionType";
		// ToTable returns a new table in the view's order. That new table belongs to no DataSet,
		// which lets it be added to dsMain at the end.
		dt_main_school = dv_temp.ToTable();
		/////
		////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////
		// Detailed data extraction.
		/////
		// Begin Processing
		String school_detail_query = "";
		String cash_detail_query = "";
		String cash_main_query = "";

		// dt_unscrubbed holds one cash-account query result, dt_scrubbed a typed copy of one
		// building's cash rows at a time, and dt_school_detailed the combined detail for every
		// type.
		DataTable dt_unscrubbed = new DataTable();
		DataTable dt_school_detailed = new DataTable();
		DataTable dt_scrubbed = new DataTable();

		dc = new DataColumn();

		// Build the data table. //
		// TransactionType, based on ala carte item selection.
		dc = new DataColumn();
		// dt_scrubbed's column names match the detail queries' output names, with fixed .NET
		// types. Each cash row is copied in with explicit conversions before being merged into
		// dt_school_detailed.
		dc.DataType = System.Type.GetType("System.Int16");
		dc.ColumnName = "TransactionType";
		dt_scrubbed.Columns.Add(dc);

		// LunchStatus
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "LunchStatus";
		dt_scrubbed.Columns.Add(dc);

		// StuRefNum
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int64");
		dc.ColumnName = "StuRefNum";
		dt_scrubbed.Columns.Add(dc);

		// StudentName
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "StudentName";
		dt_scrubbed.Columns.Add(dc);

		// Grade
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Grade";
		dt_scrubbed.Columns.Add(dc);

		// GradeOrder
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int16");
		dc.ColumnName = "GradeOrder";
		dt_scrubbed.Columns.Add(dc);

		// ContactName
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactName";
		dt_scrubbed.Columns.Add(dc);

		// ItemUnits
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int64");
		dc.ColumnName = "ItemUnits";
		dt_scrubbed.Columns.Add(dc);

		// The detail stage repeats the branch structure of the item-list stage, so each type
		// listed above finds its rows here under the same building, flag and item filters.
		if (building_number == 0)
		{
			if (use_cash_account_and_adults)
			{
				// pull all applicable breakfast transactions
				if (ala_carte_item_id == 1)
				{
					// One detail row per type, student and lunch status, with ItemUnits as the
					// count of matching transactions. Grade 98 is shown as Adult and other grades
					// as their number, while GradeOrder keeps the raw number for sorting. The
					// contact comes from StuContactRef rows with RecordType 7; a student with none
					// gets N/A. The halves and filters match the item-list query for the same
					// case.
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
						+ "UNION "
						+ "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				// pull only all breakfast transactions
				else if (ala_carte_item_id == 2)
				{
					// Breakfast-only detail, grouped the same way as the combined query.
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				// pull only all lunch transactions
				else if (ala_carte_item_id == 3)
				{
					// Lunch-only detail, with 221 and 222 excluded as in the item list.
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				// pull specific ala carte item transactions
				else
				{
					int meal_time_id = 0;
					int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
					int transaction_type = 121;

					if (breakfast_transaction_type >= 221)
					{
						meal_time_id = 1;
						transaction_type = 221;
					}

					// Detail for one item; the join offset and MealTimeID are chosen from the
					// value exactly as in the item-list stage.
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}

				// Backup direct school data without cash accounts or adults.
				dt_school_detailed = DataAccess.RunSqlQuerywithDataTable(school_detail_query);

				////////////////////////////////////////////////////////
				// Cash account, adults processing
				/////
				{
					// For each building, cash-account rows are added to the student detail. The
					// surrounding braces only scope these variables.
					short total_active_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

					for (int iC = 0; iC < total_active_buildings; iC++)
					{
						cash_main_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
						String building_number_new_as_string = Lic_Specs.GetABuildingSpecsByIndex(iC).lic_Number.PadLeft(3, '0');
						// Prefixing follows the same rule as the item-list stage, so the same
						// tables are read for the list and the detail.
						cash_main_query = building_number_new_as_string + "_" + cash_main_query;

						// Only process this data if the current building is not the "000" building.
						if (building_number_new_as_string != "000")
						{
							// pull all applicable breakfast transactions
							if (ala_carte_item_id == 1)
							{
								// Cash-account rows have no student. StuRefNum is set to 0 for
								// AccountType Adult and 1 otherwise, and the account type is shown
								// in place of a name. Grade and contact are N/A. GradeOrder is 98
								// for Adult and 97 otherwise, which places these rows after
								// numbered grades below 97 once sorted. ItemUnits counts the
								// transactions in each group.
								cash_detail_query = "SELECT DISTINCT t.TransactionType "
									+ ", t.LunchStatus "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
									+ ", t.AccountType AS StudentName "
									+ ", 'N/A' AS Grade "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
									+ ", 'N/A' AS ContactName "
									+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
									+ "FROM " + cash_main_query + " t "
									+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
									+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
									+ "AND t.IsBeenDeleted = 0 "
									+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
									+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
									+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
									+ "UNION "
									+ "SELECT DISTINCT t.TransactionType "
									+ ", t.LunchStatus "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
									+ ", t.AccountType AS StudentName "
									+ ", 'N/A' AS Grade "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
									+ ", 'N/A' AS ContactName "
									+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
									+ "FROM " + cash_main_query + " t "
									+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
									+ "WHERE t.TransactionType >= 220 "
									+ "AND t.TransactionType NOT IN (221, 222) "
									+ "AND t.IsBeenDeleted = 0 "
									+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
									+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
									+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
							}
							// pull only all breakfast transactions
							else if (ala_carte_item_id == 2)
							{
								// Breakfast-only cash detail, same synthetic columns as above.
								cash_detail_query = "SELECT DISTINCT t.TransactionType "
									+ ", t.LunchStatus "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
									+ ", t.AccountType AS StudentName "
									+ ", 'N/A' AS Grade "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
									+ ", 'N/A' AS ContactName "
									+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
									+ "FROM " + cash_main_query + " t "
									+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
									+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
									+ "AND t.IsBeenDeleted = 0 "
									+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
									+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
									+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
							}
							// pull only all lunch transactions
							else if (ala_carte_item_id == 3)
							{
								// Lunch-only cash detail, same synthetic columns and exclusions.
								cash_detail_query = "SELECT DISTINCT t.TransactionType "
									+ ", t.LunchStatus "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
									+ ", t.AccountType AS StudentName "
									+ ", 'N/A' AS Grade "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
									+ ", 'N/A' AS ContactName "
									+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
									+ "FROM " + cash_main_query + " t "
									+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
									+ "WHERE t.TransactionType >= 220 "
									+ "AND t.TransactionType NOT IN (221, 222) "
									+ "AND t.IsBeenDeleted = 0 "
									+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
									+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
									+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
							}
							// pull specific ala carte item transactions
							else
							{
								int meal_time_id = 0;
								int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
								int transaction_type = 121;

								if (breakfast_transaction_type >= 221)
								{
									meal_time_id = 1;
									transaction_type = 221;
								}

								// Single-item cash detail, with the offset chosen from the value
								// as elsewhere.
								cash_detail_query = "SELECT DISTINCT t.TransactionType "
									+ ", t.LunchStatus "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
									+ ", t.AccountType AS StudentName "
									+ ", 'N/A' AS Grade "
									+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
									+ ", 'N/A' AS ContactName "
									+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
									+ "FROM " + cash_main_query + " t "
									+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
									+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
									+ "AND t.IsBeenDeleted = 0 "
									+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
									+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
									+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
							}

							// One building's raw cash rows; they are typed and merged below.
							dt_unscrubbed = DataAccess.RunSqlQuerywithDataTable(cash_detail_query);

							// Add unscrubbed rows to the scrubbed table.
							dt_scrubbed.Clear();

							// Copying row by row converts each value to dt_scrubbed's declared
							// types (Int16 type and GradeOrder, Int64 StuRefNum and ItemUnits).
							// The merge into dt_school_detailed then works on a fixed column
							// layout rather than the types MySQL returns for the CAST expressions.
							// Clearing first stops the previous building's rows from being merged
							// a second time.
							for (int i = 0; i < dt_unscrubbed.Rows.Count; i++)
							{
								DataRow new_row = dt_scrubbed.NewRow();
								new_row["TransactionType"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["TransactionType"]);
								new_row["LunchStatus"] = dt_unscrubbed.Rows[i]["LunchStatus"].ToString();
								new_row["StuRefNum"] = Convert.ToInt64(dt_unscrubbed.Rows[i]["StuRefNum"]);
								new_row["StudentName"] = dt_unscrubbed.Rows[i]["StudentName"].ToString();
								new_row["Grade"] = dt_unscrubbed.Rows[i]["Grade"].ToString();
								new_row["GradeOrder"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["GradeOrder"]);
								new_row["ContactName"] = dt_unscrubbed.Rows[i]["ContactName"].ToString();
								new_row["ItemUnits"] = Convert.ToInt32(dt_unscrubbed.Rows[i]["ItemUnits"]);
								dt_scrubbed.Rows.Add(new_row);
							}

							// A building with no cash-account sales in the range adds nothing to
							// the detail.
							if (dt_scrubbed.Rows.Count > 0)
							{
								// merge the tables for report.
								dt_school_detailed.Merge(dt_scrubbed);
							}
						}
					}
				}
				/////
				////////////////////////////////////////////////////////
			}
			else
			{
				// pull all applicable breakfast transactions
				if (ala_carte_item_id == 1)
				{
					// Grade-filtered detail for all buildings; grade_condition sits before the
					// date condition in both halves and no cash rows follow.
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ grade_condition
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
						+ "UNION "
						+ "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ grade_condition
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				// pull only all breakfast transactions
				else if (ala_carte_item_id == 2)
				{
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ grade_condition
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				// pull only all lunch transactions
				else if (ala_carte_item_id == 3)
				{
					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType >= 220 "
						+ "AND t.TransactionType NOT IN (221, 222) "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ grade_condition
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}
				else // pull specific ala carte item transactions
				{
					int meal_time_id = 0;
					int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
					int transaction_type = 121;

					if (breakfast_transaction_type >= 221)
					{
						meal_time_id = 1;
						transaction_type = 221;
					}

					school_detail_query = "SELECT t.TransactionType "
						+ ", t.LunchStatus "
						+ ", t.StuRefNum "
						+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
						+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
						+ ", s.Grade AS GradeOrder "
						+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
						+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
						+ "FROM " + a_year_Transactions + " t "
						+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
						+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
						+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
						+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
						+ "AND t.IsBeenDeleted = 0 "
						+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
						+ grade_condition
						+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
						+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
				}

				// The detail here comes only from grade-filtered student transactions.
				dt_school_detailed = DataAccess.RunSqlQuerywithDataTable(school_detail_query);
			}
		}
		else if (building_number == -1) // cash accounts
		{
			// Detail for Cash Accounts comes only from the cash-account tables. It starts from the
			// empty dt_school_detailed, which takes dt_scrubbed's columns on the first merge.
			short total_active_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

			for (int iC = 0; iC < total_active_buildings; iC++)
			{
				cash_main_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
				String building_number_new_as_string = Lic_Specs.GetABuildingSpecsByIndex(iC).lic_Number.PadLeft(3, '0');
				// Same prefix and "000" skip as in the item-list stage, so the list and the detail
				// read the same set of tables.
				cash_main_query = building_number_new_as_string + "_" + cash_main_query;

				// Only process this data if the current building is not the "000" building.
				if (building_number_new_as_string != "000")
				{
					// pull all applicable breakfast transactions.
					if (ala_carte_item_id == 1)
					{
						cash_detail_query = "SELECT DISTINCT t.TransactionType "
							+ ", t.LunchStatus "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
							+ ", t.AccountType AS StudentName "
							+ ", 'N/A' AS Grade "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
							+ ", 'N/A' AS ContactName "
							+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
							+ "FROM " + cash_main_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
							+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
							+ "UNION "
							+ "SELECT DISTINCT t.TransactionType "
							+ ", t.LunchStatus "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
							+ ", t.AccountType AS StudentName "
							+ ", 'N/A' AS Grade "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
							+ ", 'N/A' AS ContactName "
							+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
							+ "FROM " + cash_main_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
							+ "WHERE t.TransactionType >= 220 "
							+ "AND t.TransactionType NOT IN (221, 222) "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
					}
					// pull only all breakfast transactions
					else if (ala_carte_item_id == 2)
					{
						cash_detail_query = "SELECT DISTINCT t.TransactionType "
							+ ", t.LunchStatus "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
							+ ", t.AccountType AS StudentName "
							+ ", 'N/A' AS Grade "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
							+ ", 'N/A' AS ContactName "
							+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
							+ "FROM " + cash_main_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
							+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
					}
					// pull only all lunch transactions
					else if (ala_carte_item_id == 3)
					{
						cash_detail_query = "SELECT DISTINCT t.TransactionType "
							+ ", t.LunchStatus "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
							+ ", t.AccountType AS StudentName "
							+ ", 'N/A' AS Grade "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
							+ ", 'N/A' AS ContactName "
							+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
							+ "FROM " + cash_main_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
							+ "WHERE t.TransactionType >= 220 "
							+ "AND t.TransactionType NOT IN (221, 222) "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
					}
					// pull specific ala carte item transactions
					else
					{
						int meal_time_id = 0;
						int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
						int transaction_type = 121;

						if (breakfast_transaction_type >= 221)
						{
							meal_time_id = 1;
							transaction_type = 221;
						}

						cash_detail_query = "SELECT DISTINCT t.TransactionType "
							+ ", t.LunchStatus "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
							+ ", t.AccountType AS StudentName "
							+ ", 'N/A' AS Grade "
							+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
							+ ", 'N/A' AS ContactName "
							+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
							+ "FROM " + cash_main_query + " t "
							+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
							+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
							+ "AND t.IsBeenDeleted = 0 "
							+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
							+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
							+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
					}

					// Pull the data for processing.
					dt_unscrubbed = DataAccess.RunSqlQuerywithDataTable(cash_detail_query);

					// Scrub off unwanted columns into the scrubbed table.
					dt_scrubbed.Clear();

					// Same typed copy as in the All branch; dt_scrubbed was cleared just before,
					// so only this building's rows are merged.
					for (int i = 0; i < dt_unscrubbed.Rows.Count; i++)
					{
						DataRow new_row = dt_scrubbed.NewRow();
						new_row["TransactionType"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["TransactionType"]);
						new_row["LunchStatus"] = dt_unscrubbed.Rows[i]["LunchStatus"].ToString();
						new_row["StuRefNum"] = Convert.ToInt64(dt_unscrubbed.Rows[i]["StuRefNum"]);
						new_row["StudentName"] = dt_unscrubbed.Rows[i]["StudentName"].ToString();
						new_row["Grade"] = dt_unscrubbed.Rows[i]["Grade"].ToString();
						new_row["GradeOrder"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["GradeOrder"]);
						new_row["ContactName"] = dt_unscrubbed.Rows[i]["ContactName"].ToString();
						new_row["ItemUnits"] = Convert.ToInt32(dt_unscrubbed.Rows[i]["ItemUnits"]);
						dt_scrubbed.Rows.Add(new_row);
					}

					if (dt_scrubbed.Rows.Count > 0)
					{
						// merge the tables for report.
						dt_school_detailed.Merge(dt_scrubbed);
					}
				}
			}
		}
		else // for a single building.
		if (use_cash_account_and_adults)
		{
			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				// Single-building detail with s.DbBuildingNumber on both halves and no grade
				// condition; cash rows for this building follow.
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", t.StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", s.Grade AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
					+ "UNION "
					+ "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", t.StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", s.Grade AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", t.StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", s.Grade AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", t.StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", s.Grade AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", t.StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", s.Grade AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}

			// Backup direct school data without cash accounts or adults.
			dt_school_detailed = DataAccess.RunSqlQuerywithDataTable(school_detail_query);

			////////////////////////////////////////////////////////
			// Cash account, adults processing
			/////
			cash_account_query = SqlTableDefinitions.GetAYearTablename("CashAccounts");
			// The cash-account table of the selected building only, padded to three digits as in
			// the item-list stage.
			String building_number_as_string = building_number.ToString().PadLeft(3, '0');
			cash_account_query = building_number_as_string + "_" + cash_account_query;

			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				// Same synthetic cash columns as the multi-building detail, read from one table.
				cash_detail_query = "SELECT DISTINCT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", t.AccountType AS StudentName "
					+ ", 'N/A' AS Grade "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", 'N/A' AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
					+ "UNION "
					+ "SELECT DISTINCT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", t.AccountType AS StudentName "
					+ ", 'N/A' AS Grade "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", 'N/A' AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				cash_detail_query = "SELECT DISTINCT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", t.AccountType AS StudentName "
					+ ", 'N/A' AS Grade "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", 'N/A' AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				cash_detail_query = "SELECT DISTINCT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", t.AccountType AS StudentName "
					+ ", 'N/A' AS Grade "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", 'N/A' AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				cash_detail_query = "SELECT DISTINCT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 0 ELSE 1 END) AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", t.AccountType AS StudentName "
					+ ", 'N/A' AS Grade "
					+ ", CAST((CASE WHEN t.AccountType = 'Adult' THEN 98 ELSE 97 END) AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", 'N/A' AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + cash_account_query + " t "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}

			// Pull the cash and adult data for processing.
			dt_unscrubbed = DataAccess.RunSqlQuerywithDataTable(cash_detail_query);

			// Scrub off unwanted columns into the scrubbed table.
			dt_scrubbed.Clear();

			// Typed copy of the building's cash rows before the merge; for a single building there
			// is only one pass.
			for (int i = 0; i < dt_unscrubbed.Rows.Count; i++)
			{
				DataRow new_row = dt_scrubbed.NewRow();
				new_row["TransactionType"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["TransactionType"]);
				new_row["LunchStatus"] = dt_unscrubbed.Rows[i]["LunchStatus"].ToString();
				new_row["StuRefNum"] = Convert.ToInt64(dt_unscrubbed.Rows[i]["StuRefNum"]);
				new_row["StudentName"] = dt_unscrubbed.Rows[i]["StudentName"].ToString();
				new_row["Grade"] = dt_unscrubbed.Rows[i]["Grade"].ToString();
				new_row["GradeOrder"] = Convert.ToInt16(dt_unscrubbed.Rows[i]["GradeOrder"]);
				new_row["ContactName"] = dt_unscrubbed.Rows[i]["ContactName"].ToString();
				new_row["ItemUnits"] = Convert.ToInt32(dt_unscrubbed.Rows[i]["ItemUnits"]);
				dt_scrubbed.Rows.Add(new_row);
			}

			// The merge appends the cash rows after the student rows; the sort below interleaves
			// them by type and GradeOrder.
			if (dt_scrubbed.Rows.Count > 0)
			{
				// merge the tables for report.
				dt_school_detailed.Merge(dt_scrubbed);
			}
			/////
			////////////////////////////////////////////////////////
		}
		else // single building without cash accounts
		{
			// pull all applicable breakfast transactions
			if (ala_carte_item_id == 1)
			{
				// Unlike the other student detail queries, this variant casts StuRefNum and Grade
				// to UNSIGNED INTEGER for its StuRefNum and GradeOrder columns.
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST(t.StuRefNum AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", CAST(s.Grade AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder "
					+ "UNION "
					+ "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST(t.StuRefNum AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", CAST(s.Grade AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all breakfast transactions
			else if (ala_carte_item_id == 2)
			{
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST(t.StuRefNum AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", CAST(s.Grade AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType BETWEEN 120 AND 180 "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull only all lunch transactions
			else if (ala_carte_item_id == 3)
			{
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST(t.StuRefNum AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", CAST(s.Grade AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType >= 220 "
					+ "AND t.TransactionType NOT IN (221, 222) "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}
			// pull specific ala carte item transactions
			else
			{
				int meal_time_id = 0;
				int breakfast_transaction_type = Convert.ToInt32(ddl_ala_carte_items.SelectedValue);
				int transaction_type = 121;

				if (breakfast_transaction_type >= 221)
				{
					meal_time_id = 1;
					transaction_type = 221;
				}

				// Single-item detail with both the grade condition and the building condition.
				school_detail_query = "SELECT t.TransactionType "
					+ ", t.LunchStatus "
					+ ", CAST(t.StuRefNum AS UNSIGNED INTEGER) AS StuRefNum "
					+ ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
					+ ", (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END) AS Grade "
					+ ", CAST(s.Grade AS UNSIGNED INTEGER) AS GradeOrder "
					+ ", (CASE WHEN c.FamRefNum IS NULL THEN 'N/A' ELSE CONCAT(c.LastName, ', ', c.FirstName) END) AS ContactName "
					+ ", COUNT(t.AutoSequenceID) AS ItemUnits "
					+ "FROM " + a_year_Transactions + " t "
					+ "JOIN " + a_year_Students + " s ON t.StuRefNum = s.StuRefNum "
					+ "LEFT JOIN " + a_year_AlaCarteDefs + " a ON t.TransactionType = a.AlaCarteID + " + transaction_type.ToString() + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = " + meal_time_id.ToString() + " "
					+ "LEFT JOIN " + table_student_contact_ref + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "
					+ "LEFT JOIN " + table_contacts + " c ON c.FamRefNum = scr.FamRefNum "
					+ "WHERE t.TransactionType = " + ala_carte_item_id.ToString() + " "
					+ "AND t.IsBeenDeleted = 0 "
					+ "AND t.PriceGroup = " + pricing_group_id.ToString() + " "
					+ grade_condition
					+ "AND s.DbBuildingNumber = " + building_number.ToString() + " "
					+ "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
					+ "GROUP BY TransactionType, StuRefNum, LunchStatus, StudentName, Grade, GradeOrder;";
			}

			// Only grade-filtered student transactions of the chosen building are used in this
			// case.
			dt_school_detailed = DataAccess.RunSqlQuerywithDataTable(school_detail_query);
		}

		// Sort main table.
		DataView dv_temp2 = new DataView(dt_school_detailed);
		// Rows are ordered by type, then GradeOrder, then name. Within a type, students appear by
		// grade, and cash-account rows (97, 98) and adults (98) follow numbered grades below 97.
		// dt_submission receives rows in the order this table yields them.
		dv_temp2.Sort = "TransactionType, GradeOrder, StudentName";
		dt_school_detailed = dv_temp2.ToTable();
		/////
		////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////
		// Build out the report data and the total units count.
		/////
		// Iterate through detail table and add it to the submission table.
		for (int i = 0; i < dt_main_school.Rows.Count; i++)
		{
			// For each item in dt_main_school, every detail row of that type is copied into
			// dt_submission and its units added to running totals. The totals row is added last,
			// so it ends that type's block.
			short trans_type_to_query = Convert.ToInt16(dt_main_school.Rows[i]["TransactionType"]);
			String item_name = dt_main_school.Rows[i]["ItemName"].ToString();

			// If no detail rows of this type exist, the loop below adds nothing and only a Totals
			// row of zeros is written for the type.
			DataRow[] dr_trans_type_items = dt_school_detailed.Select("TransactionType = " + trans_type_to_query.ToString());

			// The totals restart at zero for every type, so each Totals row covers only its own
			// item.
			Int32 paid_total = 0;
			Int32 reduced_total = 0;
			Int32 free_total = 0;

			// Build out the detail per type.
			foreach (DataRow row in dr_trans_type_items)
			{
				DataRow new_row = dt_submission.NewRow();

				new_row["TransactionType"] = trans_type_to_query;
				new_row["ContactName"] = row["ContactName"].ToString();
				new_row["StudentName"] = row["StudentName"].ToString();
				new_row["Grade"] = row["Grade"].ToString();
				new_row["GradeOrder"] = row["GradeOrder"].ToString();

				String lunch_status = row["LunchStatus"].ToString();
				Int32 item_units = Convert.ToInt32(row["ItemUnits"]);

				// P and A both count as paid; R counts as reduced and F as free. Any other status
				// leaves all three unit columns null on the detail row and adds nothing to the
				// totals. Example: rows P 3, A 1 and F 2 give paid 4, free 2, reduced 0 and
				// TotalUnits 6.
				switch (lunch_status)
				{
					case "P":
					case "A":
						new_row["PaidUnits"] = item_units;
						paid_total = paid_total + item_units;
						break;
					case "R":
						new_row["ReducedUnits"] = item_units;
						reduced_total = reduced_total + item_units;
						break;
					case "F":
						new_row["FreeUnits"] = item_units;
						free_total = free_total + item_units;
						break;
				}

				// Detail rows leave TotalUnits null; only the totals row carries a sum.
				new_row["TotalUnits"] = System.DBNull.Value;

				dt_submission.Rows.Add(new_row);
			}

			////////////////////////////////////////////////////////
			// Add totals row per type for report as the last row.
			DataRow totals_row = dt_submission.NewRow();

			totals_row["TransactionType"] = trans_type_to_query;
			totals_row["ContactName"] = System.DBNull.Value;
			totals_row["StudentName"] = System.DBNull.Value;
			// The Totals: label goes in the Grade column, which on detail rows shows the grade;
			// name, contact and GradeOrder are null on this row.
			totals_row["Grade"] = "Totals:";
			totals_row["GradeOrder"] = System.DBNull.Value;
			totals_row["PaidUnits"] = paid_total;
			totals_row["FreeUnits"] = free_total;
			totals_row["ReducedUnits"] = reduced_total;
			// TotalUnits is the sum of the three status totals, e.g. paid 4 + free 2 + reduced 0 =
			// 6.
			totals_row["TotalUnits"] = paid_total + free_total + reduced_total;

			dt_submission.Rows.Add(totals_row);
			/////
			////////////////////////////////////////////////////////
		}
		/////
		////////////////////////////////////////////////////////

		/////
		////////////////////////////////////////////////////////
		// Merge the tables.
		DataSet dsMain = new DataSet();

		// The order of these two Add calls fixes Tables[0] and Tables[1] for the renames that
		// follow.
		dsMain.Tables.Add(dt_main_school);
		dsMain.Tables.Add(dt_submission);
		dsMain.Tables[0].TableName = "Items";
		dsMain.Tables[1].TableName = "Counts";

		// The relation runs from parent Items.TransactionType to child Counts.TransactionType.
		// createConstraints is false, so no unique key is demanded on Items and no foreign key is
		// enforced on Counts. Its name, TransactionType, is what rpt_items_ItemDataBound passes to
		// CreateChildView, so the two must change together.
		DataRelation relMain = new DataRelation("TransactionType", dsMain.Tables["Items"].Columns["TransactionType"], dsMain.Tables["Counts"].Columns["TransactionType"], false);
		dsMain.Relations.Add(relMain);
		/////
		////////////////////////////////////////////////////////

		/////
		////////////////////////////////////////////////////////
		// Submit the data to the repeater control.
		rpt_items.DataSource = dsMain.Tables["Items"].DefaultView;
		// Binding the outer repeater raises rpt_items_ItemDataBound for the header, each item row
		// and the footer; that handler fills the inner repeaters.
		rpt_items.DataBind();

		// Printing is enabled only when at least one item type was found.
		if (dt_main_school.Rows.Count > 0)
		{
			btn_print.Enabled = true;
		}
		/////
		////////////////////////////////////////////////////////

		// update the data update panel.
		update_panel_data.Update();

	}
	/// <summary>
	/// Returns one row per grade present in this year's Students table. Numbered grades other than
	/// 0 and 98 come with KindergartenGroupType 0. Kindergarten groups that Grade 0 students belong
	/// to come with their description and grade value from static_kindergartengroups. Columns are
	/// Grade (text), GradeNumber and KindergartenGroupType, ordered by GradeNumber. LoadGrades uses
	/// it to label the range, and btn_search uses it to map a selected grade number to its group
	/// type.
	/// </summary>
	protected DataTable GetAvailableGrades()
	{
		// get the current students table year
		String a_year_Students = SqlTableDefinitions.GetAYearTablename("Students");

		// A Grade 0 student whose KindergartenGroup has no matching row in this static table adds
		// no entry, because the inner JOIN drops the student.
		String static_kindergartengroups = "static_kindergartengroups";

		// get the list of grades
		DataTable dtGrades = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade "
			+ ", Grade AS GradeNumber "
			+ ", 0 AS KindergartenGroupType "
			+ "FROM " + a_year_Students + " WHERE Grade NOT IN (0, 98) "
			+ "UNION "
			+ "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade "
			+ ", x.KindergartenGroupGradeValue AS GradeNumber "
			+ ", x.KindergartenGroupType "
			+ "FROM " + a_year_Students + " s "
			+ "JOIN " + static_kindergartengroups + " x ON s.KindergartenGroup = x.KindergartenGroupType "
			+ "WHERE s.Grade = 0 "
			+ "ORDER BY GradeNumber;");

		return dtGrades;
	}
	/// <summary>
	/// Runs for each template the outer repeater creates. The header echoes the search filters, and
	/// item rows bind their inner repeater to the related Counts rows. The footer shows the no-data
	/// label when nothing was bound, and otherwise the warning when the flag is 0.
	/// </summary>
	protected void rpt_items_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		// The sender is the outer repeater; the footer checks its Items to tell whether any item
		// row was bound.
		Repeater outer_repeater = (Repeater)sender;

		// Submit header data to the repeater control.
		if ((e.Item.ItemType == ListItemType.Header))
		{
			((Label)e.Item.FindControl("lbl_date_from")).Text = txt_date_from.Text;
			((Label)e.Item.FindControl("lbl_date_to")).Text = txt_date_to.Text;
			((Label)e.Item.FindControl("lbl_grade_from")).Text = ddl_grade_from.SelectedItem.Text;
			((Label)e.Item.FindControl("lbl_grade_to")).Text = ddl_grade_to.SelectedItem.Text;
			((Label)e.Item.FindControl("lbl_building")).Text = ddl_building.SelectedItem.Text;
			((Label)e.Item.FindControl("lbl_pricing_group")).Text = ddl_price_groups.SelectedItem.Text;
			((Label)e.Item.FindControl("lbl_item")).Text = ddl_ala_carte_items.SelectedItem.Text;
		}

		// Submit the data to the inner repeater.
		if (e.Item.ItemType == ListItemType.Item
				|| e.Item.ItemType == ListItemType.AlternatingItem)
		{
			Repeater inner_repeater = (Repeater)e.Item.FindControl("rpt_main");
			// DataItem is a DataRowView from the Items table's DefaultView, so CreateChildView
			// returns the Counts rows that share its TransactionType through the named relation.
			inner_repeater.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TransactionType");
			inner_repeater.DataBind();
		}

		// If the data is bad - show error.
		if (e.Item.ItemType == ListItemType.Footer)
		{
			// By the time the footer is bound, every item row is already in outer_repeater.Items,
			// so a count of zero means no item type matched the search.
			if (outer_repeater.Items.Count < 1)
			{
				((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
				// Returning here keeps the grade warning off an empty report.
				return;
			}

			// With flag 0 the report applied the grade condition and left out cash-account rows,
			// so the footer repeats the warning shown on the search panel.
			if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
			{
				((Label)e.Item.FindControl("lbl_warning")).Visible = true;
			}
		}
	}
}
