using System;
using System.Configuration;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using GalmeNia;
using TelmeLio;
using TelveRen;
using ZENRETIXIpProblemBehaviorActions;
using BririVio;
using ZENRETIXSql;
using NorleTro;

using System.Web.UI.WebControls.Expressions;
using Telerik.Web.UI;

using System.Security.Cryptography;
using Ionic.Zip;
using System.Web.Security.AntiXss;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    
    #region Loading Helpers and Support
    protected void LoadPriors_MultipleBuildings()
    {
        System.Data.DataTable alldata = new System.Data.DataTable();

        //Columns needed to bind GridView to return correct data
        System.Data.DataColumn field1 = new System.Data.DataColumn();
        field1.DataType = System.Type.GetType("System.String");
        field1.ColumnName = "building_number";

        //Add Columns to the table
        alldata.Columns.Add(field1);

        // Convert.ToInt16 turns a missing session value into 0, so the history block is skipped. A
        // value outside the short range throws.
        short schoolSpecsYearShort = System.Convert.ToInt16(Session["schoolSpecsYear"]);
        int earliest_year_in_sitefinity = 2009;
        // A schoolSpecsYear of 2009 or less skips the whole history search. In that case the grid
        // is not rebound, and only the update panel is refreshed.
        if (schoolSpecsYearShort > earliest_year_in_sitefinity) //No earlier info in this site. Later adjust to have an earliest year for transitions from other systems
        {
            string sqlQueryUnion = "";
            // This is a direct unboxing cast, so the session value must be stored as a short. A
            // boxed int here throws InvalidCastException.
            short numOfZENRETIX_Buildings = (short)Session["numOfZENRETIX_Buildings"];
            for (short building_index = 0; building_index < numOfZENRETIX_Buildings; building_index++)
            {
                int current_building_number = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);
                string current_building_name = Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name.ToString();

                //Loop from the earliest year we store in SF up to the current year. 
                //The first "year" is 068 = "0607", so what we want to actually look for is 07, so add 1 to the reported year.
                for (int year_plus_1 = earliest_year_in_sitefinity; year_plus_1 < schoolSpecsYearShort; year_plus_1++)
                {
                    // A building number of 0 is always skipped. IsInterestingBuilding can also
                    // narrow the list per client.
                    if ((current_building_number != 0) && IsInterestingBuilding(current_building_number, year_plus_1))
                    {
                        // Builds the four-digit school-year key from the loop year. For example,
                        // year_plus_1 = 2009 gives "0910" and 2019 gives "1920". The % 100 keeps
                        // two digits, so a century rollover such as 2099 gives "9900".
                        string current_teacher_year_string = String.Format("{0:00}{1:00}", (year_plus_1 % 100), ((year_plus_1 + 1) % 100));
                        string tname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", current_teacher_year_string, current_building_number);
                        // Years or buildings without a discipline table are skipped, so the UNION
                        // only ever names tables that exist.
                        if (SqlGenericFunctions.TableExists(tname))
                        {
                            // The first SELECT gets no leading UNION. Each later one is joined
                            // with UNION, which also drops rows that are exact duplicates across
                            // tables.
                            if (sqlQueryUnion.Length > 0)
                            {
                                sqlQueryUnion += " UNION ";
                            }
                            // The server time zone comes from configuration and is read inside the
                            // loop. A missing SystemTimeZoneDefault key throws on ToString.
                            string ServerTimeZoneValue = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                            //Adding a Year value for each building and its structure. This will be used in the second query
                            //to link v.ViolationNumber and v.ViolationBuildinds (could be more than one year/building w/ same ViolationNumber), and also 
                            //c.ConsequenceNumber and c.ConsequencesBuilding (also could have dup ConsequenceNumbers).
                            //Add in building for buildings and structure
                            sqlQueryUnion += @"SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , " +
                                @"(CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' " +
                                    "ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + ServerTimeZoneValue + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , " +
                                @"ViolationCode , ' ' AS PriorsProblemBehavior , " +
                                @"ConsequenceCode1 , ' ' AS PriorsAction1 , " +
                                @"ConsequenceCode2 , ' ' AS PriorsAction2 , " +
                                @"Locations , IncidentLocation , IncidentLocationSchoolId , ReportingPerson , Comment1 , Comment2 , " +
                                @"DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate , BehaviorIncidentNumber, " +
                                "LengthInDays, ActualRemovalLength, ActualRemoval2Length, WeaponType, SeriousBodilyInjury, " +
                                "GunFreeSchoolViolation, HomicideIndicator, ShootingIndicator, ReferralToLawEnforcement, SchoolRelatedArrestIndicator, " +
                                "UnilateralRemoval, ExpulsionModified, ExpulsionModified2, AlternativePlacement, PerpetratorOrVictim, UpdateDate , " +

                                "'" + current_teacher_year_string + @"' AS Year , " + current_building_number + @" AS Building , '" + current_building_name + @"' AS BuildingName " +
                                @"FROM " + tname + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum) + "' ";
                        }
                    }
                }
            }

            // The table is replaced here, so the building_number column built above is discarded.
            // If no table matched, the grid binds to an empty table with no columns.
            alldata = new System.Data.DataTable();
            if (sqlQueryUnion.Length > 0)
            {
                alldata = DataAccess.RunSqlQuerywithDataTable(sqlQueryUnion + ";");
            }

            //To put in the actual violation and consequence [ProblemBehaviorActions] we need to grab the data from
            //respective building tables, only looking at values used [violation is 'V' and consequence is 'C'] 
            for (short building_index = 0; building_index < numOfZENRETIX_Buildings; building_index++)
            {
                int current_building_number = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);
                for (int y = earliest_year_in_sitefinity; y < schoolSpecsYearShort; y++)
                {
                    if ((current_building_number != 0) && IsInterestingBuilding(current_building_number, y))
                    {
                        string current_teacher_year_string = String.Format("{0:00}{1:00}", (y % 100), ((y + 1) % 100));

                        //if that table exists then get the BEHAVIOR and ACTIONS for that YEAR
                        if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", current_teacher_year_string, current_building_number)))
                        {
                            string ActionsName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", current_teacher_year_string, current_building_number);
                            string BehaviorsName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", current_teacher_year_string, current_building_number);

                            //Use the state of the first building for all buildings
                            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

                            //NY has a special case out of 11 or more possibilities at this time, for now we will use
                            //the STATE table as the BEHAVIOR restrictive table. Later if relevant, we will use the specific school. 
                            string BehaviorTable = "";          //[NYIpProblemBehaviors]	 dd_CharacterViolations  school_year	school_building
                            string BehaviorNumber = "";         //CharacterNumber 
                            string BehaviorDescription = "";    //CharacterViolation
                            string BehaviorInstructionType = "";//pb.[Type] ,
                            string BehaviorWhereExtraLink = ""; //extra WHERE clause for the behavior table
                            string BehaviorCategory = "";       //But NY has several other fields to grab

                            // The lookup uses the current school year rather than the loop year,
                            // so older rows are described with this year's state table layout.
                            TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, schoolSpecsYearShort, ref BehaviorTable, ref BehaviorNumber,
                                ref BehaviorDescription, ref BehaviorWhereExtraLink, ref BehaviorInstructionType,
                                ref BehaviorCategory, "");

                            //NY has a special case out of 11 or more possibilities at this time, for now we will use
                            //the STATE table as the ACTIONS restrictive table. Later if relevant, we will use the specific school. 
                            string ActionsTable = "";   // [INYipActionsTaken]
                            string ActionsNumber = "";  // IPactionNumber
                            string ActionsDescrip = ""; // IPaction
                            string ActionsWhereExtra = "";  // extra WHERE clause for the actions table
                            string ActionsCategory = "";    // New York ACTION records are set up differently, will 
                                                            // need some additional data to pull from DB.

                            //"string state" was set higher up in this sub
                            TelveRen.Discipline.GetActionTableAndFieldNames(state, schoolSpecsYearShort, ref ActionsTable, ref ActionsNumber,
                                ref ActionsDescrip, ref ActionsWhereExtra,
                                ref ActionsCategory, "");

                            // The state lookup list is unioned with this building's own Violations
                            // table for the loop year. Entries with an empty description are left
                            // out.
                            System.Data.DataTable local_loav = DataAccess.RunSqlQuerywithDataTable("SELECT " + BehaviorNumber + " AS dvalue , " + BehaviorDescription + " AS dtext FROM " +
                                BehaviorTable + " " + BehaviorWhereExtraLink +
                                " UNION " +
                                "SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + BehaviorsName + " " +
                                "WHERE Violation <> '';");

                            // The same pattern applies to actions: the state list plus this
                            // building's Consequences table, with empty descriptions excluded.
                            System.Data.DataTable local_actn = DataAccess.RunSqlQuerywithDataTable("SELECT " + ActionsNumber + " AS dvalue , " + ActionsDescrip + " AS dtext FROM " +
                                ActionsTable + " " + ActionsWhereExtra +
                                " UNION " +
                                "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + ActionsName + " " +
                                "WHERE Consequence <> '';");

                            //Search through the database for matching building and year to then find what values and text 
                            //to be displayed in the final GridView for violation and consequences from local building tables that aren't
                            //stored in SF. NOTE that this can be local building tables from multiple years and buildings.
                            for (int i_final_tbl = 0; i_final_tbl < alldata.Rows.Count; i_final_tbl++)
                            {
                                string row_year = alldata.Rows[i_final_tbl]["Year"].ToString();
                                int row_building = System.Convert.ToInt32(alldata.Rows[i_final_tbl]["Building"]);

                                //Found the year/building we've been at, so get the violation and consequence miss
                                if (row_year == current_teacher_year_string && row_building == current_building_number)
                                {
                                    // The code is wrapped in quotes inside a DataTable.Select
                                    // filter. A code that contains a quote makes the expression
                                    // invalid.
                                    string expression_violation = "dvalue = '" + alldata.Rows[i_final_tbl]["ViolationCode"].ToString() + "'";

                                    DataRow[] foundviolation = local_loav.Select(expression_violation);

                                    // If a code has no match, the placeholder stays as a single
                                    // space. When a code matches more than once, the first match
                                    // is used.
                                    if (foundviolation.Length != 0)
                                    {
                                        alldata.Rows[i_final_tbl]["PriorsProblemBehavior"] = foundviolation[0]["dtext"].ToString();
                                    }

                                    string expression_consequence = "dvalue = '" + alldata.Rows[i_final_tbl]["ConsequenceCode1"].ToString() + "'";

                                    DataRow[] foundconsequence = local_actn.Select(expression_consequence);
                                    if (foundconsequence.Length != 0)
                                    {
                                        alldata.Rows[i_final_tbl]["PriorsAction1"] = foundconsequence[0]["dtext"].ToString();
                                    }

                                    //Second CONSEQUENCE
                                    expression_consequence = "dvalue = '" + alldata.Rows[i_final_tbl]["ConsequenceCode2"].ToString() + "'";

                                    foundconsequence = local_actn.Select(expression_consequence);
                                    if (foundconsequence.Length != 0)
                                    {
                                        alldata.Rows[i_final_tbl]["PriorsAction2"] = foundconsequence[0]["dtext"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            gv_priors_multiple_buildings.DataSource = alldata;
            gv_priors_multiple_buildings.DataBind();
            
        }
        // The update panel is refreshed even when the history block was skipped.
        update_panel_priors_multiple_buildings.Update();
    }
    /// <summary>
    /// Returns true for every building, except for client 2737, where only buildings 3 and 4 count.
    /// The year argument is not consulted.
    /// </summary>
    protected bool IsInterestingBuilding(int current_building_number, int year)
    {
        bool return_flag = false;
        if (Lic_Specs.GetClientNumAsLong() == 2737) //District at the department or "admin" level
        {
            switch (current_building_number)
            {
                case 3:
                    // "Math" Bldg
                    return_flag = true;
                    break;
                case 4:
                    // "ELA" Bldg
                    return_flag = true;
                    break;
                default:
                    break;
            }
        }
        else //The default is to show all records
        {
            return_flag = true;
        }
        return return_flag;
    }
    /// <summary>
    /// Fills the student and guardian labels for one StuRefNum and then clears the student picker.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        
        // Uses the current-year Students table, so a student absent this year returns no row.
        string tn_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tn_studentcontactref = "StuContactRef";       
        string tn_contacts = "Contacts";

        string kg_ref = "static_kindergartengroups";

        // Only a contact marked for mailings, of record type 1, and in use is joined. The outer
        // query uses a LEFT JOIN, so a student with no such contact still returns a row.
        string query_contactrefX12 = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, " +
                                                        "scr2.RecordType, scr2.IsUsed, c.* " +
                                            "FROM " + tn_students + " s2 " +
                                            "JOIN " + tn_studentcontactref + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                                            "JOIN " + tn_contacts + " c ON scr2.FamRefNum = c.FamRefNum " +
                                            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";


        //if it equals 0 then check in the kindergartengroup table for description.
        System.Data.DataTable tblData = DataAccess.RunSqlQuerywithDataTable(
             "SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                                "s.Grade , " +
                                "CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription " +
                                    "ELSE s.Grade END) AS CHAR) AS DisplayGrade , " +
                                "DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , " +
                                "TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , " +
                            "CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , " +
                            "scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , " +
                            "scr.City , scr.State , scr.Zip , " +
                            "CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ " +
                        "FROM " + tn_students + " s " +
                        "JOIN " + kg_ref + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                        "LEFT JOIN (" + query_contactrefX12 + ") scr ON s.StuRefNum = scr.StuRefNum " +
                        "WHERE s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum) + "';");

        // Rows[0] assumes one row was returned. No row throws. If several contacts qualify, only
        // the first is shown.
        lbl_student_name_data.Text = tblData.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = tblData.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = tblData.Rows[0]["StudentID"].ToString();
        lbl_student_birth_date_data.Text = tblData.Rows[0]["BirthDate"].ToString() + " (" + tblData.Rows[0]["CurrAge"].ToString() + ")";

        lbl_contact_full_name.Text = tblData.Rows[0]["ContactName"].ToString();
        lbl_contact_address1.Text = tblData.Rows[0]["ContactAddress1"].ToString();
        lbl_contact_address2.Text = tblData.Rows[0]["ContactAddress2"].ToString();
        lbl_contact_addressCSZ.Text = tblData.Rows[0]["ContactCSZ"].ToString();

        update_panel_student_info.Update();

        //Clear out student name box selection
        wc_students.SelectedValue = "";
    }
    #endregion

    #region Buttons events

    protected void ddl_perpetrator_or_victim_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.DropDownList perpetrator_or_victim_dropdown = (System.Web.UI.WebControls.DropDownList)sender;
        string perpetrator_or_victim_value = perpetrator_or_victim_dropdown.SelectedValue;
        FormView perpetrator_or_victim_dropdown_fv = (System.Web.UI.WebControls.FormView)perpetrator_or_victim_dropdown.NamingContainer;

        // On V the incident number and record textboxes are looked up, but nothing is done with
        // them.
        if (perpetrator_or_victim_value == "V")
        {
            TextBox txt_behavior_incident_number = (System.Web.UI.WebControls.TextBox)perpetrator_or_victim_dropdown_fv.FindControl("txt_behavior_incident_number");
            TextBox txt_instanceId = (System.Web.UI.WebControls.TextBox)perpetrator_or_victim_dropdown_fv.FindControl("txt_recordnumber");
            Lic_Specs.BuildingSpecsClass currentBldg = Lic_Specs.CurrentBuildingSpecs();
    
        }

        //if the perpetrator/victim code is P = perpetrator then show certain fields and hide others, otherwise do the opposite
        PlaceHolder ph_perpetrator_only = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_perpetrator_only");
        // The P/V value drives visibility. Any value other than "P" hides the perpetrator-only
        // fields, including V and empty.
        ph_perpetrator_only.Visible = (perpetrator_or_victim_value == "P");        

        //depending on which consequence code 1 is selected, show expulsion modified div
        DropDownList ddl_action1 = (DropDownList)perpetrator_or_victim_dropdown_fv.FindControl("ddl_action1");
        RadComboBox rcb_action1 = (RadComboBox)perpetrator_or_victim_dropdown_fv.FindControl("rcb_action1");

        // The form may render either a plain DropDownList or a RadComboBox for the action. When
        // both are absent, the action is empty, so the expulsion and 2010 panels stay hidden.
        string action_1 = "";
        if (ddl_action1 != null)
        {
            action_1 = ddl_action1.SelectedValue;
        }
        else if (rcb_action1 != null)
        {
            action_1 = rcb_action1.SelectedValue;
        }

        // The FindControl results for these placeholders are used without a null check, so every
        // placeholder must exist in each template that hosts the dropdown.
        PlaceHolder ph_action1_removal_length = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action1_removal_length");
        ph_action1_removal_length.Visible = (perpetrator_or_victim_value == "P");

        PlaceHolder ph_action1_actual_removal_length = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action1_actual_removal_length");
        ph_action1_actual_removal_length.Visible = (perpetrator_or_victim_value == "P");

        PlaceHolder ph_action1_expulsion_modified = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action1_expulsion_modified");
        ph_action1_expulsion_modified.Visible = (perpetrator_or_victim_value == "P" && IsExpulsion(action_1));

        //**if consequence code 1 is 2010, THEN SHOW THE EMERGENCY EXCLUSION REASON CONSEQUENCE
        PlaceHolder ph_action_1_emergency_exclusion_reason = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action_1_emergency_exclusion_reason");
        ph_action_1_emergency_exclusion_reason.Visible = (perpetrator_or_victim_value == "P") && (action_1 == "2010");
        
        //perform the same logic as in the step above, but this time for consequence code #2
        DropDownList ddl_action2 = (DropDownList)perpetrator_or_victim_dropdown_fv.FindControl("ddl_action2");
        RadComboBox rcb_action2 = (RadComboBox)perpetrator_or_victim_dropdown_fv.FindControl("rcb_action2");

        string action_2 = "";
        if (ddl_action2 != null)
        {
            action_2 = ddl_action2.SelectedValue;
        }
        else if (rcb_action2 != null)
        {
            action_2 = rcb_action2.SelectedValue;
        }

        PlaceHolder ph_action2_removal_length = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action2_removal_length");
        ph_action2_removal_length.Visible = (perpetrator_or_victim_value == "P");

        PlaceHolder ph_action2_actual_removal_length = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action2_actual_removal_length");
        ph_action2_actual_removal_length.Visible = (perpetrator_or_victim_value == "P");

        PlaceHolder ph_action2_expulsion_modified = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action2_expulsion_modified");
        ph_action2_expulsion_modified.Visible = (perpetrator_or_victim_value == "P" && IsExpulsion(action_2));
        
        //**if consequence code 2 is 2010, THEN SHOW THE EMERGENCY EXCLUSION REASON CONSEQUENCE
        PlaceHolder ph_action_2_emergency_exclusion_reason = (PlaceHolder)perpetrator_or_victim_dropdown_fv.FindControl("ph_action_2_emergency_exclusion_reason");
        ph_action_2_emergency_exclusion_reason.Visible = (perpetrator_or_victim_value == "P") && (action_2 == "2010");

        update_panel_incident_detail.Update();
    }

    

    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // this is just a wacky database call to retrieve the first alphanumeric student
        // once the group change has happened, and also populate the StuRefNum for further queries.
        // Then all of thes other population of labels and data occur in the Student Select event.
        string tn_students = SqlTableDefinitions.GetAYearTablename("Students");

        // Picks the first student of the newly chosen grade or group and makes them the current
        // student.
        string first_student = LoadFirstStudent();
        wc_students.SelectedValue = first_student;
        Session["studentID"] = first_student;

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        System.Data.DataTable tblData = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tn_students + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(first_student) + "';");

        // Rows[0] throws if the chosen group has no matching student in the current-year table.
        pStuRefNum = tblData.Rows[0]["StuRefNum"].ToString(); 

        // refreshFormalBody runs before LoadStudentData and LoadPriors, in the same order as the
        // other student-switch handlers.
        refreshFormalBody();

        LoadStudentData(pStuRefNum);
        LoadPriors();

        wc_students.Focus();
    }
    protected System.Data.DataTable LoadStudents(string limit, string expression, string grade)
    {
        System.Data.DataTable tbl;
        bool includeMultilinguals = true;

        // "All", "All Active" and "All Inactive" pick the district or building loader from the
        // login level. If they return nothing, adults (grade 98) are loaded instead. Any other
        // value is treated as a grade code.
        switch (grade)
        {
            case "All":
                // Both flags are true for "All", so neither active-only nor inactive-only
                // narrowing is asked for.
                bool allActiveOnly = true;
                bool allInactiveOnly = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }

                //now grab all adults
                if (tbl.Rows.Count == 0)
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                allActiveOnly = true;
                allInactiveOnly = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }
                //now grab all adults
                if (tbl.Rows.Count == 0)
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                allActiveOnly = false;
                allInactiveOnly = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(includeMultilinguals, limit, expression, allActiveOnly, allInactiveOnly);
                }
                //now grab all adults
                if (tbl.Rows.Count == 0)
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "Adults":
                tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                //if we aren't looking at a grouping, then show by grade.
                allActiveOnly = true;
                // Grade lists include only active students. The adult lists pass false instead.
                tbl = NorleTro.Student.LoadStudentNamesByGrade(grade, allActiveOnly);
                break;
        }

        return (tbl);
    }
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Type-ahead results are capped at 150 rows. The typed text is cleaned before it is used
        // as the match expression.
        string limit = "LIMIT " + 150;
        string LikeString = Common_thread_safe.StringCleaner(e.Text);
        
        System.Data.DataTable tbl = LoadStudents(limit, LikeString, ddl_grades.SelectedValue);
        
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = tbl;
        wc_students.DataBind();
    }
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Switching students while a record is being edited is refused with a browser alert. The
        // picker text is still cleared below.
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            string tn_students = SqlTableDefinitions.GetAYearTablename("Students");
            string stuID = wc_students.SelectedValue;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // An empty selection (for example, after LoadStudentData clears the picker) does
            // nothing beyond clearing the text.
            if (stuID != "")
            {
                Session["studentID"] = stuID;
                wc_students.Text = "";
                wc_students.Focus();
                System.Data.DataTable tblData = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tn_students + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuID) + "';");


                pStuRefNum = tblData.Rows[0]["StuRefNum"].ToString();

                refreshFormalBody();

                LoadStudentData(pStuRefNum);

                //### Load the prior records
                LoadPriors();

                //### load the lists of discipline 
                LoadDisciplineList(pStuRefNum);

                // The form is set to read-only after the lists reload, so a student switch never
                // leaves a form open in insert or edit mode.
                fv_main.ChangeMode(FormViewMode.ReadOnly);

                btn_insert.Visible = EditAllowed();
            }
        }

        wc_students.Text = "";
        wc_students.Focus();
    }
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            DataTable tbl = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The list is reloaded on every click with no limit, and the current student's
            // position is found by StuRefNum.
            int max_row_index = tbl.Rows.Count - 1;
            int current_row = 0;
            string current_StuRefNum, stu2FindIndex, stu2Find;
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                current_StuRefNum = tbl.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == current_StuRefNum)
                {
                    current_row = i;
                    break;
                }
            }

            // Moving back from the first row wraps to the last row. A student not found in the
            // list also counts as row 0, so it jumps to the last student.
            if (current_row == 0)
            {
                stu2FindIndex = tbl.Rows[max_row_index]["StuRefNum"].ToString();
                stu2Find = tbl.Rows[max_row_index]["StudentID"].ToString();
            }
            else
            {
                stu2FindIndex = tbl.Rows[current_row - 1]["StuRefNum"].ToString();
                stu2Find = tbl.Rows[current_row - 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = stu2Find;
            Session["studentID"] = stu2Find;

            pStuRefNum = stu2FindIndex;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            fv_main.ChangeMode(FormViewMode.ReadOnly);

            btn_insert.Visible = EditAllowed();
            wc_students.Focus();
        }
    }
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        if (isEditing)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            DataTable tbl = LoadStudents("", "", ddl_grades.SelectedValue);

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int max_row_index = tbl.Rows.Count - 1;
            int current_row = 0;
            string current_StuRefNum, stu2FindIndex, stu2Find;
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                current_StuRefNum = tbl.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == current_StuRefNum)
                {
                    current_row = i;
                    break;
                }
            }

            // Moving forward from the last row wraps to row 0. A student not found stays at row 0
            // and moves to row 1, unless the list has only one row.
            if (current_row == max_row_index)
            {
                stu2FindIndex = tbl.Rows[0]["StuRefNum"].ToString();
                stu2Find = tbl.Rows[0]["StudentID"].ToString();
            }
            else
            {
                stu2FindIndex = tbl.Rows[current_row + 1]["StuRefNum"].ToString();
                stu2Find = tbl.Rows[current_row + 1]["StudentID"].ToString();
            }

            wc_students.SelectedValue = stu2Find;
            Session["studentID"] = stu2Find;

            pStuRefNum = stu2FindIndex;

            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);

            //has to be under loaddisciplinelist, or else it breaks .NET logic...some dynamic nonsense
            fv_main.ChangeMode(FormViewMode.ReadOnly);

            btn_insert.Visible = EditAllowed();
            wc_students.Focus();
        }
    }

    protected void lbox_discpRecs_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListBox lbx = (ListBox)sender;

        //First we clear out any OTHER select from the other list
        if (lbx != null)
        {
            // Final and draft records are in two lists, and a selection in one clears the other.
            // Emailing is offered only for final records, and not while editing.
            if (lbx.ID == "lbox_discpRecs")
            {
                lbox_draft_discpRecs.SelectedIndex = -1;

                if (fv_main.CurrentMode != FormViewMode.Edit)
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

        // In insert mode the selection does not load a record, so the blank insert form is kept.
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            //So Show the current student and blank out the other list
            //If we are Editing, we sort of have to worry about this whole event firing when a change isn't what appears and then
            //forcing a total refresh in effect of the reader/page...
            pStuRecNumDisc = System.Convert.ToInt16(lbx.SelectedValue);

            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
        }

        update_formview_files();

        update_panel_discpRecs_lists.Update();
    }
    #endregion
}
