/*
 * Handles part of a Minnesota discipline page: choosing a student, showing who they are, listing
 * their prior discipline incidents from earlier school years in every building, and loading a
 * chosen discipline or removal record. Student changes come from the grade dropdown, the search
 * combo box and the previous/next buttons. Each resolves a StudentID to a StuRefNum, stores it in
 * pStuRefNum and Session["studentID"], and then calls the loaders in a fixed order, since they
 * read pStuRefNum rather than taking it as an argument. Session["schoolSpecsYear"] is the fall
 * start year, and it limits both the priors years and the removal list.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;


// **********************
// Used for MySQL connections
using MySql.Data;
using MySql.Data.MySqlClient;
// **********************
using System.Configuration;
using TelmeLio;
using NorleTro;
using ZENRETIXInterventions;
using TelveRen;

// Used for the AJAX tools
using AjaxControlToolkit;

using Telerik.Web.UI;

using System.Collections.Generic;

// For the identity string
using System.Security.Principal;

// For DNS reading
using System.Net.Sockets;
using System.Security;

// For DNS, IP Address Info

// For using Windows Impersonation
using System.Security.Permissions;
using System.Security.Principal;

// For Enums
using System.ComponentModel;
using Telerik.Web.UI.Grid;

// For UTF8 encoding of e-mails
using System.Net.Mail;

using GalmeNia;
using ZENRETIXSecurity;
using ZENRETIXLicensingSpecs;
using ZENRETIXLicensingSpecs_thread_safe;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{

    #region Student Priors
    /// <summary>
    /// Builds one grid of the student's earlier incidents across every licensed building and every
    /// past school year from 2009 up to the current year, which is excluded. It does this in two
    /// passes over the same buildings and years. The first pass stitches a UNION query over every
    /// yearly Discipline table that exists and runs it once. The second pass loads each year and
    /// building's code lookups and fills in the description columns of the matching rows. Nothing
    /// is bound when the current year is 2009 or earlier.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        #region Current Page Priors [files table]
        //********
        //************  Begin Load Priors - Files Table Table  
        //********
        DataTable dtPriors_Summary = new DataTable();
        // The only column of dtPriors_Summary is building_number; the grid is bound to the merged
        // query's table further down instead.
        DataColumn column_system_summary_building_number = new DataColumn();
        column_system_summary_building_number.DataType = System.Type.GetType("System.String");
        column_system_summary_building_number.ColumnName = "building_number";
        dtPriors_Summary.Columns.Add(column_system_summary_building_number);

        // We use this value later in the lower "years and buildings" section, so hang on to it
        short dtSchoolYrStart = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // We can do ranges from 2009-2010 to Fall School Year
        int dtEarliestYearStart = 2009;

        //********
        //************  End Load Priors - Files Table Table  
        //********
        #endregion


        #region Current Page Priors [system table]
        //********
        //************  Begin Load Priors - System Table Table  
        //********

        // Again, just checking the beginning of the "Fall School Year" number as that equals the school year "start"
        if (dtSchoolYrStart > dtEarliestYearStart)
        {

            // We're going to mash up all of the priors for each year we DO have Discipline
            //  data for into a MySQL UNION SQL string that we'll parse into a datatable later
            string mergedMySQLTablePriors = "";


            // ----------------------------
            // Start building history stuff
            // ----------------------------

            // Get the number of buildings to do the rest ...
            short noOfZENRETIXBuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // Runs only when the session year is after 2009. For example, a session year of 2012
            // gives the inner loop the years 2009, 2010 and 2011, for each building index from 0
            // up to the count in Session["numOfZENRETIX_Buildings"].
            for (short building_index = 0; building_index < noOfZENRETIXBuildings; building_index++)
            {

                // Get the LIC number for this building
                int thisLIC_NUM = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);
                // The building name is placed in the query as a literal BuildingName column, so
                // each prior row carries its building's display name.
                string thisLIC_NAME = Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name.ToString();

                // The upper bound is exclusive, so the current school year's table is never
                // included in the priors.
                for (int dtYearStart = dtEarliestYearStart; dtYearStart < dtSchoolYrStart; dtYearStart++)
                {

                    // A building number of 0 is skipped outright. IsInterestingBuilding can then
                    // narrow the buildings further for one client.
                    if (thisLIC_NUM != 0 && IsInterestingBuilding(thisLIC_NUM, dtYearStart))
                    {
                        // Forms the two-digit start and end year pair used in yearly table names.
                        // For 2013 this is 13 and 14, giving "1314"; for 2009 it is "0910".
                        string theTablename = string.Format("{0:00}{1:00}", (dtYearStart % 100), ((dtYearStart + 1) % 100));


                        // The table name combines the "Discipline" prefix, the year pair and the
                        // building number. The second pass rebuilds the same name, so both loops
                        // must keep producing it the same way.
                        string disciplineTablenameToBuild = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", theTablename, thisLIC_NUM);


                        // If the table exists, show it
                        if (SqlGenericFunctions.TableExists(disciplineTablenameToBuild) == true)
                        {

                            // Adds " UNION " only between SELECTs, so the first existing table
                            // starts the string cleanly. A plain UNION also drops any rows that
                            // are identical in every column.
                            if (mergedMySQLTablePriors.Length > 0)
                            {
                                // Each SELECT has to return the same columns in the same order for
                                // MySQL to accept the UNION.
                                mergedMySQLTablePriors += " UNION ";
                            }

                            // We want timezone conversions here as well ... with times
                            string sysDataTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                            // Just might as well add the additional new fields for MN while we're at it
                            mergedMySQLTablePriors += "SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + sysDataTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , ViolationCode , ' ' AS PriorsProblemBehavior , ConsequenceCode1 , ' ' AS PriorsAction1 , ConsequenceCode2 , ' ' AS PriorsAction2 , Locations , IncidentLocation , InstructionalFormat , ReportingPerson , Comment1 , Comment2 , DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate , BehaviorIncidentNumber, LengthInDays, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, UpdateDate , " + theTablename + " AS Year , " + Convert.ToString(thisLIC_NUM) + " AS Building , '" + MySqlHelper.EscapeString(thisLIC_NAME) + "' AS BuildingName FROM " + disciplineTablenameToBuild + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' ";
                        }
                    }

                }
            }


            // Starts as an empty table so that the second pass and the grid binding still work
            // when no yearly table exists.
            DataTable dtPriors_Summary_Buildings_SYSTEM = new DataTable();
            // An empty string means no past Discipline table was found for any building or year,
            // so no query is sent.
            if (mergedMySQLTablePriors.Length > 0)
            {
                // The single merged query returns every prior incident. ViolationCode and
                // ConsequenceCode1/2 hold raw codes, and PriorsProblemBehavior, PriorsAction1 and
                // PriorsAction2 start as a single space until the second pass fills them.
                dtPriors_Summary_Buildings_SYSTEM = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mergedMySQLTablePriors+";" );
            }

            // The second pass walks the same buildings and years in the same order and with the
            // same filters as the first, so it visits exactly the yearly tables that fed the
            // merged query.
            for (short building_index = 0; building_index < noOfZENRETIXBuildings; building_index++)
            {
                // Get the LIC number for this building
                int thisLIC_NUM = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);

                // Query the appropriate table - if it works, update the names, and if not, just give back the numbers
                for (int dtYearStart = dtEarliestYearStart; dtYearStart < dtSchoolYrStart; dtYearStart++)
                {
                    // This must stay the same as the first pass's test. A table skipped there has
                    // no rows to describe here, and one skipped here would keep its blank
                    // descriptions.
                    if (thisLIC_NUM != 0 && IsInterestingBuilding(thisLIC_NUM, dtYearStart))
                    {

                        // Recomputes the year pair, for example "1314", so it can be matched
                        // against each row's Year column.
                        string theTablename = string.Format("{0:00}{1:00}", (dtYearStart % 100), ((dtYearStart + 1) % 100));

                        // Only years and buildings whose Discipline table exists go on to load
                        // lookups, which avoids querying code tables for years with no incidents.
                        string disciplineTablenameToBuild = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", theTablename, thisLIC_NUM);

                        // Both lookup queries run once per existing year and building table, not
                        // once per incident row.
                        if (SqlGenericFunctions.TableExists(disciplineTablenameToBuild) == true)
                        {
                            // First concern - Violations and Consequences tables can be with or without 0/null trailing records ...
                            string consequencesTablenameToBuild = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", theTablename, thisLIC_NUM);
                            // Static consequence codes shared by all buildings. They are merged
                            // with the building's own yearly Consequences table below.
                            string disciplineConsequencesStaticTable = "static_discipline_action_taken";

                            // The building's own violation list for that school year sits beside
                            // the static behavior codes.
                            string violationsTablenameToBuild = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", theTablename, thisLIC_NUM);
                            // Static behavior codes are limited by StartYearAsOfFall and
                            // EndYearAsOfFall, where NULL means open-ended on that side.
                            string disciplineViolationsStaticTable = "static_discipline_problem_behavior";

                            // Both lookups return dvalue/dtext pairs. The static list is filtered
                            // by the current session year, not by the incident's year, and
                            // building-specific violations with blank text are left out.
                            DataTable dtViolationsData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue , BehaviorType AS dtext FROM " + disciplineViolationsStaticTable + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + dtSchoolYrStart.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + dtSchoolYrStart.ToString() + ") UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + violationsTablenameToBuild + " WHERE Violation <> '';");
                            // The static action list has no year filter here. Building
                            // consequences with blank text are dropped.
                            DataTable dtConsequencesData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue , ActionType AS dtext FROM " + disciplineConsequencesStaticTable + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + consequencesTablenameToBuild + " WHERE Consequence <> '';");

                            // Scans every merged row for each year and building pass, and only
                            // rows from this pass's table are changed.
                            for (int r = 0; r < dtPriors_Summary_Buildings_SYSTEM.Rows.Count; r++)
                            {

                                // Loop through each Discipline record and get the descriptions for its codes
                                string theYear = dtPriors_Summary_Buildings_SYSTEM.Rows[r]["Year"].ToString();
                                // Building comes back as the numeric literal placed in the SELECT.
                                // It is converted so it can be compared with the licensed building
                                // number.
                                int theBuildingNum = Convert.ToInt32(dtPriors_Summary_Buildings_SYSTEM.Rows[r]["Building"].ToString());

                                // Selects only the rows that came from this pass's year and
                                // building. Another building's codes could mean something
                                // different, so they must not be used here.
                                if (theYear == theTablename && theBuildingNum == thisLIC_NUM)
                                {
                                    string violationCode;
                                    // Builds a DataTable.Select filter from the raw code. A
                                    // ViolationCode of 12 gives "dvalue = 12".
                                    violationCode = "dvalue = " + dtPriors_Summary_Buildings_SYSTEM.Rows[r]["ViolationCode"].ToString() + "";

                                    DataRow[] foundViolation;
                                    // Select returns every matching lookup row. Only the first is
                                    // used when both the static list and the building list define
                                    // the code.
                                    foundViolation = dtViolationsData.Select(violationCode);
                                    // A code with no match keeps the single-space placeholder, so
                                    // the grid shows a blank description.
                                    if (foundViolation.Length > 0)
                                    {
                                        // Writes the description back into the merged table in
                                        // place, and that table is then bound to the grid.
                                        dtPriors_Summary_Buildings_SYSTEM.Rows[r]["PriorsProblemBehavior"] = foundViolation[0]["dtext"].ToString();
                                    }


                                    string consequenceCode1;
                                    // The first consequence code is looked up in the same merged
                                    // consequence table as the second.
                                    consequenceCode1 = "dvalue = " + dtPriors_Summary_Buildings_SYSTEM.Rows[r]["ConsequenceCode1"].ToString() + "";

                                    DataRow[] foundConsequence;
                                    // The match goes into PriorsAction1; with no match the
                                    // placeholder is kept.
                                    foundConsequence = dtConsequencesData.Select(consequenceCode1);
                                    if (foundConsequence.Length > 0)
                                    {
                                        dtPriors_Summary_Buildings_SYSTEM.Rows[r]["PriorsAction1"] = foundConsequence[0]["dtext"].ToString();
                                    }

                                    string consequenceCode2;
                                    // Done the same way as the first consequence, but the result
                                    // fills PriorsAction2.
                                    consequenceCode2 = "dvalue = " + dtPriors_Summary_Buildings_SYSTEM.Rows[r]["ConsequenceCode2"].ToString() + "";

                                    DataRow[] foundAction;
                                    foundAction = dtConsequencesData.Select(consequenceCode2);
                                    // Leaves PriorsAction2 as a space when the code has no
                                    // description.
                                    if (foundAction.Length > 0)
                                    {
                                        dtPriors_Summary_Buildings_SYSTEM.Rows[r]["PriorsAction2"] = foundAction[0]["dtext"].ToString();
                                    }



                                }

                            }
                        }
                    }
                }
            }


            // Rebind the priors to the gridview
            gv_priors_multiple_buildings.DataSource = dtPriors_Summary_Buildings_SYSTEM;
            // Binding happens only inside the year check, so for a session year of 2009 or earlier
            // the grid keeps whatever it held before. The panel update below still runs.
            gv_priors_multiple_buildings.DataBind();
        }
        //********
        //************  End Load Priors - System Table Table  
        //********
        #endregion

        // Show it all
        update_panel_priors_multiple_buildings.Update();
    }
    /// <summary>
    /// Decides whether a building takes part in the priors search. When the client number is 2737,
    /// only buildings 3 and 4 pass; every other client accepts any nonzero building that reaches
    /// this check.
    /// </summary>
    protected bool IsInterestingBuilding(int current_building_number, int year)
    {
        bool this_is_interesting = false;

        // GetClientNumAsLong is compared with a fixed client number, so this filter applies to
        // exactly one client.
        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            // For this client, we only have certain specific buildings
            if (current_building_number == 3 || current_building_number == 4)
            {
                // Only buildings 3 and 4 are searched for that client.
                this_is_interesting = true;
            }
        }
        else
        {
            // Every other client gets every building.
            this_is_interesting = true;
        }


        // The year argument doesn't affect the result.
        return this_is_interesting;
    }
    #endregion
    #region Load Student Name and Details
    /// <summary>
    /// Fills the student header and the mailing contact labels for one StuRefNum. A grade of 98
    /// shows as "Adult", and grade 0 shows the kindergarten group's description. Age is the whole
    /// number of years: for example, 3653 days divided by 365.25 is 10.001, which truncates to 10.
    /// The inner join to the kindergarten groups means a student whose KindergartenGroup has no
    /// matching row returns no row.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        // The Students table name depends on the year, while the contact tables below have fixed
        // names.
        string Students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRef_table = "StuContactRef";
        string Contacts_table = "Contacts";
        string KindergartenGroups_table = "static_kindergartengroups";

        // Limits contacts to links marked for mailings, of RecordType 1, and in use. These rows
        // are left-joined, so a student with no such contact still returns a row.
        string contactsToJoinSQL = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + Students_table + " s2 JOIN " + StuContactRef_table + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + Contacts_table + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // With no qualifying contact the LEFT JOIN leaves the scr columns NULL. ContactName then
        // becomes a single space, and ContactCSZ is NULL, because MySQL CONCAT returns NULL when
        // any argument is NULL.
        string commandString = "SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ FROM " + Students_table + " s JOIN " + KindergartenGroups_table + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN (" + contactsToJoinSQL + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "';";

        // Expects at least one row. A student with several qualifying contacts returns several
        // rows, and only the first is displayed.
        DataTable dtStu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(commandString);

        // Student
        lbl_student_name_data.Text = dtStu.Rows[0]["FullNameLF"].ToString();
        // DisplayGrade is cast to CHAR so that numeric grades and text labels share one column.
        lbl_student_grade_data.Text = dtStu.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = dtStu.Rows[0]["StudentID"].ToString();
        // The birth date (m/d/yy) and the age are combined into a single label, for example
        // "04/07/12 (10)".
        lbl_student_birth_date_data.Text = dtStu.Rows[0]["BirthDate"].ToString() + " (" + dtStu.Rows[0]["CurrAge"].ToString() + ")";
        lbl_contact_full_name.Text = dtStu.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = dtStu.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = dtStu.Rows[0]["ContactAddress2"].ToString();
        // City, state and zip were joined in SQL with two spaces before the zip.
        lbl_contact_addressCSZ.Text = dtStu.Rows[0]["ContactCSZ"].ToString();

        // Now that we have the data, update the panel
        update_panel_student_info.Update();


        // Clear out the Select List
        wc_students.SelectedValue = "";
    }
    /// <summary>
    /// When the grade filter changes, jumps to the first student of that grade and reloads the page
    /// for them.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Find the corresponding table for each grade
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");

        // LoadFirstStudent gives a StudentID, which is then used for both the combo box and the
        // session.
        string myFirstStudentID = LoadFirstStudent();


        // Keep track of this
        wc_students.SelectedValue = myFirstStudentID;

        // Session["studentID"] records the current student for later requests.
        Session["studentID"] = myFirstStudentID;

        // Recolors the grade dropdown to match the chosen grade text.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Get StuRefNum to Load Student Data
        DataTable dtStudentID = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + table_students + " WHERE StudentID = '" + MySqlHelper.EscapeString(myFirstStudentID) + "';");

        // pStuRefNum must be set before the loaders below, since LoadPriors reads it rather than
        // taking an argument. An empty result makes Rows[0] throw.
        pStuRefNum = dtStudentID.Rows[0]["StuRefNum"].ToString();

        // Runs before the student data and priors are loaded, the same order the other
        // student-change handlers use.
        refreshFormalBody();

        LoadStudentData(pStuRefNum);
        // This handler does not reload the discipline or removal lists, unlike the combo box and
        // the previous/next buttons.
        LoadPriors();

        wc_students.Focus();
    }
    /// <summary>
    /// Returns the student list for a grade filter. "All", "All Active" and "All Inactive" call the
    /// district or building loader depending on the login and pass the active/inactive flags. Those
    /// three fall back to grade 98 when nothing is found. "Adults" loads grade 98 directly, and any
    /// other value is treated as a grade and loaded with the current-file check on. limit and
    /// expression are used only by the three "All" cases.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {

        DataTable dtStudents;


        //**************** Begin Student List  
        bool onlyShowActive = true;
        // Passed to LoadStudentNamesByGrade for ordinary grades only; adults are loaded with it
        // false.
        bool check_current_file = true;
        bool show_active;
        bool show_inactive;


        switch (grade)
        {
            // Active and inactive both true lists every student, subject to the limit and the
            // search text.
            case "All":

                show_active = true;
                show_inactive = true;

                // A district login searches across buildings, while a building login searches only
                // the current building.
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {

                    dtStudents = Student.LoadStudentNamesDistrict(onlyShowActive, limit, expression, show_active, show_inactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(onlyShowActive, limit, expression, show_active, show_inactive);
                }

                // With no matches, the list switches to adult records (grade 98) and ignores the
                // limit and search text.
                if (dtStudents.Rows.Count == 0)
                {
                    // Try adults
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }

                break;

            // Only the flags differ from the "All" case; the fallback to adults is the same.
            case "All Active":

                show_active = true;
                show_inactive = false;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dtStudents = Student.LoadStudentNamesDistrict(onlyShowActive, limit, expression, show_active, show_inactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(onlyShowActive, limit, expression, show_active, show_inactive);
                }

                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }

                break;

            // Lists only inactive students, with the same fallback to adults.
            case "All Inactive":

                show_active = false;
                show_inactive = true;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dtStudents = Student.LoadStudentNamesDistrict(onlyShowActive, limit, expression, show_active, show_inactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(onlyShowActive, limit, expression, show_active, show_inactive);
                }

                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }

                break;

            default:

                show_active = true;

                // "Adults" is a dropdown label mapped to grade code 98.
                if (grade == "Adults")
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesByGrade(grade, check_current_file);
                }

                break;

        }
        //**************** End Student List  

        return dtStudents;
    }

    /// <summary>
    /// Fills the search combo box as the user types, capping the list at 150 matches for the
    /// selected grade filter.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var noOfStudents = "LIMIT ";
        string theLimit;
        short noOfItems = 150;
        // The limit is passed as a complete SQL fragment, "LIMIT 150", and the text typed into the
        // box is run through StringCleaner first.
        theLimit = noOfStudents + noOfItems.ToString();


        DataTable dtStudents = LoadStudents(theLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        // Items show FullName and carry StudentID as their value, which the selection handler then
        // resolves to a StuRefNum.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dtStudents;
        wc_students.DataBind();
    }
    /// <summary>
    /// Switches to the student picked in the combo box unless a record is being edited, in which
    /// case a browser alert is shown instead. It first redirects away when the building's state
    /// isn't MN or the school year is 2025 or later, logging the redirect.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {

        if (isEditing == true)
        {
            // During edit, don't allow the record to be prematurely saved ...
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {

            short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // ------------------------
            // Redirect to the proper discipline page when this one doesn't apply to the state or year
            // ------------------------
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN" || thisSchoolYr >= 2025)
            {
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access MN's discipline page.");
                // Response.Redirect with one argument ends the current response, so the loading
                // below is not reached after a redirect.
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, thisSchoolYr));
            }


            string table_students = SqlTableDefinitions.GetAYearTablename("Students");


            // An empty selection loads nothing, but the text is still cleared and focus is still
            // set at the end.
            string myStudentID = wc_students.SelectedValue;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            if (myStudentID != "")
            {
                Session["studentID"] = myStudentID;

                // Clearing the text readies the box for the next search without affecting the
                // selected value that was read above.
                wc_students.Text = "";

                wc_students.Focus();

                // Get StuRefNum to Load Student Data
                DataTable dtStudentID = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + table_students + " WHERE StudentID = '" + MySqlHelper.EscapeString(myStudentID) + "';");

                // pStuRefNum is set before the loaders so that every panel shows the same student.
                pStuRefNum = dtStudentID.Rows[0]["StuRefNum"].ToString();

                refreshFormalBody();

                LoadStudentData(pStuRefNum);
                LoadPriors();
                LoadDisciplineList(pStuRefNum);

                // The removal list is loaded only for school years before 2015.
                if (thisSchoolYr < 2015)
                {
                    LoadRemovalList(pStuRefNum);
                }

                // Both form views return to read-only so that a form left over from the previous
                // student can't stay in edit or insert mode.
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                // The insert button for each view shows only when editing is allowed and that view
                // is the one selected in ddl_view.
                btn_insert.Visible = EditAllowed() && ddl_view.SelectedValue == "Full";

                fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
                btn_insert_classic.Visible = EditAllowed() && ddl_view.SelectedValue == "Classic";
            }
        }

        // Prepare the list for the next click of ENTER for the next student
        wc_students.Text = "";
        // Runs in every branch, so Enter can start the next student search.
        wc_students.Focus();


    }
    /// <summary>
    /// Moves to the previous student in the current grade filter's full, unlimited list, wrapping
    /// to the last student from the first. It uses the same editing guard and state/year redirect
    /// as the combo box.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        if (isEditing == true)
        {
            // During edit, don't allow the record to be prematurely saved ...
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {

            short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN" || thisSchoolYr >= 2025)
            {
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access MN's discipline page.");
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, thisSchoolYr));
            }

            // Empty limit and expression strings load the full list, so the neighbor found here is
            // the same one the user sees in the list order.
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int initial, cnt;
            string stu, nextStuRefNum, nextStudentID;
            // cnt is the index of the last row.
            cnt = dt.Rows.Count - 1;
            initial = 0;

            // Finds the current student's position. If they aren't in the list, initial stays 0
            // and the next step behaves as it does for the first row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stu = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == stu)
                {
                    initial = i;
                    break;
                }
            }
            // From index 0 the move wraps to row cnt. For example, in a list of 5 students,
            // Previous from the first student goes to index 4.
            if (initial == 0)
            {
                nextStuRefNum = dt.Rows[cnt]["StuRefNum"].ToString();
                nextStudentID = dt.Rows[cnt]["StudentID"].ToString();
            }
            else
            {
                // Otherwise it steps back one row, from index 3 to index 2.
                nextStuRefNum = dt.Rows[initial - 1]["StuRefNum"].ToString();
                nextStudentID = dt.Rows[initial - 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = nextStudentID;

            Session["studentID"] = nextStudentID;

            // The new StuRefNum comes from the list row itself, so no extra StudentID query is
            // needed.
            pStuRefNum = nextStuRefNum;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            if (thisSchoolYr < 2015)
            {
                LoadRemovalList(pStuRefNum);
            }

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed() && ddl_view.SelectedValue == "Full";

            fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
            btn_insert_classic.Visible = EditAllowed() && ddl_view.SelectedValue == "Classic";

            wc_students.Focus();
        }
    }
    /// <summary>
    /// Moves to the next student in the current grade filter's full list, wrapping to the first
    /// student from the last, with the same editing guard and redirect as the other student
    /// changes.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        if (isEditing == true)
        {
            // During edit, don't allow the record to be prematurely saved ...
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {

            short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN" || thisSchoolYr >= 2025)
            {
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access MN's discipline page.");
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, thisSchoolYr));
            }

            // Reloads the list on every click, so students added or removed since the last request
            // are taken into account.
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int initial, cnt;
            string stu, nextStuRefNum, nextStudentID;
            cnt = dt.Rows.Count - 1;
            initial = 0;

            // A current student who isn't found leaves initial at 0, so the move goes to row 1.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stu = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == stu)
                {
                    initial = i;
                    break;
                }
            }
            // From the last row the move wraps to row 0. In a 5-row list, Next from index 4 goes
            // to index 0.
            if (initial == cnt)
            {
                nextStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                nextStudentID = dt.Rows[0]["StudentID"].ToString();
            }
            else
            {
                // Otherwise it advances one row, for example from index 1 to index 2.
                nextStuRefNum = dt.Rows[initial + 1]["StuRefNum"].ToString();
                nextStudentID = dt.Rows[initial + 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = nextStudentID;

            Session["studentID"] = nextStudentID;

            pStuRefNum = nextStuRefNum;

            // The load order matches Previous and the combo box: body refresh, header, priors,
            // discipline list, and then removals for years before 2015.
            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            if (thisSchoolYr < 2015)
            {
                LoadRemovalList(pStuRefNum);
            }

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed() && ddl_view.SelectedValue == "Full";

            fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
            btn_insert_classic.Visible = EditAllowed() && ddl_view.SelectedValue == "Classic";
            wc_students.Focus();
        }
    }
    #endregion
    #region Load Selected Disciplinary Record
    /// <summary>
    /// Shared by the finalized and draft record list boxes, and the sender decides which one is
    /// active. Choosing in one list clears the other's selection. The email button appears only for
    /// finalized records and only when the Full form isn't in edit mode. The chosen record is then
    /// loaded into whichever form view ddl_view selects, unless that form is inserting.
    /// </summary>
    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {

        ListBox lb_selected = (ListBox)sender;

        if (lb_selected != null)
        {
            if (lb_selected.ID == "lbox_discpRecs")
            {
                // Clearing the draft selection keeps a single record marked across both lists.
                lbox_draft_discpRecs.SelectedIndex = -1;

                if (fv_main.CurrentMode != FormViewMode.Edit)
                {
                    btn_email_selected.Visible = true;
                }
            }
            else
            {
                // A draft record was chosen, so the finalized list is cleared and emailing is
                // hidden.
                lbox_discpRecs.SelectedIndex = -1;

                btn_email_selected.Visible = false;
            }
        }


        // Full and Classic each check their own form view's mode before loading.
        if (ddl_view.SelectedValue == "Full")
        {
            if (fv_main.CurrentMode != FormViewMode.Insert)
            {
                // pStuRecNumDisc stores the chosen record's number for later requests.
                // Convert.ToInt16 means the list values must be integers that fit in a short.
                pStuRecNumDisc = Convert.ToInt16(lb_selected.SelectedValue);

                // Load all the entries
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
            }
        }
        else // Classic
        {
            // When inserting, we're not selecting a new value from the list box ...
            if (fv_main_classic.CurrentMode != FormViewMode.Insert)
            {
                pStuRecNumDisc = Convert.ToInt16(lb_selected.SelectedValue);

                // Load all the entries
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
            }
        }


        // Refreshes the files area for the chosen record after the form has loaded.
        update_formview_files();

        // Redraws both list boxes so the cleared selection shows up.
        update_panel_discpRecs_lists.Update();
    }
    /// <summary>
    /// Loads the removal record chosen in the list unless the removal form is inserting a new one.
    /// </summary>
    protected void lbox_removalRecs_SelectedIndexChanged(object sender, EventArgs e)
    {

        if (fv_Removals.CurrentMode != FormViewMode.Insert)
        {
            // The selected list value is the record's AutoSequenceID, which is stored in
            // pStuRecNumRemove.
            pStuRecNumRemove = Convert.ToInt16(lbox_RemovalRecs.SelectedValue);

            // Load all the entries
            LoadStudentRemoval(pStuRefNum, pStuRecNumRemove);
        }

    }
    /// <summary>
    /// Shows one removal record with its type, reason and weapon descriptions, then fills the
    /// form's three dropdowns. The type and reason joins accept only lookup rows whose year range
    /// covers the session year, where NULL is open-ended. All three joins are inner joins, so a
    /// record whose code has no matching lookup comes back empty. The student filter reads
    /// pStuRefNum, so that field must be set before this is called.
    /// </summary>
    protected void LoadStudentRemoval(string StuRefNum, int RecordNum)
    {
        string removalsTablename2 = SqlTableDefinitions.GetAYearTablename("Removals");
        string static_RemovalTypes_IA = "static_RemovalTypes_IA";
        string static_RemovalReasons_IA = "static_RemovalReasons_IA";
        // The session year picks which dated type and reason lookup rows apply.
        short thisSchoolYr = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // We want timezone conversions here as well ...
        string sysDataTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Join to get weapon type description
        string commandStringNumbers = "SELECT r.AutoSequenceID , r.StuRefNum , DATE_FORMAT(r.RemovalDate, '%m/%d/%Y') AS RemovalDate , r.BehaviorIncidentNumber , r.Type , x1.RemovalTypeDescription , r.Reason , x2.RemovalReasonDescription , r.LengthInDays , r.WeaponType , x3.WeapontypeDescription , r.IsUnsafeChoice , DATE_FORMAT(CONVERT_TZ(r.UpdateDate, '" + sysDataTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate FROM " + removalsTablename2 + " r JOIN " + static_RemovalTypes_IA + " x1 ON r.Type = x1.RemovalType  AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + thisSchoolYr.ToString() + ")  AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + thisSchoolYr.ToString() + ") JOIN " + static_RemovalReasons_IA + " x2 ON r.Reason = x2.RemovalReason  AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + thisSchoolYr.ToString() + ")  AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + thisSchoolYr.ToString() + ") JOIN " + static_weapon_types_table + " x3 ON r.WeaponType = x3.WeaponType WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND r.AutoSequenceID = " + Convert.ToString(RecordNum) + ";";

        // The update time is converted from the system time zone in the app settings to the
        // district's zone, and shown as month/day/year with the time.
        DataTable dtRemNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(commandStringNumbers);

        // Put values into the fields
        fv_Removals.DataSource = dtRemNums;
        // Binding an empty table makes the form view show its empty-data row.
        fv_Removals.DataBind();

        // Only edit the recently updated record 
        FormViewRow formviewRow = fv_Removals.Row;
        int myRecords = RecordNum;

        // The dropdowns exist only in a data row, so they are populated only when the query
        // returned the record.
        if (formviewRow.RowType != DataControlRowType.EmptyDataRow)
        {
            // Get the selected values
            DropDownList wc_ddl_removalTypes = (DropDownList)formviewRow.FindControl("ddl_removal_type");
            // The same student and record number go to all three list loaders, so each can mark
            // that record's current value.
            LoadRemovalTypeList(wc_ddl_removalTypes, pStuRefNum, myRecords);

            DropDownList wc_ddl_removalReasons = (DropDownList)formviewRow.FindControl("ddl_removal_reason");
            LoadRemovalReasonList(wc_ddl_removalReasons, pStuRefNum, myRecords);

            DropDownList wc_ddl_removalWeapons = (DropDownList)formviewRow.FindControl("ddl_removal_weapon");
            LoadRemovalWeaponList(wc_ddl_removalWeapons, pStuRefNum, myRecords);

        }
        // The detail panel is refreshed even when no record was found, so the empty state is
        // displayed.
        update_panel_Removal_detail.Update();
    }

    #endregion
}
