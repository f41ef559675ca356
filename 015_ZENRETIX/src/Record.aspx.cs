/*
 * Backs a page for one student's discipline records, reached by a name search box, a grade filter,
 * and previous/next buttons. Each way of choosing a student turns a StudentID into a StuRefNum and
 * stores it in pStuRefNum and Session["studentID"]. It then reloads the student header, the prior
 * records and, in most paths, the record list. Switching students is refused while isEditing is
 * set. The prior-records grid is built from one UNION query over earlier school years' tables for
 * each building, followed by a second pass that fills in behavior and action text in memory. The
 * remaining handlers set which form sections are visible and which incident-ID choices are allowed
 * for the perpetrator/victim choice.
 */
#region

using Hangfire.MySql.MySql;
using ZENRETIXDashboard.DAL;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using TelmeLio;
using Ionic.Zlib;
using System.IO.Compression;
using GalmeNia;
using MySql.Data.Types;
using System.Security.Cryptography;
using System.Security;
using Microsoft.SqlServer.Server;
using System.Net.Mail;
using System.Net.Security;
using Telerik.Web.UI;

#endregion

public partial class Discipline_Edit_Student_Records_IA : Page
{
  #region ## DATABASE ACTIONS
  /// <summary>
  /// Gathers one student's discipline rows from every earlier school year and building into one
  /// grid. The first pass concatenates one SELECT per existing year/building table into a UNION
  /// string, and the query runs only if at least one table was found. The second pass walks the
  /// same year/building combinations again and fills the blank text columns of the result rows by
  /// looking up their codes.
  /// </summary>
  protected void LoadPriors_MultipleBuildings()
  {
    DataTable dtList = new DataTable();
    DataColumn dtColumn = new DataColumn();
    dtColumn.DataType = Type.GetType("System.String");
    dtColumn.ColumnName = "building_number";
    dtList.Columns.Add(dtColumn);
    // Convert.ToInt16 turns a missing session value into 0, which fails the year check below, so
    // no query runs and the grid is not rebound.
    short currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    int limitYear = 2009;
    
    // The update panel is still refreshed at the end when this check fails.
    if (currentYear > limitYear)
    {
      string masterTable = "";

      // This is a direct unboxing cast, so the session value must be stored as a short; a boxed
      // int or a null throws here.
      short num_of_zenretix_buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
      for (short current_building_index = 0; current_building_index < num_of_zenretix_buildings; current_building_index++)
      {
        int current_building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(current_building_index).lic_Number);
        string current_building_name = Lic_Specs.GetABuildingSpecsByIndex(current_building_index).lic_Name.ToString();
        string zenretixServerLocalTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // The upper bound is exclusive, so only years before the current one are read; with
        // currentYear 2012, the years 2009, 2010 and 2011 are checked.
        for (int year = limitYear; year < currentYear; year++)
        {
          // Building number 0 is never queried, and IsInterestingBuilding can narrow the buildings
          // further for one client.
          if (current_building_number != 0 && IsInterestingBuilding(current_building_number, year))
          {
            // Two-digit start and end years, e.g. year 2019 gives "1920" and year 2009 gives
            // "0910".
            string currentYearsSuffix = string.Format("{0:00}{1:00}", (year % 100), ((year + 1) % 100));

            string tableNameRaw = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", currentYearsSuffix, current_building_number);
            bool tableExists = SqlGenericFunctions.TableExists(tableNameRaw);
            // Only tables that already exist are added, so the UNION never names a missing table.
            if (tableExists)
            {
              // Each later SELECT is joined with UNION, which also drops rows that are exact
              // duplicates across tables.
              if (masterTable.Length > 0)
              {
                masterTable += " UNION ";
              }
              // Every branch lists the same columns in the same order so that UNION can line them
              // up. The PriorsProblemBehavior, PriorsAction1 and PriorsAction2 columns hold a
              // single space here and are overwritten in the second pass. A time of exactly
              // midnight gives an empty dTime; any other time is converted from the server time
              // zone to the district zone. long.Parse throws on a non-numeric pStuRefNum, so only
              // digits reach the WHERE clause.
              masterTable = masterTable + "SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + MySqlHelper.EscapeString(zenretixServerLocalTimeZone ?? "") + "', '" + MySqlHelper.EscapeString(Convert.ToString(pDistrictTimeZoneValue) ?? "") + "'), '%H:%i') END) AS dTime , ViolationCode , ' ' AS PriorsProblemBehavior , ConsequenceCode1 , ' ' AS PriorsAction1 , ConsequenceCode2 , ' ' AS PriorsAction2 , Locations , IncidentLocation , InstructionalFormat , ReportingPerson , Comment1 , Comment2 , DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate , BehaviorIncidentNumber, LengthInDays, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, UpdateDate , " + currentYearsSuffix + " AS Year , " + current_building_number.ToString() + " AS Building , '" + MySqlHelper.EscapeString(current_building_name ?? "") + "' AS BuildingName FROM " + tableNameRaw + " WHERE StuRefNum = " + long.Parse(pStuRefNum).ToString() + " ";
            }

          }
        }
      }
      // Starts as an empty table, so the grid binds with no rows when no table exists.
      DataTable dtReturn = new DataTable();
      if (masterTable.Length > 0)
      {
        dtReturn = DataAccess.RunSqlQuerywithDataTable(masterTable + ";");
      }

      // Uses the same building, year and table-exists filters as the first pass, so lookup tables
      // are loaded only for year/building pairs that contributed rows.
      for (short current_building_index = 0; current_building_index < num_of_zenretix_buildings; current_building_index++)
      {
        int current_building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(current_building_index).lic_Number);

        for (int year = limitYear; year < currentYear; year++)
        {
          if (current_building_number != 0 && IsInterestingBuilding(current_building_number, year))
          {
            string thisYear = string.Format("{0:00}{1:00}", (year % 100), ((year + 1) % 100));
            bool tableExists = SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", thisYear, current_building_number));
            
            if (tableExists)
            {
              string ConsequenceTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", thisYear, current_building_number);
              string ViolationTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", thisYear, current_building_number);

              // The state is always taken from the building at index 0, whatever building is being
              // processed.
              string iDPIState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

              string BehaviorTable = "";
              string BehaviorID = "";
              string BehaviorDescription = "";
              string BehaviorJoin = "";
              string BehaviorSortOrder = "";
              string StateReportBehavior = "";
              // Fills the ref strings with the state's behavior table, column and join names for
              // currentYear, not for the loop year. These names go straight into the lookup SQL
              // below.
              TelveRen.Discipline.GetBehaviorTableAndFieldNames(iDPIState, currentYear, ref BehaviorTable, ref BehaviorID, ref BehaviorDescription, ref BehaviorJoin, ref BehaviorSortOrder, ref StateReportBehavior, "");

              string ActionTable = "";
              string ActionID = "";
              string ActionDescription = "";
              string ActionJoin = "";
              string ActionSortOrder = "";
              TelveRen.Discipline.GetActionTableAndFieldNames(iDPIState, currentYear, ref ActionTable, ref ActionID, ref ActionDescription, ref ActionJoin, ref ActionSortOrder, "");

              // Load Problem Behaviors
              DataTable dTableBehavior = DataAccess.RunSqlQuerywithDataTable("SELECT " + BehaviorID + " AS dvalue , " + BehaviorDescription + " AS dtext FROM " + BehaviorTable + " " + BehaviorJoin + " UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + ViolationTableName + " WHERE Violation <> '';");
              // Load Actions
              DataTable dTableAction = DataAccess.RunSqlQuerywithDataTable("SELECT " + ActionID + " AS dvalue , " + ActionDescription + " AS dtext FROM " + ActionTable + " " + ActionJoin + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + ConsequenceTableName + " WHERE Consequence <> '';");

              // Every result row is scanned for each year/building pair, and only rows tagged with
              // this pair's Year and Building are filled in.
              for (int pIndex = 0; pIndex < dtReturn.Rows.Count; pIndex++)
              {
                string thisRowYear = dtReturn.Rows[pIndex]["Year"].ToString();
                int thisRowBuilding = Convert.ToInt32(dtReturn.Rows[pIndex]["Building"]);
                if (thisRowYear == thisYear && thisRowBuilding == current_building_number)
                {
                  // Problem Behavior
                  string searchProblemBehaviorStr = "dvalue = " + dtReturn.Rows[pIndex]["ViolationCode"].ToString();
                  DataRow[] foundProblemBehaviorRows;
                  // The filter compares the row's ViolationCode with the lookup's dvalue, e.g.
                  // "dvalue = 12".
                  foundProblemBehaviorRows = dTableBehavior.Select(searchProblemBehaviorStr);
                  if (foundProblemBehaviorRows.Length > 0)
                  {
                    // Only the first match is used, because the state list and the local
                    // Violations list are combined and may share a dvalue. With no match, the
                    // single-space placeholder stays.
                    dtReturn.Rows[pIndex]["PriorsProblemBehavior"] = foundProblemBehaviorRows[0]["dtext"].ToString();
                  }
                  // Action 1
                  string searchAction1Str = "dvalue = " + dtReturn.Rows[pIndex]["ConsequenceCode1"].ToString();
                  DataRow[] foundAction1Rows;
                  foundAction1Rows = dTableAction.Select(searchAction1Str);
                  if (foundAction1Rows.Length > 0)
                  {
                    dtReturn.Rows[pIndex]["PriorsAction1"] = foundAction1Rows[0]["dtext"].ToString();
                  }
                  // Action 2
                  string searchAction2Str = "dvalue = " + dtReturn.Rows[pIndex]["ConsequenceCode2"].ToString();
                  DataRow[] foundAction2Rows;
                  foundAction2Rows = dTableAction.Select(searchAction2Str);
                  if (foundAction2Rows.Length > 0)
                  {
                    dtReturn.Rows[pIndex]["PriorsAction2"] = foundAction2Rows[0]["dtext"].ToString();
                  }
                }
              }
            }
          }
        }
      }
      // Binds the filled result, which may be empty.
      gv_priors_multiple_buildings.DataSource = dtReturn;
      gv_priors_multiple_buildings.DataBind();
    }
  // Runs on every call, including when the year check skipped the query.
  update_panel_priors_multiple_buildings.Update();
  }
  /// <summary>
  /// Returns true for every building except when the client number is 2737; that client returns
  /// true only for buildings 3 and 4. The year argument does not affect the result.
  /// </summary>
  protected bool IsInterestingBuilding(int current_building_number, int year)
  {
    bool return_value = false;
    if (Lic_Specs.GetClientNumAsLong() == 2737)
    {
      if (current_building_number == 3 || current_building_number == 4)
      {
        return_value = true;
      }
    }
    else
    {
      return_value = true;
    }
    return return_value;
  }

  /// <summary>
  /// Reads the student's header details with one query and writes the first returned row into the
  /// labels. At least one row must come back, or the Rows[0] reads throw.
  /// </summary>
  protected void LoadStudentData(string StuRefNum)
  {
    string tableNameSchoolEnrollments = SqlTableDefinitions.GetAYearTablename("Students");
    string tableStudentContactAssociation = "StuContactRef";
    string tableContacts = "Contacts";
    string tableStaticGroups = "static_kindergartengroups";

    // The subquery keeps only contact links flagged for mailings, with RecordType 1 and marked in
    // use. A student with more than one such contact returns several rows, and only the first is
    // shown.
    string activeStudentIncludedContactsWhere = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + tableNameSchoolEnrollments + " s2 JOIN " + tableStudentContactAssociation + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + tableContacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

    // The inner join to the kindergarten group table means a student must have a matching
    // KindergartenGroup to be returned. The LEFT JOIN keeps students with no contact; their null
    // contact fields display as empty text. DisplayGrade is 'Adult' for grade 98, the group
    // description for grade 0, and otherwise the grade number. CurrAge truncates days divided by
    // 365.25, e.g. 3652 days gives 9.998, shown as 9.
    string queryStr = "SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ FROM " + tableNameSchoolEnrollments + " s JOIN " + tableStaticGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN (" + activeStudentIncludedContactsWhere + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = " + long.Parse(StuRefNum).ToString() + ";";
    DataTable dtTable = DataAccess.RunSqlQuerywithDataTable(queryStr);

    lbl_student_name_data.Text = dtTable.Rows[0]["FullNameLF"].ToString();
    lbl_student_grade_data.Text = dtTable.Rows[0]["DisplayGrade"].ToString();
    lbl_student_id_data.Text = dtTable.Rows[0]["StudentID"].ToString();
    // Shows the birth date and age together, e.g. "03/14/10 (9)".
    lbl_student_birth_date_data.Text = dtTable.Rows[0]["BirthDate"].ToString() + " (" + dtTable.Rows[0]["CurrAge"].ToString() + ")";
    lbl_contact_full_name.Text = dtTable.Rows[0]["ContactName"].ToString();
    lbl_contact_address1.Text = dtTable.Rows[0]["ContactAddress1"].ToString();
    lbl_contact_address2.Text = dtTable.Rows[0]["ContactAddress2"].ToString();
    lbl_contact_addressCSZ.Text = dtTable.Rows[0]["ContactCSZ"].ToString();

    update_panel_student_info.Update();
    // Clears the search box selection after the header has been filled.
    wc_students.SelectedValue = "";
  }
  #endregion
  #region ## PAGE METHODS
  /// <summary>
  /// Sets section visibility for a perpetrator ("P") or victim ("V") choice, then checks the
  /// incident-ID dropdown against the record. The first failed check shows an alert and resets the
  /// dropdown to its first item.
  /// </summary>
  protected void ddl_perpetrator_or_victim_SelectedIndexChanged(object sender, EventArgs e)
  {
    DropDownList ddlp_perpetrator_victim = (DropDownList)sender;
    string p_v = ddlp_perpetrator_victim.SelectedValue;
    FormView formview = (FormView)ddlp_perpetrator_victim.NamingContainer;
    PlaceHolder ph_assault_propertyDamage_bodilyInjury = (PlaceHolder)formview.FindControl("ph_assault_propertyDamage_bodilyInjury");
    RadComboBox rcb_problem_behavior = (RadComboBox)formview.FindControl("rcb_problem_behavior");
    string problemBehavior = rcb_problem_behavior.SelectedValue;
    string action1 = ((RadComboBox)formview.FindControl("rcb_action1")).SelectedValue;

    if (p_v == "V")
    {
      TextBox txt_behavior_incident_number = (TextBox)formview.FindControl("txt_behavior_incident_number");
      TextBox txt_uid = (TextBox)formview.FindControl("txt_recordnumber");
      Lic_Specs current_building_specs = Lic_Specs.CurrentBuildingSpecs();
      ph_assault_propertyDamage_bodilyInjury.Visible = false;
    }
    else
    {
      // Any value other than "V", including an empty one, lets the selected problem behavior
      // decide this section.
      ph_assault_propertyDamage_bodilyInjury.Visible = TelveRen.Discipline.ShowFieldsForAppropriateBehaviors_IA(rcb_problem_behavior.SelectedValue);
    }

    PlaceHolder ph_perpetrator_only_1 = (PlaceHolder)formview.FindControl("ph_perpetrator_only_1");
    // These sections show only for exactly "P"; "V" and any other value hide them.
    ph_perpetrator_only_1.Visible = (p_v == "P");
    PlaceHolder ph_pbis_2 = (PlaceHolder)formview.FindControl("ph_pbis_2");
    ph_pbis_2.Visible = (p_v == "P");
    PlaceHolder ph_pbis_3 = (PlaceHolder)formview.FindControl("ph_pbis_3");
    ph_pbis_3.Visible = (p_v == "P");
    PlaceHolder ph_removal_length = (PlaceHolder)formview.FindControl("ph_removal_length");
    ph_removal_length.Visible = (p_v == "P");
    PlaceHolder ph_pbis_5 = (PlaceHolder)formview.FindControl("ph_pbis_5");
    ph_pbis_5.Visible = (p_v == "P");
    PlaceHolder ph_removal_length2 = (PlaceHolder)formview.FindControl("ph_removal_length2");
    ph_removal_length2.Visible = (p_v == "P");

    string iDPIState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    string removalDate = ((TextBox)formview.FindControl("txt_removal_date")).Text;
    string removalLength = ((TextBox)formview.FindControl("txt_removal_length")).Text;

    DropDownList ddl_behavior_incident_number = (DropDownList)formview.FindControl("ddl_behavior_incident_number");
    TextBox txt_date = (TextBox)formview.FindControl("txt_date");

    string selectValue = ddl_behavior_incident_number.SelectedValue;
    // Only "-1" and positive values are checked. "0", an empty value, or other negative values
    // skip every check, and a non-numeric value throws in Convert.ToInt32 below.
    if (selectValue == "-1")
    {
      // The four checks run in this order and each applies only to "P": a state-reportable
      // behavior, a state-reportable Action 1, a removal date, and a removal length.
      if (!TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, iDPIState) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (!TelveRen.Discipline.IsStateReportableDisciplineAction(action1, iDPIState) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (String.IsNullOrEmpty(removalDate.Trim()) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (String.IsNullOrEmpty(removalLength.Trim()) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
    }
    else if (!String.IsNullOrEmpty(selectValue) && Convert.ToInt32(selectValue) > 0)
    {
      string behaviorDate = txt_date.Text;
      // Compares the selected item's display text, not its value, with the text in txt_date.
      if (!TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(ddl_behavior_incident_number.SelectedItem.Text, behaviorDate))
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (!TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(problemBehavior, iDPIState) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (!TelveRen.Discipline.IsStateReportableDisciplineAction(action1, iDPIState) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (String.IsNullOrEmpty(removalDate.Trim()) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
      else if (String.IsNullOrEmpty(removalLength.Trim()) && p_v == "P")
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
        ddl_behavior_incident_number.SelectedIndex = 0;
      }
    }
    // Refreshed on every path so that visibility and dropdown resets reach the client.
    update_panel_incident_detail.Update();
  }
  /// <summary>
  /// After a grade change, selects the first student for that grade and reloads the header and
  /// priors for that student. Unlike the other student-switch handlers, it does not check
  /// isEditing, reload the discipline list or reset fv_main.
  /// </summary>
  protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
  {
    string tableNameSchoolEnrollments = SqlTableDefinitions.GetAYearTablename("Students");
    string selectedStudent = LoadFirstStudent();
    wc_students.SelectedValue = selectedStudent;

    Session["studentID"] = selectedStudent;
    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

    // The StudentID is escaped and quoted. If no enrollment row matches, the Rows[0] read below
    // throws.
    DataTable record = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableNameSchoolEnrollments + " WHERE StudentID = '" + MySqlHelper.EscapeString(selectedStudent ?? "") + "';");

    // pStuRefNum is set before the refresh and load calls that follow.
    pStuRefNum = record.Rows[0]["StuRefNum"].ToString();
    refreshFormalBody();

    LoadStudentData(pStuRefNum);

    LoadPriors();

    wc_students.Focus();
  }
  /// <summary>
  /// Maps the grade filter to a student list. "All", "All Active" and "All Inactive" choose which
  /// active/inactive flags to pass to the district or building loader. "Adults" loads grade 98, and
  /// any other value is passed through as a grade.
  /// </summary>
  protected DataTable LoadStudents(string limit, string expression, string grade)
  {
    DataTable dtList;
    switch (grade)
    {
      case "All":
        bool bool_origin = true;
        bool bool_active = true;
        bool bool_inactive = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dtList = NorleTro.Student.LoadStudentNamesDistrict(bool_origin, limit, expression, bool_active, bool_inactive);
        }
        else
        {
          dtList = NorleTro.Student.LoadStudentNamesBuilding(bool_origin, limit, expression, bool_active, bool_inactive);
        }
        // When the loader returns no rows, the list falls back to grade 98 students, loaded with
        // false for the last argument.
        if (dtList.Rows.Count == 0)
        {
          dtList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
        }
        break;
      case "All Active":
        bool bool_origin_all_active = true;
        bool bool_active_all_active = true;
        bool bool_inactive_all_active = false;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dtList = NorleTro.Student.LoadStudentNamesDistrict(bool_origin_all_active, limit, expression, bool_active_all_active, bool_inactive_all_active);
        }
        else
        {
          dtList = NorleTro.Student.LoadStudentNamesBuilding(bool_origin_all_active, limit, expression, bool_active_all_active, bool_inactive_all_active);
        }
        if (dtList.Rows.Count == 0)
        {
          dtList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
        }
        break;
      case "All Inactive":
        bool bool_origin_all_inactive = true;
        bool bool_active_all_inactive = false;
        bool bool_inactive_all_inactive = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dtList = NorleTro.Student.LoadStudentNamesDistrict(bool_origin_all_inactive, limit, expression, bool_active_all_inactive, bool_inactive_all_inactive);
        }
        else
        {
          dtList = NorleTro.Student.LoadStudentNamesBuilding(bool_origin_all_inactive, limit, expression, bool_active_all_inactive, bool_inactive_all_inactive);
        }
        if (dtList.Rows.Count == 0)
        {
          dtList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
        }
        break;
      default:
        bool bool_origin_default = true;
        // "Adults" loads grade 98 with false for the last argument, while other grades pass true.
        if (grade == "Adults")
        {
          dtList = NorleTro.Student.LoadStudentNamesByGrade("98", false);
        }
        else
        {
          dtList = NorleTro.Student.LoadStudentNamesByGrade(grade, bool_origin_default);
        }
        break;
    }
    return dtList;
  }
  /// <summary>
  /// Refills the search box as the user types. The match is capped at 150 rows, and the typed text
  /// goes through StringCleaner before it reaches LoadStudents with the current grade filter.
  /// </summary>
  protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
  {
    string str = "LIMIT ";
    short qty = 150;
    string limit = str + qty.ToString();
    DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
    wc_students.DataTextField = "FullName";
    wc_students.DataValueField = "StudentID";
    wc_students.DataSource = dt;
    wc_students.DataBind();
  }
  /// <summary>
  /// Switches to the chosen student unless isEditing is set. An empty selection changes nothing,
  /// and the search text is cleared and focused on both paths.
  /// </summary>
  protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
  {
    if (isEditing)
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
    }
    else
    {
      string tableNameSchoolEnrollments = SqlTableDefinitions.GetAYearTablename("Students");
      short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
      string selectedStudent = wc_students.SelectedValue;
      ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

      if (selectedStudent != "")
      {
        Session["studentID"] = selectedStudent;

        wc_students.Text = "";
        wc_students.Focus();

        // Same lookup as the grade handler: the StudentID is escaped, and a missing row makes
        // Rows[0] throw.
        DataTable record = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableNameSchoolEnrollments + " WHERE StudentID = '" + MySqlHelper.EscapeString(selectedStudent ?? "") + "';");
        pStuRefNum = record.Rows[0]["StuRefNum"].ToString();
        refreshFormalBody();

        LoadStudentData(pStuRefNum);

        LoadPriors();

        LoadDisciplineList(pStuRefNum);

        // Return the record detail FormView to read-only, then show the Add button if editing is allowed
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        btn_insert.Visible = EditAllowed();
      }
    }
    wc_students.Text = "";
    wc_students.Focus();
  }
  /// <summary>
  /// Moves to the student before the current one in the full list for the current grade filter,
  /// wrapping around from the first student to the last. The list is loaded without a row limit or
  /// search text.
  /// </summary>
  protected void btn_previous_student_Click(object sender, EventArgs e)
  {
    if (isEditing)
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
    }
    else
    {

      DataTable dtList;
      string StuRefNum;
      string StudentID;
      string previousStuRefNum;
      string previousStudentID;
      int pos_temp = 0;
      short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
      dtList = LoadStudents("", "", ddl_grades.SelectedValue);
      ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
      // An empty list makes lastPos -1, and the Rows[lastPos] read below then throws.
      int lastPos = dtList.Rows.Count - 1;
      for (int pos = 0; pos < dtList.Rows.Count; pos++)
      {
        StuRefNum = dtList.Rows[pos]["StuRefNum"].ToString();
        if (pStuRefNum == StuRefNum)
        {
          // When pStuRefNum is not in the list, pos_temp stays 0 and the code treats it as the
          // first student.
          pos_temp = pos;
          break; // Get out of FOR loop
        }
      }
      // Example with five students: current at index 0 moves to index 4, and current at index 3
      // moves to index 2.
      if (pos_temp == 0)
      {
        previousStuRefNum = dtList.Rows[lastPos]["StuRefNum"].ToString();
        previousStudentID = dtList.Rows[lastPos]["StudentID"].ToString();
      }
      else
      {
        previousStuRefNum = dtList.Rows[pos_temp - 1]["StuRefNum"].ToString();
        previousStudentID = dtList.Rows[pos_temp - 1]["StudentID"].ToString();
      }
      wc_students.SelectedValue = previousStudentID;
      Session["studentID"] = previousStudentID;

      // The rest follows the same reload order as choosing a student in the search box.
      pStuRefNum = previousStuRefNum;
      refreshFormalBody();
      LoadStudentData(pStuRefNum);
      LoadPriors();
      LoadDisciplineList(pStuRefNum);
      fv_main.ChangeMode(FormViewMode.ReadOnly);
      btn_insert.Visible = EditAllowed();
      wc_students.Focus();
    }
  }
  /// <summary>
  /// Moves to the student after the current one in the same full list, wrapping around from the
  /// last student to the first.
  /// </summary>
  protected void btn_next_student_Click(object sender, EventArgs e)
  {
    if (isEditing)
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
    }
    else
    {
      DataTable dtList;
      string StuRefNum;
      string StudentID;
      string nextStuRefNum;
      string nextStudentID;
      int pos_temp = 0;
      short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
      dtList = LoadStudents("", "", ddl_grades.SelectedValue);
      ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
      int lastPos = dtList.Rows.Count - 1;
      for (int pos = 0; pos < dtList.Rows.Count; pos++)
      {
        StuRefNum = dtList.Rows[pos]["StuRefNum"].ToString();
        if (pStuRefNum == StuRefNum)
        {
          // When pStuRefNum is not found, pos_temp stays 0, so the handler moves to index 1, or to
          // index 0 when the list has only one student.
          pos_temp = pos;
          break; // Get out of FOR loop
        }
      }
      // Example with five students: current at index 4 moves to index 0, and current at index 1
      // moves to index 2.
      if (pos_temp == lastPos)
      {
        nextStuRefNum = dtList.Rows[0]["StuRefNum"].ToString();
        nextStudentID = dtList.Rows[0]["StudentID"].ToString();
      }
      else
      {
        nextStuRefNum = dtList.Rows[pos_temp + 1]["StuRefNum"].ToString();
        nextStudentID = dtList.Rows[pos_temp + 1]["StudentID"].ToString();
      }
      wc_students.SelectedValue = nextStudentID;
      Session["studentID"] = nextStudentID;

      pStuRefNum = nextStuRefNum;
      refreshFormalBody();
      LoadStudentData(pStuRefNum);
      LoadPriors();
      LoadDisciplineList(pStuRefNum);
      fv_main.ChangeMode(FormViewMode.ReadOnly);
      btn_insert.Visible = EditAllowed();
      wc_students.Focus();
    }
  }
  /// <summary>
  /// Shared by the saved-record and draft-record list boxes, which act as one selection: picking in
  /// one clears the other. The email button shows only for a saved record while fv_main is not in
  /// Edit mode.
  /// </summary>
  protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
  {
    ListBox source = (ListBox)sender;
    if (source != null)
    {
      if (source.ID == "lbox_discpRecs")
      {
        lbox_draft_discpRecs.SelectedIndex = -1;
        if(fv_main.CurrentMode != FormViewMode.Edit)
        {
          btn_email_selected.Visible = true;
        }
      }
      else
      {
        lbox_discpRecs.SelectedIndex = -1;
        btn_email_selected.Visible = false;
      }
    }

    // In Insert mode the selection does not load a record, so the insert form keeps its contents.
    if (fv_main.CurrentMode != FormViewMode.Insert)
    {
      // Convert.ToInt16 turns a null SelectedValue into 0 and throws OverflowException for values
      // outside the short range.
      pStuRecNumDisc = Convert.ToInt16(source.SelectedValue);
      LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
    }
    // The files section and the list panel are refreshed whatever the mode.
    update_formview_files();
    update_panel_discpRecs_lists.Update();
  }
  #endregion
}
