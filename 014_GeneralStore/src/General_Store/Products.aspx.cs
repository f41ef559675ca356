/*
 * Lists store items for one category in pages of twenty, building MySQL WHERE and ORDER BY text
 * for the Apparel/Equipment, Drivers_Education, Fundraisers or Events branch, plus a filter panel
 * that offers only choices present in the unfiltered list. On first load Page_Load runs a fixed
 * order: SetQueryStrings resolves the URL IDs, LoadProducts(false) loads and caches the unfiltered
 * list, LoadFilterOptions binds choices from that cache, and saved choices are then restored.
 * Postbacks reload through LoadProducts(true), where each Get*Filter method reads its controls,
 * syncs its Session list and appends SQL. IDs, sort, page and filters live in Session, while
 * display names live in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TelmeLio;
using IxlaRex.GeneralStore;
using MySql.Data.MySqlClient;

namespace General_Store
{
    /// <summary>
    /// Session-backed properties keep their values across requests and across visits to other pages
    /// in the same session. ViewState-backed ones (display names and Search) last only through this
    /// page's postbacks, and SetQueryStrings refills them on each first load from the Session IDs.
    /// </summary>
    public class Products : System.Web.UI.Page
    {
        #region Controls

        /// <summary>
        /// Each hdn_*FilterOpened field is posted back by the browser to say whether that filter
        /// section was expanded. OpenFilterSections treats only the exact text "opened" as expanded
        /// and re-renders those sections open on every request.
        /// </summary>
        protected HiddenField hdn_CategoryFilterOpened;
        protected HiddenField hdn_BrandFilterOpened;
        protected HiddenField hdn_GenderFilterOpened;
        protected HiddenField hdn_ColorFilterOpened;
        protected HiddenField hdn_AgeFilterOpened;
        protected HiddenField hdn_GradeFilterOpened;
        protected HiddenField hdn_TimeFilterOpened;
        protected HiddenField hdn_DaysFilterOpened;
        protected HiddenField hdn_DateFilterOpened;
        protected HiddenField hdn_EventActivityFilterOpened;
        protected HiddenField hdn_PriceFilterOpened;
        protected HiddenField hdn_EventLocationFilterOpened;
        protected HiddenField hdn_SizeFilterOpened;
        protected HiddenField hdn_CommunityEducationCategoryFilterOpened;
        protected HiddenField hdn_FundraiserCauseFilterOpened;
        protected HiddenField hdn_FundraiserSchoolsFilterOpened;
        /// <summary>
        /// Bound by SetBreadcrumbs to a table of Breadcrumb text and an OnClick script that
        /// navigates to Products.aspx with a narrower query.
        /// </summary>
        protected Repeater rpt_Breadcrumbs;
        /// <summary>
        /// GetItemTagName removes this element's inline display style only for the signed-in
        /// favorites view.
        /// </summary>
        protected HtmlGenericControl div_Backarrow;
        protected Image img_back;
        protected UpdatePanel up_ProductsLabel;
        /// <summary>
        /// SetTitle writes the heading text and the total row count here.
        /// </summary>
        protected Label lbl_Products;
        protected HtmlGenericControl div_body;
        /// <summary>
        /// LoadFilterOptions hides this whole sort-and-filter bar when a non-favorites list has no
        /// rows.
        /// </summary>
        protected HtmlGenericControl div_SortAndFliter;
        protected Label lbl_filter;
        protected HtmlImage img_filter;
        protected Label lbl_filterMobile;
        protected HtmlImage img_filterMobile;
        protected UpdatePanel up_sort;
        /// <summary>
        /// Sort menu whose item values are the short codes read by the Get*Sort methods; a
        /// SelectedValue of "-" is treated as no choice and replaced by the saved Sort.
        /// </summary>
        protected Material_UI_Controls.Material_Menu menu_sort;
        protected Label lbl_sort;
        protected HtmlImage img_sort;
        protected UpdatePanel up_FilterList;
        protected Label lbl_filterHide;
        protected HtmlImage img_filterClose;
        /// <summary>
        /// Category picker section; SetQueryStrings removes its inline display only when ItemTagID
        /// is "F", so it appears in the favorites view.
        /// </summary>
        protected HtmlGenericControl div_CategoryFilter;
        protected UpdatePanel up_CategoryFilterTitle;
        protected Label lbl_CategoryFilter;
        protected HtmlImage img_CategoryArrow;
        protected UpdatePanel up_CategoryOptions;
        /// <summary>
        /// Filled by LoadCategories from dt_Categories; ChangeCategory reads its selected value as
        /// the new category for the favorites view.
        /// </summary>
        protected RadioButtonList cbl_Category;
        protected HtmlGenericControl div_BrandFilter;
        protected UpdatePanel up_BrandFilterTitle;
        protected Label lbl_BrandFilter;
        protected HtmlImage img_BrandArrow;
        protected UpdatePanel up_BrandOptions;
        protected Repeater rpt_Brand;
        protected HtmlGenericControl div_GenderFilter;
        protected UpdatePanel up_GenderFilterTitle;
        protected Label lbl_GenderFilter;
        protected HtmlImage img_GenderArrow;
        protected UpdatePanel up_GenderOptions;
        protected Repeater rpt_Gender;
        protected HtmlGenericControl div_ColorFilter;
        protected UpdatePanel up_ColorFilterTitle;
        protected Label lbl_ColorFilter;
        protected HtmlImage img_ColorArrow;
        protected UpdatePanel up_ColorOptions;
        protected Repeater rpt_Colors;
        protected HtmlGenericControl div_AgeFilter;
        protected UpdatePanel up_AgeFilterTitle;
        protected Label lbl_AgeFilter;
        protected HtmlImage img_AgeArrow;
        protected UpdatePanel up_AgeOptions;
        /// <summary>
        /// Free-text age bounds, copied as typed into MinAgeFilter and MaxAgeFilter by
        /// GetAgeFilter.
        /// </summary>
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_MinAge;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_MaxAge;
        protected HtmlGenericControl div_GradeFilter;
        protected UpdatePanel up_GradeFilterTitle;
        protected Label lbl_GradeFilter;
        protected HtmlImage img_GradeArrow;
        protected UpdatePanel up_GradeOptions;
        /// <summary>
        /// Both drop-downs are bound by LoadGrades to a blank row, K and grades 1 to 12.
        /// </summary>
        protected ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_MinGrade;
        protected ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_MaxGrade;
        protected HtmlGenericControl div_TimeFilter;
        protected UpdatePanel up_TimeilterTitle;
        protected Label lbl_Timeilter;
        protected HtmlImage img_TimeArrow;
        protected UpdatePanel up_TimeOptions;
        /// <summary>
        /// Their SelectedTime text is stripped of spaces and stored in StartTimeFilter and
        /// EndTimeFilter by GetTimeFilter.
        /// </summary>
        protected ZENRETIX.Material_UI_Controls.Material_TimePicker_v2 tp_StartTime;
        protected ZENRETIX.Material_UI_Controls.Material_TimePicker_v2 tp_EndTime;
        protected HtmlGenericControl div_DaysFilter;
        protected UpdatePanel up_DaysFilterTitle;
        protected Label lbl_DaysFilter;
        protected HtmlImage img_DaysArrow;
        protected UpdatePanel up_DaysOptions;
        /// <summary>
        /// Item values "0" to "6" are mapped to the IsSunday through IsSaturday columns by
        /// GetDaysFilter; any other value selects no column.
        /// </summary>
        protected CheckBoxList cbl_Days;
        protected HtmlGenericControl div_DateFilter;
        protected UpdatePanel up_DateFilterTitle;
        protected Label lbl_DateFilter;
        protected HtmlImage img_DateArrow;
        protected UpdatePanel up_DateOptions;
        /// <summary>
        /// Their SelectedDate text is parsed on the database side as month/day/year by
        /// GetDateFilter.
        /// </summary>
        protected ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_From;
        protected ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_To;
        protected HtmlGenericControl div_EventActivityFilter;
        protected UpdatePanel up_EventActivityFilterTitle;
        protected Label lbl_EventActivityFilter;
        protected HtmlImage img_EventActivityArrow;
        protected UpdatePanel up_EventActivityOptions;
        protected Repeater rpt_EventActivity;
        protected HtmlGenericControl div_PriceFilter;
        protected UpdatePanel up_PriceFilterTitle;
        protected Label lbl_PriceFilter;
        protected HtmlImage img_PriceArrow;
        protected UpdatePanel up_PriceOptions;
        /// <summary>
        /// GetPriceFilter splits each selected item value on '-' into either a range or a single
        /// lower bound.
        /// </summary>
        protected CheckBoxList cbl_Price;
        protected HtmlGenericControl div_EventLocationFilter;
        protected UpdatePanel up_EventLocationFilterTitle;
        protected Label lbl_EventLocationFilter;
        protected HtmlImage img_EventLocationArrow;
        protected UpdatePanel up_EventLocationOptions;
        protected Repeater rpt_EventLocation;
        protected HtmlGenericControl div_SizeFilter;
        protected UpdatePanel up_SizeFilterTitle;
        protected Label lbl_SizeFilter;
        protected HtmlImage img_SizeArrow;
        protected UpdatePanel up_SizeOptions;
        protected Repeater rpt_Sizes;
        protected HtmlGenericControl div_CommunityEducationCategoryFilter;
        protected UpdatePanel up_CommunityEducationCategoryFilterTitle;
        protected Label lbl_CommunityEducationCategoryFilter;
        protected HtmlImage img_CommunityEducationCategoryArrow;
        protected UpdatePanel up_CommunityEducationCategoryOptions;
        protected Repeater rpt_CommunityEducationCategory;
        protected HtmlGenericControl div_FundraiserCauseFilter;
        protected UpdatePanel up_FundraiserCauseFilterTitle;
        protected Label lbl_FundraiserCauseFilter;
        protected HtmlImage img_FundraiserCauseArrow;
        protected UpdatePanel up_FundraiserCauseOptions;
        protected Repeater rpt_FundraiserCause;
        protected HtmlGenericControl div_FundraiserSchoolsFilter;
        protected UpdatePanel up_FundraiserSchoolsFilterTitle;
        protected Label lbl_FundraiserSchoolsFilter;
        protected HtmlImage img_FundraiserSchoolsArrow;
        protected UpdatePanel up_FundraiserSchoolsOptions;
        protected Repeater rpt_FundraiserSchools;
        /// <summary>
        /// UpdateFilterTitles rewrites this button's text to show how many filters are active.
        /// </summary>
        protected Button btn_ClearFilters;
        protected Button btn_SeeResults;
        /// <summary>
        /// Receives only the current page of rows through BindDataTable; GetQueryStringsNames also
        /// passes it the gender ID from the URL.
        /// </summary>
        protected ZENRETIX.Material_UI_Controls.Material_ProductList productlist;
        protected UpdatePanel up_Paging;
        protected HtmlGenericControl div_pagination;
        protected HtmlImage img_paging_back;
        protected Telerik.Web.UI.RadToolTip rtt_previous;
        protected Label lbl_tooltip_previous;
        /// <summary>
        /// Shows the 1-based page number; Page_Load wires its onchange to the client ChangePage
        /// function, passing this box's client ID.
        /// </summary>
        protected TextBox txt_page_number;
        protected Label lbl_page_number_of;
        /// <summary>
        /// Holds the page count computed in SetTotalPages, which is never less than 1.
        /// </summary>
        protected Label lbl_page_number_max;
        protected HtmlImage img_paging_next;
        protected Telerik.Web.UI.RadToolTip rtt_next;
        protected Label lbl_tooltip_next;
        /// <summary>
        /// The 1-based page number posted back from the client; GetPageIndex reads it when
        /// PageNumber is empty, and SortAndFilter copies it into PageNumber.
        /// </summary>
        protected HiddenField hdn_current_page_number;
        protected Button btn_change_page;

        #endregion

        #region Properties

        /// <summary>
        /// Reads the favorites table from Session. When none is stored, it returns a new empty
        /// table with int columns FavoriteID, UserID and ItemID, without storing that table.
        /// </summary>
        public DataTable dt_Favorites
        {
            get
            {
                DataTable dt = (DataTable)Session["GeneralStoreFavorites"];
                if (dt != null)
                    return dt;
                else
                {
                    dt = new DataTable();
                    dt.Columns.Add("FavoriteID", typeof(int));
                    dt.Columns.Add("UserID", typeof(int));
                    dt.Columns.Add("ItemID", typeof(int));
                    return dt;
                }
            }
            set
            {
                Session["GeneralStoreFavorites"] = value;
            }
        }

        /// <summary>
        /// Falls back to Detail.LoadCategories(true, false) when Session holds no table, and
        /// returns the loaded table without writing it back to Session. Several methods read
        /// Rows[0] from this table, so they expect at least one category row.
        /// </summary>
        public DataTable dt_Categories
        {
            get
            {
                DataTable dt = (DataTable)Session["GeneralStoreCategories"];
                if (dt != null)
                    return dt;
                else
                {
                    dt = Detail.LoadCategories(true, false);
                    return dt;
                }
            }
            set
            {
                Session["GeneralStoreCategories"] = value;
            }
        }

        /// <summary>
        /// An empty value means nobody is signed in. The favorites view (ItemTag "F") checks this
        /// before showing favorites, and GetItemTagFilter places the value directly into the
        /// favorites subquery.
        /// </summary>
        public string GeneralStoreUserID
        {
            get
            {
                string userid = (string)Session["GeneralStoreUserID"];
                if (userid != null)
                    return userid;
                else
                    return string.Empty;
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

        /// <summary>
        /// The display names (Category, Gender, SubCategory, ItemTag) are kept in ViewState and
        /// filled by GetQueryStringsNames, while the matching IDs are kept in Session. Each getter
        /// here returns "" instead of null.
        /// </summary>
        public string Category
        {
            get { if (ViewState["Category"] == null) { return ""; } else { return ViewState["Category"].ToString(); } }
            set { ViewState["Category"] = value; }
        }
        /// <summary>
        /// Set from the Category query value by SetQueryStrings, or from CategoryFilter in the
        /// favorites view. It is compared against the Detail.GeneralStoreCategories values to
        /// choose which query, filters and sort options apply.
        /// </summary>
        public string CategoryID
        {
            get { if (Session["CategoryID"] == null) { return ""; } else { return Session["CategoryID"].ToString(); } }
            set { Session["CategoryID"] = value; }
        }
        public string Gender
        {
            get { if (ViewState["Gender"] == null) { return ""; } else { return ViewState["Gender"].ToString(); } }
            set { ViewState["Gender"] = value; }
        }
        /// <summary>
        /// When set, it fixes the audience in the product, education and fundraiser WHERE clauses,
        /// and it changes whether the audience checkboxes are shown.
        /// </summary>
        public string GenderID
        {
            get { if (Session["GenderID"] == null) { return ""; } else { return Session["GenderID"].ToString(); } }
            set { Session["GenderID"] = value; }
        }
        public string SubCategory
        {
            get { if (ViewState["SubCategory"] == null) { return ""; } else { return ViewState["SubCategory"].ToString(); } }
            set { ViewState["SubCategory"] = value; }
        }
        public string SubCategoryID
        {
            get { if (Session["SubCategoryID"] == null) { return ""; } else { return Session["SubCategoryID"].ToString(); } }
            set { Session["SubCategoryID"] = value; }
        }
        /// <summary>
        /// Title text for the tag, produced by GetItemTagName; LoadProducts compares it with "New
        /// arrivals" to decide whether to retry.
        /// </summary>
        public string ItemTag
        {
            get { if (ViewState["ItemTag"] == null) { return ""; } else { return ViewState["ItemTag"].ToString(); } }
            set { ViewState["ItemTag"] = value; }
        }
        /// <summary>
        /// Tag code from the ItemTag query value: "B", "N", "NN", "S", "E", "F", or a numeric
        /// collection ID that GetItemTagFilter handles.
        /// </summary>
        public string ItemTagID
        {
            get { if (Session["ItemTagID"] == null) { return ""; } else { return Session["ItemTagID"].ToString(); } }
            set { Session["ItemTagID"] = value; }
        }

        /// <summary>
        /// Holds "opened" when the filter panel should open on load. SetOpenFilterValue writes it
        /// from client script, and OpenFilter forces it to "opened" in the signed-in favorites
        /// view.
        /// </summary>
        public string OpenFilterValue
        {
            get { if (Session["ProductsPageOpenFilter"] == null) { return ""; } else { return Session["ProductsPageOpenFilter"].ToString(); } }
            set { Session["ProductsPageOpenFilter"] = value; }
        }

        /// <summary>
        /// SetIsSmallScreenValue stores the client's string here. The getter converts it with
        /// Convert.ToBoolean, which accepts "true" or "false" in any letter case and throws on any
        /// other text.
        /// </summary>
        public bool IsSmallScreen
        {
            get { if (Session["ProductsPageIsSmallScreen"] == null) { return false; } else { return Convert.ToBoolean(Session["ProductsPageIsSmallScreen"]); } }
            set { Session["ProductsPageIsSmallScreen"] = value; }
        }

        /// <summary>
        /// Copied from the Search query value on each first load. It is escaped before use in LIKE
        /// clauses and HTML-encoded before display.
        /// </summary>
        public string Search
        {
            get { if (ViewState["ProductsPageSearch"] == null) { return ""; } else { return ViewState["ProductsPageSearch"].ToString(); } }
            set { ViewState["ProductsPageSearch"] = value; }
        }

        /// <summary>
        /// Last chosen sort code. It is kept in Session so that GetSort and its siblings can
        /// restore it when the menu reports "-".
        /// </summary>
        public string Sort
        {
            get { if (Session["ProductsPageSort"] == null) { return ""; } else { return Session["ProductsPageSort"].ToString(); } }
            set { Session["ProductsPageSort"] = value; }
        }

        /// <summary>
        /// 1-based page number as text; an empty value means GetPageIndex uses the hidden field
        /// instead. ClearFilter empties it, so a filter reset starts from that fallback.
        /// </summary>
        public string PageNumber
        {
            get { if (Session["ProductsPagePageNumber"] == null) { return ""; } else { return Session["ProductsPagePageNumber"].ToString(); } }
            set { Session["ProductsPagePageNumber"] = value; }
        }

        /// <summary>
        /// Last category picked in the favorites view. SetQueryStrings and
        /// CheckCheckboxesFromSession use it to return to that category after a visit elsewhere.
        /// </summary>
        public string CategoryFilter
        {
            get { if (Session["ProductsPageCategoryFilter"] == null) { return null; } else { return Session["ProductsPageCategoryFilter"] as string; } }
            set { Session["ProductsPageCategoryFilter"] = value; }
        }

        /// <summary>
        /// Filter lists and strings return null when never set, and CheckCheckboxesFromSession
        /// skips those. CreateFilterStringLists and ClearFilter replace null with empty values, so
        /// the Get*Filter methods and UpdateFilterTitles can call Add, Remove and Count on them.
        /// </summary>
        public List<String> BrandFilters
        {
            get { if (Session["ProductsPageBrandFilters"] == null) { return null; } else { return Session["ProductsPageBrandFilters"] as List<String>; } }
            set { Session["ProductsPageBrandFilters"] = value; }
        }

        public List<String> GenderFilters
        {
            get { if (Session["ProductsPageGenderFilters"] == null) { return null; } else { return Session["ProductsPageGenderFilters"] as List<String>; } }
            set { Session["ProductsPageGenderFilters"] = value; }
        }

        public List<String> ColorFilters
        {
            get { if (Session["ProductsPageColorFilters"] == null) { return null; } else { return Session["ProductsPageColorFilters"] as List<String>; } }
            set { Session["ProductsPageColorFilters"] = value; }
        }

        /// <summary>
        /// Raw age text from the text boxes, stored by GetAgeFilter and put back into the controls
        /// by CheckCheckboxesFromSession.
        /// </summary>
        public string MinAgeFilter
        {
            get { if (Session["ProductsPageMinAgeFilter"] == null) { return null; } else { return Session["ProductsPageMinAgeFilter"] as string; } }
            set { Session["ProductsPageMinAgeFilter"] = value; }
        }

        public string MaxAgeFilter
        {
            get { if (Session["ProductsPageMaxAgeFilter"] == null) { return null; } else { return Session["ProductsPageMaxAgeFilter"] as string; } }
            set { Session["ProductsPageMaxAgeFilter"] = value; }
        }

        /// <summary>
        /// Grade values from the drop-downs, with "" for no choice and "0" for K.
        /// </summary>
        public string MinGradeFilter
        {
            get { if (Session["ProductsPageMinGradeFilter"] == null) { return null; } else { return Session["ProductsPageMinGradeFilter"] as string; } }
            set { Session["ProductsPageMinGradeFilter"] = value; }
        }

        public string MaxGradeFilter
        {
            get { if (Session["ProductsPageMaxGradeFilter"] == null) { return null; } else { return Session["ProductsPageMaxGradeFilter"] as string; } }
            set { Session["ProductsPageMaxGradeFilter"] = value; }
        }

        /// <summary>
        /// Time text with its spaces removed, as stored by GetTimeFilter.
        /// </summary>
        public string StartTimeFilter
        {
            get { if (Session["ProductsPageStartTimeFilter"] == null) { return null; } else { return Session["ProductsPageStartTimeFilter"] as string; } }
            set { Session["ProductsPageStartTimeFilter"] = value; }
        }

        public string EndTimeFilter
        {
            get { if (Session["ProductsPageEndTimeFilter"] == null) { return null; } else { return Session["ProductsPageEndTimeFilter"] as string; } }
            set { Session["ProductsPageEndTimeFilter"] = value; }
        }

        /// <summary>
        /// Day codes "0" to "6" from cbl_Days.
        /// </summary>
        public List<String> DaysFilters
        {
            get { if (Session["ProductsPageDaysFilters"] == null) { return null; } else { return Session["ProductsPageDaysFilters"] as List<String>; } }
            set { Session["ProductsPageDaysFilters"] = value; }
        }

        /// <summary>
        /// Date text from the date pickers with its spaces removed, as stored by GetDateFilter.
        /// </summary>
        public string StartDateFilter
        {
            get { if (Session["ProductsPageStartDateFilter"] == null) { return null; } else { return Session["ProductsPageStartDateFilter"] as string; } }
            set { Session["ProductsPageStartDateFilter"] = value; }
        }

        public string EndDateFilter
        {
            get { if (Session["ProductsPageEndDateFilter"] == null) { return null; } else { return Session["ProductsPageEndDateFilter"] as string; } }
            set { Session["ProductsPageEndDateFilter"] = value; }
        }

        /// <summary>
        /// Selected price item values, each either "low-high" or a single number.
        /// </summary>
        public List<String> PriceFilters
        {
            get { if (Session["ProductsPagePriceFilters"] == null) { return null; } else { return Session["ProductsPagePriceFilters"] as List<String>; } }
            set { Session["ProductsPagePriceFilters"] = value; }
        }

        public List<String> SizeFilters
        {
            get { if (Session["ProductsPageSizeFilters"] == null) { return null; } else { return Session["ProductsPageSizeFilters"] as List<String>; } }
            set { Session["ProductsPageSizeFilters"] = value; }
        }

        public List<String> CommunityEducationCategoryFilters
        {
            get { if (Session["ProductsPageCommunityEducationCategoryFilters"] == null) { return null; } else { return Session["ProductsPageCommunityEducationCategoryFilters"] as List<String>; } }
            set { Session["ProductsPageCommunityEducationCategoryFilters"] = value; }
        }

        public List<String> FundraiserCauseFilters
        {
            get { if (Session["ProductsPageFundraiserCauseFilters"] == null) { return null; } else { return Session["ProductsPageFundraiserCauseFilters"] as List<String>; } }
            set { Session["ProductsPageFundraiserCauseFilters"] = value; }
        }

        /// <summary>
        /// Values are building numbers as produced by LoadFundraiserSchools.
        /// </summary>
        public List<String> FundraiserSchoolsFilters
        {
            get { if (Session["ProductsPageFundraiserSchoolsFilters"] == null) { return null; } else { return Session["ProductsPageFundraiserSchoolsFilters"] as List<String>; } }
            set { Session["ProductsPageFundraiserSchoolsFilters"] = value; }
        }

        /// <summary>
        /// Event type IDs taken from the activity checkboxes.
        /// </summary>
        public List<String> EventActivitiesFilters
        {
            get { if (Session["ProductsPageEventActivitiesFilters"] == null) { return null; } else { return Session["ProductsPageEventActivitiesFilters"] as List<String>; } }
            set { Session["ProductsPageEventActivitiesFilters"] = value; }
        }

        /// <summary>
        /// Event location IDs taken from the location checkboxes.
        /// </summary>
        public List<String> EventLocationsFilters
        {
            get { if (Session["ProductsPageEventLocationsFilters"] == null) { return null; } else { return Session["ProductsPageEventLocationsFilters"] as List<String>; } }
            set { Session["ProductsPageEventLocationsFilters"] = value; }
        }

        #endregion

        #region Page Load

        /// <summary>
        /// On the first GET the calls run in a fixed order: IDs from the URL, the sort menu, the
        /// unfiltered products (which fill dt_AllProductsNoUserFilters), breadcrumbs, filter
        /// choices built from that cached list, restored checkbox state, and finally null filter
        /// lists replaced with empty ones. Postbacks skip all of that and only reapply the open
        /// panel and the open sections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Runs first because every later step reads CategoryID, ItemTagID and the other
                // IDs it resolves, and because it may redirect.
                SetQueryStrings();
                LoadSortOptions();
                // Passing false leaves the user's checkbox choices out and caches the result, so
                // LoadFilterOptions can offer only the choices present in the category's full
                // list.
                LoadProducts(false);
                SetBreadcrumbs();
                // Must follow LoadProducts(false) in the same request, because the cache it reads
                // is an instance field that is empty on each new page object.
                LoadFilterOptions();
                // Runs after the repeaters are bound, because it ticks checkboxes found inside
                // their items.
                CheckCheckboxesFromSession();
                CreateFilterStringLists();
                // Embeds the box's generated client ID so the client ChangePage function can find
                // the box.
                txt_page_number.Attributes.Add("onchange", "javascript:ChangePage('" + txt_page_number.ClientID + "')");
            }

            // These run on every request so that the panel and section state the client posted
            // back is applied again.
            OpenFilter();
            OpenFilterSections();

            // Clearing LoginRedirect here does not undo the value set before the Not_Authenticated
            // redirect, because Response.Redirect with true ends the request before this point.
            Session.Remove("LoginRedirect");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Compares each URL value with the ID already in Session and, when any differs, stores the
        /// new one and clears all saved filters; the signed-in favorites view instead keeps the
        /// category last picked there. It then fills the display names, applies tag-specific rules,
        /// and redirects to the login page or to a default listing when needed.
        /// </summary>
        protected void SetQueryStrings()
        {
            // Becomes true when any of the four IDs changed, so filters saved for another listing
            // are not applied to this one.
            bool reset = false;
            //If coming back from favorites, use last filter clicked
            if (CategoryFilter != null && CategoryFilter != "" && ItemTagID == "F" && !string.IsNullOrEmpty(GeneralStoreUserID))
                CategoryID = CategoryFilter;
            else if (CategoryID != (Request.QueryString["Category"] as string ?? ""))
            {
                // An absent query value stores null, which the getter reports as "", so a link
                // without Category clears the saved category.
                CategoryID = Request.QueryString["Category"];
                reset = true;
            }
            // Example: moving from a URL without Gender to one with it changes GenderID and forces
            // ClearFilter below, even if the category is unchanged.
            if (GenderID != (Request.QueryString["Gender"] as string ?? ""))
            {
                GenderID = Request.QueryString["Gender"];
                reset = true;
            }
            if (SubCategoryID != (Request.QueryString["SubCategory"] as string ?? ""))
            {
                SubCategoryID = Request.QueryString["SubCategory"];
                reset = true;
            }
            if (ItemTagID != (Request.QueryString["ItemTag"] as string ?? ""))
            {
                ItemTagID = Request.QueryString["ItemTag"];
                reset = true;
            }
            if (reset)
                ClearFilter();

            // Must run before GetQueryStringsNames, because GetItemTagName copies BestSellers as
            // the title for tag "B".
            SetBestSellersString();

            // Read on every first load rather than compared, so changing only the search text does
            // not clear the saved filters.
            Search = Request.QueryString["Search"];
            bool invalidURL = GetQueryStringsNames();
            // Favorites need a signed-in user: the current path and query are saved in
            // LoginRedirect, and the request ends with a redirect.
            if (ItemTagID == "F" && string.IsNullOrEmpty(GeneralStoreUserID))
            {
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }
            // The favorites view with no category falls back to the first row of dt_Categories.
            if (ItemTagID == "F" && CategoryID == "")
                CategoryID = dt_Categories.Rows[0]["CategoryID"].ToString();
            if (ItemTagID == "F")
                div_CategoryFilter.Style.Remove("display");
            // Forces the "e" sort code for tag "E" before LoadSortOptions reads Sort.
            if (ItemTagID == "E")
                Sort = "e";

            // True when no ID was given or a name lookup failed. The page then goes to the
            // configured home-page shop URL, or to the first category when that setting is blank
            // or missing.
            if (invalidURL)
            {
                // IFNULL turns a null setting into '', and a missing settings row also gives "",
                // so both cases reach the first-category redirect.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(@" SELECT IFNULL(HomePageShopNowURL,'') AS HomePageShopNowURL FROM generalstore_settings;");
                string redirectURL = dt.Rows.Count > 0 ? dt.Rows[0]["HomePageShopNowURL"].ToString().Trim() : "";
                if (redirectURL.Length > 0)
                {
                    // The setting is used as a path relative to the application root; passing true
                    // ends this request.
                    Response.Redirect("~/" + redirectURL, true);
                }
                else
                {
                    // Uses the ID from the first dt_Categories row.
                    Response.Redirect("Products.aspx?Category=" + dt_Categories.Rows[0]["CategoryID"]?.ToString(), true);
                }

            }
        }

        /// <summary>
        /// Sets the text used for the "b" sort item and for the "B" tag title: one wording for
        /// Drivers_Education and another for every other category.
        /// </summary>
        protected void SetBestSellersString()
        {
            if (CategoryID == ((int)Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                BestSellers = "Popular classes";
            }
            else
            {
                BestSellers = "Best sellers";
            }
        }

        /// <summary>
        /// Starts from true and clears it when any ID is present, so a URL with none of Category,
        /// Gender, SubCategory or ItemTag counts as invalid. Any exception from a name lookup, such
        /// as a collection ID with no row, also yields true.
        /// </summary>
        protected bool GetQueryStringsNames()
        {
            bool invalidURL = true;
            try
            {
                if (CategoryID != "")
                {
                    Category = Detail.GetCategoryName(CategoryID);
                    invalidURL = false;
                }
                if (GenderID != "")
                {
                    Gender = Detail.GetGenderName(GenderID);
                    // The gender from the URL is also handed to the product list control.
                    productlist.GenderFilter = GenderID;
                    invalidURL = false;
                }
                if (SubCategoryID != "")
                {
                    SubCategory = Detail.GetSubCategoryName(SubCategoryID);
                    invalidURL = false;
                }
                if (ItemTagID != "")
                {
                    ItemTag = GetItemTagName();
                    invalidURL = false;
                }
            }
            catch
            {
                invalidURL = true;
            }
            return invalidURL;
        }

        /// <summary>
        /// Maps the built-in tag codes to titles; "F" gets a title only for a signed-in user.
        /// Anything left untitled, including unknown codes and an anonymous "F", is looked up as a
        /// collection name. Rows[0] throws when no collection matches, and GetQueryStringsNames
        /// treats that as an invalid URL.
        /// </summary>
        protected string GetItemTagName()
        {
            string tagName = "";
            switch (ItemTagID)
            {
                case "B":
                    tagName = BestSellers;
                    break;
                case "N":
                // N and NN share a title, so the retry in LoadProducts that switches to NN keeps
                // the "New arrivals" heading.
                case "NN":
                    tagName = "New arrivals";
                    break;
                case "S":
                    tagName = "Sale items";
                    break;
                case "E":
                    tagName = "Ending soon";
                    break;
                case "F":
                    if (!string.IsNullOrEmpty(GeneralStoreUserID))
                    {
                        tagName = "Favorites";
                        div_Backarrow.Style.Remove("display");
                    }
                    break;
                default:
                    break;
            }
            
            if (tagName == "")
            {
                // The ID passes through SqlString, so it is quoted and escaped before it is placed
                // in the query.
                tagName = DataAccess.RunSqlQuerywithDataTable(@" SELECT CollectionName FROM generalstore_item_collections WHERE CollectionID = " + SqlString(ItemTagID) + @" ; ").Rows[0]["CollectionName"].ToString();                
            }

            return tagName;
        }

        /// <summary>
        /// Chooses which filter sections to show from CategoryID. It takes the category's list
        /// without user choices, either from the cache or from a fresh query, joins the row IDs
        /// into a comma list, and binds only the brands, colors, sizes and other choices those
        /// items use. Hidden sections get an inline display:none, after RemoveFilterDisplays has
        /// cleared earlier settings.
        /// </summary>
        public void LoadFilterOptions()
        {
            // Starts as an empty table, so the final check sees zero rows when CategoryID matches
            // none of the branches.
            DataTable dt_NoLimitProducts = new DataTable();
            string itemIDsFilterStr = "";
            // Always false here, because the offered choices come from the list without the user's
            // own filters.
            bool limitResults = false;
            RemoveFilterDisplays();

            // Fills the category picker from dt_Categories, whether or not the picker is shown.
            LoadCategories();

            // Apparel and Equipment reuse the cached dt_AllProductsNoUserFilters and query
            // Detail.LoadProducts only when the cache is null. The age, grade, time, days, date,
            // education, fundraiser and event sections are hidden.
            if (CategoryID == ((int)Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == ((int)Detail.GeneralStoreCategories.Equipment).ToString())
            {
                //Product filters!
                dt_NoLimitProducts = dt_AllProductsNoUserFilters ?? Detail.LoadProducts(180, GetFilter(limitResults), GetSort(), "", "", true, ItemTagID == "B");
                div_AgeFilter.Style.Add("display", "none");
                div_GradeFilter.Style.Add("display", "none");
                div_TimeFilter.Style.Add("display", "none");
                div_DaysFilter.Style.Add("display", "none");
                div_DateFilter.Style.Add("display", "none");
                div_CommunityEducationCategoryFilter.Style.Add("display", "none");
                div_FundraiserCauseFilter.Style.Add("display", "none");
                div_FundraiserSchoolsFilter.Style.Add("display", "none");
                div_EventActivityFilter.Style.Add("display", "none");
                div_EventLocationFilter.Style.Add("display", "none");
                // With no items, the brand, gender, color and size repeaters stay unbound, and the
                // check at the end hides the sort-and-filter bar.
                if (dt_NoLimitProducts.Rows.Count > 0)
                {
                    itemIDsFilterStr = GetProductsItemIDs(dt_NoLimitProducts);
                    LoadBrands(itemIDsFilterStr);
                    // Equipment never shows the audience filter; apparel hides it too when the URL
                    // already fixes a gender.
                    if (GenderID != "" || CategoryID == ((int)Detail.GeneralStoreCategories.Equipment).ToString())
                        div_GenderFilter.Style.Add("display", "none");
                    else
                    {
                        div_GenderFilter.Style.Remove("display");
                        LoadGenders(itemIDsFilterStr);
                    }
                    LoadColors(itemIDsFilterStr);
                    LoadSizes(itemIDsFilterStr);
                    // Refreshes the filter panel for partial-page updates and registers the script
                    // that reopens the panel if it was open.
                    up_FilterList.Update();
                    OpenFilter();
                }
            }
            else if (CategoryID == ((int)Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                //Community Education Filters!
                dt_NoLimitProducts = ItemTagID == "B" ? null : dt_AllProductsNoUserFilters;
                // The "B" tag bypasses the cache and reloads through
                // Detail.LoadCommunityEducationsForProductList with false as the last argument.
                if (dt_NoLimitProducts == null)
                    dt_NoLimitProducts = Detail.LoadCommunityEducationsForProductList(GetCommunityEducationFilter(limitResults), GetCommunityEducationSort(), "", "", false);
                div_BrandFilter.Style.Add("display", "none");
                div_ColorFilter.Style.Add("display", "none");
                div_SizeFilter.Style.Add("display", "none");
                div_FundraiserCauseFilter.Style.Add("display", "none");
                div_FundraiserSchoolsFilter.Style.Add("display", "none");
                div_EventActivityFilter.Style.Add("display", "none");
                div_EventLocationFilter.Style.Add("display", "none");
                if (dt_NoLimitProducts.Rows.Count > 0)
                {
                    itemIDsFilterStr = GetProductsItemIDs(dt_NoLimitProducts);
                    // This is the reverse of apparel: the audience filter appears only when the
                    // URL sets a gender. Otherwise it is hidden, and the age section loses its top
                    // padding so it sits first.
                    if (GenderID != "")
                    {
                        div_GenderFilter.Style.Remove("display");
                        LoadGenders(itemIDsFilterStr);
                    }
                    else
                    {
                        div_GenderFilter.Style.Add("display", "none");
                        div_AgeFilter.Style.Add("padding-top", "0px");
                    }
                    LoadCommunityEducationCategories(itemIDsFilterStr);
                    // Grade choices are a fixed K-to-12 list and are not taken from the items.
                    LoadGrades();
                    up_FilterList.Update();
                    OpenFilter();
                }
            }
            else if (CategoryID == ((int)Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                //Fundraiser Filters!
                dt_NoLimitProducts = ItemTagID == "B" ? null : dt_AllProductsNoUserFilters;
                if (dt_NoLimitProducts == null)
                    dt_NoLimitProducts = Detail.LoadFundraisersForProductList(GetFundraiserFilter(limitResults), GetFundraiserSort(), "", "", false);
                div_AgeFilter.Style.Add("display", "none");
                div_GradeFilter.Style.Add("display", "none");
                div_TimeFilter.Style.Add("display", "none");
                div_DaysFilter.Style.Add("display", "none");
                div_DateFilter.Style.Add("display", "none");
                div_CommunityEducationCategoryFilter.Style.Add("display", "none");
                div_BrandFilter.Style.Add("display", "none");
                div_GenderFilter.Style.Add("display", "none");
                div_ColorFilter.Style.Add("display", "none");
                div_PriceFilter.Style.Add("display", "none");
                div_SizeFilter.Style.Add("display", "none");
                div_EventActivityFilter.Style.Add("display", "none");
                div_EventLocationFilter.Style.Add("display", "none");
                // Unlike the two branches above, this branch binds causes and schools even with
                // zero rows; an empty ID list leaves the IN clause out of the cause query.
                itemIDsFilterStr = GetProductsItemIDs(dt_NoLimitProducts);
                LoadFundraiserCauses(itemIDsFilterStr);
                LoadFundraiserSchools(itemIDsFilterStr);
                up_FilterList.Update();
                OpenFilter();
            }
            else if (CategoryID == ((int)Detail.GeneralStoreCategories.Events).ToString())
            {
                //Event Filters!
                dt_NoLimitProducts = ItemTagID == "B" ? null : dt_AllProductsNoUserFilters;
                if (dt_NoLimitProducts == null)
                    dt_NoLimitProducts = Detail.LoadEventsForProductList(GetEventFilter(limitResults), GetEventSort(), "", "", false);
                div_AgeFilter.Style.Add("display", "none");
                div_GradeFilter.Style.Add("display", "none");
                div_TimeFilter.Style.Add("display", "none");
                div_DaysFilter.Style.Add("display", "none");
                div_CommunityEducationCategoryFilter.Style.Add("display", "none");
                div_BrandFilter.Style.Add("display", "none");
                div_GenderFilter.Style.Add("display", "none");
                div_ColorFilter.Style.Add("display", "none");
                div_SizeFilter.Style.Add("display", "none");
                div_FundraiserCauseFilter.Style.Add("display", "none");
                div_FundraiserSchoolsFilter.Style.Add("display", "none");
                // Events keep the date and price sections and also show grades, activities and
                // locations.
                itemIDsFilterStr = GetProductsItemIDs(dt_NoLimitProducts);
                LoadEventActivities(itemIDsFilterStr);
                LoadEventLocations(itemIDsFilterStr);
                LoadGrades();
                up_FilterList.Update();
                OpenFilter();
            }

            // Outside the favorites view, an empty list hides the sort-and-filter bar and centres
            // the body content.
            if (ItemTagID != "F" && (dt_NoLimitProducts.Rows.Count <= 0 || itemIDsFilterStr == ""))
            {
                div_SortAndFliter.Style.Add("display", "none");
                div_body.Style.Add("align-content", "center");
            }
        }

        /// <summary>
        /// Removes the inline display so each call of LoadFilterOptions starts from the markup's
        /// defaults before its branch hides sections again.
        /// </summary>
        public void RemoveFilterDisplays()
        {
            div_BrandFilter.Style.Remove("display");
            div_GenderFilter.Style.Remove("display");
            div_ColorFilter.Style.Remove("display");
            div_TimeFilter.Style.Remove("display");
            div_DaysFilter.Style.Remove("display");
            div_DateFilter.Style.Remove("display");
            div_EventActivityFilter.Style.Remove("display");
            div_PriceFilter.Style.Remove("display");
            div_EventLocationFilter.Style.Remove("display");
            div_SizeFilter.Style.Remove("display");
            div_CommunityEducationCategoryFilter.Style.Remove("display");
            div_FundraiserCauseFilter.Style.Remove("display");
        }

        /// <summary>
        /// Builds one ListItem per dt_Categories row, with the name as text and the ID as value,
        /// then selects the current CategoryID.
        /// </summary>
        public void LoadCategories()
        {
            for (int i = 0; i < dt_Categories.Rows.Count; i++)
            {
                ListItem li = new ListItem(dt_Categories.Rows[i]["CategoryName"].ToString(), dt_Categories.Rows[i]["CategoryID"].ToString());
                li.Attributes.Add("class", "text_zenretix_body_medium");
                cbl_Category.Items.Add(li);
            }
            cbl_Category.SelectedValue = CategoryID;
        }

        /// <summary>
        /// Example: rows with ItemID 5, 9 and 12 give "5, 9, 12", and no rows give "". The ItemID
        /// column is read for every category, so each list-loading call must return a column with
        /// that name.
        /// </summary>
        public string GetProductsItemIDs(DataTable dt_NoLimitProducts)
        {
            string itemIDs = "";
            int rowCount = dt_NoLimitProducts.Rows.Count;
            if (rowCount > 0)
            {
                itemIDs = dt_NoLimitProducts.Rows[0]["ItemID"].ToString();
                for (int i = 1; i < rowCount; i++)
                {
                    itemIDs += ", " + dt_NoLimitProducts.Rows[i]["ItemID"].ToString();
                }
            }
            return itemIDs;
        }
        /// <summary>
        /// Lists displayed brands, sorted by name and limited to brands of the given items when the
        /// list is non-empty; an empty result hides the brand section. LoadGenders and LoadColors
        /// later check this section's style, so this method runs before them.
        /// </summary>
        public void LoadBrands(string itemIDs)
        {
            string sql = @" SELECT DISTINCT b.BrandID, b.BrandName FROM generalstore_item_brands b 
                            LEFT JOIN generalstore_inventory_items i ON b.BrandID = i.BrandID 
                            WHERE b.IsDisplayed = 1 ";
            if (itemIDs != "")
                sql += @" AND i.ItemID IN (" + itemIDs + @") ";
            sql += @" ORDER BY b.BrandName ; ";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count <= 0)
                div_BrandFilter.Style.Add("display", "none");
            rpt_Brand.DataSource = dt;
            rpt_Brand.DataBind();
            up_BrandOptions.Update();
        }

        /// <summary>
        /// Builds the audience query only for Apparel/Equipment (against inventory items) and for
        /// Drivers_Education (against community education rows), which are the two branches of
        /// LoadFilterOptions that call it.
        /// </summary>
        public void LoadGenders(string itemIDs)
        {
            string sql = "";
            if (CategoryID == ((int)Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == ((int)Detail.GeneralStoreCategories.Equipment).ToString())
            {
                sql = @" SELECT DISTINCT g.GenderID, g.GenderName FROM generalstore_gender g 
                            LEFT JOIN generalstore_inventory_items i ON g.GenderID = i.GenderID 
                            WHERE g.IsDisplayed = 1 ";
                if (itemIDs != "")
                    sql += @" AND i.ItemID IN (" + itemIDs + @") ";
                sql += @" ORDER BY g.GenderID;";
            }
            if (CategoryID == ((int)Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                sql = @" SELECT DISTINCT g.GenderID, g.GenderName FROM generalstore_gender g 
                            LEFT JOIN generalstore_community_education i ON g.GenderID = i.GenderID 
                            WHERE g.IsDisplayed = 1 ";
                if (itemIDs != "")
                    sql += @" AND i.CommunityEducationID IN (" + itemIDs + @") ";
                sql += @" ORDER BY g.GenderID;";
            }
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            if (dt.Rows.Count <= 0)
            {
                div_GenderFilter.Style.Add("display", "none");
            }
            else
            {
                // When the brand section is hidden, the audience section comes first in the panel
                // and loses its top padding.
                if (div_BrandFilter.Style.Value.ToString().Contains("display:none"))
                {
                    div_GenderFilter.Style.Add("padding-top", "0px");
                }
            }

            rpt_Gender.DataSource = dt;
            rpt_Gender.DataBind();
            up_GenderOptions.Update();
        }

        /// <summary>
        /// Lists parent colors that are linked through color and pricing rows to the given items,
        /// sorted by name. Unlike the brand and size lists, this query has no IsDisplayed
        /// condition.
        /// </summary>
        public void LoadColors(string itemIDs)
        {
            string sql = " SELECT DISTINCT cp.ColorParentID, cp.ColorParentName " +
                    "FROM generalstore_colors_parent cp" +
                    "   LEFT JOIN generalstore_colors c ON cp.ColorParentID = c.ColorParentID" +
                    "   LEFT JOIN generalstore_item_pricing p ON c.ColorID = p.ColorID ";
            if (itemIDs != "")
                sql += " WHERE p.ItemID IN (" + itemIDs + ") ";
            sql += " ORDER BY cp.ColorParentName;";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            if (dt.Rows.Count <= 0)
            {
                div_ColorFilter.Style.Add("display", "none");
                // If brand, audience and color are all hidden, price becomes the first visible
                // section and loses its top padding.
                if (div_BrandFilter.Style["display"] == "none" && div_GenderFilter.Style["display"] == "none")
                {
                    div_PriceFilter.Style.Add("padding-top", "0px");
                }
            }
            else
            {
                // Color keeps its top padding unless both sections above it are hidden.
                if (div_BrandFilter.Style.Value.ToString().Contains("display:none") && div_GenderFilter.Style.Value.ToString().Contains("display:none"))
                {
                    div_ColorFilter.Style.Add("padding-top", "0px");
                }
            }

            rpt_Colors.DataSource = dt;
            rpt_Colors.DataBind();
            up_ColorOptions.Update();
        }

        /// <summary>
        /// Same shape as LoadBrands, but joins through pricing rows and keeps the sizes' SortOrder
        /// instead of alphabetical order.
        /// </summary>
        public void LoadSizes(string itemIDs)
        {
            string sql = @" SELECT DISTINCT s.SizeID, s.SizeName 
                              FROM generalstore_sizes  s
                              LEFT JOIN generalstore_item_pricing p ON s.SizeID = p.SizeID 
                             WHERE s.IsDisplayed = 1 ";

            if (itemIDs != "")
                sql += " AND p.ItemID IN (" + itemIDs + ") ";
            sql += @" ORDER BY s.SortOrder; ";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count <= 0)
                div_SizeFilter.Style.Add("display", "none");
            rpt_Sizes.DataSource = dt;
            rpt_Sizes.DataBind();
            up_SizeOptions.Update();
        }

        /// <summary>
        /// Lists displayed education types used by the given IDs, in SortOrder; an empty result
        /// hides the section.
        /// </summary>
        public void LoadCommunityEducationCategories(string itemIDs)
        {
            string sql = " SELECT DISTINCT cet.TypeID, cet.TypeName " +
                    "FROM generalstore_community_education_types cet" +
                    "   LEFT JOIN generalstore_community_education ce ON cet.TypeID = ce.TypeID " +
                    "WHERE cet.IsDisplayed = 1 ";
            if (itemIDs != "")
                sql += " AND ce.CommunityEducationID IN (" + itemIDs + ") ";
            sql += " ORDER BY cet.SortOrder;";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            if (dt.Rows.Count <= 0)
            {
                div_CommunityEducationCategoryFilter.Style.Add("display", "none");
            }

            rpt_CommunityEducationCategory.DataSource = dt;
            rpt_CommunityEducationCategory.DataBind();
            up_CommunityEducationCategoryOptions.Update();
        }

        /// <summary>
        /// Builds 14 rows: a blank first row whose value is "" (meaning no grade), K with value
        /// "0", then 1 to 12 with text and value both equal to the number. Both drop-downs share
        /// this table, so GetGradeFilter can compare their values with an item's grade range.
        /// </summary>
        public void LoadGrades()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Grade", typeof(string));
            dt.Columns.Add("GradeNumber", typeof(string));
            DataRow newRow = dt.NewRow();
            // The non-breaking space keeps the blank choice visible as a row.
            newRow["Grade"] = "&nbsp;";
            newRow["GradeNumber"] = "";
            dt.Rows.Add(newRow);
            newRow = dt.NewRow();
            newRow["Grade"] = "K";
            newRow["GradeNumber"] = "0";
            dt.Rows.Add(newRow);
            for (int i = 1; i <= 12; i++)
            {
                newRow = dt.NewRow();
                // Assigns i to both columns, and the string columns store it as text such as "7".
                newRow["Grade"] = newRow["GradeNumber"] = i;
                dt.Rows.Add(newRow);
            }
            ddl_MinGrade.BindDataTable(dt, "Grade", "GradeNumber");
            ddl_MaxGrade.BindDataTable(dt, "Grade", "GradeNumber");
            up_GradeOptions.Update();
        }

        /// <summary>
        /// Lists displayed causes used by the given fundraiser IDs, by name. When no cause is
        /// found, the cause section is hidden and the schools section comes first, losing its top
        /// padding.
        /// </summary>
        public void LoadFundraiserCauses(string itemIDs)
        {
            string sql = @" SELECT DISTINCT fc.CauseID , fc.Cause FROM generalstore_fundraiser_causes fc 
                            LEFT JOIN generalstore_fundraiser f ON fc.CauseID = f.CauseID 
                            WHERE fc.IsDisplayed = 1 ";
            if (itemIDs != "")
                sql += " AND f.FundraiserID IN (" + itemIDs + ") ";
            sql += " ORDER BY fc.Cause ; ";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count <= 0)
            {
                div_FundraiserCauseFilter.Style.Add("display", "none");
                div_FundraiserSchoolsFilter.Style.Add("padding-top", "0px");
            }
            rpt_FundraiserCause.DataSource = dt;
            rpt_FundraiserCause.DataBind();
            up_FundraiserCauseOptions.Update();
        }

        /// <summary>
        /// Builds one row per building index from 0 up to the count in Session, using lic_Number as
        /// SchoolValue and lic_Name as SchoolName.
        /// </summary>
        public void LoadFundraiserSchools(string itemIDs)
        {
            // The Session value is unboxed straight to short, so it must have been stored as a
            // short; a missing value or another numeric type throws here.
            short numOfBuildings = (short)Session["numOfZENRETIX_Buildings"];
            DataTable dt_FundraiserSchools = new DataTable();
            dt_FundraiserSchools.Columns.Add("SchoolValue", typeof(int));
            dt_FundraiserSchools.Columns.Add("SchoolName", typeof(string));
            for (int i = 0; i < numOfBuildings; i++)
            {
                DataRow newRow = dt_FundraiserSchools.NewRow();
                // lic_Number goes through Convert.ToInt32, so it must hold an integer; these
                // values later reach i.BuildingNumber in GetFundraiserSchoolsFilter.
                newRow["SchoolValue"] = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                newRow["SchoolName"] = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name;
                dt_FundraiserSchools.Rows.Add(newRow);
            }
            rpt_FundraiserSchools.DataSource = dt_FundraiserSchools;
            rpt_FundraiserSchools.DataBind();
            up_FundraiserSchoolsOptions.Update();
        }

        /// <summary>
        /// Lists displayed event types used by the given event IDs, by name; an empty result hides
        /// the section.
        /// </summary>
        public void LoadEventActivities(string itemIDs)
        {
            string sql = @" SELECT DISTINCT et.TypeID, et.TypeName FROM generalstore_event_types et 
                            LEFT JOIN generalstore_event e ON et.TypeID = e.TypeID 
                            WHERE et.IsDisplayed = 1 ";
            if (itemIDs != "")
                sql += " AND e.EventID IN (" + itemIDs + ") ";
            sql += " ORDER BY et.TypeName ; ";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count <= 0)
                div_EventActivityFilter.Style.Add("display", "none");
            rpt_EventActivity.DataSource = dt;
            rpt_EventActivity.DataBind();
            up_EventActivityOptions.Update();
        }

        /// <summary>
        /// Lists displayed event locations used by the given event IDs, by title; an empty result
        /// hides the section.
        /// </summary>
        public void LoadEventLocations(string itemIDs)
        {
            string sql = @" SELECT DISTINCT el.LocationID, el.Title FROM generalstore_event_locations el 
                            LEFT JOIN generalstore_event e ON el.LocationID = e.LocationID 
                            WHERE el.IsDisplayed = 1 ";
            if (itemIDs != "")
                sql += " AND e.EventID IN (" + itemIDs + ") ";
            sql += " ORDER BY el.Title ; ";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count <= 0)
                div_EventLocationFilter.Style.Add("display", "none");
            rpt_EventLocation.DataSource = dt;
            rpt_EventLocation.DataBind();
            up_EventLocationOptions.Update();
        }

        /// <summary>
        /// Refreshes every filter title panel and counts the active filters for the Clear button.
        /// It reads Count on all list properties, so those lists must be non-null whenever any
        /// Get*Filter method runs.
        /// </summary>
        public void UpdateFilterTitles()
        {
            up_BrandFilterTitle.Update();
            up_GenderFilterTitle.Update();
            up_ColorFilterTitle.Update();
            up_AgeFilterTitle.Update();
            up_GradeFilterTitle.Update();
            up_TimeilterTitle.Update();
            up_DaysFilterTitle.Update();
            up_DateFilterTitle.Update();
            up_EventActivityFilterTitle.Update();
            up_PriceFilterTitle.Update();
            up_EventLocationFilterTitle.Update();
            up_SizeFilterTitle.Update();
            up_CommunityEducationCategoryFilterTitle.Update();
            up_FundraiserCauseFilterTitle.Update();
            up_FundraiserSchoolsFilterTitle.Update();


            // Each checked list value counts once, and a range counts once whether one or both
            // ends are set. Example: two brands, one color and only a minimum age give 2 + 1 + 1 =
            // 4, so the button reads "Clear filters (4)".
            int filtersSelected = BrandFilters.Count + GenderFilters.Count + ColorFilters.Count + DaysFilters.Count + PriceFilters.Count + SizeFilters.Count +
                                    CommunityEducationCategoryFilters.Count + FundraiserCauseFilters.Count + FundraiserSchoolsFilters.Count + EventActivitiesFilters.Count + EventLocationsFilters.Count
                                    + (((string.IsNullOrEmpty(MinAgeFilter) && string.IsNullOrEmpty(MaxAgeFilter)) ? 0 : 1)
                                     + ((string.IsNullOrEmpty(MinGradeFilter) && string.IsNullOrEmpty(MaxGradeFilter)) ? 0 : 1)
                                     + ((string.IsNullOrEmpty(StartTimeFilter) && string.IsNullOrEmpty(EndTimeFilter)) ? 0 : 1)
                                     + ((string.IsNullOrEmpty(StartDateFilter) && string.IsNullOrEmpty(EndDateFilter)) ? 0 : 1));
            btn_ClearFilters.Text = (filtersSelected > 0 ? "Clear filters (" + filtersSelected + ")" : "Clear filters");

        }

        /// <summary>
        /// Puts saved Session choices back into the filter controls after LoadFilterOptions has
        /// bound them. When anything was restored, it reloads the list with user filters, because
        /// LoadProducts(false) ran earlier without them.
        /// </summary>
        public void CheckCheckboxesFromSession()
        {
            bool checkboxSelected = false;

            //Category
            if (CategoryFilter != null && CategoryFilter != "" && ItemTagID == "F" && !string.IsNullOrEmpty(GeneralStoreUserID))
            {
                // Same favorites rule as SetQueryStrings: the remembered category becomes current
                // and is selected in the picker.
                CategoryID = CategoryFilter;
                cbl_Category.SelectedValue = CategoryID;
                checkboxSelected = true;
            }

            //Brands
            if (BrandFilters != null)
            {
                // For each saved value, the inner loop finds the first checkbox whose Value
                // attribute matches and then stops. Saved values with no matching checkbox, such
                // as a brand no longer offered, are ignored.
                foreach (string brandFilter in BrandFilters)
                {
                    foreach (RepeaterItem item in rpt_Brand.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_Brand");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == brandFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Genders
            if (GenderFilters != null)
            {
                foreach (string genderFilter in GenderFilters)
                {
                    foreach (RepeaterItem item in rpt_Gender.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_Gender");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == genderFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Colors
            if (ColorFilters != null)
            {
                foreach (string colorFilter in ColorFilters)
                {
                    foreach (RepeaterItem item in rpt_Colors.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_Color");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == colorFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Min Age
            if (MinAgeFilter != null && MinAgeFilter != "")
            {
                // Text inputs are restored as typed; an empty string counts as nothing saved.
                txt_MinAge.Text = MinAgeFilter;
                checkboxSelected = true;
            }

            //Max Age
            if (MaxAgeFilter != null && MaxAgeFilter != "")
            {
                txt_MaxAge.Text = MaxAgeFilter;
                checkboxSelected = true;
            }

            if (MinGradeFilter != null && MinGradeFilter != "")
            {
                // Restores the grade drop-downs with the saved value, which must match one of the
                // values bound by LoadGrades.
                ddl_MinGrade.SelectedValue = MinGradeFilter;
                checkboxSelected = true;
            }

            if (MaxGradeFilter != null && MaxGradeFilter != "")
            {
                ddl_MaxGrade.SelectedValue = MaxGradeFilter;
                checkboxSelected = true;
            }

            //Start Time
            if (StartTimeFilter != null && StartTimeFilter != "")
            {
                // The time and date pickers get back the space-stripped text that their Get*Filter
                // method stored.
                tp_StartTime.SelectedTime = StartTimeFilter;
                checkboxSelected = true;
            }

            //End Time
            if (EndTimeFilter != null && EndTimeFilter != "")
            {
                tp_EndTime.SelectedTime = EndTimeFilter;
                checkboxSelected = true;
            }

            //Days
            if (DaysFilters != null)
            {
                // CheckBoxList items are matched on ListItem.Value rather than on a Value
                // attribute.
                foreach (string dayFilter in DaysFilters)
                {
                    foreach (ListItem item in cbl_Days.Items)
                    {
                        if (item.Value == dayFilter)
                        {
                            item.Selected = true;
                            checkboxSelected = true;
                            break;
                        }
                    }
                }
            }

            //Start Date
            if (StartDateFilter != null && StartDateFilter != "")
            {
                dp_From.SelectedDate = StartDateFilter;
                checkboxSelected = true;
            }

            //End Date
            if (EndDateFilter != null && EndDateFilter != "")
            {
                dp_To.SelectedDate = EndDateFilter;
                checkboxSelected = true;
            }

            //Prices
            if (PriceFilters != null)
            {
                foreach (string priceFilter in PriceFilters)
                {
                    foreach (ListItem item in cbl_Price.Items)
                    {
                        if (item.Value == priceFilter)
                        {
                            item.Selected = true;
                            checkboxSelected = true;
                            break;
                        }
                    }
                }
            }

            //Sizes
            if (SizeFilters != null)
            {
                foreach (string sizeFilter in SizeFilters)
                {
                    foreach (RepeaterItem item in rpt_Sizes.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_Size");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == sizeFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Community Education Types
            if (CommunityEducationCategoryFilters != null)
            {
                foreach (string communityEducationCategoryFilter in CommunityEducationCategoryFilters)
                {
                    foreach (RepeaterItem item in rpt_CommunityEducationCategory.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_CommunityEducationCategory");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == communityEducationCategoryFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Fundraiser Causes
            if (FundraiserCauseFilters != null)
            {
                foreach (string fundraiserCauseFilters in FundraiserCauseFilters)
                {
                    foreach (RepeaterItem item in rpt_FundraiserCause.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_FundraiserCauseCategory");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == fundraiserCauseFilters)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Fundraiser Schools
            if (FundraiserSchoolsFilters != null)
            {
                foreach (string fundraiserSchoolsFilters in FundraiserSchoolsFilters)
                {
                    foreach (RepeaterItem item in rpt_FundraiserSchools.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_FundraiserSchoolsCategory");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == fundraiserSchoolsFilters)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Event Activities
            if (EventActivitiesFilters != null)
            {
                foreach (string eventActivitiesFilter in EventActivitiesFilters)
                {
                    foreach (RepeaterItem item in rpt_EventActivity.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_EventActivity");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == eventActivitiesFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Event Locations
            if (EventLocationsFilters != null)
            {
                foreach (string eventLocationsFilter in EventLocationsFilters)
                {
                    foreach (RepeaterItem item in rpt_EventLocation.Items)
                    {
                        CheckBox cb = (CheckBox)item.FindControl("cb_EventLocation");
                        if (cb != null)
                        {
                            if (cb.Attributes["Value"] == eventLocationsFilter)
                            {
                                cb.Checked = true;
                                checkboxSelected = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Reloads once at the end, so the SQL is built from all restored controls together;
            // when nothing was restored, the unfiltered list from Page_Load stays.
            if (checkboxSelected)
                LoadProducts(checkboxSelected);
        }

        /// <summary>
        /// Replaces each null filter with "" or an empty list and leaves saved values untouched, so
        /// later Add, Remove and Count calls do not hit null.
        /// </summary>
        protected void CreateFilterStringLists()
        {
            if (CategoryFilter == null)
                CategoryFilter = "";
            if (BrandFilters == null)
                BrandFilters = new List<string>();
            if (GenderFilters == null)
                GenderFilters = new List<string>();
            if (ColorFilters == null)
                ColorFilters = new List<string>();
            if (MinAgeFilter == null)
                MinAgeFilter = "";
            if (MaxAgeFilter == null)
                MaxAgeFilter = "";
            if (MinGradeFilter == null)
                MinGradeFilter = "";
            if (MaxGradeFilter == null)
                MaxGradeFilter = "";
            if (StartTimeFilter == null)
                StartTimeFilter = "";
            if (EndTimeFilter == null)
                EndTimeFilter = "";
            if (DaysFilters == null)
                DaysFilters = new List<string>();
            if (StartTimeFilter == null)
                StartTimeFilter = "";
            if (EndTimeFilter == null)
                EndTimeFilter = "";
            if (PriceFilters == null)
                PriceFilters = new List<string>();
            if (SizeFilters == null)
                SizeFilters = new List<string>();
            if (CommunityEducationCategoryFilters == null)
                CommunityEducationCategoryFilters = new List<string>();
            if (FundraiserCauseFilters == null)
                FundraiserCauseFilters = new List<string>();
            if (FundraiserSchoolsFilters == null)
                FundraiserSchoolsFilters = new List<string>();
            if (EventActivitiesFilters == null)
                EventActivitiesFilters = new List<string>();
            if (EventLocationsFilters == null)
                EventLocationsFilters = new List<string>();
        }

        /// <summary>
        /// In the signed-in favorites view the panel is forced open. Otherwise it opens only when
        /// the client last reported "opened" and the screen is not small.
        /// </summary>
        protected void OpenFilter()
        {
            if (ItemTagID == "F" && !string.IsNullOrEmpty(GeneralStoreUserID))
            {
                OpenFilterValue = "opened";
            }
            if (OpenFilterValue == "opened" && !IsSmallScreen)
            {
                // The script attaches a one-shot handler to the ASP.NET AJAX load event and
                // removes it after the first call, so the client OpenFilter function runs once
                // after the page or partial update loads.
                string openFilter = "function f(){OpenFilter(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                // Registered under the fixed key "OpenFilter". ScriptManager keeps one startup
                // script per type and key in a response, so several calls in one request add it
                // only once.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenFilter", openFilter, true);
            }
        }

        /// <summary>
        /// For each section whose hidden field posted "opened", removes the inline style on its
        /// options panel and rotates its arrow 180 degrees. The category section is also opened in
        /// the signed-in favorites view.
        /// </summary>
        protected void OpenFilterSections()
        {
            if (hdn_CategoryFilterOpened.Value == "opened" || (ItemTagID == "F" && !string.IsNullOrEmpty(GeneralStoreUserID)))
            {
                up_CategoryOptions.Attributes.Remove("style");
                img_CategoryArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_BrandFilterOpened.Value == "opened")
            {
                up_BrandOptions.Attributes.Remove("style");
                img_BrandArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_GenderFilterOpened.Value == "opened")
            {
                up_GenderOptions.Attributes.Remove("style");
                img_GenderArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_ColorFilterOpened.Value == "opened")
            {
                up_ColorOptions.Attributes.Remove("style");
                img_ColorArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_AgeFilterOpened.Value == "opened")
            {
                up_AgeOptions.Attributes.Remove("style");
                img_AgeArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_GradeFilterOpened.Value == "opened")
            {
                up_GradeOptions.Attributes.Remove("style");
                img_GradeArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_TimeFilterOpened.Value == "opened")
            {
                up_TimeOptions.Attributes.Remove("style");
                img_TimeArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_DaysFilterOpened.Value == "opened")
            {
                up_DaysOptions.Attributes.Remove("style");
                img_DaysArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_DateFilterOpened.Value == "opened")
            {
                up_DateOptions.Attributes.Remove("style");
                img_DateArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_PriceFilterOpened.Value == "opened")
            {
                up_PriceOptions.Attributes.Remove("style");
                img_PriceArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_SizeFilterOpened.Value == "opened")
            {
                up_SizeOptions.Attributes.Remove("style");
                img_SizeArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_CommunityEducationCategoryFilterOpened.Value == "opened")
            {
                up_CommunityEducationCategoryOptions.Attributes.Remove("style");
                img_CommunityEducationCategoryArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_FundraiserCauseFilterOpened.Value == "opened")
            {
                up_FundraiserCauseOptions.Attributes.Remove("style");
                img_FundraiserCauseArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_FundraiserSchoolsFilterOpened.Value == "opened")
            {
                up_FundraiserSchoolsOptions.Attributes.Remove("style");
                img_FundraiserSchoolsArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_EventActivityFilterOpened.Value == "opened")
            {
                up_EventActivityOptions.Attributes.Remove("style");
                img_EventActivityArrow.Style.Add("transform", "rotate(180deg)");
            }
            if (hdn_EventLocationFilterOpened.Value == "opened")
            {
                up_EventLocationOptions.Attributes.Remove("style");
                img_EventLocationArrow.Style.Add("transform", "rotate(180deg)");
            }

        }

        /// <summary>
        /// Fills the sort menu with the codes the matching Get*Sort method understands: n, b, l2h
        /// and h2l for products and Drivers_Education; e, n, c and f for fundraisers; n, s, a and p
        /// for events. A saved Sort wins; otherwise tag "B" or "E" picks its own code where the
        /// category offers it.
        /// </summary>
        public void LoadSortOptions()
        {
            if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString()
                || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                menu_sort.AddItem("Newest", "n");
                menu_sort.AddItem(BestSellers, "b");
                menu_sort.AddItem("Price: low to high", "l2h");
                menu_sort.AddItem("Price: high to low", "h2l");
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                menu_sort.AddItem("Ending soon", "e");
                menu_sort.AddItem("Newest", "n");
                menu_sort.AddItem("Closest to goal", "c");
                menu_sort.AddItem("Furthest from goal", "f");
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
            {
                menu_sort.AddItem("Newest", "n");
                menu_sort.AddItem("Soonest start date", "s");
                menu_sort.AddItem("Alphabetical (A-Z)", "a");
                menu_sort.AddItem("Most popular", "p");
            }

            if (Sort != "")
            {
                menu_sort.SelectedValue = Sort;
            }
            else if (ItemTagID == "B")
            {
                if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString()
                || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
                {
                    // The chained assignment keeps Session and the menu in step.
                    Sort = menu_sort.SelectedValue = "b";
                }
            }
            else if (ItemTagID == "E")
            {
                if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString())
                {
                    Sort = menu_sort.SelectedValue = "e";
                }
            }
            else
            {
                // Any other case, including no tag, defaults to newest.
                Sort = menu_sort.SelectedValue = "n";
            }

            // Points the menu at the sort update panel's client ID.
            menu_sort.TargetControl = up_sort.ClientID;
            // Keyed by the menu's div ID and uses the same one-shot load handler as OpenFilter,
            // here to attach the client menu handlers.
            string loadSortOptions = "function f(){AttachMenuHandlers('" + menu_sort.div_MenuID + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), menu_sort.div_MenuID, loadSortOptions, true);
            // SelectedText follows from the value chosen above, so the label matches the active
            // sort.
            lbl_sort.Text = "Sort by: " + menu_sort.SelectedText;
            up_sort.Update();
        }

        /// <summary>
        /// Resets the page number and every filter to empty values. It is used when a new listing's
        /// IDs differ and by the Clear filters button; it does not touch the checkbox controls
        /// themselves.
        /// </summary>
        public void ClearFilter()
        {
            PageNumber = "";
            CategoryFilter = "";
            BrandFilters = new List<string>();
            GenderFilters = new List<string>();
            ColorFilters = new List<string>();
            MinAgeFilter = "";
            MaxAgeFilter = "";
            MinGradeFilter = "";
            MaxGradeFilter = "";
            StartTimeFilter = "";
            EndTimeFilter = "";
            DaysFilters = new List<string>();
            StartDateFilter = "";
            EndDateFilter = "";
            PriceFilters = new List<string>();
            SizeFilters = new List<string>();
            CommunityEducationCategoryFilters = new List<string>();
            FundraiserCauseFilters = new List<string>();
            FundraiserSchoolsFilters = new List<string>();
            EventActivitiesFilters = new List<string>();
            EventLocationsFilters = new List<string>();
        }

        #endregion

        #region On Change
        
        /// <summary>
        /// Stores the picked category as CategoryFilter before redirecting. On the next GET,
        /// SetQueryStrings sees the favorites tag and a signed-in user and keeps this category
        /// instead of clearing filters.
        /// </summary>
        public void ChangeCategory(object sender, EventArgs e)
        {
            CategoryFilter = cbl_Category.SelectedValue; //Holds user's last category filter used, for if they go add a favorite then come back to the products page
            // Redirects to the favorites view of the chosen category; true ends this request.
            Response.Redirect("Products.aspx?Category=" + cbl_Category.SelectedValue + "&ItemTag=F", true);
        }

        /// <summary>
        /// Postback handler for sorting, paging and filter changes. It takes the posted page
        /// number, keeps or restores the sort, updates the sort label, and reloads the list with
        /// user filters.
        /// </summary>
        public void SortAndFilter(object sender, EventArgs e)
        {
            PageNumber = hdn_current_page_number.Value;
            // The menu reports "-" when nothing new was picked, so the saved Sort is put back
            // instead of being overwritten.
            if (menu_sort.SelectedValue != "-")
                Sort = menu_sort.SelectedValue;
            else
                menu_sort.SelectedValue = Sort;
            lbl_sort.Text = "Sort by: " + menu_sort.SelectedText;
            up_sort.Update();
            // Clears the rotation style on the sort arrow image.
            img_sort.Style.Remove("transform");

            LoadProducts(true);
            // Registers the client SetProductListUpdatePanelPadding call through a one-shot load
            // handler.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SetProductListUpdatePanelPadding", "function f(){SetProductListUpdatePanelPadding(); return false; Sys.Application.remove_load(f);}Sys.Application.add_load(f);", true);
        }

        /// <summary>
        /// Queries the list for the current category, with or without the user's checkbox filters,
        /// and slices out one page of RESULTS_LIMIT rows. It then updates paging, title and
        /// pagination visibility and binds that page to the product list. An unmatched CategoryID
        /// leaves an empty table, so the list shows zero rows.
        /// </summary>
        public void LoadProducts(bool includeUserFilters)
        {
            DataTable dt = new DataTable();
            if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString())
            {
                dt = Detail.LoadProducts(180, GetFilter(includeUserFilters), GetSort(), "", "", true, ItemTagID == "B");
                // If "New arrivals" finds nothing, ItemTagID becomes "NN", which GetItemTagFilter
                // does not turn into a date condition. The second query therefore returns the
                // category without the 180-day limit, and the new tag code is kept in Session.
                if(dt.Rows.Count <= 0 && ItemTag == "New arrivals")
                {
                    ItemTagID = "NN";
                    dt = Detail.LoadProducts(180, GetFilter(includeUserFilters), GetSort(), "", "", true, ItemTagID == "B");
                }
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                dt = Detail.LoadCommunityEducationsForProductList(GetCommunityEducationFilter(includeUserFilters), GetCommunityEducationSort(), "", "", ItemTagID == "B");
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                dt = Detail.LoadFundraisersForProductList(GetFundraiserFilter(includeUserFilters), GetFundraiserSort(), "", "", ItemTagID == "B");
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
            {
                dt = Detail.LoadEventsForProductList(GetEventFilter(includeUserFilters), GetEventSort(), "", "", ItemTagID == "B");
            }

            // Only the unfiltered load is cached, for LoadFilterOptions later in the same request.
            if (!includeUserFilters)
                dt_AllProductsNoUserFilters = dt;

            int index = GetPageIndex();
            // Last valid zero-based page index. Example: 45 rows give (45 - 1) / 20 = 2, so pages
            // 0 to 2; 20 rows give 0; 0 rows give -1 / 20, which is 0 in C# integer division, and
            // Math.Max keeps the result non-negative anyway.
            int totalPages = Math.Max(0, ((dt.Rows.Count - 1) / RESULTS_LIMIT));
            // A page past the end, say page 5 when only 3 exist, is clamped to the last page, and
            // the text box, hidden field and PageNumber all show 3.
            if (index > totalPages)
            {
                index = totalPages;
                PageNumber = (index + 1).ToString();
                txt_page_number.Text = hdn_current_page_number.Value = PageNumber;
            }
            // Clone copies the columns but no rows, so ImportRow can add this page's rows with the
            // same schema.
            DataTable dt_CurrentPage = dt.Clone();
            // Example: index 2 copies rows 40 to 59, or fewer when the table ends sooner.
            int start = index * RESULTS_LIMIT;
            for (int i = start; i < dt.Rows.Count && i < start + RESULTS_LIMIT; i++)
            {
                dt_CurrentPage.ImportRow(dt.Rows[i]);
            }
            
            // Pagination is hidden when the page has no rows and shown as a flex row otherwise;
            // the old display value is removed first so that only one remains.
            if(dt_CurrentPage.Rows.Count <= 0)
            {
                div_pagination.Style.Remove("display");
                div_pagination.Style.Add("display", "none");
            }
            else
            {
                div_pagination.Style.Remove("display");
                div_pagination.Style.Add("display", "flex");
            }
            
            // Uses the full row count, not the page's count, for the title and the page count.
            SetTotalPages(dt.Rows.Count);

            productlist.BindDataTable(dt_CurrentPage);
        }

        /// <summary>
        /// Converts the 1-based page number into a zero-based index, preferring PageNumber and
        /// otherwise the posted hidden field, and turns negatives into 0. Either source must hold
        /// integer text, because Convert.ToInt32 throws on other strings.
        /// </summary>
        public int GetPageIndex()
        {
            int index;
            if (PageNumber != null && PageNumber != "")
            {
                index = Convert.ToInt32(PageNumber) - 1;        //1 is subtracted because listview must start with index 0
                // Also copies PageNumber into the text box and hidden field so the client shows
                // the same page.
                txt_page_number.Text = hdn_current_page_number.Value = PageNumber;
            }
            else
                index = Convert.ToInt32(hdn_current_page_number.Value) - 1;         //1 is subtracted because listview must start with index 0
            if (index < 0)
                index = 0;
            return index;
        }

        /// <summary>
        /// Maps the menu's sort code to an ORDER BY clause for product queries: newest by
        /// CreationDate, best sellers by TotalSold then name, and price by MinSortPrice or
        /// MaxSortPrice. Unknown codes return an empty string.
        /// </summary>
        public string GetSort()
        {
            string orderBy = "";
            // Restores the saved Sort when the menu says "-", so a postback without a new choice
            // keeps the previous order.
            if (menu_sort.SelectedValue == "-")
                menu_sort.SelectedValue = Sort;
            switch (menu_sort.SelectedValue)
            {
                case "n":
                    orderBy = " ORDER BY i.CreationDate DESC ";
                    break;
                case "b":
                    orderBy = " ORDER BY TotalSold DESC, ItemName ASC ";
                    break;
                case "l2h":
                    orderBy = " ORDER BY MinSortPrice ASC ";
                    break;
                case "h2l":
                    orderBy = " ORDER BY MaxSortPrice DESC ";
                    break;
                default:
                    break;
            }
            return orderBy;
        }

        /// <summary>
        /// Same codes as GetSort, except that the price sorts use the Price column instead of the
        /// minimum and maximum sort prices.
        /// </summary>
        public string GetCommunityEducationSort()
        {
            string orderBy = "";
            if (menu_sort.SelectedValue == "-")
                menu_sort.SelectedValue = Sort;
            switch (menu_sort.SelectedValue)
            {
                case "n":
                    orderBy = " ORDER BY i.CreationDate DESC ";
                    break;
                case "b":
                    orderBy = " ORDER BY TotalSold DESC, ItemName ASC ";
                    break;
                case "l2h":
                    orderBy = " ORDER BY Price ASC ";
                    break;
                case "h2l":
                    orderBy = " ORDER BY Price DESC ";
                    break;
                default:
                    break;
            }
            return orderBy;
        }

        /// <summary>
        /// Fundraiser codes: n sorts by newest, e by end date, and c or f by Percent, descending or
        /// ascending.
        /// </summary>
        public string GetFundraiserSort()
        {
            string orderBy = "";
            if (menu_sort.SelectedValue == "-")
                menu_sort.SelectedValue = Sort;
            switch (menu_sort.SelectedValue)
            {
                case "n":
                    orderBy = " ORDER BY i.CreationDate DESC, ItemName ASC ";
                    break;
                case "e":
                    // In MySQL, EndDate IS NULL evaluates to 0 or 1, so ascending order puts
                    // fundraisers with an end date first, soonest first, and open-ended ones last.
                    orderBy = " ORDER BY EndDate IS NULL, EndDate ASC, ItemName ASC ";
                    break;
                case "c":
                    orderBy = " ORDER BY Percent DESC ";
                    break;
                case "f":
                    orderBy = "ORDER BY Percent ASC ";
                    break;
                default:
                    break;
            }
            return orderBy;
        }

        /// <summary>
        /// Event codes: n sorts by newest, s by StartDate, a by name, and p by TicketsSold.
        /// </summary>
        public string GetEventSort()
        {
            string orderBy = "";
            if (menu_sort.SelectedValue == "-")
                menu_sort.SelectedValue = Sort;
            switch (menu_sort.SelectedValue)
            {
                case "n":
                    orderBy = " ORDER BY i.CreationDate DESC, ItemName ASC ";
                    break;
                case "s":
                    orderBy = " ORDER BY StartDate ASC ";
                    break;
                case "a":
                    orderBy = " ORDER BY ItemName ASC ";
                    break;
                case "p":
                    orderBy = " ORDER BY TicketsSold DESC, ItemName ASC ";
                    break;
                default:
                    break;
            }
            return orderBy;
        }

        /// <summary>
        /// Escapes the value with MySqlHelper.EscapeString and wraps it in single quotes, so null
        /// becomes ''. Callers use it for URL IDs and typed values placed in WHERE clauses.
        /// </summary>
        private static string SqlString(string value)
        {
            return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
        }

        /// <summary>
        /// Builds the WHERE clause for apparel and equipment. URL values (category, gender,
        /// subcategory, tag, search) always apply. The checkbox filters for audience, brand, color,
        /// price and size apply only when includeUserFilters is true, and those calls also refresh
        /// the Session lists and section titles.
        /// </summary>
        public string GetFilter(bool includeUserFilters)
        {
            // Items, categories and pricing rows must all be displayed, and each later clause is
            // appended to this base with AND.
            string filter = " WHERE i.IsDisplayed != 0 AND cat.IsDisplayed != 0 AND p.IsDisplayed = 1 ";

                if(CategoryID != "")
                    filter += " AND i.CategoryID = " + SqlString(CategoryID) + " ";

                // A gender from the URL overrides the audience checkboxes. Adults match only their
                // own ID; any other gender also matches Unisex.
                if (GenderID != "")
                {
                    if(GenderID == Convert.ToInt32(Detail.GeneralStoreGenders.Adults).ToString())
                        filter += " AND GenderID = " + SqlString(GenderID) + " ";
                    else
                        filter += " AND (GenderID = " + SqlString(GenderID) + "  OR GenderID = " + Convert.ToInt32(Detail.GeneralStoreGenders.Unisex).ToString() +  ") ";
                }
                else if (includeUserFilters)
                    filter += GetGenderFilter();

                if (SubCategoryID != "")
                    filter += " AND CategorySubID = " + SqlString(SubCategoryID) + " ";

                // Tag conditions come from GetItemTagFilter, which picks the ID column by
                // category.
                if (ItemTagID != "")
                    filter += GetItemTagFilter();

                // The search text is escaped once and matched anywhere in the item name,
                // description or color name.
                string search = MySqlHelper.EscapeString(Search);
                if (Search != "")
                    filter += "AND (ItemName LIKE '%" + search + "%' OR ItemDescription LIKE '%" + search + "%' OR ColorName LIKE '%" + search + "%') ";

                if (includeUserFilters)
                {
                    filter += GetBrandFilter();
                    filter += GetColorFilter();
                    filter += GetPriceFilter();
                    filter += GetSizeFilter();
                }

                // Called after the Get*Filter methods have updated the Session lists, so the Clear
                // button count matches this query.
                UpdateFilterTitles();
            return filter;
        }

        /// <summary>
        /// Same layout as GetFilter, for Drivers_Education. Its checkbox and range filters are age,
        /// grade, time, date, days, price and education type.
        /// </summary>
        public string GetCommunityEducationFilter(bool includeUserFilters)
        {
            // Only rows whose LastRegistrationDate and s.EndDate are today or later are listed, in
            // addition to the displayed checks.
            string filter = " WHERE i.IsDisplayed != 0 AND cat.IsDisplayed != 0 AND i.LastRegistrationDate >= CURDATE() AND s.IsDisplayed = 1 AND s.EndDate >= CURDATE() ";

                if (CategoryID != "")
                    filter += " AND i.CategoryID = " + SqlString(CategoryID) + " ";

                // Here a gender from the URL matches exactly, without the Unisex widening used for
                // products.
                if (GenderID != "")
                    filter += " AND GenderID = " + SqlString(GenderID) + " ";
                else if (includeUserFilters)
                    filter += GetGenderFilter();

                if (SubCategoryID != "")
                    filter += " AND CategorySubID = " + SqlString(SubCategoryID) + " ";

                if (ItemTagID != "")
                    filter += GetItemTagFilter();

                string search = MySqlHelper.EscapeString(Search);
                if (Search != "")
                    filter += " AND (CommunityEducationName LIKE '%" + search + "%'  OR CommunityEducationDescription LIKE '%" + search + "%') ";

                if (includeUserFilters)
                {
                    filter += GetAgeFilter();
                    filter += GetGradeFilter();
                    filter += GetTimeFilter();
                    filter += GetDateFilter();
                    filter += GetDaysFilter();
                    filter += GetPriceFilter();
                    filter += GetCommunityEducationTypeFilter();
                }

                UpdateFilterTitles();
            return filter;
        }

        /// <summary>
        /// Fundraiser WHERE clause; its only user filters are cause and school.
        /// </summary>
        public string GetFundraiserFilter(bool includeUserFilters)
        {
            // Lists fundraisers whose start date has passed and whose end date has not, treating a
            // null date as open; rows with TypeID 2 must also have fp.IsDisplayed = 1.
            string filter = " WHERE i.IsDisplayed != 0 AND cat.IsDisplayed != 0 AND (i.StartDate <= CURDATE() OR i.StartDate IS NULL) AND (i.EndDate >= CURDATE() OR i.EndDate IS NULL) AND CASE WHEN i.TypeID = 2 THEN fp.IsDisplayed = 1 ELSE TRUE END ";

                if (CategoryID != "")
                    filter += " AND i.CategoryID = " + SqlString(CategoryID) + " ";

                if (GenderID != "")
                    filter += " AND GenderID = " + SqlString(GenderID) + " ";
                else if (includeUserFilters)
                    filter += GetGenderFilter();

                if (SubCategoryID != "")
                    filter += " AND CategorySubID = " + SqlString(SubCategoryID) + " ";

                if (ItemTagID != "")
                    filter += GetItemTagFilter();

                string search = MySqlHelper.EscapeString(Search);
                if (Search != "")
                    filter += " AND (FundraiserName LIKE '%" + search + "%'  OR FundraiserDescription LIKE '%" + search + "%') ";

                if (includeUserFilters)
                {
                    filter += GetFundraiserCauseFilter();
                    filter += GetFundraiserSchoolsFilter();
                }

                UpdateFilterTitles();
            return filter;
        }

        /// <summary>
        /// Event WHERE clause, with no gender condition at all; its user filters are grade, date,
        /// activity, location and price.
        /// </summary>
        public string GetEventFilter(bool includeUserFilters)
        {
            // Only events that start today or later are listed.
            string filter = " WHERE i.IsDisplayed != 0 AND cat.IsDisplayed != 0 AND i.StartDate >= CURDATE() ";

                if (CategoryID != "")
                    filter += " AND i.CategoryID = " + SqlString(CategoryID) + " ";

                if (SubCategoryID != "")
                    filter += " AND CategorySubID = " + SqlString(SubCategoryID) + " ";

                if (ItemTagID != "")
                    filter += GetItemTagFilter();

                string search = MySqlHelper.EscapeString(Search);
                if (Search != "")
                    filter += " AND (EventName LIKE '%" + search + "%'  OR EventDescription LIKE '%" + search + "%') ";

                if (includeUserFilters)
                {
                    filter += GetGradeFilter();
                    filter += GetDateFilter();
                    filter += GetEventActivityFilter();
                    filter += GetEventLocationFilter();
                    filter += GetPriceFilter();
                }

                UpdateFilterTitles();
            return filter;
        }

        /// <summary>
        /// Builds extra conditions for ItemTagID. The ID column depends on the category: i.ItemID
        /// for products, otherwise i.CommunityEducationID, i.FundraiserID or i.EventID. The switch
        /// handles the built-in codes; when it adds nothing and the tag is numeric, the tag is
        /// treated as a collection ID.
        /// </summary>
        public string GetItemTagFilter()
        {
            string filter = "";
            string itemTable = "i.ItemID";
            if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
            {
                itemTable = "i.CommunityEducationID";
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                itemTable = "i.FundraiserID";
            }
            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
            {
                itemTable = "i.EventID";
            }
            switch (ItemTagID)
            {
                case "N":
                    // Keeps items created within the last 180 days.
                    filter += " AND i.CreationDate >= CURDATE() - INTERVAL " + 180 + " DAY ";
                    break;
                case "S":
                    // Sale items apply only to apparel and equipment, and require at least one
                    // pricing row with a SalePrice above zero.
                    if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString())
                        filter += " AND EXISTS (SELECT 1 FROM generalstore_item_pricing p2 WHERE p2.ItemID = " + itemTable + " AND p2.SalePrice > 0.00) ";
                    break;
                case "E":
                case "F":
                    // For favorites, Replace turns the column into the favorites table's column,
                    // so i.ItemID becomes f.ItemID, and rows must be in the signed-in user's
                    // favorites; with no user, nothing is added.
                    if (!string.IsNullOrEmpty(GeneralStoreUserID))
                        filter += " AND EXISTS (SELECT 1 FROM generalstore_users_favorites f WHERE " + itemTable.Replace("i.", "f.") + " = " + itemTable + " AND f.UserID = " + GeneralStoreUserID + " ) ";
                    break;
                default:
                    break;
            }

            // Runs only when the switch added nothing; tags such as "B" and "NN" fail TryParse and
            // add no condition.
            if(filter == "" && int.TryParse(ItemTagID, out int itemTagID))
            {
                // Example: ItemTag 7 in category 1 adds AND i.ItemID IN (SELECT it.ItemID ...
                // WHERE CollectionID = 7 AND CategoryID = '1'). ItemTagID goes in unquoted, and
                // only after TryParse has accepted it as an integer.
                filter += " AND " + itemTable + " IN (SELECT it.ItemID FROM generalstore_item_collection_items it WHERE CollectionID = " + ItemTagID + " AND CategoryID = " + SqlString(CategoryID) +")";
            }

            return filter;
        }

        /// <summary>
        /// Reads the brand checkboxes and keeps BrandFilters in step, adding checked values once
        /// and removing unchecked ones. It returns an IN clause on i.BrandID and puts a count on
        /// the section title. Example: brands 4 and 9 checked give " AND i.BrandID IN ( 4, 9 ) "
        /// and the title "Brand (2)".
        /// </summary>
        public string GetBrandFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_Brand.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_Brand");
                if (cb != null && cb.Checked)
                {
                    if (!BrandFilters.Contains(cb.Attributes["Value"]))
                        BrandFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    BrandFilters.Remove(cb.Attributes["Value"]);
                }
            }
            if (selectedFilter != "")
            {
                // Drops the trailing ", " left by the loop.
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.BrandID IN ( " + selectedFilter + " ) ";
            }
            // The title is reset on each call so the count never accumulates.
            lbl_BrandFilter.Text = "Brand";
            if (filterCount > 0) { lbl_BrandFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Works like GetBrandFilter for the audience checkboxes, with one extra rule: if the
        /// joined IDs contain the Boys or Girls ID but not the Unisex ID, Unisex is appended so
        /// that unisex items appear too. The title count shows only the boxes the user checked.
        /// </summary>
        public string GetGenderFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_Gender.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_Gender");
                if (cb != null && cb.Checked)
                {
                    if (!GenderFilters.Contains(cb.Attributes["Value"]))
                        GenderFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    GenderFilters.Remove(cb.Attributes["Value"]);
                }
            }

            //If boys or girls is selected, also display items where gender is Unisex
            if (selectedFilter.Contains(Convert.ToInt32(Detail.GeneralStoreGenders.Boys).ToString()) || selectedFilter.Contains(Convert.ToInt32(Detail.GeneralStoreGenders.Girls).ToString()))
                if (!selectedFilter.Contains(Convert.ToInt32(Detail.GeneralStoreGenders.Unisex).ToString()))
                    selectedFilter += Convert.ToInt32(Detail.GeneralStoreGenders.Unisex).ToString() + ", ";

            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.GenderID IN ( " + selectedFilter + " ) ";
            }
            lbl_GenderFilter.Text = "Audience";
            if (filterCount > 0) { lbl_GenderFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters by parent color through color.ColorParentID; otherwise it follows the same steps
        /// as GetBrandFilter.
        /// </summary>
        public string GetColorFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_Colors.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_Color");
                if (cb != null && cb.Checked)
                {
                    if (!ColorFilters.Contains(cb.Attributes["Value"]))
                        ColorFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    ColorFilters.Remove(cb.Attributes["Value"]);
                }
            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND color.ColorParentID IN ( " + selectedFilter + " ) ";
            }
            lbl_ColorFilter.Text = "Color";
            if (filterCount > 0) { lbl_ColorFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Saves the two text boxes to Session, then keeps items whose age range lies inside the
        /// entered bounds; -1 in an item's MinAge or MaxAge means no limit on that side. Example:
        /// bounds 5 to 10 match an item for ages 6 to 9 or -1 to 9, but not one for 4 to 9.
        /// </summary>
        public string GetAgeFilter()
        {
            string filter = "";
            int filterCount = 0;
            // The chained assignment stores the raw text in Session and keeps a local copy in one
            // step.
            string minAge = MinAgeFilter = txt_MinAge.Text;
            string maxAge = MaxAgeFilter = txt_MaxAge.Text;
            if (minAge != "" && maxAge != "")
            {
                filter += " AND ( (MinAge = -1 OR MinAge >= " + SqlString(minAge) + ") AND (MaxAge = -1 OR MaxAge <= " + SqlString(maxAge) + ") ) ";
                filterCount = 1;
            }
            else if (minAge != "")
            {
                filter += " AND (MinAge = -1 OR MinAge >= " + SqlString(minAge) + ") ";
                filterCount = 1;
            }
            else if (maxAge != "")
            {
                filter += " AND ( MaxAge = -1 OR MaxAge <= " + SqlString(maxAge) + " ) ";
                filterCount = 1;
            }
            lbl_AgeFilter.Text = "Age";
            if (filterCount > 0) { lbl_AgeFilter.Text += " (" + filterCount + ")"; }
            return filter;
        }

        /// <summary>
        /// Saves both grade choices and keeps items whose MinGrade is at least the chosen minimum
        /// and whose MaxGrade is at most the chosen maximum, with K as grade 0. Example: minimum 3
        /// and maximum 5 match a 3-to-4 item but not a 2-to-5 item.
        /// </summary>
        public string GetGradeFilter()
        {
            string filter = "";
            int filterCount = 0;
            // A drop-down value of "||" is treated as no choice and stored as "".
            string minGrade = MinGradeFilter = (ddl_MinGrade.SelectedValue == "||" ? "" : ddl_MinGrade.SelectedValue);
            string maxGrade = MaxGradeFilter = (ddl_MaxGrade.SelectedValue == "||" ? "" : ddl_MaxGrade.SelectedValue);  

            if (minGrade != "" && maxGrade != "")
            {
                filter += " AND ((MinGrade >= " + SqlString(minGrade) + ") AND (MaxGrade <= " + SqlString(maxGrade) + ")) ";
                filterCount = 1;
            }
            else if (minGrade != "")
            {
                filter += " AND (MinGrade >= " + SqlString(minGrade) + ") ";
                filterCount = 1;
            }
            else if (maxGrade != "")
            {
                filter += " AND (MaxGrade <= " + SqlString(maxGrade) + ") ";
                filterCount = 1;
            }
            lbl_GradeFilter.Text = "Grade";
            if (filterCount > 0) { lbl_GradeFilter.Text += " (" + filterCount + ")"; }
            return filter;
        }

        /// <summary>
        /// Saves the picker text without spaces, then compares the time of day of StartDate and
        /// EndDate against it, parsed by STR_TO_DATE with a 12-hour hour:minute AM/PM format.
        /// </summary>
        public string GetTimeFilter()
        {
            string filter = "";
            int filterCount = 0;
            string startTime = StartTimeFilter = tp_StartTime.SelectedTime.ToString().Replace(" ", "");
            string endTime = EndTimeFilter = tp_EndTime.SelectedTime.ToString().Replace(" ", "");
            if (startTime != "" && endTime != "")
            {
                // With both bounds set the comparisons are inclusive; with only one bound they are
                // strict.
                filter += " AND (TIME(StartDate) >= STR_TO_DATE('" + MySqlHelper.EscapeString(startTime) + "', '%h:%i %p') AND TIME(EndDate) <= STR_TO_DATE('" + MySqlHelper.EscapeString(endTime) + "', '%h:%i %p') ) ";
                filterCount = 1;
            }
            else if (startTime != "")
            {
                filter += " AND TIME(StartDate) > STR_TO_DATE('" + MySqlHelper.EscapeString(startTime) + "', '%h:%i %p') ";
                filterCount = 1;
            }
            else if (endTime != "")
            {
                filter += " AND TIME(EndDate) < STR_TO_DATE('" + MySqlHelper.EscapeString(endTime) + "', '%h:%i %p') ";
                filterCount = 1;
            }
            lbl_Timeilter.Text = "Time";
            if (filterCount > 0) { lbl_Timeilter.Text += " (" + filterCount + ")"; }
            return filter;
        }

        /// <summary>
        /// Turns each checked day into an Is&lt;Day&gt; = 1 condition and joins them with OR, so an
        /// item scheduled on any chosen day matches. Example: values "1" and "3" give " AND (
        /// IsMonday = 1 OR  IsWednesday = 1 ) ".
        /// </summary>
        public string GetDaysFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (ListItem li in cbl_Days.Items)
            {
                if (li.Selected)
                {
                    if (!DaysFilters.Contains(li.Value))
                        DaysFilters.Add(li.Value);

                    if (selectedFilter != "")
                        selectedFilter += " OR ";

                    switch (li.Value)
                    {
                        case "0":
                            selectedFilter += " IsSunday = 1";
                            break;
                        case "1":
                            selectedFilter += " IsMonday = 1";
                            break;
                        case "2":
                            selectedFilter += " IsTuesday = 1";
                            break;
                        case "3":
                            selectedFilter += " IsWednesday = 1";
                            break;
                        case "4":
                            selectedFilter += " IsThursday = 1";
                            break;
                        case "5":
                            selectedFilter += " IsFriday = 1";
                            break;
                        case "6":
                            selectedFilter += " IsSaturday = 1";
                            break;
                    }

                    filterCount += 1;
                }
                else
                {
                    DaysFilters.Remove(li.Value);
                }
            }
            if (selectedFilter != "")
            {
                filterString = " AND ( " + selectedFilter + " ) ";
            }
            lbl_DaysFilter.Text = "Days";
            if (filterCount > 0) { lbl_DaysFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Saves the picker text without spaces and compares StartDate and EndDate with dates
        /// parsed as month/day/year. Both bounds are inclusive when both are set, and the test is
        /// strict when only one is set.
        /// </summary>
        public string GetDateFilter()
        {
            string filter = "";
            int filterCount = 0;
            string startDate = StartDateFilter = dp_From.SelectedDate.ToString().Replace(" ", "");
            string endDate = EndDateFilter = dp_To.SelectedDate.ToString().Replace(" ", "");
            if (startDate != "" && endDate != "")
            {
                filter += " AND (StartDate >= STR_TO_DATE('" + MySqlHelper.EscapeString(startDate) + "', '%m/%d/%Y') AND EndDate <= STR_TO_DATE('" + MySqlHelper.EscapeString(endDate) + "', '%m/%d/%Y') ) ";
                filterCount = 1;
            }
            else if (startDate != "")
            {
                filter += " AND StartDate > STR_TO_DATE('" + MySqlHelper.EscapeString(startDate) + "', '%m/%d/%Y') ";
                filterCount = 1;
            }
            else if (endDate != "")
            {
                filter += " AND EndDate < STR_TO_DATE('" + MySqlHelper.EscapeString(endDate) + "', '%m/%d/%Y') ";
                filterCount = 1;
            }
            lbl_DateFilter.Text = "Date Range";
            if (filterCount > 0) { lbl_DateFilter.Text += " (" + filterCount + ")"; }
            return filter;
        }

        /// <summary>
        /// Each checked price value is either "low-high" or a single number. Ranges become BETWEEN,
        /// single numbers become a greater-than test, and all of them are joined with OR. The
        /// compared column depends on the category: the sale price when above zero, else the list
        /// price, for products; i.Fee for Drivers_Education; and ticket.Price for events.
        /// </summary>
        public string GetPriceFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (ListItem li in cbl_Price.Items)
            {
                if (li.Selected)
                {
                    if (!PriceFilters.Contains(li.Value))
                        PriceFilters.Add(li.Value);

                    // Example: "25-50" splits into two parts and gives BETWEEN 25 AND 50, which is
                    // inclusive, while "100" gives one part and > 100.
                    string[] prices = li.Value.Split('-');
                    if (prices.Length > 0)
                    {
                        if (selectedFilter != "")
                            selectedFilter += " OR ";
                        if (prices.Length > 1)
                        {
                            if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString())
                                selectedFilter += " ( CASE WHEN p.SalePrice > 0.00 THEN p.SalePrice ELSE p.Price END BETWEEN " + prices[0] + " AND " + prices[1] + " ) ";
                            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
                                selectedFilter += " ( i.Fee BETWEEN " + prices[0] + " AND " + prices[1] + " ) ";
                            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
                                selectedFilter += " ( ticket.Price BETWEEN " + prices[0] + " AND " + prices[1] + " ) ";
                        }
                        else
                        {
                            if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() || CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Equipment).ToString())
                                selectedFilter += " ( CASE WHEN p.SalePrice > 0.00 THEN p.SalePrice ELSE p.Price END > " + prices[0] + " ) ";
                            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Drivers_Education).ToString())
                                selectedFilter += " ( i.Fee > " + prices[0] + " ) ";
                            else if (CategoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
                                selectedFilter += " ( ticket.Price > " + prices[0] + " ) ";
                        }
                    }

                    filterCount += 1;
                }
                else
                {
                    PriceFilters.Remove(li.Value);
                }
            }
            if (selectedFilter != "")
            {
                filterString = " AND ( " + selectedFilter + " ) ";
            }
            lbl_PriceFilter.Text = "Price";
            if (filterCount > 0) { lbl_PriceFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters on p.SizeID, the pricing row's size, so an item matches when any of its priced
        /// sizes is checked.
        /// </summary>
        public string GetSizeFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_Sizes.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_Size");
                if (cb != null && cb.Checked)
                {
                    if (!SizeFilters.Contains(cb.Attributes["Value"]))
                        SizeFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    SizeFilters.Remove(cb.Attributes["Value"]);
                }
                
            }
            if(selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND p.SizeID IN ( " + selectedFilter + " ) ";
            }
            lbl_SizeFilter.Text = "Size";
            if (filterCount > 0) { lbl_SizeFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters Drivers_Education rows by i.TypeID from the type checkboxes and titles the
        /// section "Category".
        /// </summary>
        public string GetCommunityEducationTypeFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_CommunityEducationCategory.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_CommunityEducationCategory");
                if (cb != null && cb.Checked)
                {
                    if (!CommunityEducationCategoryFilters.Contains(cb.Attributes["Value"]))
                        CommunityEducationCategoryFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    CommunityEducationCategoryFilters.Remove(cb.Attributes["Value"]);
                }

            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.TypeID IN ( " + selectedFilter + " ) ";
            }
            lbl_CommunityEducationCategoryFilter.Text = "Category";
            if (filterCount > 0) { lbl_CommunityEducationCategoryFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters fundraisers by i.CauseID from the cause checkboxes.
        /// </summary>
        public string GetFundraiserCauseFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_FundraiserCause.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_FundraiserCause");
                if (cb != null && cb.Checked)
                {
                    if (!FundraiserCauseFilters.Contains(cb.Attributes["Value"]))
                        FundraiserCauseFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    FundraiserCauseFilters.Remove(cb.Attributes["Value"]);
                }

            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.CauseID IN ( " + selectedFilter + " ) ";
            }
            lbl_FundraiserCauseFilter.Text = "Fundraiser cause";
            if (filterCount > 0) { lbl_FundraiserCauseFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters fundraisers by i.BuildingNumber, using the building numbers bound by
        /// LoadFundraiserSchools.
        /// </summary>
        public string GetFundraiserSchoolsFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_FundraiserSchools.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_FundraiserSchools");
                if (cb != null && cb.Checked)
                {
                    if (!FundraiserSchoolsFilters.Contains(cb.Attributes["Value"]))
                        FundraiserSchoolsFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    FundraiserSchoolsFilters.Remove(cb.Attributes["Value"]);
                }

            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.BuildingNumber IN ( " + selectedFilter + " ) ";
            }
            lbl_FundraiserSchoolsFilter.Text = "Schools";
            if (filterCount > 0) { lbl_FundraiserSchoolsFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters events by i.TypeID from the activity checkboxes.
        /// </summary>
        public string GetEventActivityFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_EventActivity.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_EventActivity");
                if (cb != null && cb.Checked)
                {
                    if (!EventActivitiesFilters.Contains(cb.Attributes["Value"]))
                        EventActivitiesFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    EventActivitiesFilters.Remove(cb.Attributes["Value"]);
                }

            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.TypeID IN ( " + selectedFilter + " ) ";
            }
            lbl_EventActivityFilter.Text = "Event type";
            if (filterCount > 0) { lbl_EventActivityFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        /// <summary>
        /// Filters events by i.LocationID from the location checkboxes.
        /// </summary>
        public string GetEventLocationFilter()
        {
            string selectedFilter = "";
            string filterString = "";
            int filterCount = 0;
            foreach (RepeaterItem item in rpt_EventLocation.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("cb_EventLocation");
                if (cb != null && cb.Checked)
                {
                    if (!EventLocationsFilters.Contains(cb.Attributes["Value"]))
                        EventLocationsFilters.Add(cb.Attributes["Value"]);
                    selectedFilter += cb.Attributes["Value"] + ", ";
                    filterCount += 1;
                }
                else
                {
                    EventLocationsFilters.Remove(cb.Attributes["Value"]);
                }

            }
            if (selectedFilter != "")
            {
                selectedFilter = selectedFilter.Substring(0, selectedFilter.Length - 2); //Remove last comma and space
                filterString = " AND i.LocationID IN ( " + selectedFilter + " ) ";
            }
            lbl_EventLocationFilter.Text = "Location";
            if (filterCount > 0) { lbl_EventLocationFilter.Text += " (" + filterCount + ")"; }
            return filterString;
        }

        #endregion

        #region UI

        /// <summary>
        /// Page size used for slicing in LoadProducts. SetTotalPages divides by the literal 20.0,
        /// so both must change together to keep the page count right.
        /// </summary>
        const int RESULTS_LIMIT = 20;
        /// <summary>
        /// Replaced by SetBestSellersString before its first use.
        /// </summary>
        string BestSellers = "Best sellers";
        /// <summary>
        /// Unfiltered list from LoadProducts(false). It is a plain field on the page object, so it
        /// exists only during the request that loaded it and is null on postbacks.
        /// </summary>
        DataTable dt_AllProductsNoUserFilters;

        /// <summary>
        /// Builds the heading from, in order of priority, the search text, the tag title, or the
        /// audience plus subcategory or category names, falling back to "Products", then appends
        /// the total count. Example: Gender "Kids" and SubCategory "Shirts" with 12 rows give "Kids
        /// shirts (12)".
        /// </summary>
        protected void SetTitle(int count)
        {
            string onAir = "";
            if (Search != "")
            {
                if (Category != "")
                    onAir = Category + " search results for : " + HttpUtility.HtmlEncode(Search);
                else
                    onAir = "Search results for : " + HttpUtility.HtmlEncode(Search);
            }
            else if (ItemTag != "")
                onAir = ItemTag;
            else
            {
                if (Gender != "")
                    onAir = Gender;
                if (SubCategory != "")
                {
                    if (onAir != "")
                        onAir += " " + SubCategory.ToLower();
                    else
                        onAir = SubCategory;
                }
                else if (Category != "")
                {
                    if (onAir != "")
                        onAir += " " + Category.ToLower();
                    else
                        onAir = Category;
                }
            }

            if (onAir == "")
                onAir = "Products";

            lbl_Products.Text = onAir + " (" + count.ToString() + ")";

            up_ProductsLabel.Update();
        }

        /// <summary>
        /// Page method called from client script. As a static method it reaches the session through
        /// HttpContext.Current, and it writes the key that the OpenFilterValue property reads.
        /// </summary>
        [WebMethod]
        public static void SetOpenFilterValue(string value)
        {
            HttpContext.Current.Session["ProductsPageOpenFilter"] = value;
        }

        [WebMethod]
        public static void SetIsSmallScreenValue(string value)
        {
            // Stores the client's text as it is; the IsSmallScreen property converts it when read.
            HttpContext.Current.Session["ProductsPageIsSmallScreen"] = value;
        }

        #region Breadcrumbs

        /// <summary>
        /// Builds the breadcrumb rows. Favorites get "Your account" then "Favorites". Otherwise,
        /// with a category, the trail is the category followed by either the search, or the tag
        /// with audience and subcategory, or audience and subcategory alone; without a category
        /// there are no crumbs.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));
            DataRow newRow;
            if (ItemTagID == "F")
            {
                newRow = dt.NewRow();
                newRow["Breadcrumb"] = "Your account";
                newRow["OnClick"] = "window.location.href='My_Account.aspx';";
                dt.Rows.Add(newRow);

                newRow = dt.NewRow();
                newRow["Breadcrumb"] = "Favorites";
                newRow["OnClick"] = "window.location.href='Products.aspx?ItemTag=F';";
                dt.Rows.Add(newRow);
            }
            else
            {
                if (CategoryID != "")
                {
                    newRow = dt.NewRow();
                    newRow["Breadcrumb"] = Category;
                    newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "';";
                    dt.Rows.Add(newRow);

                    if (Search != "")
                    {
                        newRow = dt.NewRow();
                        newRow["Breadcrumb"] = "Search results for : " + HttpUtility.HtmlEncode(Search);
                        // The search is URL-encoded for the query string, then
                        // JavaScript-string-encoded because it sits inside a single-quoted script
                        // string.
                        newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&Search=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Search)) + "';";
                        dt.Rows.Add(newRow);
                    }
                    else if (ItemTagID != "")
                    {
                        newRow = dt.NewRow();
                        newRow["Breadcrumb"] = ItemTag;
                        newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&ItemTag=" + ItemTagID + "';";
                        dt.Rows.Add(newRow);

                        if (GenderID != "")
                        {
                            newRow = dt.NewRow();
                            newRow["Breadcrumb"] = Gender;
                            newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&ItemTag=" + ItemTagID + "&Gender=" + GenderID + "';";
                            dt.Rows.Add(newRow);

                            // Under a tag, the subcategory is shown only when a gender is present
                            // too.
                            if (SubCategoryID != "")
                            {
                                newRow = dt.NewRow();
                                newRow["Breadcrumb"] = SubCategory;
                                newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&ItemTag=" + ItemTagID + "&Gender=" + GenderID + "&SubCategory=" + SubCategoryID + "';";
                                dt.Rows.Add(newRow);
                            }
                        }
                    }
                    else
                    {
                        if (GenderID != "")
                        {
                            newRow = dt.NewRow();
                            newRow["Breadcrumb"] = Gender;
                            newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&Gender=" + GenderID + "';";
                            dt.Rows.Add(newRow);

                            if (SubCategoryID != "")
                            {
                                newRow = dt.NewRow();
                                newRow["Breadcrumb"] = SubCategory;
                                newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&Gender=" + GenderID + "&SubCategory=" + SubCategoryID + "';";
                                dt.Rows.Add(newRow);
                            }
                        }
                        else if (SubCategoryID != "")
                        {
                            // A subcategory without a gender still carries an empty Gender=
                            // parameter in its link.
                            newRow = dt.NewRow();
                            newRow["Breadcrumb"] = SubCategory;
                            newRow["OnClick"] = "window.location.href='Products.aspx?Category=" + CategoryID + "&Gender=" + GenderID + "&SubCategory=" + SubCategoryID + "';";
                            dt.Rows.Add(newRow);
                        }
                    }
                }
            }    

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        #endregion

        #region Paging

        /// <summary>
        /// Updates the title with the total count, shows the page count, and refreshes the paging
        /// update panel.
        /// </summary>
        protected void SetTotalPages(int totalCount)
        {
                SetTitle(totalCount);
                // Example: 45 rows give 45 / 20.0 = 2.25, whose ceiling is 3; 40 rows give exactly
                // 2; 0 rows give 0, which Math.Max raises to 1.
                lbl_page_number_max.Text = Math.Max(1, Math.Ceiling(Math.Round((totalCount / 20.0), 2))).ToString();
                up_Paging.Update();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Empties every saved filter, then redirects to the same URL so the next GET rebuilds the
        /// controls and loads the list without user filters.
        /// </summary>
        public void btn_ClearFilters_Click(object sender, EventArgs e)
        {
            ClearFilter();
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// After a quick add, reloads the cart in the master page and opens it on the client, then
        /// reloads the list with user filters. If the master page is of another type, only the list
        /// reload runs.
        /// </summary>
        protected void productlist_QuickAddClick(object sender, EventArgs e)
        {
            GeneralStoreMaster master = Master as GeneralStoreMaster;
            if(master != null)
            { 
                master.LoadUsersCart();
                string openCart = "function f(){OpenCart(); return true; Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenCart", openCart, true);
            }
            LoadProducts(true);
        }

        /// <summary>
        /// Adds a color class to each color checkbox based on its lowercased text; gray and grey
        /// share one class, and names not listed get no extra class.
        /// </summary>
        protected void rpt_Colors_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            CheckBox cb = (CheckBox)e.Item.FindControl("cb_Color");
            switch (cb.Text.ToLower())
            {
                case "black":
                    cb.CssClass += " filter_checkbox_color_black";
                    break;
                case "blue":
                    cb.CssClass += " filter_checkbox_color_blue";
                    break;
                case "brown":
                    cb.CssClass += " filter_checkbox_color_brown";
                    break;
                case "clear":
                    cb.CssClass += " filter_checkbox_color_clear";
                    break;
                case "gray":
                case "grey":
                    cb.CssClass += " filter_checkbox_color_gray";
                    break;
                case "green":
                    cb.CssClass += " filter_checkbox_color_green";
                    break;
                case "metallic":
                    cb.CssClass += " filter_checkbox_color_metallic";
                    break;
                case "orange":
                    cb.CssClass += " filter_checkbox_color_orange";
                    break;
                case "pattern":
                    cb.CssClass += " filter_checkbox_color_pattern";
                    break;
                case "pink":
                    cb.CssClass += " filter_checkbox_color_pink";
                    break;
                case "purple":
                    cb.CssClass += " filter_checkbox_color_purple";
                    break;
                case "red":
                    cb.CssClass += " filter_checkbox_color_red";
                    break;
                case "white":
                    cb.CssClass += " filter_checkbox_color_white";
                    break;
                case "yellow":
                    cb.CssClass += " filter_checkbox_color_yellow";
                    break;
            }
        }

        #endregion

        #endregion
    }
}
