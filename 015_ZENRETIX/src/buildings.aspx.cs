/*
 * Shows and edits two database tables in Telerik RadGrids: a district table whose rows are keyed
 * by district number plus start year, and a per-year buildings table keyed by building number. On
 * the first request the page adds a missing column to the buildings table, checks the session
 * user's privileges, stores whether editing is allowed in ViewState, and binds both grids. On
 * later postbacks the ItemCommand handlers put a row into edit mode, hand an Update to the
 * matching ItemUpdated method, copy a district row, or cancel; the delete and add-row handlers run
 * their SQL directly. Every write builds a SQL string from control values and then reloads the
 * grid from the database, so old keys (from DataKeyValues) and new values (from the edit controls)
 * must be read from the row before it is rebound. The ItemDataBound handlers attach client-side
 * validation scripts, fill dropdowns and show or hide state-specific fields while a row is in edit
 * mode.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Configuration;
using System.Globalization;
using GalmeNia;

public partial class buildings : System.Web.UI.Page
{
    /// <summary>
    /// Converts numeric text into an invariant-culture SQL literal and passes the "NULL" sentinel
    /// through unchanged. For example, "012.50" parses to the decimal 12.50 and comes back as
    /// "12.50", and "1e3" becomes "1000". An empty or non-numeric string throws FormatException, so
    /// callers replace empty input with "NULL" or "0" before calling.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        // The comparison ignores case, so "null" or "Null" typed into a box is also emitted as the
        // SQL keyword.
        if (string.Equals(value, "NULL", StringComparison.OrdinalIgnoreCase))
        {
            return "NULL";
        }
        // NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal point and
        // an exponent, but no thousands separator, so "1,000" throws and the update that was being
        // built never runs.
        return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Kept in ViewState so the value set on the first request survives postbacks, when Page_Load
    /// no longer recomputes it. It reads false until something sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                // Unboxing cast; anything other than a bool stored under this key would throw
                // InvalidCastException.
                return ((bool)ViewState["edit_allowed"]);
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

	/// <summary>
	/// All setup happens only on the initial GET; on postbacks the grids and edit_allowed come back
	/// from view state, and the event handlers reload the data themselves.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!Page.IsPostBack)
        {
            // Runs before LoadBuildings because the buildings query selects DbBuildingNumber,
            // which this call adds when the column is missing.
            EnsureStaticBuildingsTableSchemaIsNew();
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            CurrentUserSettings cus = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];

            // Response.Redirect(string) ends the response, so the dereference of cus below is not
            // reached when the session has expired.
            if (cus == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }

            // Only a user whose four privileges are all 3 is sent away; any other combination
            // reaches the grids, possibly as read-only.
            if (cus.AttendancePriv == 3 && cus.SchedulesPriv == 3 && cus.GradesPriv == 3 && cus.PeriodAttendancePriv == 3) 
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            else 
            { 
                // Editing needs at least one privilege equal to 1. For example, Attendance 2 with
                // Schedules 1 gives true, while all four at 2 gives false and shows the read-only
                // label.
                edit_allowed = (cus.AttendancePriv == 1 || cus.SchedulesPriv == 1 || cus.GradesPriv == 1 || cus.PeriodAttendancePriv == 1);
                if (!edit_allowed) { lbl_Read_Only.Visible = true; }

                //District Information
                LoadDistrict();

                //Building Information
                LoadBuildings();
            }            
        }
    }

    /// <summary>
    /// Reads every row of static_district (this table name is not year-specific) and rebinds the
    /// grid. Each district change calls this again so the grid shows what is now in the database.
    /// </summary>
    protected void LoadDistrict()
    {
        string district_table_name = "static_district";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sd.DistrictNumber " +
                                                                    ", sd.DistrictName " +
                                                                    ", sd.LeaId " +
                                                                    ", sd.StartYearAsOfFall" +
                                                                    ", sd.EndYearAsOfFall" +
                                                                    ", sd.UpdateUsername" +
                                                                    ", sd.UpdateDate" +
                                                                " FROM " + district_table_name + " sd" +
                                                                ";");

        // The first column is hidden for read-only users, which removes their way into edit mode.
        gv_district.Columns[0].Visible = edit_allowed;
        // The column at index 4 is shown for every licensed state except "IA".
        gv_district.Columns[4].Visible = (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA");

        gv_district.DataSource = dt;
        gv_district.DataBind();
        gv_district.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        gv_district.MasterTableView.Rebind();

        // Makes the district update panel re-render in the partial-postback response so the
        // rebound grid reaches the browser.
        update_panel_district.Update();
    }

    /// <summary>
    /// Dispatches grid commands by exact, case-sensitive command name. Edit and Cancel toggle the
    /// clicked row, Update saves it, and Copy closes the row and starts a new one for the current
    /// school year.
    /// </summary>
    protected void gv_district_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The data is reloaded first and the clicked row is flagged afterward. The flag is
            // applied by position, so this assumes the rows come back in the same order they had
            // when the page was rendered.
            LoadDistrict();
            //make the edit button dissapear
            gv_district.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            //Update row only then change item to edit mode
            gv_district.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

            gv_district.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_district.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            gv_district_ItemUpdated(e.Item);
        }

        // Copy ends the selected district row at the year before the current school year, then
        // inserts a new row with the same number, name and LeaId that starts in the current school
        // year.
        if (e.CommandName.ToString().Equals("Copy"))
        {
            string district_table_name = "static_district";
            string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            string CurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // The session year's first two characters are prefixed with "20"; a value starting
            // with "23" gives 2023.
            int CurrentSchoolYear = Convert.ToInt16("20" + CurrentSQLYear.Substring(0, 2));

            string DistrictNumber = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["DistrictNumber"].ToString();
            // With a current school year of 2023, the old row is closed with an end year of 2022.
            int EndYearAsOfFall = CurrentSchoolYear - 1;
            string StartYearAsOfFall = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["StartYearAsOfFall"].ToString();

            // The row is matched on both DistrictNumber and StartYearAsOfFall because that pair
            // identifies a row in the district table.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + district_table_name +
                                                            " SET EndYearAsOfFall = " + EndYearAsOfFall.ToString() +
                                                                " , UpdateUsername = '" + username + "'" +
                                                                " , UpdateDate = Now()" +
                                                            " WHERE DistrictNumber = " + DistrictNumber +
                                                                " AND StartYearAsOfFall = " + StartYearAsOfFall +
                                                            ";");

            string districtName = Common_thread_safe.StringCleaner(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["DistrictName"].ToString());
            string LeaId =  e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["LeaId"].ToString();

            // An empty LeaId is written as the unquoted keyword NULL rather than an empty string.
            if (string.IsNullOrEmpty(LeaId)) 
            {
                LeaId = "NULL";
            }

            // EndYearAsOfFall is left out of the column list, so the new row's end year takes the
            // column's default.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + district_table_name +
                                                            " (" +
                                                              "  DistrictNumber" +
                                                                ", DistrictName" +
                                                                ", LeaId" +
                                                                ", StartYearAsOfFall" +
                                                                ", UpdateUsername" +
                                                                ", UpdateDate" +
                                                             ") " +
                                                        " VALUES " +
                                                            "( " +
                                                                DistrictNumber +
                                                                ", '" + districtName + "'" +
                                                                ", " + LeaId + "" +
                                                                ", " + CurrentSchoolYear.ToString() +
                                                                ", '" + username + "' " +
                                                                ", NOW() " +
                                                            " ); "
                                                        );
            LoadDistrict();

            gv_district.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadDistrict();
            //make the edit button appear
            gv_district.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            //Update row only then change item to edit mode
            gv_district.MasterTableView.Items[e.Item.ItemIndex].Edit = false;

            gv_district.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_district.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Runs once for each bound item. Rows in edit mode get the onblur validator, and each data row
    /// has its Copy button hidden when a copy would not apply.
    /// </summary>
    protected void gv_district_ItemDataBound(object sender, GridItemEventArgs e)
    {        
        string CurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The same "20"-prefix rule used by the Copy command, so both agree on which year counts
        // as current.
        int CurrentSchoolYear = Convert.ToInt16("20" + CurrentSQLYear.Substring(0, 2));

        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            TextBox txt_DistrictNumber = (TextBox)((GridEditableItem)e.Item).FindControl("txt_DistrictNumber");
            string ClientID = txt_DistrictNumber.ClientID.ToString();
            // On blur the browser calls ValidateCustomData with this box's rendered client ID.
            txt_DistrictNumber.Attributes.Add("onblur", "return ValidateCustomData('" + ClientID + "');");

            Lic_Specs.GetABuildingSpecsByIndex(0);
        }

        if (e.Item is GridDataItem)
        {
            // The Copy button is hidden when the row already has an end year or starts in or after
            // the current year. With a current year of 2023, a row starting in 2020 with no end
            // year keeps the button, and a row starting in 2023 loses it. An empty start year
            // makes int.Parse throw.
            if(!string.IsNullOrEmpty(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["EndYearAsOfFall"].ToString()) 
                || int.Parse(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["StartYearAsOfFall"].ToString()) >= CurrentSchoolYear)
            {
                GridDataItem item = (GridDataItem)e.Item;
                // Controls[0] is the button that the CopyColumn renders inside the cell.
                item["CopyColumn"].Controls[0].Visible = false;
            }            
        }
    }

    /// <summary>
    /// Saves the edited district row: new values come from the edit text boxes, and the original
    /// key comes from DataKeyValues. A blank or "0" number deletes the row; any other value updates
    /// it. Afterward the grid is reloaded and taken out of edit mode.
    /// </summary>
    protected void gv_district_ItemUpdated(GridItem itemRow)
    {
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string district_table_name = "static_district";
        string DistrictNumber = ((TextBox)itemRow.FindControl("txt_DistrictNumber")).Text;
        string DistrictName = ((TextBox)itemRow.FindControl("txt_DistrictName")).Text;
        string old_DistrictNumber = itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["DistrictNumber"].ToString();
        string LeaId = ((TextBox)itemRow.FindControl("txt_LeaId")).Text;

        // An empty LeaId becomes "NULL", which ToSqlNumber passes through as the SQL keyword.
        if (string.IsNullOrEmpty(LeaId))
        {
            LeaId = "NULL";
        }

        string StartYearAsOfFall = ((TextBox)itemRow.FindControl("txt_StartYearAsOfFall")).Text; ;
        string old_StartYearAsOfFall = itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["StartYearAsOfFall"].ToString();

        string EndYearAsOfFall = ((TextBox)itemRow.FindControl("txt_EndYearAsOfFall")).Text;

        // The same rule applies to the end year, so clearing the box reopens the row.
        if (string.IsNullOrEmpty(EndYearAsOfFall))
        {
            EndYearAsOfFall = "NULL";
        }

        DistrictName = Common_thread_safe.StringCleaner(DistrictName);

        // Only the exact strings "" and "0" trigger the delete. "00" falls through to the UPDATE
        // and is written as 0.
        if (DistrictNumber == "" || DistrictNumber == "0")
        {
            // The delete uses the old key pair, so it removes the row as it was loaded, whatever
            // was typed into the boxes.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + district_table_name +
                                                        " WHERE DistrictNumber = " + old_DistrictNumber + 
                                                            " AND StartYearAsOfFall = " + old_StartYearAsOfFall + 
                                                        ";");
        }
        else
        {
            // Each numeric value goes through ToSqlNumber, so a non-numeric entry such as "12a"
            // throws before any SQL runs. StartYearAsOfFall is not in the SET list; the row is
            // located by the old district number together with the start year from the text box.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + district_table_name +
                                                                " SET DistrictNumber = " + ToSqlNumber(DistrictNumber) +
                                                                    ", DistrictName = '" + DistrictName + "'" +
                                                                    ", LeaId = " + ToSqlNumber(LeaId) + 
                                                                    ", EndYearAsOfFall = " + ToSqlNumber(EndYearAsOfFall) + 
                                                                    ", UpdateUsername = '" + Common_thread_safe.StringCleaner(username) + "'" +
                                                                    ", UpdateDate = Now()" +
                                                                " WHERE DistrictNumber = " + ToSqlNumber(old_DistrictNumber) +
                                                                    " AND StartYearAsOfFall = " + ToSqlNumber(StartYearAsOfFall) +
                                                                ";");
        }

        // The reload happens before the edit flag is cleared so that the flag lands on the freshly
        // bound items.
        LoadDistrict();

        // After a delete there can be fewer rows. For example, deleting the last of three rows
        // leaves a count of 2, so index 2 no longer exists and is skipped.
        if (itemRow.ItemIndex < gv_district.MasterTableView.Items.Count)
        {
            gv_district.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
        }

        // Brings back the edit column that the Edit command hid.
        gv_district.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        gv_district.MasterTableView.Rebind();

        gv_district.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        update_panel_district.Update();
    }

    /// <summary>
    /// Loads the buildings table for the current year (the name comes from GetAYearTablename). It
    /// left-joins the two lookup tables so that codes with no matching description still appear,
    /// sorts by BuildingNumber, and shows or hides columns by license state, fall year and
    /// beta-test participation.
    /// </summary>
    protected void LoadBuildings()
    {
        string building_table_name = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string alternative_status_definitions = "building_settings_AlternativeStatus_RalvoBex_NE";
        string ungraded_detail_definitions = "building_settings_UngradedDetail_RalvoBex_NE";
        // The fall year drives the year-dependent columns below. A missing session value converts
        // to 0, which counts as earlier than 2022.
        short CurrentFallYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber " +
                                                                    ", sb.DbBuildingNumber " +
                                                                    ", sb.BuildingName " +
                                                                    ", sb.Min_Grade_Level " +
                                                                    ", sb.Max_Grade_Level " +
                                                                    ", sb.SchoolId " +
                                                                    ", sb.ResponsibleSchoolId " +
                                                                    ", sb.IsPrivateSchool " +
                                                                    ", sb.IsCharterSchool " +
                                                                    ", sb.HasSummerSchool "+
                                                                    ", sb.DefaultResidentDistrictNumber " +
                                                                    ", sb.DefaultResidentDistrictType " +
                                                                    ", sb.DefaultTransportingDistrictNumber " +
                                                                    ", sb.DefaultTransportingDistrictType " +
                                                                    ", sb.DefaultTransportationCategory " +
                                                                    ", sb.DefaultPercentEnrolled " +
                                                                    ", sb.DefaultStateAidCategory " +
                                                                    ", sb.DefaultSpecialEdEvaluationStatus " +
                                                                    ", sb.DefaultSpecialEdInstructionSetting " +
                                                                    ", sb.DefaultResidentCounty " +
                                                                    ", sb.DefaultEntryCode " +
                                                                    ", sb.CalendarCodeSuffix " +
                                                                    ", sb.Is_CEP_School " +
                                                                    ", sb.ITP_District " +
                                                                    ", sb.AlternativeStatus " +
                                                                    ", sb.UngradedDetail " +
                                                                    ", sb.IsFiberOpticConnection " +
                                                                    ", sb.IsAllClassroomsHaveWiFi " +
                                                                    ", sb.IsStudentsTakeHomeDevice " +
                                                                    ", sb.IsStudentsBringOwnDevice " +
                                                                    ", sb.WiFiDeviceCount " +
                                                                    ", alts.StatusDescriptor AS AlternativeStatusDescriptor " +
                                                                    ", ud.Descriptor AS UngradedDetailDescriptor " +
                                                                  " FROM " + building_table_name + " sb " +
                                                                  " LEFT JOIN " + alternative_status_definitions + " alts " +
                                                                    " ON alts.StatusCode = sb.AlternativeStatus" +
                                                                  " LEFT JOIN " + ungraded_detail_definitions + " ud" +
                                                                    " ON ud.Code = sb.UngradedDetail" +
                                                                  " ORDER BY sb.BuildingNumber" +
                                                                ";");


        // The license state selects which of the state-specific columns below are visible.
        string licState = Lic_Specs.CurrentBuildingSpecs().lic_State.ToString();

        // As in the district grid, the first column is shown only to users who may edit.
        gv_buildings.Columns[0].Visible = edit_allowed;

        gv_buildings.Columns[4].Visible = PrireTia.Common.IsRalvoBexState();

        // The header change and the visibility of column 5 both depend on the same beta-test key,
        // so they switch together.
        if (BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883"))
        {
            gv_buildings.Columns[4].HeaderText = "Reporting<br>School Id";
        }

        gv_buildings.Columns[5].Visible = BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883");

        
        //ia
        gv_buildings.Columns[10].Visible = (licState == "IA");

        //ia
        gv_buildings.Columns[12].Visible = (licState == "IA");

        //ne CEP
        gv_buildings.Columns[13].Visible = (licState == "NE" && CurrentFallYear == 2019);

        //ne CRDC
        gv_buildings.Columns[14].Visible = (licState == "NE" && CurrentFallYear < 2022);
        // Columns 14 through 20 share one rule. For "NE" with a fall year of 2021 they are shown;
        // from 2022 on they are all hidden.
        gv_buildings.Columns[15].Visible = (licState == "NE" && CurrentFallYear < 2022);
        gv_buildings.Columns[16].Visible = (licState == "NE" && CurrentFallYear < 2022);

        //ne
        gv_buildings.Columns[17].Visible = (licState == "NE" && CurrentFallYear < 2022);
        gv_buildings.Columns[18].Visible = (licState == "NE" && CurrentFallYear < 2022);
        gv_buildings.Columns[19].Visible = (licState == "NE" && CurrentFallYear < 2022);
        gv_buildings.Columns[20].Visible = (licState == "NE" && CurrentFallYear < 2022);

        //mn and ia
        gv_buildings.Columns[21].Visible = (licState == "MN" || licState == "IA");

        //mn
        gv_buildings.Columns[22].Visible = (licState == "MN");
        // Columns 22 through 29 appear only under an "MN" license.
        gv_buildings.Columns[23].Visible = (licState == "MN");
        gv_buildings.Columns[24].Visible = (licState == "MN");
        gv_buildings.Columns[25].Visible = (licState == "MN");
        gv_buildings.Columns[26].Visible = (licState == "MN");
        gv_buildings.Columns[27].Visible = (licState == "MN");
        gv_buildings.Columns[28].Visible = (licState == "MN");
        gv_buildings.Columns[29].Visible = (licState == "MN");

        //ia
        gv_buildings.Columns[30].Visible = (licState == "IA");
        gv_buildings.Columns[31].Visible = (licState == "IA");

        //ne
        gv_buildings.Columns[32].Visible = (licState == "NE");
        
        gv_buildings.DataSource = dt;
        gv_buildings.DataBind();
        gv_buildings.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        gv_buildings.MasterTableView.Rebind();

        update_panel_buildings.Update();
    }

    /// <summary>
    /// Returns the alternative-status codes as Value/Text pairs for binding to a dropdown. The
    /// table name is fixed whatever the license state.
    /// </summary>
    public static DataTable LoadAlternativeStatus()
    {
        string table_name = "";
        
        table_name = "building_settings_AlternativeStatus_RalvoBex_NE";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, StatusDescriptor AS Text FROM " + table_name + ";");
    }

    /// <summary>
    /// Returns the ungraded-detail codes as Value/Text pairs, read from a fixed table in the same
    /// way as LoadAlternativeStatus.
    /// </summary>
    public static DataTable LoadUngradedDetail()
    {
        string table_name = "";

        table_name = "building_settings_UngradedDetail_RalvoBex_NE";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS Value, Descriptor AS Text FROM " + table_name + ";");
    }

    /// <summary>
    /// Follows the same Edit, Update and Cancel pattern as the district grid, but has no Copy
    /// command.
    /// </summary>
    protected void gv_buildings_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Reloads the data first and then flags the row by its index, with the same assumption
            // about row order as the district Edit command.
            LoadBuildings();
            //make the edit button disappear
            gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            //Update row only then change item to edit mode
            gv_buildings.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

            gv_buildings.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_buildings.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            gv_buildings_ItemUpdated(e.Item);
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadBuildings();
            //make the edit button appear
            gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            //Update row only then change item to edit mode
            gv_buildings.MasterTableView.Items[e.Item.ItemIndex].Edit = false;

            gv_buildings.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_buildings.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Prepares a building row in edit mode: it attaches validators, fills and preselects the
    /// dropdowns, shows or hides the state-specific placeholders, and selects the stored grade
    /// levels. The license state is read on every bound item, including items that are not being
    /// edited.
    /// </summary>
    protected void gv_buildings_ItemDataBound(object sender, GridItemEventArgs e)
    {
        string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editItem = (GridEditableItem)e.Item;

            #region validation of text field

            // Both building-number boxes get the same onblur validator as the district number box.
            TextBox txt_BuildingNumber = (TextBox)editItem.FindControl("txt_BuildingNumber");
            string ClientID = txt_BuildingNumber.ClientID.ToString();
            txt_BuildingNumber.Attributes.Add("onblur", "return ValidateCustomData('" + ClientID + "');");

            TextBox txt_DbBuildingNumber = (TextBox)editItem.FindControl("txt_DbBuildingNumber");
            string ClientID_txt_DbBuildingNumber = txt_DbBuildingNumber.ClientID.ToString();
            txt_DbBuildingNumber.Attributes.Add("onblur", "return ValidateCustomData('" + ClientID_txt_DbBuildingNumber + "');");

            #endregion

            #region drop downs

            // Both lookup queries run each time an editing row is bound, so each dropdown always
            // lists the codes currently in the table.
            DataTable dt_alternative_status = LoadAlternativeStatus();
            string preselected_alternative_status = ((TextBox)editItem.FindControl("txt_alternative_status")).Text;
            DropDownList ddl_alternative_status = (DropDownList)editItem.FindControl("ddl_alternative_status");

            ddl_alternative_status.DataValueField = "Value";
            ddl_alternative_status.DataTextField = "Text";
            ddl_alternative_status.DataSource = dt_alternative_status;
            ddl_alternative_status.DataBind();
            // The stored code is copied from a hidden text box in the edit template. It is
            // assigned after DataBind, so it must match one of the list's Value entries.
            ddl_alternative_status.SelectedValue = preselected_alternative_status;

            DataTable dt_ungraded_detail = LoadUngradedDetail();
            string preselected_ungraded_detail = ((TextBox)editItem.FindControl("txt_ungraded_detail")).Text;
            DropDownList ddl_ungraded_detail = (DropDownList)editItem.FindControl("ddl_ungraded_detail");

            ddl_ungraded_detail.DataValueField = "Value";
            ddl_ungraded_detail.DataTextField = "Text";
            ddl_ungraded_detail.DataSource = dt_ungraded_detail;
            ddl_ungraded_detail.DataBind();
            ddl_ungraded_detail.SelectedValue = preselected_ungraded_detail;
            

            #endregion

            #region hide and show columns

            PlaceHolder ph_nebraska_cep_edit_only = (PlaceHolder)editItem.FindControl("ph_nebraska_cep_edit_only");
            // This placeholder needs only "NE", while grid column 13 also needs the fall year
            // 2019, so the edit form can show CEP fields that the grid column hides.
            ph_nebraska_cep_edit_only.Visible = (lic_state == "NE");

            short CurrentFallYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            PlaceHolder ph_nebraska_crdc_edit_only = (PlaceHolder)editItem.FindControl("ph_nebraska_crdc_edit_only");
            // Uses the same "NE" and before-2022 rule as grid columns 14 through 20.
            ph_nebraska_crdc_edit_only.Visible = (lic_state == "NE" && CurrentFallYear < 2022);

            PlaceHolder placeHolder_resident_district = (PlaceHolder)editItem.FindControl("ph_resident_district");
            placeHolder_resident_district.Visible = (lic_state == "MN" || lic_state == "IA");

            PlaceHolder ph_MN_MARSS_Defaults = (PlaceHolder)editItem.FindControl("ph_MN_MARSS_Defaults");
            ph_MN_MARSS_Defaults.Visible = (lic_state == "MN");

            PlaceHolder ph_iowa_edit_only = (PlaceHolder)editItem.FindControl("ph_iowa_edit_only");
            ph_iowa_edit_only.Visible = (lic_state == "IA");

            PlaceHolder ph_iowa_enrollment_history_defaults = (PlaceHolder)editItem.FindControl("ph_iowa_enrollment_history_defaults");
            ph_iowa_enrollment_history_defaults.Visible = (lic_state == "IA");

            PlaceHolder ph_calendar_code_suffix = (PlaceHolder)editItem.FindControl("ph_calendar_code_suffix");
            ph_calendar_code_suffix.Visible = (lic_state == "NE");

            PlaceHolder ph_SchoolId = (PlaceHolder)editItem.FindControl("ph_SchoolId");
            ph_SchoolId.Visible = PrireTia.Common.IsRalvoBexState();

            // Uses the same beta-test key as the grid header, so the label and the column header
            // change together.
            if (BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883"))
            {
                Label lbl_SchoolId = (Label)editItem.FindControl("lbl_SchoolId");
                lbl_SchoolId.Text = "Reporting SchoolId:";
            }

            PlaceHolder ph_Responsible_SchoolId = (PlaceHolder)editItem.FindControl("ph_Responsible_SchoolId");
            ph_Responsible_SchoolId.Visible = BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883");

            #endregion

            #region grade level drop downs

            // The hidden fields hold the stored grade levels. They are copied into dropdowns whose
            // items come from the markup, so each stored value must be one of those items.
            HiddenField hdn_Min_Grade_Level = (HiddenField)editItem.FindControl("hdn_Min_Grade_Level");
            HiddenField hdn_Max_Grade_Level = (HiddenField)editItem.FindControl("hdn_Max_Grade_Level");
            DropDownList ddl_Min_Grade_Level = (DropDownList)editItem.FindControl("ddl_Min_Grade_Level");
            DropDownList ddl_Max_Grade_Level = (DropDownList)editItem.FindControl("ddl_Max_Grade_Level");
            ddl_Min_Grade_Level.SelectedValue = hdn_Min_Grade_Level.Value;
            ddl_Max_Grade_Level.SelectedValue = hdn_Max_Grade_Level.Value;
            // Both dropdowns call ValidateGradeLevels with the min ID first and the max ID second,
            // so a change on either side checks the pair.
            ddl_Min_Grade_Level.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_Min_Grade_Level.ClientID.ToString() + "', '" + ddl_Max_Grade_Level.ClientID.ToString() + "' );");
            ddl_Max_Grade_Level.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_Min_Grade_Level.ClientID.ToString() + "', '" + ddl_Max_Grade_Level.ClientID.ToString() + "' );");

            #endregion
        }

    }

    /// <summary>
    /// Saves the edited building row. It reads every edit control, turns empty optional values into
    /// NULL (or 0 for a few fields), and then issues either a DELETE (blank building number) or one
    /// UPDATE located by the original building number. Afterward the grid is reloaded and taken out
    /// of edit mode.
    /// </summary>
    protected void gv_buildings_ItemUpdated(GridItem itemRow) 
    { 
        string StaticBuildingsTable = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string Building_Number = ((TextBox)itemRow.FindControl("txt_BuildingNumber")).Text;
        string DbBuildingNumber = ((TextBox)itemRow.FindControl("txt_DbBuildingNumber")).Text;
        string Building_Name = ((TextBox)itemRow.FindControl("txt_BuildingName")).Text;
        string School_Id =  ((TextBox)itemRow.FindControl("txt_SchoolId")).Text;
        string Responsible_SchoolId =  ((TextBox)itemRow.FindControl("txt_Responsible_SchoolId")).Text;
        string ITP_District = ((TextBox)itemRow.FindControl("txt_itp_district")).Text;
        bool is_private_school = ((CheckBox)itemRow.FindControl("cb_is_private_school")).Checked;
        bool is_charter_school = ((CheckBox)itemRow.FindControl("cb_is_charter_school")).Checked;
        bool has_summer_school = ((CheckBox)itemRow.FindControl("cb_has_summer_school")).Checked;
        
        bool IsCEPSchool  = ((CheckBox)itemRow.FindControl("cb_is_CEP_school")).Checked;
        string AlternativeStatus = ((DropDownList)itemRow.FindControl("ddl_alternative_status")).SelectedValue;
        string Min_Grade_Level = ((DropDownList)itemRow.FindControl("ddl_Min_Grade_Level")).SelectedValue;
        string Max_Grade_Level = ((DropDownList)itemRow.FindControl("ddl_Max_Grade_Level")).SelectedValue;

        // Each Default value that is left empty becomes "NULL". Any other value must be numeric
        // because it later goes through ToSqlNumber; for example, "05" is written as 5.
        string DefaultResidentDistrictNumber = ((TextBox)itemRow.FindControl("txt_default_resident_district_number")).Text;
        if (DefaultResidentDistrictNumber == "") { DefaultResidentDistrictNumber = "NULL"; }

        string DefaultResidentDistrictType = ((TextBox)itemRow.FindControl("txt_default_resident_district_type")).Text;
        if (DefaultResidentDistrictType == "") { DefaultResidentDistrictType = "NULL"; }

        string DefaultTransportingDistrictNumber = ((TextBox)itemRow.FindControl("txt_default_transporting_district_number")).Text;
        if (DefaultTransportingDistrictNumber == "") { DefaultTransportingDistrictNumber = "NULL"; }

        string DefaultTransportingDistrictType = ((TextBox)itemRow.FindControl("txt_default_transporting_district_type")).Text;
        if (DefaultTransportingDistrictType == "") { DefaultTransportingDistrictType = "NULL"; }

        string DefaultTransportationCategory = ((TextBox)itemRow.FindControl("txt_default_transportation_category")).Text;
        if (DefaultTransportationCategory == "") { DefaultTransportationCategory = "NULL"; }

        string DefaultPercentEnrolled = ((TextBox)itemRow.FindControl("txt_default_percent_enrolled")).Text;
        if (DefaultPercentEnrolled == "") { DefaultPercentEnrolled = "NULL"; }

        string DefaultStateAidCategory = ((TextBox)itemRow.FindControl("txt_default_state_aid_category")).Text;
        if (DefaultStateAidCategory == "") { DefaultStateAidCategory = "NULL"; }
        
        string DefaultSpecialEdEvaluationStatus = ((TextBox)itemRow.FindControl("txt_default_special_ed_evaluation_status")).Text;
        if (DefaultSpecialEdEvaluationStatus == "") { DefaultSpecialEdEvaluationStatus = "NULL"; }

        string DefaultSpecialEdInstructionSetting = ((TextBox)itemRow.FindControl("txt_default_special_ed_instruction_setting")).Text;
        if (DefaultSpecialEdInstructionSetting == "") { DefaultSpecialEdInstructionSetting = "NULL"; }

        string DefaultResidentCounty = ((TextBox)itemRow.FindControl("txt_default_resident_county")).Text;
        if (DefaultResidentCounty == "") { DefaultResidentCounty = "NULL"; }

        string DefaultEntryCode = ((TextBox)itemRow.FindControl("txt_default_entry_code")).Text;
        if (DefaultEntryCode == "") { DefaultEntryCode = "NULL"; }

        string CalendarCodeSuffix = ((TextBox)itemRow.FindControl("txt_calendar_code_suffix")).Text;

        if (CalendarCodeSuffix == "")
        {
            CalendarCodeSuffix = "NULL";
        }
        else 
        {
            // The suffix is the only text default. It is passed through StringCleaner and quoted,
            // while an empty suffix stays as the bare NULL keyword.
            CalendarCodeSuffix = "'" + Common_thread_safe.StringCleaner(CalendarCodeSuffix) + "'";
        }



        // Dropdown codes are quoted as strings, and an empty selection is written as NULL.
        if (AlternativeStatus == "") 
        {
            AlternativeStatus = "NULL";
        }
        else 
        {
            AlternativeStatus = "'" + AlternativeStatus + "'";
        }

        string UngradedDetail = ((DropDownList)itemRow.FindControl("ddl_ungraded_detail")).SelectedValue;

        if (UngradedDetail == "")
        {
            UngradedDetail = "NULL";
        }
        else
        {
            UngradedDetail = "'" + UngradedDetail + "'";
        }

        bool IsFiberOpticConnection = ((CheckBox)itemRow.FindControl("cb_fiber_optic_connection")).Checked;
        bool IsAllClassroomsHaveWiFi = ((CheckBox)itemRow.FindControl("cb_all_classrooms_have_wifi")).Checked;
        bool IsStudentsTakeHomeDevice = ((CheckBox)itemRow.FindControl("cb_students_take_home_device")).Checked;
        bool IsStudentsBringOwnDevice = ((CheckBox)itemRow.FindControl("cb_students_bring_own_device")).Checked;
        string WiFiDeviceCount = ((TextBox)itemRow.FindControl("txt_wifi_device_count")).Text;

        // An empty device count is stored as 0, unlike most other optional fields, which become
        // NULL.
        if (WiFiDeviceCount == "")
        {
            WiFiDeviceCount = "0";
        }

        // The original key is read before LoadBuildings rebinds the grid, because the UPDATE needs
        // it in its WHERE clause and the DELETE needs it to find the row.
        string old_BuildingNumber = itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["BuildingNumber"].ToString();
        Building_Name = Common_thread_safe.StringCleaner(Building_Name);

        // Default code is to nullify emptystring if not accounted for above
        if (DbBuildingNumber == "" || DbBuildingNumber == "0")
        {
            DbBuildingNumber = "NULL";
        }

        // An empty School Id or Responsible School Id is written as 0, not NULL.
        if (School_Id == "")
        {
            School_Id = "0";
        }
        if (Responsible_SchoolId == "")
        {
            Responsible_SchoolId = "0";
        }

        // ITP_District follows the same rule as DbBuildingNumber: "" or "0" becomes NULL.
        if (ITP_District == "" || ITP_District == "0")
        {
            ITP_District = "NULL";
        }

        // Clearing the building number deletes the row that had the original number.
        if (Building_Number == "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + StaticBuildingsTable + " WHERE BuildingNumber = " + old_BuildingNumber + ";");
        }
        else
        {
            // bool.ToString() produces True or False without quotes, so those values reach the SQL
            // as boolean keywords. Every value passed to ToSqlNumber has already been turned into
            // a number, "NULL" or "0" above.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + StaticBuildingsTable + " " +
                                                        " SET BuildingNumber = " + ToSqlNumber(Building_Number) +
                                                            " , DbBuildingNumber = " + ToSqlNumber(DbBuildingNumber) +
                                                            " , BuildingName = '" + Building_Name + "'" +
                                                            " , Min_Grade_Level = '" + Min_Grade_Level + "'" +
                                                            " , Max_Grade_Level = '" + Max_Grade_Level + "'" +
                                                            " , IsPrivateSchool = " + is_private_school.ToString() + 
                                                            ", IsCharterSchool = " + is_charter_school.ToString() +
                                                            ", HasSummerSchool = " + has_summer_school.ToString() +
                                                            ", Is_CEP_School = " + IsCEPSchool.ToString() +
                                                            ", ITP_District = " + ToSqlNumber(ITP_District) +
                                                            ", SchoolId = " + ToSqlNumber(School_Id) +
                                                            ", ResponsibleSchoolId = " + ToSqlNumber(Responsible_SchoolId) +
                                                            ", AlternativeStatus = " + AlternativeStatus +
                                                            ", UngradedDetail = " + UngradedDetail +
                                                            ", IsFiberOpticConnection = " + IsFiberOpticConnection.ToString() +
                                                            ", IsAllClassroomsHaveWiFi = " + IsAllClassroomsHaveWiFi.ToString() +
                                                            ", IsStudentsTakeHomeDevice = " + IsStudentsTakeHomeDevice.ToString() +
                                                            ", IsStudentsBringOwnDevice = " + IsStudentsBringOwnDevice.ToString() +
                                                            ", WiFiDeviceCount = " + ToSqlNumber(WiFiDeviceCount) +

                                                            ", DefaultResidentDistrictNumber = " + ToSqlNumber(DefaultResidentDistrictNumber) +
                                                            ", DefaultResidentDistrictType = " + ToSqlNumber(DefaultResidentDistrictType) +
                                                            ", DefaultTransportingDistrictNumber = " + ToSqlNumber(DefaultTransportingDistrictNumber) +
                                                            ", DefaultTransportingDistrictType = " + ToSqlNumber(DefaultTransportingDistrictType) +
                                                            ", DefaultTransportationCategory = " + ToSqlNumber(DefaultTransportationCategory) +
                                                            ", DefaultPercentEnrolled = " + ToSqlNumber(DefaultPercentEnrolled) +
                                                            ", DefaultStateAidCategory = " + ToSqlNumber(DefaultStateAidCategory) +
                                                            ", DefaultSpecialEdEvaluationStatus = " + ToSqlNumber(DefaultSpecialEdEvaluationStatus) +
                                                            ", DefaultSpecialEdInstructionSetting = " + ToSqlNumber(DefaultSpecialEdInstructionSetting) +
                                                            ", DefaultResidentCounty = " + ToSqlNumber(DefaultResidentCounty) +
                                                            ", DefaultEntryCode = " + ToSqlNumber(DefaultEntryCode) +
                                                            ", CalendarCodeSuffix = " + CalendarCodeSuffix +
                                                        " WHERE BuildingNumber = " + ToSqlNumber(old_BuildingNumber) +
                                                        ";");
        }

        // The reload comes before clearing the edit flag, for the same reason as in the district
        // save.
        LoadBuildings();

        // Guards against an index that no longer exists after a delete shrinks the item list.
        if (itemRow.ItemIndex < gv_buildings.MasterTableView.Items.Count) 
        {
            gv_buildings.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
        }

        //make the edit button appear
        gv_buildings.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        gv_buildings.MasterTableView.Rebind();

        gv_buildings.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Adds the nullable unsigned BIGINT column DbBuildingNumber right after BuildingNumber in the
    /// current year's buildings table. Because the column's existence is checked first, calling
    /// this on every first load is harmless once the column is there.
    /// </summary>
    protected void EnsureStaticBuildingsTableSchemaIsNew()
    {
        string StaticBuildingsTable = SqlTableDefinitions.GetAYearTablename("static_buildings");

        if (!SqlGenericFunctions.ColumnExistsInTable("DbBuildingNumber", StaticBuildingsTable))
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + StaticBuildingsTable +
                                                    " ADD COLUMN `DbBuildingNumber` " +
                                                    "BIGINT(20)" +
                                                    " UNSIGNED " +
                                                    "DEFAULT NULL" +
                                                    " AFTER `BuildingNumber`;"
                                                    );
        }
    }

    /// <summary>
    /// Inserts a blank building row numbered one past the current maximum and reloads the grid. The
    /// new row is not put into edit mode.
    /// </summary>
    protected void btn_add_row_Click(object sender, EventArgs e)
    {
        string StaticBuildingsTable = SqlTableDefinitions.GetAYearTablename("static_buildings");

        DataTable table_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(BuildingNumber) FROM " + StaticBuildingsTable + ";");
        int max_building_number = 1;

        // MAX over an empty table returns NULL, whose string form is "", so the first building
        // gets number 1. With a current maximum of 7, the new row gets 8.
        if (table_data.Rows[0][0].ToString() != "")
        {
            max_building_number = Convert.ToInt32(table_data.Rows[0][0].ToString()) + 1;
        }
        
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO "+ StaticBuildingsTable + "(BuildingNumber,DbBuildingNumber,BuildingName,IsPrivateSchool ,HasSummerSchool ,Is_CEP_School ,ITP_District ,SchoolId,ResponsibleSchoolId) " +
                                                                                                  "VALUES ( " + max_building_number.ToString() + ", NULL, '', 0, 0, 0, NULL, NULL, NULL);");

        LoadBuildings();
    }

    /// <summary>
    /// Inserts a blank district row. Its number is one past the highest district number, and its
    /// start year is one past the highest start year but never earlier than the current school
    /// year.
    /// </summary>
    protected void btn_add_row_district_Click(object sender, EventArgs e)
    {
        string district_table_name = "static_district";

        // The two maxima are computed independently, so the start year follows the latest start
        // year of any district, not of the district with the highest number.
        DataTable table_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(DistrictNumber)" +
                                                                            ", MAX(StartYearAsOfFall)" +
                                                                            " FROM " + district_table_name + ";");
        int district_number = 1;

        string CurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int CurrentSchoolYear = Convert.ToInt16("20" + CurrentSQLYear.Substring(0, 2));
        // 2009 is the start year used when the table is empty; the comparison below then raises it
        // to the current school year.
        int startYearAsOfFall = 2009;

        if (table_data.Rows[0][0].ToString() != "")
        {
            district_number = Convert.ToInt32(table_data.Rows[0][0].ToString()) + 1;
            startYearAsOfFall = Convert.ToInt32(table_data.Rows[0][1].ToString()) + 1;
        }

        // If the highest start year is 2020 and the current year is 2023, the new row starts in
        // 2023; if the highest start year is 2024, it starts in 2025.
        startYearAsOfFall = (CurrentSchoolYear > startYearAsOfFall) ? CurrentSchoolYear : startYearAsOfFall;

        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + district_table_name +
                                                        " (DistrictNumber,DistrictName,LeaId,StartYearAsOfFall,UpdateDate) " +
                                                    "VALUES ( " + district_number.ToString() + ", " +
                                                        "'', NULL, " + startYearAsOfFall + ", NOW() );");
        LoadDistrict();
    }

    /// <summary>
    /// Deletes the building by the number stored in the grid's data keys, then reloads and
    /// re-renders the buildings panel.
    /// </summary>
    protected void gv_buildings_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) 
    {
        string StaticBuildingsTable = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string buildingNumber = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["BuildingNumber"].ToString();

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + StaticBuildingsTable + " WHERE BuildingNumber = " + buildingNumber + ";");

        LoadBuildings();
        gv_buildings.MasterTableView.Rebind();
        gv_buildings.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        update_panel_buildings.Update();
    }
    /// <summary>
    /// Deletes one district row by its number and start-year pair, so other year ranges of the same
    /// district stay.
    /// </summary>
    protected void gv_district_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) 
    {
        string district_table_name = "static_district";
        string districtNumber = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["DistrictNumber"].ToString();
        string StartYearAsOfFall = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["StartYearAsOfFall"].ToString();

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + district_table_name + " WHERE DistrictNumber = " + districtNumber + " AND StartYearAsOfFall = " + StartYearAsOfFall + "; ");

        LoadDistrict();
        gv_district.MasterTableView.Rebind();
        gv_district.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        update_panel_district.Update();
    }
}
