/*
 * Runs the first load of a student-data user control. Shared state lives in ViewState: privilege
 * levels, the selected student's reference and ID strings, and two working DataTables (contacts
 * and bus info) whose empty schemas come from the two static builders. On every request, Page_Load
 * copies those tables into fields and registers the export button for full postbacks. Only on the
 * first load does it read privileges, gate tabs and fields by privilege level and by the session's
 * spec year, fill dropdowns, wire client-side validation scripts and choose a student. Once a
 * student is chosen, it calls the per-tab loaders in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using SolviVex;
using ObvaDor;
using BririVio;
using Telerik.Web.UI;
using PrireTia;
using NorleTro;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
	#region queries( Database, Load)
	#region properties
	/// <summary>
	/// Reading before any assignment returns a freshly built empty contact table and does not store
	/// it, so every read returns a new table until the setter puts one into ViewState.
	/// </summary>
	private DataTable SessionContactTable
	{
		get
		{
			if (this.ViewState["ContactTable"] == null)
			{
				return CreateContactDataTable();
			}
			return (DataTable)this.ViewState["ContactTable"];
		}
		set { this.ViewState["ContactTable"] = value; }
	}

	/// <summary>
	/// Works like SessionContactTable but for bus information: an unset ViewState entry yields a
	/// new empty table from CreateBusInfoDataTable on each read.
	/// </summary>
	private DataTable SessionBusInfoTable
	{
		get
		{
			if (this.ViewState["BusInfoTable"] == null)
			{
				return CreateBusInfoDataTable();
			}
			return (DataTable)this.ViewState["BusInfoTable"];
		}
		set { this.ViewState["BusInfoTable"] = value; }
	}

	/// <summary>
	/// Like the other privilege properties, this is kept in ViewState so it survives postbacks, and
	/// it reads as 0 until something assigns it.
	/// </summary>
	public int passwords_Privs
	{
		get
		{
			if (this.ViewState["passwords_Privs"] == null)
				return 0;
			return (int)this.ViewState["passwords_Privs"];
		}
		set
		{
			this.ViewState["passwords_Privs"] = value;
		}

	}

	//StuGenData privileges
	public int StuGenData_Privs
	{
		get
		{
			if (this.ViewState["StuGenData_Privs"] == null)
				return 0;
			return (int)this.ViewState["StuGenData_Privs"];
		}
		set
		{
			this.ViewState["StuGenData_Privs"] = value;
		}
	}


	/// <summary>
	/// Gates the state reporting tab together with sensitive_Privs. Reads 0 until assigned;
	/// Page_Load reads it only after LoadUserPrivs has run.
	/// </summary>
	public int stateRpt_Privs
	{
		get
		{
			if (this.ViewState["stateRpt_Privs"] == null)
				return 0;
			return (int)this.ViewState["stateRpt_Privs"];
		}
		set
		{
			this.ViewState["stateRpt_Privs"] = value;
		}
	}

	/// <summary>
	/// Returns 0 when ViewState holds no value. The cast requires the stored object to be a boxed
	/// int.
	/// </summary>
	public int discipline_Privs
	{
		get
		{
			if (this.ViewState["discipline_Privs"] == null)
				return 0;
			return (int)this.ViewState["discipline_Privs"];
		}
		set
		{
			this.ViewState["discipline_Privs"] = value;
		}
	}


	/// <summary>
	/// Same ViewState-backed pattern, with 0 as the unset value.
	/// </summary>
	public int Schedules_Privs
	{
		get
		{
			if (this.ViewState["Schedules_Privs"] == null)
				return 0;
			return (int)this.ViewState["Schedules_Privs"];
		}
		set
		{
			this.ViewState["Schedules_Privs"] = value;
		}

	}

	/// <summary>
	/// Same ViewState-backed pattern, with 0 as the unset value.
	/// </summary>
	public int Grades_Privs
	{
		get
		{
			if (this.ViewState["Grades_Privs"] == null)
				return 0;
			return (int)this.ViewState["Grades_Privs"];
		}
		set
		{
			this.ViewState["Grades_Privs"] = value;
		}
	}

	/// <summary>
	/// Drives the confidential comments tab, the sensitive tab, the legal name fields and the
	/// economic indicator in Page_Load. It also counts toward whether the state reporting tab is
	/// enabled.
	/// </summary>
	public int sensitive_Privs
	{
		get
		{
			if (this.ViewState["sensitive_Privs"] == null)
				return 0;
			return (int)this.ViewState["sensitive_Privs"];
		}
		set
		{
			this.ViewState["sensitive_Privs"] = value;
		}
	}

	/// <summary>
	/// Stored under the key "StuRefNum", not the property name. An unset value comes back as an
	/// empty string instead of null.
	/// </summary>
	public string pStuRefNum
	{
		get
		{
			string strStuRefNum = (string)ViewState["StuRefNum"];
			return (strStuRefNum ?? string.Empty);
		}
		set
		{
			ViewState["StuRefNum"] = value;
		}
	}

	/// <summary>
	/// Set in Page_Load to the finally selected student value. Reads as an empty string when unset.
	/// </summary>
	public string pStuIDNum
	{
		get
		{
			string strStuIDNum = (string)ViewState["pStuIDNum"];
			return (strStuIDNum ?? string.Empty);
		}
		set
		{
			ViewState["pStuIDNum"] = value;
		}
	}

	/// <summary>
	/// Maps 1, 2 and 3 to "ReadWrite", "ReadOnly" and "None". Any other value, including the unset
	/// 0, falls through and returns an empty string.
	/// </summary>
	protected String GetUserPrivAsString(int user_priv)
	{
		String user_priv_string = "";
		switch (user_priv)
		{
			case 1:
				user_priv_string = "ReadWrite";
				break;
			case 2:
				user_priv_string = "ReadOnly";
				break;
			case 3:
				user_priv_string = "None";
				break;
		}
		return user_priv_string;
	}


	/// <summary>
	/// Builds the empty bus-info schema used when ViewState holds no table. StuRefNum is Int64 and
	/// LocationType is Int32. Pickup times, locations and DateAuthorized are plain strings, so no
	/// date or time parsing happens at this level. IsDirty is the only Boolean column.
	/// </summary>
	protected static DataTable CreateBusInfoDataTable()
	{
		DataTable table = new DataTable();
		DataColumn dc;
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int64");
		dc.ColumnName = "StuRefNum";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "LocationType";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "LocationDescription";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "Description";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusNumber";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusDriver";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ShuttleBus";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ShuttleBusDriver";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "AuthorizedBy";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "DateAuthorized";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusPickupTimeAM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusPickupLocationAM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusPickupTimePM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "RouteBusPickupLocationPM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "HardSurfacePickupTimeAM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "HardSurfacePickupLocationAM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "HardSurfacePickupTimePM";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "HardSurfacePickupLocationPM";
		table.Columns.Add(dc);


		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "BusNote";
		table.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Boolean");
		dc.ColumnName = "IsDirty";
		table.Columns.Add(dc);

		return table;
	}


	/// <summary>
	/// Builds the empty contact schema. Reference numbers are Int64, FamilyNumber and RecordType
	/// are Int32, and the access and inclusion flags plus IsDirty are Booleans. All the remaining
	/// columns are strings.
	/// </summary>
	protected static DataTable CreateContactDataTable()
	{
		// Create a new DataTable.
		DataTable table = new DataTable();

		// Declare DataColumn variable.
		DataColumn column;

		// Create new DataColumn, set DataType, ColumnName and add to DataTable.
		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Int64");
		column.ColumnName = "StuRefNum";
		table.Columns.Add(column);

		// Create second column.
		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Int32");
		column.ColumnName = "FamilyNumber";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Int64");
		column.ColumnName = "FamRefNum";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "IsUsed";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "IsIncludeInReports";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "IsIncludeInMailings";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "HasLunchAccess";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "HasFeesAccess";
		table.Columns.Add(column);


		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Int32");
		column.ColumnName = "RecordType";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "RecordTypeDescription";
		table.Columns.Add(column);

		column = new DataColumn();        //add a column to the datatable for the grid. This is needed because using an external dropdown list.
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "RecordTypePlusFamilyNumber";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "Description";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "ContactName";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "Address";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "Address2";
		table.Columns.Add(column);


		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "CSZ";
		table.Columns.Add(column);


		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "Email";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "UserName";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.String");
		column.ColumnName = "ParentPassword";
		table.Columns.Add(column);

		column = new DataColumn();
		column.DataType = System.Type.GetType("System.Boolean");
		column.ColumnName = "IsDirty";
		table.Columns.Add(column);

		return table;
	}
	#endregion properties
	#endregion queries( Database, Load )


	#region events
	/// <summary>
	/// Everything before the IsPostBack test runs on every request, partial postbacks included.
	/// Everything after it runs only on the first load.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		#region "dim"

		// Copies the ViewState tables into fields so that handlers later in this request work on
		// them. While ViewState is unset these are new empty tables.
		dt_ContactTable = SessionContactTable;
		dt_BusInfoTable = SessionBusInfoTable;

		// Registering with the ScriptManager makes the export button post back the whole page
		// instead of doing an asynchronous update-panel postback.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export_marss_status_lines);

		// Convert.ToInt16 turns a missing session value into 0. That puts every year comparison
		// below in its "older year" branch.
		short currentYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		#endregion dim

		if (!Page.IsPostBack)
		{
			
			txt_stu_uname.MaxLength = 51;
			#region onblur javascript

			
			update_panel_students.Update();

			#endregion onblur javascript

			//we'll see if the student is trying to go directly to a student's page after being logged in.
			if (Request.QueryString["StudentID"] != null)
			{
				Session["studentID"] = Request.QueryString["StudentID"].ToString();
			}

			LoadUserPrivs();

			((Control)tab_panel_general).Focus();
			((WebControl)wc_students).Enabled = true;
			btn_previous_student.Enabled = true;
			btn_next_student.Enabled = true;
			ddl_grades.Enabled = true;

			// A value of 3 is the one GetUserPrivAsString names "None". If either the schedules or
			// the grades privilege has it, the second and third print choices are disabled and
			// only the first stays selectable.
			if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3 || CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
			{
				RadioButtonList rbl_data = (RadioButtonList)pnl_print_data.FindControl("rbl_data");
				rbl_data.Items[1].Enabled = false;
				rbl_data.Items[2].Enabled = false;
			}

			//there is no previous file format for digital.
			if (currentYear >= 2020)
				((WebControl)tab_panel_digital_equity).Enabled = true; //happens only for 2020 and above
			else
				((WebControl)tab_panel_digital_equity).Enabled = false; //not there for older file specs.

			((WebControl)tab_panel_responsibility).Enabled = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883");

			// This connection is passed to the building query and to the direct admissions check
			// below.
			MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
			String sqlyear = Session["currentSQLYear"].ToString();

			#region Building dropdown lists - dynamically populated from process agent information
			// The unbox cast needs the session value to be a boxed short; any other stored type
			// throws.
			short building_count = (short)Session["numOfZENRETIX_Buildings"];
			for (int i = 0; i < building_count; i++)
			{
				// Buildings numbered "000" are skipped. Each remaining building is added to both
				// building dropdowns with the same text and value.
				if (!Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000"))
				{
					// The text keeps the raw number, but the value is that number converted to int
					// and back. For example, "005" with name "North" shows as "005 - North" with
					// value "5".
					ddl_zenretix_building_number.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
					ddl_zenretix_building_next_year.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
				}
			}
			#endregion

			// The table name is resolved for the current SQL year taken from the session, so the
			// list reflects that year's buildings.
			String sqlTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", sqlyear);
			DataTable table = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId  FROM " + sqlTableName + " sb ;", conn);

			// A "Not Specified" row with building number 0 is appended after the query rows, so it
			// comes last in the list. Selecting "0" then picks it unless a real building also has
			// number 0.
			DataRow row = table.NewRow();
			row["BuildingNumber"] = 0;
			row["DbBuildingNumber"] = 0;
			row["BuildingName"] = "Not Specified";
			row["SchoolId"] = 0;

			table.Rows.Add(row);

			ddl_state_reporting_building_number.DataSource = table;
			ddl_state_reporting_building_number.DataTextField = "BuildingName";
			ddl_state_reporting_building_number.DataValueField = "BuildingNumber";
			ddl_state_reporting_building_number.DataBind();
			ddl_state_reporting_building_number.SelectedValue = "0";

			#region add onblur javascript attributes
			// Each onblur handler receives the rendered client ID, because the server-side control
			// names differ from the IDs in the browser.
			String strTempClientID = txt_price_group_effective_date.ClientID.ToString();
			txt_price_group_effective_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_birth_date.ClientID.ToString();
			txt_birth_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_grad_date.ClientID.ToString();
			txt_grad_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_grad_standard_year.ClientID.ToString();
			txt_grad_standard_year.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			strTempClientID = txt_ssn.ClientID.ToString();
			txt_ssn.Attributes.Add("onblur", "return IsSSN('" + strTempClientID + "');");

			// This handler takes no arguments, unlike the others, so the script must locate the
			// field itself.
			txt_stu_uname.Attributes.Add("onblur", "CheckUserNameExistsInDB();");

			// Each email box passes its label, its textbox and its hidden field to the same
			// validator, in that order.
			String txtEmailClientID = txt_email.ClientID.ToString();
			String hdnEmailClientID = hdn_email1.ClientID.ToString();
			String strLblEmailClientID1 = lbl_email.ClientID.ToString();
			txt_email.Attributes.Add("onblur", " return IsEmailStudentData('" + strLblEmailClientID1 + "', '" + txtEmailClientID + "', '" + hdnEmailClientID + "');");

			String txtEmail2ClientID = txt_email2.ClientID.ToString();
			String hdnEmail2ClientID = hdn_email2.ClientID.ToString();
			String strLblEmailClientID2 = lbl_email2.ClientID.ToString();
			txt_email2.Attributes.Add("onblur", " return IsEmailStudentData('" + strLblEmailClientID2 + "', '" + txtEmail2ClientID + "', '" + hdnEmail2ClientID + "');");

			strTempClientID = txt_bus.ClientID.ToString();
			txt_bus.Attributes.Add("onblur", strTempClientID);

			strTempClientID = txt_resident_status.ClientID.ToString();
			txt_resident_status.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			strTempClientID = txt_transported.ClientID.ToString();
			txt_transported.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			strTempClientID = txt_resident_district.ClientID.ToString();
			txt_resident_district.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			strTempClientID = txt_acct_bldg.ClientID.ToString();
			txt_acct_bldg.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			strTempClientID = txt_county.ClientID.ToString();
			txt_county.Attributes.Add("onblur", "return IsIntegerTextBox('" + strTempClientID + "');");

			#endregion add onblur javascript attributes

			

			loadTagDDL();


			#region "Confidential Comments"
			// No access disables the whole tab. Read-only disables only the comment box and
			// restyles it. Any other level leaves both enabled.
			if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS)
			{
				((WebControl)tab_confidential).Enabled = false;
			}
			else if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_READ_ONLY)
			{
				((WebControl)rad_txt_confidential_comments).Enabled = false;
				((WebControl)rad_txt_confidential_comments).CssClass = "textbox_readonly";
			}
			#endregion "Confidential Comments"


			#region "Title I, III, Menu header and detail"

			strTempClientID = txt_date_authorized.ClientID.ToString();
			txt_date_authorized.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");


			#endregion "Title I, III, Menu header and detail"


			#region "Sensitive Privs"
			// The same sensitive privilege gates the sensitive tab. Read-only keeps the tab but
			// locks the four legal-name textboxes.
			if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS)
			{
				((WebControl)tab_panel_sensitive).Enabled = false;
			}
			else if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_READ_ONLY)
			{
				txt_legal_last_name.Enabled = false;
				txt_legal_last_name.CssClass = "textbox_readonly";

				txt_legal_first_name.Enabled = false;
				txt_legal_first_name.CssClass = "textbox_readonly";

				txt_legal_middle_name.Enabled = false;
				txt_legal_middle_name.CssClass = "textbox_readonly";

				txt_legal_suffix_name.Enabled = false;
				txt_legal_suffix_name.CssClass = "textbox_readonly";
			}
			#endregion "Sensitive Privs"


			#region "Special Education" & Other Special Programs
			#region javascript
			String special_ed_date_ClientID = txt_special_ed_date.ClientID.ToString();
			txt_special_ed_date.Attributes.Add("onblur", "return IsDate('" + special_ed_date_ClientID + "');");

			String iep_date_ClientID = txt_iep_date.ClientID.ToString();
			txt_iep_date.Attributes.Add("onblur", "return IsDate('" + iep_date_ClientID + "');");

			String plan_date_ClientID = txt_504_plan_date.ClientID.ToString();
			txt_504_plan_date.Attributes.Add("onblur", "return IsDate('" + plan_date_ClientID + "');");

			// Each checkbox passes its own client ID and that of its paired date box, so the
			// script can clear the right date.
			String special_ed_checkbox_ClientID = cb_special_ed.ClientID.ToString();
			cb_special_ed.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + special_ed_checkbox_ClientID + "' , '" + special_ed_date_ClientID + "');");

			String iep_checkbox_ClientID = cb_iep.ClientID.ToString();
			cb_iep.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + iep_checkbox_ClientID + "' , '" + iep_date_ClientID + "');");

			String plan_checkbox_ClientID = cb_504_plan.ClientID.ToString();
			cb_504_plan.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + plan_checkbox_ClientID + "' , '" + plan_date_ClientID + "');");

			#endregion javascript

			//hide columns & controls for previous file specs
			//This allows us to have the field blank if the file spec does not use it, but have data when it exists. 

			ph_iep_status.Visible = (currentYear >= 2014); //column doesn't exist in the database before 2014. 

			#region IEP STATUS List


			//Create an IEP table and bind it to the ddlist.
			DataTable dt_IEPstatus = NorleTro.Student.LoadIEPStatus();

			// Value and Text are the column names the IEP status loader's table must supply.
			ddl_iep_status.DataValueField = "Value";
			ddl_iep_status.DataTextField = "Text";
			ddl_iep_status.DataSource = dt_IEPstatus;
			ddl_iep_status.DataBind();
			#endregion

			#region "Entry Data Tab" - But has to be loaded before LoadStudentInfo() left off
			strTempClientID = txt_entry_date_district.ClientID.ToString();
			txt_entry_date_district.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_entry_date_school.ClientID.ToString();
			txt_entry_date_school.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");


			String txtMigrantDate = txt_migrant_date.ClientID.ToString();
			txt_migrant_date.Attributes.Add("onblur", "return IsDate('" + txtMigrantDate + "');");

			strTempClientID = txt_immigrant_date.ClientID.ToString();
			txt_immigrant_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_placement_date.ClientID.ToString();
			txt_placement_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			strTempClientID = txt_exit_date.ClientID.ToString();
			txt_exit_date.Attributes.Add("onblur", "return IsDate('" + strTempClientID + "');");

			//Change this so the student's enrollment status changes when the student just checks Migrant.
			String txtMigrantDuration = txt_migrant_duration.ClientID.ToString();
			String ddlMigrantClientID = ddl_migrant.ClientID.ToString();
			ddl_migrant.Attributes.Add("onchange", "return MigrantStatusChange('" + ddlMigrantClientID + "' , '" + txtMigrantDate + "' , '" + txtMigrantDuration + "');");//need this

			// The country list is bound on CountryShortName and displays CountryName.
			DataTable dt_birthcountry = PrireTia.Common.LoadCountries();

			ddl_birth_country.DataValueField = "CountryShortName";
			ddl_birth_country.DataTextField = "CountryName";
			ddl_birth_country.DataSource = dt_birthcountry;
			// If binding throws, the selection is reset to an empty value and loading continues
			// instead of failing the page.
			try
			{
				ddl_birth_country.DataBind();
			}
			catch
			{
				ddl_birth_country.SelectedValue = "";
			}

			// The "-" entry with an empty value is inserted after binding, so DataBind cannot
			// remove it and it always sits first.
			ddl_birth_country.Items.Insert(0, new ListItem("-", "")); //this would just be US

			//2016 has homeless as a program history record
			ph_homeless_in_entry_tab.Visible = (currentYear < 2016);
			// The homeless dropdown is filled only for years before 2016, matching the
			// placeholder's visibility set just above.
			if (currentYear < 2016)
			{
				DataTable dt_homelesstype_plusNone = NorleTro.Student.LoadHomelessTypes();

				ddl_homeless.DataValueField = "Value";
				ddl_homeless.DataTextField = "Text";
				ddl_homeless.DataSource = dt_homelesstype_plusNone;
				ddl_homeless.DataBind();
			}

			// The migrant dropdown is bound here, after its onchange handler was attached above.
			// That handler gets the dropdown, the migrant date box and the duration box.
			DataTable dt_migranttype_plusNone = NorleTro.Student.LoadMigrantTypes();

			ddl_migrant.DataValueField = "Value";
			ddl_migrant.DataTextField = "Text";
			ddl_migrant.DataSource = dt_migranttype_plusNone;
			ddl_migrant.DataBind();

			// After the lunch statuses are loaded, the dropdown is locked and the status-change
			// area is hidden.
			LoadLunchStatus();
			ddl_lunch_status.Enabled = false;
			ph_status_change.Visible = false;

			#endregion "Entry Data Tab" - If this is moved after LoadStudentInfo(). Call LoadStudentInfo() at the end.

			#region State Reporting - not required for MN.
			tab_panel_state_reporting_MN.Enabled = true;
			// The tab is disabled only when both the state reporting and the sensitive privileges
			// are no access. One readable privilege is enough to keep it open.
			if (stateRpt_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS && sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS)
			{
				((WebControl)tab_panel_state_reporting_MN).Enabled = false;
			}
			else
			{
				((WebControl)tab_panel_state_reporting_MN).Enabled = true;
			}

			String stateRptPrivsString = GetUserPrivAsString(stateRpt_Privs);
			String sensitivePrivsString = GetUserPrivAsString(sensitive_Privs);
			// No access hides the reporting placeholder. Read-only shows it but disables the three
			// checkboxes and the add-row button. Any other level enables them.
			if (stateRpt_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS)
			{
				ph_state_reporting_MN.Visible = false;
			}
			else if (stateRpt_Privs == (int)PrireTia.PrivsLevels.PRIVS_READ_ONLY)
			{
				ph_state_reporting_MN.Visible = true;
				cb_mn_care_opt_out.Enabled = false;
				cb_pseo_concurrent.Enabled = false;
				cb_gen_assist_med_care_opt_out.Enabled = false;
				btn_add_row_marss.Enabled = false;
			}
			else
			{
				ph_state_reporting_MN.Visible = true;
				cb_mn_care_opt_out.Enabled = true;
				cb_pseo_concurrent.Enabled = true;
				cb_gen_assist_med_care_opt_out.Enabled = true;
				btn_add_row_marss.Enabled = true;
			}

			// From 2012 on, this checkbox is hidden no matter what the privilege branch above set.
			if (currentYear >= 2012)         //field removed from form for next year.
			{
				cb_gen_assist_med_care_opt_out.Visible = false;
			}


			//put sensitive_Privs code here
			if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_NO_ACCESS)
			{
				// The economic indicator follows the same three-way pattern as state reporting,
				// but keyed on sensitive_Privs.
				ph_economic_indicator.Visible = false;
			}
			else if (sensitive_Privs == (int)PrireTia.PrivsLevels.PRIVS_READ_ONLY)
			{
				ph_economic_indicator.Visible = true;
				ddl_econ_ind.Enabled = false;
			}
			else
			{
				ph_economic_indicator.Visible = true;
				ddl_econ_ind.Enabled = true;
			}

			// The program history tab is enabled whenever this status string is anything other
			// than "0", including an empty string.
			String isRalvoBex = PrireTia.Common.GetRalsavioRalvoBexImplementationStatus();
			ph_ward_of_state.Visible = (currentYear < 2015);
			ph_accountable_building.Visible = (currentYear < 2016);
			ph_resident_district.Visible = (currentYear < 2016);

			((WebControl)tab_panel_title).Enabled = false;
			((WebControl)tab_panel_early_education).Enabled = (currentYear < 2017);
			((WebControl)tab_panel_program_history).Enabled = (isRalvoBex != "0"); //they have a license to the RalvoBex code or reports
			((WebControl)tab_panel_crisis_events).Enabled = (currentYear == 2021);	//we aren't recording crisis responses for 2022-23
			// For 2022 the displaced homemaker checkbox stays visible but is disabled with an
			// explanatory tooltip. From 2023 on, the whole placeholder is hidden.
			ph_displaced_homemaker.Visible = (currentYear < 2023);	//no longer needed as of 2022-23
			if (currentYear == 2022)
			{
				cb_displaced_homemaker.Enabled = false;
				cb_displaced_homemaker.ToolTip = "No longer collected in Perkins data or other MN state reporting captures.";
			}
			LoadEconomicIndicator();

			#endregion State Reporting - not required for MN.

			#region Ethnicity
			String strClientID = txt_ethnicity.ClientID.ToString();
			txt_ethnicity.Attributes.Add("onblur", "return EthnicityCheck('" + strClientID + "');");

			#endregion Ethnicity

			//email center data
			LoadMessageCenterLangs();


			#region Load
			//Grade dropdown loads before LoadStudentData(), but sets the index after, so that the students that are displayed don't change when a different grade is chosen.
			LoadGrades();
			// The saved preference is looked up for the spec year plus one, falling back to the
			// first grade item's value. For a spec year of 2021, the lookup uses 2022.
			ddl_grades.SelectedValue = PrireTia.Common.LoadPreference(((Convert.ToInt16(Session["schoolSpecsYear"])) + 1), "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);

			ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

			LoadStudentGradeLevels();
			// LoadStudents returns the value to fall back on when no valid student ID is
			// requested.
			String FirstSelectedStudent = LoadStudents();

			String StudentID;
			// A null session ID is treated as "0", which means taking the first listed student.
			if (Session["studentID"] == null)
			{
				StudentID = "0";
			}
			else
			{
				StudentID = Session["studentID"].ToString();
			}

			if (StudentID == "0")
			{
				wc_students.SelectedValue = FirstSelectedStudent;
			}
			else
			{
				// If the requested ID is not in the list, the assignment leaves the selection
				// empty, and the first listed student is used instead.
				wc_students.SelectedValue = StudentID;
				if (wc_students.SelectedValue == "")
				{
					wc_students.SelectedValue = FirstSelectedStudent;
				}
				else
				{
					// A listed ID with no info rows clears the session ID and reloads the same
					// URL. On that reload, the null ID leads to the first student.
					DataTable dt = LoadStudentInfoByID(StudentID);
					if (dt.Rows.Count == 0)
					{
						Session["studentID"] = null;
						Response.Redirect(Request.Url.AbsoluteUri);
						return;
					}
					// A student whose IsMember value is false makes the grade dropdown switch to
					// its third item, and the colour is recomputed to match.
					if (!Convert.ToBoolean(dt.Rows[0]["IsMember"]))
					{
						ddl_grades.SelectedIndex = 2; //unenrolled student.
						ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
					}
				}
			}

			// The final choice, whether requested or a fallback, is written back to the session
			// and to pStuIDNum so that later requests start from it.
			Session["studentID"] = wc_students.SelectedValue;
			
			pStuIDNum = wc_students.SelectedValue;

			LoadKindergartenCodes();
			LoadPricingGroups();
			LoadContactTypes();


			//NOTE:: This Year points to the "sensors" database. That can be problematic when the databases aren't synchronized. Thus the calculation in the if() statement.
			short NextYear = Convert.ToInt16(currentYear+1);
			// The selected building value is converted to short. Its values come from the
			// int-formatted numbers added above. The hidden field records the move-up check for
			// next year as "1" or "0".
			if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(ddl_zenretix_building_number.SelectedValue), NextYear)) //This DAL function defaults to using the Global value Session["numOfZENRETIX_Buildings"].
				hdn_BuildingHasBeenMovedUp.Value = "1";
			else
				hdn_BuildingHasBeenMovedUp.Value = "0";

			#region Contacts
			// On each keystroke in the description box, the script receives the contact dropdown,
			// the contact type dropdown and the description box.
			String contactClientID = ddl_contact.ClientID.ToString();
			String contactTypeClientID = ddl_contact_type.ClientID.ToString();
			String contactDescriotionClientID = txt_contact_description.ClientID.ToString();
			txt_contact_description.Attributes.Add("onkeyup", "return ContactDescriptionChange('" + contactClientID + "', '" + contactTypeClientID + "', '" + contactDescriotionClientID + "');");

			#endregion
			// An empty selection means no student could be chosen, so none of the per-student
			// loaders run and the new-student handler runs instead.
			if (wc_students.SelectedValue != "")
			{
				LoadStudentInfo();

				#region "Direct Admissions Tab"
				//MN has to be certified, and the student has to be an 11th or 12th grade student.
                bool isDAMSuccessful;
				// && short-circuits, so IsDamEnabled, the only call here that uses the connection,
				// runs only when the year is ready and the grade is 11 or 12.
				ph_direct_admissions.Visible = (Ralsavio.IsDAMReadyForTheYear(currentYear)
					&& (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12")
					&& Ralsavio.IsDamEnabled(conn, sqlyear, out isDAMSuccessful));
				#endregion

				StudentOrAdultRecord();

				#region GetRefNumbers to load Parents

				// The contacts are loaded, the existing contact types are checked, and then the
				// single contact is loaded, in that order, before the two selections below read
				// label and textbox text.
				LoadStudentContacts();

				CheckForExistingContactTypes(); //ck all the currrent ddl_list step 1.
				LoadContact();

				// The contact name list is selected by the text currently in the family reference
				// label. The student contact list is selected by the student ID textbox.
				wc_contact_names.SelectedValue = lbl_contact_famrefnum.Text;

				wc_students_contact.SelectedValue = txt_student_id.Text;

				#endregion GetRefNumbers to load Parents

				#region bus info

				// The location type is reset to "0" after the bus data is loaded and before
				// LoadBusInfo displays it.
				LoadStudentBusInfo(); //updates the dataset for the session
				ddl_location_type.SelectedValue = "0";
				//must be done after starting a new student, otherwise the hidden field has old values.
				hdn_bus_info_location_index.Value = ddl_location_type.SelectedValue.ToString();

				LoadBusInfo();

				#endregion bus info
				#region "CF's"
				gv_custom_fields.EditIndex = -1;     //Don't start edit column right away if logging in on another computer.
				LoadStudentCustomFields();
				#endregion

				#region "Special Education"
				LoadSpecialEdHistory();

				#endregion "Special Education"
				#region Program History (Added v2014.)
				LoadProgramHistory();

				#endregion "Program History"

				#region Neglected or Delinquent Services (Added v2014.)
				LoadNeglectedOrDelinquentServices();

				#endregion "Neglected or Delinquent Services"
				#region Responsibility
				LoadResponsibilityRecords();
				#endregion Responsibility

				#region Digital Equity (Added v2020.)

				//Digital here means assignment of a hotspot to infrastructure and other data like that (Phase I). The plug-ins students use are still pending implementation (Phase II).
				LoadDigitalEquity();

				
				#endregion "Digital"

				#region "Lunch Account"

				LoadStudentLunchTransactions();

				#endregion "Lunch Account"
				#region "Crisis Events"
				LoadCrisisEvents();
				#endregion "Crisis Events"
				#region "Grad Detail & Custom"

				gv_ancestryEthnicOrigin.EditIndex = -1;	//Don't start edit column right away if logging in on another computer.
				LoadStudentAncestryEthnicOrigin();
				#endregion "Grad Detail & Custom"

				#region "State Reporting MN"
				//Note!! This assumes a year that has been certified in the wizard. If a year isn't certified, it'll probably try and show student MARSS which can cause errors.
				LoadStudentMarssData(true, false);


				#endregion "State Reporting MN"
				#region other item calls.
				LoadServiceHoursForStudent();
				#endregion

				#region Student Page Modal Validation
				// The page title decides the mode. The wizard page runs the new-student handler
				// with null arguments and schedules a client dialog to open after 500
				// milliseconds. Other pages just focus the student list.
				if (this.Page.Title == "New Student Wizard") //This is the only place to call the next function, as the next button is hidden.
				{
					btn_new_student_Click(null, null);
					Page.ClientScript.RegisterStartupScript(this.GetType(), "test", "<script language='javascript'>setTimeout(function() {Show_NewExistingStuDlg();}, 500);</script>");

				}
				else
				{
					wc_students.Focus();
				}

				// The query flag forces the family number label to "1" after all contact loading,
				// so it overrides whatever the loaders set.
				if (Request.QueryString["FromAddStudent"] == "1")
				{
					lbl_contact_family_number.Text = "1";//in case no contact is loaded data loaded, better answer.
				}

				update_panel_contact.Update(); //for some reason the radpackage wouldn't update - do at the end since I don't know why lbl_contact_family_number.text didn't work
				#endregion
				//Allow Data Dashboard Links to load the tab
				if (Request.QueryString["MARSS"] == "1")
				{
					tab_container1.ActiveTab = tab_panel_state_reporting_MN;
				}
			}
			else
			{
				//no students, show nothing.
				btn_new_student_Click(null, null);
			}

			//Disable lunch transactions until lunch fid is calculated
			ph_update_lunch_transactions.Visible = false;

			// In 2019 the 504 checkbox, label and date are shown but disabled with tooltips. From
			// 2020 on, the placeholder below hides them entirely.
			if (currentYear == 2019)
			{
				cb_504_plan.ToolTip = "Data elements 504 and 504 Date are now collected collected as Primary Disability 54 in the MARSS status line or as a Program History record for RalvoBex.  This data element is no longer in use.";
				cb_504_plan.Enabled = false;
				lbl_504_plan_date.ToolTip = "Data elements 504 and 504 Date are now collected as Primary Disability 54 in the MARSS status line or as a Program History record for RalvoBex.  This data element is no longer in use.";
				lbl_504_plan_date.Enabled = false;
				txt_504_plan_date.ToolTip = "Data elements 504 and 504 Date are now collected as Primary Disability 54 in the MARSS status line or as a Program History record for RalvoBex.  This data element is no longer in use.";
				txt_504_plan_date.Enabled = false;

			}


			ph_504_plan.Visible = (currentYear < 2020); //The old & new tools have a column, but the column was excluded from the template/DAL.


			//EA-21 - Password Complexity Requirements. Note that none of this is enforced server side, the stored procedure assumes you've done your work prior to calling it.
			LoadStudentAppSecuritySettings();
			LoadContactAppSecuritySettings();

			//EA-58 Grad Date
			LoadOldAddresses();
			#endregion Load
			#endregion "Special Education" & Other Special Programs
		}
	}

	//Not writable at this point, but just load so we have the values set for future features
	protected void LoadContactAppSecuritySettings()
	{
		// Copies the contact password rules into hidden fields for client-side checks and builds
		// the requirement messages. The 3 passed to the loader is used as given.
		LoginSecurity.AppSecuritySettings settings = LoginSecurity.Security.LoadAppSecuritySettings(3);

		hdn_cMinPasswordLength.Value = settings.MinPasswordLength.ToString();
		hdn_cMinSymbolCharacters.Value = settings.MinSymbolCharacters.ToString();
		hdn_cMinimumNumericCharacters.Value = settings.MinNumericCharacters.ToString();
		hdn_cMinimumLowerCaseCharacters.Value = settings.MinLowerCaseCharacters.ToString();
		hdn_cMinimumUpperCaseCharacters.Value = settings.MinUpperCaseCharacters.ToString();

		// The length line is always set. The remaining requirement lines are shown only when their
		// minimum is above zero.
		lbl_cpasswordLengthMessage.Text = "&#9679 Minimum " + settings.MinPasswordLength.ToString() + " characters in length";

		bool hasMessage = false;
		// The uppercase and lowercase lines are shown only together, and only when both minimums
		// are positive. For example, lowercase 2 with uppercase 0 hides both lines and does not
		// count toward hasMessage.
		if (settings.MinLowerCaseCharacters > 0 && settings.MinUpperCaseCharacters > 0)
		{
			lbl_cpasswordUpperMessage.Text = "- " + settings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
			lbl_cpasswordLowerMessage.Text = "- " + settings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
			hasMessage = true;
		}
		else
		{
			lbl_cpasswordUpperMessage.Visible = false;
			lbl_cpasswordLowerMessage.Visible = false;
		}

		// The numeric and symbol lines are each shown independently when their minimum exceeds
		// zero.
		if (settings.MinNumericCharacters > 0)
		{
			lbl_cpasswordNumbersMessage.Text = "- " + settings.MinNumericCharacters.ToString() + " Numeric Characters";
			hasMessage = true;
		}
		else
		{
			lbl_cpasswordNumbersMessage.Visible = false;
		}

		if (settings.MinSymbolCharacters > 0)
		{
			lbl_cpasswordSymbolMessage.Text = "- " + settings.MinSymbolCharacters.ToString() + " Symbol Characters";
			hasMessage = true;
		}
		else
		{
			lbl_cpasswordSymbolMessage.Visible = false;
		}

		// The extra message appears only when at least one requirement line beyond the length line
		// is shown.
		if (hasMessage)
			lbl_cpasswordExtraMessage.Visible = true;
		else
			lbl_cpasswordExtraMessage.Visible = false;
	}
	#endregion events

}
