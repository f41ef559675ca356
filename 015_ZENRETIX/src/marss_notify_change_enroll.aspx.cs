/*
 * Shows a notification page for a student changing MARSS enrollment between districts: it pulls
 * MARSS coordinator contacts and district mailing addresses from two JSON feeds, lets the user
 * pick a student, a prior district and a transfer district, and fills read-only labels with the
 * student's record and filtered test scores. The two feeds are kept in Session; the chosen
 * student's StuRefNum is kept in ViewState. Page_Load must run the fetches before any dropdown
 * change event, because those handlers read the Session copies. LoadDays must also run before
 * LoadStudentData, since the start-date display reads the day list box.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using GalmeNia;
using PrireTia;
using TelmeLio;

using ZENRETIXLicenseFile;
using NorleTro;

using RestSharp;
using Newtonsoft.Json;

public partial class marss_notify_change_enroll : System.Web.UI.Page
{
	// Update Panel 1 -- click arrow to expand code.
	protected System.Web.UI.WebControls.Panel pnl_indistrict;
	protected System.Web.UI.WebControls.Label lbl_indistrict;
	protected System.Web.UI.WebControls.Panel pnl_notindistrict;
	// MAIN CONTENT STARTS HERE
	protected System.Web.UI.UpdatePanel update_panel_student_list;
	protected System.Web.UI.WebControls.Label lbl_find;
	protected Telerik.Web.UI.RadComboBox wc_students;
	protected System.Web.UI.WebControls.Label lbl_student_name_top;
	protected System.Web.UI.WebControls.Label Label2;
	protected System.Web.UI.WebControls.Panel pnl_prior_district_info;
	protected System.Web.UI.WebControls.Label lbl_district_numb;
	protected System.Web.UI.WebControls.Label lbl_district_name;
	protected System.Web.UI.WebControls.Label lbl_district_type;
	protected System.Web.UI.WebControls.DropDownList ddl_prior_district;
	protected System.Web.UI.WebControls.TextBox txt_prior_district_name;
	protected System.Web.UI.WebControls.TextBox txt_prior_district_type;
	protected System.Web.UI.WebControls.Label lbl_marss_contact_person;
	protected System.Web.UI.WebControls.Label lbl_telephone_number;
	protected System.Web.UI.WebControls.Label lbl_fax_number;
	protected System.Web.UI.WebControls.TextBox txt_prior_marss_contact_person;
	protected System.Web.UI.WebControls.TextBox txt_prior_telephone_number;
	protected System.Web.UI.WebControls.TextBox txt_prior_fax_number;
	protected System.Web.UI.WebControls.Label lbl_email;
	protected System.Web.UI.WebControls.TextBox txt_prior_email;
	protected System.Web.UI.WebControls.Label Label3;
	protected System.Web.UI.WebControls.Panel pnl_transfer_district_info;
	protected System.Web.UI.WebControls.Label Label4;
	protected System.Web.UI.WebControls.Label Label5;
	protected System.Web.UI.WebControls.Label Label6;
	protected System.Web.UI.WebControls.DropDownList ddl_transfer_district;
	protected System.Web.UI.WebControls.TextBox txt_transfer_district_name;
	protected System.Web.UI.WebControls.TextBox txt_transfer_district_type;
	protected System.Web.UI.WebControls.Label Label7;
	protected System.Web.UI.WebControls.Label Label8;
	protected System.Web.UI.WebControls.Label Label9;
	protected System.Web.UI.WebControls.TextBox txt_transfer_marss_contact_person;
	protected System.Web.UI.WebControls.TextBox txt_transfer_telephone_number;
	protected System.Web.UI.WebControls.TextBox txt_transfer_fax_number;
	protected System.Web.UI.WebControls.Label Label19;
	protected System.Web.UI.WebControls.Label Label20;
	protected System.Web.UI.WebControls.Label Label23;
	protected System.Web.UI.WebControls.Label Label25;
	protected System.Web.UI.WebControls.TextBox txt_transfer_address;
	protected System.Web.UI.WebControls.TextBox txt_transfer_city;
	protected System.Web.UI.WebControls.TextBox txt_transfer_state;
	protected System.Web.UI.WebControls.TextBox txt_transfer_zip;
	protected System.Web.UI.WebControls.Label Label10;
	protected System.Web.UI.WebControls.TextBox txt_transfer_email;
	protected System.Web.UI.WebControls.Button btn_print;
	protected System.Web.UI.WebControls.Label lbl_error;
	protected System.Web.UI.WebControls.ListBox lbox_days;
	/// <summary>
	/// Shown by LoadStudentInfo when the student's IsIncludeInStateReporting value is the string
	/// "False".
	/// </summary>
	private const string error_student = "To include this student in MARSS reporting please check the State Report checkbox on the student's general data screen.";
	private const string error_dist_num = "District number must be a valid number.";
	// PROGRESS UPDATE PANEL
	protected progress ucProgress;
	// STUDENT UPDATE PANEL.
	protected System.Web.UI.WebControls.Panel pnl_student;
	protected System.Web.UI.UpdatePanel update_panel_student;
	protected System.Web.UI.WebControls.Label Label11;
	protected System.Web.UI.WebControls.Label Label12;
	protected System.Web.UI.WebControls.Label Label13;
	protected System.Web.UI.WebControls.Label Label14;
	protected System.Web.UI.WebControls.Label Label15;
	protected System.Web.UI.WebControls.Label Label16;
	protected System.Web.UI.WebControls.CheckBox cb_mail;
	protected System.Web.UI.WebControls.CheckBox cb_fax;
	protected System.Web.UI.WebControls.CheckBox cb_other;
	protected System.Web.UI.WebControls.Label Label17;
	protected System.Web.UI.WebControls.Label Label18;
	protected System.Web.UI.WebControls.Label lbl_prior_fax;
	protected System.Web.UI.WebControls.Label lbl_prior_contact1;
	protected System.Web.UI.WebControls.Label lbl_marss_contact_prior;
	protected System.Web.UI.WebControls.Label Label21;
	protected System.Web.UI.WebControls.Label lbl_district_name_prior;
	protected System.Web.UI.WebControls.CheckBox CheckBox1;
	protected System.Web.UI.WebControls.CheckBox CheckBox2;
	protected System.Web.UI.WebControls.Label Label22;
	protected System.Web.UI.WebControls.Label lbl_district_number_p;
	protected System.Web.UI.WebControls.Label Label24;
	protected System.Web.UI.WebControls.Label lbl_district_type_p;
	protected System.Web.UI.WebControls.Label Label26;
	protected System.Web.UI.WebControls.Label lbl_telephone_number_p;
	protected System.Web.UI.WebControls.Label Label28;
	protected System.Web.UI.WebControls.Label lbl_fax_number_p;
	protected System.Web.UI.WebControls.Label Label30;
	protected System.Web.UI.WebControls.Label Label31;
	protected System.Web.UI.WebControls.Label Label32;
	protected System.Web.UI.WebControls.Label lbl_marss_contact_transfer;
	protected System.Web.UI.WebControls.Label Label34;
	protected System.Web.UI.WebControls.Label lbl_district_name_transfer;
	protected System.Web.UI.WebControls.CheckBox CheckBox3;
	protected System.Web.UI.WebControls.CheckBox CheckBox4;
	protected System.Web.UI.WebControls.Label Label36;
	protected System.Web.UI.WebControls.Label lbl_district_number_f;
	protected System.Web.UI.WebControls.Label Label38;
	protected System.Web.UI.WebControls.Label lbl_district_type_f;
	protected System.Web.UI.WebControls.Label Label40;
	protected System.Web.UI.WebControls.Label lbl_telephone_number_f;
	protected System.Web.UI.WebControls.Label Label42;
	protected System.Web.UI.WebControls.Label lbl_fax_number_f;
	protected System.Web.UI.WebControls.Label Label44;
	protected System.Web.UI.WebControls.Label lbl_transfer_address;
	protected System.Web.UI.WebControls.Label Label46;
	protected System.Web.UI.WebControls.Label lbl_transfer_city;
	protected System.Web.UI.WebControls.Label Label48;
	protected System.Web.UI.WebControls.Label lbl_transfer_state;
	protected System.Web.UI.WebControls.Label Label50;
	protected System.Web.UI.WebControls.Label lbl_transfer_zip;
	protected System.Web.UI.WebControls.Label Label52;
	protected System.Web.UI.WebControls.Label Label53;
	protected System.Web.UI.WebControls.Label Label54;
	protected System.Web.UI.WebControls.Label Label56;
	protected System.Web.UI.WebControls.Label Label58;
	protected System.Web.UI.WebControls.Label Label60;
	protected System.Web.UI.WebControls.Label Label62;
	protected System.Web.UI.WebControls.Label Label64;
	protected System.Web.UI.WebControls.Label Label66;
	protected System.Web.UI.WebControls.Label Label55;
	protected System.Web.UI.WebControls.Label lbl_student_name;
	protected System.Web.UI.WebControls.Label lbl_state_id;
	protected System.Web.UI.WebControls.Label lbl_birth_date;
	protected System.Web.UI.WebControls.Label lbl_grade;
	protected System.Web.UI.WebControls.Label lbl_state_aid_code;
	protected System.Web.UI.WebControls.Label lbl_status_start_date;
	protected System.Web.UI.WebControls.Label lbl_grad_year;
	protected System.Web.UI.WebControls.Label Label57;
	protected System.Web.UI.WebControls.Label Label59;
	protected System.Web.UI.WebControls.GridView gv_student;
	protected System.Web.UI.WebControls.Label Label61;

	// Holds StuRefNum
	public string pStuRefNum
	{
		get
		{
			// ViewState keeps the value across postbacks of this page only; an unset value reads
			// as an empty string, not null.
			string str = (string)ViewState["StuRefNum"];
			if (str != null)
				return str;
			else
				return String.Empty;
		}
		set { ViewState["StuRefNum"] = value; }
	}

	/// <summary>
	/// MARSS CONTACT-INFO ACQUISITION CROSS-MODULE PROPERTIES
	/// </summary>
	public class MarssContact
	{
		/// <summary>
		/// Each contact's Number is also the list item value in both district dropdowns, and the
		/// handlers find a contact by exact string match on it.
		/// </summary>
		public string Number;
		public string Organization;
		public string Name;
		public string Email;
		public string Phone;
	}

	/// <summary>
	/// The contacts feed is deserialized into this wrapper, so the JSON is expected to hold an
	/// object with a marssContacts array.
	/// </summary>
	public class AllMarssContacts
	{
		public MarssContact[] marssContacts;
	}

	/// <summary>
	/// Stored in Session rather than ViewState, so the fetched list survives postbacks without
	/// being sent to the browser; it is null until Page_Load fetches it.
	/// </summary>
	public AllMarssContacts pMarssContacts
	{
		get
		{
			AllMarssContacts pVect = (AllMarssContacts)Session["pMarssContacts"];
			if (pVect != null)
				return pVect;
			else
				return null;
		}
		set { Session["pMarssContacts"] = value; }
	}

	public class MarssDistrict
	{
		public string Number;
		public string Organization;
		/// <summary>
		/// The district feed uses key names containing spaces, so these attributes map those keys
		/// onto the address fields.
		/// </summary>
		[JsonProperty(PropertyName = "Mailing Line 1")]
		public string Address;
		[JsonProperty(PropertyName = "Mailing Line 2")]
		public string Address2;
		[JsonProperty(PropertyName = "Mailing City")]
		public string City;
		[JsonProperty(PropertyName = "Mailing State")]
		public string State;
		[JsonProperty(PropertyName = "Mailing Zip")]
		public string Zip;
	}

	public class AllMarssDistricts
	{
		public MarssDistrict[] marssDistricts;
	}

	/// <summary>
	/// Same Session pattern as pMarssContacts; Load_Transfer_District reads it on postback and
	/// expects it to be non-null.
	/// </summary>
	public AllMarssDistricts pMarssDistricts
	{
		get
		{
			AllMarssDistricts pVect = (AllMarssDistricts)Session["pMarssDistricts"];
			if (pVect != null)
				return pVect;
			else
				return null;
		}
		set { Session["pMarssDistricts"] = value; }
	}

	/// <summary>
	/// PAGE LOAD 
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// All loading happens on the first request only; postbacks rely on ViewState, Session and
		// the change handlers.
		if (!Page.IsPostBack)
		{
			// When the user is logged into a district, only the panels are switched and the method
			// returns before any data is loaded.
			if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
			}

			CurrentUserSettings.GetCurrentUserPriv(7);

			// load stuff here.
			LoadDays();

			// grab all students
			pStuRefNum = LoadStudents();

			// retrieve MARSS district contacts from Web and populate dropdown
			FetchMarssContactsFromWeb();
			// Both feeds are fetched on every first load, replacing any copies already in Session.
			FetchMarssDistrictsFromWeb();
			// A failed fetch or an unparseable response leaves a null in Session; the alert is
			// shown and the dropdowns and student data are not loaded.
			if (pMarssContacts == null || pMarssDistricts == null)
			{
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ErrorRequesting", "<script language='javascript'>alert('An error occurred loading MARSS District Coordinators.  Please retry later.'); </script>", false);
				return;
			}
			// Index 0 is the blank item that LoadMARSSContacts inserts, so both dropdowns start
			// with no district chosen.
			LoadMARSSContacts();
			ddl_prior_district.SelectedIndex = 0;
			ddl_transfer_district.SelectedIndex = 0;

			// pStuRefNum is the first student from LoadStudents, or "0" when there are none.
			LoadStudentData(pStuRefNum, true, false);
			LoadBasicTests();

			// put cursor on student search box
			wc_students.Focus();


		}

	} // page load.

	/// <summary>
	/// LoadDays
	/// </summary>
	protected void LoadDays()
	{
		// The list box holds DayName as text and DayNumber as value; LoadStudentInfo matches
		// status start dates against the values.
		DataTable dt_days = new DataTable();

		// get all days in the *current* school year.
		dt_days = PrireTia.Common.LoadDays();

		lbox_days.DataTextField = "DayName";
		lbox_days.DataValueField = "DayNumber";
		lbox_days.DataSource = dt_days;
		lbox_days.DataBind();
	}

	/// <summary>
	/// MARSS CONTACT-INFO ACQUISITION
	/// </summary>
	protected void LoadMARSSContacts()
	{

		// Clearing first keeps repeated calls from duplicating items; the blank item with value
		// "0" is then inserted at index 0.
		ddl_prior_district.Items.Clear();
		ddl_transfer_district.Items.Clear();
		// insert blank field
		ddl_prior_district.Items.Insert(0, new ListItem("", "0"));
		ddl_transfer_district.Items.Insert(0, new ListItem("", "0"));

		// fill district dropdowns
		if (pMarssContacts != null)
		{
			AllMarssContacts threshold = pMarssContacts;

			// Sorts by Organization with string.CompareTo, which is culture-sensitive; a contact
			// with a null Organization would throw here.
			Array.Sort(threshold.marssContacts, delegate (MarssContact x, MarssContact y) {
				return x.Organization.CompareTo(y.Organization);
			});

			foreach (MarssContact marsscontact in threshold.marssContacts)
			{
				ddl_prior_district.Items.Add(new ListItem(marsscontact.Number + " - " + marsscontact.Organization, marsscontact.Number));
				ddl_transfer_district.Items.Add(new ListItem(marsscontact.Number + " - " + marsscontact.Organization, marsscontact.Number));
			}
		}
	}

	/// <summary>
	/// Fills the prior-district boxes and the printable labels from the chosen contact, then
	/// reloads the student so the labels reflect the new choice.
	/// </summary>
	protected void Load_Prior_District(Object sender, EventArgs e)
	{
		String prior_district_number = ddl_prior_district.SelectedValue;

		// Exact match on Number; the blank item "0" matches no contact, so the fields keep their
		// previous values.
		MarssContact dTo = Array.Find(pMarssContacts.marssContacts,
			delegate (MarssContact c) { return c.Number == prior_district_number; });

		if (dTo != null)
		{
			txt_prior_district_name.Text = dTo.Organization;
			txt_prior_district_name.Enabled = true;
			// District type is the two characters at index 5 and 6 of the contact number, so a
			// number shorter than seven characters throws here.
			txt_prior_district_type.Text = dTo.Number.Substring(5, 2);
			txt_prior_district_type.Enabled = true;
			txt_prior_marss_contact_person.Text = dTo.Name;
			txt_prior_marss_contact_person.Enabled = true;
			txt_prior_telephone_number.Text = dTo.Phone;
			txt_prior_telephone_number.Enabled = true;
			// Contacts carry no fax field, so the fax box is always cleared and its label becomes
			// empty.
			txt_prior_fax_number.Text = "";
			txt_prior_fax_number.Enabled = true;
			txt_prior_email.Text = dTo.Email;
			txt_prior_email.Enabled = true;

			lbl_district_type_p.Text = txt_prior_district_type.Text;
			lbl_telephone_number_p.Text = txt_prior_telephone_number.Text;
			lbl_fax_number_p.Text = txt_prior_fax_number.Text;

			lbl_district_name_prior.Text = txt_prior_district_name.Text;
			lbl_marss_contact_prior.Text = txt_prior_marss_contact_person.Text;
			// The first four characters of the selected number are shown as the district number.
			lbl_district_number_p.Text = prior_district_number.Substring(0, 4);
		}

		// Reloading overwrites the state aid code and start date, so the blanking below must come
		// after this call.
		LoadStudentData(pStuRefNum, true, false);
		// Example: if the licensed district number is 12 and the selection begins "0012", My_atol
		// gives 12, the two match, and the state aid code and start date are cleared. The blank
		// item "0" is shorter than four characters and skips the check.
		if (prior_district_number.Length >= 4 &&
			Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_DistNum) == My_atol(prior_district_number.Substring(0, 4)))
		{
			lbl_state_aid_code.Text = "";
			lbl_status_start_date.Text = "";
		}
		LoadBasicTests();
		update_panel_student.Update();
	}
	/// <summary>
	/// Unlike the prior-district handler, this one needs a match in both feeds; if either lookup
	/// fails nothing is filled, but the panel is still refreshed.
	/// </summary>
	protected void Load_Transfer_District(Object sender, EventArgs e)
	{
		String transfer_district_number = ddl_transfer_district.SelectedValue;

		MarssContact dTo = Array.Find(pMarssContacts.marssContacts,
			delegate (MarssContact c) { return c.Number == transfer_district_number; });

		MarssDistrict dFrom = Array.Find(pMarssDistricts.marssDistricts,
			delegate (MarssDistrict c) { return c.Number == transfer_district_number; });

		if (dTo != null && dFrom != null)
		{
			txt_transfer_district_name.Text = dTo.Organization;
			txt_transfer_district_name.Enabled = true;
			// Same layout as the prior district: type from index 5, length 2; district number from
			// the first four characters.
			txt_transfer_district_type.Text = dTo.Number.Substring(5, 2);
			txt_transfer_district_type.Enabled = true;
			txt_transfer_marss_contact_person.Text = dTo.Name;
			txt_transfer_marss_contact_person.Enabled = true;
			txt_transfer_telephone_number.Text = dTo.Phone;
			txt_transfer_telephone_number.Enabled = true;
			txt_transfer_fax_number.Text = "";
			txt_transfer_fax_number.Enabled = true;
			txt_transfer_email.Text = dTo.Email;
			txt_transfer_email.Enabled = true;

			lbl_district_type_f.Text = txt_transfer_district_type.Text;
			lbl_telephone_number_f.Text = txt_transfer_telephone_number.Text;
			lbl_fax_number_f.Text = txt_transfer_fax_number.Text;

			lbl_district_name_transfer.Text = txt_transfer_district_name.Text;
			lbl_marss_contact_transfer.Text = txt_transfer_marss_contact_person.Text;
			lbl_district_number_f.Text = transfer_district_number.Substring(0, 4);

			txt_transfer_address.Text = dFrom.Address;
			txt_transfer_city.Text = dFrom.City;
			txt_transfer_state.Text = dFrom.State;
			txt_transfer_zip.Text = dFrom.Zip;
			lbl_transfer_address.Text = dFrom.Address;
			lbl_transfer_city.Text = dFrom.City;
			lbl_transfer_state.Text = dFrom.State;
			lbl_transfer_zip.Text = dFrom.Zip;
		}
		update_panel_student.Update();
	}



	/// <summary>
	/// wc_students_OnItemsRequested()  --- all events related
	/// to finding students in RadComboBox start with wc_student
	/// </summary>
	protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
	{
		// Builds the text "LIMIT 150", which is passed through as the limit argument, so each
		// search returns at most 150 matches.
		String temp = "LIMIT ";
		short search_count = 150; // result set could be up to 150
		String totallimit = temp + search_count.ToString();
		// The typed text is passed through StringCleaner before it reaches the name search.
		DataTable dt_this = LoadStudents(totallimit, Common_thread_safe.StringCleaner(e.Text), "All");
		wc_students.DataTextField = "FullName";
		wc_students.DataValueField = "StudentID";
		wc_students.DataSource = dt_this;
		wc_students.DataBind();

	}

	/// <summary>
	/// Fires when a student is picked in the search box; an empty SelectedValue only clears the
	/// box.
	/// </summary>
	protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
	{


		String student_ID = wc_students.SelectedValue;

		if (student_ID != "")
		{
			Session["studentID"] = student_ID;
			wc_students.Focus();
			// find out yearly table for StuRefNum
			string yearlyStudentTable = NorleTro.SqlTableDefinitions.GetAYearTablename("Students");
			// The combo value is a StudentID, but the rest of the page keys on StuRefNum, so it is
			// looked up in the current year's student table.
			DataTable dt_this = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + yearlyStudentTable + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_ID) + "';");
			// Assumes the StudentID exists in this year's table; with no row, Rows[0] throws.
			pStuRefNum = dt_this.Rows[0]["StuRefNum"].ToString();
			LoadStudentData(pStuRefNum, true, false);
			LoadBasicTests();
		}

		// The search text is cleared on every selection, so the box is empty for the next search.
		wc_students.Text = "";
		wc_students.Focus();
	}

	/// <summary>
	/// grade is "All", "Adults" or a grade code; "Adults" is rewritten to "98" before the grade
	/// lookup.
	/// </summary>
	protected DataTable LoadStudents(String limit, String expression, String grade)
	{
		DataTable dt_this = new DataTable();

		// For "All", the name search is limited to in-session students in the district or
		// building; if nothing matches, the fallback loads grade "98" names with neither the limit
		// nor the search text applied.
		if (grade == "All")
		{
			Boolean restrict_to_in_session = true;
			if (Lic_Specs.LoggedIntoDistrict())
			{
				dt_this = Student.LoadStudentNamesDistrict(restrict_to_in_session, limit, expression, true, true);
			}
			else
			{
				dt_this = Student.LoadStudentNamesBuilding(restrict_to_in_session, limit, expression, true, true);
			}

			// search for non-inSession students
			if (dt_this.Rows.Count == 0)
				dt_this = Student.LoadStudentNamesByGrade("98", false);
		}
		else
		{
			if (grade == "Adults")
				grade = "98";

			dt_this = Student.LoadStudentNamesByGrade(grade, limit, expression, false);
		}


		return dt_this;
	}

	/// <summary>
	/// Picks the default student for the first load: the first row of the in-session list, or "0"
	/// when the list is empty.
	/// </summary>
	protected String LoadStudents()
	{
		DataTable dt_this = new DataTable();
		Boolean restrict_to_in_session = true;
		if (Lic_Specs.LoggedIntoDistrict())
		{
			dt_this = Student.LoadStudentNamesDistrict(restrict_to_in_session, true, true);
		}
		else
		{
			dt_this = Student.LoadStudentNamesBuilding(restrict_to_in_session, true, true);
		}
		if (dt_this.Rows.Count > 0)
		{
			return dt_this.Rows[0]["StuRefNum"].ToString();
		}
		else
			return "0";
	}

	/// <summary>
	/// Joins this year's student row to its contact row and any MARSS rows. The contact table is an
	/// inner join, so a student with no row there yields an empty table. LoadStudentInfo then
	/// throws on Rows[0].
	/// </summary>
	protected void LoadStudentData(string StuRefNum, Boolean init_now, Boolean addrow)
	{

		string temp_colname = "StuRefNum";
		// Year tables are resolved by name at call time, so the query reads whichever year
		// GetAYearTablename returns.
		string yearlyStudentTable = NorleTro.SqlTableDefinitions.GetAYearTablename("Students");
		string yearlyMarssTable = NorleTro.SqlTableDefinitions.GetAYearTablename("Marss");
		string personContactTable = "StuContactRefOther";
		// ----
		DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable("SELECT " +
			"s." + temp_colname + ", " +
			"s.BuildingNumber, " +
			"s.LastName," +
			"s.FirstName," +
			"s.MiddleName," +
			"Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate," +
			"s.GradStandardYear," +
			"s.Grade AS StuGrade, " +
			"m.Grade, " +
			"scro.MarssAlternateID, " +
			"s.ResidentDistrict, " +
			"s.AttendingDistrict, " +
			"s.IsIncludeInStateReporting, " +
			"s.GeneralStateID, " +
			"m.StatusStartDate, " +
			"m.StatusEndDate, " +
			"m.DistrictType, " +
			"m.StateAidCategory " +
			"FROM " + yearlyStudentTable + " s " +
			"JOIN " + personContactTable + " scro " +
			"ON s." + temp_colname + " = scro." + temp_colname + " " +
			"LEFT JOIN " + yearlyMarssTable + " m " +
			"ON s." + temp_colname + " = m." + temp_colname + " " +
			"WHERE s." + temp_colname + " = " + StuRefNum + " ORDER BY SequenceID DESC;");

		LoadStudentInfo(dt_stu);

		// reset text box for find this student on the student page.
		wc_students.Text = "";


		// always update student panel  
		update_panel_student.Update();
	}
	/// <summary>
	/// Loads this student's test scores from pStuRefNum, not from a parameter, so pStuRefNum must
	/// be set before the call.
	/// </summary>
	protected void LoadBasicTests()
	{
		// Person-Data
		string yearlyStudentTable = NorleTro.SqlTableDefinitions.GetAYearTablename("Students");
		string personContactTable = "StuContactRefOther";
		//State Reporting-Data
		string yearlyMarssTable = NorleTro.SqlTableDefinitions.GetAYearTablename("Marss");
		// Test-Data
		string resultTypeTable = "static_standards_resulttypes";
		string testscoreTable = "TestScores";
		string testcodeTable = "Static_TestCodes";

		// BasicResult in the query takes Proficiency when present and falls back to Result.
		string stu_num = pStuRefNum;
		// Assemble query
		DataTable dt_this = DataAccess.RunSqlQuerywithDataTable(
				"SELECT " +
				"ts.AutoSequenceID, " +
				"ts.StuRefNum, " +
				"r.ResultType, " +
				"r.ResultTypeDescription, " +
				"r.ResultNumber AS ResultNumb, " +
				"tc.SubjectArea AS SubjectArea, " +
				"ts.TestID, " +
				"CASE WHEN ts.Proficiency IS NULL THEN ts.Result ELSE ts.Proficiency END AS BasicResult, " +
				"Date_Format(ts.Date, '%m/%d/%Y') AS TestDate, " +
				"ts.Score AS TestScore, " +
				"tc.TestName, " +
				"tc.RecordType, " +
				"ts.TestScoresComment AS Comment, " +
				"ts.Grade AS GradeLevel, " +
				"ts.Proficiency AS ProfLevel, " +
				"s.LastName, " +
				"s.FirstName, " +
				"s.MiddleName, " +
				"s.Grade AS StuGrade, " +
				"scro.MarssAlternateID, " +
				"m.StateAidCategory, " +
				"s.BuildingNumber, " +
				"m.DistrictType " +
				"FROM " + testscoreTable + " ts " +
				"LEFT JOIN " + yearlyStudentTable + " s " +
				"ON s.StuRefNum = ts.StuRefNum " +
				"LEFT JOIN " + personContactTable + " scro " +
				"ON s.StuRefNum = scro.StuRefNum " +
				"LEFT JOIN " + yearlyMarssTable + " m " +
				"ON m.StuRefNum = ts.StuRefNum " +
				"LEFT JOIN " + resultTypeTable + " r " +
				"ON r.ResultNumber = ts.Result " +
				"LEFT JOIN " + testcodeTable + " tc " +
				"ON ts.TestID = tc.TestID " +
				"WHERE ts.StuRefNum = " + stu_num + " " +
				"AND tc.RecordType IN (1,2,3,4) " + // records from state, district and local
				"ORDER BY FIND_IN_SET(SubjectArea,'R,M,W'), TestDate;");

		// Restrict tests by grade level: Math 11 and above, Reading 10 and above, Writing 9 and above.
		// This is new as of 5/25/15.
		for (int i = 0; i < dt_this.Rows.Count; i++)
		{
			// Rows are ordered reading, math, then writing by FIND_IN_SET, then by test date. Each
			// pass only marks rows deleted, so later indices keep their rows until AcceptChanges.
			string grade = dt_this.Rows[i]["GradeLevel"].ToString();
			// A non-numeric grade becomes 0. For example, "K" becomes 0, so a kindergarten math,
			// reading or writing score is always dropped; a grade of "11" keeps all three.
			int num_grade = My_atol(grade);
			string testname = dt_this.Rows[i]["SubjectArea"].ToString();
			switch (testname)
			{
				case "M":
					if (num_grade < 11)
						dt_this.Rows[i].Delete();
					break;
				case "R":
					if (num_grade < 10)
						dt_this.Rows[i].Delete();
					break;
				case "W":
					if (num_grade < 9)
						dt_this.Rows[i].Delete();
					break;
				default:
					break;
			}
		}
		// Commits the deletions before the next pass, because reading a field of a row marked
		// deleted throws.
		dt_this.AcceptChanges();

		//Cut all rows that have an invalid result, proficiency and type
		for (int i = 0; i < dt_this.Rows.Count; i++)
		{
			string profnumb = dt_this.Rows[i]["ProfLevel"].ToString();
			string resultnumb = dt_this.Rows[i]["ResultType"].ToString(); /* This is the important value to check */

			// RecordType 4 rows are kept regardless. Other rows are dropped only when both
			// ProfLevel and ResultType are empty; a DBNull from the left joins prints as "", so an
			// unmatched result type counts as empty.
			if (dt_this.Rows[i]["RecordType"].ToString() != "4")
			{
				if (profnumb == "" || profnumb == null)
				{
					if (resultnumb == "" || resultnumb == null)
					{
						dt_this.Rows[i].Delete();
					}
				}
			}
		}
		// Commits the second pass's deletions so only surviving rows are bound to the grid.
		dt_this.AcceptChanges();

		// bind this student's scores to the column
		gv_student.DataSource = dt_this;
		gv_student.DataBind();
	}

	/// <summary>
	/// Reads only the first row, which holds the highest SequenceID because of the descending sort
	/// in LoadStudentData.
	/// </summary>
	protected void LoadStudentInfo(DataTable dt_stu)
	{
		lbl_error.Visible = false;
		// The error label is reset first, so the warning shows only for the student just loaded.
		if (dt_stu.Rows[0]["IsIncludeInStateReporting"].ToString() == "False")
		{
			lbl_error.Visible = true;
			lbl_error.Text = error_student;
		}

		string StuLastName = dt_stu.Rows[0]["LastName"].ToString();
		string StuFirstName = dt_stu.Rows[0]["FirstName"].ToString();
		string StuMiddleName = dt_stu.Rows[0]["MiddleName"].ToString();
		// The name is always shown as "Last, First, Middle"; an empty middle name leaves a
		// trailing comma and space.
		lbl_student_name_top.Text = StuLastName + ", " + StuFirstName + ", " + StuMiddleName;
		lbl_student_name.Text = StuLastName + ", " + StuFirstName + ", " + StuMiddleName;
		lbl_state_id.Text = dt_stu.Rows[0]["MarssAlternateID"].ToString();
		lbl_birth_date.Text = dt_stu.Rows[0]["BirthDate"].ToString();
		lbl_grade.Text = dt_stu.Rows[0]["StuGrade"].ToString();
		lbl_status_start_date.Text = dt_stu.Rows[0]["StatusStartDate"].ToString();
		lbl_grad_year.Text = dt_stu.Rows[0]["GradStandardYear"].ToString();
		lbl_state_aid_code.Text = dt_stu.Rows[0]["StateAidCategory"].ToString();
		// swap StatusStartDate for DayName if this date's got a day name
		for (int i = 0; i < lbox_days.Items.Count; i++)
		{
			// The status start date is compared with each day's value; only days where
			// DoesDayHaveADate accepts the day text are swapped.
			if (lbl_status_start_date.Text == lbox_days.Items[i].Value.ToString() &&
				Common_thread_safe.DoesDayHaveADate(lbox_days.Items[i].Text))
			{
				// Example: a dash at index 3 gives start 5, so the ten characters after the dash
				// and a space are shown. With no dash, IndexOf returns -1 and the start is 1; a
				// dash at index 10 or later leaves the start at 0.
				int len = lbox_days.Items[i].Text.IndexOf("-");
				int start_index = 0;
				if (len < 10)
				{
					start_index = len + 2; // space + dash, so move over 2 spots
				}
				// Substring(start, 10) throws if fewer than ten characters remain after the start
				// index.
				lbl_status_start_date.Text = lbox_days.Items[i].Text.Substring(start_index, 10);
				break;
			}
		}

		// update this just for good measure.
		update_panel_student_list.Update();
		// Both panels are refreshed so the name at the top and the student details update in the
		// same partial postback.
		update_panel_student.Update();
	}

	/// <summary>
	/// ATOL, updated to use c#'s TryParse
	/// </summary>
	protected int My_atol(String in_str)
	{
		// Any text that does not parse as an int, including null, empty or out-of-range text,
		// returns 0.
		int retval;
		if (!(int.TryParse(in_str, out retval)))
		{ retval = 0; }

		return retval;
	}

	/// <summary>
	///  FETCH MARSS CONTACTS FROM WEB
	/// </summary>
	protected void FetchMarssContactsFromWeb()
	{
		// Use TLS 1.1 / 1.2
		System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
		// Sets the allowed protocols for the whole process, not just this request, before calling
		// the feed.
		RestClient _client = new RestClient("https://portal.example/ZENRETIXMarssContacts/marsscontacts.json");

		RestRequest request = new RestRequest();
		request.AddHeader("Accept", "application/json");

		// The response is not checked for status, so an error body is passed straight to the
		// deserializer.
		var response = _client.Execute(request);
		var content = response.Content;
		// The result, null or not, goes into Session; Page_Load treats a null as a load failure.
		pMarssContacts = JsonConvert.DeserializeObject<AllMarssContacts>(content);
	}

	protected void FetchMarssDistrictsFromWeb()
	{
		// Use TLS 1.1 / 1.2
		System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
		// Same protocol setting and request shape as the contacts fetch; only the feed and the
		// target type differ.
		RestClient _client = new RestClient("https://portal.example/ZENRETIXMarssContacts/marssdistricts.json");

		RestRequest request = new RestRequest();
		request.AddHeader("Accept", "application/json");

		var response = _client.Execute(request);
		var content = response.Content;
		// Load_Transfer_District searches this array on postback, so it must be non-null before
		// any transfer district is chosen.
		pMarssDistricts = JsonConvert.DeserializeObject<AllMarssDistricts>(content);
	}
}
