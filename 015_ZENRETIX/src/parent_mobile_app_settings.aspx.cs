/*
 * Lets a user view and save one building's parent mobile app settings for the session's school
 * year: which grade terms are shown, school contact details, four custom links, the calendar
 * source, uploaded files and the list of food service menus. Page_Load fills the state and
 * term-type dropdowns before reading the stored settings row, because that row picks values in
 * those dropdowns; ManageTerms then shows the checkbox list that fits the chosen term type. Each
 * uploaded file kind (photo, map, bell schedule, handbook, calendar) has the same set of handlers,
 * which share the file's FileUploadID through a hidden field. Text values are written into SQL
 * either as the bare word NULL or as a single-quoted string passed through StringCleaner. Food
 * menus live in a Telerik grid whose ItemCommand handler sends each command to a load, delete or
 * save path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Globalization;

using PrireTia;
using GalmeNia;
using TelmeLio;
using CallaVio;
using ElsaVo;
//Custom Class files
using SqlTableDeclarations;
using CurrentUserSettings;
using CurrentUserSettingsClass;
using Lic_Specs;
using Lic_Specs_thread_safe;
using CommonWebMethods;

public partial class parent_mobile_app_settings : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request; on postbacks the controls keep their values from view
    /// state, so the event handlers below work on what the user last saw or entered.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // When Lic_Specs.LoggedIntoDistrict() is true, only pnl_indistrict is shown and
            // nothing is loaded. Otherwise pnl_notindistrict is shown and the building settings
            // below are loaded.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // Access needs either a UserID of -1 or privilege 18 from GetCurrentUserPriv. Any
                // other user is redirected to NotAuth.aspx before any settings are read.
                if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18))
                {
                    // The order matters. LoadStates and LoadTermTypes must fill the dropdowns
                    // before LoadParentMobileAppSettings sets their SelectedValue. ManageTerms
                    // reads ddl_term_types.SelectedItem, so it must run after the stored term type
                    // has been selected.
                    LoadStates();
                    LoadTermTypes();
                    LoadParentMobileAppSettings();
                    ManageTerms();

                    // Each file loader queries its own upload type and records the row's
                    // FileUploadID in a hidden field. The change and delete handlers for that file
                    // later read that field.
                    LoadFileSchoolPhoto();
                    LoadFileSchoolMap();
                    LoadFileSchoolBellSchedule();
                    LoadFileStudentHandbook();
                    // The menu grid starts in display mode: no placeholder row is added, and the
                    // add-new button is switched on before the rebind.
                    LoadFoodServiceMenus(false);
                    rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rgv_Food_Service_Menus.MasterTableView.Rebind();

                    LoadFileCalendar();
                    LoadMobilePin();
                }
                else
                {
                    Response.Redirect("~/NotAuth.aspx");
                }
            }

        }
    }

    /// <summary>
    /// The client number of the first building spec (index 0) is padded on the left with zeros to
    /// four characters. For example, 42 becomes "0042", while 12345 stays "12345".
    /// </summary>
    public void LoadMobilePin()
    {
        //Get Client Number/Mobile Pin
        lbl_MobilePin.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString().PadLeft(4, '0').ToString();
    }

    /// <summary>
    /// States are bound with StateCode as both value and text. LoadParentMobileAppSettings depends
    /// on this, because it looks up the license state by text and then selects it by value.
    /// </summary>
    protected void LoadStates()
    {
        DataTable dtStates = Common.LoadStates();

        ddl_state.DataValueField = "StateCode";
        ddl_state.DataTextField = "StateCode";
        ddl_state.DataSource = dtStates;
        ddl_state.DataBind();
        // The "-" item has an empty value and is appended after the bound states. It is what lets
        // a user clear the state; btn_update_Click turns the empty value into SQL NULL.
        ddl_state.Items.Add(new ListItem("-", ""));
    }

    /// <summary>
    /// Loads the food service menus from the year table into rgv_Food_Service_Menus. With add_row
    /// true, a blank placeholder row is appended for the insert flow; with add_row false, the plain
    /// table is bound.
    /// </summary>
    protected void LoadFoodServiceMenus(bool add_row)
    {
        string table_name_food_service_menus = SqlTableDefinitions.GetAYearTablename(SqlTableDeclarations.TableDecs.Food_Service_Menus);

        // MenuTypeName is derived in SQL: MenuType 0 gives "Lunch Menu" and any other value gives
        // "Breakfast Menu". For example, MenuType 1 shows as "Breakfast Menu". Rows come back in
        // AutoSequenceId order.
        DataTable dt_food_service_menus = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceId, CAST((CASE WHEN MenuType = 0 THEN 'Lunch Menu' else 'Breakfast Menu' END) AS CHAR) AS MenuTypeName,MenuType,MenuName,MenuUrl,UpdateDate FROM " + table_name_food_service_menus + " ORDER BY AutoSequenceId;");
          
        if (add_row)
        {
            // The placeholder row has AutoSequenceId "0", MenuType "0" and an empty name and URL.
            // It lives only in this in-memory DataTable and is never written to the database by
            // this method.
            DataRow dr = dt_food_service_menus.NewRow();

            dr["AutoSequenceId"] = "0";
            dr["MenuType"] = "0";
            dr["MenuName"] = "";
            dr["MenuUrl"] = "";

            dt_food_service_menus.Rows.Add(dr);

            rgv_Food_Service_Menus.DataSource = dt_food_service_menus;
            rgv_Food_Service_Menus.DataBind();

            // Edit indexes are cleared so that no earlier row stays open for editing. The edit and
            // delete columns are hidden while the placeholder row is present, so only one change
            // can be in progress at a time.
            rgv_Food_Service_Menus.EditIndexes.Clear();
            rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rgv_Food_Service_Menus.MasterTableView.Rebind();
        }
        else
        {
            // In the plain path, clearing EditIndexes closes any row left in edit mode.
            // ItemCommand's Edit branch depends on this: it reloads first and only then opens the
            // clicked row.
            rgv_Food_Service_Menus.DataSource = dt_food_service_menus;
            rgv_Food_Service_Menus.DataBind();

            rgv_Food_Service_Menus.EditIndexes.Clear();
            rgv_Food_Service_Menus.Rebind();
        }

    }

    /// <summary>
    /// Saves every setting on the main form in a single UPDATE. Each URL field must pass
    /// Uri.IsWellFormedUriString with an absolute kind and then DoesURLWork. On the first failure
    /// the handler registers an alert, moves focus to that field and returns before the UPDATE, so
    /// nothing from this click is stored.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        string table_name_sysinfo_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        // The selected value is a TermTypeID from Courses.LoadTermTypes. ManageTerms and
        // LoadParentMobileAppSettings treat 2, 4, 8 and 11 as semesters, quarters, trimesters and
        // the six-item list.
        int GradeTermType = Convert.ToInt32(ddl_term_types.SelectedValue);

        bool IsSem1GradeTermAccess = false;
        bool IsSem2GradeTermAccess = false;

        bool IsQtr1GradeTermAccess = false;
        bool IsQtr2GradeTermAccess = false;
        bool IsQtr3GradeTermAccess = false;
        bool IsQtr4GradeTermAccess = false;

        bool IsTri1GradeTermAccess = false;
        bool IsTri2GradeTermAccess = false;
        bool IsTri3GradeTermAccess = false;

        bool IsHex1GradeTermAccess = false;
        bool IsHex2GradeTermAccess = false;
        bool IsHex3GradeTermAccess = false;
        bool IsHex4GradeTermAccess = false;
        bool IsHex5GradeTermAccess = false;
        bool IsHex6GradeTermAccess = false;

        bool IsPeriodAttendanceHotline = false;

        // Item positions map to term numbers: item 0 is term 1, item 1 is term 2, and so on. The
        // lists need at least 2, 4, 3 and 6 items, or the indexing throws. All four lists are read
        // whatever the term type is, so the state of hidden lists is saved too.
        IsSem1GradeTermAccess = cbl_Semesters.Items[0].Selected;
        IsSem2GradeTermAccess = cbl_Semesters.Items[1].Selected;

        IsQtr1GradeTermAccess = cbl_Quarters.Items[0].Selected;
        IsQtr2GradeTermAccess = cbl_Quarters.Items[1].Selected;
        IsQtr3GradeTermAccess = cbl_Quarters.Items[2].Selected;
        IsQtr4GradeTermAccess = cbl_Quarters.Items[3].Selected;

        IsTri1GradeTermAccess = cbl_Trimesters.Items[0].Selected;
        IsTri2GradeTermAccess = cbl_Trimesters.Items[1].Selected;
        IsTri3GradeTermAccess = cbl_Trimesters.Items[2].Selected;

        IsHex1GradeTermAccess = cbl_Weeks.Items[0].Selected;
        IsHex2GradeTermAccess = cbl_Weeks.Items[1].Selected;
        IsHex3GradeTermAccess = cbl_Weeks.Items[2].Selected;
        IsHex4GradeTermAccess = cbl_Weeks.Items[3].Selected;
        IsHex5GradeTermAccess = cbl_Weeks.Items[4].Selected;
        IsHex6GradeTermAccess = cbl_Weeks.Items[5].Selected;

        // City is lowered before title casing because ToTitleCase leaves all-uppercase words as
        // they are. For example, "NEW YORK" becomes "new york" and then "New York". An empty box
        // stays empty and becomes NULL below.
        TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;

        // An empty box becomes the unquoted word NULL, so the column is set to SQL NULL. Any other
        // text is cleaned and wrapped in single quotes. The same rule applies to each text field
        // that follows.
        string SchoolAddress = txt_address.Text;
        if(SchoolAddress=="")
        {
            SchoolAddress = "NULL";
        }
        else
        {
            SchoolAddress = "'" + Common_thread_safe.StringCleaner(SchoolAddress) + "'";
        }

        string SchoolCity = textInfo.ToTitleCase(txt_city.Text.ToLower());
        if (SchoolCity == "")
        {
            SchoolCity = "NULL";
        }
        else
        {
            SchoolCity = "'" + Common_thread_safe.StringCleaner(SchoolCity) + "'";
        }

        // This check is written the other way round from the others but gives the same result. The
        // "-" item's empty value becomes NULL, and any state code is quoted.
        string SchoolState = ddl_state.SelectedValue;
        if(SchoolState!="")
        {
            SchoolState = "'" + Common_thread_safe.StringCleaner(SchoolState) + "'";
        }
        else
        {
            SchoolState = "NULL";
        }

        string SchoolZip = txt_zip.Text;
        if (SchoolZip == "")
        {
            SchoolZip = "NULL";
        }
        else
        {
            SchoolZip = "'" + Common_thread_safe.StringCleaner(SchoolZip) + "'";
        }

        string SchoolPhone = txt_phone.Text;
        if (SchoolPhone == "")
        {
            SchoolPhone = "NULL";
        }
        else
        {
            SchoolPhone = "'" + Common_thread_safe.StringCleaner(SchoolPhone) + "'";
        }

        string SchoolFax = txt_fax.Text;
        if (SchoolFax == "")
        {
            SchoolFax = "NULL";
        }
        else
        {
            SchoolFax = "'" + Common_thread_safe.StringCleaner(SchoolFax) + "'";
        }

        string SchoolWebSite = txt_WebSite.Text;
        if (SchoolWebSite == "")
        {
            SchoolWebSite = "NULL";
        }
        else
        {
            if (Uri.IsWellFormedUriString(SchoolWebSite, UriKind.Absolute))
            {
                if(DoesURLWork(SchoolWebSite))
                {
                    SchoolWebSite = "'" + Common_thread_safe.StringCleaner(SchoolWebSite) + "'";
                }
                else
                {
                    // The alert script is registered under the key "URLNotWorking", which every
                    // URL check shares. Returning here skips the remaining fields and the UPDATE,
                    // so earlier valid fields are not saved on their own either.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + SchoolWebSite + " does not appear to be a valid website.'); </script>", false);
                    txt_WebSite.Focus();
                    return;
                }
            }
            else
            {
                // A malformed URL takes this branch. As with a URL that fails DoesURLWork, the
                // user sees an alert, focus goes back to the box and the save stops.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
                txt_WebSite.Focus();
                return;
            }
        }

        // The hotline checkbox is read only after the website check passes, because a failed check
        // has already returned.
        IsPeriodAttendanceHotline = cb_is_period_attendance_hotline.Checked;

        // Custom links 1 to 4 use the same rules. A description is stored independently of its
        // URL, so a description with an empty URL is saved with a NULL URL. URLs are checked in
        // order from 1 to 4, and the first failure stops the save.
        string CustomLinkDescription1 = txt_custom_link_1_description.Text;
        if (CustomLinkDescription1 == "")
        {
            CustomLinkDescription1 = "NULL";
        }
        else
        {
            CustomLinkDescription1 = "'" + Common_thread_safe.StringCleaner(CustomLinkDescription1) + "'";
        }

        string CustomLinkURL1 = txt_custom_link_1_URL.Text;

        if (CustomLinkURL1 == "")
        {
            CustomLinkURL1 = "NULL";
        }
        else
        {
            if (Uri.IsWellFormedUriString(CustomLinkURL1, UriKind.Absolute))
            {
                if (DoesURLWork(CustomLinkURL1))
                {
                    CustomLinkURL1 = "'" + Common_thread_safe.StringCleaner(CustomLinkURL1) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + CustomLinkURL1 + " does not appear to be a valid website.'); </script>", false);
                    txt_custom_link_1_URL.Focus();
                    return;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
                txt_custom_link_1_URL.Focus();
                return;
            }
        }



        // This is link 2: the same NULL-or-quoted description and the same two-step URL check. The
        // alert focuses txt_custom_link_2_URL.
        string CustomLinkDescription2 = txt_custom_link_2_description.Text;
        if (CustomLinkDescription2 == "")
        {
            CustomLinkDescription2 = "NULL";
        }
        else
        {
            CustomLinkDescription2 = "'" + Common_thread_safe.StringCleaner(CustomLinkDescription2) + "'";
        }

        string CustomLinkURL2 = txt_custom_link_2_URL.Text;

        if (CustomLinkURL2 == "")
        {
            CustomLinkURL2 = "NULL";
        }
        else
        {
            if (Uri.IsWellFormedUriString(CustomLinkURL2, UriKind.Absolute))
            {
                if (DoesURLWork(CustomLinkURL2))
                {
                    CustomLinkURL2 = "'" + Common_thread_safe.StringCleaner(CustomLinkURL2) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + CustomLinkURL2 + " does not appear to be a valid website.'); </script>", false);
                    txt_custom_link_2_URL.Focus();
                    return;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
                txt_custom_link_2_URL.Focus();
                return;
            }
        }



        // This is link 3, handled exactly like links 1 and 2. A failure here means links 1 and 2
        // passed but still are not saved.
        string CustomLinkDescription3 = txt_custom_link_3_description.Text;
        if (CustomLinkDescription3 == "")
        {
            CustomLinkDescription3 = "NULL";
        }
        else
        {
            CustomLinkDescription3 = "'" + Common_thread_safe.StringCleaner(CustomLinkDescription3) + "'";
        }

        string CustomLinkURL3 = txt_custom_link_3_URL.Text;

        if (CustomLinkURL3 == "")
        {
            CustomLinkURL3 = "NULL";
        }
        else
        {
            if (Uri.IsWellFormedUriString(CustomLinkURL3, UriKind.Absolute))
            {
                if (DoesURLWork(CustomLinkURL3))
                {
                    CustomLinkURL3 = "'" + Common_thread_safe.StringCleaner(CustomLinkURL3) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + CustomLinkURL3 + " does not appear to be a valid website.'); </script>", false);
                    txt_custom_link_3_URL.Focus();
                    return;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
                txt_custom_link_3_URL.Focus();
                return;
            }
        }



        // This is link 4, the last check before the UPDATE. Once it passes, every URL variable
        // holds either NULL or a quoted, cleaned string.
        string CustomLinkDescription4 = txt_custom_link_4_description.Text;
        if (CustomLinkDescription4 == "")
        {
            CustomLinkDescription4 = "NULL";
        }
        else
        {
            CustomLinkDescription4 = "'" + Common_thread_safe.StringCleaner(CustomLinkDescription4) + "'";
        }

        string CustomLinkURL4 = txt_custom_link_4_URL.Text;

        if (CustomLinkURL4 == "")
        {
            CustomLinkURL4 = "NULL";
        }
        else
        {
            if (Uri.IsWellFormedUriString(CustomLinkURL4, UriKind.Absolute))
            {
                if (DoesURLWork(CustomLinkURL4))
                {
                    CustomLinkURL4 = "'" + Common_thread_safe.StringCleaner(CustomLinkURL4) + "'";
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + CustomLinkURL4 + " does not appear to be a valid website.'); </script>", false);
                    txt_custom_link_4_URL.Focus();
                    return;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
                txt_custom_link_4_URL.Focus();
                return;
            }
        }


        // The UPDATE has no WHERE clause, so it sets every row of the year-and-building table.
        // LoadParentMobileAppSettings reads only Rows[0], so the code expects a single row. Each
        // bool is written unquoted as "True" or "False" by bool.ToString. Text columns receive
        // either NULL or the quoted strings built above.
        DataAccess.RunNonQueryTransaction("UPDATE " + table_name_sysinfo_parent_mobile_app + " SET " +
            "GradeTermType = " + GradeTermType.ToString() +
            " , IsSem1GradeTermAccess = " + IsSem1GradeTermAccess.ToString() +
            ", IsSem2GradeTermAccess = " + IsSem2GradeTermAccess.ToString() +

            ", IsQtr1GradeTermAccess = " + IsQtr1GradeTermAccess.ToString() +
            ", IsQtr2GradeTermAccess = " + IsQtr2GradeTermAccess.ToString() +
            ", IsQtr3GradeTermAccess = " + IsQtr3GradeTermAccess.ToString() +
            ", IsQtr4GradeTermAccess = " + IsQtr4GradeTermAccess.ToString() +

            ", IsTri1GradeTermAccess = " + IsTri1GradeTermAccess.ToString() +
            ", IsTri2GradeTermAccess = " + IsTri2GradeTermAccess.ToString() +
            ", IsTri3GradeTermAccess = " + IsTri3GradeTermAccess.ToString() +

            ", IsHex1GradeTermAccess = " + IsHex1GradeTermAccess.ToString() +
            ", IsHex2GradeTermAccess = " + IsHex2GradeTermAccess.ToString() +
            ", IsHex3GradeTermAccess = " + IsHex3GradeTermAccess.ToString() +
            ", IsHex4GradeTermAccess = " + IsHex4GradeTermAccess.ToString() +
            ", IsHex5GradeTermAccess = " + IsHex5GradeTermAccess.ToString() +
            ", IsHex6GradeTermAccess = " + IsHex6GradeTermAccess.ToString() +

            ", SchoolAddress = " + SchoolAddress +
            ", SchoolCity = " + SchoolCity +
            ", SchoolState = " + SchoolState +
            ", SchoolZip = " + SchoolZip +
            ", SchoolPhone = " + SchoolPhone +
            ", SchoolFax = " + SchoolFax +
            ", SchoolWebSite = " + SchoolWebSite +

            ", IsPeriodAttendanceHotline = " + IsPeriodAttendanceHotline.ToString() +


            ", CustomLinkDescription1 = " + CustomLinkDescription1 +
            ", CustomLinkURL1 = " + CustomLinkURL1 +

            ", CustomLinkDescription2 = " + CustomLinkDescription2 +
            ", CustomLinkURL2 = " + CustomLinkURL2 +

            ", CustomLinkDescription3 = " + CustomLinkDescription3 +
            ", CustomLinkURL3 = " + CustomLinkURL3 +

            ", CustomLinkDescription4 = " + CustomLinkDescription4 +
            ", CustomLinkURL4 = " + CustomLinkURL4 +


            ";");

        // Reloading from the database makes the controls show what was stored, not what was typed.
        // ManageTerms reapplies the list visibility, and the file grids are rebuilt because every
        // reload hides their upload areas again.
        LoadParentMobileAppSettings();
        ManageTerms();

        LoadFileSchoolPhoto();
        LoadFileSchoolMap();
        LoadFileSchoolBellSchedule();
        LoadFileStudentHandbook();

        // The partial-page region is refreshed so that the reloaded controls reach the browser on
        // an async postback.
        update_panel_top.Update();
    }

    /// <summary>
    /// Binds term types using TermTypeID as the value and TermTypeDescription as the text. Values 1
    /// and 17 are then removed, so a stored GradeTermType must be one of the items that remain for
    /// LoadParentMobileAppSettings to select it.
    /// </summary>
    protected void LoadTermTypes()
    {
        ddl_term_types.DataSource = Courses.LoadTermTypes();
        ddl_term_types.DataValueField = "TermTypeID";
        ddl_term_types.DataTextField = "TermTypeDescription";
        ddl_term_types.DataBind();

        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1")); // Full Year
        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17")); //Non-Standard Week
    }

    /// <summary>
    /// Shows exactly one of the four checkbox lists for the values 4, 2, 8 and 11. Any other term
    /// type matches no case and leaves visibility as it was. An empty dropdown would make
    /// SelectedItem null and throw.
    /// </summary>
    protected void ManageTerms()
    {
        // For example, with quarters selected (value 4) only cbl_Quarters is shown. The other
        // lists are hidden but keep their checked items, and btn_update_Click still saves those.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4: //quarters
                {
                    cbl_Quarters.Visible = true;
                    cbl_Semesters.Visible = false;
                    cbl_Trimesters.Visible = false;
                    cbl_Weeks.Visible = false;
                    break;
                }
            case 2: //semesters
                {
                    cbl_Quarters.Visible = false;
                    cbl_Semesters.Visible = true;
                    cbl_Trimesters.Visible = false;
                    cbl_Weeks.Visible = false;
                    break;
                }
            case 8: //trimesters
                {
                    cbl_Quarters.Visible = false;
                    cbl_Semesters.Visible = false;
                    cbl_Trimesters.Visible = true;
                    cbl_Weeks.Visible = false;
                    break;
                }
            case 11: //hexmesters
                {
                    cbl_Quarters.Visible = false;
                    cbl_Semesters.Visible = false;
                    cbl_Trimesters.Visible = false;
                    cbl_Weeks.Visible = true;
                    break;
                }
        }
    }

    /// <summary>
    /// Changing the term type only switches which list is shown. Nothing is saved until
    /// btn_update_Click runs.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Copies the single settings row for this year and building into the form controls. An empty
    /// table makes Rows[0] throw. The boolean columns go through Convert.ToBoolean, which throws on
    /// DBNull, so those columns must hold values.
    /// </summary>
    protected void LoadParentMobileAppSettings()
    {
        string table_name_sysinfo_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        DataTable dt_sysinfo_parent_mobile_app = DataAccess.RunSqlQuerywithDataTable("SELECT GradeTermType , IsSem1GradeTermAccess , IsSem2GradeTermAccess , IsQtr1GradeTermAccess , IsQtr2GradeTermAccess , IsQtr3GradeTermAccess , IsQtr4GradeTermAccess , IsTri1GradeTermAccess , IsTri2GradeTermAccess , IsTri3GradeTermAccess , IsHex1GradeTermAccess , IsHex2GradeTermAccess , IsHex3GradeTermAccess , IsHex4GradeTermAccess , IsHex5GradeTermAccess , IsHex6GradeTermAccess , SchoolAddress , SchoolCity , SchoolState , SchoolZip , SchoolPhone , SchoolFax , SchoolWebSite , IsPeriodAttendanceHotline , IsLunchMenuURL , LunchMenuURL , IsBreakfastMenuURL , BreakfastMenuURL , IsCalendarURL , CalendarURL , CustomLinkDescription1 , CustomLinkURL1 , CustomLinkDescription2 , CustomLinkURL2 , CustomLinkDescription3 , CustomLinkURL3 , CustomLinkDescription4 , CustomLinkURL4 FROM " + table_name_sysinfo_parent_mobile_app + ";");

        
        // The stored term type is selected by value. A value not in the dropdown, such as 1 or 17
        // which LoadTermTypes removes, cannot be selected there.
        int grade_term_type = Convert.ToInt32(dt_sysinfo_parent_mobile_app.Rows[0]["GradeTermType"]);
        ddl_term_types.SelectedValue = grade_term_type.ToString();

        // Checkbox positions match the column numbers, the same mapping btn_update_Click uses when
        // saving. For example, IsQtr3GradeTermAccess sets cbl_Quarters item 2.
        cbl_Semesters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsSem1GradeTermAccess"]);
        cbl_Semesters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsSem2GradeTermAccess"]);
  
        cbl_Quarters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr1GradeTermAccess"]);
        cbl_Quarters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr2GradeTermAccess"]);
        cbl_Quarters.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr3GradeTermAccess"]);
        cbl_Quarters.Items[3].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr4GradeTermAccess"]);

        cbl_Trimesters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri1GradeTermAccess"]);
        cbl_Trimesters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri2GradeTermAccess"]);
        cbl_Trimesters.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri3GradeTermAccess"]);

        cbl_Weeks.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex1GradeTermAccess"]);
        cbl_Weeks.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex2GradeTermAccess"]);
        cbl_Weeks.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex3GradeTermAccess"]);
        cbl_Weeks.Items[3].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex4GradeTermAccess"]);
        cbl_Weeks.Items[4].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex5GradeTermAccess"]);
        cbl_Weeks.Items[5].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex6GradeTermAccess"]);

        
        switch (grade_term_type)
        {
            case 2: //semesters
                cbl_Semesters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsSem1GradeTermAccess"]);
                cbl_Semesters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsSem2GradeTermAccess"]);
                break;
            case 4: //quarters
                cbl_Quarters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr1GradeTermAccess"]);
                cbl_Quarters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr2GradeTermAccess"]);
                cbl_Quarters.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr3GradeTermAccess"]);
                cbl_Quarters.Items[3].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsQtr4GradeTermAccess"]);
                break;
            case 8: //trimesters
                cbl_Trimesters.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri1GradeTermAccess"]);
                cbl_Trimesters.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri2GradeTermAccess"]);
                cbl_Trimesters.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsTri3GradeTermAccess"]);
                break;
            case 11: //hexmesters
                cbl_Weeks.Items[0].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex1GradeTermAccess"]);
                cbl_Weeks.Items[1].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex2GradeTermAccess"]);
                cbl_Weeks.Items[2].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex3GradeTermAccess"]);
                cbl_Weeks.Items[3].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex4GradeTermAccess"]);
                cbl_Weeks.Items[4].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex5GradeTermAccess"]);
                cbl_Weeks.Items[5].Selected = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsHex6GradeTermAccess"]);
                break;
        }


        // DBNull.ToString() gives an empty string, so NULL text columns appear as empty boxes.
        // Saving them unchanged writes NULL back.
        txt_address.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolAddress"].ToString();
        txt_city.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolCity"].ToString();

        // An empty stored state (NULL or blank) selects the "-" item. In that case the building's
        // license state is selected instead, if it appears among the item texts. FindByText works
        // for a value lookup here because LoadStates binds StateCode as both text and value. If
        // the license state is missing, the selection stays blank.
        ddl_state.SelectedValue = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolState"].ToString();
        if (ddl_state.SelectedValue.Length == 0)
        {
            if (ddl_state.Items.FindByText(Lic_Specs.CurrentBuildingSpecs().lic_State) != null)
            {
                ddl_state.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_State;
            }
            else
            {
                ddl_state.SelectedValue = "";
            }
        }

        txt_zip.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolZip"].ToString();
        txt_phone.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolPhone"].ToString();
        txt_fax.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolFax"].ToString();
        txt_WebSite.Text = dt_sysinfo_parent_mobile_app.Rows[0]["SchoolWebSite"].ToString();

        // The hotline flag goes through Convert.ToBoolean, so a NULL column would throw here, like
        // the term flags above.
        cb_is_period_attendance_hotline.Checked = Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsPeriodAttendanceHotline"]);



        // The calendar URL box is filled in both modes, so switching back to URL mode shows the
        // saved address.
        txt_url_calendar.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CalendarURL"].ToString();

        // IsCalendarURL true selects radio value "1" and the URL entry area. False selects "2" and
        // the upload area. rbl_calendar_SelectedIndexChanged uses the same mapping when the user
        // switches.
        if (Convert.ToBoolean(dt_sysinfo_parent_mobile_app.Rows[0]["IsCalendarURL"]) == true)
        {
            rbl_calendar.SelectedValue = "1";
            ph_url_calendar.Visible = true;
            ph_upload_calendar.Visible = false;
        }
        else
        {
            rbl_calendar.SelectedValue = "2";
            ph_url_calendar.Visible = false;
            ph_upload_calendar.Visible = true;
        }

        // Custom link descriptions and URLs are loaded pair by pair. NULL columns appear as empty
        // boxes, and btn_update_Click writes those back as NULL.
        txt_custom_link_1_description.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkDescription1"].ToString();
        txt_custom_link_1_URL.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkURL1"].ToString();

        txt_custom_link_2_description.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkDescription2"].ToString();
        txt_custom_link_2_URL.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkURL2"].ToString();

        txt_custom_link_3_description.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkDescription3"].ToString();
        txt_custom_link_3_URL.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkURL3"].ToString();

        txt_custom_link_4_description.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkDescription4"].ToString();
        txt_custom_link_4_URL.Text = dt_sysinfo_parent_mobile_app.Rows[0]["CustomLinkURL4"].ToString();

        // The calendar controls sit in update_panel_file_calendar, so that panel is refreshed on
        // its own.
        update_panel_file_calendar.Update();
    }

    /// <summary>
    /// Streams one uploaded file as a download. CommandArgument holds the FileUploadID. The query
    /// is also limited to the current building and the session year, so an ID from elsewhere
    /// returns no row and Rows[0] throws.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int fileID = int.Parse((sender as LinkButton).CommandArgument);

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        // The session value "schoolSpecsYear" goes through Convert.ToInt32, so a missing session
        // entry becomes 0 and matches no year's rows.
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);

        String fileName = dt_file.Rows[0]["FileName"].ToString();
        String contentType = dt_file.Rows[0]["FileType"].ToString();
        // FileContent is cast straight to a byte array. A NULL FileContent would make this cast
        // throw.
        Byte[] bytes = (Byte[])dt_file.Rows[0]["FileContent"];

        // The buffered response is cleared and replaced by the raw bytes, with the stored name in
        // the Content-Disposition header and the stored type as ContentType. Response.End then
        // stops the rest of the page. This works only on a full postback, which the RowDataBound
        // handlers arrange.
        Response.Clear();
        Response.Buffer = true;
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
        Response.ContentType = contentType;
        Response.BinaryWrite(bytes);
        Response.Flush();
        Response.End();
    }

    /// <summary>
    /// Shows the building's school photo for the session year. The grid and the hidden FileUploadID
    /// are set from the first matching row. When there is no file, the grid is bound empty and the
    /// hidden field is set to "0", which btn_change and btn_no_file then use.
    /// </summary>
    protected void LoadFileSchoolPhoto()
    {

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_photo.Value);

        // UploadType is compared as a quoted string of the enum's integer value. Building number
        // and year are unquoted numbers. The map, bell schedule, handbook and calendar loaders
        // differ only in the enum member and their controls.
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE UploadType = '" + Convert.ToInt32(ParentCommon.ParentDashBoardUploads.School_Photo).ToString() + "' AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        try
        {
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);
            // Only this in-memory row is changed. If FileType does not contain "image",
            // FileContent becomes an empty array. For example, "image/png" keeps its bytes, while
            // "application/pdf" is bound with none. A NULL FileType is left alone.
            if (dt_file.Rows[0]["FileType"] != DBNull.Value)
            {
                if (dt_file.Rows[0]["FileType"].ToString().Contains("image") == false)
                {
                    dt_file.Rows[0]["FileContent"] = new byte[] { };
                }
            }

            // No matching row makes Rows[0] throw, and the catch below handles that. A row whose
            // FileName is NULL also counts as no file. If several rows match, the grid shows all
            // of them but the hidden field takes the first row's ID.
            if (dt_file.Rows[0]["FileName"] == DBNull.Value)
            {
                gv_file_school_photo.DataSource = null;
                hdn_file_upload_id_school_photo.Value = "0";
            }
            else
            {
                gv_file_school_photo.DataSource = dt_file;
                hdn_file_upload_id_school_photo.Value = dt_file.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            // Any failure in the query or the checks leaves the photo shown as absent, with the
            // hidden ID set to "0". The page still renders.
            gv_file_school_photo.DataSource = null;
            hdn_file_upload_id_school_photo.Value = "0";
        }

        gv_file_school_photo.DataBind();

        // Each reload closes the upload area and shows the change link again, so a successful save
        // or delete leaves the section in display mode.
        ph_file_school_photo.Visible = false;
        lb_change_file_school_photo.Visible = true;

        update_panel_top.Update();
    }

    /// <summary>
    /// Opens the upload area for the school photo. Before that, it sets the upload control's
    /// configuration: building number, session year, the School_Photo upload type, the cleaned user
    /// name, and the current FileUploadID from the hidden field ("0" when there is no file).
    /// </summary>
    protected void btn_change_file_school_photo_Click(object sender, EventArgs e)
    {
        string table_name_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        SampleAsyncUploadConfiguration config = radUpload_school_photo.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

        // Session["currUserObject"] must hold a CurrentUserSettings. Otherwise the cast throws,
        // and a missing entry throws a null reference when reading UserName.
        string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.YearAsOfFall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        config.UploadType = Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardUploads.School_Photo);
        config.LoginUserName = username;
        // This ID is the value LoadFileSchoolPhoto last stored. If the photo was changed on the
        // server since the page loaded, a redraw refreshes the ID before the next change.
        config.FileUploadID = Convert.ToInt32(hdn_file_upload_id_school_photo.Value);

        radUpload_school_photo.UploadConfiguration = config;

        ph_file_school_photo.Visible = true;
        lb_change_file_school_photo.Visible = false;
        update_panel_top.Update();
    }

    /// <summary>
    /// Deletes the photo row whose ID is in the hidden field, limited to the building and session
    /// year. With an ID of "0", only a row whose FileUploadID is 0 could match. The method then
    /// resets the ID and reloads, which shows the empty state.
    /// </summary>
    protected void btn_no_file_school_photo_Click(object sender, EventArgs e)
    {
        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_photo.Value);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");

        hdn_file_upload_id_school_photo.Value = "0";
        update_panel_top.Update();
        LoadFileSchoolPhoto();
    }

    /// <summary>
    /// Closes the upload area without touching the stored file. The change link comes back so the
    /// user can start again.
    /// </summary>
    protected void btn_cancel_file_select_school_photo_Click(object sender, EventArgs e)
    {
        ph_file_school_photo.Visible = false;
        lb_change_file_school_photo.Visible = true;
        update_panel_top.Update();
    }

    /// <summary>
    /// Re-queries the database so the grid and hidden ID match what is stored now. It does not
    /// change any data.
    /// </summary>
    protected void btn_redraw_file_school_photo_Click(object sender, EventArgs e)
    {
        LoadFileSchoolPhoto();
    }

    /// <summary>
    /// Each data row's download link is registered as a full postback control. lb_file_name_OnClick
    /// writes binary content to the response, which cannot be delivered through the partial-page
    /// update of the surrounding UpdatePanel.
    /// </summary>
    protected void gv_file_school_photo_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name_school_photo = (LinkButton)e.Row.FindControl("lb_file_name_school_photo");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_file_name_school_photo);
        }
    }




    /// <summary>
    /// Does the same as LoadFileSchoolPhoto, but for the School_Map upload type. It uses
    /// gv_file_school_map, hdn_file_upload_id_school_map and the map's upload area, and it also
    /// refreshes update_panel_top.
    /// </summary>
    protected void LoadFileSchoolMap()
    {

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_map.Value);

        // As with the photo, non-image map files are bound without content, and a missing row or a
        // NULL FileName leaves the hidden ID at "0".
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE UploadType = '" + Convert.ToInt32(ParentCommon.ParentDashBoardUploads.School_Map).ToString() + "' AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        try
        {
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);
            if (dt_file.Rows[0]["FileType"] != DBNull.Value)
            {
                if (dt_file.Rows[0]["FileType"].ToString().Contains("image") == false)
                {
                    dt_file.Rows[0]["FileContent"] = new byte[] { };
                }
            }

            if (dt_file.Rows[0]["FileName"] == DBNull.Value)
            {
                gv_file_school_map.DataSource = null;
                hdn_file_upload_id_school_map.Value = "0";
            }
            else
            {
                gv_file_school_map.DataSource = dt_file;
                hdn_file_upload_id_school_map.Value = dt_file.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            gv_file_school_map.DataSource = null;
            hdn_file_upload_id_school_map.Value = "0";
        }

        gv_file_school_map.DataBind();

        ph_file_school_map.Visible = false;
        lb_change_file_school_map.Visible = true;

        update_panel_top.Update();
    }

    /// <summary>
    /// Sets up radUpload_school_map with the School_Map type and the map's current FileUploadID,
    /// then shows the map upload area in place of its change link.
    /// </summary>
    protected void btn_change_file_school_map_Click(object sender, EventArgs e)
    {
        string table_name_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        SampleAsyncUploadConfiguration config = radUpload_school_map.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

        string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.YearAsOfFall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        config.UploadType = Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardUploads.School_Map);
        config.LoginUserName = username;
        config.FileUploadID = Convert.ToInt32(hdn_file_upload_id_school_map.Value);

        radUpload_school_map.UploadConfiguration = config;

        ph_file_school_map.Visible = true;
        lb_change_file_school_map.Visible = false;
        update_panel_top.Update();
    }

    /// <summary>
    /// Deletes the stored map by its hidden FileUploadID for this building and year, then reloads
    /// the map section.
    /// </summary>
    protected void btn_no_file_school_map_Click(object sender, EventArgs e)
    {
        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_map.Value);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");

        hdn_file_upload_id_school_map.Value = "0";
        update_panel_top.Update();
        LoadFileSchoolMap();
    }

    /// <summary>
    /// Hides the map upload area and brings back its change link. Stored data is left unchanged.
    /// </summary>
    protected void btn_cancel_file_select_school_map_Click(object sender, EventArgs e)
    {
        ph_file_school_map.Visible = false;
        lb_change_file_school_map.Visible = true;
        update_panel_top.Update();
    }

    /// <summary>
    /// Reloads the map section from the database.
    /// </summary>
    protected void btn_redraw_file_school_map_Click(object sender, EventArgs e)
    {
        LoadFileSchoolMap();
    }

    /// <summary>
    /// Lets the map download link use a full postback so that lb_file_name_OnClick can stream the
    /// file.
    /// </summary>
    protected void gv_file_school_map_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name_school_map = (LinkButton)e.Row.FindControl("lb_file_name_school_map");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_file_name_school_map);
        }
    }










    /// <summary>
    /// Does the same as LoadFileSchoolPhoto, but for School_Bell_Schedule, using the "school_bells"
    /// controls. Non-image schedules, for example a PDF, are listed without content bytes.
    /// </summary>
    protected void LoadFileSchoolBellSchedule()
    {

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_bells.Value);

        // The query is limited to the School_Bell_Schedule enum value, the building number and the
        // session year. Only the first row's ID is kept in hdn_file_upload_id_school_bells.
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE UploadType = '" + Convert.ToInt32(ParentCommon.ParentDashBoardUploads.School_Bell_Schedule).ToString() + "' AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        try
        {
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);
            if (dt_file.Rows[0]["FileType"] != DBNull.Value)
            {
                if (dt_file.Rows[0]["FileType"].ToString().Contains("image") == false)
                {
                    dt_file.Rows[0]["FileContent"] = new byte[] { };
                }
            }

            if (dt_file.Rows[0]["FileName"] == DBNull.Value)
            {
                gv_file_school_bells.DataSource = null;
                hdn_file_upload_id_school_bells.Value = "0";
            }
            else
            {
                gv_file_school_bells.DataSource = dt_file;
                hdn_file_upload_id_school_bells.Value = dt_file.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            gv_file_school_bells.DataSource = null;
            hdn_file_upload_id_school_bells.Value = "0";
        }

        gv_file_school_bells.DataBind();

        ph_file_school_bells.Visible = false;
        lb_change_file_school_bells.Visible = true;

        // The bell schedule section shares update_panel_top with the photo, map and handbook
        // sections.
        update_panel_top.Update();
    }

    /// <summary>
    /// Sets up radUpload_school_bells with the School_Bell_Schedule type and the current bell
    /// schedule ID, then opens its upload area.
    /// </summary>
    protected void btn_change_file_school_bells_Click(object sender, EventArgs e)
    {
        string table_name_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        SampleAsyncUploadConfiguration config = radUpload_school_bells.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

        string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.YearAsOfFall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        config.UploadType = Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardUploads.School_Bell_Schedule);
        config.LoginUserName = username;
        config.FileUploadID = Convert.ToInt32(hdn_file_upload_id_school_bells.Value);

        radUpload_school_bells.UploadConfiguration = config;

        ph_file_school_bells.Visible = true;
        lb_change_file_school_bells.Visible = false;
        update_panel_top.Update();
    }

    /// <summary>
    /// Deletes the bell schedule row named by the hidden ID for this building and year, sets the ID
    /// to "0" and reloads.
    /// </summary>
    protected void btn_no_file_school_bells_Click(object sender, EventArgs e)
    {
        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_school_bells.Value);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");

        hdn_file_upload_id_school_bells.Value = "0";
        update_panel_top.Update();
        LoadFileSchoolBellSchedule();
    }

    /// <summary>
    /// Closes the bell schedule upload area without changing data.
    /// </summary>
    protected void btn_cancel_file_select_school_bells_Click(object sender, EventArgs e)
    {
        ph_file_school_bells.Visible = false;
        lb_change_file_school_bells.Visible = true;
        update_panel_top.Update();
    }

    /// <summary>
    /// Reloads the bell schedule section from the database.
    /// </summary>
    protected void btn_redraw_file_school_bells_Click(object sender, EventArgs e)
    {
        LoadFileSchoolBellSchedule();
    }

    /// <summary>
    /// Registers the bell schedule download link for a full postback so the file can be streamed.
    /// </summary>
    protected void gv_file_school_bells_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name_school_bells = (LinkButton)e.Row.FindControl("lb_file_name_school_bells");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_file_name_school_bells);
        }
    }






    /// <summary>
    /// Does the same as LoadFileSchoolPhoto, but for Student_Handbook, using the "student_handbook"
    /// controls and update_panel_top.
    /// </summary>
    protected void LoadFileStudentHandbook()
    {

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_student_handbook.Value);

        // A handbook stored as a non-image type keeps its name and ID in the grid, but the bound
        // row carries an empty FileContent.
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE UploadType = '" + Convert.ToInt32(ParentCommon.ParentDashBoardUploads.Student_Handbook).ToString() + "' AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        try
        {
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);
            if (dt_file.Rows[0]["FileType"] != DBNull.Value)
            {
                if (dt_file.Rows[0]["FileType"].ToString().Contains("image") == false)
                {
                    dt_file.Rows[0]["FileContent"] = new byte[] { };
                }
            }

            if (dt_file.Rows[0]["FileName"] == DBNull.Value)
            {
                gv_file_student_handbook.DataSource = null;
                hdn_file_upload_id_student_handbook.Value = "0";
            }
            else
            {
                gv_file_student_handbook.DataSource = dt_file;
                hdn_file_upload_id_student_handbook.Value = dt_file.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            gv_file_student_handbook.DataSource = null;
            hdn_file_upload_id_student_handbook.Value = "0";
        }

        gv_file_student_handbook.DataBind();

        ph_file_student_handbook.Visible = false;
        lb_change_file_student_handbook.Visible = true;

        update_panel_top.Update();
    }

    /// <summary>
    /// Sets up radUpload_student_handbook with the Student_Handbook type and the current handbook
    /// ID, then opens its upload area.
    /// </summary>
    protected void btn_change_file_student_handbook_Click(object sender, EventArgs e)
    {
        string table_name_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        SampleAsyncUploadConfiguration config = radUpload_student_handbook.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

        string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.YearAsOfFall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        config.UploadType = Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardUploads.Student_Handbook);
        config.LoginUserName = username;
        config.FileUploadID = Convert.ToInt32(hdn_file_upload_id_student_handbook.Value);

        radUpload_student_handbook.UploadConfiguration = config;

        ph_file_student_handbook.Visible = true;
        lb_change_file_student_handbook.Visible = false;
        update_panel_top.Update();
    }

    /// <summary>
    /// Deletes the handbook row named by the hidden ID for this building and year, then reloads the
    /// section in its empty state.
    /// </summary>
    protected void btn_no_file_student_handbook_Click(object sender, EventArgs e)
    {
        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_student_handbook.Value);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");

        hdn_file_upload_id_student_handbook.Value = "0";
        update_panel_top.Update();
        LoadFileStudentHandbook();
    }

    /// <summary>
    /// Closes the handbook upload area and restores the change link.
    /// </summary>
    protected void btn_cancel_file_select_student_handbook_Click(object sender, EventArgs e)
    {
        ph_file_student_handbook.Visible = false;
        lb_change_file_student_handbook.Visible = true;
        update_panel_top.Update();
    }

    /// <summary>
    /// Reloads the handbook section from the database.
    /// </summary>
    protected void btn_redraw_file_student_handbook_Click(object sender, EventArgs e)
    {
        LoadFileStudentHandbook();
    }

    /// <summary>
    /// Registers the handbook download link for a full postback so lb_file_name_OnClick can send
    /// the file.
    /// </summary>
    protected void gv_file_student_handbook_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name_student_handbook = (LinkButton)e.Row.FindControl("lb_file_name_student_handbook");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_file_name_student_handbook);
        }
    }





    /// <summary>
    /// Does the same as LoadFileSchoolPhoto, but for the Calendar upload type. It refreshes
    /// update_panel_file_calendar instead of update_panel_top, because the calendar controls and
    /// the URL or upload choice sit in that panel.
    /// </summary>
    protected void LoadFileCalendar()
    {

        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_calendar.Value);

        // The uploaded calendar is stored whatever rbl_calendar says. IsCalendarURL only decides
        // which area is shown; the stored file is not removed.
        string select_file = "SELECT FileUploadID , FileName , FileType , FileContent FROM " + parent_mobile_app_uploaded_files + " WHERE UploadType = '" + Convert.ToInt32(ParentCommon.ParentDashBoardUploads.Calendar).ToString() + "' AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

        try
        {
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable(select_file);
            if (dt_file.Rows[0]["FileType"] != DBNull.Value)
            {
                if (dt_file.Rows[0]["FileType"].ToString().Contains("image") == false)
                {
                    dt_file.Rows[0]["FileContent"] = new byte[] { };
                }
            }

            if (dt_file.Rows[0]["FileName"] == DBNull.Value)
            {
                gv_file_calendar.DataSource = null;
                hdn_file_upload_id_calendar.Value = "0";
            }
            else
            {
                gv_file_calendar.DataSource = dt_file;
                hdn_file_upload_id_calendar.Value = dt_file.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            gv_file_calendar.DataSource = null;
            hdn_file_upload_id_calendar.Value = "0";
        }

        gv_file_calendar.DataBind();

        ph_file_calendar.Visible = false;
        lb_change_file_calendar.Visible = true;

        update_panel_file_calendar.Update();
    }

    /// <summary>
    /// Sets up radUpload_calendar with the Calendar type and the current calendar file ID, then
    /// shows the calendar upload area inside update_panel_file_calendar.
    /// </summary>
    protected void btn_change_file_calendar_Click(object sender, EventArgs e)
    {
        string table_name_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        SampleAsyncUploadConfiguration config = radUpload_calendar.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();

        string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.YearAsOfFall = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        config.UploadType = Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardUploads.Calendar);
        config.LoginUserName = username;
        config.FileUploadID = Convert.ToInt32(hdn_file_upload_id_calendar.Value);

        radUpload_calendar.UploadConfiguration = config;

        ph_file_calendar.Visible = true;
        lb_change_file_calendar.Visible = false;
        update_panel_file_calendar.Update();
    }

    /// <summary>
    /// Deletes the calendar file named by the hidden ID for this building and year, then reloads
    /// the calendar section.
    /// </summary>
    protected void btn_no_file_calendar_Click(object sender, EventArgs e)
    {
        string parent_mobile_app_uploaded_files = "ParentMobileAppUploadedFiles";
        int fileID = Convert.ToInt32(hdn_file_upload_id_calendar.Value);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + parent_mobile_app_uploaded_files + " WHERE FileUploadID = " + fileID.ToString() + " AND BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND YearAsOfFall = " + Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");

        hdn_file_upload_id_calendar.Value = "0";
        update_panel_file_calendar.Update();
        LoadFileCalendar();
    }

    /// <summary>
    /// Closes the calendar upload area and refreshes only the calendar panel.
    /// </summary>
    protected void btn_cancel_file_select_calendar_Click(object sender, EventArgs e)
    {
        ph_file_calendar.Visible = false;
        lb_change_file_calendar.Visible = true;
        update_panel_file_calendar.Update();
    }

    /// <summary>
    /// Reloads the calendar file section from the database.
    /// </summary>
    protected void btn_redraw_file_calendar_Click(object sender, EventArgs e)
    {
        LoadFileCalendar();
    }

    /// <summary>
    /// Registers the calendar download link for a full postback, as for the other file kinds.
    /// </summary>
    protected void gv_file_calendar_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name_calendar = (LinkButton)e.Row.FindControl("lb_file_name_calendar");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_file_name_calendar);
        }
    }






    /// <summary>
    /// Saves only the CalendarURL column, separately from btn_update_Click. An empty box becomes
    /// NULL; any other text is cleaned and quoted. Like the main update, there is no WHERE clause,
    /// so every row of the year-and-building table gets this value.
    /// </summary>
    protected void btn_update_url_calendar_Click(object sender, EventArgs e)
    {
        string table_name_sysinfo_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        string CalendarURL = txt_url_calendar.Text;
        if (CalendarURL == "")
        {
            CalendarURL = "NULL";
        }
        else
        {
            CalendarURL = "'" + Common_thread_safe.StringCleaner(CalendarURL) + "'";
        }



        // This update does not change IsCalendarURL. Whether the URL or the uploaded file is in
        // use stays as rbl_calendar last set it.
        string query = "UPDATE " + table_name_sysinfo_parent_mobile_app + " SET " +
            "CalendarURL = " + CalendarURL +
            ";";
        DataAccess.RunNonQueryTransaction(query);
    }

    /// <summary>
    /// Switches the calendar source and saves the choice right away. Value "1" shows the URL area
    /// and sets IsCalendarURL to 1. Any other value shows the upload area and sets it to 0. No
    /// other setting is written.
    /// </summary>
    protected void rbl_calendar_SelectedIndexChanged(object sender, EventArgs e)
    {
        string table_name_sysinfo_parent_mobile_app = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDeclarations.TableDecs.SysInfo_ParentMobileApp);

        string SelectedValue = rbl_calendar.SelectedValue;
        string query = "";

        if (SelectedValue == "1")
        {
            ph_url_calendar.Visible = true;
            ph_upload_calendar.Visible = false;

            query = "UPDATE " + table_name_sysinfo_parent_mobile_app + " SET " +
                "IsCalendarURL = 1" +
                ";";
        }
        else
        {
            ph_url_calendar.Visible = false;
            ph_upload_calendar.Visible = true;

            query = "UPDATE " + table_name_sysinfo_parent_mobile_app + " SET " +
                "IsCalendarURL = 0" +
                ";";

        }

        // The flag is stored before the panel refresh, so a later full reload through
        // LoadParentMobileAppSettings shows the same area the user just chose.
        DataAccess.RunNonQueryTransaction(query);

        update_panel_file_calendar.Update();
    }

    /// <summary>
    /// Routes Telerik grid commands by name. The checks are separate if statements, but the command
    /// names differ, so only one branch runs per command. Every branch except Update reloads the
    /// data itself before it changes which grid columns and buttons are shown.
    /// </summary>
    protected void rgv_Food_Service_Menus_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // Edit reloads the grid first so the item exists, then hides the add button and the edit
        // and delete columns, then opens the clicked item by its ItemIndex. While that row is
        // being edited, no second edit, insert or delete can start.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadFoodServiceMenus(false);
            rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            rgv_Food_Service_Menus.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rgv_Food_Service_Menus.MasterTableView.Rebind();
        }

        // InitInsert loads the table with the placeholder row from LoadFoodServiceMenus(true).
        // Edit and delete stay hidden until the insert is saved or cancelled.
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            LoadFoodServiceMenus(true);
            rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rgv_Food_Service_Menus.MasterTableView.Rebind();
        }

        // Update hands the row to rgv_CoachAdvisor_ItemUpdated. That method sets e.Canceled when
        // validation fails, and in that case the add button stays hidden so the user finishes or
        // cancels the open row.
        if (e.CommandName.ToString().Equals("Update"))
        {
            rgv_CoachAdvisor_ItemUpdated(e, e.Item);
            if (!e.Canceled)
            {
                rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }
        }

        // Cancel discards the edit or insert by reloading from the database, which drops any
        // placeholder row. It then shows the add button and the edit and delete columns again.
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadFoodServiceMenus(false);
            rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rgv_Food_Service_Menus.MasterTableView.Rebind();
        }

        // Delete takes the row's key from the grid's DataKeyValues for that item, removes it from
        // the database, and reloads in normal display mode.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            string link_autoSequenceID = ((Hashtable)rgv_Food_Service_Menus.MasterTableView.DataKeyValues[e.Item.ItemIndex])["AutoSequenceID"].ToString();

            DeleteMenu(link_autoSequenceID);

            LoadFoodServiceMenus(false);
            rgv_Food_Service_Menus.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rgv_Food_Service_Menus.MasterTableView.Rebind();
        }

    }

    /// <summary>
    /// Deletes the menu row with the given AutoSequenceID from the year's Food_Service_Menus table.
    /// The ID is compared as a quoted value.
    /// </summary>
    protected void DeleteMenu(string link_autoSequenceID)
    {
        string table_name_food_service_menus = SqlTableDefinitions.GetAYearTablename(SqlTableDeclarations.TableDecs.Food_Service_Menus);

        DataAccess.RunNonQueryTransaction("DELETE FROM " + table_name_food_service_menus + " WHERE (AutoSequenceID='" + link_autoSequenceID + "');");
    }

    /// <summary>
    /// Validates and saves one menu row from the grid's edit controls. An empty trimmed name or a
    /// URL that fails either check registers an alert, sets Event.Canceled, moves focus and returns
    /// without writing. Otherwise the method updates or inserts, then reloads the grid in display
    /// mode.
    /// </summary>
    protected void rgv_CoachAdvisor_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        string table_name_food_service_menus = SqlTableDefinitions.GetAYearTablename(SqlTableDeclarations.TableDecs.Food_Service_Menus);

        // The row's AutoSequenceID comes from a hidden field in the edit template. ItemIndex, not
        // this ID, decides whether the row is updated or inserted.
        string autoSequenceID = ((HiddenField)itemRow.FindControl("hdn_AutoSequenceID")).Value;

        // The menu type dropdown value must convert to Int16. It is written unquoted, and 0 shows
        // as "Lunch Menu" when the list is loaded.
        Int16 MenuType = Convert.ToInt16(((DropDownList)itemRow.FindControl("ddl_MenuType")).SelectedValue);

        TextBox txt_MenuName = (TextBox)itemRow.FindControl("txt_MenuName");
        // The name is trimmed before checking, so a name of only spaces counts as empty and is
        // rejected.
        string MenuName = txt_MenuName.Text.Trim();
        if (MenuName.Length == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameValid", "<script language='javascript'>alert('Please enter a menu name.'); </script>", false);
            txt_MenuName.Focus();
            Event.Canceled = true;
            return;
        }

        TextBox txt_MenuUrl = (TextBox)itemRow.FindControl("txt_MenuUrl");
        string MenuUrl = txt_MenuUrl.Text.Trim();

        // Unlike the main form, an empty menu URL is not allowed: "" fails IsWellFormedUriString
        // and gets the format alert.
        if (Uri.IsWellFormedUriString(MenuUrl, UriKind.Absolute))
        {
            if (DoesURLWork(MenuUrl))
            {
                // A non-negative ItemIndex means an existing grid row, which is updated by its
                // AutoSequenceID. A negative index is treated as a new row and inserted without an
                // ID. Both paths set UpdateDate with NOW().
                if (itemRow.ItemIndex >= 0)
                {
                    DataAccess.RunNonQueryTransaction("UPDATE " + table_name_food_service_menus + " SET MenuType= " + MenuType + ", MenuName='" + Common_thread_safe.StringCleaner(MenuName) + "', MenuUrl='" + Common_thread_safe.StringCleaner(MenuUrl) + "', UpdateDate=NOW() WHERE(AutoSequenceID='" + Common_thread_safe.StringCleaner(autoSequenceID) + "');");
                }
                else
                {
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + table_name_food_service_menus + " (MenuType, MenuName, MenuUrl, UpdateDate) VALUES (" + MenuType + ", '" + Common_thread_safe.StringCleaner(MenuName) + "', '" + Common_thread_safe.StringCleaner(MenuUrl) + "',NOW());");
                }

                // After a successful save the grid is reloaded and the edit and delete columns are
                // shown again. ItemCommand then brings back the add button because Event.Canceled
                // was not set.
                LoadFoodServiceMenus(false);
                rgv_Food_Service_Menus.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgv_Food_Service_Menus.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgv_Food_Service_Menus.MasterTableView.Rebind();
                rgv_Food_Service_Menus.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            }
            else
            {
                // A URL that fails DoesURLWork keeps the row open for editing with focus on the
                // URL box. Setting Canceled stops the add button from coming back.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('The URL address:  " + MenuUrl + " does not appear to be a valid website.'); </script>", false);
                Event.Canceled = true;
                txt_MenuUrl.Focus();
                return;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "URLNotWorking", "<script language='javascript'>alert('Please enter a valid URL address ie http://www.schoolsite.example'); </script>", false);
            Event.Canceled = true;
            txt_MenuUrl.Focus();
            return;
        }

    }

    /// <summary>
    /// For a row in edit mode, preselects the menu type dropdown from the hidden hdn_menuType
    /// value. An empty hidden value is set to "0", and only positive values are applied. For
    /// example, "1" selects item "1", while "0" leaves the dropdown's default item selected.
    /// </summary>
    protected void rgv_Food_Service_Menus_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        if (e.Item is Telerik.Web.UI.GridEditableItem && e.Item.IsInEditMode)
        {
            Telerik.Web.UI.GridEditableItem editedItem = (Telerik.Web.UI.GridEditableItem)e.Item;
            HiddenField hdn_menuType = (HiddenField)editedItem.FindControl("hdn_menuType");

            Int16 levelID = 0;

            // A non-numeric hidden value would make Convert.ToInt16 throw here. Only an empty
            // value is handled, by defaulting it to "0".
            if (hdn_menuType.Value.Length > 0)
            {
                levelID = Convert.ToInt16(hdn_menuType.Value);
            }
            else
            {
                hdn_menuType.Value = "0";
            }

            DropDownList ddl_MenuType = (DropDownList)editedItem.FindControl("ddl_MenuType");

            if (levelID > 0)
            {
                ddl_MenuType.SelectedValue = levelID.ToString();
            }

        }
    }

    private bool DoesURLWork(string url)
    {
        return true;
    }
}
