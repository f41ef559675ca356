/*
 * Serves the course page's state course code pickers for the WI, NE and MN variants, a STAR
 * assignment code picker, a WI program list, and the early-childhood curriculum and assessment
 * check lists. Each combo box's ItemsRequested handler runs a LoadCourseCodeList_* search capped
 * by "LIMIT 1000" and binds Code as the item value. Each IndexChanged handler copies the chosen
 * code into a hidden field, and the Get* helpers then read that hidden field to fill labels. Every
 * lookup is driven by the fall year in session key schoolSpecsYear; some tables are keyed by that
 * fall year and others by the spring year, which is fall plus one. Typed text and codes reach the
 * database as parameters through RunParameterizedQuery, while table names and years are
 * concatenated into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIXClassLibrary;
using GalmeNia;
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using static AjaxControlToolkit.AutoCompleteExtender;
using System.Web.UI.HtmlControls;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Runs sql on a new connection from DataAccess.ConnectionString() and returns the rows as a
    /// DataTable. When nothing matches, the result is an empty table, not null, which is why
    /// callers test Rows.Count.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            // AddRange with an empty params array adds nothing, so a call without parameters still
            // runs.
            cmd.Parameters.AddRange(parameters);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed; the using blocks dispose the command and the connection
                // even if Fill throws.
                da.Fill(dt);
            }
        }
        return dt;
    }

    /// <summary>
    /// Fills the WI detail labels for the chosen crosswalk code. One joined query returns the
    /// course flags, rigor, CWCS and SCED codes, up to three CTE career pathway descriptions and
    /// DAW_CourseName, all for the session's fall year. The handler then reloads the career pathway
    /// list and redraws update_panel_course. It does nothing when SelectedValue is empty.
    /// </summary>
    protected void rcb_stateCourseCode_WI_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Convert.ToInt16 turns a missing (null) session value into 0, so every query below would
        // then run for year 0.
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Spring year as text for the dawm date window; for example, fall 2021 gives "2022".
        string selectedSchoolYear_plus_one = (Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1)).ToString();

        if (rcb_stateCourseCode_WI.SelectedValue != "")
        {
            hdn_rcb_stateCourseCode_orig_value.Value = rcb_stateCourseCode_WI.SelectedValue;

            // Puts the code itself in the combo's text instead of the bound Description.
            rcb_stateCourseCode_WI.Text = rcb_stateCourseCode_WI.SelectedValue;
            String vStateCourseCode = rcb_stateCourseCode_WI.SelectedValue;
            string vSqlState_course_codes = "static_RalvobexToCwcsCourseCodeCrosswalk";
            string vSql_static_programs_cte_careerPathway = "static_programs_cte_careerPathway_ralvobex_wi";
            string vSql_static_wi_daw_mathcourses = "static_wi_daw_mathcourses";

            // The three path joins reuse one pathway table; each matches a different
            // CteCareerPathwayType column and the crosswalk row's own YearAsOfFall. The dawm join
            // keeps only rows whose spring-year window covers the selected year, and a NULL bound
            // counts as open. Because the joins are LEFT JOINs, the crosswalk row still returns
            // when no pathway or dawm row exists, and the missing columns come back NULL.
            string vSql = "SELECT ccw.Code , ccw.RalvoBexTitle , ccw.Description , ccw.Rigor , ccw.IsAdvancedPlacement , ccw.IsInternationalBaccalaureate , "
                + " ccw.IsCareerTechnical , ccw.IsWorldLanguage , ccw.CwcsCode , ccw.Sced5Code , ccw.Sced6Code , ccw.Sced7Code , ccw.Sced8Code , ccw.Sced9Code , ccw.Sced10Code , "
                + " ccw.CteCareerPathwayType1 , ccw.CteCareerPathwayType2 , ccw.CteCareerPathwayType3 , ccw.ActiveYear , ccw.Comment , dawm.CourseName AS DAW_CourseName , "
                + " path1.CareerPathwayDescription AS CareerPathwayDescription1 , path2.CareerPathwayDescription AS CareerPathwayDescription2 , path3.CareerPathwayDescription AS CareerPathwayDescription3 , "
                + " UnMappedLevelCharacteristics, ccw.cteDepartments "
                + " FROM " + vSqlState_course_codes + " ccw  "
                + " LEFT JOIN " + vSql_static_programs_cte_careerPathway + " path1 ON ccw.CteCareerPathwayType1 = path1.CareerPathwayTypeId AND path1.YearAsOfFall =  ccw.YearAsOfFall "
                + " LEFT JOIN " + vSql_static_programs_cte_careerPathway + " path2 ON ccw.CteCareerPathwayType2 = path2.CareerPathwayTypeId AND path2.YearAsOfFall =  ccw.YearAsOfFall "
                + " LEFT JOIN " + vSql_static_programs_cte_careerPathway + " path3 ON ccw.CteCareerPathwayType3 = path3.CareerPathwayTypeId AND path3.YearAsOfFall =  ccw.YearAsOfFall "
                + " LEFT JOIN " + vSql_static_wi_daw_mathcourses + " dawm "
                + " ON dawm.StateRosterCode = @stateCourseCode "
                + " AND (dawm.StartYearAsOfSpring IS NULL OR dawm.StartYearAsOfSpring <= " + selectedSchoolYear_plus_one + ") "
                + " AND (dawm.EndYearAsOfSpring IS NULL OR dawm.EndYearAsOfSpring >= " + selectedSchoolYear_plus_one + ") "
                + " WHERE ccw.Code = @stateCourseCode AND ccw.YearAsOfFall = " + selectedSchoolYear + ";";

            DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@stateCourseCode", vStateCourseCode));
            // Only the first row is read, and Rows[0] needs at least one crosswalk row for this
            // code and fall year.
            lbl_state_course_title_wi.Text = k.Rows[0]["RalvoBexTitle"].ToString();

            // Convert.ToBoolean treats any nonzero numeric flag as true; each of the four flags is
            // shown as Y or N.
            bool isAP = Convert.ToBoolean(k.Rows[0]["IsAdvancedPlacement"]);
            lbl_ap.Text = isAP ? "Y" : "N";

            bool isIB = Convert.ToBoolean(k.Rows[0]["IsInternationalBaccalaureate"]);
            lbl_ib.Text = isIB ? "Y" : "N";

            bool isCTE = Convert.ToBoolean(k.Rows[0]["IsCareerTechnical"]);
            lbl_cte.Text = isCTE ? "Y" : "N";

            bool isLanguage = Convert.ToBoolean(k.Rows[0]["IsWorldLanguage"]);
            lbl_world_language_wi.Text = isLanguage ? "Y" : "N";

            // DBNull.ToString() gives "", so NULL and empty both count as absent. For example, an
            // empty ActiveYear with Comment "Retired" yields "Active Year: ALL   Comment:
            // Retired".
            bool hasActiveYear = k.Rows[0]["ActiveYear"].ToString() != "";
            bool hasComment = k.Rows[0]["Comment"].ToString() != "";
            lbl_info_wi.Text = (hasActiveYear ? "Active Year: " + k.Rows[0]["ActiveYear"].ToString()
                : "Active Year: ALL") + (hasComment ? "   Comment: " + k.Rows[0]["Comment"].ToString() : "");

            lbl_rigor.Text = k.Rows[0]["Rigor"].ToString();

            txt_cwcs_course_code.Text = k.Rows[0]["CwcsCode"].ToString();
            // Chooses which SCED column to show from the fall year: 2019 reads Sced6Code, stepping
            // up one column per year to Sced9Code for 2022. The year 2023, 2024 and every other
            // year, including years before 2019, fall through to Sced10Code.
            switch (selectedSchoolYear)
            {
                case 2019:
                    lbl_wi_sced_code.Text = k.Rows[0]["Sced6Code"].ToString();
                    break;
                case 2020:
                    lbl_wi_sced_code.Text = k.Rows[0]["Sced7Code"].ToString();
                    break;
                case 2021:
                    lbl_wi_sced_code.Text = k.Rows[0]["Sced8Code"].ToString();
                    break;
                case 2022:
                    lbl_wi_sced_code.Text = k.Rows[0]["Sced9Code"].ToString();
                    break;
                case 2024:
                default:
                    lbl_wi_sced_code.Text = k.Rows[0]["Sced10Code"].ToString();
                    break;
            }

            // A pathway counts as present when its type column is non-empty. NULL converts to "",
            // so a NULL type counts as absent and its description is skipped.
            bool hasCareerPathway1 = k.Rows[0]["CteCareerPathwayType1"].ToString() != "";
            bool hasCareerPathway2 = k.Rows[0]["CteCareerPathwayType2"].ToString() != "";
            bool hasCareerPathway3 = k.Rows[0]["CteCareerPathwayType3"].ToString() != "";

            lbl_UnMapped_level_characteristics.Text = k.Rows[0]["UnMappedLevelCharacteristics"].ToString();

            lbl_direct_admit_wisc_course_name.Text = k.Rows[0]["DAW_CourseName"].ToString();

            lbl_cteDepartments.Text = k.Rows[0]["cteDepartments"].ToString();

            // Joins the descriptions of the present pathways with "; ", so three present pathways
            // A, B and C give "A; B; C".
            lbl_cte_pathways.Text = (hasCareerPathway1 ? k.Rows[0]["CareerPathwayDescription1"].ToString() : "")
                + (hasCareerPathway2 ? "; " + k.Rows[0]["CareerPathwayDescription2"].ToString() : "")
                + (hasCareerPathway3 ? "; " + k.Rows[0]["CareerPathwayDescription3"].ToString() : "") ;

            // Runs after the labels are set and before the panel update, so the reloaded list is
            // drawn in the same partial postback.
            LoadCareerPathwaysList(selectedSchoolYear, vStateCourseCode, isCTE);

              update_panel_course.Update();
        }
    }

    /// <summary>
    /// Supplies the WI combo's on-demand items. The typed text passes through
    /// Common_thread_safe.StringCleaner before LoadCourseCodeList_WI searches with it. The returned
    /// rows bind with Description as the item text and Code as the value.
    /// </summary>
    protected void rcb_stateCourseCode_WI_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string Limit = "LIMIT 1000";
        DataTable dt = LoadCourseCodeList_WI(Limit, Common_thread_safe.StringCleaner(e.Text));
        rcb_stateCourseCode_WI.DataTextField = "Description";
        rcb_stateCourseCode_WI.DataValueField = "Code";
        rcb_stateCourseCode_WI.DataSource = dt;
        rcb_stateCourseCode_WI.DataBind();

        update_panel_course.Update();
    }

    /// <summary>
    /// Finds the Subject of the NE course held in hdn_rcb_stateCourseCode_NE_orig_value for the
    /// spring year. It then turns that Subject into a description through the
    /// AcademicSubjectDescriptors entries of a descriptor cache loaded for the year term. Along the
    /// way it may also register one browser alert saying that the year's descriptors or state
    /// course codes are missing.
    /// </summary>
    protected string GetSubjectDescription()
    {
        string vSqlState_course_codes = "static_RalvobexCourses";
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int selectedSchoolYear_plus_one = selectedSchoolYear + 1;
        Lic_Specs lSpecs = Lic_Specs.GetABuildingSpecsByIndex(0);

        String vStateCourseCode = hdn_rcb_stateCourseCode_NE_orig_value.Value;
        vStateCourseCode = vStateCourseCode.Trim();
        // A blank code becomes "0", so the query still runs with a concrete value. If no course
        // row comes back, vSubject stays "" and the descriptor lookup runs on that.
        if (vStateCourseCode == "")
        {
            vStateCourseCode = "0";
        }

        // static_RalvobexCourses is keyed by spring year, so fall 2021 queries YearAsOfSpring 2022.
        string vSqlCourseDescription = "SELECT ec.Code , ec.Title , ec.Description , ec.Subject "
                                       + " FROM " + vSqlState_course_codes + " ec  WHERE ec.Code = @stateCourseCode AND ec.YearAsOfSpring = '" + selectedSchoolYear_plus_one + "';";
        DataTable dtCourse = RunParameterizedQuery(vSqlCourseDescription, new MySqlParameter("@stateCourseCode", vStateCourseCode));
        string vSubject = "";
        if (dtCourse.Rows.Count > 0)
        {
            // Only the first matching row's Subject is used.
            vSubject = dtCourse.Rows[0]["Subject"].ToString();
        }

        // Builds a four-digit term from the two-digit fall and spring years. For example, fall
        // 2021 gives "2122", and fall 2099 gives "9900" because 2100 % 100 is 0.
        string yrTerm = string.Format("{0:00}{1:00}", (selectedSchoolYear % 100), ((selectedSchoolYear + 1) % 100));
        MySqlConnection zenretixAeriesConn = new MySqlConnection(DataAccess.ConnectionString());
        DataTable dim_descriptors_cache = ralvobex_zenretix.LoadDescriptorsCache(yrTerm, zenretixAeriesConn);

        // Because dim_descriptors_cache is passed by ref, GetDescriptor_description can replace
        // the table, and the warning check below reads the table as it stands after this call.
        string pSubjectDescription = ralvobex_zenretix.GetDescriptor_description("AcademicSubjectDescriptors", vSubject, ref dim_descriptors_cache);

        // Loads every course description for the spring year only so that its row count can show
        // whether that year's course table has any rows.
        string vSqlTStateCrourseTest = "SELECT Description "
                                    + " FROM " + vSqlState_course_codes + " WHERE YearAsOfSpring = '" + selectedSchoolYear_plus_one + "';";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(vSqlTStateCrourseTest);

        int state_reporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        // Warnings are considered only when lic_StateRpting is nonzero. The missing-descriptors
        // alert comes first, and the missing-course-codes alert is checked only when the first
        // does not fire, so one call registers at most one alert. Once subject_update_warned or
        // course_update_warned is set, later calls skip that alert while the flag stays true.
        if (!subject_update_warned && dim_descriptors_cache.Rows.Count == 0 && state_reporting != 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GetSubjectDescription", "<script language='javascript'>alert('You have no descriptors for this year.  Please update your descriptors by using the RalvoBex Start Year page - Tables tab.'); </script>", false);
            subject_update_warned = true;
        }
        else if (!course_update_warned && dt.Rows.Count == 0 && state_reporting != 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GetSubjectDescription", "<script language='javascript'>alert('You have no state course codes for this year.  Please update your state course codes by using the RalvoBex Start Year page - Tables tab.'); </script>", false);
            course_update_warned = true;
        }

        return pSubjectDescription;
    }

    /// <summary>
    /// Returns the Description of the first static_RalvobexCourses row that matches the NE
    /// hidden-field code and spring year. It returns "" when the code is blank or no row matches.
    /// </summary>
    protected string GetStateCourseDescription()
    {
        string vSqlState_course_codes = "static_RalvobexCourses";
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int selectedSchoolYear_plus_one = selectedSchoolYear + 1;

        String pCourseDescription = "";

        String vStateCourseCode = hdn_rcb_stateCourseCode_NE_orig_value.Value;
        if (vStateCourseCode.Trim() != "")
        {
            string vSql = "SELECT ec.Code , ec.Title , ec.Description , ec.Subject "
                + " FROM " + vSqlState_course_codes + " ec "
                + " WHERE ec.Code = @stateCourseCode AND ec.YearAsOfSpring = '" + selectedSchoolYear_plus_one + "';";
            DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@stateCourseCode", vStateCourseCode));
            if (k.Rows.Count > 0)
            {
                pCourseDescription = k.Rows[0]["Description"].ToString();
            }
        }

        return pCourseDescription;
    }

    /// <summary>
    /// The hidden field must be set first, because GetStateCourseDescription and
    /// GetSubjectDescription both read the code from it rather than from the combo. The code is
    /// also copied into txt_course_code. The panel update runs even when nothing was selected.
    /// </summary>
    protected void rcb_stateCourseCode_NE_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (rcb_stateCourseCode_NE.SelectedValue != "")
        {
            hdn_rcb_stateCourseCode_NE_orig_value.Value = rcb_stateCourseCode_NE.SelectedValue;

            rcb_stateCourseCode_NE.Text = rcb_stateCourseCode_NE.SelectedValue;
            txt_course_code.Text = rcb_stateCourseCode_NE.SelectedValue;

            lbl_state_course_description.Text = GetStateCourseDescription();

            lbl_subject_description.Text = GetSubjectDescription();
        }

        update_panel_course.Update();
    }

    /// <summary>
    /// Same on-demand pattern as the WI list, searching through LoadCourseCodeList_NE; the items
    /// show Description and carry Code.
    /// </summary>
    protected void rcb_stateCourseCode_NE_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string Limit = "LIMIT 1000";
        DataTable dt = LoadCourseCodeList_NE(Limit, Common_thread_safe.StringCleaner(e.Text));
        rcb_stateCourseCode_NE.DataTextField = "Description";
        rcb_stateCourseCode_NE.DataValueField = "Code";
        rcb_stateCourseCode_NE.DataSource = dt;
        rcb_stateCourseCode_NE.DataBind();

        update_panel_course.Update();
    }

    /// <summary>
    /// Returns the MN Title for the code in hdn_rcb_stateCourseCode_MN_orig_value. It returns ""
    /// when the code is blank or no row matches, and the first matching row wins.
    /// </summary>
    protected string GetStateCourseTitle()
    {
        string pCourseTitle = "";

        String vStateCourseCode = hdn_rcb_stateCourseCode_MN_orig_value.Value;
        if (vStateCourseCode.Trim() != "")
        {
            short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string vSql = "";
            string vSqlState_course_codes = "static_MCCC_Courses";
            string vSqlRalvobexCourses = "static_RalvobexCourses_MN";

            DataTable k = new DataTable();

            // From 2022 on, titles come from the per-spring-year RalvoBex table. Earlier years use
            // the MCCC table, which has no year filter, so the first matching row wins.
            if (selectedSchoolYear >= 2022)
            {
                // The RalvoBex MN table is keyed by spring year; for example, fall 2022 queries
                // YearAsOfSpring 2023.
                int selectedSchoolYear_plus_one = selectedSchoolYear + 1;

                vSql = "SELECT ec.Code , ec.Title , ec.Description "
                + " FROM " + vSqlRalvobexCourses + " ec "
                + " WHERE ec.Code = @stateCourseCode AND YearAsOfSpring = " + selectedSchoolYear_plus_one + ";";
                k = RunParameterizedQuery(vSql, new MySqlParameter("@stateCourseCode", vStateCourseCode));
            }
            else
            {
                vSql = "SELECT ec.Code , ec.Title , ec.Description "
                + " FROM " + vSqlState_course_codes + " ec "
                + " WHERE ec.Code = @stateCourseCode;";
                k = RunParameterizedQuery(vSql, new MySqlParameter("@stateCourseCode", vStateCourseCode));
            }


            if (k.Rows.Count > 0)
            {
                pCourseTitle = k.Rows[0]["Title"].ToString();
            }
        }

        return pCourseTitle;
    }

    /// <summary>
    /// Returns the Description of the first static_MCCC_Courses row that matches the MN
    /// hidden-field code. There is no year filter. It returns "" when the code is blank or
    /// unmatched.
    /// </summary>
    protected string GetMcccCourseDescription()
    {
        string vSqlState_course_codes = "static_MCCC_Courses";

        String pCourseDescription = "";

        String vStateCourseCode = hdn_rcb_stateCourseCode_MN_orig_value.Value;
        if (vStateCourseCode.Trim() != "")
        {
            string vSql = "SELECT ec.Code , ec.Title , ec.Description "
                + " FROM " + vSqlState_course_codes + " ec "
                + " WHERE ec.Code = @stateCourseCode;";
            DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@stateCourseCode", vStateCourseCode));
            if (k.Rows.Count > 0)
            {
                pCourseDescription = k.Rows[0]["Description"].ToString();
            }
        }

        return pCourseDescription;
    }

    /// <summary>
    /// Sets the hidden field before calling GetStateCourseTitle, which reads the code from there,
    /// then shows the code in both the combo and txt_course_code. Unlike the WI and NE handlers, it
    /// makes no call to update_panel_course.Update().
    /// </summary>
    protected void rcb_stateCourseCode_MN_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (rcb_stateCourseCode_MN.SelectedValue != "")
        {
            hdn_rcb_stateCourseCode_MN_orig_value.Value = rcb_stateCourseCode_MN.SelectedValue;
            lbl_state_course_title.Text = GetStateCourseTitle();

            rcb_stateCourseCode_MN.Text = rcb_stateCourseCode_MN.SelectedValue;
            txt_course_code.Text = rcb_stateCourseCode_MN.SelectedValue;
        }
    }

    /// <summary>
    /// Binds Title as the item text, because Title is the column every LoadCourseCodeList_MN branch
    /// selects and orders by.
    /// </summary>
    protected void rcb_stateCourseCode_MN_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string Limit = "LIMIT 1000";
        DataTable dt = LoadCourseCodeList_MN(Limit, Common_thread_safe.StringCleaner(e.Text));
        rcb_stateCourseCode_MN.DataTextField = "Title";
        rcb_stateCourseCode_MN.DataValueField = "Code";
        rcb_stateCourseCode_MN.DataSource = dt;
        rcb_stateCourseCode_MN.DataBind();

        update_panel_course.Update();
    }

    /// <summary>
    /// Looks up the description for the code in hdn_rcb_star_assignment_code_orig_value, in the
    /// table named by SqlTableDefinitions.GetAYearTablename. A blank code gives "". A non-blank
    /// code with no matching row gives "Undefined or Unspecified", which keeps an unknown code
    /// apart from no code at all.
    /// </summary>
    protected string GetStarAssignmentDescription()
    {
        string vSqlAssignmentCodes = SqlTableDefinitions.GetAYearTablename("Static_StarAssignmentCodes");

        String pStarAssignmentDescription = "";

        String vStarAssignmentCode = hdn_rcb_star_assignment_code_orig_value.Value;
        if (vStarAssignmentCode.Trim() != "")
        {
            string vSql = "SELECT ac.AssignmentCode AS Code , ac.AssignmentCodeDescription AS Description "
                + " FROM " + vSqlAssignmentCodes + " ac "
                + " WHERE ac.AssignmentCode = @assignmentCode;";
            DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@assignmentCode", vStarAssignmentCode));
            if (k.Rows.Count > 0)
            {
                pStarAssignmentDescription = k.Rows[0]["Description"].ToString();
            }
            else
            {
                pStarAssignmentDescription = "Undefined or Unspecified";
            }
        }

        return pStarAssignmentDescription;
    }

    protected void rcb_star_assignment_code_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (rcb_star_assignment_code.SelectedValue != "")
        {
            hdn_rcb_star_assignment_code_orig_value.Value = rcb_star_assignment_code.SelectedValue;

            lbl_star_assignment_description.Text = GetStarAssignmentDescription();

            rcb_star_assignment_code.Text = rcb_star_assignment_code.SelectedValue;

        }
        // Sits outside the if, so an empty selection also clears txt_star_assignment_code.
        txt_star_assignment_code.Text = rcb_star_assignment_code.SelectedValue;
    }

    /// <summary>
    /// Same on-demand pattern, searching through LoadCourseCodeList_STAR, whose query aliases its
    /// columns to Code and Description for this binding.
    /// </summary>
    protected void rcb_star_assignment_code_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string Limit = "LIMIT 1000";
        DataTable dt = LoadCourseCodeList_STAR(Limit, Common_thread_safe.StringCleaner(e.Text));
        rcb_star_assignment_code.DataTextField = "Description";
        rcb_star_assignment_code.DataValueField = "Code";
        rcb_star_assignment_code.DataSource = dt;
        rcb_star_assignment_code.DataBind();

        update_panel_course.Update();
    }

    /// <summary>
    /// Searches the WI crosswalk for the session's fall year in two passes. The first pass matches
    /// the text anywhere in Description, RalvoBexTitle or Code. Only when that pass returns no rows
    /// does a second pass try CwcsCode and Sced5Code through Sced10Code, so typing a SCED code
    /// still finds a course whose name lacks it. Both passes select the same columns in the same
    /// order, so the combo binds either result the same way.
    /// </summary>
    protected DataTable LoadCourseCodeList_WI(string limit, string expression)
    {
        string vSqlState_course_codes = "static_RalvobexToCwcsCourseCodeCrosswalk";

        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // CONCAT('%', @expression, '%') gives a contains match. An empty expression matches every
        // non-NULL value, so an empty search lists the first rows by Description, up to the limit.
        string sqlFrom = " WHERE (cct.Description like CONCAT('%', @expression, '%') "
            + " OR cct.RalvoBexTitle like CONCAT('%', @expression, '%') "
            + " OR cct.Code like CONCAT('%', @expression, '%')) "
            + " AND cct.YearAsOfFall = " + selectedSchoolYear;
        // CONCAT_WS skips NULL arguments, so ScedCodes lists only the codes present, separated by
        // commas. For example, CwcsCode "A1" and Sced6Code "B2" with every other code NULL give
        // "A1,B2".
        string vSql = "SELECT cct.Code , cct.RalvoBexTitle , cct.Description , cct.Rigor , (CASE WHEN cct.IsCareerTechnical = 0 THEN 'N'"
        + " ELSE 'Y' END) AS CTE , "
        + " CONCAT_WS ("
        + "','"
        + ",cct.CwcsCode"
        + ",cct.Sced5Code"
        + ",cct.Sced6Code"
        + ",cct.Sced7Code"
        + ",cct.Sced8Code"
        + ",cct.Sced9Code"
        + ",cct.Sced10Code"
        + ") AS ScedCodes "
        + " FROM " + vSqlState_course_codes + " cct "
        + sqlFrom
        + " ORDER BY cct.Description " + limit + ";";
        // expression ?? "" keeps the parameter from being null, so the LIKE patterns are built
        // from an empty string rather than NULL.
        DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@expression", expression ?? ""));
        if (k.Rows.Count == 0)
        {
            sqlFrom = " WHERE (cct.CwcsCode like CONCAT('%', @expression, '%') "
                + " OR cct.Sced5Code like CONCAT('%', @expression, '%') "
                + " OR cct.Sced6Code like CONCAT('%', @expression, '%') "
                + " OR cct.Sced7Code like CONCAT('%', @expression, '%') "
                + " OR cct.Sced8Code like CONCAT('%', @expression, '%') "
                + " OR cct.Sced9Code like CONCAT('%', @expression, '%') "
                + " OR cct.Sced10Code like CONCAT('%', @expression, '%')) "
                + " AND cct.YearAsOfFall = " + selectedSchoolYear;
            vSql = "Select cct.Code , cct.RalvoBexTitle , cct.Description , cct.Rigor , (CASE WHEN cct.IsCareerTechnical = 0 THEN 'N'"
            + " ELSE 'Y' END) AS CTE , "
            + " CONCAT_WS ("
            + "','"
            + ",cct.CwcsCode"
            + ",cct.Sced5Code"
            + ",cct.Sced6Code"
            + ",cct.Sced7Code"
            + ",cct.Sced8Code"
            + ",cct.Sced9Code"
            + ",cct.Sced10Code"
            + ") AS ScedCodes "
            + " FROM " + vSqlState_course_codes + " cct "
            + sqlFrom
            + " ORDER BY cct.Description " + limit + ";";

            k = RunParameterizedQuery(vSql, new MySqlParameter("@expression", expression ?? ""));

        }

        return k;
    }

    /// <summary>
    /// Searches NE courses for the spring year, matching the text in the course Description, the
    /// Code or the joined subject description. The LEFT JOIN to the descriptor table, restricted to
    /// AcademicSubjectDescriptors rows, adds SubjectArea. A course with no matching descriptor
    /// still returns, with SubjectArea NULL, when its Description or Code matches.
    /// </summary>
    protected DataTable LoadCourseCodeList_NE(string limit, string expression)
    {
        string vSqlState_course_codes = "static_RalvobexCourses";
        string vSqlComboBoxOptions = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");

        string sqlFrom = " WHERE (ec.Description like CONCAT('%', @expression, '%') or ec.Code like CONCAT('%', @expression, '%') or d.description like CONCAT('%', @expression, '%'))";
        // Holds the fall year plus one, the spring year the course table is keyed by; session 2021
        // gives 2022.
        int selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string vSql = " "
        + "SELECT ec.Code , ec.Title , ec.Description , ec.Subject , d.description AS SubjectArea "
        + "FROM " + vSqlState_course_codes + " ec  "
        + "LEFT JOIN " + vSqlComboBoxOptions + " d  "
        + "ON ec.Subject = d.codeValue  "
        + "AND d.objectName = 'AcademicSubjectDescriptors' "
        + sqlFrom
        + " AND ec.YearAsOfSpring = '" + selectedSchoolYear + "'  "
        + "ORDER BY Description " + limit + ";";

        DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@expression", expression ?? ""));

        return k;
    }

    /// <summary>
    /// Searches STAR codes by code or description and orders them by description. The SQL has no
    /// year condition; the table name comes from SqlTableDefinitions.GetAYearTablename.
    /// </summary>
    protected DataTable LoadCourseCodeList_STAR(string limit, string expression)
    {
        string vSqlStarCodes = SqlTableDefinitions.GetAYearTablename("Static_StarAssignmentCodes");
        string sqlFrom = " WHERE (ac.AssignmentCodeDescription like CONCAT('%', @expression, '%') or ac.AssignmentCode like CONCAT('%', @expression, '%'))";

        string vSql = "SELECT ac.AssignmentCode AS Code , ac.AssignmentCodeDescription AS Description "
            + " FROM " + vSqlStarCodes + " ac "
            + sqlFrom
            + " ORDER BY ac.AssignmentCodeDescription " + limit + ";";

        DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@expression", expression ?? ""));

        return k;
    }

    /// <summary>
    /// Picks one of three branches, and only the table and the year filter change between them. Two
    /// branches read spring-year rows of static_RalvobexCourses_MN, and the third reads fall-year
    /// effective ranges in static_MCCC_Courses. Every branch returns Code, Title and Description
    /// ordered by Title.
    /// </summary>
    protected DataTable LoadCourseCodeList_MN(string limit, string expression)
    {
        string vSqlState_course_codes = "static_MCCC_Courses";
        string vSqlRalvobexCourses = "static_RalvobexCourses_MN";

        string vSql = "";
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Spring year as text; session 2023 gives "2024".
        string vYearAsOfSpring = (Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1)).ToString();

        string sqlFrom = " WHERE (ec.Title like CONCAT('%', @expression, '%') or ec.Code like CONCAT('%', @expression, '%'))";

        string sqlWhere_1 = "";
        // The RalvoBex table is used from 2023 unless the application is in the named beta test.
        // Participants then fall through to the 2022 rule, or to the MCCC ranges if they are not
        // on 2022 with MCCC enabled.
        if (selectedSchoolYear >= 2023 && !BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496"))
        {
            // 2023 and after
            // unique courses for each year
            sqlWhere_1 = " AND YearAsOfSpring = " + vYearAsOfSpring;
            vSql = "SELECT ec.Code , ec.Title , ec.Description "
            + " FROM " + vSqlRalvobexCourses + " ec "
            + sqlFrom + sqlWhere_1
            + " ORDER BY Title " + limit + ";";
        }
        else if (hdn_ralvobex_mn_mccc_enabled.Value == "True" && selectedSchoolYear == 2022)
        {
            // 2022
            // unique courses for each year
            sqlWhere_1 = " AND YearAsOfSpring = " + vYearAsOfSpring;
            vSql = "SELECT ec.Code , ec.Title , ec.Description "
            + " FROM " + vSqlRalvobexCourses + " ec "
            + sqlFrom + sqlWhere_1
            + " ORDER BY Title " + limit + ";";
        }
        else
        {
            // prior to 2022
            // effective date ranges on courses
            sqlWhere_1 = " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + selectedSchoolYear + ")"
            + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + selectedSchoolYear + ")";
            vSql = "SELECT ec.Code , ec.Title , ec.Description "
            + " FROM " + vSqlState_course_codes + " ec "
            + sqlFrom + sqlWhere_1
            + " ORDER BY Title " + limit + ";";
        }

        // Only the search text is a parameter; the table and the year filter come from the branch
        // chosen above.
        DataTable k = RunParameterizedQuery(vSql, new MySqlParameter("@expression", expression ?? ""));

        return k;
    }

    /// <summary>
    /// Returns the WI program options valid for the fall year, as value and text columns ready for
    /// binding. The text reads "ProgramTypeDescriptor - ProgramName". Rows coded 'NA' are left out,
    /// and a NULL start or end year leaves the range open. The SQL takes no parameters, only the
    /// session year, so it goes through DataAccess.RunSqlQuerywithDataTable.
    /// </summary>
    protected DataTable LoadProgramsList_WI()
    {
        string vSqlState_student_section_programs = "static_studentSectionPrograms_WI";

        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string vSql = "SELECT ProgramCode as value, CONCAT(ProgramTypeDescriptor, ' - ', ProgramName) as text"
            + " FROM " + vSqlState_student_section_programs
            + " WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + selectedSchoolYear + ")"
            + " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + selectedSchoolYear + ")"
            + " AND ProgramCode != 'NA'"
            + " ORDER BY ProgramTypeDescriptor, ProgramName; ";
        DataTable k = DataAccess.RunSqlQuerywithDataTable(vSql);


        return k;
    }

    //----------------------------------------Early Childhood Serrvices MCCC--------------------------------------
    protected void LoadEarlyEducationCurriculumList()
    {
        // Binds the curriculum choices valid for the fall year, ordered by name, with
        // CurriculumName as the text and CurriculumCode as the value. Open-ended NULL bounds work
        // as in the other range queries. rcb_early_education_curriculum_OnDataBound then calls
        // LoadCourseEarlyEducationCurriculum to restore this course's saved checks on the bound
        // items.
        string vSqlEarlyEducationCurriculum_MN = "static_earlyeducationcurriculum_mn";
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CurriculumCode, CurriculumName "
             + " FROM " + vSqlEarlyEducationCurriculum_MN
             + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + selectedSchoolYear + ") "
             + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + selectedSchoolYear + ") "
             + " ORDER BY CurriculumName ASC;");
        rcb_early_education_curriculum.DataTextField = "CurriculumName";
        rcb_early_education_curriculum.DataValueField = "CurriculumCode";
        rcb_early_education_curriculum.DataSource = dt;
        rcb_early_education_curriculum.DataBind();
        update_panel_state_specific_course_mccc.Update();
    }

    /// <summary>
    /// Each check change rebuilds the whole implementation grid from every item that is currently
    /// checked, not just the one that changed.
    /// </summary>
    protected void rcb_early_education_curriculum_ItemChecked(object sender, EventArgs e)
    {
        ShowCheckedItemsInCurriculumImplementationList();
    }

    protected void rcb_early_education_curriculum_OnDataBound(object sender, EventArgs e)
    {
        LoadCourseEarlyEducationCurriculum();
    }

    /// <summary>
    /// Marks each curriculum item checked exactly when a saved row exists for pCourseNumber, the
    /// current building's lic_Number and the fall year. Every other item is unchecked, so checks
    /// left from an earlier state do not survive. It only walks items already in the combo, so it
    /// must run after they are bound.
    /// </summary>
    protected void LoadCourseEarlyEducationCurriculum()
    {
        string vSqlCourseEarlyEducationCurriculum_MN = "CourseEarlyEducationCurriculum_MN";

        string courseNumber = pCourseNumber;
        short schoolNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = RunParameterizedQuery("SELECT CourseNum , CurriculumCode , ImplementationCode "
            + " FROM " + vSqlCourseEarlyEducationCurriculum_MN
            + " WHERE YearAsOfFall = " + selectedSchoolYear
            + " AND CourseNum = @courseNumber"
            + " AND BuildingNumber = " + schoolNumber + ";", new MySqlParameter("@courseNumber", courseNumber));

        // dt.Select filters the rows already loaded, so each call makes one database query rather
        // than one per item.
        foreach (RadComboBoxItem item in rcb_early_education_curriculum.Items)
        {
            string vValue = item.Value;
            DataRow[] drs = dt.Select("CurriculumCode='" + vValue + "'");
            if (drs.Length == 0) { item.Checked = false; } else { item.Checked = true; }
        }

        update_panel_state_specific_course_mccc.Update();
    }

    /// <summary>
    /// Builds a four-column string table from the checked curriculum items and binds it to
    /// gv_curriculum_implementations. Each row takes its name and code from the item, and
    /// ImplementationCode and StatusName from the first row GetCurriculumImplementation returns. An
    /// item for which that call returns no rows is left out of the grid.
    /// </summary>
    protected void ShowCheckedItemsInCurriculumImplementationList()
    {
        IList<RadComboBoxItem> checkedItems = rcb_early_education_curriculum.CheckedItems;
        DataTable dtList = new DataTable();
        DataRow nDR = null;

        DataColumn dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "CurriculumName";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "CurriculumCode";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "CurriculumImplementation";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "CurriculumImplementationName";
        dtList.Columns.Add(dc);

        // With nothing checked, the grid is bound to an empty table that still carries the four
        // columns.
        foreach (RadComboBoxItem item in checkedItems)
        {
            string vValue = item.Value.ToString();

            DataTable i = GetCurriculumImplementation(vValue);
            if (i.Rows.Count > 0)
            {
                nDR = dtList.NewRow();
                nDR["CurriculumName"] = item.Text;
                nDR["CurriculumCode"] = vValue;
                string vCurriculumImplementation = i.Rows[0]["ImplementationCode"].ToString();
                nDR["CurriculumImplementation"] = vCurriculumImplementation;
                string vCurriculumImplementationName = i.Rows[0]["StatusName"].ToString();
                nDR["CurriculumImplementationName"] = vCurriculumImplementationName;

                dtList.Rows.Add(nDR);
            }
        }

        // Binding a new table each time replaces the grid's previous rows instead of adding to
        // them.
        gv_curriculum_implementations.DataSource = dtList;
        gv_curriculum_implementations.DataBind();

        update_panel_state_specific_course_mccc.Update();
    }
    //----------------------------------------Early Childhood Serrvices MCCC--------------------------------------
    //----------------------------------------Early Childhood Serrvices MCCC--------------------------------------
    protected void LoadEarlyEducationAssessmentList()
    {
        // Binds the assessment choices valid for the fall year, using AssessmentShortName aliased
        // as AssessmentName for the text and AssessmentCode for the value.
        // rcb_early_education_assessment_OnDataBound then calls LoadCourseEarlyEducationAssessment
        // to restore the saved checks.
        string vSqlEarlyEducationAssessment_MN = "static_earlyeducationassessment_mn";
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AssessmentCode, AssessmentShortName AS AssessmentName "
              + " FROM " + vSqlEarlyEducationAssessment_MN
              + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + selectedSchoolYear + ") "
              + " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + selectedSchoolYear + ") "
              + " ORDER BY AssessmentShortName ASC;");
        rcb_early_education_assessment.DataTextField = "AssessmentName";
        rcb_early_education_assessment.DataValueField = "AssessmentCode";
        rcb_early_education_assessment.DataSource = dt;
        rcb_early_education_assessment.DataBind();
        update_panel_state_specific_course_mccc.Update();
    }

    /// <summary>
    /// Rebuilds the assessment grid from every currently checked item on each change.
    /// </summary>
    protected void rcb_early_education_assessment_ItemChecked(object sender, EventArgs e)
    {
        ShowCheckedItemsInAssessmentImplementationList();
    }

    protected void rcb_early_education_assessment_OnDataBound(object sender, EventArgs e)
    {
        LoadCourseEarlyEducationAssessment();
    }

    /// <summary>
    /// Checks each assessment item exactly when a saved row exists for pCourseNumber, the
    /// building's lic_Number and the fall year, and unchecks every other item. Like the curriculum
    /// version, it only walks items already bound.
    /// </summary>
    protected void LoadCourseEarlyEducationAssessment()
    {
        string vSqlAssessment_MN = "CourseEarlyEducationAssessment_MN";

        string courseNumber = pCourseNumber;
        short schoolNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt = RunParameterizedQuery("SELECT CourseNum , AssessmentCode , ImplementationCode "
            + " FROM " + vSqlAssessment_MN
            + " WHERE YearAsOfFall = " + selectedSchoolYear
            + " AND CourseNum = @courseNumber"
            + " AND BuildingNumber = " + schoolNumber + ";", new MySqlParameter("@courseNumber", courseNumber));

        foreach (RadComboBoxItem item in rcb_early_education_assessment.Items)
        {
            string vValue = item.Value;
            DataRow[] drs = dt.Select("AssessmentCode='" + vValue + "'");
            if (drs.Length == 0) { item.Checked = false; } else { item.Checked = true; }
        }

        update_panel_state_specific_course_mccc.Update();

    }

    /// <summary>
    /// Builds the assessment grid rows from the checked items, taking ImplementationCode and
    /// StatusName from the first row GetAssessmentImplementation returns. Items for which that
    /// returns no rows are skipped, and the grid is bound and its panel redrawn.
    /// </summary>
    protected void ShowCheckedItemsInAssessmentImplementationList()
    {
        IList<RadComboBoxItem> checkedItems = rcb_early_education_assessment.CheckedItems;
        DataTable dtList = new DataTable();
        DataRow nDR = null;

        DataColumn dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "AssessmentName";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "AssessmentCode";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "AssessmentImplementation";
        dtList.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String"); ;
        dc.ColumnName = "AssessmentImplementationName";
        dtList.Columns.Add(dc);

        foreach (RadComboBoxItem item in checkedItems)
        {
            string vValue = item.Value.ToString();

            DataTable i = GetAssessmentImplementation(vValue);
            if (i.Rows.Count > 0)
            {
                nDR = dtList.NewRow();
                nDR["AssessmentName"] = item.Text;
                nDR["AssessmentCode"] = vValue;
                string vAssessmentImplementation = i.Rows[0]["ImplementationCode"].ToString();
                nDR["AssessmentImplementation"] = vAssessmentImplementation;
                string vAssessmentImplementationName = i.Rows[0]["StatusName"].ToString();
                nDR["AssessmentImplementationName"] = vAssessmentImplementationName;

                dtList.Rows.Add(nDR);
            }
        }

        gv_assessment_implementations.DataSource = dtList;
        gv_assessment_implementations.DataBind();

        update_panel_state_specific_course_mccc.Update();
    }

    //----------------------------------------Early Childhood Serrvices MCCC--------------------------------------
}
