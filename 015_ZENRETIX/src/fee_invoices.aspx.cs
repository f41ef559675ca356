/*
 * Drives a finance page that prints fee invoices for students, and can also email them. Page_Load
 * fills the building and grade lists and the saved notice texts, then ResetSearch sets every
 * option to its default. The radio lists and ManageInclude decide which filter panels are shown.
 * For random selection, the combo box's item requests run LoadStudents and picked students are
 * collected in lbox_student_sub. btn_ok_Click saves the email settings when emailing is on, then
 * passes the main content placeholder to fee_invoices_print, which produces the invoices.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Net.Mail;
using System.Xml.Linq;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using MySql.Data;
using MySql.Data.MySqlClient;

using Telerik.Web.UI;

using PrireTia;
using GalmeNia;
using TelmeLio;
using NorleTro;

public partial class fee_invoices : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// Registering btn_ok for postback makes its click do a full page postback rather than a
		// partial update-panel postback.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_ok);

		if (!Page.IsPostBack)
		{
			// Only a district-level login gets the working panel; any other login sees only the
			// not-in-district panel, and the page does no further setup.
			if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
				return;
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				CurrentUserSettings.GetCurrentUserPriv((short)Privileges.Priv.Finance);

				// Unboxing the session value straight to short throws if the session entry is
				// missing.
				short numBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
				for (int i = 0; i < numBuildings; i++)
				{
					// Each item shows the building number and name, for example "12 - North", and
					// uses the building number as its value.
					ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
				}

				rbl_select.Attributes.Add("onclick", "return SortCheck();");
				cb_email.Checked = false;
				ph_email_message.Visible = false;

				//global preferences - on page loing, this will only be set once!
				txt_reply_to.Text = Common.LoadPreference("FeeInvoices_ReplyTo", "");

				// Both grade lists must be bound before ResetSearch and later grade checks read
				// their selected values.
				LoadGrades();
				ResetSearch();

				LoadFeeNotificationMessage();

				String ClientID = txt_billing_end_date.ClientID.ToString();
				// Passes the textbox's rendered client id so the client-side IsDate check can find
				// the field when it loses focus.
				txt_billing_end_date.Attributes.Add("onblur", "return IsDate('" + ClientID + "');");

				update_panel_main.Update();
			}
		}
	}

	protected void ddl_grades_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		String grade_from = ddl_grade_from.SelectedValue;
		String grade_to = ddl_grade_to.SelectedValue;

		grade_from.IndexOf("K");
		grade_to.IndexOf("K");

		// Values starting with "K" are kindergarten groups, and the digit after the K is the
		// group. Group 0 counts as 7 here so it sorts after groups 1 to 6. For example, K0 to K3
		// compares 7 > 3 and raises the alert.
		if ((grade_from.IndexOf("K") != -1) && (grade_to.IndexOf("K") != -1))
		{
			int grade_from_transformed = Convert.ToInt32(grade_from.Substring(1, 1));
			int grade_to_transformed = Convert.ToInt32(grade_to.Substring(1, 1));

			if (grade_from_transformed == 0)
			{
				grade_from_transformed = 7;
			}

			if (grade_to_transformed == 0)
			{
				grade_to_transformed = 7;
			}

			if (grade_from_transformed > grade_to_transformed)
			{
				ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "GradeToFromCompare", "<script language='javascript'>alert('Grade To must be greater than or equal to Grade From.'); </script>", false);
				return;
			}
		}		
		else if ((grade_from.IndexOf("K") == -1) && (grade_to.IndexOf("K") != -1))
		{
			ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "GradeToFromCompare", "<script language='javascript'>alert('Grade To must be greater than or equal to Grade From.'); </script>", false);
			return;
		}
		else if ((grade_from.IndexOf("K") == -1) && (grade_to.IndexOf("K") == -1))
		{	
			// Both values are plain numbers here, so "5" to "3" is rejected. A kindergarten "from"
			// with a numeric "to" falls through every branch and is accepted.
			if (Convert.ToInt32(grade_from) > Convert.ToInt32(grade_to))
			{
				ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "GradeToFromCompare", "<script language='javascript'>alert('Grade To must be greater than or equal to Grade From.'); </script>", false);
				return;
			}
		}

		// In random mode, focus moves to the student search box so the user can start picking
		// students.
		if (rbl_include.SelectedValue == "R")
		{
			wc_students.Focus();
		}
	}

	protected void ddl_building_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		LoadFeeNotificationMessage();
		ManageInclude();
		update_panel_main.Update();
	}

	/// <summary>
	/// Reads the building-and-year notice table and shows the first row's message, or an empty box
	/// when the table has no rows.
	/// </summary>
	protected void LoadFeeNotificationMessage()
	{
		String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TableName.SysInfo_FeeNoticeMsg);
		String query = "SELECT FeeNoticeMessage FROM " + tablename + ";";
		DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

		if (dt.Rows.Count > 0)
		{
			txt_fee_notice_message.Text = dt.Rows[0]["FeeNoticeMessage"].ToString();
		}
		else
		{
			txt_fee_notice_message.Text = "";
		}
	}

	/// <summary>
	/// Shows the balance panel, the random-picker panel or neither, depending on the include
	/// option. Every option except Random clears the hand-picked student list. Random keeps the
	/// list so its picks survive the toggle. An unknown value changes nothing.
	/// </summary>
	protected void ManageInclude()
	{
		String include = rbl_include.SelectedValue;
		
		switch (include)
		{
			case "B":  //Balance
				{
					ph_balance.Visible = true;
					// Balance mode starts both balance thresholds at -10.00.
					this.txt_balance.Text = "-10.00";
					this.txt_balance_reduced.Text = "-10.00";
					this.ph_random.Visible = false;
					lbox_student_sub.Items.Clear();
					break;
				}
			case "A": //All
			case "NZ":  //NonZero
			case "N": //Negative
				{
					ph_balance.Visible = false;
					ph_random.Visible = false;
					lbox_student_sub.Items.Clear();
					break;
				}

			case "R": //Random
				{
					ph_balance.Visible = false;
					ph_random.Visible = true;
					break;
				}

			default:
				break;
		}
	}

	/// <summary>
	/// Restores every search option to its default, including Balance mode through ManageInclude.
	/// It also disables the reply-to box and greys it out.
	/// </summary>
	protected void ResetSearch()
	{
		rbl_select.SelectedValue = "SF";
		rbl_include.SelectedValue = "B";
		ManageInclude();

		rbl_sort.SelectedValue = "N";
		rbl_form_height.SelectedValue = "1";
		cb_email.Checked = false;
		cb_inactive_students.Checked = false;
		ph_email_message.Visible = false;

		txt_reply_to.Enabled = false;
		txt_reply_to.BackColor = System.Drawing.Color.LightGray;

		ddl_building.SelectedIndex = 0;
	}

	protected void btn_ok_Click(System.Object sender, System.EventArgs e)
	{
		// When emailing is on, the reply-to address is saved on every submit, whether or not the
		// message itself gets stored.
		if (cb_email.Checked)
		{
			//global preferencs - on every SUBMIT
			Common.SavePreference("FeeInvoices_ReplyTo", txt_reply_to.Text);

			String message = rad_editor_email_body.Content;

			if (rbl_select.SelectedValue != "R")  //Check if it is not random since random can print any grade below K-12 and Adult, which currently are not condisdered "email acceptable" grades
			{
				// Messages over 5,000,000 UTF-8 bytes are not stored and trigger an alert.
				// Printing below still runs either way.
				if (Encoding.UTF8.GetByteCount(message) > 5000000)
				{
					ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
				}
				else
				{
					Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (Int16)Email_reports_preferences.Email_Report_IDs.Print_Fee_Invoice, message);
				}
			}
		}

		fee_invoices_print print = new fee_invoices_print();
		// The print routine gets the master page's main placeholder, which holds this page's
		// controls and their current settings.
		print.Do_fee_invoices_print((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));

		return;
	}

	protected void btn_save_message_Click(System.Object sender, System.EventArgs e)
	{
		String fee_notice_message = txt_fee_notice_message.Text;
		fee_notice_message = Common_thread_safe.StringCleaner(fee_notice_message);

		String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TableName.SysInfo_FeeNoticeMsg);
		// The UPDATE has no WHERE clause, so it sets the message on every row of the notice table.
		String insert_query = "UPDATE " + tablename + " SET FeeNoticeMessage = '" + fee_notice_message + "';";

		DataAccess.RunNonQueryTransaction(insert_query);

		ManageInclude();

		update_panel_main.Update();
	}

	protected void LoadGrades()
	{
		DataTable dt = new DataTable();

		if (Lic_Specs.LoggedIntoDistrict())
		{
			dt = Student.LoadGradesAllDistrict(false);
		}
		else
		{
			dt = Student.LoadGradesAllBuilding(false);
		}

		ddl_grade_from.DataTextField = "Grade";
		ddl_grade_from.DataValueField = "GradeNumber";
		ddl_grade_from.DataSource = dt;
		ddl_grade_from.DataBind();
		ddl_grade_from.SelectedIndex = 0;

		ddl_grade_to.DataTextField = "Grade";
		ddl_grade_to.DataValueField = "GradeNumber";
		ddl_grade_to.DataSource = dt;
		ddl_grade_to.DataBind();
		// "From" starts at the first grade and "to" at the last, so the initial range covers every
		// grade returned.
		ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

		update_panel_main.Update();
	}

	protected void rbl_include_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		ManageInclude();
	}

	protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		// Changing the selection mode resets the options much as ResetSearch does. It leaves
		// rbl_select as chosen and does not change the reply-to box's back colour.
		rbl_include.SelectedValue = "B";
		ManageInclude();

		rbl_sort.SelectedValue = "N";
		rbl_form_height.SelectedValue = "1";
		cb_email.Checked = false;
		cb_inactive_students.Checked = false;
		ph_email_message.Visible = false;

		txt_reply_to.Enabled = false;

		ddl_building.SelectedIndex = 0;

		update_panel_main.Update();
	}

	/// <summary>
	/// Builds a student search query as a UNION of two selects with the same filters. The first
	/// keeps exact matches on the name string or StudentID. The second keeps matches that contain
	/// the text anywhere and carries the ORDER BY and the given limit. UNION drops rows found by
	/// both halves, so an exact hit appears only once.
	/// </summary>
	protected DataTable LoadStudents(String limit, String expression)
	{
		bool exclude_adults = true;
		bool exclude_inactive_members = true;
		bool include_inactive_students = cb_inactive_students.Checked;

		expression = Common_thread_safe.StringCleaner(expression);

		// The name string used for matching ends in "*", the same marker FullName puts on
		// non-member students.
		String expressionstart = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + expression + "%' OR s.StudentID LIKE '%" + expression + "%') ";
		String expressionexact = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + expression + "' OR s.StudentID LIKE '" + expression + "') ";

		String tn = SqlTableDefinitions.GetAYearTablename(TableName.Students);
		String kg = TableName.static_kindergartengroups;

		String grade_from = ddl_grade_from.SelectedValue;
		String grade_to = ddl_grade_to.SelectedValue;
		String RangeGrade = "";
		
		if (grade_from.Contains("K") && grade_to.Contains("K"))  //From K to K
		{
			String groupfrom = grade_from.Substring(1, 1);
			String groupto = grade_to.Substring(1, 1);

			// Group 0 ranks last, so K2 to K0 means group 0 plus groups 2 to 6, all at grade 0.
			if (groupfrom != "0" && groupto == "0") // From 1 K to 7 K
			{
				RangeGrade = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + groupfrom + " AND 6) AND s.Grade = 0 ";
			}
			else // From 0 K to 0K, or from 1 k to 6 K
			{
				// Covers equal or ascending groups, for example K1 to K4 giving KindergartenGroup
				// BETWEEN 1 AND 4.
				RangeGrade = "AND s.KindergartenGroup BETWEEN " + groupfrom + " AND " + groupto + " AND s.Grade = 0 ";
			}
		}
		else if (grade_from.Contains("K") && !grade_to.Contains("K")) // From K to numerical
		{
			String groupfrom = grade_from.Substring(1, 1);

			if (groupfrom != "0") // From 1 K to 12
			{
				// K3 to 5 selects grade-0 students in groups 3 to 6 or group 0, plus grades 1 to
				// 5.
				RangeGrade = "AND (((s.KindergartenGroup BETWEEN " + groupfrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
			}
			else // From 0 K to 12
			{
				// K0 to 12 selects grade-0 students in group 0, plus grades 1 to 12.
				RangeGrade = "AND ((s.KindergartenGroup = " + groupfrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
			}
		}
		else // From numerical to numerala
		{
			RangeGrade = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
		}

		String MemStat = "";
		// Non-members are left out unless the inactive-students box is ticked.
		if (exclude_inactive_members && !include_inactive_students)
		{
			MemStat = "AND s.IsMember = 1 ";
		}

		String query;

		// DisplayGrade shows "Adult" for grade 98 and the kindergarten group's description for
		// grade 0; otherwise it shows the grade number.
		query = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tn + " s JOIN " + kg + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' ";
		
		if (exclude_adults)
		{
			query += "AND s.Grade <> 98 ";
		}

		// Building "000" stands for the whole district, so no building filter is added.
		if (ddl_building.SelectedValue != "000")  //District is "000" and selected building filter is ignored
		{
			query += "AND s.DbBuildingNumber = " + ddl_building.SelectedValue + " ";
		}

		query += RangeGrade + MemStat + expressionexact;

		query += "UNION (SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tn + " s JOIN " + kg + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' ";

		if (exclude_adults)
		{
			query += "AND s.Grade <> 98 ";
		}

		if (ddl_building.SelectedValue != "000")  //District is "000" and selected building filter is ignored
		{
			query += "AND s.DbBuildingNumber = " + ddl_building.SelectedValue + " ";
		}

		query += RangeGrade + MemStat + expressionstart;

		// The parentheses keep the ORDER BY and LIMIT inside the second select only. Quotes are
		// stripped from last names before sorting.
		query += "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ");";

		return DataAccess.RunSqlQuerywithDataTable(query);
	}

	protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		string limit;
		DataTable students;
		// The contains-match half of the search returns at most 150 students for each request.
		Int16 limit_constant = 150;

		limit = "LIMIT " + limit_constant.ToString();

		students = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));

		wc_students.DataTextField = "FullName";
		wc_students.DataValueField = "StudentID";
		wc_students.DataSource = students;
		wc_students.DataBind();
	}

	protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
	{
		string selectedValue = wc_students.SelectedValue;

		// An empty selected value means nothing was picked, so nothing is added. Either way, the
		// search box is cleared and refocused for the next pick.
		if (selectedValue != "")
		{
			ListItem item = new ListItem();
			item.Value = selectedValue;
			item.Text = wc_students.Text;
			lbox_student_sub.Items.Add(item);
			lbox_student_sub.DataBind();
		}

		wc_students.Text = "";
		wc_students.Focus();
	}

	protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
	{
		ListItem item = new ListItem();
		item.Value = lbox_student_sub.SelectedItem.Value;
		item.Text = lbox_student_sub.SelectedItem.Text;
		// The new ListItem matches the clicked entry by value and text, so clicking a student
		// removes it from the list.
		lbox_student_sub.Items.Remove(item);
	}

	protected void cb_email_CheckedChanged(object sender, EventArgs e)
	{
		if (cb_email.Checked)
		{
			txt_reply_to.CssClass = "textbox";
			txt_reply_to.Enabled = true;
			
			ph_email_message.Visible = true;
			// Turning email on loads the stored fee-invoice message for the current building into
			// the editor.
			rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (Int16)Email_reports_preferences.Email_Report_IDs.Print_Fee_Invoice);
			up_Email.Update();
		}
		else
		{
			txt_reply_to.CssClass = "textbox_readonly";
			txt_reply_to.Enabled = false;
			
			ph_email_message.Visible = false;
			up_Email.Update();
		}
	}
}
