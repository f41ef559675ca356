/*
 * Builds an XML discipline incident file for one school building and checks the same discipline
 * data for common entry errors before it is exported. On the first request the page checks
 * district login and privileges, sets the read-only and year-specific visibility, then runs
 * Check_Errors to fill the error repeaters. Both Create_DIRS_table and Check_Errors load the same
 * six DataTables: building policies, grouped incidents, participant records, non-student victims,
 * weapons and non-exclusionary discipline. Create_DIRS_table writes the XML into a one-column
 * DataTable whose rows hold the header lines, whole school elements and whole incident elements,
 * using CreateStartStr, CreateValStr and CreateEndStr. It then passes that table and a file name
 * to PrireTia.Common.ExportFile_To_Text through Session entries.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using MySql.Data.MySqlClient;
using PrireTia;
using TelveRen;

/// <summary>
/// ASP.NET binds the protected control fields below to the same-named server controls in the page
/// markup; this code only sets their visibility, text, enabled state and data sources.
/// </summary>
public class MN_DIRS_File : System.Web.UI.Page
{
    protected progress ucProgress;
    /// <summary>
    /// Page_Load shows exactly one of pnl_indistrict and pnl_notindistrict on the first request,
    /// depending on whether the session is logged into the district rather than into a single
    /// building.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_search;
    /// <summary>
    /// Shown when the user lacks edit privilege, in the same step that disables btn_capture.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label lbl_dirs_link;
    /// <summary>
    /// Visible only when the session school year is 2025; for every other year Page_Load hides it.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_dirs_export_enabled;
    protected System.Web.UI.WebControls.Label lbl_message1;
    /// <summary>
    /// btn_check_errors reruns Check_Errors. btn_print_errors is made visible on first load, and
    /// Check_Errors enables it whenever any error category has rows.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_check_errors;
    protected System.Web.UI.WebControls.Button btn_print_errors;
    protected System.Web.UI.WebControls.Button btn_capture;
    /// <summary>
    /// The two message placeholders are keyed to the session year: the 2526 group shows only for
    /// 2025 and the 2627 one only for 2026, so for any other year neither shows.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_dirs_messages_2526;
    protected System.Web.UI.WebControls.Label lbl_message_2526_1;
    protected System.Web.UI.WebControls.Label lbl_message_2526_2;
    protected System.Web.UI.WebControls.Label lbl_message_2526_3;
    protected System.Web.UI.WebControls.PlaceHolder ph_dirs_messages_2627;
    protected System.Web.UI.WebControls.Label lbl_message_2627;
    protected System.Web.UI.UpdatePanel update_panel_summary;
    /// <summary>
    /// pnl_summary follows the same year rule as ph_dirs_export_enabled and is visible only for
    /// 2025.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    /// <summary>
    /// rpt_summary always gets the one-row school-year heading. Each error category has a label and
    /// repeater pair that Check_Errors hides unless it counted at least one error of that kind.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_cost_to_property_errors;
    protected System.Web.UI.WebControls.Repeater rpt_cost_to_property_errors;
    protected System.Web.UI.WebControls.Label lbl_incident_location_errors;
    protected System.Web.UI.WebControls.Repeater rpt_incident_location_errors;
    protected System.Web.UI.WebControls.Label lbl_state_id_errors;
    protected System.Web.UI.WebControls.Repeater rpt_state_id_errors;
    protected System.Web.UI.WebControls.Label lbl_birth_date_errors;
    protected System.Web.UI.WebControls.Repeater rpt_birth_date_errors;
    protected System.Web.UI.WebControls.Label lbl_mixed_sites_errors;
    protected System.Web.UI.WebControls.Repeater rpt_mixed_sites_errors;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;

    /// <summary>
    /// Kept in ViewState because it is only computed on the first request and must survive later
    /// postbacks. If nothing was ever stored, for example when Page_Load returned early, it reads
    /// as false, so the page defaults to read-only.
    /// </summary>
    public bool edit_allowed
    {
        get {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (Boolean)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    //constants to identify each type of string
    private const int k_xml_permitted = 1;
    /// <summary>
    /// These values are passed as whichString to MassageStringForPermittedCharactersOnly to pick a
    /// character set. Any value outside 1 to 4 falls back to the same set as k_xml_permitted.
    /// </summary>
    private const int k_alpha_dash_apostrophe = 2;
    private const int k_alphanumeric = 3;
    private const int k_numeric = 4;

    /// <summary>
    /// Runs on every request, but only the first request does the login, privilege and year setup.
    /// Postbacks rely on ViewState for control state and on edit_allowed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering btn_capture makes its click a full page postback instead of a partial
        // UpdatePanel refresh. The handler behind it writes a file to the response, which a
        // partial refresh cannot deliver.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_capture);

        // A missing session value makes Convert.ToInt16 return 0, which falls into the default
        // branch below and hides the export and summary areas. A non-numeric value throws
        // FormatException.
        Int16 tempYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        if (!Page.IsPostBack)
        {
            // For a building login the not-in-district panel shows and setup continues. For a
            // district login the in-district panel shows and the method returns at once, so
            // privileges, edit_allowed, year visibility and Check_Errors are all skipped.
            if (!(Lic_Specs.LoggedIntoDistrict()))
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
            // A privilege level of 3 in either discipline or state reporting sends the user to
            // NotAuth.aspx. Response.Redirect ends the request, so none of the lines below run for
            // that user.
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == 3) {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3) {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // Privilege 6 decides edit rights. It is stored in ViewState via edit_allowed and also
            // drives the read-only label and whether the capture button is enabled.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            lbl_Read_Only.Visible = !edit_allowed;
            btn_capture.Enabled = edit_allowed;

            ph_dirs_messages_2526.Visible = tempYear == 2025;
            ph_dirs_messages_2627.Visible = tempYear == 2026;

            // Only 2025 turns on the export placeholder and the summary panel. 2026 and any other
            // year, including 0 from a missing session value, hide both.
            switch (tempYear) {
                case 2025:
                    ph_dirs_export_enabled.Visible = true;
                    pnl_summary.Visible = true;
                    break;
                case 2026:
                    ph_dirs_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                default:
                    ph_dirs_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
            }

            // Only visibility is set here; Check_Errors turns on Enabled when it finds errors.
            btn_print_errors.Visible = true;

            // Fills the error repeaters as soon as the page first opens. Later refreshes come from
            // btn_check_errors_Click.
            Check_Errors();
        }

    }
    /// <summary>
    /// Wraps the text in angle brackets and adds a carriage return. The text may carry attributes
    /// or a processing instruction: "schoolList count=\"2\"" gives &lt;schoolList count="2"&gt;,
    /// and "?xml version=…?" gives the XML declaration line.
    /// </summary>
    protected string CreateStartStr(string begin_str)
    {
        begin_str = "<" + begin_str + ">\r";
        return begin_str;
    }
    /// <summary>
    /// Builds a closing tag from a bare element name, e.g. "school" becomes "&lt;/school&gt;"
    /// followed by a carriage return. It must be given the element name alone, without any
    /// attributes.
    /// </summary>
    protected string CreateEndStr(string end_str)
    {
        end_str = "</" + end_str + ">\r";
        return end_str;
    }
    /// <summary>
    /// Writes a complete element only when the value has text, so an empty value drops the element
    /// entirely. For example, ("schoolNumber","007") gives
    /// &lt;schoolNumber&gt;007&lt;/schoolNumber&gt; plus a carriage return, while ("numDays","")
    /// gives "". The value is inserted as is, with no escaping. A null value would throw on
    /// .Length; the callers pass ToString() results, which are never null.
    /// </summary>
    protected string CreateValStr(string variable_str, string val_str)
    {            
        if (val_str.Length > 0)
        {
            variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">\r";
        }
        else
        {
            variable_str = "";
        }

        return variable_str;
    }
    /// <summary>
    /// Maps only the exact strings "False" and "0" to "false". Everything else, including "",
    /// "false" in lower case and "no", yields "true".
    /// </summary>
    protected string checkBool(string boolVal)
    {
        string tempVal = "true";
        if ((boolVal == "False") || (boolVal == "0"))
        {
            tempVal = "false";
        }
        return tempVal;
    }
    /// <summary>
    /// Returns every non-exclusionary discipline row for the session school year, with no building
    /// filter. Create_DIRS_table later picks rows per offender record by ParentAutoSequenceID and
    /// IsAction1.
    /// </summary>
    protected DataTable LoadNonExclusionaryDiscipline()
    {
        Int16 School_Year_StartYear_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string tableName = "discipline_action_nonexclusionary_discipline_DIRS";

        // The year is inserted as a formatted Int16, so only digits and possibly a minus sign can
        // enter this SQL text. A missing session value gives YearAsOfFall = 0.
        string sqlStr = "SELECT StuRefNum, AutoSequenceID, ParentAutoSequenceID, NonExclusionaryDisciplineType, IsAction1 " +
                        " FROM " + tableName + 
                        "  WHERE YearAsOfFall = " + School_Year_StartYear_int.ToString() + ";";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStr);

    }

    /// <summary>
    /// Loads the weapon rows for the current building and year. When logged into the district it
    /// returns an empty DataTable with no columns, so any Select on ParentAutoSequenceID against it
    /// would fail.
    /// </summary>
    protected DataTable LoadDisciplineIncidents_Weapons()
    {
        MySqlConnection objConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Int16 School_Year_StartYear_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The state code passed to the query is always taken from the building spec at index 0,
        // not from the current building.
        string Spec_state_to_use_str = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        DataTable dt_Students = new DataTable();

        if (!(Lic_Specs.LoggedIntoDistrict()))
        {
            int School_Building_Number_To_Use_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            dt_Students = TelveRen.Discipline.LoadDisciplineIncidents_Weapons_School(objConn, School_Year_StartYear_int,
                Spec_state_to_use_str, School_Building_Number_To_Use_int);
        }

        return dt_Students;

    }
    /// <summary>
    /// Loads the incidents for the current building and year. It differs from
    /// LoadDisciplineIncident_StudentRecords only in the GROUP BY clause on BehaviorIncidentNumber.
    /// Both callers loop over this table once per incident, and select participant rows from the
    /// other table.
    /// </summary>
    protected DataTable LoadDisciplineIncidents()
    {
        MySqlConnection objConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Int16 School_Year_StartYear_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string Spec_state_to_use_str = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        DataTable dt_Students = new DataTable();

        if (!(Lic_Specs.LoggedIntoDistrict()))
        {
            int School_Building_Number_To_Use_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // The trailing clause text is handed to the query builder unchanged; the leading and
            // trailing spaces keep it separate from the SQL around it.
            dt_Students = TelveRen.Discipline.LoadDisciplineIncidents_School(objConn, School_Year_StartYear_int,
                Spec_state_to_use_str, School_Building_Number_To_Use_int," GROUP BY d.BehaviorIncidentNumber ");
        }

        return dt_Students;

    }
    /// <summary>
    /// Same query as LoadDisciplineIncidents, but with an empty extra clause, so the rows are
    /// participant records. Each row carries PerpetratorOrVictim, FullName, StateID, codes and the
    /// per-record flags that Create_DIRS_table and Check_Errors read.
    /// </summary>
    protected DataTable LoadDisciplineIncident_StudentRecords()
    {
        MySqlConnection objConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Int16 School_Year_StartYear_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string Spec_state_to_use_str = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        DataTable dt_Students = new DataTable();

        if (!(Lic_Specs.LoggedIntoDistrict()))
        {
            int School_Building_Number_To_Use_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            dt_Students = TelveRen.Discipline.LoadDisciplineIncidents_School(objConn, School_Year_StartYear_int,
                Spec_state_to_use_str, School_Building_Number_To_Use_int,"");
        }

        return dt_Students;

    }
    /// <summary>
    /// Event handler that starts the export. The returned table is ignored here because
    /// Create_DIRS_table already hands it to the export routine through Session.
    /// </summary>
    protected void Export_XML(object sender, EventArgs e)
    {
        Create_DIRS_table();
    }

    /// <summary>
    /// Builds the whole XML in this order: declaration, batch header, schoolList, then one row per
    /// incident inside incidentList, then the closing tags. Each DataTable row is one text record,
    /// and the export writes the rows in sequence. Every opening tag pushed into a fragment must be
    /// matched by a CreateEndStr in the same fragment or a later row, or the file is not
    /// well-formed.
    /// </summary>
    protected DataTable Create_DIRS_table()
    {
        int discipline_agency_id_int = 1;
        //using Lic_Specs to retrieve values necessary to create the XML header elements
        string schoolNumber_str = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string districtNumber_str = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string districtType_str = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        //setting variables for the use of constructing the XML header
        int currentSchoolYear_int = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        currentSchoolYear_int.ToString().PadLeft(2, '0');

        // The school-year part of the file name joins the fall year and the next year. With
        // lic_yearAsOfFall 25 it gives "25" and 26, so sch_year is "2526". A four-digit fall year
        // would give an eight-digit string. sch_year is also the year key passed to
        // GetDisciplineRecordComment below.
        string previousSchoolYear_str = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(2, '0');
        currentSchoolYear_int = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;

        //variables to create the name of the XML file
        string sch_year = previousSchoolYear_str + currentSchoolYear_int.ToString().PadLeft(2, '0');

        string exportBuildingNum_str = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        int Spec_year_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Today's date in yyyyMMdd form, with month and day padded to two digits.
        string fileCreationDate_str = DateTime.Now.Date.Year.ToString()
                                        + DateTime.Now.Date.Month.ToString().PadLeft(2, '0')
                                        + DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        // For district "0012", school "007" and sch_year "2526" the name is "DIRS_0012007_2526_"
        // followed by the date. Later lines append ".xml" when storing it in Session.
        string fileName = "DIRS_" + districtNumber_str + schoolNumber_str + "_" + sch_year + "_" +
            fileCreationDate_str;

        // The root start tag carries the xsi namespace declaration as an attribute string. Its
        // closing tag near the end uses the bare name "DIRSBatchFile".
        string DIRSBatchFile_String = "DIRSBatchFile xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
        // Passed through CreateStartStr, this yields the <?xml … ?> declaration, which must be the
        // first record in the file.
        string XMLVersionEncoding_str = "?xml version=\"1.0\" encoding=\"ISO-8859-1\"?";

        //beginning of object structures
        DataTable xml_dt = new DataTable();
        // The single "Record" string column is the only column. Every row holds one text fragment:
        // a header line, a whole school element or a whole incident element.
        DataColumn xml_col = new DataColumn();
        xml_col.DataType = System.Type.GetType("System.String");
        xml_col.ColumnName = "Record";
        xml_dt.Columns.Add(xml_col);

        //Building DataTables to be used appending into the table above -----------------------------
        string tableName = SqlTableDefinitions.GetAYearTablename("static_buildings");
        // The table name is resolved for the current year, and the building number is inserted as
        // unquoted text, so it must be numeric. The row count also becomes the schoolList count
        // attribute.
        DataTable temp_buildings_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber " +
            ", DbBuildingNumber " +
            ", SafetySpecialist " +
            ", HabitualTruants " +
            ", HasSafetyPlan " +
            ", HasAntiViolencePolicy " +
            ", HasDrugEducation " +
            ", HasZeroTolerancePolicy " +
            ", HasAntiBullyingPolicy " +
            ", HasCrisisPlan " +
            ", HasComplaintProcedure " +
            " FROM " + tableName + 
            " WHERE DbBuildingNumber = " + exportBuildingNum_str + ";");

        // All five loaders run before any XML is written. For a district login three of them
        // return empty tables, so no incidents are written.
        DataTable incidents_dt = LoadDisciplineIncidents();
        DataTable dic_students_dt = LoadDisciplineIncident_StudentRecords();
        DataTable dic_nonstudent_dt = TelveRen.Discipline.LoadDisciplineIncidentNonStudentVictims(""); 
        DataTable dic_weapons_dt = LoadDisciplineIncidents_Weapons();
        DataTable dic_nonexcl_dt = LoadNonExclusionaryDiscipline();
        //End DataTables to be used appending into the xml_dt table---------------------------------

        DataRow objDR;

        //First row of the table, start of XML build
        objDR = xml_dt.NewRow();
        // The declaration row is added before anything else so it is the first line of the
        // exported file.
        objDR["Record"] = CreateStartStr(XMLVersionEncoding_str);
        xml_dt.Rows.Add(objDR);

        //Building first section of XML, BatchFile
        objDR = xml_dt.NewRow();
        objDR["Record"] = CreateStartStr(DIRSBatchFile_String).ToString();
        xml_dt.Rows.Add(objDR);
        objDR = xml_dt.NewRow();
        // These header values are already padded. If either one is empty, CreateValStr leaves its
        // element out.
        objDR["Record"] = CreateValStr("districtNumber", districtNumber_str);
        xml_dt.Rows.Add(objDR);
        objDR = xml_dt.NewRow();
        objDR["Record"] = CreateValStr("districtType", districtType_str);
        xml_dt.Rows.Add(objDR);
        
        //Loop through the list of building values found in the static_buildings table
        //NOTE: This is something we do not seem to do for any other export. This is because we are creating
        //the XML here without writing a query for it, we are creating it in a datatable and appending it
        //to our datatable to convert to a .txt file in the end.
        objDR = xml_dt.NewRow();
        // The count attribute is the number of building rows, and the loop below writes exactly
        // one school element per row, so the count always matches.
        objDR["Record"] = CreateStartStr("schoolList count=\"" + temp_buildings_dt.Rows.Count + "\"");
        xml_dt.Rows.Add(objDR); //appending this line to xml_dt

        // Each building row becomes one DataTable row containing the whole <school> element, with
        // carriage returns between its tags.
        foreach (DataRow tempBuildingsDTRow in temp_buildings_dt.Rows) {
            DataRow objBuildingRows = xml_dt.NewRow();
            StringBuilder fileString = new StringBuilder();
            string schoolNumberTemp = tempBuildingsDTRow["BuildingNumber"].ToString();

            string safetyRepStr = tempBuildingsDTRow["SafetySpecialist"].ToString();
            // An empty safety specialist is replaced with "Not Specified" so that CreateValStr
            // does not drop the element. An empty HabitualTruants value gets no such default and
            // its element is left out.
            if (string.IsNullOrEmpty(safetyRepStr)) {
                safetyRepStr = "Not Specified";
            }
            string truanceStr = tempBuildingsDTRow["HabitualTruants"].ToString();
            // Each policy flag is written as lower-case "true" or "false". These columns must hold
            // values Convert.ToBoolean accepts; a DBNull throws InvalidCastException and ends the
            // export.
            string SafetyPlanStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasSafetyPlan"]) ? "true" : "false";
            string AntiViolencePolicyStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasAntiViolencePolicy"]) ? "true" : "false";
            string DrugEducationStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasDrugEducation"]) ? "true" : "false";
            string ZeroTolerancePolicyStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasZeroTolerancePolicy"]) ? "true" : "false";
            string AntiBullyingPolicyStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasAntiBullyingPolicy"]) ? "true" : "false";
            string CrisisPlanStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasCrisisPlan"]) ? "true" : "false";
            string DisciplineComplaintStr = System.Convert.ToBoolean(tempBuildingsDTRow["HasComplaintProcedure"]) ? "true" : "false";

            //constructing XML for buildings
            fileString.Append(CreateStartStr("school"));
            fileString.Append(CreateValStr("schoolNumber", schoolNumberTemp.PadLeft(3,'0')));
            fileString.Append(CreateValStr("safetySpecialist", safetyRepStr));
            fileString.Append(CreateValStr("habitualTruants", truanceStr));
            fileString.Append(CreateValStr("safetyPlan", SafetyPlanStr));
            fileString.Append(CreateValStr("antiViolencePolicy", AntiViolencePolicyStr));
            fileString.Append(CreateValStr("drugEducation", DrugEducationStr));
            fileString.Append(CreateValStr("zeroTolerancePolicy", ZeroTolerancePolicyStr));
            fileString.Append(CreateValStr("antiBullyingPolicy", AntiBullyingPolicyStr));
            fileString.Append(CreateValStr("crisisPlan", CrisisPlanStr));
            fileString.Append(CreateValStr("disciplineComplaintProcedure", DisciplineComplaintStr));
            fileString.Append(CreateEndStr("school"));
             
            // Stores the finished school element as one record before moving to the next building.
            objBuildingRows["Record"] = fileString.ToString();
            xml_dt.Rows.Add(objBuildingRows);

        }
        objDR = xml_dt.NewRow();
        objDR["Record"] = CreateEndStr("schoolList");
        xml_dt.Rows.Add(objDR); //appending this line to xml_dt

        //End of building section, item 1 done.
        //*****************************************

        //The rest of items are not pulled from a table, but are constructed from our various logic
        //start incident list build
        objDR = xml_dt.NewRow();
        // Opens the incident list; each iteration below adds one complete incident element as its
        // own row.
        objDR["Record"] = CreateStartStr("incidentList");
        xml_dt.Rows.Add(objDR);

        //start incident build. Loop through incidents returned by query and build.
        foreach (DataRow incidentsDTRow in incidents_dt.Rows) {
            
            // Every element of this incident, including the offender, victim and weapon lists, is
            // gathered in fileString and added as one row at the end.
            DataRow objIncidentRows = xml_dt.NewRow();
            StringBuilder fileString = new StringBuilder();
            String iBehaviorIncidentNumber = incidentsDTRow["BehaviorIncidentNumber"].ToString();
            String externalIncidentId = iBehaviorIncidentNumber;
            String incidentDate = incidentsDTRow["IncidentDate"].ToString();
            // Incidents outside school hours are coded "2" and all others "1"; the flag must be
            // non-null for Convert.ToBoolean.
            string timeOfIncident = System.Convert.ToBoolean(incidentsDTRow["IsIncidentOcurredOutsideOfSchoolHours"]) ? "2" : "1"; 
            string schoolNumber = incidentsDTRow["BuildingNumber"].ToString();
            string costToProperty = incidentsDTRow["CostToProperty"].ToString();
            string incidentLocation = incidentsDTRow["IncidentLocation"].ToString();

            // The incident number is quoted as a string literal in the DataTable filter, so it is
            // matched by its text against participant rows whose role is 'P'.
            DataRow[] dr_perpetrators = dic_students_dt.Select("BehaviorIncidentNumber='" + externalIncidentId + "' AND PerpetratorOrVictim='P'");

            //Building xml 
            fileString.Append(CreateStartStr("incident"));
            {
                fileString.Append(CreateValStr("externalIncidentId", externalIncidentId));
                fileString.Append(CreateValStr("schoolNumber", schoolNumber.PadLeft(3,'0')));
                fileString.Append(CreateValStr("incidentDate", incidentDate));
                fileString.Append(CreateValStr("timeOfIncident", timeOfIncident));
                fileString.Append(CreateValStr("costToProperty", costToProperty));
                
                // The list always declares count="1". If IncidentLocation is empty, the location
                // element is dropped but the list tags stay.
                fileString.Append(CreateStartStr("incidentLocationList count=\"1\""));
                fileString.Append(CreateValStr("incidentLocation", incidentLocation));
                fileString.Append(CreateEndStr("incidentLocationList"));
                
                //We need to determine the number of actual players in this incident - perpetrators which are NOT UNKNOWN OFFENDERS.
                int player_Count = 0; //count of perpetrators that are not unknown offenders.
                // Perpetrators split into named offenders, counted in player_Count for the
                // offenderList count, and records whose FullName contains "Offender, Unknown". For
                // example, 3 perpetrators with 1 unknown give player_Count 2 and unknownCount 1.
                int unknownCount = 0;

                foreach (DataRow perp in dr_perpetrators) {
                    if (!perp["FullName"].ToString().Contains("Offender, Unknown")) {
                        player_Count++;
                    } else {
                        unknownCount++;
                    }
                }

                // Each unknown-offender record produces its own wasDangerousWeaponWithNoOffender
                // block rather than an offender element. Its single activity type is taken from
                // that record's OffenseCode.
                if (unknownCount > 0)
                {
                    foreach (DataRow incidentParticipantsDTRow in dr_perpetrators) {
                        if (incidentParticipantsDTRow["FullName"].ToString().Contains("Offender, Unknown")) 
                        { //unknown offender records are not included in the offenderList
                            String violationCode_str = incidentParticipantsDTRow["ViolationCode"].ToString();
                            String offenceCode_str = incidentParticipantsDTRow["OffenseCode"].ToString();
                            String parentSeqId = incidentParticipantsDTRow["AutoSequenceID"].ToString();

                            // Weapons belong to a participant record through ParentAutoSequenceID
                            // = AutoSequenceID. The ID is inserted unquoted, so it must be
                            // numeric.
                            DataRow[] listOWeapons = dic_weapons_dt.Select("ParentAutoSequenceID=" + parentSeqId);

                            fileString.Append(CreateStartStr("wasDangerousWeaponWithNoOffender"));
                            fileString.Append(CreateStartStr("wDWIActivityList"));
                            fileString.Append(CreateStartStr("wDWIActivity")); 
                            fileString.Append(CreateValStr("wDWIActivityType", offenceCode_str));
                            // OffenseCode "22" writes a weaponList with one weapon element for
                            // each matching weapon row. If no rows match, an empty weaponList is
                            // still written.
                            if (offenceCode_str == "22")
                            {
                                fileString.Append(CreateStartStr("weaponList"));
                                foreach (DataRow gun in listOWeapons)
                                {
                                    
                                    String weaponTypeTemp_str = gun["WeaponType"].ToString();
                                    String weaponNumberTemp_str = gun["NumberOfWeaponsInvolved"].ToString();
                                    // In this block the dangerous-weapon flags come from each
                                    // weapon row. In the named-offender weapon list further down
                                    // they come from the offender record instead.
                                    String stateStatuteTemp_str = System.Convert.ToBoolean(gun["IsWeaponDangerousByStateStatute"]) ? "true" : "false";
                                    String fedStatuteTemp_str = System.Convert.ToBoolean(gun["IsWeaponDangerousByFederalStatutes"]) ? "true" : "false";
                                    String gunLoadedTemp_str = System.Convert.ToBoolean(gun["WasGunLoaded"]) ? "true" : "false";
                                    String gunCasedTemp_str = System.Convert.ToBoolean(gun["WasGunCased"]) ? "true" : "false";
                                    String gunTrunkTemp_str = System.Convert.ToBoolean(gun["WasGunInTrunkOfVehicle"]) ? "true" : "false";

                                    fileString.Append(CreateStartStr("weapon"));
                                    fileString.Append(CreateValStr("weaponType", weaponTypeTemp_str));
                                    fileString.Append(CreateValStr("numberWeaponsInvolved", weaponNumberTemp_str));
                                    fileString.Append(CreateValStr("wasUsedAsADangerousWeaponState", stateStatuteTemp_str));
                                    fileString.Append(CreateValStr("wasUsedAsADangerousWeaponFed", fedStatuteTemp_str));
                                    fileString.Append(CreateValStr("isGunLoaded", gunLoadedTemp_str));
                                    fileString.Append(CreateValStr("isGunCased", gunCasedTemp_str));
                                    fileString.Append(CreateValStr("isGunInTrunk", gunTrunkTemp_str));
                                    fileString.Append(CreateEndStr("weapon"));                                    
                                }
                                fileString.Append(CreateEndStr("weaponList"));
                            }
                            else if (offenceCode_str == "3003"){
                                string arsonTypeTemp_str = incidentParticipantsDTRow["ArsonType"].ToString();
                                fileString.Append(CreateValStr("offenseType", arsonTypeTemp_str));
                            }
                            fileString.Append(CreateEndStr("wDWIActivity"));
                            fileString.Append(CreateEndStr("wDWIActivityList"));
                            fileString.Append(CreateEndStr("wasDangerousWeaponWithNoOffender"));
                        }
                    }
                }

                // The offenderList is written only when at least one named perpetrator exists. Its
                // count matches the number of offender elements because the loop below applies the
                // same FullName test.
                if (player_Count > 0)
                {
                    //start perpetrator build
                    fileString.Append(CreateStartStr("offenderList count=\"" + player_Count.ToString() + "\""));
                    foreach (DataRow incidentParticipantsDTRow in dr_perpetrators) {
                        // The StuRefNum is used to check special-education status and to key the
                        // comment lookups, while StateID is what goes into the file.
                        String offender_student_sid_str = incidentParticipantsDTRow["StuRefNum"].ToString();
                        if (!incidentParticipantsDTRow["FullName"].ToString().Contains("Offender, Unknown")) 
                        { //unknown offender records are not included in the offenderList
                            String offender_state_id_str = incidentParticipantsDTRow["StateID"].ToString();

                            String violationCode_str = incidentParticipantsDTRow["ViolationCode"].ToString();
                            String offenceCode_str = incidentParticipantsDTRow["OffenseCode"].ToString();
                            String offenderUnderSuspension_str = System.Convert.ToBoolean(incidentParticipantsDTRow["IsUnderSuspensionOrExpulsionAtTimeOfIncident"]) ? "true" : "false";
                            String offenderReferral_str = System.Convert.ToBoolean(incidentParticipantsDTRow["ReferralToLawEnforcement"]) ? "true" : "false";
                            String offenderArrest_str = System.Convert.ToBoolean(incidentParticipantsDTRow["ArrestedByLawEnforcement"]) ? "true" : "false";
                            String offenderRestraint_str = System.Convert.ToBoolean(incidentParticipantsDTRow["IsReasonableForceIncident"]) ? "true" : "false";
                            String offenderRestraintRole_str = incidentParticipantsDTRow["ReasonableForceAgent"].ToString();
                            String incidentTypeAlcohol_str = incidentParticipantsDTRow["AlcoholOrControlledSubstanceOffenseType"].ToString();
                            String incidentTypeDrugOffering_str = incidentParticipantsDTRow["IllegalDrugOffenseType"].ToString();
                            String incidentTypeDrug_str = incidentParticipantsDTRow["IllegalDrugType"].ToString();
                            String incidentTypeArson_str = incidentParticipantsDTRow["ArsonType"].ToString();
                            String incidentTypeAssault_str = incidentParticipantsDTRow["AssaultType"].ToString();
                            String incidentTypeBully_str = incidentParticipantsDTRow["BullyingHarrassmentType"].ToString();
                            String incidentTypeTech_str = incidentParticipantsDTRow["TechnologyType"].ToString();
                            // The dangerous-weapon flags are read once per offender record and
                            // reused both in the 3003/3022/3006 cases and in every weapon of the
                            // 3031 weapon list.
                            bool weaponStatute_bool = System.Convert.ToBoolean(incidentParticipantsDTRow["IsWeaponDangerousByStateStatute"]);
                            String dangerWeaponRoleState_str = weaponStatute_bool ? "true" : "false";
                            bool weaponFed_bool = System.Convert.ToBoolean(incidentParticipantsDTRow["IsWeaponDangerousByFederalStatutes"]);
                            String dangerWeaponRoleFederal_str = weaponFed_bool ? "true" : "false";
                            // Each offender record carries up to two actions. The ConsequenceCode
                            // fields decide whether an action is reported and which comment
                            // applies, while the ActionCode fields are the values written as
                            // disciplinaryActionType.
                            String actionType1_str = incidentParticipantsDTRow["ConsequenceCode1"].ToString();
                            String actionOffender1_str = incidentParticipantsDTRow["ActionCode1"].ToString();
                            String actionType2_str = incidentParticipantsDTRow["ConsequenceCode2"].ToString();
                            String actionOffender2_str = incidentParticipantsDTRow["ActionCode2"].ToString();
                            String lengthInDays_str = incidentParticipantsDTRow["LengthInDays"].ToString();
                            String lengthInDays2_str = incidentParticipantsDTRow["LengthInDaysRemoval2"].ToString();
                            String startDate1_str = incidentParticipantsDTRow["Action1StartDate"].ToString();
                            String startDate2_str = incidentParticipantsDTRow["Action2StartDate"].ToString();
                            String endDate1_str = incidentParticipantsDTRow["Action1EndDate"].ToString();
                            String endDate2_str = incidentParticipantsDTRow["Action2EndDate"].ToString();
                            String aesType1_str = incidentParticipantsDTRow["EducationalSettingType1"].ToString();
                            String aesType2_str = incidentParticipantsDTRow["EducationalSettingType2"].ToString();

                            //some counting for the discplinaryActionList to be written later
                            int dsaCount = 0;

                            // dsaCount counts how many of the two consequence codes are
                            // state-reportable for "MN". For example, a reportable code 1 and a
                            // non-reportable code 2 give count="1", and only the first
                            // disciplinaryAction block is written.
                            if (Discipline.IsStateReportableDisciplineAction(actionType1_str, "MN"))
                            {
                                dsaCount++;
                            }
                            if (Discipline.IsStateReportableDisciplineAction(actionType2_str, "MN"))
                            {
                                dsaCount++;
                            }

                            //building xml
                            fileString.Append(CreateStartStr("offender"));
                            // An empty StateID drops marssNumber entirely because of CreateValStr.
                            fileString.Append(CreateValStr("marssNumber", offender_state_id_str));
                            fileString.Append(CreateValStr("wasUnderCurrentSuspension", offenderUnderSuspension_str));
                            fileString.Append(CreateValStr("wasReferredLawEnforcement", offenderReferral_str));
                            fileString.Append(CreateValStr("wasArrestedLawEnforcement", offenderArrest_str));

                            // reasonableForceUsed is written only for students who are not special
                            // education on the incident date, and reasonableForceRole only when
                            // force was used.
                            if (!QualaRix.SpecialEducation.StudentIsSpecialEdOnDate(offender_student_sid_str, incidentDate))
                            {
                                  fileString.Append(CreateValStr("reasonableForceUsed", offenderRestraint_str));

                                if (offenderRestraint_str == "true")
                                {
                                    fileString.Append(CreateValStr("reasonableForceRole", offenderRestraintRole_str));
                                }
                            }
                            //start offenderActiviy
                            fileString.Append(CreateStartStr("offenderActivityList count=\"1\""));
                            // Each offender record yields exactly one activity, matching the fixed
                            // count="1" above.
                            fileString.Append(CreateStartStr("offenderActivity"));
                                fileString.Append(CreateValStr("offenderActivityType", offenceCode_str));

                                String parent_seq_id_str = incidentParticipantsDTRow["AutoSequenceID"].ToString();
                                // These are the weapons tied to this offender record, used only by
                                // the "3031" case.
                                DataRow[] EachStudentDisplayWeapons = dic_weapons_dt.Select("ParentAutoSequenceID=" + parent_seq_id_str);

                                //these codes require the use of offenseType
                                switch (violationCode_str) {
                                    // This switch is on ViolationCode, while offenderActivityType
                                    // above came from OffenseCode. Any violation code not listed
                                    // here adds nothing further to the activity.
                                    case "3002":
                                    case "3010":
                                        fileString.Append(CreateValStr("offenseType", incidentTypeAlcohol_str));
                                        break;
                                    case "3017":
                                        fileString.Append(CreateValStr("offenseType", incidentTypeDrugOffering_str));
                                        // The drug list always holds one drugType. A free-text
                                        // description is added only when the type is "Other" and a
                                        // stored comment exists.
                                        fileString.Append(CreateStartStr("drugTypeList"));
                                        fileString.Append(CreateValStr("drugType", incidentTypeDrug_str));
                                        if (incidentTypeDrug_str == "Other") {
                                            // Comments are looked up by student, building number,
                                            // sch_year, parent sequence ID and a field name.
                                            // Nothing is written when no comment text is found.
                                            string other_illegal_drug_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_other_illegal_drug_comment");
                                            if (!string.IsNullOrEmpty(other_illegal_drug_comment_str)) {
                                                fileString.Append(CreateValStr("drugTypeOtherDescription", other_illegal_drug_comment_str));
                                            }
                                        }
                                        fileString.Append(CreateEndStr("drugTypeList"));
                                        break;
                                    case "3003":
                                        fileString.Append(CreateValStr("offenseType", incidentTypeArson_str));
                                        // "3003" writes the arson offenseType followed by both
                                        // dangerous-weapon flags.
                                        fileString.Append(CreateValStr("wasUsedAsADangerousWeaponState", dangerWeaponRoleState_str));
                                        fileString.Append(CreateValStr("wasUsedAsADangerousWeaponFed", dangerWeaponRoleFederal_str));
                                        break;
                                    // "3022" and "3006" share a body and write only the two
                                    // dangerous-weapon flags.
                                    case "3022":                                    
                                    case "3006":
                                        fileString.Append(CreateValStr("wasUsedAsADangerousWeaponState", dangerWeaponRoleState_str));
                                        fileString.Append(CreateValStr("wasUsedAsADangerousWeaponFed", dangerWeaponRoleFederal_str));
                                        break;

                                    case "3004":                                                            
                                        fileString.Append(CreateValStr("offenseType", incidentTypeAssault_str));                                        
                                        break;

                                    case "3008":
                                        // Bullying and harassment is written as a one-item list,
                                        // not as offenseType.
                                        fileString.Append(CreateStartStr("bullyingHarassmentTypeList"));
                                        fileString.Append(CreateValStr("bullyingHarassmentType", incidentTypeBully_str));
                                        fileString.Append(CreateEndStr("bullyingHarassmentTypeList"));
                                        break;

                                    case "3024":                                    
                                        fileString.Append(CreateValStr("offenseType", incidentTypeTech_str));                                        
                                        break;

                                    case "3019":
                                        // "3019" adds a description only when a stored comment
                                        // exists; otherwise the activity has just its type.
                                        string other_behavior_description_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_other_behavior_description");
                                        if (!string.IsNullOrEmpty(other_behavior_description_comment_str)) {
                                            fileString.Append(CreateValStr("incidentTypeOtherDescription", other_behavior_description_comment_str));
                                        }
                                        break;
 
                                    case "3031":
                                        // "3031" writes one weapon element per linked weapon row.
                                        // Type, count and gun flags come from the weapon row, and
                                        // the two dangerous-weapon flags come from the offender
                                        // record.
                                        fileString.Append(CreateStartStr("weaponList"));
                                        foreach (DataRow gun in EachStudentDisplayWeapons) //write the weapon list
                                        {
                                            String weaponTypeTemp_str = gun["WeaponType"].ToString();
                                            String weaponNumberTemp_str = gun["NumberOfWeaponsInvolved"].ToString();
                                            String gunLoadedTemp_str = System.Convert.ToBoolean(gun["WasGunLoaded"]) ? "true" : "false";
                                            String gunCasedTemp_str = System.Convert.ToBoolean(gun["WasGunCased"]) ? "true" : "false";
                                            String gunTrunkTemp_str = System.Convert.ToBoolean(gun["WasGunInTrunkOfVehicle"]) ? "true" : "false";

                                            fileString.Append(CreateStartStr("weapon"));
                                            fileString.Append(CreateValStr("weaponType", weaponTypeTemp_str));
                                            fileString.Append(CreateValStr("numberWeaponsInvolved", weaponNumberTemp_str));
                                            fileString.Append(CreateValStr("wasUsedAsADangerousWeaponState", dangerWeaponRoleState_str));
                                            fileString.Append(CreateValStr("wasUsedAsADangerousWeaponFed", dangerWeaponRoleFederal_str));
                                            fileString.Append(CreateValStr("isGunLoaded", gunLoadedTemp_str));
                                            fileString.Append(CreateValStr("isGunCased", gunCasedTemp_str));
                                            fileString.Append(CreateValStr("isGunInTrunk", gunTrunkTemp_str));
                                            fileString.Append(CreateEndStr("weapon"));

                                        }
                                        fileString.Append(CreateEndStr("weaponList"));                                        
                                        break;
                                }

                            //finish offender Activity
                            fileString.Append(CreateEndStr("offenderActivity"));
                            fileString.Append(CreateEndStr("offenderActivityList"));

                            // The count was computed with the same reportability test that guards
                            // the two blocks below, so it equals the number of disciplinaryAction
                            // elements written.
                            fileString.Append(CreateStartStr("disciplinaryActionList count=\"" + dsaCount.ToString() + "\""));
                            //start dispciplinaryAction 
                            if (Discipline.IsStateReportableDisciplineAction(actionType1_str, "MN"))
                            {
                                fileString.Append(CreateStartStr("disciplinaryAction"));
                                // The reportability test and the comment switch use
                                // ConsequenceCode1, while the value written is ActionCode1.
                                fileString.Append(CreateValStr("disciplinaryActionType", actionOffender1_str));
                                switch (actionType1_str) {
                                    // "3011" writes the stored comment as noResponseExplanation,
                                    // and "3013" writes the same action-1 comment field as
                                    // otherExplanation. Other consequence codes add no
                                    // explanation.
                                    case "3011":
                                        string no_response_or_other_explanation_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_action1_other_or_no_school_response_comment");
                                        if (!string.IsNullOrEmpty(no_response_or_other_explanation_comment_str)) {
                                            fileString.Append(CreateValStr("noResponseExplanation", no_response_or_other_explanation_comment_str));
                                        }
                                        break;
                                    case "3013":
                                        string other_explanation_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_action1_other_or_no_school_response_comment");                                            
                                        if (!string.IsNullOrEmpty(other_explanation_comment_str)) {
                                            fileString.Append(CreateValStr("otherExplanation", other_explanation_comment_str));
                                        }
                                        break;                                        
                                }
                                // An empty LengthInDays drops numDays. The start and end dates are
                                // written only when present.
                                fileString.Append(CreateValStr("numDays", lengthInDays_str));
                                if(!string.IsNullOrEmpty(startDate1_str))
                                {
                                    fileString.Append(CreateValStr("startDate", startDate1_str));
                                }
                                if(!string.IsNullOrEmpty(endDate1_str))
                                {
                                    fileString.Append(CreateValStr("endDate", endDate1_str));
                                }

                                string oss_ed_set_comment_str;
                                // An educational setting of "0" means none is written. "9"
                                // additionally looks up the action-1 setting comment.
                                if (aesType1_str != "0") {
                                    fileString.Append(CreateValStr("aesType", aesType1_str));
                                    if (aesType1_str == "9") { //Other
                                        oss_ed_set_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_oss_educational_setting_comment1");
                                        if (!string.IsNullOrEmpty(oss_ed_set_comment_str)) {
                                            fileString.Append(CreateValStr("aesNoServiceProvidedExplanation", oss_ed_set_comment_str));
                                        }
                                    }
                                }

                                String parentAutoSequenceID_str = incidentParticipantsDTRow["AutoSequenceID"].ToString();

                                // Non-exclusionary types for action 1 are the rows of this
                                // offender record with IsAction1 = 1. The list tags are written
                                // only when at least one such row exists.
                                DataRow[] nonExclTypes = dic_nonexcl_dt.Select("ParentAutoSequenceID=" + parentAutoSequenceID_str + " AND IsAction1 = 1");

                                if (nonExclTypes.Length > 0) {
                                    fileString.Append(CreateStartStr("nonExclusionaryDisciplineTypeList"));
                                    foreach (DataRow ned in nonExclTypes) {
                                        String ned_str = ned["NonExclusionaryDisciplineType"].ToString();
                                        fileString.Append(CreateValStr("nonExclusionaryDisciplineType", ned_str));

                                        string ned_comment_str;
                                        // Types "8" and "16" each add an explanation from the
                                        // action-1 comment field when one is stored. Every other
                                        // type writes only its code.
                                        if ((ned_str == "8") || (ned_str == "16")) {
                                            ned_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parentAutoSequenceID_str, "txt_nonexclusionary_discipline_type_comment1");
                                            if (!string.IsNullOrEmpty(ned_comment_str)) {
                                                fileString.Append(CreateValStr("nonExclusionaryDisciplineExplanation", ned_comment_str));
                                            }
                                        }
                                    }
                                    fileString.Append(CreateEndStr("nonExclusionaryDisciplineTypeList"));
                                }

                                fileString.Append(CreateEndStr("disciplinaryAction"));
                            }

                            // Mirrors the action-1 block for the second action, using
                            // ConsequenceCode2/ActionCode2, LengthInDaysRemoval2, the action2 and
                            // "2" comment fields, and non-exclusionary rows with IsAction1 = 0.
                            if (Discipline.IsStateReportableDisciplineAction(actionType2_str, "MN"))
                            {
                                fileString.Append(CreateStartStr("disciplinaryAction"));
                                fileString.Append(CreateValStr("disciplinaryActionType", actionOffender2_str));
                                switch (actionType2_str)
                                {
                                    case "3011":
                                        string no_response_or_other_explanation_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_action2_other_or_no_school_response_comment");
                                        if (!string.IsNullOrEmpty(no_response_or_other_explanation_comment_str)) {
                                            fileString.Append(CreateValStr("noResponseExplanation", no_response_or_other_explanation_comment_str));
                                        }
                                        break;
                                    case "3013":
                                        string other_explanation_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_action2_other_or_no_school_response_comment");
                                        if (!string.IsNullOrEmpty(other_explanation_comment_str)) {
                                            fileString.Append(CreateValStr("otherExplanation", other_explanation_comment_str));
                                        }
                                        break;                                        
                                }
                                fileString.Append(CreateValStr("numDays", lengthInDays2_str));

                                if(!string.IsNullOrEmpty(startDate2_str))
                                {
                                    fileString.Append(CreateValStr("startDate", startDate2_str));
                                }
                                if(!string.IsNullOrEmpty(endDate2_str))
                                {
                                    fileString.Append(CreateValStr("endDate", endDate2_str));
                                }
                                string oss_ed_set_comment_str;
                                if (aesType2_str != "0") {
                                    fileString.Append(CreateValStr("aesType", aesType2_str));
                                    if (aesType2_str == "9") { //Other
                                        oss_ed_set_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parent_seq_id_str, "txt_oss_educational_setting_comment2");
                                        if (!string.IsNullOrEmpty(oss_ed_set_comment_str)) {
                                            fileString.Append(CreateValStr("aesNoServiceProvidedExplanation", oss_ed_set_comment_str));
                                        }
                                    }
                                }

                                String parentAutoSequenceID_str = incidentParticipantsDTRow["AutoSequenceID"].ToString();
                                
                                // IsAction1 = 0 picks the second action's non-exclusionary types
                                // for this offender record.
                                DataRow[] nonExclTypes = dic_nonexcl_dt.Select("ParentAutoSequenceID=" + parentAutoSequenceID_str + " AND IsAction1 = 0");

                                if (nonExclTypes.Length > 0) {
                                    fileString.Append(CreateStartStr("nonExclusionaryDisciplineTypeList"));
                                    foreach (DataRow ned in nonExclTypes) {
                                        String ned_str = ned["NonExclusionaryDisciplineType"].ToString();
                                        fileString.Append(CreateValStr("nonExclusionaryDisciplineType", ned_str));

                                        string ned_comment_str;
                                        if ((ned_str == "8") || (ned_str == "16")) {
                                            ned_comment_str = Discipline.GetDisciplineRecordComment(offender_student_sid_str, exportBuildingNum_str, sch_year, parentAutoSequenceID_str, "txt_nonexclusionary_discipline_type_comment2");
                                            if (!string.IsNullOrEmpty(ned_comment_str)) {
                                                fileString.Append(CreateValStr("nonExclusionaryDisciplineExplanation", ned_comment_str));
                                            }
                                        }
                                    }
                                    fileString.Append(CreateEndStr("nonExclusionaryDisciplineTypeList"));
                                }

                                fileString.Append(CreateEndStr("disciplinaryAction"));
                            }
                            fileString.Append(CreateEndStr("disciplinaryActionList"));
                            fileString.Append(CreateEndStr("offender"));
                            //end disciplinaryAction
                        } //end for each cycle for children "offenders"
                    }
                    fileString.Append(CreateEndStr("offenderList"));//end offender section
                }                

                //*************************************************************************
                //start for building victim list
                DataRow[] dr_victims_student = dic_students_dt.Select("BehaviorIncidentNumber='" + iBehaviorIncidentNumber + "' AND PerpetratorOrVictim='V'");
                
                //Count the number of non-students we have as well (children count)
                DataRow[] dr_victims_non_student = dic_nonstudent_dt.Select("BehaviorIncidentNumber=" + iBehaviorIncidentNumber);
                
                // The victim count is student victims plus non-student victims. For example, 2
                // student rows and 1 non-student row give count="3". The list tags are written
                // even when the count is 0.
                fileString.Append(CreateStartStr("victimList count=\"" + (dr_victims_student.Length + dr_victims_non_student.Length).ToString() + "\""));

                // STUDENT PARTICIPANT VICTIMS
                foreach (DataRow incidentParticipantsDTRow in dr_victims_student) {

                    fileString.Append(CreateStartStr("victim"));

                    // Type 1 for Students
                    fileString.Append(CreateValStr("victimType", "1"));
                    // Student victims are identified by StateID as marssNumber; non-student
                    // victims below have no such element.
                    String student_state_id = incidentParticipantsDTRow["StateID"].ToString();
                    fileString.Append(CreateValStr("marssNumber", student_state_id));

                    String victimInjury_str = System.Convert.ToBoolean(incidentParticipantsDTRow["IsVictimInjured"]) ? "true" : "false";
                    fileString.Append(CreateValStr("didInjuryOccur", victimInjury_str));
                    String victimBodyInjury_str = System.Convert.ToBoolean(incidentParticipantsDTRow["SeriousBodilyInjury"]) ? "true" : "false";
                    fileString.Append(CreateValStr("wasSeriousBodilyInjury", victimBodyInjury_str));
                    String victimCost_str = incidentParticipantsDTRow["CostToVictim"].ToString();
                    fileString.Append(CreateValStr("costToVictim", victimCost_str));

                    // reasonableForceRoleVictim is written only when reasonable force was recorded
                    // for this victim row.
                    bool attackPresent = System.Convert.ToBoolean(incidentParticipantsDTRow["IsReasonableForceIncident"]);
                    string attackPresent_str = attackPresent ? "true" : "false";
                    string radioVictimRestraintRole_str = incidentParticipantsDTRow["ReasonableForceAgent"].ToString();
                    fileString.Append(CreateValStr("reasonableForceUsedVictim", attackPresent_str));
                    if (attackPresent) {
                        fileString.Append(CreateValStr("reasonableForceRoleVictim", radioVictimRestraintRole_str));
                    }                        

                    fileString.Append(CreateEndStr("victim"));
                }


                // NON-STUDENT PARTICIPANT VICTIMS
                foreach (DataRow incidentParticipantsDTRow in dr_victims_non_student) {

                    fileString.Append(CreateStartStr("victim"));

                    // For non-student victims the victimType comes from the row instead of the
                    // fixed student type.
                    String victimType_str = incidentParticipantsDTRow["VictimType"].ToString();
                    fileString.Append(CreateValStr("victimType", victimType_str));

                    String didInjuryOccur_str = discipline_agency_id_int != 0 ? "true" : "false";
                    fileString.Append(CreateValStr("didInjuryOccur", didInjuryOccur_str));
                    // As for student victims, serious injury and reasonable force are read from
                    // the row and must be non-null for Convert.ToBoolean.
                    String victimBodyInjury_str = System.Convert.ToBoolean(incidentParticipantsDTRow["SeriousBodilyInjury"]) ? "true" : "false";
                    fileString.Append(CreateValStr("wasSeriousBodilyInjury", victimBodyInjury_str));
                    String victimCost_str = incidentParticipantsDTRow["CostToVictim"].ToString();
                    fileString.Append(CreateValStr("costToVictim", victimCost_str));

                    bool attackPresent = System.Convert.ToBoolean(incidentParticipantsDTRow["IsReasonableForceIncident"]);
                    string attackPresent_str = attackPresent ? "true" : "false";
                    string radioVictimRestraintRole_str = incidentParticipantsDTRow["ReasonableForceAgent"].ToString();
                    fileString.Append(CreateValStr("reasonableForceUsedVictim", attackPresent_str));
                    if (attackPresent) {
                        fileString.Append(CreateValStr("reasonableForceRoleVictim", radioVictimRestraintRole_str));
                    }                        

                    fileString.Append(CreateEndStr("victim"));
                }

                //***************************************************
                fileString.Append(CreateEndStr("victimList"));
                fileString.Append(CreateEndStr("incident"));
            
                // The finished incident, from <incident> to </incident>, becomes one record.
                objIncidentRows["Record"] = fileString.ToString();
                xml_dt.Rows.Add(objIncidentRows);
                //end incident build
            }
        }
        //constructing the end of the XML

            objDR = xml_dt.NewRow();
            // These closing records balance the incidentList and DIRSBatchFile start tags written
            // earlier, so they must come after every incident row.
            objDR["Record"] = CreateEndStr("incidentList");
            xml_dt.Rows.Add(objDR);

            objDR = xml_dt.NewRow();
            objDR["Record"] = CreateEndStr("DIRSBatchFile");
            xml_dt.Rows.Add(objDR);

        //setting the headers required to export the file
        Session["ExportFileName"] = fileName + ".xml";
        // The table, file name, delimiter and header count are not passed as arguments to
        // ExportFile_To_Text, so they are handed over through these Session entries. All of them
        // must be set before that call. An empty delimiter and zero header rows mean the records
        // are written as they are.
        Session["ExportFileDelimiter"] = "";        
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = xml_dt;
        
        // Writes the stored table out as the export file. The same table is returned for callers
        // that want it.
        PrireTia.Common.ExportFile_To_Text(false,false);
        return xml_dt;
    }

    /// <summary>
    /// Reruns the validation on demand, since Page_Load only runs it on the first request.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Reloads the incident and participant data and collects error messages by category. Each
    /// category has a counter, a DataTable cloned from the ERROR pattern, and a label and repeater
    /// pair shown only when its counter is above zero. The lists are sorted by message text, bound,
    /// and the summary UpdatePanel is refreshed.
    /// </summary>
    protected void Check_Errors()
    {
        //using Lic_Specs to retrieve values necessary to create the XML header elements
        string schoolNumber_str = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string districtNumber_str = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string districtType_str = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        //setting variables for the use of constructing the XML header
        int currentSchoolYear_int = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        currentSchoolYear_int.ToString().PadLeft(2, '0');
        string previousSchoolYear_str = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(2, '0');
        currentSchoolYear_int = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string currentSchoolYear_str = currentSchoolYear_int.ToString().PadLeft(2, '0');

        string exportBuildingNum_str = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The session year is used only in the summary heading here; a missing value gives 0.
        int Spec_year_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //Building DataTables to be used appending into the table above -----------------------------
        string tableName = SqlTableDefinitions.GetAYearTablename("static_buildings");
        DataTable temp_buildings_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber " +
            ", DbBuildingNumber " +
            ", SafetySpecialist " +
            ", HabitualTruants " +
            ", HasSafetyPlan " +
            ", HasAntiViolencePolicy " +
            ", HasDrugEducation " +
            ", HasZeroTolerancePolicy " +
            ", HasAntiBullyingPolicy " +
            ", HasCrisisPlan " +
            ", HasComplaintProcedure " +
            " FROM " + tableName +
            " WHERE DbBuildingNumber = " + exportBuildingNum_str + ";");

        // The same loaders as the export are used, so the check sees the incidents and
        // participants that Create_DIRS_table would write.
        DataTable incidents_dt = LoadDisciplineIncidents();
        DataTable dic_students_dt = LoadDisciplineIncident_StudentRecords();
        DataTable dic_nonstudent_dt = TelveRen.Discipline.LoadDisciplineIncidentNonStudentVictims("");
        DataTable dic_weapons_dt = LoadDisciplineIncidents_Weapons();
        DataTable dic_nonexcl_dt = LoadNonExclusionaryDiscipline();
        //End DataTables to be used appending into the xml_dt table---------------------------------


        int costToProperty_error_count = 0;
        // One counter per category; each counter alone decides whether that category's label,
        // repeater and print button are turned on.
        int incidentLocationMissing_error_count = 0;
        int student_state_id_missing_error_count = 0;
        int birth_date_missing_error_count = 0;
        int mixed_sites_error_count = 0;

        // Index 0 is used as the summary table and index 1 as the pattern for the error tables.
        // Both have only the ERROR string column and no rows.
        DataTable[] dts = loadDT_summary();
        DataTable dt_summary = dts[0];
        DataTable empty_pattern_dt = dts[1];

        // Clone copies the schema without rows, so each category starts as an empty table with the
        // ERROR column. Its label and repeater stay hidden unless errors are found.
        DataTable dt_cost_to_property_errors = empty_pattern_dt.Clone();
        lbl_cost_to_property_errors.Visible = false;
        rpt_cost_to_property_errors.Visible = false;

        DataTable dt_incident_location_errors = empty_pattern_dt.Clone();
        lbl_incident_location_errors.Visible = false;
        rpt_incident_location_errors.Visible = false;

        DataTable dt_state_id_errors = empty_pattern_dt.Clone();
        lbl_state_id_errors.Visible = false;
        rpt_state_id_errors.Visible = false;

        DataTable dt_birth_date_errors = empty_pattern_dt.Clone();
        lbl_birth_date_errors.Visible = false;
        rpt_birth_date_errors.Visible = false;

        DataTable dt_mixed_sites_errors = empty_pattern_dt.Clone();
        lbl_mixed_sites_errors.Visible = false;
        rpt_mixed_sites_errors.Visible = false;

        // Every check below is made per incident row. One incident can add rows to several
        // categories and several rows to one category.
        foreach (DataRow incident in incidents_dt.Rows) {
            String iBehaviorIncidentNumber = incident["BehaviorIncidentNumber"].ToString();
            String incidentDate_str = incident["IncidentDate"].ToString();
            bool timeOfIncidentNotSchool_bool = System.Convert.ToBoolean(incident["IsIncidentOcurredOutsideOfSchoolHours"]);
            string dbBuildingNumber_str = incident["DbBuildingNumber"].ToString();
            String costToProperty_str = incident["CostToProperty"].ToString();
            String incidentLocation_str = incident["IncidentLocation"].ToString();

            // A cost to property of exactly "0" counts as missing and adds one error for the
            // incident.
            if (costToProperty_str == "0") {
                lbl_cost_to_property_errors.Text = "Cost to Property Errors";                
                DataRow costToProperty_empty_error_dr = dt_cost_to_property_errors.NewRow();
                costToProperty_empty_error_dr["ERROR"] = "Incident: " + iBehaviorIncidentNumber.PadLeft(5, ' ') + " - please specify a Cost to Property ";
                dt_cost_to_property_errors.Rows.Add(costToProperty_empty_error_dr);
                costToProperty_error_count++;
            }

            DataRow[] dr_perpetrators = dic_students_dt.Select("BehaviorIncidentNumber='" + iBehaviorIncidentNumber + "' AND PerpetratorOrVictim='P'");
            foreach (DataRow incidentParticipantsDTRow in dr_perpetrators)
            {
                // Each perpetrator row whose CostToProperty text differs from the incident row
                // adds its own error naming the student. The comparison is on text, so values must
                // match character for character.
                if (incidentParticipantsDTRow["CostToProperty"].ToString() != costToProperty_str)
                {
                    String student_name_str = incidentParticipantsDTRow["FullName"].ToString();
                    lbl_cost_to_property_errors.Text = "Cost to Property Errors";
                    DataRow costToProperty_match_dr = dt_cost_to_property_errors.NewRow();
                    costToProperty_match_dr["ERROR"] = "Incident: " + iBehaviorIncidentNumber.PadLeft(5, ' ') + "  Student: " + student_name_str + " - please make sure Cost to Property is consistent for all discipline records pertaining to this incident";
                    dt_cost_to_property_errors.Rows.Add(costToProperty_match_dr);
                    costToProperty_error_count++;
                }
            }

            // An incident location of exactly "0" counts as missing and adds one error.
            if (incidentLocation_str == "0") 
            {
                lbl_incident_location_errors.Text = "Incident Location Errors";                
                DataRow empty_incident_location_dr = dt_incident_location_errors.NewRow();
                empty_incident_location_dr["ERROR"] = "Incident: " + iBehaviorIncidentNumber.PadLeft(5, ' ') + " - please specify an incident location ";
                dt_incident_location_errors.Rows.Add(empty_incident_location_dr);
                incidentLocationMissing_error_count++;
            }

            DataRow[] participantDR = dic_students_dt.Select("BehaviorIncidentNumber='" + iBehaviorIncidentNumber + "'");
            if (participantDR.Length > 0)
            {
                // The first participant's building is the reference, and every participant with a
                // different building adds one error row. For example, buildings A, B, B give two
                // rows for that incident.
                string firstBuildingNumber_str = participantDR[0]["BuildingNumber"].ToString();
                foreach (DataRow incidentParticipantsDTRow in participantDR)
                {
                    //the query for dic_students_dt includes students perporters and victims, so a single query
                    //to this datatable handles both, it just checks everyone.
                    if (incidentParticipantsDTRow["BuildingNumber"].ToString() != firstBuildingNumber_str)
                    {
                        lbl_mixed_sites_errors.Text = "Mixed Sites Errors";                        
                        DataRow mixedSites_Province_dr = dt_mixed_sites_errors.NewRow();
                        mixedSites_Province_dr["ERROR"] = "Incident: " + iBehaviorIncidentNumber.PadLeft(5, ' ') + " - known participants in an incident can only be from one MDE site.";
                        dt_mixed_sites_errors.Rows.Add(mixedSites_Province_dr);
                        mixed_sites_error_count++;
                    }
                }
            }     
        }

        // The heading shows the session year and the following year, so a session year of N reads
        // "N-(N+1)".
        int fall_yearfSchoolYear_int = (Spec_year_int + 1);

        DataRow dt_summary_message = dt_summary.NewRow();
        dt_summary_message["ERROR"] = "Summary for School Year " + Spec_year_int.ToString() + "-" +
            fall_yearfSchoolYear_int.ToString();
        dt_summary.Rows.Add(dt_summary_message);

        // The summary repeater always receives this one heading row, whatever the error counts.
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // Sorting by the message text groups the errors by incident. Because incident numbers are
        // left-padded with spaces to width 5, "   42" sorts ahead of "  123", keeping numeric
        // order for numbers up to five digits.
        dt_cost_to_property_errors = new DataView(dt_cost_to_property_errors)
        {
            Sort = "ERROR"
        }
        .ToTable();

        // The label and repeater are shown only with at least one error. Binding happens only in
        // that case, and the print button is enabled with it.
        lbl_cost_to_property_errors.Visible = costToProperty_error_count > 0;
        rpt_cost_to_property_errors.Visible = costToProperty_error_count > 0;
        if (costToProperty_error_count > 0)
        {
            rpt_cost_to_property_errors.DataSource = dt_cost_to_property_errors;
            rpt_cost_to_property_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        dt_incident_location_errors = new DataView(dt_incident_location_errors)
        {
            Sort = "ERROR"
        }
        .ToTable();

        lbl_incident_location_errors.Visible = incidentLocationMissing_error_count > 0;
        rpt_incident_location_errors.Visible = incidentLocationMissing_error_count > 0;
        if (incidentLocationMissing_error_count > 0)
        {
            rpt_incident_location_errors.DataSource = dt_incident_location_errors;
            rpt_incident_location_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        // The state ID and birth date categories follow the same sort, show and bind pattern,
        // driven by their own counters.
        dt_state_id_errors = new DataView(dt_state_id_errors)
        {
            Sort = "ERROR"
        }
        .ToTable();

        lbl_state_id_errors.Visible = student_state_id_missing_error_count > 0;
        rpt_state_id_errors.Visible = student_state_id_missing_error_count > 0;
        if (student_state_id_missing_error_count > 0)
        {
            rpt_state_id_errors.DataSource = dt_state_id_errors;
            rpt_state_id_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        dt_birth_date_errors = new DataView(dt_birth_date_errors)
        {
            Sort = "ERROR"
        }
        .ToTable();
        rpt_birth_date_errors.Visible = birth_date_missing_error_count > 0;
        lbl_birth_date_errors.Visible = birth_date_missing_error_count > 0;
        if (birth_date_missing_error_count > 0)
        {
            rpt_birth_date_errors.DataSource = dt_birth_date_errors;
            rpt_birth_date_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        dt_mixed_sites_errors = new DataView(dt_mixed_sites_errors)
        {
            Sort = "ERROR"
        }
        .ToTable();
        rpt_mixed_sites_errors.Visible = mixed_sites_error_count > 0;
        lbl_mixed_sites_errors.Visible = mixed_sites_error_count > 0;
        if (mixed_sites_error_count > 0)
        {
            rpt_mixed_sites_errors.DataSource = dt_mixed_sites_errors;
            rpt_mixed_sites_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        // Asks the summary UpdatePanel to re-render during a partial postback so the rebuilt lists
        // and labels reach the browser.
        update_panel_summary.Update();
    }

    //constructing the character sets for each type of string needed for the DIRS file

    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
    {
        // Cleans a value for the file by trimming it, replacing every character outside the chosen
        // set with a space, then escaping ", &, ', < and > as XML entities. For example, with the
        // numeric set " 12a3 " becomes "12 3". The xml set keeps O'Neil and turns it into
        // O&apos;Neil.
        string xmlPermittedChars_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
	    string alphaDashApostropheChars_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
        string alphanumericChars_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
        string numericChars_str = "0123456789 ";
        string charactersToKeep_str = "";

        switch(whichString)
        {
            case k_xml_permitted:
                charactersToKeep_str = xmlPermittedChars_str;
                break;
            case k_alpha_dash_apostrophe:
                charactersToKeep_str = alphaDashApostropheChars_str;
                break;
            case k_alphanumeric:
                charactersToKeep_str = alphanumericChars_str;
                break;
            case k_numeric:
                charactersToKeep_str = numericChars_str;
                break;
            default:
                charactersToKeep_str = xmlPermittedChars_str;
                break;
        }

        // Trimming happens before filtering, so a rejected character at either end stays as a
        // space. For example, "12a" with the numeric set gives "12 ".
        TempStr_str = TempStr_str.Trim();

        char[] arFixedData = TempStr_str.ToCharArray();

        //first check to make sure all the characters are OK
        for (int i = 0; i < arFixedData.Length; i++)
        {
            // Each rejected character is replaced in place, so the array length never changes.
            if (charactersToKeep_str.Contains(arFixedData[i].ToString()) == false)
            {
                arFixedData[i] = ' ';
            }
        }

        string TempStr2_str = "";

        // Check if the string contains any of the special XML characters (" & ' < >)
        byte[] arASCIINumbersData = System.Text.Encoding.ASCII.GetBytes(arFixedData);
        // Every character left after filtering is ASCII, so GetBytes gives exactly one byte per
        // character and index i lines up in both arrays. The result is built by repeated
        // concatenation, one character or entity at a time.
        for (int i = 0; i < arFixedData.Length; i++)
        {
            // The codes are ", &, ', < and >. Each is escaped as an entity and every other
            // character is copied. For example, "A&B" becomes "A&amp;B".
            if (arASCIINumbersData[i] == 34)
            {
                TempStr2_str = TempStr2_str + "&quot;";
            }
            else if (arASCIINumbersData[i] == 38)
            {
                TempStr2_str = TempStr2_str + "&amp;";
            }
            else if (arASCIINumbersData[i] == 39)
            {
                TempStr2_str = TempStr2_str + "&apos;";
            }
            else if (arASCIINumbersData[i] == 60)
            {
                TempStr2_str = TempStr2_str + "&lt;";
            }
            else if (arASCIINumbersData[i] == 62)
            {
                TempStr2_str = TempStr2_str + "&gt;";
            }
            else
            {
                TempStr2_str = TempStr2_str + arFixedData[i];
            }
        }
        // Only the five listed characters are escaped; every other kept character is copied
        // unchanged.
        return TempStr2_str;
    }

    //error reporting code 
    protected DataTable[] loadDT_summary()
    {
        // Builds the two tables Check_Errors needs: both have a single string column named ERROR
        // and no rows.
        DataTable summary_dt = new DataTable();
        DataTable empty_dt = new DataTable(); //constructing the clone pattern for other DataTableTables, so I don't have to redefine everytime
        DataColumn dc = new DataColumn();

        string ERROR_col = "ERROR";

        DataTable[] dts = new DataTable[2]; //return 1 - the summary dt, and return 2 - the empty summary error dt pattern clone

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = ERROR_col;
        summary_dt.Columns.Add(dc);

        // Clone copies only the column definition, so empty_dt has the same single ERROR column
        // and no rows.
        empty_dt = summary_dt.Clone();

        // The table at index 0 becomes the summary and the one at index 1 becomes the pattern.
        // Because both are empty with the same schema, either order gives the same result for
        // Check_Errors.
        dts[0] = empty_dt;
        dts[1] = summary_dt;

        return dts;
    }

}
