/*
 * Fills the early-education and career-pathway pickers on the course edit page, keeps their check
 * marks in step with the saved course rows, and saves per-course implementation statuses. Most
 * lists follow the same order: a load method reads a lookup table filtered by the session school
 * year and binds it to a combo box, and the combo's OnDataBound handler calls a LoadCourse method
 * that checks the items already saved for this course, building and year. For approaches and
 * initiatives, an ItemChecked handler then rebuilds a grid pairing each checked item with its
 * saved status, and the grid's edit handlers read and write those statuses. All queries share
 * pCourseNumber, the building from Lic_Specs.CurrentBuildingSpecs() and the session value
 * "schoolSpecsYear".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

public partial class edit_course_data : System.Web.UI.Page
{

    #region EARLY EDUCATION INSTRUCTIONAL APPROACH

    // NOTE: Full InstructionalApproach LOAD and SHOW functions are taking in updated logic to align with the Implementation Status List
    protected void LoadEarlyEducationInstructionalApproachList()
    {
        // Lookup table of approach codes and names; its rows carry optional spring-year start and
        // end bounds, which the filter below uses.
        string tablename = "static_earlyeducationinstructionalapproach_mn";
        //In Fall of 23-24, this query should not run until after the DB is setup for the upcoming year.
        int usableYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1; ;

        // The session year is matched against YearAsOfFall columns elsewhere in this class, but
        // this table is bounded by spring years, so one is added above. With session 2024,
        // usableYear is 2025: a row starting in spring 2023 with no end is kept, one ending in
        // spring 2024 is dropped, and a NULL bound leaves that side open. Rows come back sorted by
        // name.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ApproachCode, ApproachName " +
                                                                 " FROM " + tablename + " " +
                                                                 " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + usableYear.ToString() + ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + usableYear.ToString() + ")" +
                                                                    "" +
                                                                  " ORDER BY ApproachName ASC;");

        // The name is the shown text and ApproachCode is the value kept on each item; the
        // saved-course lookup and the implementation query both match on that value.
        rcb_early_education_instructional_approach.DataTextField = "ApproachName";
        rcb_early_education_instructional_approach.DataValueField = "ApproachCode";
        rcb_early_education_instructional_approach.DataSource = dt;
        // Binding replaces the combo's items; the saved check marks are applied by
        // LoadCourseEarlyEducationInstructionalApproach, called from the OnDataBound handler,
        // which needs the new items to exist first.
        rcb_early_education_instructional_approach.DataBind();

        // Forces the update panel around these controls to re-render, so the rebound list reaches
        // the browser on a partial postback.
        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Every check or uncheck rebuilds the whole implementation grid from the combo's current
    /// CheckedItems, rather than adding or removing a single row.
    /// </summary>
    protected void rcb_early_education_instructional_approach_ItemChecked(object sender, EventArgs e)
    {
        // Prepare the CheckedItems to add to the gridview list of items for Implementation Status:
        ShowCheckedItemsInInstructionalApproachImplementationList();
    }

    protected void rcb_early_education_instructional_approach_OnDataBound(object sender, EventArgs e)
    {
        // This will check the course's saved instructional approaches:
        LoadCourseEarlyEducationInstructionalApproach();
    }

    /// <summary>
    /// Marks each approach as checked exactly when the course has a saved row for it in the session
    /// fall year and building; every other item is unchecked, so earlier checks do not linger.
    /// Saved codes that no longer appear in the list have no effect.
    /// </summary>
    protected void LoadCourseEarlyEducationInstructionalApproach()
    {
        string tablename = "CourseEarlyEducationInstructionalApproach_MN";

        string course_num = pCourseNumber;
        // Building number and year are converted to short before going into SQL text; a missing
        // session year converts to 0, and a value outside the short range throws
        // OverflowException.
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // One query fetches every saved approach for the course; each item is then matched in
        // memory instead of running one query per item.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , InstructionalApproachCode , ImplementationCode " +
                                                                        " FROM " + tablename + " " +
                                                                        " WHERE YearAsOfFall = " + sy_year.ToString() + " AND CourseNum = " + QuoteSqlValue(course_num) + " AND BuildingNumber = " + building_num.ToString() + ";");

        foreach (RadComboBoxItem item in rcb_early_education_instructional_approach.Items)
        {
            // Search Course Player Course Setup file for current early education instructional approach's implementation
            string item_value = item.Value;

            // Matching is exact string equality on the code; only whether any row matched counts,
            // so duplicate saved rows for one code still just check the item.
            DataRow[] matD = dt.Select("InstructionalApproachCode='" + item_value + "'");

            if (matD.Length > 0)
            {
                // Check the existing item:
                item.Checked = true;
            }
            else
            {
                // Uncheck the existing item:
                item.Checked = false;
            }

        }

        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Adds a grid row only for checked approaches that already have a saved row, so a newly
    /// checked approach with nothing saved is left out of the grid. Each checked item runs its own
    /// query, so n checked items cost n round trips.
    /// </summary>
    protected void ShowCheckedItemsInInstructionalApproachImplementationList()
    {
        // This populates the Instructional Approach implementation gridview with the checked approaches:
        IList<RadComboBoxItem> check_items = rcb_early_education_instructional_approach.CheckedItems;


        // A new four-column string table is built on every call and becomes the grid's data
        // source, so no rows carry over from an earlier call.
        DataTable dt_checked_items = new DataTable();
        DataRow dr_checked_item = null;

        DataColumn dtc_InstructionalApproachName = new DataColumn();
        dtc_InstructionalApproachName.DataType = System.Type.GetType("System.String");
        dtc_InstructionalApproachName.ColumnName = "InstructionalApproachName";
        dt_checked_items.Columns.Add(dtc_InstructionalApproachName);

        DataColumn dtc_InstructionalApproachCode = new DataColumn();
        dtc_InstructionalApproachCode.DataType = System.Type.GetType("System.String");
        dtc_InstructionalApproachCode.ColumnName = "InstructionalApproachCode";
        dt_checked_items.Columns.Add(dtc_InstructionalApproachCode);

        DataColumn dtc_InstructionalApproachImplementation = new DataColumn();
        dtc_InstructionalApproachImplementation.DataType = System.Type.GetType("System.String");
        dtc_InstructionalApproachImplementation.ColumnName = "InstructionalApproachImplementation";
        dt_checked_items.Columns.Add(dtc_InstructionalApproachImplementation);

        DataColumn dtc_InstructionalApproachImplementationName = new DataColumn();
        dtc_InstructionalApproachImplementationName.DataType = System.Type.GetType("System.String");
        dtc_InstructionalApproachImplementationName.ColumnName = "InstructionalApproachImplementationName";
        dt_checked_items.Columns.Add(dtc_InstructionalApproachImplementationName);
        
        foreach (RadComboBoxItem rcbi in check_items)
        {
            // Search Course Player Course Setup file for current early education instructional approach's implementation
            string instructional_approach_code = rcbi.Value.ToString();

            // Returns this course's saved row for the code in the session year and building;
            // because of the LEFT JOIN, a row whose implementation code has no status entry still
            // comes back.
            DataTable dt_i = GetInstructionalApproachImplementation(instructional_approach_code);

            if (dt_i.Rows.Count > 0)
            {
                dr_checked_item = dt_checked_items.NewRow();

                dr_checked_item["InstructionalApproachName"] = rcbi.Text;
                dr_checked_item["InstructionalApproachCode"] = instructional_approach_code;

                // Only the first returned row is used; any further rows for the same code are
                // ignored. A NULL column from the LEFT JOIN becomes an empty string through
                // DBNull.ToString().
                string inst_impl_code = dt_i.Rows[0]["ImplementationCode"].ToString();
                dr_checked_item["InstructionalApproachImplementation"] = inst_impl_code;

                string inst_impl_name = dt_i.Rows[0]["StatusName"].ToString();
                dr_checked_item["InstructionalApproachImplementationName"] = inst_impl_name;

                dt_checked_items.Rows.Add(dr_checked_item);
            }

        }

        // Binding the freshly built table replaces whatever rows the grid showed before.
        gv_instructional_approach_implementations.DataSource = dt_checked_items;
        gv_instructional_approach_implementations.DataBind();

        update_panel_state_specific_course_mccc.Update();
    }
    #endregion EARLY EDUCATION INSTRUCTIONAL APPROACH

    #region EARLY EDUCATION SITE BASED INITIATIVES
    /// <summary>
    /// Same pattern as the instructional approach list: a spring-year window from the session year
    /// plus one, names shown, and InitiativeCode kept as each item's value.
    /// </summary>
    protected void LoadEarlyEducationSiteBasedInitiativesList()
    {
        string tablename = "static_earlyeducationsitebasedinitiatives_mn";

        //In Fall of 23-24, this query should not run until after the DB is setup for the upcoming year.
        int usableYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1; ;

        // The short name is aliased to InitiativeName, the field bound below, while the sort uses
        // the real column. With session 2024, usableYear is 2025, and only rows whose spring range
        // includes 2025 are kept.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT InitiativeCode, InitiativeShortName AS InitiativeName " +
                                                                 " FROM " + tablename + " " +
                                                                 " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + usableYear.ToString() + ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + usableYear.ToString() + ")" +
                                                                    "" +
                                                                  " ORDER BY InitiativeShortName ASC;");

        rcb_early_education_site_based_initiatives.DataTextField = "InitiativeName";
        rcb_early_education_site_based_initiatives.DataValueField = "InitiativeCode";
        rcb_early_education_site_based_initiatives.DataSource = dt;
        rcb_early_education_site_based_initiatives.DataBind();

        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Rebuilds the site-based initiatives grid from all currently checked items on every check
    /// change.
    /// </summary>
    protected void rcb_early_education_site_based_initiatives_ItemChecked(object sender, EventArgs e)
    {
        ShowCheckedItemsInSiteBasedInitiativesImplementationList();
    }

    protected void rcb_early_education_site_based_initiatives_OnDataBound(object sender, EventArgs e)
    {
        LoadCourseEarlyEducationSiteBasedInitiatives();
    }

    /// <summary>
    /// Checks each initiative saved for this course in the session year and building and unchecks
    /// all others; saved codes missing from the list have no effect.
    /// </summary>
    protected void LoadCourseEarlyEducationSiteBasedInitiatives()
    {
        string tablename = "CourseEarlyEducationSiteBasedInitiatives_MN";

        string course_num = pCourseNumber;
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // All saved initiative codes are read in one query, then matched in memory against each
        // combo item's value.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , SiteBasedInitiativesCode , ImplementationCode " +
                                                                        " FROM " + tablename + " " +
                                                                        " WHERE YearAsOfFall = " + sy_year.ToString() + " AND CourseNum = " + QuoteSqlValue(course_num) + " AND BuildingNumber = " + building_num.ToString() + ";");

        foreach (RadComboBoxItem item in rcb_early_education_site_based_initiatives.Items)
        {
            // Search Course Player Course Setup file for current early education Site Based Initiatives's implementation
            string item_value = item.Value;

            // An item is checked when at least one saved row carries the same code string.
            DataRow[] matD = dt.Select("SiteBasedInitiativesCode='" + item_value + "'");

            if (matD.Length > 0)
            {
                // Check the existing item:
                item.Checked = true;
            }
            else
            {
                // Uncheck the existing item:
                item.Checked = false;
            }

        }

        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Mirrors the instructional approach grid builder: one row per checked initiative that already
    /// has a saved status, using only the first matching row.
    /// </summary>
    protected void ShowCheckedItemsInSiteBasedInitiativesImplementationList()
    {
        // This populates the Site Based Initiatives implementation gridview with the checked initiatives:
        IList<RadComboBoxItem> check_items = rcb_early_education_site_based_initiatives.CheckedItems;


        // A new table is created on every call, so the grid shows exactly the current set of
        // checked initiatives that have a saved row.
        DataTable dt_checked_items = new DataTable();
        DataRow dr_checked_item = null;

        DataColumn dtc_SiteBasedInitiativesName = new DataColumn();
        dtc_SiteBasedInitiativesName.DataType = System.Type.GetType("System.String");
        dtc_SiteBasedInitiativesName.ColumnName = "SiteBasedInitiativesName";
        dt_checked_items.Columns.Add(dtc_SiteBasedInitiativesName);

        DataColumn dtc_SiteBasedInitiativesCode = new DataColumn();
        dtc_SiteBasedInitiativesCode.DataType = System.Type.GetType("System.String");
        dtc_SiteBasedInitiativesCode.ColumnName = "SiteBasedInitiativesCode";
        dt_checked_items.Columns.Add(dtc_SiteBasedInitiativesCode);

        DataColumn dtc_SiteBasedInitiativesImplementation = new DataColumn();
        dtc_SiteBasedInitiativesImplementation.DataType = System.Type.GetType("System.String");
        dtc_SiteBasedInitiativesImplementation.ColumnName = "SiteBasedInitiativesImplementation";
        dt_checked_items.Columns.Add(dtc_SiteBasedInitiativesImplementation);

        DataColumn dtc_SiteBasedInitiativesImplementationName = new DataColumn();
        dtc_SiteBasedInitiativesImplementationName.DataType = System.Type.GetType("System.String");
        dtc_SiteBasedInitiativesImplementationName.ColumnName = "SiteBasedInitiativesImplementationName";
        dt_checked_items.Columns.Add(dtc_SiteBasedInitiativesImplementationName);
        
        foreach (RadComboBoxItem rcbi in check_items)
        {
            // Search Course Player Course Setup file for current early education Site Based Initiatives's implementation
            string site_based_initiative_code = rcbi.Value.ToString();

            // One query per checked initiative; when the course has no saved row for that code,
            // the result is empty and no grid row is added.
            DataTable dt_i = GetSiteBasedInitiativesImplementation(site_based_initiative_code);

            if (dt_i.Rows.Count > 0)
            {
                dr_checked_item = dt_checked_items.NewRow();

                dr_checked_item["SiteBasedInitiativesName"] = rcbi.Text;
                dr_checked_item["SiteBasedInitiativesCode"] = site_based_initiative_code;

                string inst_impl_code = dt_i.Rows[0]["ImplementationCode"].ToString();
                dr_checked_item["SiteBasedInitiativesImplementation"] = inst_impl_code;

                // A status code with no match in the status lookup gives NULL here, which becomes
                // an empty name in the grid.
                string inst_impl_name = dt_i.Rows[0]["StatusName"].ToString();
                dr_checked_item["SiteBasedInitiativesImplementationName"] = inst_impl_name;

                dt_checked_items.Rows.Add(dr_checked_item);
            }

        }

        gv_site_based_initiatives_implementations.DataSource = dt_checked_items;
        gv_site_based_initiatives_implementations.DataBind();

        update_panel_state_specific_course_mccc.Update();
    }

    #endregion EARLY EDUCATION SITE BASED INITIATIVES

    #region EARLY EDUCATION LOCATION CODE

    /// <summary>
    /// Fills the location dropdown from the whole lookup table, with no year filter, sorted by
    /// name; nothing in this method selects a saved location.
    /// </summary>
    protected void LoadEarlyEducationLocationCodes()
    {
        string tablename = "static_earlyeducationlocation_mn";

        DataTable dt_locations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LocationCode, LocationName " +
                                                                 " FROM " + tablename + " " +
                                                                  " ORDER BY LocationName ASC;");

        // LocationName is the shown text and LocationCode is each item's value.
        ddl_ee_location_code.DataTextField = "LocationName";
        ddl_ee_location_code.DataValueField = "LocationCode";
        ddl_ee_location_code.DataSource = dt_locations;
        ddl_ee_location_code.DataBind();

        update_panel_state_specific_course_mccc.Update();
    }


    #endregion EARLY EDUCATION LOCATION CODE

    #region EARLY EDUCATION PROGRAM TYPE

    /// <summary>
    /// Binds the program types valid for the session fall year, then disables two fixed codes.
    /// </summary>
    protected void LoadEarlyEducationProgramTypes()
    {
        string tablename = "static_earlyeducationprogramtype_mn";
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        

        // Unlike the spring-bounded lists, these bounds are fall years and the session year is
        // used as it is. With session 2024, a row starting in fall 2024 with a NULL end is kept,
        // and one ending in fall 2023 is dropped.
        string where_clause = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + sy_year.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + sy_year.ToString() + ")";
        DataTable dt_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode, ProgramName " +
                                                                 " FROM " + tablename + " "  + where_clause +
                                                                 " ORDER BY ProgramName ASC;");

        rcb_early_education_programs.DataTextField = "ProgramName";
        rcb_early_education_programs.DataValueField = "ProgramCode";
        rcb_early_education_programs.DataSource = dt_programs;
        rcb_early_education_programs.DataBind();

        // Count is read after DataBind, so the loop covers exactly the newly bound items.
        int n = rcb_early_education_programs.Items.Count;
        for(int i = 0; i < n; i++)
        {
            // Items whose value is exactly "HS" or "EHS" stay listed but are disabled, so the user
            // cannot toggle them here; Enabled does not change Checked, so any check set from
            // saved data stays.
            if (rcb_early_education_programs.Items[i].Value == "HS" || rcb_early_education_programs.Items[i].Value == "EHS")
            {
                rcb_early_education_programs.Items[i].Enabled = false;
            }
            
        }

        update_panel_state_specific_course_mccc.Update();
    }



    #endregion EARLY EDUCATION PROGRAM TYPE

    #region EARLY EDUCATION STANDARDS

    /// <summary>
    /// Binds the standards valid for the session fall year, showing age levels and name together in
    /// one text.
    /// </summary>
    protected void LoadEarlyEducationStandardCodes()
    {
        string tablename = "static_earlyeducationstandards_mn";
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        string where_clause = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + sy_year.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + sy_year.ToString() + ")";


            // CONCAT joins AgeLevels and StandardName with a space, and the same expression drives
            // the sort, so entries group by age level text first. In MySQL, a NULL in either
            // column makes the whole text NULL.
            DataTable dt_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StandardCode, CONCAT(AgeLevels, ' ', StandardName) AS StandardName " +
                                                                 " FROM " + tablename + " " + where_clause +
                                                                 " ORDER BY CONCAT(AgeLevels, ' ', StandardName) ASC;");

            // StandardCode is the item value that LoadCourseEarlyEducationStandards compares
            // against the course's saved rows.
            rcb_early_education_standards.DataTextField = "StandardName";
            rcb_early_education_standards.DataValueField = "StandardCode";
            rcb_early_education_standards.DataSource = dt_standards;
            rcb_early_education_standards.DataBind();

            update_panel_state_specific_course_mccc.Update();
    }



        protected void rcb_early_education_programs_ItemChecked(object sender, EventArgs e)
    {
        // Nothing needs to be done at this moment.
    }

    protected void rcb_early_education_programs_OnDataBound(object sender, EventArgs e)
    {
        // This will check the course's saved programs:
        LoadCourseEarlyEducationPrograms();
    }

    /// <summary>
    /// Checks exactly the programs saved for this course, year and building and unchecks the rest;
    /// a saved disabled item is still checked.
    /// </summary>
    protected void LoadCourseEarlyEducationPrograms()
    {
        string tablename = "CourseEarlyEducationPrograms_MN";

        string course_num = pCourseNumber;
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , ProgramCode " +
                                                                        " FROM " + tablename + " " +
                                                                        " WHERE YearAsOfFall = " + sy_year.ToString() + " AND CourseNum = " + QuoteSqlValue(course_num) + " AND BuildingNumber = " + building_num.ToString() + ";");

        foreach (RadComboBoxItem item in rcb_early_education_programs.Items)
        {
            // Search Course Setup file for current early education program
            string item_value = item.Value;

            // Matching is string equality between ProgramCode and the item value.
            DataRow[] matD = dt.Select("ProgramCode='" + item_value + "'");

            if (matD.Length > 0)
            {
                // Check the existing item:
                item.Checked = true;
            }
            else
            {
                // Uncheck the existing item:
                item.Checked = false;
            }

        }

        update_panel_state_specific_course_mccc.Update();

    }

    protected void rcb_early_education_standards_ItemChecked(object sender, EventArgs e)
    {
        //Nothing needs to be done at this moment
    }

    protected void rcb_early_education_standards_OnDataBound(object sender, EventArgs e)
    {
        //This will check the course's saved standards:
        LoadCourseEarlyEducationStandards();
    }

    /// <summary>
    /// Same check sync as for programs, against the course's saved StandardCode rows for the
    /// session year and building.
    /// </summary>
    protected void LoadCourseEarlyEducationStandards()
    {
        string tablename = "CourseEarlyEducationStandards_MN";

        string course_num = pCourseNumber;
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , StandardCode " +
                                                                        " FROM " + tablename + " " +
                                                                        " WHERE YearAsOfFall = " + sy_year.ToString() + " AND CourseNum = " + QuoteSqlValue(course_num) + " AND BuildingNumber = " + building_num.ToString() + ";");

        foreach (RadComboBoxItem item in rcb_early_education_standards.Items)
        {
            // Search Course Setup file for current early education standard
            string item_value = item.Value;

            // At least one matching saved row checks the item; none unchecks it.
            DataRow[] matD = dt.Select("StandardCode='" + item_value + "'");

            if (matD.Length > 0)
            {
                // Check the existing item:
                item.Checked = true;
            }
            else
            {
                // Uncheck the existing item:
                item.Checked = false;
            }

        }

        update_panel_state_specific_course_mccc.Update();

    }


        #endregion EARLY EDUCATION STANDARDS

    #region CAREER PATHWAYS
    /// <summary>
    /// Builds the career pathway choices. From session year 2025 on, it lists that year's pathways
    /// straight from the lookup table. Before 2025, it lists only the pathways that the crosswalk
    /// links to new_state_course_code in the given fall year.
    /// </summary>
    protected void LoadCareerPathwaysList(short SchoolYearAsOfFall, string new_state_course_code, bool is_cte_course)
    {
        string tablename = "static_programs_cte_careerPathway_ralvobex_wi";
        string crosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The branch is chosen by the session year, not by SchoolYearAsOfFall; the parameter is
        // used only in the pre-2025 query, and the 2025 branch filters on the session year.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (schoolYear >= 2025)
        {
            string where_inactive_cond = "";
            if (! is_cte_course)
            {
                // Example: with session 2025 and is_cte_course false, this condition is added, so
                // only fall 2025 rows with CareerPathwayTypeId 0 are listed; with true, all of
                // that year's pathways appear.
                where_inactive_cond = " AND CareerPathwayTypeId = 0 ";
            }
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT CareerPathwayTypeId, 
                                                                        CareerPathwayDescription 
                                                                        FROM "+tablename+
                                                                        " WHERE YearAsOfFall = " + schoolYear.ToString() + where_inactive_cond+
                                                                        " ORDER BY CareerPathwayDescription;");

            rcb_career_pathway.DataTextField = "CareerPathwayDescription";
            rcb_career_pathway.DataValueField = "CareerPathwayTypeId";
            rcb_career_pathway.DataSource = dt;
        }
        else
        {
            // A crosswalk row can name up to three pathways, in CteCareerPathwayType1, 2 and 3.
            // Each SELECT joins one slot to the pathway table for the same year, and UNION merges
            // the three, dropping duplicates when a pathway fills two slots. The course-table join
            // only needs a course row with this number to exist; it adds no link to the crosswalk.
            // The final ORDER BY sorts the merged result.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT path1.CareerPathwayTypeId, " +
                                                                        "path1.CareerPathwayDescription " +
                                                                        "FROM " + crosswalk + " ccw1 " +
                                                                        "JOIN " + tablename + " path1 " +
                                                                            "ON ccw1.CteCareerPathwayType1 = path1.CareerPathwayTypeId " +
                                                                         " AND path1.YearAsOfFall = ccw1.YearAsOfFall " +
                                                                         " JOIN " + course_table + " c1 " +
                                                                         "  ON c1.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                        "WHERE ccw1.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                         " AND ccw1.Code = " + QuoteSqlValue(new_state_course_code) + " " +
                                                                        "UNION " +
                                                                        "SELECT path2.CareerPathwayTypeId, " +
                                                                        "path2.CareerPathwayDescription " +
                                                                        "FROM " + crosswalk + " ccw2 " +
                                                                        "JOIN " + tablename + " path2 " +
                                                                            "ON ccw2.CteCareerPathwayType2 = path2.CareerPathwayTypeId " +
                                                                         " AND path2.YearAsOfFall = ccw2.YearAsOfFall " +
                                                                         " JOIN " + course_table + " c2 " +
                                                                         "  ON c2.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                        "WHERE ccw2.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                         " AND ccw2.Code =  " + QuoteSqlValue(new_state_course_code) + " " +
                                                                        "UNION " +
                                                                        "SELECT path3.CareerPathwayTypeId, " +
                                                                        "path3.CareerPathwayDescription " +
                                                                        "FROM " + crosswalk + " ccw3 " +
                                                                        "JOIN " + tablename + " path3 " +
                                                                            "ON ccw3.CteCareerPathwayType3 = path3.CareerPathwayTypeId " +
                                                                         " AND path3.YearAsOfFall = ccw3.YearAsOfFall " +
                                                                         " JOIN " + course_table + " c3 " +
                                                                         "  ON c3.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                        "WHERE ccw3.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                         " AND ccw3.Code = " + QuoteSqlValue(new_state_course_code) + "" +
                                                                        " ORDER BY CareerPathwayDescription ASC; ");

                rcb_career_pathway.DataTextField = "CareerPathwayDescription";
                rcb_career_pathway.DataValueField = "CareerPathwayTypeId";
                rcb_career_pathway.DataSource = dt;
        }
        // A single DataBind follows either branch; both set the same text and value fields, so
        // LoadCareerPathways compares against CareerPathwayTypeId in either case.
        rcb_career_pathway.DataBind();

        // Career pathway lists refresh update_panel_state_specific_course, not the early-education
        // panel used by the other sections.
        update_panel_state_specific_course.Update();

    }





    /// <summary>
    /// This overload takes the crosswalk code from the course's stored RalvoBexCourseCode. A course
    /// without that code matches no crosswalk row before 2025.
    /// </summary>
    protected void LoadCareerPathwaysList(short SchoolYearAsOfFall, bool is_cte_course)
    {
        string tablename = "static_programs_cte_careerPathway_ralvobex_wi";
        string crosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // As in the other overload, the session year picks the branch, and the 2025 branch ignores
        // SchoolYearAsOfFall.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (schoolYear >= 2025)
        {
            string where_inactive_cond = "";
            if (!is_cte_course)
            {
                // For a course that is not CTE, only the pathway with id 0 for the session year is
                // offered.
                where_inactive_cond = " AND CareerPathwayTypeId = 0 ";
            }
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT CareerPathwayTypeId, 
                                                                        CareerPathwayDescription 
                                                                        FROM " + tablename +
                                                                        " WHERE YearAsOfFall = " + schoolYear.ToString() + where_inactive_cond +
                                                                        " ORDER BY CareerPathwayDescription;");

            rcb_career_pathway.DataTextField = "CareerPathwayDescription";
            rcb_career_pathway.DataValueField = "CareerPathwayTypeId";
            rcb_career_pathway.DataSource = dt;
        }
        else
        {
            // Same three-slot UNION as the other overload, but each part compares the crosswalk
            // Code with the joined course row's RalvoBexCourseCode, so here the course join does
            // tie the course to its crosswalk row.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT path1.CareerPathwayTypeId, " +
                                                                            "path1.CareerPathwayDescription " +
                                                                            "FROM " + crosswalk + " ccw1 " +
                                                                            "JOIN " + tablename + " path1 " +
                                                                                "ON ccw1.CteCareerPathwayType1 = path1.CareerPathwayTypeId " +
                                                                             " AND path1.YearAsOfFall = ccw1.YearAsOfFall " +
                                                                             " JOIN " + course_table + " c1 " +
                                                                             "  ON c1.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                            "WHERE ccw1.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                             " AND ccw1.Code = c1.RalvoBexCourseCode " +
                                                                            "UNION " +
                                                                            "SELECT path2.CareerPathwayTypeId, " +
                                                                            "path2.CareerPathwayDescription " +
                                                                            "FROM " + crosswalk + " ccw2 " +
                                                                            "JOIN " + tablename + " path2 " +
                                                                                "ON ccw2.CteCareerPathwayType2 = path2.CareerPathwayTypeId " +
                                                                             " AND path2.YearAsOfFall = ccw2.YearAsOfFall " +
                                                                             " JOIN " + course_table + " c2 " +
                                                                             "  ON c2.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                            "WHERE ccw2.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                             " AND ccw2.Code = c2.RalvoBexCourseCode " +
                                                                            "UNION " +
                                                                            "SELECT path3.CareerPathwayTypeId, " +
                                                                            "path3.CareerPathwayDescription " +
                                                                            "FROM " + crosswalk + " ccw3 " +
                                                                            "JOIN " + tablename + " path3 " +
                                                                                "ON ccw3.CteCareerPathwayType3 = path3.CareerPathwayTypeId " +
                                                                             " AND path3.YearAsOfFall = ccw3.YearAsOfFall " +
                                                                             " JOIN " + course_table + " c3 " +
                                                                             "  ON c3.CourseNum = " + QuoteSqlValue(pCourseNumber) + " " +
                                                                            "WHERE ccw3.YearAsOfFall = " + SchoolYearAsOfFall.ToString() +
                                                                             " AND ccw3.Code = c3.RalvoBexCourseCode " +
                                                                            " ORDER BY CareerPathwayDescription ASC; ");

            rcb_career_pathway.DataTextField = "CareerPathwayDescription";
            rcb_career_pathway.DataValueField = "CareerPathwayTypeId";
            rcb_career_pathway.DataSource = dt;
        }
        
        // Binds whichever table the chosen branch produced.
        rcb_career_pathway.DataBind();

        update_panel_state_specific_course.Update();

    }


    protected void rcb_career_pathway_ItemChecked(object sender, EventArgs e)
    {
        //Nothing needs to be done here.
    }

    protected void rcb_career_pathway_OnDataBound(object sender, EventArgs e)
    {
        // This will check the course's saved career pathways:
        LoadCareerPathways();
    }

    /// <summary>
    /// Checks the pathways saved for the course in the session year and building. Saved
    /// CareerPathwayCode values are compared with item values, which are CareerPathwayTypeId from
    /// either list query; a saved pathway missing from the current list is not shown as checked.
    /// </summary>
    protected void LoadCareerPathways()
    {
        string tablename = "CourseCareerPathways_WI";

        string course_num = pCourseNumber;
        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , CareerPathwayCode " +
                                                                        " FROM " + tablename + " " +
                                                                        " WHERE YearAsOfFall = " + sy_year.ToString() + " AND CourseNum = " + QuoteSqlValue(course_num) + " AND BuildingNumber = " + building_num.ToString() + ";");

        foreach (RadComboBoxItem item in rcb_career_pathway.Items)
        {
            // Search Course Player Course Setup file for current career pathway
            string item_value = item.Value; 

            // An item is checked when any saved row has the same pathway code string.
            DataRow[] matD = dt.Select("CareerPathwayCode='" + item_value + "'");

            if (matD.Length > 0)
            {
                // Check the existing item:
                item.Checked = true;
            }
            else
            {
                // Uncheck the existing item:
                item.Checked = false;
            }

        }

        update_panel_state_specific_course.Update();

    }

    #endregion CAREER PATHWAYS

    #region GET IMPLEMENTATION STATUS - GENERAL

    /// <summary>
    /// Returns this course's saved rows for one curriculum code in the session year and building,
    /// each with its status name. The LEFT JOIN keeps a saved row even when its ImplementationCode
    /// matches no StatusCode, leaving StatusName NULL; an empty table means nothing is saved for
    /// that code.
    /// </summary>
    protected DataTable GetCurriculumImplementation(string curriculum_code)
    {
        string tablename = "CourseEarlyEducationCurriculum_MN";
        string imp_table = "static_earlyeducationimplementationstatus_mn";

        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The code is escaped and quoted here, while the building number string goes into the SQL
        // as written, as a bare value.
        DataTable dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cc.CourseNum, cc.CurriculumCode, cc.ImplementationCode, i.StatusName " +
                                                                        " FROM " + tablename + " cc " +
                                                                        " LEFT JOIN " + imp_table + " i " +
                                                                        " ON i.StatusCode = cc.ImplementationCode " +
                                                                        " WHERE cc.CurriculumCode='" + MySqlHelper.EscapeString(curriculum_code) + "' AND cc.YearAsOfFall=" + sy_year.ToString() + " AND cc.BuildingNumber=" + building_num + " AND cc.CourseNum=" + QuoteSqlValue(pCourseNumber) + ";");

        return dtReturn;
    }

    /// <summary>
    /// Same lookup as GetCurriculumImplementation, for one assessment code in the assessment table.
    /// </summary>
    protected DataTable GetAssessmentImplementation(string assessment_code)
    {
        string tablename = "CourseEarlyEducationAssessment_MN";
        string imp_table = "static_earlyeducationimplementationstatus_mn";

        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        DataTable dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ca.CourseNum, ca.AssessmentCode, ca.ImplementationCode, i.StatusName " +
                                                                        " FROM " + tablename + " ca " +
                                                                        " LEFT JOIN " + imp_table + " i " +
                                                                        " ON i.StatusCode = ca.ImplementationCode " +
                                                                        " WHERE ca.AssessmentCode='" + MySqlHelper.EscapeString(assessment_code) + "' AND ca.YearAsOfFall=" + sy_year.ToString() + " AND ca.BuildingNumber=" + building_num + " AND ca.CourseNum=" + QuoteSqlValue(pCourseNumber) + ";");

        return dtReturn;
    }
    /// <summary>
    /// Same lookup for one instructional approach code;
    /// ShowCheckedItemsInInstructionalApproachImplementationList calls it once per checked item and
    /// reads only the first row.
    /// </summary>
    protected DataTable GetInstructionalApproachImplementation(string instructional_approach_code)
    {
        string tablename = "CourseEarlyEducationInstructionalApproach_MN";
        string imp_table = "static_earlyeducationimplementationstatus_mn";
       
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        DataTable dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ia.CourseNum, ia.InstructionalApproachCode, ia.ImplementationCode, i.StatusName " +
                                                                        " FROM " + tablename + " ia " +
                                                                        " LEFT JOIN " + imp_table + " i " +
                                                                        " ON i.StatusCode = ia.ImplementationCode " +
                                                                        " WHERE ia.InstructionalApproachCode='" + MySqlHelper.EscapeString(instructional_approach_code) + "' AND ia.YearAsOfFall=" + sy_year.ToString() + " AND ia.BuildingNumber=" + building_num + " AND ia.CourseNum=" + QuoteSqlValue(pCourseNumber) + ";");


        return dtReturn;
    }

    /// <summary>
    /// Same lookup for one site-based initiative code, used once per checked initiative when the
    /// initiatives grid is rebuilt.
    /// </summary>
    protected DataTable GetSiteBasedInitiativesImplementation(string site_based_initiative_code)
    {
        string tablename = "CourseEarlyEducationSiteBasedInitiatives_MN";
        string imp_table = "static_earlyeducationimplementationstatus_mn";

        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        DataTable dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sbi.CourseNum, sbi.SiteBasedInitiativesCode, sbi.ImplementationCode, i.StatusName " +
                                                                        " FROM " + tablename + " sbi " +
                                                                        " LEFT JOIN " + imp_table + " i " +
                                                                        " ON i.StatusCode = sbi.ImplementationCode " +
                                                                        " WHERE sbi.SiteBasedInitiativesCode='" + MySqlHelper.EscapeString(site_based_initiative_code) + "' AND sbi.YearAsOfFall=" + sy_year.ToString() + " AND sbi.BuildingNumber=" + building_num + " AND sbi.CourseNum=" + QuoteSqlValue(pCourseNumber) + ";");


        return dtReturn;
    }

    /// <summary>
    /// Returns the status choices for the grid's edit dropdown, using the same spring-year window
    /// as the approach and initiative lists; with session 2024 it keeps statuses whose spring range
    /// covers 2025. It binds nothing itself.
    /// </summary>
    protected DataTable LoadImplementationStatus()
    {

        // Update the ddl_impelmentation with available options based on SchoolYear:
        string tablename = "static_earlyeducationimplementationstatus_mn";
        //In Fall of 23-24, this query should not run until after the DB is setup for the upcoming year.
        int usableYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1; ;

        // Run query to get state implementation codes based on school year:
        DataTable dtReturn = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode, StatusName " +
                                                                 " FROM " + tablename + " " +
                                                                 " WHERE (StartYearAsOfSpring IS NULL OR StartYearAsOfSpring <= " + usableYear.ToString() + ") AND (EndYearAsOfSpring IS NULL OR EndYearAsOfSpring >= " + usableYear.ToString() + ") " +
                                                                 " ORDER BY StatusName ASC;");
        return dtReturn;
    }

    #endregion GET IMPLEMENTATION STATUS - GENERAL

    #region APPROACHES - CURRICULUM

    /// <summary>
    /// Does no per-row work; rows render straight from the bound table.
    /// </summary>
    protected void gv_curriculum_implementations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    /// <summary>
    /// Puts one curriculum row into edit mode. EditIndex is set before the grid is rebuilt so that
    /// row renders with its edit controls; only after the rebuild can the dropdown be found in
    /// Rows[EditIndex].
    /// </summary>
    protected void gv_curriculum_implementations_RowEditing(object sender, GridViewEditEventArgs e)
    {

        GridView gvs = gv_curriculum_implementations;

        gvs.EditIndex = e.NewEditIndex;
        ShowCheckedItemsInCurriculumImplementationList();
        DataTable dt = LoadImplementationStatus();

        GridViewRow row = gvs.Rows[gvs.EditIndex];

        DropDownList ddl_implementation = (DropDownList)row.FindControl("ddl_implementation");
        // The current status code is read from a label in the same edited row, so the edit
        // template must hold both this label and ddl_implementation, or FindControl returns null.
        string imp_value = ((Label)row.FindControl("lbl_curriculum_implementation")).Text;

        ddl_implementation.DataSource = dt;
        ddl_implementation.DataTextField = "StatusName";
        ddl_implementation.DataValueField = "StatusCode";
        ddl_implementation.DataBind();

        // Preselects the saved status after binding; the label text has to be one of the bound
        // StatusCode values, because DropDownList rejects any other value with
        // ArgumentOutOfRangeException.
        ddl_implementation.SelectedValue = imp_value;



    }

    /// <summary>
    /// Leaves edit mode by resetting EditIndex to -1 and rebuilding the grid; the dropdown choice
    /// is dropped and the database is untouched.
    /// </summary>
    protected void gv_curriculum_implementations_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView gvs = gv_curriculum_implementations;
        gvs.EditIndex = -1;
        ShowCheckedItemsInCurriculumImplementationList();
    }

    /// <summary>
    /// Saves the chosen status for one curriculum row by deleting the stored rows for that course,
    /// year, building and curriculum code, then inserting one new row only when a status was
    /// chosen. Example: picking a status leaves exactly one row with that code; picking the empty
    /// option leaves none, so the curriculum has no saved status.
    /// </summary>
    protected void gv_curriculum_implementations_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

        ///  Requirements:
        ///  1. The Curriculum Code, School Year, and building number should remain the same:
        ///  2. When the gridview updates (saving), the ddl_select_impelmentation dropdown will be the updated Implementation Code. 
        ///  So, we should check if an implementation code (start_end_date ) for the curriculum_code/school and year exists 
        ///  in the database then remove it then add the new value, if a value exists.

        GridViewRow row = gv_curriculum_implementations.Rows[e.RowIndex];

        // Initialize school year and building number:
        short sy_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number; ;

        // Initialize textboxes:
        string curriculum_code = MySqlHelper.EscapeString(((Label)row.FindControl("lbl_curriculum_code")).Text);
        // SelectedValue is the chosen item's StatusCode; an empty string means no status was
        // picked.
        string implementation_value = ((DropDownList)row.FindControl("ddl_implementation")).SelectedValue;


        // The value becomes a ready SQL literal, either an escaped quoted code or the word NULL,
        // and that word then serves as the flag for whether to insert.
        if (implementation_value != "")
        {
            implementation_value = "'" + MySqlHelper.EscapeString(implementation_value) + "'";
        }
        else
        {
            implementation_value = "NULL";
        }

        

        // Remove existing implementation status for current curriculum code, school year, and building number ONLY (can have many):
        string tablename = "CourseEarlyEducationCurriculum_MN";

        // The delete runs first and removes every matching row, so after the insert at most one
        // row holds this key's status.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " " +
                                                            "WHERE CourseNum=" + QuoteSqlValue(pCourseNumber) + " AND YearAsOfFall=" + sy_year.ToString() + " AND BuildingNumber=" + building_num + " AND CurriculumCode='" + curriculum_code + "'" + ";");

        // Now, reinsert item if there is an implementation_value:
        if(implementation_value != "NULL")
        {
            // MySQL INSERT ... SET form, using the same course, year, building and escaped code as
            // the delete, so the new row takes the place of what was removed.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " " +
                                                              "SET ImplementationCode = " + implementation_value + " , CourseNum=" + QuoteSqlValue(pCourseNumber) + ", YearAsOfFall=" + sy_year.ToString() + ", BuildingNumber=" + building_num + ", CurriculumCode='" + curriculum_code + "'" + ";");

        }

        GridView gvs = gv_curriculum_implementations;

        // After saving, the row leaves edit mode and the grid is rebuilt from the checked items
        // and their newly saved status.
        gvs.EditIndex = -1;
        ShowCheckedItemsInCurriculumImplementationList();


        // Refreshes the early-education update panel so the rebuilt grid reaches the browser.
        update_panel_state_specific_course_mccc.Update();


    }


    #endregion APPROACHES - CURRICULUM

    #region ASSESSMENTS

    /// <summary>
    /// Does no per-row work for the assessment grid.
    /// </summary>
    protected void gv_assessment_implementations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    /// <summary>
    /// Wraps a value escaped by MySqlHelper.EscapeString in single quotes for direct use in SQL
    /// text; every course number and state course code in these queries passes through it.
    /// </summary>
    private static string QuoteSqlValue(string value)
    {
        return "'" + MySqlHelper.EscapeString(value) + "'";
    }

    #endregion ASSESSMENTS


}
