/*
 * Lists the contacts of a chosen contact type along with the students linked to each one. Each
 * student row shows its lunch status, its grade and its most recent qualifying lunch transaction.
 * Search runs three queries: one for contacts, one for students and one for transactions. It
 * copies each student's latest transaction into the student rows, then links the contact and
 * student tables through FamRefNum so the outer repeater can bind a nested student repeater for
 * each contact. Each student's link opens a client-side dialog, and confirming it records an "F"
 * lunch status with the chosen effective date and reloads the list.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using SelroTro;
using NorleTro;

public partial class lunch_extend_benefits_to_siblings : Page
{
	/// <summary>
	/// The first request does its setup in a fixed order. The dropdown has to be filled and its
	/// default chosen before Search, because Search reads the dropdown's selected value as its
	/// contact type filter.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		ScriptManager sMan = ScriptManager.GetCurrent(Page);

		if (!Page.IsPostBack)
		{
			CurrentUserSettings.GetCurrentUserPriv(8);

			#region "Fill Dropdown Boxes"
			this.LoadContactTypes();
			// This is set after DataBind so that the value "7" is among the loaded items when it
			// is selected.
			ddl_contact_type.SelectedValue = "7";
			#endregion "Fill Dropdown Boxes"
			
			this.Search();

			//****************** START TRANSACTION DAT LOGIC ******************************//
			string todayAsString = "";
			// Month and day have no leading zero, so a single-digit month or day appears as one
			// digit.
			todayAsString = System.DateTime.Now.Date.Month.ToString() + "/" +  System.DateTime.Now.Date.Day.ToString() + "/" +  System.DateTime.Now.Date.Year.ToString();
			this.txt_effective_date.Text = todayAsString;
			string TXB_effective_date = this.txt_effective_date.ClientID.ToString();
			// If this client script returns false, the browser cancels the button's postback, so
			// btn_ChangeStatus_Click never runs.
			this.btn_ChangeStatus.Attributes.Add("onclick", "return IsRequiredDate('" + TXB_effective_date + "');");
		}
	}

	/// <summary>
	/// Binds the dropdown to the table from Student.LoadContactTypes, which must have columns named
	/// Text and Value.
	/// </summary>
	protected void LoadContactTypes()
	{
		ddl_contact_type.DataTextField = "Text";
		ddl_contact_type.DataValueField = "Value";
		System.Data.DataTable dt = Student.LoadContactTypes();

		ddl_contact_type.DataSource = dt; 
		ddl_contact_type.DataBind();
	}

	/// <summary>
	/// Rebuilds the whole report on every call and rebinds rpt_contacts, so the page load, the
	/// search button and a status change all show the same current data.
	/// </summary>
	protected void Search()
	{
		#region "Setup constants and variables to build query"
		const string StudentsTable = "Students";
		const string StudentContactRefTable = "StuContactRef";
		const string ContactsTable = "Contacts";
		const string StudentLunchTable = "StudentLunch";
		const string StudentLunchTransactionsTable = "StudentLunchTransactions";
		const string StudentLunchTransactionsDetailTable = "StudentLunchTransactionsDetail";
		const string LunchTransactionTypesTable = "static_lunchtransactiontypes";

		// Only the student and lunch tables are resolved through GetAYearTablename; the contact,
		// reference and transaction-type tables are used by their fixed names.
		string StudentsTableName = SqlTableDefinitions.GetAYearTablename(StudentsTable);
		string StudentContactRefTableName = StudentContactRefTable;
		string ContactsTableName = ContactsTable;
		string StudentLunchTableName = SqlTableDefinitions.GetAYearTablename(StudentLunchTable);
		string StudentLunchTransactionsTableName = SqlTableDefinitions.GetAYearTablename(StudentLunchTransactionsTable);
		string StudentLunchTransactionsDetailTableName = SqlTableDefinitions.GetAYearTablename(StudentLunchTransactionsDetailTable);
		string LunchTransactionTypesTableName = LunchTransactionTypesTable;

		int CurrentBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		//Set Contact Type Filter
		int ContactTypeFilter = Convert.ToInt16(ddl_contact_type.SelectedValue);


		lbl_report_title.Text = "Extend Benefits to Siblings of Direct Certified Students";

		#endregion

		#region "Build Main Contacts Query"
		// Returns each contact once for the selected record type, and only if the contact links to
		// a student who is a member or in grade 98. TRIM removes the spaces left by a missing
		// title or first name. Removing apostrophes from last names in the sort makes O'Neil sort
		// as ONeil.
		DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(
			"SELECT DISTINCT " +
			"c.FamRefNum , " +
			"TRIM(CONCAT(IFNULL(c.Title, ''),' ',IFNULL(c.FirstName, ''),' ',IFNULL(c.LastName, ''))) AS ContactName , " +
			"c.Address , " +
			"c.Address2 , " +
			"CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ " +
			"FROM " + StudentsTableName + " s " +
			"JOIN " + StudentContactRefTableName + " scr " +
			"ON s.StuRefNum = scr.StuRefNum " +
			"AND scr.RecordType = " + ContactTypeFilter.ToString() + " " +
			"JOIN " + ContactsTableName + " c " +
			"ON scr.FamRefNum = c.FamRefNum " +
			"WHERE (s.IsMember = 1 OR s.Grade = 98) " +
			"ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;");

		dt_contacts.TableName = "contacts";
		#endregion

		#region "Build Main Student Query"
		// Returns one row per student and contact link, using the same joins and filter as the
		// contacts query. TransactionDate and TransactionDesc start as empty strings and are
		// filled below. With the LEFT JOIN, a student with no lunch row still appears, but in
		// MySQL CONCAT then yields NULL for LunchStatus.
		DataTable dt_StuInfo = DataAccess.RunSqlQuerywithDataTable(
			"SELECT " +
			"scr.FamRefNum , " +
			"s.StuRefNum , " +
			"'' AS TransactionDate , " +
			"'' AS TransactionDesc , " +
			"s.StuRefNum , " +
			"CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name , " +
			"CONCAT('Status:', l.LunchStatus) AS LunchStatus , " +
			"CONCAT('Grade: ', (CASE WHEN s.Grade = 98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END)) AS Grade " +
			" FROM " + StudentsTableName + " s " +
			" JOIN " + StudentContactRefTableName + " scr " +
			" ON s.StuRefNum = scr.StuRefNum " +
			" AND scr.RecordType = " + ContactTypeFilter.ToString() + " " +
			" JOIN " + ContactsTableName + " c " +
			" ON scr.FamRefNum = c.FamRefNum " +
			" LEFT JOIN " + StudentLunchTableName + " l " +
			" ON l.StuRefNum = s.StuRefNum " +
			" WHERE (s.IsMember = 1 OR s.Grade = 98) " +
			" ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

		dt_StuInfo.TableName = "students";
		#endregion

		#region "Build Query to fetch status and lunch benefit details"
		// Sorting newest first, with AutoSequenceID breaking ties on the same date, puts each
		// student's latest qualifying transaction ahead of their older ones.
		DataTable dt_transInfo = DataAccess.RunSqlQuerywithDataTable(
			"SELECT " +
			"t.AutoSequenceID , " +
			"s.StuRefNum , " +
			"t.LunchStatus , " +
			"t.TransactionType , " +
			"(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , " +
			"(DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , " +
			"IFNULL(ltd.SNAP, 0) AS SNAP , " +
			"IFNULL(ltd.SNAPLetterMethod, 0) AS SNAPLetterMethod , " +
			"IFNULL(ltd.TANF, 0) AS TANF , " +
			"IFNULL(ltd.FDPIR, 0) AS FDPIR , " +
			"IFNULL(ltd.Medicaid, 0) AS Medicaid , " +
			"IFNULL(ltd.Other, 0) AS Other , " +
			"IFNULL(ltd.HeadStart, 0) AS HeadStart , " +
			"IFNULL(ltd.EarlyStart, 0) AS EarlyStart , " +
			"IFNULL(ltd.Migrant, 0) AS Migrant , " +
			"IFNULL(ltd.Runaway, 0) AS Runaway , " +
			"IFNULL(ltd.Homeless, 0) AS Homeless , " +
			"IFNULL(ltd.FosterChild, 0) AS FosterChild , " +
			"IFNULL(ltd.ApprovedBasedOnIncomeAndOrHouseholdSize, 0) AS ApprovedBasedOnIncomeAndOrHouseholdSize , " +
			"ltd.CaseNumber , " +
			"ltd.SNAPCaseNumber , " +
			"ltd.TANFCaseNumber , " +
			"ltd.FDPIRCaseNumber , " +
			"x.LunchTransactionTypeDescription " +
			"FROM " + StudentsTableName + " s " +
			"JOIN " + StudentLunchTransactionsTableName + " t " +
			"ON s.StuRefNum = t.StuRefNum " +
			"JOIN " + LunchTransactionTypesTableName + " x " +
			"ON t.TransactionType = x.LunchTransactionType " +
			"LEFT JOIN " + StudentLunchTransactionsDetailTableName + " ltd " +
			"ON ltd.DetailID = t.DetailID " +
			"WHERE t.TransactionType IN (4,5,6,7,10,11,12,13) AND s.IncludeInAttendance = 1 AND t.IsBeenDeleted = 0 " +
			"ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;");

		//Add the latest transaction date and description to the dt_StuInfo table
		for (int j = 0; j < dt_StuInfo.Rows.Count; j++)
		{
			long tempStuRefNum = Convert.ToInt64(dt_StuInfo.Rows[j]["StuRefNum"]);
			// Select with no sort argument keeps the table's row order, so searchRows[0] is this
			// student's newest transaction. Students with no match keep their empty placeholder
			// values.
			DataRow[] searchRows = dt_transInfo.Select("StuRefNum = " + tempStuRefNum.ToString());

			if (searchRows.Length > 0)
			{
				dt_StuInfo.Rows[j]["TransactionDate"] = searchRows[0]["TransactionDate"];
				dt_StuInfo.Rows[j]["TransactionDesc"] = searchRows[0]["LunchTransactionTypeDescription"];
			}
		}
		#endregion

		#region "Setup Dataset"
		//And fill the datasets
		DataSet dsReport = new DataSet();
		//Build the Parent_Child relation ship between the two datatables
		dsReport.Tables.Add(dt_contacts);
		dsReport.Tables.Add(dt_StuInfo);
		//Build the Relation for the main parent and the child
		DataRelation relDetail = new DataRelation("FamRefNum1", dsReport.Tables[0].Columns["FamRefNum"], dsReport.Tables[1].Columns["FamRefNum"]);
		dsReport.Relations.Add(relDetail);
		#endregion

		// Each bound contact row triggers rpt_contacts_ItemDataBound, which fills that contact's
		// nested student list.
		rpt_contacts.DataSource = dsReport.Tables[0].DefaultView;
		rpt_contacts.DataBind();

		btn_print.Enabled = true;

	}

	protected void btn_search_Click(object sender, EventArgs e)
	{
		Search();
	}

	protected void btn_ChangeStatus_Click(object sender, EventArgs e)
	{
		// This cast requires a CurrentUserSettings object stored in the session under
		// currUserObject.
		string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

		// The dialog is expected to put the chosen student's reference number in this hidden field
		// before it posts back.
		long StuRefNumStatus = Convert.ToInt64(hdn_stuRefNum_Status.Value);
		string EffectiveDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(this.txt_effective_date.Text);
		Lunch.StudentLunchStatusChange(StuRefNumStatus, "F", EffectiveDate, UserName);
		// The search runs again so that the new transaction becomes the student's latest and
		// appears in its row.
		Search();
	}

	protected void btn_Close_Click(object sender, EventArgs e)
	{
	}

	protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		// Header, footer and separator items have no data row, so only item and alternating item
		// rows are handled.
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
			// The relation name must match the one created in Search. The resulting view holds
			// only the students whose FamRefNum equals this contact's FamRefNum.
			DataView relDetail = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
			rpt_students.DataSource = relDetail;
			rpt_students.DataBind();
		}
	}

	protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			HiddenField stuRefNum = (HiddenField)e.Item.FindControl("hdn_stuRefNum");
			HiddenField Name = (HiddenField)e.Item.FindControl("hdn_Name");
			HyperLink hpl_statusChange = (HyperLink)e.Item.FindControl("hpl_ChangeStatus");
			
			// Both values are encoded for JavaScript, so an apostrophe or quote in a student name
			// is escaped rather than ending the script string.
			hpl_statusChange.NavigateUrl = "javaScript:ShowChangeStatusDBox('" + HttpUtility.JavaScriptStringEncode(stuRefNum.Value) + "', '" + HttpUtility.JavaScriptStringEncode(Name.Value) + "');";
		}
	}

	protected void btn_export_Click(object sender, EventArgs e)
	{


	}
}
