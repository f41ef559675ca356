/*
 * Drives a student record editing control built on ASP.NET Web Forms. On the first load it applies
 * the user's privileges, wires browser-side validation scripts onto inputs, fills the lookup
 * lists, and picks which student to show. It then runs a fixed chain of loaders for the chosen
 * student. ViewState holds the contact and bus-info tables, the privilege levels and a student
 * reference number across postbacks, so each postback rebuilds its working tables from there.
 * Password-rule settings for students and for contacts are copied into hidden fields and message
 * labels last, whichever branch ran.
 */
using NorleTro;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using SelroTro;
using Twilio;
using PrireTia;
using LoginSecurity;


public partial class controls_student_data_xx : UserControl
{
    /// <summary>
    /// Contact rows kept across postbacks. When ViewState has nothing, the getter returns a new
    /// empty table from CreateContactDataTable but does not store it, so edits to that table
    /// persist only once it is assigned back through the setter.
    /// </summary>
    private DataTable SessionContactTable
    {
        get
        {
            if (ViewState["ContactTable"] == null)
            {
                return CreateContactDataTable();
            }
            else
                return (DataTable)ViewState["ContactTable"];
        }
        set
        {
            ViewState["ContactTable"] = value;
        }
    }

    /// <summary>
    /// Bus-info rows kept across postbacks, with the same rule as SessionContactTable: an empty
    /// ViewState gives a fresh table from CreateBusInfoDataTable that is not saved until the setter
    /// is called.
    /// </summary>
    private DataTable SessionBusInfoTable
    {
        get
        {
            if (ViewState["BusInfoTable"] == null)
            {
                return CreateBusInfoDataTable();
            }
            else
                return (DataTable)ViewState["BusInfoTable"];
        }
        set
        {
            ViewState["BusInfoTable"] = value;
        }
    }
    /// <summary>
    /// Privilege levels are stored in ViewState by LoadUserPrivs and read back as 0 when never set.
    /// The getters unbox with (int), so only an int may be stored under these keys. Page_Load
    /// treats sensitive_Privs 3 as hiding a tab and 2 as read-only.
    /// </summary>
    public int passwords_Privs
    {
        get { if (ViewState["passwords_Privs"] == null) { return 0; } else { return (int)ViewState["passwords_Privs"]; } }
        set { ViewState["passwords_Privs"] = value; }
    }
    public int StuGenData_Privs
    {
        get { if (ViewState["StuGenData_Privs"] == null) { return 0; } else { return (int)ViewState["StuGenData_Privs"]; } }
        set { ViewState["StuGenData_Privs"] = value; }
    }
    public int stateRpt_Privs
    {
        get { if (ViewState["stateRpt_Privs"] == null) { return 0; } else { return (int)ViewState["stateRpt_Privs"]; } }
        set { ViewState["stateRpt_Privs"] = value; }
    }
    public int discipline_Privs
    {
        get { if (ViewState["discipline_Privs"] == null) { return 0; } else { return (int)ViewState["discipline_Privs"]; } }
        set { ViewState["discipline_Privs"] = value; }
    }
    public int Schedules_Privs
    {
        get { if (ViewState["Schedules_Privs"] == null) { return 0; } else { return (int)ViewState["Schedules_Privs"]; } }
        set { ViewState["Schedules_Privs"] = value; }
    }
    public int Grades_Privs
    {
        get { if (ViewState["Grades_Privs"] == null) { return 0; } else { return (int)ViewState["Grades_Privs"]; } }
        set { ViewState["Grades_Privs"] = value; }
    }
    public int sensitive_Privs
    {
        get { if (ViewState["sensitive_Privs"] == null) { return 0; } else { return (int)ViewState["sensitive_Privs"]; } }
        set { ViewState["sensitive_Privs"] = value; }
    }
    /// <summary>
    /// Defaults to string.Empty when nothing is stored; the getter casts, so only strings may be
    /// stored under "StuRefNum".
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] == null) { return string.Empty; } else { return ((string)ViewState["StuRefNum"]); }
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Builds the empty schema used for bus rows: a 64-bit StuRefNum, a 32-bit LocationType, string
    /// columns for descriptions, drivers, authorization and the AM/PM pickup times and locations, a
    /// note, and a Boolean IsDirty flag. Dates and times are held as plain strings, so any parsing
    /// or formatting is left to the code that reads them.
    /// </summary>
    protected static DataTable CreateBusInfoDataTable()
    {
        DataTable table = new DataTable();
        DataColumn column;

        column = new DataColumn();
        // Type.GetType with the full framework name resolves the core type; each column repeats
        // this pattern with a new DataColumn object.
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LocationType";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "LocationDescription";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Description";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusNumber";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusDriver";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ShuttleBus";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ShuttleBusDriver";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AuthorizedBy";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DateAuthorized";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusPickupTimeAM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusPickupLocationAM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusPickupTimePM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RouteBusPickupLocationPM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HardSurfacePickupTimeAM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HardSurfacePickupLocationAM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HardSurfacePickupTimePM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HardSurfacePickupLocationPM";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "BusNote";
        table.Columns.Add(column);

        column = new DataColumn();
        // IsDirty is the last column and the only Boolean column in this schema.
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "IsDirty";
        table.Columns.Add(column);

        return table;
    }

    /// <summary>
    /// Builds the empty schema for contact rows: 64-bit StuRefNum and FamRefNum, a 32-bit
    /// FamilyNumber and RecordType, Boolean flags for use, reports, mailings, lunch and fee access,
    /// and string columns for descriptions, name, address lines, CSZ, email, user name and
    /// ParentPassword. It ends with a Boolean IsDirty.
    /// </summary>
    protected static DataTable CreateContactDataTable()
    {
        DataTable table = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        table.Columns.Add(column);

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

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        // Kept as its own string column rather than computed from RecordType and FamilyNumber, so
        // whoever fills the row must set it.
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

    /// <summary>
    /// Runs on every request. The two working tables are reloaded from ViewState each time, but all
    /// setup below, including choosing and loading the student, happens only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Reads the ViewState-backed tables into working fields before any handler runs on a
        // postback.
        dt_ContactTable = SessionContactTable;

        dt_BusInfoTable = SessionBusInfoTable;

        // Convert.ToInt16 turns a missing session value into 0. A year of 0 fails the 2020 test
        // below, which leaves the digital equity tab disabled.
        short schoolYear = System.Convert.ToInt16(Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {
            txt_stu_uname.MaxLength = 51;

            update_panel_students.Update();

            if (Request.QueryString["StudentID"] != null)
            {
                // A StudentID in the query string overrides any student already held in session.
                // It is then matched against the student list further down.
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
            }

            // Must run before the sensitive_Privs checks below, because it is what stores those
            // levels in ViewState.
            LoadUserPrivs();

            tab_panel_general.Focus();
            wc_students.Enabled = true;

            btn_previous_student.Enabled = true;
            btn_next_student.Enabled = true;
            ddl_grades.Enabled = true;

            // A schedules or grades privilege of 3 turns off the second and third print choices.
            // This assumes rbl_data has at least three items.
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3 ||
                    CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
            {
                RadioButtonList rbl = (RadioButtonList)pnl_print_data.FindControl("rbl_data");
                rbl.Items[1].Enabled = false; //disabled sched
                rbl.Items[2].Enabled = false; //disabled grades
            }
    
            // Example: with schoolYear 2019 the digital equity tab is disabled; with 2020 it is
            // enabled.
            tab_panel_digital_equity.Enabled = schoolYear >= 2020; 

            // The (short) cast unboxes, so the session must hold a boxed short here; any other
            // type throws InvalidCastException.
            short ZENRETIX_Number = (short)Session["numOfZENRETIX_Buildings"];

            for (int bn = 0; bn < ZENRETIX_Number; bn++)
            {
                // Buildings numbered "000" are left out of both lists. For the rest, the text
                // keeps the padded number while the value goes through Convert.ToInt32. Example:
                // number "007" named North gives text "007 - North" and value "7".
                if (!Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Number.Equals("000"))
                {
                    ddl_zenretix_building_number.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Number).ToString()));
                    ddl_zenretix_building_next_year.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(bn).lic_Number).ToString()));
                }
            }

            // Each onblur handler gets the rendered ClientID, so the browser script can find the
            // element after ASP.NET has renamed it inside the naming containers. The same pattern
            // repeats for the other date, SSN and integer boxes.
            string js1 = txt_price_group_effective_date.ClientID.ToString();
            txt_price_group_effective_date.Attributes.Add("onblur", "return IsDate('" + js1 + "');");
            string js2 = txt_birth_date.ClientID.ToString();
            txt_birth_date.Attributes.Add("onblur", "return IsDate('" + js2 + "');");
            string js6 = txt_grad_date.ClientID.ToString();
            txt_grad_date.Attributes.Add("onblur", "return IsDate('" + js6 + "');");
            string js7 = txt_ssn.ClientID.ToString();
            txt_ssn.Attributes.Add("onblur", "return IsSSN('" + js7 + "');");

            txt_stu_uname.Attributes.Add("onblur", "CheckUserNameExistsInDB();");

            //IsEmail function call for First Email    
            string js10 = txt_email.ClientID.ToString();
            string js20 = hdn_email1.ClientID.ToString();
            string js21 = lbl_email.ClientID.ToString();
            // The email check gets the label, textbox and hidden-field IDs in that order. The
            // second email box below is wired the same way with its own trio.
            txt_email.Attributes.Add("onblur", " return IsEmailStudentData('" + js21 + "', '" + js10 + "', '" + js20 + "');");

            //IsEmail function call for Second Email            
            string js11 = txt_email2.ClientID.ToString();
            string js30 = hdn_email2.ClientID.ToString();
            string js31 = lbl_email2.ClientID.ToString();
            txt_email2.Attributes.Add("onblur", " return IsEmailStudentData('" + js31 + "', '" + js11 + "', '" + js30 + "');");

            string js3 = txt_bus.ClientID.ToString();
            txt_bus.Attributes.Add("onblur", js3);

            string js15 = txt_resident_status.ClientID.ToString();
            txt_resident_status.Attributes.Add("onblur", "return IsIntegerTextBox('" + js15 + "');");

            string js18 = txt_transported.ClientID.ToString();
            txt_transported.Attributes.Add("onblur", "return IsIntegerTextBox('" + js18 + "');");

            string js19 = txt_county.ClientID.ToString();
            txt_county.Attributes.Add("onblur", "return IsIntegerTextBox('" + js19 + "');");

            loadTagDDL();

            // Diploma types are loaded only when state is "SD".
            if (state == "SD")
            {
                LoadDiplomaTypes(state);
            }

            // Level 3 disables the confidential tab completely. Level 2 leaves it visible but
            // makes the comments box read-only and restyles it.
            if (sensitive_Privs == 3)
            {
                tab_confidential.Enabled = false;
            }
            else if (sensitive_Privs == 2)
            {
                rad_txt_confidential_comments.Enabled = false;
                rad_txt_confidential_comments.CssClass = "textbox_readonly";
            }

            string birthdate = txt_date_authorized.ClientID.ToString();
            txt_date_authorized.Attributes.Add("onblur", "return IsDate('" + birthdate + "');");

            // The same two levels applied to the sensitive tab: 3 disables it, 2 locks only the
            // four legal-name boxes.
            if (sensitive_Privs == 3)
            {
                tab_panel_sensitive.Enabled = false;
            }
            else if (sensitive_Privs == 2)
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

            string spedDate = txt_special_ed_date.ClientID.ToString();
            txt_special_ed_date.Attributes.Add("onblur", "return IsDate('" + spedDate + "');");

            string spedIEPDate = txt_iep_date.ClientID.ToString();
            txt_iep_date.Attributes.Add("onblur", "return IsDate('" + spedIEPDate + "');");

            string sped504PlanDate = txt_504_plan_date.ClientID.ToString();
            txt_504_plan_date.Attributes.Add("onblur", "return IsDate('" + sped504PlanDate + "');");
            string cbSped = cb_special_ed.ClientID.ToString();

            // Each special-education checkbox is paired with its own date box, so clicking it runs
            // the clearing script against the matching date.
            cb_special_ed.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + cbSped + "' , '" + spedDate + "');");
            string cbIep = cb_iep.ClientID.ToString();
            cb_iep.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + cbIep + "' , '" + spedIEPDate + "');");
            string cb504Plan = cb_504_plan.ClientID.ToString();
            cb_504_plan.Attributes.Add("onClick", "return ClearDateWithCheckbox('" + cb504Plan + "' , '" + sped504PlanDate + "');");

            string entryDate = txt_entry_date_district.ClientID.ToString();
            txt_entry_date_district.Attributes.Add("onblur", "return IsDate('" + entryDate + "');");

            string enrollDate = txt_entry_date_school.ClientID.ToString();
            txt_entry_date_school.Attributes.Add("onblur", "return IsDate('" + enrollDate + "');");

            string tbMigrantDate = txt_migrant_date.ClientID.ToString();
            txt_migrant_date.Attributes.Add("onblur", "return IsDate('" + tbMigrantDate + "');");

            string tbFirstEnrollDate = txt_first_enroll_date.ClientID.ToString();
            txt_first_enroll_date.Attributes.Add("onblur", "return IsDate('" + tbFirstEnrollDate + "');");

            string tbImmigrantDate = txt_immigrant_date.ClientID.ToString();
            txt_immigrant_date.Attributes.Add("onblur", "return IsDate('" + tbImmigrantDate + "');");

            string tbPlacementDate = txt_placement_date.ClientID.ToString();
            txt_placement_date.Attributes.Add("onblur", "return IsDate('" + tbPlacementDate + "');");

            string tbExitDate = txt_exit_date.ClientID.ToString();
            txt_exit_date.Attributes.Add("onblur", "return IsDate('" + tbExitDate + "');");

            string durationTB = txt_migrant_duration.ClientID.ToString();

            string ddlMigrant = ddl_migrant.ClientID.ToString();
            // Changing the migrant dropdown passes the migrant date and duration box IDs to the
            // script, so they can react to the new status.
            ddl_migrant.Attributes.Add("onchange", "return MigrantStatusChange('" + ddlMigrant + "' , '" + tbMigrantDate + "' , '" + durationTB + "');");




            DataTable countries = Common.LoadCountries();
            ddl_birth_country.DataValueField = "CountryShortName";
            ddl_birth_country.DataTextField = "CountryName";
            ddl_birth_country.DataSource = countries;
            try
            {
                ddl_birth_country.DataBind();
            }
            catch
            {
                ddl_birth_country.SelectedValue = "";
            }

            ddl_birth_country.Items.Insert(0, new ListItem("-", ""));


            DataTable homeless = Student.LoadHomelessTypes();
            ddl_homeless.DataValueField = "Value";
            ddl_homeless.DataTextField = "Text";
            ddl_homeless.DataSource = homeless;
            ddl_homeless.DataBind();


           
            DataTable types = Student.LoadMigrantTypes();
            ddl_migrant.DataValueField = "Value";
            ddl_migrant.DataTextField = "Text";
            ddl_migrant.DataSource = types;
            ddl_migrant.DataBind();

            // Lunch status is loaded for display only: the dropdown is disabled and the
            // status-change area is hidden.
            LoadLunchStatus();
            ddl_lunch_status.Enabled = false;
            ph_status_change.Visible = false;

            // Removals are disabled for school year 2015 and later, so 2014 still allows them.
            if (schoolYear >= 2015)
                tab_panel_removals.Enabled = false;

            string jsEthnicity = txt_ethnicity.ClientID.ToString();
            txt_ethnicity.Attributes.Add("onblur", "return EthnicityCheck('" + jsEthnicity + "');");

            LoadMessageCenterLangs();

            LoadGrades();
            // LoadGrades must run first: it puts "All Active" at index 0, and that item's value is
            // the fallback when no preference is saved. The preference is read for schoolYear + 1.
            ddl_grades.SelectedValue = Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            LoadStudentGradeLevels();

            // LoadStudents returns the ID used when nothing more specific was requested, or when
            // the requested student is not in the list.
            string current_StudentID = LoadStudents();

            string s_StudentID;
            if (Session["studentID"] == null)
            {
                s_StudentID = "0";
            }
            else
            {
                s_StudentID = Session["studentID"].ToString();
            }
            // A session value of "0", or none at all, means no student was requested, so the most
            // recent one from LoadStudents is selected.
            if (s_StudentID == "0")
            {
                //brand new session, use most recent
                wc_students.SelectedValue = current_StudentID;
            }
            else
            {
                //coming from somewhere else in the system
                wc_students.SelectedValue = s_StudentID;

                // An empty selection after assignment means the requested ID was not in the
                // student list, so the default student is used.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = current_StudentID;
                }
                else
                {
                    
                    // When the ID is in the list but its detail lookup returns no rows, the
                    // session is cleared and the same URL is requested again; the return stops the
                    // rest of this load.
                    DataTable dt = LoadStudentInfoByID(s_StudentID);
                    if (dt.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    // A student whose IsMember is false switches the grade filter to index 2,
                    // which LoadGrades fills with "All", and recolors the dropdown to match.
                    if (!System.Convert.ToBoolean(dt.Rows[0]["IsMember"]))
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Keeps the session in step with whatever student was finally selected, so later pages
            // see the same one.
            Session["studentID"] = wc_students.SelectedValue;

            LoadKindergartenCodes();

            LoadPricingGroups();

            LoadContactTypes();


            short nextSchoolYear = Convert.ToInt16(schoolYear + 1);
            // Converts the selected building value to a short, so the building list needs at least
            // one entry here; an empty SelectedValue would make Convert.ToInt16 throw. The hidden
            // field passes "1" or "0" to the page script.
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(ddl_zenretix_building_number.SelectedValue), nextSchoolYear))
            {
                hdn_BuildingHasBeenMovedUp.Value = "1";
            }
            else
            {
                hdn_BuildingHasBeenMovedUp.Value = "0";
            }

            // popup confirmation on change
            string contact = ddl_contact.ClientID.ToString();
            string ContactType = ddl_contact_type.ClientID.ToString();
            string contactDescription = txt_contact_description.ClientID.ToString();
            // The description script gets the contact, contact type and description IDs on every
            // key release.
            txt_contact_description.Attributes.Add("onkeyup", "return ContactDescriptionChange('" + contact + "', '" + ContactType + "', '" + contactDescription + "');");

            // The chain of loaders runs only when a student was selected. Steps near the end read
            // controls that earlier steps fill, so the order matters.
            if (wc_students.SelectedValue != "")
            {
                LoadStudentInfo();

                StudentOrAdultRecord();

                LoadStudentContacts();

                CheckForExistingContactTypes();

                LoadContact();

                // Reads the values already present in the family reference label and the student
                // ID box and selects them in the two lookup lists.
                wc_contact_names.SelectedValue = lbl_contact_famrefnum.Text;
                wc_students_contact.SelectedValue = txt_student_id.Text;

                LoadStudentBusInfo();
                // Bus info always opens on location type "0". The hidden field is set to match
                // before LoadBusInfo runs.
                ddl_location_type.SelectedValue = "0";
                hdn_bus_info_location_index.Value = ddl_location_type.SelectedValue.ToString();

                LoadBusInfo();

                // Takes the custom fields grid out of edit mode before binding; the removals grid
                // is reset the same way below.
                gv_custom_fields.EditIndex = -1;

                LoadStudentCustomFields();

                LoadStudentLunchTransactions();

                LoadDigitalEquity();

                LoadServiceHoursForStudent();

                gv_removals.EditIndex = -1;
                LoadRemovals();

                // On the wizard page the new-student handler runs directly. A startup script then
                // opens the new/existing dialog 500 ms after the page loads.
                if (Page.Title == "New Student Wizard")
                {
                    btn_new_student_Click(null, null);

                    Page.ClientScript.RegisterStartupScript(GetType(), "test", "<script language='javascript'>setTimeout(function() {Show_NewExistingStuDlg();}, 500);</script>");
                }
                else
                {
                    wc_students.Focus();
                }

                // FromAddStudent=1 presets the contact family number label to "1".
                if (Request.QueryString["FromAddStudent"] == "1")
                {
                    lbl_contact_family_number.Text = "1";
                }

                update_panel_contact.Update();
            }
            else
            {
                //no record found
                btn_new_student_Click(null, null);
            }
            
            ph_update_lunch_transactions.Visible = false;

            // These three loaders run whether or not a student was found.
            LoadStudentAppSecuritySettings();
            LoadContactAppSecuritySettings();
            LoadOldAddresses();
        }
    }


    /// <summary>
    /// Loads password rules with the argument 3 for the contact fields and copies each minimum into
    /// a hidden field. Each rule gets a message line only when its minimum is above zero. The
    /// uppercase and lowercase lines show only when both minimums are positive. Example: lower 2
    /// and upper 0 hides both lines, and that pair does not count toward showExtra. The extra
    /// message is visible only when at least one detail line was written.
    /// </summary>
    protected void LoadContactAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings appUserSecSetting = LoginSecurity.Security.LoadAppSecuritySettings(3);
        hdn_cMinPasswordLength.Value = appUserSecSetting.MinPasswordLength.ToString();
        hdn_cMinSymbolCharacters.Value = appUserSecSetting.MinSymbolCharacters.ToString();
        hdn_cMinimumNumericCharacters.Value = appUserSecSetting.MinNumericCharacters.ToString();
        hdn_cMinimumLowerCaseCharacters.Value = appUserSecSetting.MinLowerCaseCharacters.ToString();
        hdn_cMinimumUpperCaseCharacters.Value = appUserSecSetting.MinUpperCaseCharacters.ToString();

        lbl_cpasswordLengthMessage.Text = "&#9679 Minimum " + appUserSecSetting.MinPasswordLength.ToString() + " characters in length";

        bool showExtra = false;

        if (appUserSecSetting.MinLowerCaseCharacters > 0 && appUserSecSetting.MinUpperCaseCharacters > 0)
        {
            lbl_cpasswordUpperMessage.Text = "- " + appUserSecSetting.MinUpperCaseCharacters + " Uppercase Characters";
            lbl_cpasswordLowerMessage.Text = "- " + appUserSecSetting.MinLowerCaseCharacters + " Lowercase Characters";
            showExtra = true;
        }
        else
        {
            lbl_cpasswordUpperMessage.Visible = false;
            lbl_cpasswordLowerMessage.Visible = false;
        }

        if (appUserSecSetting.MinNumericCharacters > 0)
        {
            lbl_cpasswordNumbersMessage.Text = "- " + appUserSecSetting.MinNumericCharacters + " Numeric Characters";
            showExtra = true;
        }
        else
        {
            lbl_cpasswordNumbersMessage.Visible = false;
        }

        if (appUserSecSetting.MinSymbolCharacters > 0)
        {
            lbl_cpasswordSymbolMessage.Text = "- " + appUserSecSetting.MinSymbolCharacters + " Symbol Characters";
            showExtra = true;
        }
        else
        {
            lbl_cpasswordSymbolMessage.Visible = false;
        }

        if (showExtra)
        {
            lbl_cpasswordExtraMessage.Visible = true;
        }
        else
        {
            lbl_cpasswordExtraMessage.Visible = false;
        }

    }

    /// <summary>
    /// The same rule-to-label logic as LoadContactAppSecuritySettings, but it loads with the
    /// argument 4 and fills the student password controls. Example: numeric 1 and symbol 0 shows
    /// only the numeric line, sets showExtra, and so reveals the extra message.
    /// </summary>
    protected void LoadStudentAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings appStudentSecSetting = LoginSecurity.Security.LoadAppSecuritySettings(4);
        hdn_MinPasswordLength.Value = appStudentSecSetting.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = appStudentSecSetting.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = appStudentSecSetting.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = appStudentSecSetting.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = appStudentSecSetting.MinUpperCaseCharacters.ToString();

        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + appStudentSecSetting.MinPasswordLength.ToString() + " characters in length";

        bool showExtra = false;

        if (appStudentSecSetting.MinLowerCaseCharacters > 0 && appStudentSecSetting.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + appStudentSecSetting.MinUpperCaseCharacters + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + appStudentSecSetting.MinLowerCaseCharacters + " Lowercase Characters";
            showExtra = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible= false;
        }

        if (appStudentSecSetting.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + appStudentSecSetting.MinNumericCharacters + " Numeric Characters";
            showExtra = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }

        if (appStudentSecSetting.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + appStudentSecSetting.MinSymbolCharacters + " Symbol Characters";
            showExtra = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        if (showExtra)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }

    }

    /// <summary>
    /// When privilege 8 is missing, the control goes read-only. Top-level web controls in the
    /// student panel are disabled, except print, the contact panel and the two red-cross images.
    /// The new, save and reference-number buttons are hidden. In the contact panel the copy,
    /// change, clear and edit buttons are hidden. The privilege levels are stored afterward either
    /// way.
    /// </summary>
    protected void LoadUserPrivs()
    {
        if (!CurrentUserSettings.GetCurrentUserPriv(8))
        {
            lbl_Read_Only.Visible = true;

            // Only web controls directly inside the panel's content container are visited. Each
            // one must have an ID, because ID.ToString() is called on it.
            foreach (Control c in update_panel_students.ContentTemplateContainer.Controls)
            {
                if (c is WebControl)
                {
                    if (c.ID.ToString() == "panel_contact")
                    {
                        foreach (Control con in update_panel_contact.ContentTemplateContainer.Controls)
                        {
                            if (con is WebControl)
                            {
                                if (con.ID.ToString() == "btn_contact_copy" ||
                                    con.ID.ToString() == "btn_contact_change" ||
                                    con.ID.ToString() == "btn_contact_clear" ||
                                    con.ID.ToString() == "btn_contact_edit")
                                {
                                    ((WebControl)con).Visible = false;
                                }
                            }
                        }
                    }

                    if (c.ID.ToString() == "btn_new_student" || c.ID.ToString() == "btn_save" ||
                        c.ID.ToString() == "btn_save_top" || c.ID.ToString() == "btn_sturefnum")
                    {
                        ((WebControl)c).Visible = false;
                    }
                    else if (c.ID.ToString() == "btn_print" || c.ID.ToString() == "panel_contact" ||
                    c.ID.ToString() == "img_redcross" || c.ID.ToString() == "img_redcross2")
                    {
                        ((WebControl)c).Enabled = true;
                    }
                    else
                    {
                        ((WebControl)c).Enabled = false;
                    }

                    // The tab container was disabled by the else branch above and is turned back
                    // on here. The loop then disables web controls two levels inside each
                    // TabPanel, leaving only ddl_location_type usable. Controls nested deeper than
                    // that are not reached by this loop.
                    if (c.ID.ToString() == "tab_container1")
                    {//disable all controls on student demographics, but leave schedule printing enabled
                        AjaxControlToolkit.TabContainer tab_container = (AjaxControlToolkit.TabContainer)c;
                        tab_container.Enabled = true;

                        foreach (var tabCtrl in tab_container.Controls)
                        {
                            if (tabCtrl is AjaxControlToolkit.TabPanel)
                            {
                                foreach (var tabPanelCtrl in ((AjaxControlToolkit.TabPanel)tabCtrl).Controls)
                                {
                                    if (tabPanelCtrl is Control)
                                    {
                                        foreach (var panelCtrl in ((Control)tabPanelCtrl).Controls)
                                        {
                                            //disable controls
                                            if (panelCtrl is WebControl)
                                            {
                                                ((WebControl)panelCtrl).Enabled = false;

                                                //enable only a few "navigation" controls that don't change data
                                                if (panelCtrl is DropDownList)
                                                {
                                                    if (((DropDownList)panelCtrl).ID == "ddl_location_type")
                                                    {
                                                        ((DropDownList)panelCtrl).Enabled = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The kindergarten group list is disabled separately in read-only mode.
            ddl_kindergarten_group.Enabled = false;
        }

        StuGenData_Privs = CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv;
        passwords_Privs = CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv;
        stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
        discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
        sensitive_Privs = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;
    }

    /// <summary>
    /// Binds pricing groups using PricingGroupID as the value and GroupDescription as the text,
    /// with no placeholder item added.
    /// </summary>
    protected void LoadPricingGroups()
    {
        DataTable dt = Lunch.LoadPricingGroups();

        ddl_price_group.DataValueField = "PricingGroupID";
        ddl_price_group.DataTextField = "GroupDescription";
        ddl_price_group.DataSource = dt;
        ddl_price_group.DataBind();
    }

    /// <summary>
    /// Reads grade and adult-grade tables from district-wide or building-level sources, depending
    /// on where the user is logged in. "All Active", "All Inactive" and "All" are put in front of
    /// the bound grades; string inserts use the same text for value and label. "Adults" goes last
    /// only when adult rows exist. Example: 13 bound grades give 16 items, with Adults at index 16.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt1;
        DataTable dt2;
        bool format = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt1 = Student.LoadGradesAllDistrict(format);
            dt2 = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dt1 = Student.LoadGradesAllBuilding(format);
            dt2 = Student.LoadAdultGradeBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt1;
        ddl_grades.DataBind();
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
        int val = ddl_grades.Items.Count;
        if (dt2.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(val, "Adults");
        }
    }

}
