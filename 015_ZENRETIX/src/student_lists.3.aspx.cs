using System;
using System.Data;
using BririVio;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using Telerik.Web.UI;
using BririVio.Encryption;
using Ionic.Zip;
using System.Net.NetworkInformation;
using System.Web;
using ZENRETIXDispatch;
using ObvaDor;
using PrireTia;
using RalraTo;
using BririVio.DAL;
using ZENRETIXWisconsinRalvoBex;
using System.Data.SqlTypes;
using System.Linq;
using GalmeNia;
using static TelmeLio.DataAccess;
using static RalraTo.Attendance_thread_safe;

public partial class student_lists : System.Web.UI.Page
{
    protected void LoadCategories()
    {
        //load from Database
        string item_category_table = "static_studentlistcategory";
        string item_category_items = "static_studentlistcategoryitems";
        string item_category_items_listing = SqlTableDefinitions.GetAYearTablename("static_studentlistitems");
        string cftd_table = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string cftl_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string hcftd_table = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string hcftl_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string current_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        // 'XX' and 'ZZ' rows are loaded for every state. For the six listed states, 'XX' is
        // swapped for the state code, so that state's own rows load alongside 'ZZ'.
        string wehre_state = "WHERE state IN ('XX', 'ZZ') ";
        string where_state2 = "WHERE c.state IN ('XX', 'ZZ') AND ci.state IN ('XX', 'ZZ') ";

        if ((current_state == "MN") ||
            (current_state == "IA") ||
            (current_state == "WI") ||
            (current_state == "NE") ||
            (current_state == "KS") ||
            (current_state == "MO")) {
            // current_state is placed straight into the SQL text. Only the six fixed values above
            // can reach this line.
            wehre_state = "WHERE state IN ('" + current_state + "', 'ZZ') ";
            where_state2 = "WHERE c.state IN ('" + current_state + "', 'ZZ') AND ci.state IN ('" + current_state + "', 'ZZ') ";
        }

        // CategoryID is cast to UNSIGNED in both queries so the two columns share a type. The
        // DataRelation built later needs the parent and child column types to match.
        DataTable dt_categories = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CategoryID AS UNSIGNED) AS CategoryID , CategoryName"
                                                                    + " FROM " + item_category_table + " "
                                                                    + wehre_state
                                                                    + "ORDER BY CategoryName;");
        dt_categories.TableName = "Categories";

        string sql = "SELECT CAST(c.CategoryID AS UNSIGNED) AS CategoryID , ci.CategoryItemID , ci.CategoryItemName"
                        + " FROM " + item_category_table + " c " 
                            + "JOIN " + item_category_items + " ci ON c.CategoryID = ci.CategoryID "
                            + "JOIN " + item_category_items_listing + " slys ON ci.CategoryItemID = slys.ItemId "
                        + where_state2;

        string custom_fields_sql = "";
        if (!Lic_Specs.LoggedIntoDistrict()) {
            // Custom field items are placed under category 5 and health custom field items under
            // category 50. Their ids are offset by 10000 and 20000 so they can't clash with stored
            // CategoryItemIDs. For example, custom field 7 becomes item 10007 and health field 7
            // becomes 20007. The "< 10000" filters keep each offset range from running into the
            // next.
            custom_fields_sql += "SELECT CAST(5 AS UNSIGNED) AS CategoryID , cftd.CustomFieldNum + 10000 AS CategoryItemID , cftd.ColumnName AS CategoryItemName , cftl.SortOrder AS SortOrder"
                               + " FROM " + cftd_table + " cftd "
                                + "JOIN " + cftl_table + " cftl ON cftd.CustomFieldNum = cftl.CustomFieldNum "
                            + "WHERE cftl.IsCurrentYear = 1 "
                            + "AND cftd.CustomFieldNum < 10000 ";
            custom_fields_sql += "UNION SELECT CAST(50 AS UNSIGNED) AS CategoryID , chftd.CustomFieldNum + 20000 AS CategoryItemID , chftd.ColumnName AS CategoryItemName , chftl.SortOrder AS SortOrder"
                               + " FROM " + hcftd_table + " chftd "
                                + "JOIN " + hcftl_table + " chftl ON chftd.CustomFieldNum = chftl.CustomFieldNum "
                            + "WHERE chftl.IsCurrentYear = 1 "
                                + "AND chftl.IsHealthHistory = 0 "
                                + "AND chftd.CustomFieldNum < 10000 ";
            custom_fields_sql += "ORDER BY SortOrder;";
        }
        
        sql += "ORDER BY CategoryItemName;";
        DataTable dt_category_items = DataAccess.RunSqlQuerywithDataTable(sql);
        if (!Lic_Specs.LoggedIntoDistrict() && !custom_fields_sql.Equals(""))
        {
                DataTable dt_custom = DataAccess.RunSqlQuerywithDataTable(custom_fields_sql);
                // Merge with preserveChanges=true and MissingSchemaAction.Ignore adds the custom
                // and health field rows but drops their SortOrder column, because the items table
                // has no such column. Those rows still get sorted with the rest when the child
                // views are built.
                dt_category_items.Merge(dt_custom, true, MissingSchemaAction.Ignore);
        }
        dt_category_items.TableName = "Items";

        ////remove the categories and category items based on the user privs or if logged into district office
        DataSet cleaned = remove_Category_by_user_privs_or_district(dt_categories, dt_category_items);
        ////possibly remove the category items based on IsSummerSchool
        string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        string sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection cnn = new MySqlConnection(ConnectionString());
        // Category item 18 survives only for a district login where some building runs summer
        // school attendance, or for a school login where the current building runs it. In every
        // other case it is removed.
        if (!Lic_Specs.LoggedIntoDistrict() || !IsSummerSchoolAttendanceInAtLeastOneBuilding(cnn, sql_year))
        {
            if (Lic_Specs.LoggedIntoDistrict() || !IsSummerSchoolAttendanceBuilding(cnn, lic_number, sql_year))
            {
                //the Is Summer School category item
                DataRow[] summerSchoolItems = dt_category_items.Select("CategoryItemId IN (18)");
                foreach (DataRow row in summerSchoolItems)
                {
                    row.Delete();
                }
            }
        }
        //possibly remove the DAW categoryItem
        short year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        bool IsDawEnabled = false;
        // The DAW and DAM ready checks run before the database calls, so those calls happen only
        // for years that are ready. Item 1866 or 63 is removed if either check fails, whatever the
        // state.
        if (!BririVio.Wisconsin.IsDAWReadyForTheYear(year) || !BririVio.Wisconsin.IsDawEnabled(cnn, sql_year, out IsDawEnabled))
        {
            DataRow[] dawEnabledCategoryItem = dt_category_items.Select("CategoryItemId IN (1866)");
            foreach (DataRow row in dawEnabledCategoryItem)
            {
                row.Delete();
            }
        }
        //possibly remove the Is DAM categoryItem
        bool IsDamEnabled = false;
        if (!ObvaDor.Ralsavio.IsDAMReadyForTheYear(year) || !ObvaDor.Ralsavio.IsDamEnabled(cnn, sql_year, out IsDamEnabled))
        {
            DataRow[] damEnabledCategoryItem = dt_category_items.Select("CategoryItemId IN (63)");
            foreach (DataRow row in damEnabledCategoryItem)
            {
                row.Delete();
            }
        }
        
        // Copies are taken so the state-specific methods can delete rows and call AcceptChanges
        // without touching the tables held by "cleaned". The copies also have no owning DataSet,
        // so they can be added to Final_cleaned_DataSet. A DataTable can belong to only one
        // DataSet, so adding the originals would throw.
        DataTable cleaned_categories = cleaned.Tables[0].Copy();
        DataTable cleaned_items = cleaned.Tables[1].Copy();

        DataSet Final_cleaned_DataSet = new DataSet();

        // WI -> remove items that are connected to the ralvobex profile
        if (current_state == "WI")
        {
            Final_cleaned_DataSet = remove_CategoryItems_by_wi_ralvobex_profile(cleaned_categories, cleaned_items);
        }
        // MN -> remove any optional fields (categoryItem) and category if the person doesn't have the priv
        // MN -> remove any discipline optional field (Night School) and category if the district checkbox is false
        else if (current_state == "MN")
        {
            Final_cleaned_DataSet = remove_CategoryItems_optional_fields_or_by_mn_beta_tests(cleaned_categories, cleaned_items);
        }
        // IA -> remove Sex and Gender at the Top if their school preferences are set to at the bottom
        else if (current_state == "IA")
        {
            Final_cleaned_DataSet = remove_CategoryItems_by_ia_sex_gender_preferences(cleaned_categories, cleaned_items);
        }
        else
        {
            Final_cleaned_DataSet.Tables.Add(cleaned_categories);
            Final_cleaned_DataSet.Tables.Add(cleaned_items);
        }

        // Relation name "CategoryID" is what CreateChildView uses in the ItemDataBound handlers.
        // Tables[0] must be the categories and Tables[1] the items. Adding the relation builds a
        // constraint, so every remaining item's CategoryID must match a category that still
        // exists. An item left without its category makes Relations.Add throw.
        DataRelation relation = new DataRelation("CategoryID",
        Final_cleaned_DataSet.Tables[0].Columns["CategoryID"], Final_cleaned_DataSet.Tables[1].Columns["CategoryID"]);

        Final_cleaned_DataSet.Relations.Add(relation);

        //repeater for the categories
        rpt_category.DataSource = Final_cleaned_DataSet.Tables[0].DefaultView;
        rpt_category.DataBind();
        rpt_category_sort.DataSource = Final_cleaned_DataSet.Tables[0].DefaultView;
        rpt_category_sort.DataBind();
        rpt_category_range.DataSource = Final_cleaned_DataSet.Tables[0].DefaultView;
        rpt_category_range.DataBind();

        // update_panel_main, update_panel_sort and update_panel_range are refreshed by hand. This
        // points to conditional update panels, which won't redraw on their own after the rebind.
        update_panel_main.Update();
        update_panel_sort.Update();
        update_panel_range.Update();
    }

    /// <summary>
    /// Filters the categories and items by the Wisconsin RalvoBex profile and the school-specs year.
    /// It deletes rows in place, accepts the changes and returns both tables in a new DataSet,
    /// categories first. A profile other than "Public" or "Choice" leaves the tables unchanged.
    /// </summary>
    protected DataSet remove_CategoryItems_by_wi_ralvobex_profile(DataTable dt_categories, DataTable dt_category_items)
    {
        string wi_ralvobex_profile = PrireTia.Common.GetWisconsinRalvoBexProfile();
        short year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataSet DS = new DataSet();
        ////Public
        if (wi_ralvobex_profile == "Public")
        {
            /***
            Public:
            * These are NOT in use: 
                DAAS, DAEP, DAESBD, DESBD, DESIPR, Works-Based Learning - Work Experience,
                Works-Based Learning - Job Shadowing / Tours / Site Visits, Works-Based Learning - Professional Speakers, 
                Works-Based Learning - Career Fair / Expo, Works-Based Learning - Virtual Job Shadow, Works-Based Learning - Personal Interview, 
                Works-Based Learning - Business Walk-Through, Works-Based Learning - Other
                ***/
            //For 2017 - these are used in 2016
            //Other Attendance at School and Other Attendance Outside School
            //August 10 2016 (WEDID 1161) Added Virtual Class Attendance
            if (year > 2016)
            {
                DataRow[] eventSubType16s = dt_category_items.Select("CategoryID IN (19)");
                foreach (DataRow row in eventSubType16s)
                {
                    row.Delete();
                }
                DataRow[] eventSubCategory16s = dt_categories.Select("CategoryID IN (19)");
                foreach (DataRow row in eventSubCategory16s)
                {
                    row.Delete();
                }
            }
            //For 2016 - these are used in 2017
            //RalvoBex_Attendance_Event_Col_Other_Attendance
            //RalvoBex_Attendance_Event_Col_Other_Attendance1
            //RalvoBex_Attendance_Event_Removed_Participate
            //RalvoBex_Attendance_Event_Removed_Participate1
            //RalvoBex_Attendance_Event_Removed_Participate2
            if (year < 2017)
            {
                DataRow[] eventSubType17s = dt_category_items.Select("CategoryID IN (53)");
                foreach (DataRow row in eventSubType17s)
                {
                    row.Delete();
                }
                DataRow[] eventSubCategory17s = dt_categories.Select("CategoryID IN (53)");
                foreach (DataRow row in eventSubCategory17s)
                {
                    row.Delete();
                }
            }
        
        } else if (wi_ralvobex_profile == "Choice") {
            /***
            Choice
            * - These are NOT in use: City Lic # state, City Lic #, Delegated By, Delegated From, Charter #, 
                Charter Authorizer, Association/Conference FAPE Endorsement State, Exempt from Service Statement Indicator, 
                School Meets Federal LRE Granting HQT Exemption Criteria, DESBD, DOC Organizational Units (for High Schools),
                 DOC Organizational Units (for District Offices),
            Are they using any of these (we have them stored in database views for Choice and Public)
                Other Attendance at School, Other Attendance Outside School,
                RalvoBex_Attendance_Event_Col_Other_Attendance, RalvoBex_Attendance_Event_Col_Other_Attendance1, 
                RalvoBex_Attendance_Event_Removed_Participate, RalvoBex_Attendance_Event_Removed_Participate1,     
                RalvoBex_Attendance_Event_Removed_Participate2
             * */
            DataRow[] cityLics = dt_category_items.Select("CategoryID IN (41)");
            foreach (DataRow row in cityLics)
            {
                row.Delete();
            }
            DataRow[] cityLicCategory = dt_categories.Select("CategoryID IN (41)");
            foreach (DataRow row in cityLicCategory)
            {
                row.Delete();
            }
            DataRow[] eventSubType17s = dt_category_items.Select("CategoryID IN (53)");
            foreach (DataRow row in eventSubType17s)
            {
                row.Delete();
            }
            DataRow[] eventSubCategory17s = dt_categories.Select("CategoryID IN (53)");
            foreach (DataRow row in eventSubCategory17s)
            {
                row.Delete();
            }
            //July 15 2016
            DataRow[] items = dt_category_items.Select("CategoryItemID IN (745, 747)");
            foreach (DataRow row in items)
            {
                row.Delete();
            }
        }

        // AcceptChanges turns the deleted rows into real removals before the tables are handed to
        // the relation and the repeaters.
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        DS.Tables.Add(dt_categories);
        DS.Tables.Add(dt_category_items);
        return DS;
    }

    /// <summary>
    /// Iowa only. This reads the sex and gender preferences for schoolSpecsYear + 1, with building
    /// -1. If a key is missing, the defaults are UseGender "true", SexLocation "SensitiveTab" and
    /// GenderLocation "Top". All three reads share one error string.
    /// </summary>
    protected DataSet remove_CategoryItems_by_ia_sex_gender_preferences(DataTable dt_categories, DataTable dt_category_items)
    {
        string wi_ralvobex_profile = PrireTia.Common.GetWisconsinRalvoBexProfile();
        short year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataSet DS = new DataSet();

        MySqlConnection my_conn = new MySqlConnection(ConnectionString());
        int preference_year = year + 1;
        string IA_SexGender_UseGender_error = "";
        // Convert.ToBoolean throws unless the stored value is "true" or "false" in any letter
        // case.
        bool useGender = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(preference_year, -1, "IA_SexGender_UseGender", "true", my_conn, ref IA_SexGender_UseGender_error));
        string sexLocation = Common_thread_safe.LoadKeyValueFromPreference(preference_year, -1, "IA_SexGender_SexLocation", "SensitiveTab", my_conn, ref IA_SexGender_UseGender_error);
        string genderLocation = Common_thread_safe.LoadKeyValueFromPreference(preference_year, -1, "IA_SexGender_GenderLocation", "Top", my_conn, ref IA_SexGender_UseGender_error);
        
        // Sex and Gender should be at Top or Bottom (it can't be at SensitiveTab)
        if (!useGender)
        {
            DataRow[] SexItem_gender = dt_category_items.Select("CategoryItemID IN (59, 5010)");
            foreach (DataRow row in SexItem_gender)
            {
                row.Delete();
            }
        }
        // Remove Gender from the list if gender is at top. Else remove from the bottom
        else if (genderLocation == "Top")
        {
            DataRow[] gender_Top = dt_category_items.Select("CategoryItemID IN (5010)");
            foreach (DataRow row in gender_Top)
            {
                row.Delete();
            }
        }
        else
        {
            DataRow[] gender_Top = dt_category_items.Select("CategoryItemID IN (59)");
            foreach (DataRow row in gender_Top)
            {
                row.Delete();
            }
        }
        // Remove Sex Location if the preference is "Top"
        if (sexLocation == "Top")
        {
            DataRow[] sexLocation_Top = dt_category_items.Select("CategoryItemID IN (5011)");
            foreach (DataRow row in sexLocation_Top)
            {
                row.Delete();
            }
        }
        else
        {
            DataRow[] sexLocations_not = dt_category_items.Select("CategoryItemID IN (5008,5009)");
            foreach (DataRow row in sexLocations_not)
            {
                row.Delete();
            }
        }
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        DS.Tables.Add(dt_categories);
        DS.Tables.Add(dt_category_items);
        return DS;
    }

    /// <summary>
    /// Ralsavio only. The preference year is schoolSpecsYear + 1. The key is prefixed with the
    /// building number padded to three digits, for example building 7 gives
    /// "007Discipline_OptionalField_Severity". A missing key defaults to "false", which removes
    /// item 1461.
    /// </summary>
    protected DataSet remove_CategoryItems_optional_fields_or_by_mn_beta_tests(DataTable dt_categories, DataTable dt_category_items)
    {
        string wi_ralvobex_profile = PrireTia.Common.GetWisconsinRalvoBexProfile();
        short year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataSet DS = new DataSet();
        int preference_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySqlConnection my_conn = new MySqlConnection(ConnectionString());
        string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        // if optional discipline fields are NOT turned on to the school(MI.1.0 preference; optional_fields_preference)
        if (!Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(preference_year, -1, lic_number.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", my_conn)))
        {
            // delete any CategoryItemId that are related to the School Discipline Optional Fields
            DataRow[] SchoolOptional = dt_category_items.Select("CategoryItemId IN (1461)");
            foreach (DataRow row in SchoolOptional)
            {
                row.Delete();
            }
        }
        // if the district isn't on the DAM beta test list (beta tests for DAM; BetaTest_applicationMem has to be on)
        if (!BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6883"))
        {
            DataRow[] SexOptional = dt_category_items.Select("CategoryID IN (59)");
            foreach (DataRow row in SexOptional)
            {
                row.Delete();
            }
            DataRow[] SexOptional_cat = dt_categories.Select("CategoryID IN (59)");
            foreach (DataRow row in SexOptional_cat)
            {
                row.Delete();
            }
        }
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        DS.Tables.Add(dt_categories);
        DS.Tables.Add(dt_category_items);
        return DS;
    }

    //if they aren't logged in to the district then delete the District Category and Custom Fields District category and category items from the DataSet
    //if they don't have the proper view priv the user then delete the categories and category items from the DataSet
    protected DataSet remove_Category_by_user_privs_or_district(DataTable dt_categories, DataTable dt_category_items)
    {
        DataSet DS = new DataSet();
        ////if the user doesn't have view_StuGenDataPriv 
        ////LOAD student general data
        //// remove all Demographic Data and CategoryItems that have CategoryID = 1
        if (!view_StuGenDataPriv)
        {
            DataRow[] studGenData = dt_categories.Select("CategoryID = 1");
            foreach (DataRow row in studGenData)
            {
                row.Delete();
            }
            DataRow[] studGenDataItems = dt_category_items.Select("CategoryID = 1");
            foreach (DataRow row in studGenDataItems)
            {
                row.Delete();
            }
        }

        ////if the user doesn't have SchedulesPriv 
        ////LOAD schedule
        if (!view_SchedulesPriv)
        {
            DataRow[] schedule = dt_categories.Select("CategoryID = 4");
            foreach (DataRow row in schedule)
            {
                row.Delete();
            }
            DataRow[] scheduleItems = dt_category_items.Select("CategoryID = 4");
            foreach (DataRow row in scheduleItems)
            {
                row.Delete();
            }
        }

        ////if the user doesn't have GradesPriv
        ////LOAD grades
        if (!view_GradesPriv)
        {
            DataRow[] gred = dt_categories.Select("CategoryID = 13");
            foreach (DataRow row in gred)
            {
                row.Delete();
            }
            DataRow[] gredItem = dt_category_items.Select("CategoryID = 13");
            foreach (DataRow row in gredItem)
            {
                row.Delete();
            }
        }
        ////if the user doesn't have stateRpt
        ////PrimaryEdFacts and Special Education categories
        if (!view_stateRpt)
        {
            DataRow[] PrimaryEdFacts = dt_categories.Select("CategoryID IN (6,7,8,9,32)");
            foreach (DataRow row in PrimaryEdFacts)
            {
                row.Delete();
            }
            DataRow[] PrimaryEdFactItems = dt_category_items.Select("CategoryID IN (6,7,8,9,32)");
            foreach (DataRow row in PrimaryEdFactItems)
            {
                row.Delete();
            }
        }
        ////if the user doesn't have PeriodAttendPriv
        ////remove category 16 
        if (!view_PeriodAttendancePriv)
        {
            DataRow[] periodatt = dt_categories.Select("CategoryID = 16");
            foreach (DataRow row in periodatt)
            {
                row.Delete();
            }
            DataRow[] periodattitems = dt_category_items.Select("CategoryID = 16");
            foreach (DataRow row in periodattitems)
            {
                row.Delete();
            }
        }
        ////if the user doesn't have disciplinePriv
        ////remove category 18,33,34,36
        if (!view_disciplinePriv)
        {
            DataRow[] periodatt = dt_categories.Select("CategoryID IN (18,33,34,36)");
            foreach (DataRow row in periodatt)
            {
                row.Delete();
            }
            DataRow[] periodattitems = dt_category_items.Select("CategoryID IN (18,33,34,36)");
            foreach (DataRow row in periodattitems)
            {
                row.Delete();
            }
        }
        ////if user doesn't have view_passwords
        ////remove category items 53,66,181,212,243,260,277,308,565,600
        if (!view_passwords)
        {
            DataRow[] dataRowItems = dt_category_items.Select("CategoryItemId IN (53,66,181,212,243,260,277,308,565,600)");
            foreach (DataRow row in dataRowItems)
            {
                row.Delete();
            }
        }
        ////if user doesn't have view_sensitive
        ////remove category items select("CategoryItemId IN (28,60,309,1818,1819,1825,1853,2913,2914,5000,5001,5002,5003,5006)");
        if (!view_sensitive)
        {
            DataRow[] dataRowItems = dt_category_items.Select("CategoryItemId IN (28,60,309,1818,1819,1825,1853,2913,2914,5000,5001,5002,5003,5006)");
            foreach (DataRow row in dataRowItems)
            {
                row.Delete();
            }
        }
        ////if user doesn't have view_ActivitiesPriv
        ////remove view_ActivitiesPriv category
        if (!view_ActivitiesPriv)
        {
            DataRow[] activities = dt_categories.Select("CategoryID = 2");
            foreach (DataRow row in activities)
            {
                row.Delete();
            }
            DataRow[] activitiesItems = dt_category_items.Select("CategoryID = 2");
            foreach (DataRow row in activitiesItems)
            {
                row.Delete();
            }
        }

        ////if they are logged into the district then they shouldn't see the custom fields
        if (Lic_Specs.LoggedIntoDistrict())
        {
            DataRow[] dist_cf_category = dt_categories.Select("CategoryID = 5");
            foreach (DataRow row in dist_cf_category)
            {
                row.Delete();
            }
            DataRow[] dist_cf_category_items = dt_category_items.Select("CategoryID >= 10000 AND CategoryID < 20000 ");
            foreach (DataRow row in dist_cf_category_items)
            {
                row.Delete();
            }
            DataRow[] health_cf_category = dt_categories.Select("CategoryID = 50");
            foreach (DataRow row in health_cf_category)
            {
                row.Delete();
            }
            DataRow[] health_cf_category_items = dt_category_items.Select("CategoryID >= 20000 AND CategoryID < 30000 ");
            foreach (DataRow row in health_cf_category_items)
            {
                row.Delete();
            }
        }

        ////if the user doesn't have view_HealthPriv 
        ////remove Immunization, Screenings, Health History, Health Fields(50) categories
        if (!view_HealthPriv)
        {
            DataRow[] health = dt_categories.Select("CategoryID IN (14,37,38,50)");
            foreach (DataRow row in health)
            {
                row.Delete();
            }
            DataRow[] healthItems = dt_category_items.Select("CategoryID IN (14,37,38,50)");
            foreach (DataRow row in healthItems)
            {
                row.Delete();
            }
        }

        ////remove Attendance category
        if (Lic_Specs.LoggedIntoDistrict() || Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            DataRow[] att = dt_categories.Select("CategoryID = 4");
            foreach (DataRow row in att)
            {
                row.Delete();
            }
            DataRow[] attitems = dt_category_items.Select("CategoryID = 4");
            foreach (DataRow row in attitems)
            {
                row.Delete();
            }
        }

        if (Lic_Specs.LoggedIntoDistrict())
        {
            DataRow[] psscoreschar = dt_categories.Select("CategoryID = 13");
            foreach (DataRow row in psscoreschar)
            {
                row.Delete();
            }
            DataRow[] psscorescharitems = dt_category_items.Select("CategoryID = 13");
            foreach (DataRow row in psscorescharitems)
            {
                row.Delete();
            }
        }

        if (Lic_Specs.LoggedIntoDistrict() || !Lic_Specs.CurrentBuildingSpecs().lic_PERIOD_ATT)
        {
            DataRow[] periodatt = dt_categories.Select("CategoryID = 16");
            foreach (DataRow row in periodatt)
            {
                row.Delete();
            }
            DataRow[] periodattitems = dt_category_items.Select("CategoryID = 16");
            foreach (DataRow row in periodattitems)
            {
                row.Delete();
            }
        }

        if (!Lic_Specs.LoggedIntoDistrict() && Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            DataRow[] masterschedule = dt_categories.Select("CategoryID = 20");
            foreach (DataRow row in masterschedule)
            {
                row.Delete();
            }
            DataRow[] masterscheduleitems = dt_category_items.Select("CategoryID = 20");
            foreach (DataRow row in masterscheduleitems)
            {
                row.Delete();
            }
        }

        // Year rules act on top of the privilege checks. From 2016 category 18 is removed, from
        // 2017 categories 33 and 34, and from 2018 category 32 in every state, plus category 21 in
        // NE.
        short year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string current_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        if (year >= 2017)
        {
            // Remove categories 33 and 34 for 2017 year and forwards
            DataRow[] GradesDatas = dt_categories.Select("CategoryID = 33");
            foreach (DataRow row in GradesDatas)
            {
                row.Delete();
            }
            DataRow[] GradesItems = dt_category_items.Select("CategoryID = 33");
            foreach (DataRow row in GradesItems)
            {
                row.Delete();
            }
            DataRow[] DAMDatas = dt_categories.Select("CategoryID = 34");
            foreach (DataRow row in DAMDatas)
            {
                row.Delete();
            }
            DataRow[] DAMItems = dt_category_items.Select("CategoryID = 34");
            foreach (DataRow row in DAMItems)
            {
                row.Delete();
            }
        }

        if (year >= 2016)
        {
            // Remove category 18 for 2016 year and forwards
            DataRow[] NonFatals = dt_categories.Select("CategoryID = 18");
            foreach (DataRow row in NonFatals)
            {
                row.Delete();
            }
            DataRow[] NonFatalItems = dt_category_items.Select("CategoryID = 18");
            foreach (DataRow row in NonFatalItems)
            {
                row.Delete();
            }
        }

        // Remove categories for 2018 year and forwards
        if (year >= 2018)
        {
            // Remove category 21 for NE
            if (current_state == "NE")
            {
                DataRow[] MembersOfRacesC = dt_categories.Select("CategoryID = 21");
                foreach (DataRow row in MembersOfRacesC)
                {
                    row.Delete();
                }
                DataRow[] MembersOfRacesCI = dt_category_items.Select("CategoryID = 21");
                foreach (DataRow row in MembersOfRacesCI)
                {
                    row.Delete();
                }
            }
            DataRow[] eventSubCategory17s = dt_categories.Select("CategoryID = 32");
            foreach (DataRow row in eventSubCategory17s)
            {
                row.Delete();
            }
            DataRow[] eventSubType17s = dt_category_items.Select("CategoryID = 32");
            foreach (DataRow row in eventSubType17s)
            {
                row.Delete();
            }
        }

        // Rename Category 10 for State NE
        if (current_state == "NE")
        {
            DataRow[] ELC = dt_categories.Select("CategoryID = 10");
            foreach (DataRow row in ELC)
            {
                row["CategoryName"] = "EL";
            }
        }

        // AcceptChanges commits the deletes and the rename, so the Select calls and Copy in
        // LoadCategories work on the rows that remain.
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        DS.Tables.Add(dt_categories);
        DS.Tables.Add(dt_category_items);
        return DS;
    }

    //bind category_items to category_items repeater when the category array is bound
    protected void rpt_category_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator templates have no DataItem, so only data rows are bound.
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            LinkButton the_category_link = e.Item.FindControl("lb_category_name") as LinkButton;
            // Categories are picked out by their display text, so renaming "Discipline" or "Custom
            // Fields" in the table changes how they behave here.
            string category_name = the_category_link.Text;

            //from district office side - Don't show Discipline; repeater will be bound for Custom Fields
            if (Lic_Specs.LoggedIntoDistrict())
            {
                if (category_name != "Discipline")
                {
                    Repeater rpt_category_items = (Repeater)e.Item.FindControl("rpt_category_items");
                    // CreateChildView depends on the "CategoryID" relation added in
                    // LoadCategories. The data item must be a DataRowView of that DataSet's
                    // categories table.
                    rpt_category_items.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");

                    rpt_category_items.DataBind();

                    //shade the custom fields because they don't have a parent level
                    if (category_name == "Custom Fields")
                    {
                        //iterate through category_items repeater 
                        for (int i = 0; i < rpt_category_items.Items.Count; i++)
                        {
                            //check if the item is odd since they are shaded slightly already
                            if ((i % 2) == 1)
                            {
                                LinkButton category_item_link = rpt_category_items.Items[i].FindControl("lb_category_item_name") as LinkButton;
                                category_item_link.BackColor = System.Drawing.Color.LightGray;
                            }
                        }
                    }
                }
                else {
                    // The Discipline category is hidden on the district side instead of being
                    // removed from the data. Its row still exists in the sort and range repeaters.
                    e.Item.Visible = false;
                }
            }
            //from school side - show custom fields
            else
            {
                Repeater rpt_category_items = (Repeater)e.Item.FindControl("rpt_category_items");
                rpt_category_items.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");
                rpt_category_items.DataBind();

                //shade the custom fields because they don't have a parent level
                if (category_name == "Custom Fields")
                {
                    //iterate through category_items repeater 
                    for (int i = 0; i < rpt_category_items.Items.Count; i++)
                    {
                        //check if the item is odd since they are shaded slightly already
                        if ((i % 2) == 1)
                        {
                            LinkButton category_item_link = rpt_category_items.Items[i].FindControl("lb_category_item_name") as LinkButton;
                            category_item_link.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                }
            }
        }
    }

    //when a category item is selected - check if it is a special type of category item
    protected void rpt_category_items_ItemCommand(object sender, RepeaterCommandEventArgs e)
    {
        //check to see if it is a range and show the range box if it is
        int filter = Convert.ToInt32(ddl_selection.SelectedItem.Value);
        if ((((LinkButton)e.CommandSource).Text == "GPA") && (filter == 1))
        {
            hdn_gpa_min.Value = "";
            hdn_gpa_from.Value = "";
            hdn_gpa_to.Value = "";
            hdn_gpa_term_type.Value = "";
            hdn_gpa_term.Value = "";
            hdn_gpa_type.Value = "";
            hdn_is_gpa_min.Value = "";
            hdn_is_gpa_interval.Value = "";
            mpe_gpa.Show();
        }

        //check to see if it is a hours range and show the range box if it is
        if ((((LinkButton)e.CommandSource).Text == "Num of Credits") && (filter == 1))
        {
            // Only one credits range may be in the selected list. A second pick shows an alert and
            // returns before the popup opens.
            foreach (var itm in (lbox_selected_items.Items as StateManagedCollection)) {
                if (((RadListBoxItem)itm).Text.Contains("Num of Credits"))
                {
                    string jsFrame = "<script language='javascript'>alert('Only one range of credits is allowed'); </script>";
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", jsFrame, false);
                    return;
                }
            }
            hdn_credits_term_type.Value = "";
            hdn_credits_term.Value = "";
            hdn_is_credits_min.Value = "";
            hdn_credits_from.Value = "";
            hdn_credits_to.Value = "";
            hdn_credits_min.Value = "";
            mpe_credits.Show();
        }

        //check to see if it is a day range and show the range box if it is
        if ((((LinkButton)e.CommandSource).Text == "Days Absent") && (filter == 1))
        {
            hdn_daynumber_from_a.Value = "";
            hdn_daynumber_to_a.Value = "";
            hdn_excused_unexcused_a.Value = "";
            hdn_compare_type_a.Value = "";
            hdn_compare_number_a.Value = "";
            mpe_absent.Show();
        }

        //check to see if it is a day range and show the range box if it is
        if ((((LinkButton)e.CommandSource).Text == "Days Tardy") && (filter == 1))
        {
            hdn_daynumber_from_t.Value = "";
            hdn_daynumber_to_t.Value = "";
            hdn_excused_unexcused_t.Value = "";
            hdn_compare_type_t.Value = "";
            hdn_compare_number_t.Value = "";
            mpe_tardy.Show();
        }

        //check to see if it is end of school enrollment products
        if ((((LinkButton)e.CommandSource).Text == "EH Status") && (filter == 1))
        {
            mpe_enroll.Show();
        }

        //check to see if it is a test score selection and the modal popups for all the different tests that can be shown twice in one report
        if ((((LinkButton)e.CommandSource).Text == "Test Score") ||
            (((LinkButton)e.CommandSource).Text == "Test Score 1"))
        {
            if (filter == 1)
            {
                bool found = false;
                for (int i = 0; i < lbox_selected_items.Items.Count; i++)
                {
                    if (lbox_selected_items.Items[i].Text.Contains("Test1:")) { found = true; break; }
                }
                if (!found) { mpe_test1_unfiltered.Show(); }
            }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 2") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test2:")) { found = true; break; }
            }
            if (!found) { mpe_test2_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 3") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test3:")) { found = true; break; }
            }
            if (!found) { mpe_test3_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 4") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test4:")) { found = true; break; }
            }
            if (!found) { mpe_test4_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 5") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test5:")) { found = true; break; }
            }
            if (!found) { mpe_test5_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 6") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test6:")) { found = true; break; }
            }
            if (!found) { mpe_test6_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 7") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test7:")) { found = true; break; }
            }
            if (!found) { mpe_test7_unfiltered.Show(); }
        }
        if ((((LinkButton)e.CommandSource).Text == "Test Score 8") && (filter == 1))
        {
            bool found = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test8:")) { found = true; break; }
            }
            if (!found) { mpe_test8_unfiltered.Show(); }
        }
        
        //period category items
        if ((((LinkButton)e.CommandSource).Text == "Absences") && (filter == 1))
        {
            mpe_period_absent.Show();
        }
        if ((((LinkButton)e.CommandSource).Text == "Tardies") && (filter == 1))
        {
            mpe_period_tardy.Show();
        }
        if ((((LinkButton)e.CommandSource).Text == "Absences/Tardies") && (filter == 1))
        {
            mpe_period_both.Show();
        }
    }
    
    protected void rpt_category_sort_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_sort_category_items = (Repeater)e.Item.FindControl("rpt_category_items_sort");
            rpt_sort_category_items.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");

            rpt_sort_category_items.DataBind();
        }
    }

    protected void rpt_category_items_sort_ItemCommand(object sender, RepeaterCommandEventArgs e)
    {
    }

    protected void rpt_category_items_sort_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_sort_category_items = (Repeater)e.Item.FindControl("rpt_category_items_sort");
            LinkButton category_item_link = e.Item.FindControl("lb_category_item_name_sort") as LinkButton;
            string category_item_name = category_item_link.Text;

            //disable range and test score items
            if ((category_item_name == "Absences") ||
                (category_item_name == "Tardies") ||
                (category_item_name == "Absences/Tardies") ||
                (category_item_name == "Test Score") ||
                (category_item_name == "Test Score 1") ||
                (category_item_name == "Test Score 2") ||
                (category_item_name == "Test Score 3") ||
                (category_item_name == "Test Score 4") ||
                (category_item_name == "Test Score 5") ||
                (category_item_name == "Test Score 6") ||
                (category_item_name == "Test Score 7") ||
                (category_item_name == "Test Score 8")
                )
            {
                category_item_link.Enabled = false;
            }
        }
    }

    protected void ResetButtons()
    {
        // Save, search and clear are enabled only when at least one item is selected. Delete needs
        // a report chosen past index 0.
        if (lbox_selected_items.Items.Count > 0)
        {
            btn_save_report.Enabled = true;
            btn_search.Enabled = true;
            btn_clear.Enabled = true;
        }
        else
        {
            btn_save_report.Enabled = false;
            btn_search.Enabled = false;
            btn_clear.Enabled = false;
        }
        //check to see if a report is selected to see if the delete button should be enable
        if (ddl_reports.SelectedIndex > 0)
        {
            btn_delete_report.Enabled = true;
        }
        else
        {
            btn_delete_report.Enabled = false;
        }

        update_panel_main.Update();
    }

    protected void btn_clear_Click(object sender, EventArgs e)
    {
        // The default list boxes are reloaded before ResetButtons so the button states are based
        // on the cleared selection.
        LoadDefaultStudentListBoxes();
        ResetButtons();

        update_panel_main.Update();
    }
}
