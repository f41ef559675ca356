/*
 * Shows one building's transcript course rows for a chosen school year, lets the user edit or add
 * rows, and, in reporting mode 5 (which the code marks as Wisconsin), attaches a state course code
 * looked up in a crosswalk table. Page_Load sets permissions and fills the year and code lists.
 * LoadCourseList then picks a default CourseNum into pCourseNumber, and LoadCourseInfo reads that
 * row into the form. The year, course-search, add and save handlers repeat this chain after
 * changing pCourseNumber. ViewState keeps edit_allowed and pCourseNumber across postbacks, and a
 * text field keeps the row's UpdateDate, which the save handler compares to detect a concurrent
 * edit. Years are keyed by the ending year of the school year and converted to a fall year, and to
 * a four-digit table suffix where year-specific tables are read.
 */
using ZENRETIXAwards;
using PrireTia;
using GalmeNia;
using TelmeLio;
using DorneNia;
using BririVio;
using NorleTro;
using System;
using System.Data;
using System.Linq;
using System.Web;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class edit_transcript_courses : System.Web.UI.Page
{
  /// <summary>
  /// Edit privilege kept in ViewState so postback handlers see the value Page_Load computed on the
  /// first request; it reads false until it has been set.
  /// </summary>
  public bool edit_allowed {
    get
    {
      if (ViewState["edit_allowed"] == null)
      {
        return false;
      }
      else
      {
        return (bool)ViewState["edit_allowed"];
      }
    }
    set
    {
      ViewState["edit_allowed"] = value;
    }
  }

  /// <summary>
  /// CourseNum key of the row shown in the form, kept in ViewState across postbacks and empty when
  /// unset. LoadCourseInfo passes it through Convert.ToInt32, so it must hold a number before that
  /// method runs.
  /// </summary>
  public string pCourseNumber
  {
    get
    {
      string s = (string)ViewState["CourseNumber"];
      if (s != null)
      {
        return s;
      }
      else
      {
        return string.Empty;
      }
    }
    set
    {
      ViewState["CourseNumber"] = value;
    }
  }

  /// <summary>
  /// Builds the initial form: panels and read-only state from the login and privilege,
  /// imported-course notice, year and code lists, the default course, and the state-specific
  /// sections.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // Reporting mode of the current building; 5 drives the state course code section below, and
    // LoadCourseInfo treats 4 as Iowa.
    short stateRepting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

    string sAPIProfile = "";

    // Setup runs only on the first request; on postbacks the controls keep their state and the
    // event handlers reload what changed.
    if (!Page.IsPostBack)
    {
      // With a district login only the in-district panel is shown and the method returns here, so
      // everything below runs only for a building login.
      if (Lic_Specs.LoggedIntoDistrict())
      {
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;
        return;
      }
      else
      {
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;
      }

      // The privilege is read once and cached in edit_allowed. LoadCourseInfo later sets Enabled
      // again per course, so its settings are the ones that finally apply to the edit fields.
      edit_allowed = CurrentUserSettings.GetCurrentUserPriv(PrivilegeSetting.Privilege.SCHEDULECOURSE_CAN_EDIT);

      if (!edit_allowed)
      {
        lbl_Read_Only.Visible = true;
      }
      lbl_add_course.Visible = edit_allowed;
      ddl_add_course.Visible = edit_allowed;
      btn_add_course.Visible = edit_allowed;
      ddl_add_course.Enabled = edit_allowed;
      txt_course_name.Enabled = edit_allowed;
      txt_weight.Enabled = edit_allowed;
      cb_gradcredit.Enabled = edit_allowed;
      cb_cumgpa.Enabled = edit_allowed;
      ddl_divisor.Enabled = edit_allowed;
      ddl_grade_scale.Enabled = edit_allowed;
      ddl_course_orig.Enabled = edit_allowed;
      ddl_accreditation_pgm_area.Enabled = edit_allowed;
      txt_cwcs_course_code.Enabled = edit_allowed;
      rcb_stateCourseCode_WI.Enabled = edit_allowed;
      txt_wiNoApiStateCourseCode.Enabled = edit_allowed;
      btn_save_course.Visible = edit_allowed;
      txt_user_course_id.Visible = edit_allowed;
      txt_ia_common_course_number.Enabled = edit_allowed;

      // Read-only styling goes with the disabled state so the locked fields also look locked.
      if (!edit_allowed)
      {
        txt_course_name.CssClass = "textbox_readonly";
        rcb_stateCourseCode_WI.CssClass = "dropdownlist_readonly";
        ddl_divisor.CssClass = "dropdownlist_readonly";
        ddl_grade_scale.CssClass = "dropdownlist_readonly";
        ddl_course_orig.CssClass = "dropdownlist_readonly";
        ddl_accreditation_pgm_area.CssClass = "dropdownlist_readonly";
        ddl_add_course.CssClass = "dropdownlist_readonly";
        txt_wiNoApiStateCourseCode.CssClass = "textbox_readonly";
        txt_cwcs_course_code.CssClass = "textbox_readonly";
        txt_user_course_id.CssClass = "textbox_readonly";
        txt_ia_common_course_number.CssClass = "textbox_readonly";
      }

      // Transcript Data
      int importedCount = ElsaVo.Courses.CheckImportTransferPriorTranscriptCourses();
      // A positive count from the prior-year import is shown to the user and also kept in a hidden
      // field for the page.
      if (importedCount > 0)
      {
        hdn_importedCourses.Value = importedCount.ToString();
        lbl_Imported_Courses.Visible = true;
        lbl_Imported_Courses.Text = importedCount.ToString() + " transcript courses imported from prior year.";
      }

      // LoadYears must run first, because the following lines read ddl_years.SelectedValue.
      LoadYears();

      // The selected value is the ending year. The origination and accreditation lists receive it
      // before the decrement below turns it into the fall year.
      Int16 school_year_as_of_fall = Convert.ToInt16(ddl_years.SelectedValue);
      LoadCourseOriginationCodes(school_year_as_of_fall.ToString());
      LoadAccreditationProgramAreaCodes(school_year_as_of_fall.ToString());
      school_year_as_of_fall--;

      // Builds the year-table suffix from two two-digit years; for example fall 2023 gives 23 and
      // 24, so "2324".
      string sSchoolYear = string.Format("{0:00}{1:00}",
                                              (school_year_as_of_fall % 100),                    // %100 gives us the 2 digit num
                                              ((school_year_as_of_fall + 1) % 100));


      // From fall 2021 a new course gets its numbers in btn_add_course_Click instead of being
      // chosen from the 601-999 list, and the editable UserCourseID box replaces the plain number
      // label.
      if (school_year_as_of_fall >= 2021)
      {
        ddl_add_course.Visible = false;
        btn_add_course.Enabled = true;
        lbl_course_number_txt.Visible = false;
        txt_user_course_id.Visible = true;
      }
      else
      {
        ddl_add_course.Visible = true;
        btn_add_course.Enabled = false;
        lbl_course_number_txt.Visible = true;
        txt_user_course_id.Visible = false;
      }

      // LoadCourseList must run before LoadCourseInfo because it fills pCourseNumber. With no
      // transcript years there is no row to show, so the year, search, add and save controls are
      // disabled instead.
      if (ddl_years.Items.Count > 0)
      {
        LoadCourseList();
        if (school_year_as_of_fall < 2021)
        {
          LoadCoursesToAdd();
        }
        LoadCourseInfo();
      }
      else
      {
        ddl_years.Enabled = false;
        wc_courses.Enabled = false;
        ddl_add_course.Enabled = false;
        btn_save_course.Enabled = false;
      }
      // The browser-side check limits the weight to three decimal places, matching the N3 format
      // that LoadCourseInfo uses to display it.
      string clientID = txt_weight.ClientID;
      txt_weight.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + clientID + "', 3);");

      // The Iowa-only section depends on the license state code, not on the reporting mode.
      ph_iowa_specific.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "IA";

      // Juniper Connect integration
      if (stateRepting == 5)
      {
        // Reads the vendor 5 row of the fall year's integration table. Any query error is
        // swallowed and leaves the empty table, so sAPIProfile stays empty and the section below
        // is not shown.
        DataTable dtIntegrations = new DataTable();
        string sIntegraions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", sSchoolYear);

        string sql3 = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " 
                                + "FROM " + sIntegraions + " WHERE VendorID=" + 5.ToString() + ";";

        try
        {
          dtIntegrations = DataAccess.RunSqlQuerywithDataTable(sql3);
        }
        catch (Exception)
        {
        }

        if (dtIntegrations.Rows.Count > 0)
        {
          sAPIProfile = dtIntegrations.Rows[0]["Profile"].ToString();
        }

        // Only the Public profile turns the section on; for any other profile this method leaves
        // ph_wisconsin_specific as the markup set it.
        if (sAPIProfile == "Public")
        {
          ph_wisconsin_specific.Visible = true;

          // The fall year chooses one of three code inputs: before 2016 the CWCS textbox, 2016 and
          // 2017 a typed state code checked in the browser, and 2018 or later the searchable combo
          // box. For example fall 2017 takes the middle branch.
          if (school_year_as_of_fall < 2016)
          {
            ph_cwcs_course_code.Visible = true;
            ph_stateCourseCodeApiNotAvailable.Visible = false;
            ph_stateCourseCodeApiAvailable.Visible = false;

            if (!edit_allowed)
            {
              txt_cwcs_course_code.CssClass = "textbox_readonly";
            }
          }
          else if (school_year_as_of_fall < 2018)
          {
            ph_cwcs_course_code.Visible = false;
            ph_stateCourseCodeApiNotAvailable.Visible = true;
            ph_stateCourseCodeApiAvailable.Visible = false;

            if (!edit_allowed)
            {
              txt_wiNoApiStateCourseCode.CssClass = "textbox_readonly";
            }

            // The same validator runs on blur and on save; when it returns false from onclick, the
            // save postback does not happen.
            txt_wiNoApiStateCourseCode.Attributes.Add("onblur", "javascript:return ValidateRalvoBexCourseCode()");
            btn_save_course.Attributes.Add("onclick", "javascript:return ValidateRalvoBexCourseCode()");
          }
          else
          {
            ph_cwcs_course_code.Visible = false;
            ph_stateCourseCodeApiNotAvailable.Visible = false;
            ph_stateCourseCodeApiAvailable.Visible = true;

            //Check for valid static tables
            string RalvobexCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";
            string CwcsRalvoBexCareerPathwayTable = "static_programs_cte_careerPathway_ralvobex_wi";

            // When the crosswalk table is missing, the page shows an alert and returns here, which
            // also skips the read-only lock and the panel refresh at the end of the method.
            if (!SqlGenericFunctions.TableExists(RalvobexCrosswalkTable))
            {
              ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your course table by using Wisconsin - WISEdata - Update Tables and select Update Courses option'); </script>", false);
              return;
            }

            // A missing career pathway table only warns and goes on. When the table is present but
            // has one row or none for this fall year, the page warns and returns the same way as
            // the crosswalk check.
            if (!SqlGenericFunctions.TableExists(CwcsRalvoBexCareerPathwayTable))
            {
              ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('Missing table: static_programs_cte_careerPathway_ralvobex_wi.  Please contact zenretix support.'); </script>", false);
            }
            else
            {
              string sql2 = " SELECT CareerPathwayTypeId, CareerPathwayDescription, YearAsOfFall "
                + "FROM " + CwcsRalvoBexCareerPathwayTable + " "
                + "WHERE YearAsOfFall = " + school_year_as_of_fall.ToString() + ";";

              DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql2);
              if (dt.Rows.Count <= 1)
              {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your career pathway table by using Wisconsin - WISEdata - Update Tables and select Update Career Pathways option'); </script>", false);
                return;
              }
            }
          

            // The combo box and CWCS textbox are locked again here for users without the edit
            // privilege.
            if (!edit_allowed)
            {
              txt_cwcs_course_code.Enabled = false;
              rcb_stateCourseCode_WI.Enabled = false;
              rcb_stateCourseCode_WI.CssClass = "dropdownlist_readonly";
            }
          }
        }
      }
      else
      {
        ph_wisconsin_specific.Visible = false;
      }
      // The course panel is refreshed so the visibility changes above reach the browser.
      update_panel_course.Update();
    }
  }

  /// <summary>
  /// Binds the origination codes for the given year; the returned table must supply "text" and
  /// "value" columns.
  /// </summary>
  protected void LoadCourseOriginationCodes(string school_year_as_of_fall)
  {
    DataTable dt = new DataTable();
    dt = Student.LoadCourseOriginationCodes(school_year_as_of_fall);

    ddl_course_orig.DataTextField = "text";
    ddl_course_orig.DataValueField = "value";
    ddl_course_orig.DataSource = dt;
    ddl_course_orig.DataBind();
  }

  /// <summary>
  /// Binds the accreditation program areas for the given year, using the same "text" and "value"
  /// column convention as the origination list.
  /// </summary>
  protected void LoadAccreditationProgramAreaCodes(string school_year_as_of_fall)
  {
    DataTable dt = new DataTable();
    dt = Student.LoadAccreditationProgramArea(school_year_as_of_fall);

    ddl_accreditation_pgm_area.DataTextField = "text";
    ddl_accreditation_pgm_area.DataValueField = "value";
    ddl_accreditation_pgm_area.DataSource = dt;
    ddl_accreditation_pgm_area.DataBind();
  }

  /// <summary>
  /// Lists each year present in the transcript table, newest first. Each item shows the school year
  /// text and uses the ending year as its value; for example Year 2024 is shown as "2023-2024".
  /// </summary>
  protected void LoadYears()
  {
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

    string sql = "SELECT DISTINCT tc.Year, CAST(CONCAT(tc.Year-1,'-',tc.Year) AS CHAR) As SchoolYear " +
             "FROM " + Transcript_Courses + " tc ORDER BY tc.Year DESC;";

    DataTable data = DataAccess.RunSqlQuerywithDataTable(sql);

    ddl_years.DataTextField = "SchoolYear";
    ddl_years.DataValueField = "Year";
    ddl_years.DataSource = data;
    ddl_years.DataBind();

    // The session holds a fall year and the list values are ending years, so a session fall year
    // of 2023 selects 2024.
    ddl_years.SelectedValue = Convert.ToString(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
  }

  /// <summary>
  /// Sets the add-course controls for the selected year and, when pCourseNumber is empty, fills it
  /// with the first listed course so LoadCourseInfo has a row to read. It binds no list itself.
  /// </summary>
  protected void LoadCourseList()
  {
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

    string school_year = ddl_years.SelectedValue;
    string sql = "";

    // From ending year 2022 (fall 2021) the assignable numbers are 1-999 and the list is ordered
    // by UserCourseID as a number. Earlier years use 601-999 and order by CourseNum.
    if (Convert.ToInt32(school_year) >= 2022)
    {
      sql = "SELECT CourseNum FROM " + Transcript_Courses + " tc WHERE Year = " + school_year + " AND ((CourseName IS NOT NULL AND CourseName != '') OR (CourseNum >= " + 1.ToString() + " AND CourseNum <= " + 999.ToString() + ")) ORDER BY CourseName, CAST(UserCourseID AS SIGNED);";

      string checkLimit999 = "SELECT CourseNum FROM " + Transcript_Courses + " WHERE Year = " + school_year + " AND CourseNum >= " + 1.ToString() + " AND CourseNum <= " + 999.ToString() + ";";
      DataTable dt999 = DataAccess.RunSqlQuerywithDataTable(checkLimit999);
      // Once all 999 assignable numbers are in use the add section is hidden, because
      // btn_add_course_Click would find no free number in that range.
      if (dt999.Rows.Count >= 999)
      {
        ph_add_course.Visible = false;
      }
      else
      {
        ph_add_course.Visible = true;
        lbl_add_course.Visible = true;
        ddl_add_course.Visible = false;
        btn_add_course.Visible = true;
        btn_add_course.Enabled = true;
      }

      update_panel_course.Update();
    }
    else
    {
      sql = "SELECT CourseNum FROM " + Transcript_Courses + " WHERE Year = " + school_year + " AND ((CourseName IS NOT NULL AND CourseName != '') OR (CourseNum >= " + 601.ToString() + " AND CourseNum <= " + 999.ToString() + ")) ORDER BY CourseName, CourseNum;";
      ph_add_course.Visible = true;
      lbl_add_course.Visible = true;
      ddl_add_course.Visible = true;
      btn_add_course.Visible = false;
      update_panel_course.Update();
    }
    
    // Rows with a name, plus unnamed rows in the assignable range, are listed. MySQL sorts NULL
    // names first in ascending order, so an unnamed row in the range becomes the default before
    // any named row.
    DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
    string selectedValue = "";
    if (dt.Rows.Count > 0) 
    {
      selectedValue = dt.Rows[0]["CourseNum"].ToString();
    }

    // An existing selection is kept, so callers that set pCourseNumber first keep their row.
    // ddl_years_SelectedIndexChanged clears it first to get the new year's default.
    if (pCourseNumber == "")
    {
      pCourseNumber = selectedValue;
    }
  }

  /// <summary>
  /// Fills ddl_add_course with each number from 601 to 999 that the selected year does not use yet,
  /// with each number shown as its own text.
  /// </summary>
  protected void LoadCoursesToAdd()
  {
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
    string school_year = ddl_years.SelectedValue;

    DataTable dt1 = new DataTable();
    DataTable dt2 = new DataTable();

    string sql1 = "SELECT tc.CourseNum "
      + ", tc.CourseName "
      + "FROM " + Transcript_Courses + " tc "
      + "WHERE tc.Year = " + school_year + " AND tc.CourseNum >= " + 601.ToString() + " "
      + "AND tc.CourseNum <= " + 999.ToString() + ";";

    dt1 = DataAccess.RunSqlQuerywithDataTable(sql1);

    dt2 = dt1.Clone();
    // Each candidate is looked up in dt1 with DataTable.Select. For example, if 601 and 602 exist,
    // the list starts at 603 and ends at 999 unless higher numbers are also taken.
    for (int i = 601; i <= 999; i++)
    {
      if (dt1.Select("CourseNum = " + i).Length == 0)
      {
        DataRow row = dt2.NewRow();
        row["CourseNum"] = i;
        row["CourseName"] = i.ToString();
        dt2.Rows.Add(row);
      }
    }

    if (dt2.Rows.Count > 0)
    {
      ddl_add_course.DataTextField = "CourseName";
      ddl_add_course.DataValueField = "CourseNum";
      ddl_add_course.DataSource = dt2;
      ddl_add_course.DataBind();
      // The blank first item means nothing is chosen yet; ddl_add_course_SelectedIndexChanged
      // keeps the add button hidden while it is selected.
      ddl_add_course.Items.Insert(0, "");
      ph_add_course.Visible = true;
      ddl_add_course.SelectedIndex = 0;
    }
    else
    {
      // When all 399 numbers are used the add section is hidden.
      ph_add_course.Visible = false;
    }
    update_panel_course.Update();
  }

  /// <summary>
  /// Reads the pCourseNumber row of the selected year into the form. In mode 5 it joins the
  /// crosswalk and pathway tables, and it then decides which fields can be edited. Rows[0] is read
  /// without a check, so the row must exist.
  /// </summary>
  protected void LoadCourseInfo()
  {
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

    string sSchoolYear = ddl_years.SelectedValue;
    string sSchoolYearDBNum;
    int iSchoolYear = Convert.ToInt32(sSchoolYear);
    int clientNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    bool studentCngIDPrimarykExists = false;
    int stateReporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;


    // Subtracting one gives the fall year, which is used for the crosswalk join, the lock rules
    // and the table suffix; for example 2024 becomes 2023 and then "2324".
    iSchoolYear = iSchoolYear - 1;
    sSchoolYearDBNum = string.Format("{0:00}{1:00}",
                                            (iSchoolYear % 100),                    // %100 gives us the 2 digit num
                                            ((iSchoolYear + 1) % 100));

    string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sSchoolYearDBNum);
    string sqlStudents = "SELECT * FROM " + Students + ";";

    // Probes the fall year's Students table. The flag is true only if the select succeeds, and the
    // per-course lock below applies only in that case.
    try {
        DataAccess.RunSqlQuerywithDataTable(sqlStudents);
        studentCngIDPrimarykExists = true;
    }
    catch {
        studentCngIDPrimarykExists = false;
    }
    

    string sql = "SELECT tc.CourseNum "
              + ", tc.UserCourseID "
              + ", tc.CourseName "
              + ", tc.CourseWeight "
              + ", tc.Divisor "
              + ", tc.IsCourseInGPA "
              + ", tc.IsCourseInGCR " 
              + ", tc.GradingScaleType "
              + ", CAST((CASE WHEN tc.CourseSite IS NULL     OR tc.CourseSite='0'    THEN '1' ELSE tc.CourseSite END) AS CHAR) AS CourseOrigination "
              + ", CAST((CASE WHEN tc.AccredProgArea IS NULL OR tc.AccredProgArea='' THEN '0' ELSE tc.AccredProgArea END) AS CHAR) AS AccredProgArea "
              + ", tc.ScedCode "
              + ", tc.RalvoBexCourseCode "
              + ", tc.CommonCourseNumber "
              + ", tc.UpdateDate ";
    // The Iowa flag column is selected only in mode 4, because it is read only in the Iowa branch
    // further down.
    if (stateReporting == 4) //Iowa
    {
      sql = sql + ", tc.IncludeInStateReporting ";
    }

    // IFNULL turns a missing crosswalk match into 0 for the three flags, so Convert.ToBoolean
    // below gets a number instead of DBNull.
    if (stateReporting == 5) //Wisconsin
    {
      sql = sql + ", ccw.RalvoBexTitle " 
                + ", ccw.Description " 
                + ", ccw.Rigor " 
                + ", IFNULL(ccw.IsAdvancedPlacement,0) AS IsAdvancedPlacement "
                + ", IFNULL(ccw.IsInternationalBaccalaureate,0) AS IsInternationalBaccalaureate "
                + ", IFNULL(ccw.IsCareerTechnical,0) AS IsCareerTechnical "
                + ", ccw.CwcsCode "
                + ", ccw.Sced5Code "
                + ", ccw.Sced6Code "
                + ", ccw.Sced7Code "
                + ", ccw.CteCareerPathwayType1 "
                + ", ccw.CteCareerPathwayType2 "
                + ", ccw.CteCareerPathwayType3 "
                + ", ccw.ActiveYear "
                + ", ccw.Comment "
                + ", path1.CareerPathwayDescription AS CareerPathwayDescription1 "
                + ", path2.CareerPathwayDescription AS CareerPathwayDescription2 "
                + ", path3.CareerPathwayDescription AS CareerPathwayDescription3 ";
    }

    sql = sql + " FROM " + Transcript_Courses + " tc ";

    if (stateReporting == 5) //Wisconsin
    {
      string RalvobexCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";
      string CwcsRalvoBexCareerPathwayTable = "static_programs_cte_careerPathway_ralvobex_wi";

      // The LEFT JOINs keep the course row even without a crosswalk match. The crosswalk row is
      // matched by code and fall year, and each of up to three pathway types is matched within
      // that same year.
      sql = sql + " LEFT JOIN " + RalvobexCrosswalkTable + " ccw "
        + " ON tc.RalvoBexCourseCode = ccw.Code AND ccw.YearAsOfFall = " + iSchoolYear + " "
        + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path1 "
        + " ON ccw.CteCareerPathwayType1 = path1.CareerPathwayTypeId AND path1.YearAsOfFall =  ccw.YearAsOfFall "
        + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path2 "
        + " ON ccw.CteCareerPathwayType2 = path2.CareerPathwayTypeId AND path2.YearAsOfFall =  ccw.YearAsOfFall "
        + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path3 "
        + " ON ccw.CteCareerPathwayType3 = path3.CareerPathwayTypeId AND path3.YearAsOfFall =  ccw.YearAsOfFall ";
    }

    // Both keys pass through Convert.ToInt32 before going into the SQL, so a non-numeric
    // pCourseNumber throws here.
    sql = sql + "WHERE tc.CourseNum = " + Convert.ToInt32(pCourseNumber).ToString() + " AND tc.Year = " + Convert.ToInt32(sSchoolYear).ToString() + ";";

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

    lbl_course_number_txt.Text = dt.Rows[0]["CourseNum"].ToString();
    txt_course_name.Text = dt.Rows[0]["CourseName"].ToString();
    txt_user_course_id.Text = dt.Rows[0]["UserCourseID"].ToString();

    // This is the same fall-2021 split as in Page_Load, applied again because this method also
    // runs after year and course changes.
    if (iSchoolYear >= 2021)
    {
      lbl_course_number_txt.Visible = false;
      txt_user_course_id.Visible = true;
    }
    else
    {
      lbl_course_number_txt.Visible = true;
      txt_user_course_id.Visible = false;
    }

    // The weight is shown with three decimals; for example 1.5 becomes "1.500".
    decimal course_weight = Convert.ToDecimal(dt.Rows[0]["CourseWeight"]);
    txt_weight.Text = course_weight.ToString("N3");
    cb_gradcredit.Checked = System.Convert.ToBoolean(dt.Rows[0]["IsCourseInGCR"]);
    cb_cumgpa.Checked = System.Convert.ToBoolean(dt.Rows[0]["IsCourseInGPA"]);
    ddl_divisor.SelectedValue = dt.Rows[0]["Divisor"].ToString();
    ddl_grade_scale.SelectedValue = dt.Rows[0]["GradingScaleType"].ToString();
    // The CASE expressions in the query map NULL or '0' origination to '1' and a NULL or empty
    // program area to '0', so both lists always get a selectable value.
    ddl_course_orig.SelectedValue = dt.Rows[0]["CourseOrigination"].ToString();
    ddl_accreditation_pgm_area.SelectedValue = dt.Rows[0]["AccredProgArea"].ToString();

    txt_ia_common_course_number.Text = dt.Rows[0]["CommonCourseNumber"].ToString();

    // The Iowa checkbox stays hidden unless the mode 4 branch below shows it.
    cb_IncludeInStateReporting.Visible = false;
    if (stateReporting == 5) //Wisconsin
    {
      // this is ScedCode in Transcript_Courses, which is sced5code
      txt_cwcs_course_code.Text = dt.Rows[0]["ScedCode"].ToString();

      // fill in course info based on edficoursecode
      lbl_sced6_code.Text = dt.Rows[0]["Sced6Code"].ToString();
      lbl_sced7_code.Text = dt.Rows[0]["Sced7Code"].ToString();
      lbl_state_course_title_wi.Text = dt.Rows[0]["RalvoBexTitle"].ToString();
      lbl_rigor.Text = dt.Rows[0]["Rigor"].ToString();

      bool isAP = Convert.ToBoolean(dt.Rows[0]["IsAdvancedPlacement"]);
      lbl_ap.Text = isAP ? "Y" : "N";

      bool isIB = Convert.ToBoolean(dt.Rows[0]["IsInternationalBaccalaureate"]);
      lbl_ib.Text = isIB ? "Y" : "N";

      bool isCTE = Convert.ToBoolean(dt.Rows[0]["IsCareerTechnical"]);
      lbl_cte.Text = isCTE ? "Y" : "N";

      // DBNull.ToString gives an empty string, so a NULL ActiveYear shows "Active Year: ALL", and
      // the comment is added only when it has text.
      bool hasActiveYear = dt.Rows[0]["ActiveYear"].ToString() != "";
      bool hasComment = dt.Rows[0]["Comment"].ToString() != "";

      lbl_info_wi.Text = (hasActiveYear ? "Active Year: " + dt.Rows[0]["ActiveYear"].ToString() : "Active Year: ALL") + (hasComment ? "   Comment: " + dt.Rows[0]["Comment"].ToString() : "");

      // Each description is added only when its type id is present, and entries 2 and 3 carry a
      // leading "; " separator.
      bool hasCTEPath1 = dt.Rows[0]["CteCareerPathwayType1"].ToString() != "";
      bool hasCTEPath2 = dt.Rows[0]["CteCareerPathwayType2"].ToString() != "";
      bool hasCTEPath3 = dt.Rows[0]["CteCareerPathwayType3"].ToString() != "";

      // Example return: Personal Care Services; Culinary Arts; Customer Service
      lbl_cte_pathways.Text = (hasCTEPath1 ? dt.Rows[0]["CareerPathwayDescription1"].ToString() : "")
        + (hasCTEPath2 ? "; " + dt.Rows[0]["CareerPathwayDescription2"].ToString() : "")
        + (hasCTEPath3 ? "; " + dt.Rows[0]["CareerPathwayDescription3"].ToString() : "");

      // If assigning the stored code to the combo box throws, the combo falls back to value "0"
      // shown as "Not Specified".
      try
      {
        rcb_stateCourseCode_WI.SelectedValue = dt.Rows[0]["RalvoBexCourseCode"].ToString();
        rcb_stateCourseCode_WI.Text = dt.Rows[0]["RalvoBexCourseCode"].ToString();
      }
      catch
      {
        rcb_stateCourseCode_WI.SelectedValue = "0";
        rcb_stateCourseCode_WI.Text = "Not Specified";
      }

      // The plain textbox gets the same stored code, for the years that type the code instead of
      // using the combo box.
      txt_wiNoApiStateCourseCode.Text = dt.Rows[0]["RalvoBexCourseCode"].ToString();

      // The hidden field ends up holding the code loaded from the database, with NULL stored as
      // "0"; the first assignment is replaced by one of the two branches that follow.
      hdn_rcb_stateCourseCode_orig_value.Value = rcb_stateCourseCode_WI.SelectedValue;
      if (Convert.IsDBNull(dt.Rows[0]["RalvoBexCourseCode"]))
      {
        hdn_rcb_stateCourseCode_orig_value.Value = "0";
      }
      else
      {
        hdn_rcb_stateCourseCode_orig_value.Value = dt.Rows[0]["RalvoBexCourseCode"].ToString();
      }
    }
    else if (stateReporting == 4) //Iowa
    {
      // In mode 4 the flag is shown but cannot be changed on this page.
      cb_IncludeInStateReporting.Visible = true;
      cb_IncludeInStateReporting.Enabled = false;
      cb_IncludeInStateReporting.CssClass = "checkbox_readonly";
      cb_IncludeInStateReporting.Checked = Convert.ToBoolean(dt.Rows[0]["IncludeInStateReporting"]);
    }

    // Holds the row's UpdateDate as text; btn_save_course_Click compares it with the database
    // value to detect a save by someone else.
    txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();

    // disable the controls if this course is not editable
    if ((iSchoolYear >= 2021 && Convert.ToInt32(pCourseNumber) > 999) || iSchoolYear < 2021 && Convert.ToInt32(pCourseNumber) <= 599)
    {
      // Inside the locked number ranges (above 999 from fall 2021, or 599 or below before; for
      // example fall 2020 course 450), fields are disabled only when the Students probe succeeded.
      // Otherwise they are enabled as for any other course.
      if (studentCngIDPrimarykExists)
      {
        // From fall 2021 the message gives no number range, since the editable range there is
        // 1-999.
        if (iSchoolYear >= 2021)
        {
          lbl_NoEdit.Text = "This course is not editable.<br>To edit this course please use (Schedules->Course->Edit Data).";
        }
        else
        {
          lbl_NoEdit.Text = "This course is not editable.<br>Only courses numbered 601 to 999 can be edited.<br>To edit this course please use (Schedules->Course->Edit Data).";
        }


        lbl_NoEdit.Visible = true;
        txt_course_name.Enabled = false;
        txt_course_name.CssClass = "textbox_readonly";

        txt_user_course_id.Enabled = false;
        txt_user_course_id.CssClass = "textbox_readonly";
        txt_weight.Enabled = false;
        txt_weight.CssClass = "textbox_readonly";
        cb_gradcredit.Enabled = false;
        cb_cumgpa.Enabled = false;
        ddl_divisor.Enabled = false;
        ddl_grade_scale.Enabled = false;
        ddl_course_orig.Enabled = false;
        ddl_accreditation_pgm_area.Enabled = false;
        rcb_stateCourseCode_WI.Enabled = false;
        rcb_stateCourseCode_WI.CssClass = "dropdownlist_readonly";
        txt_wiNoApiStateCourseCode.Enabled = false;
        txt_wiNoApiStateCourseCode.CssClass = "textbox_readonly";
        txt_cwcs_course_code.Enabled = false;
        txt_cwcs_course_code.CssClass = "textbox_readonly";
        txt_ia_common_course_number.Enabled = false;
        txt_ia_common_course_number.CssClass = "textbox_readonly";
        btn_save_course.Enabled = false;
      }
      else
      {
        // The probe failed, so this locked-range course is treated as editable.
        lbl_NoEdit.Visible = false;
        txt_course_name.Enabled = true;
        txt_course_name.CssClass = "textbox";

        txt_user_course_id.Enabled = true;
        txt_user_course_id.CssClass = "textbox";
        txt_weight.Enabled = true;
        txt_weight.CssClass = "textbox";
        cb_gradcredit.Enabled = true;
        cb_cumgpa.Enabled = true;
        ddl_divisor.Enabled = true;
        ddl_grade_scale.Enabled = true;
        ddl_course_orig.Enabled = true;
        ddl_accreditation_pgm_area.Enabled = true;
        rcb_stateCourseCode_WI.Enabled = true;
        rcb_stateCourseCode_WI.CssClass = "";
        txt_wiNoApiStateCourseCode.Enabled = true;
        txt_wiNoApiStateCourseCode.CssClass = "textbox";
        txt_cwcs_course_code.Enabled = true;
        txt_cwcs_course_code.CssClass = "textbox";
        txt_ia_common_course_number.Enabled = true;
        txt_ia_common_course_number.CssClass = "textbox";
        btn_save_course.Enabled = true;
      }
    }
    else
    {
      // Courses outside the locked ranges get every field and the save button enabled;
      // edit_allowed is not checked here.
      lbl_NoEdit.Visible = false;
      txt_course_name.Enabled = true;
      txt_course_name.CssClass = "textbox";

      txt_user_course_id.Enabled = true;
      txt_user_course_id.CssClass = "textbox";
      txt_weight.Enabled = true;
      txt_weight.CssClass = "textbox";
      cb_gradcredit.Enabled = true;
      cb_cumgpa.Enabled = true;
      ddl_divisor.Enabled = true;
      ddl_grade_scale.Enabled = true;
      ddl_course_orig.Enabled = true;
      ddl_accreditation_pgm_area.Enabled = true;
      rcb_stateCourseCode_WI.Enabled = true;
      rcb_stateCourseCode_WI.CssClass = "";
      txt_wiNoApiStateCourseCode.Enabled = true;
      txt_wiNoApiStateCourseCode.CssClass = "textbox";
      txt_cwcs_course_code.Enabled = true;
      txt_cwcs_course_code.CssClass = "textbox";
      txt_ia_common_course_number.Enabled = true;
      txt_ia_common_course_number.CssClass = "textbox";
      btn_save_course.Enabled = true;
    }

    // Clears the typed search text in the course combo box after a row is loaded.
    wc_courses.Text = "";

    update_panel_course.Update();
  }

  /// <summary>
  /// Reloads the form for a newly chosen year and repeats the state-code section setup done in
  /// Page_Load.
  /// </summary>
  protected void ddl_years_SelectedIndexChanged(object sender, EventArgs e)
  {
    short stateRepting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
    Int16 sSchoolYear = Convert.ToInt16(ddl_years.SelectedValue);
    Int16 sSchoolFallYear = sSchoolYear;
    sSchoolFallYear--;
    // Suffix from the fall year; for example ending year 2024 gives fall 2023 and "2324".
    string sSchoolYearDBNum = string.Format("{0:00}{1:00}", (sSchoolFallYear % 100), ((sSchoolFallYear + 1) % 100));
    string sAPIProfile = "";

    // Clearing the number lets LoadCourseList pick the new year's first course before
    // LoadCourseInfo reads it.
    pCourseNumber = "";

    LoadCourseList();
    LoadCourseInfo();
    // The 601-999 add list exists only before fall 2021.
    if (sSchoolFallYear < 2021)
    {
      LoadCoursesToAdd();
    }
    LoadCourseOriginationCodes(sSchoolFallYear.ToString());
    LoadAccreditationProgramAreaCodes(sSchoolFallYear.ToString());


    // Juniper Connect integration
    if (stateRepting == 5)
    {
      // Unlike Page_Load, this query also requires IsEnabled=1, so a disabled integration leaves
      // sAPIProfile empty and the else branch hides all three code sections.
      DataTable dtIntegrations = new DataTable();
      string sIntegraions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", sSchoolYearDBNum);

      string sql3 = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile "
                              + "FROM " + sIntegraions + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";";

      try
      {
        dtIntegrations = DataAccess.RunSqlQuerywithDataTable(sql3);
      }
      catch (Exception)
      {
      }

      if (dtIntegrations.Rows.Count > 0)
      {
        sAPIProfile = dtIntegrations.Rows[0]["Profile"].ToString();
      }

      if (sAPIProfile == "Public")
      {
        string wc_limit = "LIMIT 150";

        LoadCourseCodeList_WI(wc_limit, "");

        // The same three fall-year branches as in Page_Load: before 2016, 2016 to 2017, and 2018
        // or later.
        if (sSchoolFallYear < 2016)
        {
          ph_cwcs_course_code.Visible = true;
          ph_stateCourseCodeApiNotAvailable.Visible = false;
          ph_stateCourseCodeApiAvailable.Visible = false;

          if (!edit_allowed)
          {
            txt_cwcs_course_code.CssClass = "textbox_readonly";
          }
        }
        else if (sSchoolFallYear < 2018)
        {
          ph_cwcs_course_code.Visible = false;
          ph_stateCourseCodeApiNotAvailable.Visible = true;
          ph_stateCourseCodeApiAvailable.Visible = false;

          if (!edit_allowed)
          {
            txt_wiNoApiStateCourseCode.CssClass = "textbox_readonly";
          }

          txt_wiNoApiStateCourseCode.Attributes.Add("onblur", "javascript:return ValidateRalvoBexCourseCode()");
          btn_save_course.Attributes.Add("onclick", "javascript:return ValidateRalvoBexCourseCode()");
        }
        else
        {
          ph_cwcs_course_code.Visible = false;
          ph_stateCourseCodeApiNotAvailable.Visible = false;
          ph_stateCourseCodeApiAvailable.Visible = true;

          //Check for valid static tables
          string RalvobexCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";
          string CwcsRalvoBexCareerPathwayTable = "static_programs_cte_careerPathway_ralvobex_wi";

          // A missing crosswalk table alerts and returns before the final panel refresh, as in
          // Page_Load.
          if (!SqlGenericFunctions.TableExists(RalvobexCrosswalkTable))
          {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your course table by using Wisconsin - WISEdata - Update Tables and select Update Courses option'); </script>", false);
            return;
          }

          if (!SqlGenericFunctions.TableExists(CwcsRalvoBexCareerPathwayTable))
          {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('Missing table: static_programs_cte_careerPathway_ralvobex_wi.  Please contact zenretix support.'); </script>", false);
          }
          else
          {
            string sql2 = " SELECT CareerPathwayTypeId, CareerPathwayDescription, YearAsOfFall "
              + "FROM " + CwcsRalvoBexCareerPathwayTable + " "
              + "WHERE YearAsOfFall = " + sSchoolFallYear.ToString() + ";";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql2);
            // The threshold is the same as in Page_Load: one pathway row or none for the fall year
            // counts as not updated.
            if (dt.Rows.Count <= 1)
            {
              ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('You must update your career pathway table by using Wisconsin - WISEdata - Update Tables and select Update Career Pathways option'); </script>", false);
              return;
            }
          }

          if (!edit_allowed)
          {
            txt_cwcs_course_code.Enabled = false;
            rcb_stateCourseCode_WI.Enabled = false;
            rcb_stateCourseCode_WI.CssClass = "dropdownlist_readonly";
          }
        }
      }
      else
      {
        // A non-Public or absent profile hides every state-code input for this year.
        ph_cwcs_course_code.Visible = false;
        ph_stateCourseCodeApiNotAvailable.Visible = false;
        ph_stateCourseCodeApiAvailable.Visible = false;
      }
    }
    update_panel_course.Update();
  }

  /// <summary>
  /// Index 0 is the blank item inserted by LoadCoursesToAdd, so the add button shows only once a
  /// real number is picked.
  /// </summary>
  protected void ddl_add_course_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (ddl_add_course.SelectedIndex == 0)
    {
      btn_add_course.Visible = false;
      btn_add_course.Enabled = false;
    }
    else
    {
      btn_add_course.Visible = true;
      btn_add_course.Enabled = true;
    }
    update_panel_course.Update();
  }

  /// <summary>
  /// Returns the courses that match a search text for the course combo box, with the same year
  /// split as the other LoadCourseList. From 2022 it matches name or UserCourseID; before that it
  /// matches name or CourseNum and includes unnamed rows numbered 600 or above.
  /// </summary>
  protected DataTable LoadCourseList(string limit, string filterString)
  {
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
    string school_year = ddl_years.SelectedValue;
    // The search text is cleaned before it is placed inside the LIKE patterns.
    filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);

    string sqlFilterExpression = "";
    string sql = "";

    if (Convert.ToInt32(school_year) >= 2022)
    {
      sqlFilterExpression = "AND (tc.CourseName LIKE '%" + filterString + "%' OR tc.UserCourseID LIKE '%" + filterString + "%')";
      // CourseNum stays the item value so a selection maps back to pCourseNumber. CourseNumSort
      // casts UserCourseID to a number so that "10" sorts after "9".
      sql = "SELECT CAST(tc.CourseNum AS CHAR) AS CourseNum "
        + ", CAST(tc.UserCourseID AS CHAR) AS CourseNumDisplay "
        + ", CAST(tc.UserCourseID AS SIGNED) AS CourseNumSort "
        + ", IFNULL(tc.CourseName, ' ') AS CourseName FROM " + Transcript_Courses + " tc "
        + "WHERE tc.Year = " + school_year + " " + sqlFilterExpression + "AND ((tc.CourseName IS NOT NULL AND tc.CourseName != '') OR (tc.CourseNum >= " + 1.ToString() + " "
        + "AND tc.CourseNum <= " + 999.ToString() + ")) ORDER BY CourseNumSort;";
    }
    else
    {
      sqlFilterExpression = "AND (tc.CourseName LIKE '%" + filterString + "%' OR tc.CourseNum LIKE '%" + filterString + "%')";
      sql = "SELECT CAST(tc.CourseNum AS CHAR) AS CourseNum "
        + ", CAST(tc.CourseNum AS CHAR) AS CourseNumDisplay "
        + ", tc.CourseNum AS CourseNumSort "
        + ", IFNULL(tc.CourseName, ' ') AS CourseName "
        + "FROM " + Transcript_Courses + " tc "
        + "WHERE tc.Year = " + school_year + " " + sqlFilterExpression
        + "AND ((tc.CourseName IS NOT NULL AND tc.CourseName != '') OR (tc.CourseNum >= 600)) ORDER BY CourseNumSort;";
    }

    return DataAccess.RunSqlQuerywithDataTable(sql);
  }

  /// <summary>
  /// Answers the combo box's load-on-demand request using the typed text in e.Text, binding course
  /// names as text and CourseNum as value.
  /// </summary>
  protected void wc_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
  {
    string wc_limit = "LIMIT 150";
    DataTable dt = LoadCourseList(wc_limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

    wc_courses.DataTextField = "CourseName";
    wc_courses.DataValueField = "CourseNum";
    wc_courses.DataSource = dt;
    wc_courses.DataBind();
  }

  /// <summary>
  /// Switches the form to the chosen course. A blank or non-numeric value leaves pCourseNumber and
  /// the form unchanged, and only the panel is refreshed.
  /// </summary>
  protected void wc_courses_ValueChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
  {
    string school_year = ddl_years.SelectedValue;
    string sSelectedCourseValue = wc_courses.SelectedValue;
    int selectedCourseNum;

    if (sSelectedCourseValue != "" && int.TryParse(sSelectedCourseValue, out selectedCourseNum))
    {
      pCourseNumber = selectedCourseNum.ToString();
      LoadCourseInfo();

      wc_courses.Focus();    
    }
    update_panel_course.Update();
  }

  /// <summary>
  /// Writes the form back to the transcript row, guarded by the update-date check. It then
  /// recomputes transcript-linked grade data when the admin setting asks for it, and reloads the
  /// form.
  /// </summary>
  protected void btn_save_course_Click(object sender, EventArgs e)
  {
    string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

    double course_weight = 0;
    string Transcript_Settings = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

    string school_year = ddl_years.SelectedValue;
    // The key comes from the number label that LoadCourseInfo filled from the loaded row.
    string course_number = lbl_course_number_txt.Text;
    string course_name = txt_course_name.Text.Trim();
    string course_user_number = GalmeNia.Common_thread_safe.StringCleaner(txt_user_course_id.Text.Trim());
    short stateReporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
    

    // A non-empty name is cleaned and quoted, while an empty name is written as SQL NULL.
    if (course_name != "")
    {
      course_name = "'" + GalmeNia.Common_thread_safe.StringCleaner(course_name) + "'";
    }
    else
    {
      course_name = "NULL";
    }

    // A blank weight is saved as 0; any other text must convert to a double.
    if (txt_weight.Text == "")
    {
      course_weight = 0.000;
    }
    else
    {
      course_weight = Convert.ToDouble(txt_weight.Text);
    }

    string divisor = ddl_divisor.SelectedValue;
    bool cumgpa = cb_cumgpa.Checked;
    bool gradcredit = cb_gradcredit.Checked;
    string grade_scale = ddl_grade_scale.SelectedValue;
    string course_orig = ddl_course_orig.SelectedValue;
    string accred_pgm_area = ddl_accreditation_pgm_area.SelectedValue;
    string ia_common_course_number = GalmeNia.Common_thread_safe.StringCleaner(txt_ia_common_course_number.Text);

    // Non-Wisconsin buildings store "0" as the state course code.
    string stateCourseCode = "0";

    if (stateReporting == 5) //Wisconsin
    {
      // Ending years before 2019 (fall before 2018) take the typed code and later years take the
      // combo selection; an empty result becomes "0".
      if (Convert.ToInt16(school_year) < 2019)
      {
        stateCourseCode = txt_wiNoApiStateCourseCode.Text.Trim();
      }
      else
      {
        stateCourseCode = rcb_stateCourseCode_WI.SelectedValue;
      }

      if (stateCourseCode == "")
      {
        stateCourseCode = "0";
      }
      stateCourseCode = GalmeNia.Common_thread_safe.StringCleaner(stateCourseCode);
    }

    string updateDate = txt_update_date.Text;
    // Re-reads UpdateDate and compares its text with the value captured at load. If another save
    // changed it in the meantime, the update is refused with an alert and the form reloads with
    // the current data.
    string checkUpdateDate = "SELECT tc.UpdateDate FROM " + Transcript_Courses + " tc WHERE tc.CourseNum = " + course_number + " AND tc.Year = " + school_year + ";";
    DataTable dtUp = DataAccess.RunSqlQuerywithDataTable(checkUpdateDate);
    string compareUp = dtUp.Rows[0]["UpdateDate"].ToString();

    if (updateDate == compareUp)
    {
      // From 2022, UserCourseID must not appear on any other row of that year's Courses table
      // (when the table exists) or of the same year's transcript rows.
      if (Convert.ToInt32(school_year) >= 2022)
      {
        int clientID = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The Courses table suffix comes from the ending year; for example 2024 gives "2324".
        string courses_school_year = string.Format("{0:00}{1:00}", ((Convert.ToInt32(school_year)-1) % 100), (Convert.ToInt32(school_year) % 100));
        string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", courses_school_year, clientID);
        
        if (SqlGenericFunctions.TableExists(Courses))
        {
          string sqlCheckdupl = "SELECT c.CourseNum FROM " + Courses + " c WHERE c.UserCourseID = '" 
            + course_user_number + "' AND c.CourseNum <> " + course_number 
            + " UNION SELECT tc.CourseNum FROM " + Transcript_Courses + " tc WHERE tc.UserCourseID = '" 
            + course_user_number + "' AND tc.CourseNum <> " + course_number + " AND tc.Year  = " + school_year + ";";
          if (DataAccess.RunSqlQuerywithDataTable(sqlCheckdupl).Rows.Count > 0)
          {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SameUserCourseID", "<script language='javascript'>alert('Please enter a different course number, this one is already being used.'); </script>", false);
            txt_user_course_id.Focus();
            return;
          }
        }

      }

      // The bool values go into the SQL as C# text "True" or "False", which MySQL reads as boolean
      // literals. UpdateDate is set to NOW(), so the next save sees a new token.
      DataAccess.RunNonQueryTransaction(
          "UPDATE " + Transcript_Courses + " tc SET "
        + "tc.UserCourseID = '" + course_user_number + "', "
        + "tc.CourseName = " + course_name + ", "
        + "tc.CourseWeight = " + course_weight + ", "
        + "tc.Divisor = " + divisor + ", "
        + "tc.IsCourseInGPA = " + cumgpa + ", "
        + "tc.IsCourseInGCR = " + gradcredit + ", "
        + "tc.GradingScaleType = " + grade_scale + ", "
        + "tc.CourseSite = " + course_orig + ", "
        + "tc.AccredProgArea = " + accred_pgm_area + ", "
        + "tc.RalvoBexCourseCode = '" + stateCourseCode + "', "
        + "tc.CommonCourseNumber = '" + ia_common_course_number + "', "
        + "tc.UpdateUsername = '" + userName + "', "
        + "tc.UpdateDate = NOW() WHERE tc.CourseNum = " + course_number + " AND tc.Year = " + school_year + ";");
      
      // The transcript link setting is read from the admin table; only when it is true are grade
      // data recomputed below.
      string isTransCumLink = DataAccess.RunSqlQuerywithDataTable("SELECT IsEnableTransCumLink FROM " + Transcript_Settings + ";").Rows[0]["IsEnableTransCumLink"].ToString();
      if (Convert.ToBoolean(isTransCumLink))
      {
        int currentFallYear = Convert.ToInt32(Session["schoolSpecsYear"]);
        int clientNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        int clientNumLong = Lic_Specs.GetClientNumAsLong();
        int clientGpaRound = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNumLong);
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        
        // Every branch below starts at the session fall year and ends at lastYear; for example
        // fall 2023 gives 2023 to 2026. If the fall year is already past lastYear, the loop runs
        // zero times.
        int lastYear = 2026;
        int slideyearstart = 0;
        int slideyearend = 0;

        if ((lastYear - currentFallYear) <= 5)
        {
          if (lastYear == currentFallYear)
          {
            slideyearstart = currentFallYear;
            slideyearend = currentFallYear;
          }
          else
          {
            slideyearstart = currentFallYear;
            slideyearend = lastYear;
          }
        } else {
            slideyearstart = currentFallYear;
            slideyearend = lastYear;
        }
        for (int syearnum = slideyearstart; syearnum <= slideyearend; syearnum++)
        {
          // Years without school data are skipped, and the suffix follows the usual pattern; for
          // example 2025 gives "2526".
          if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(syearnum)))
          {
            string sSchoolYearDBNum = string.Format("{0:00}{1:00}", (syearnum % 100), ((syearnum + 1) % 100));
            //calc student-level GPA per course
            DorneNia.Grades.UseTranscriptDataAll(2, course_number, school_year, syearnum, clientNumLong, clientGpaRound, clientNum, sSchoolYearDBNum, conn);
          }
        }
      }


      // pCourseNumber is unchanged, so the same course reloads with its new UpdateDate.
      LoadCourseList();
      LoadCourseInfo();
    }
    else
    {
      // The alert is followed by a reload, so the user sees the other user's values and a fresh
      // token before trying again.
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
      LoadCourseList();
      LoadCourseInfo();
      return;
    }

    update_panel_course.Update();
  }

  /// <summary>
  /// Inserts a default transcript row (NULL name, weight 0, divisor 1, GPA, credit and report-card
  /// flags on) and shows it.
  /// </summary>
  protected void btn_add_course_Click(object sender, EventArgs e)
  {
    // add a new course to the Transcript_Courses table
    string spSY_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string Transcript_Courses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
    string sSchoolYear = ddl_years.SelectedValue;
    string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

    string sMaxUserCourseNum = "";

    if (Convert.ToInt32(sSchoolYear) >= 2022)
    {
      string checkCourseLimit = "SELECT CourseNum FROM " + Transcript_Courses + " WHERE CourseNum BETWEEN " + 1.ToString() + " AND " + 999.ToString() + " AND Year = " + sSchoolYear + ";";
      DataTable dtChecked = DataAccess.RunSqlQuerywithDataTable(checkCourseLimit);
      // Takes the lowest free number from 1 to 999; for example, if 1 to 3 are used, the new row
      // gets 4.
      for (int i = 1; i <= 999; i++)
      {
        if (dtChecked.Select("CourseNum = " + i).Length == 0)
        {
          pCourseNumber = i.ToString();
          break;
        }
      }

      string sUserCourseIDCheck = "SELECT UserCourseID FROM " + Transcript_Courses + " WHERE Year = " + sSchoolYear + ";";
      if (SqlGenericFunctions.TableExists(spSY_table))
      {
        sUserCourseIDCheck = "SELECT UserCourseID FROM " + spSY_table + " UNION SELECT UserCourseID FROM " + Transcript_Courses + " WHERE Year = " + sSchoolYear + ";";
      }

      DataTable dtSelectionCourses = DataAccess.RunSqlQuerywithDataTable(sUserCourseIDCheck);
      // Takes the first UserCourseID from 6000 to 9000 that neither table uses, compared as text;
      // for example, if 6000 and 6001 exist, the new ID is "6002".
      int userCourseNum = 6000;
      for (int j = 0; j <= 3000; ++j)
      {
        userCourseNum = 6000 + j;
        if (dtSelectionCourses.Select("UserCourseID = '" + userCourseNum.ToString() + "'").Length == 0)
        {
          sMaxUserCourseNum = userCourseNum.ToString();
          break;
        }
      }
    }
    else
    {
      // Before 2022 the number comes from the add list, and UserCourseID is inserted as an empty
      // string.
      pCourseNumber = ddl_add_course.SelectedValue;
    }

    //Insert a default record
    DataAccess.RunNonQueryTransaction("INSERT INTO " + Transcript_Courses + " (CourseNum , UserCourseID , Year , CourseName , CourseWeight "
      + ", Divisor , IsCourseInGPA , IsCourseInGCR , IsCourseOnReportCard , GradingScaleType , CourseSite , AccredProgArea , UpdateUsername , UpdateDate) "
      + "VALUES(" + pCourseNumber + ", '" + sMaxUserCourseNum + "', " + sSchoolYear +", NULL, 0.000, 1, 1, 1, 1, 0, 1, 0, '" + userName + "', NOW());");

    // pCourseNumber was set above, so LoadCourseList keeps it and LoadCourseInfo shows the new
    // row.
    LoadCourseList();
    LoadCourseInfo();

    // The add list is rebuilt so the number just used drops out.
    if (Convert.ToInt32(sSchoolYear) < 2022)
    {
      LoadCoursesToAdd();
    }
    
    update_panel_course.Update();
  }

  /// <summary>
  /// Binds the crosswalk search results with Description as text and Code as value for the state
  /// code combo box.
  /// </summary>
  protected void rcb_stateCourseCode_WI_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
  {
    string wc_limit = "LIMIT 150";
    DataTable dt = LoadCourseCodeList_WI(wc_limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

    rcb_stateCourseCode_WI.DataTextField = "Description";
    rcb_stateCourseCode_WI.DataValueField = "Code";
    rcb_stateCourseCode_WI.DataSource = dt;
    rcb_stateCourseCode_WI.DataBind();

    update_panel_course.Update();
  }

  /// <summary>
  /// Searches the crosswalk for the fall year, first by description or code. Only when that finds
  /// nothing does it search the CwcsCode and Sced5Code-Sced7Code columns. Results are ordered by
  /// description and cut by the limit clause, for example "LIMIT 150".
  /// </summary>
  protected DataTable LoadCourseCodeList_WI(string limit, string expression)
  {
    //static_RalvobexToCwcsCourseCodeCrosswalk
    string RalvobexCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";
    Int16 sSchoolYear = Convert.ToInt16(ddl_years.SelectedValue);
    sSchoolYear--;

    string exp_code = " WHERE (Description LIKE '%" + expression + "%' "
      + " OR Code LIKE '%" + expression + "%') "
      + " AND YearAsOfFall = " + sSchoolYear + "";

    DataTable dtStateCourseCode = new DataTable();
    // CTE is "Y" for any IsCareerTechnical other than 0, and CONCAT_WS joins the code columns with
    // commas while skipping NULL ones.
    dtStateCourseCode = DataAccess.RunSqlQuerywithDataTable("SELECT Code "
                                        + ", RalvoBexTitle "
                                        + ", Description "
                                        + ", Rigor "
                                        + ", (CASE WHEN IsCareerTechnical = 0 THEN 'N'"
                                        + "ELSE 'Y' END) AS CTE "
                                        + ", CONCAT_WS (',', CwcsCode, Sced5Code, Sced6Code, Sced7Code) AS ScedCodes "
                                        + "FROM " + RalvobexCrosswalkTable + " "
                                        + exp_code + " ORDER BY Description " + limit + ";");

    if (dtStateCourseCode.Rows.Count == 0)
    {
      exp_code = " WHERE (CwcsCode LIKE '%" + expression + "%' "
        + " OR Sced5Code LIKE '%" + expression + "%' "
        + " OR Sced6Code LIKE '%" + expression + "%' "
        + " OR Sced7Code LIKE '%" + expression + "%') "
        + " AND YearAsOfFall = " + sSchoolYear + "";

      dtStateCourseCode = DataAccess.RunSqlQuerywithDataTable("SELECT Code "
                                    + ", RalvoBexTitle "
                                    + ", Description "
                                    + ", Rigor "
                                    + ", (CASE WHEN IsCareerTechnical = 0 THEN 'N'"
                                    + "ELSE 'Y' END) AS CTE "
                                    + ", CONCAT_WS (','"
                                    + ", CwcsCode "
                                    + ", Sced5Code "
                                    + ",Sced6Code "
                                    + ",Sced7Code) AS ScedCodes "
                                    + "FROM " + RalvobexCrosswalkTable + " "
                                    + exp_code + " ORDER BY Description " + limit + ";");
    }

    return dtStateCourseCode;
  }

  /// <summary>
  /// Refreshes the state-code detail labels and the CWCS textbox from the crosswalk row of the
  /// chosen code for the fall year. Nothing is saved here; btn_save_course_Click reads the combo's
  /// SelectedValue later.
  /// </summary>
  protected void rcb_stateCourseCode_WI_IndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
  {
    Int16 sSchoolYear = Convert.ToInt16(ddl_years.SelectedValue);
    sSchoolYear--;

    // An empty selection changes nothing.
    if (rcb_stateCourseCode_WI.SelectedValue != "")
    {
      // The hidden field follows the current choice, and the combo shows the code instead of the
      // description text.
      hdn_rcb_stateCourseCode_orig_value.Value = rcb_stateCourseCode_WI.SelectedValue;
      rcb_stateCourseCode_WI.Text = rcb_stateCourseCode_WI.SelectedValue;
      string stateCourseCode = GalmeNia.Common_thread_safe.StringCleaner(rcb_stateCourseCode_WI.SelectedValue);

      //static_RalvobexToCwcsCourseCodeCrosswalk
      string RalvobexCrosswalkTable = "static_RalvobexToCwcsCourseCodeCrosswalk";

      //static_programs_cte_careerPathway_ralvobex_wi
      string CwcsRalvoBexCareerPathwayTable = "static_programs_cte_careerPathway_ralvobex_wi";

      DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ccw.Code "
                                                      + ", ccw.RalvoBexTitle"
                                                      + ", ccw.Description"
                                                      + ", ccw.Rigor"
                                                      + ", ccw.IsAdvancedPlacement"
                                                      + ", ccw.IsInternationalBaccalaureate"
                                                      + ", ccw.IsCareerTechnical"
                                                      + ", ccw.CwcsCode"
                                                      + ", ccw.Sced5Code"
                                                      + ", ccw.Sced6Code"
                                                      + ", ccw.Sced7Code"
                                                      + ", ccw.CteCareerPathwayType1"
                                                      + ", ccw.CteCareerPathwayType2"
                                                      + ", ccw.CteCareerPathwayType3"
                                                      + ", ccw.ActiveYear"
                                                      + ", ccw.Comment"
                                                      + ", path1.CareerPathwayDescription AS CareerPathwayDescription1"
                                                      + ", path2.CareerPathwayDescription AS CareerPathwayDescription2"
                                                      + ", path3.CareerPathwayDescription AS CareerPathwayDescription3 "
                                                      + " FROM " + RalvobexCrosswalkTable + " ccw "
                                                      + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path1 "
                                                      + " ON ccw.CteCareerPathwayType1 = path1.CareerPathwayTypeId AND path1.YearAsOfFall =  ccw.YearAsOfFall "
                                                      + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path2 "
                                                      + " ON ccw.CteCareerPathwayType2 = path2.CareerPathwayTypeId AND path2.YearAsOfFall =  ccw.YearAsOfFall "
                                                      + " LEFT JOIN " + CwcsRalvoBexCareerPathwayTable + " path3 "
                                                      + " ON ccw.CteCareerPathwayType3 = path3.CareerPathwayTypeId AND path3.YearAsOfFall =  ccw.YearAsOfFall "
                                                      + " WHERE ccw.Code = '" + stateCourseCode + "' "
                                                      + " AND ccw.YearAsOfFall = " + sSchoolYear + ";");

      // When no crosswalk row matches the code and year, the labels keep their previous values.
      if (dt.Rows.Count > 0)
      {
        // select applicable specs
        lbl_state_course_title_wi.Text = dt.Rows[0]["RalvoBexTitle"].ToString();

        bool isAP = Convert.ToBoolean(dt.Rows[0]["IsAdvancedPlacement"]);
        lbl_ap.Text = isAP ? "Y" : "N";

        bool isIB = Convert.ToBoolean(dt.Rows[0]["IsInternationalBaccalaureate"]);
        lbl_ib.Text = isIB ? "Y" : "N";

        bool isCTE = Convert.ToBoolean(dt.Rows[0]["IsCareerTechnical"]);
        lbl_cte.Text = isCTE ? "Y" : "N";

        bool hasActiveYear = dt.Rows[0]["ActiveYear"].ToString() != "";
        bool hasComment = dt.Rows[0]["Comment"].ToString() != "";

        // set global wi course identifier changes based on selection
        lbl_rigor.Text = dt.Rows[0]["Rigor"].ToString();
        // The textbox is set from the crosswalk's CwcsCode here, while LoadCourseInfo fills it
        // from the stored ScedCode.
        txt_cwcs_course_code.Text = dt.Rows[0]["CwcsCode"].ToString();
        lbl_sced6_code.Text = dt.Rows[0]["Sced6Code"].ToString();
        lbl_sced7_code.Text = dt.Rows[0]["Sced7Code"].ToString();
        lbl_info_wi.Text = (hasActiveYear ? "Active Year: " + dt.Rows[0]["ActiveYear"].ToString() : "Active Year: ALL") 
                                                          + (hasComment ? "   Comment: " + dt.Rows[0]["Comment"].ToString() : "");

        // The pathway text is built the same way as in LoadCourseInfo: a description only when its
        // type id is present, with "; " before entries 2 and 3.
        bool hasCTEPath1 = dt.Rows[0]["CteCareerPathwayType1"].ToString() != "";
        bool hasCTEPath2 = dt.Rows[0]["CteCareerPathwayType2"].ToString() != "";
        bool hasCTEPath3 = dt.Rows[0]["CteCareerPathwayType3"].ToString() != "";

        // Example return: Personal Care Services; Culinary Arts; Customer Service
        lbl_cte_pathways.Text = (hasCTEPath1 ? dt.Rows[0]["CareerPathwayDescription1"].ToString() : "") 
                                                                             + (hasCTEPath2 ? "; " + dt.Rows[0]["CareerPathwayDescription2"].ToString() : "") 
                                                                             + (hasCTEPath3 ? "; " + dt.Rows[0]["CareerPathwayDescription3"].ToString() : "");
      }
    }

  }

}
