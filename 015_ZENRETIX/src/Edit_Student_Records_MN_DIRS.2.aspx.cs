/*
 * Code-behind for a discipline-record editing page: it picks a student, shows their details and
 * disciplinary history, and toggles the incident form between perpetrator and victim entry. Every
 * student-switching path first checks that the user is not mid-edit and that the building state
 * and session year still suit this page; otherwise it redirects. It then sets pStuRefNum and
 * reloads the dependent panels in a fixed order: refreshFormalBody, LoadStudentData, LoadPriors,
 * and (in most handlers) LoadDisciplineList. LoadStudents is the one student-list source for the
 * search combo and for previous/next navigation, so all of them share the grade filter chosen in
 * ddl_grades.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using ZENRETIXMaintenance;
using GalmeNia;
using Telerik.Web.UI;
using ZENRETIXReport;
using TelveRen;
using ZENRETIXEmailer;
using NorleTro;
using ZENRETIXMessages;
using QualaRix;
using TelmeLio;


public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    protected void LoadPriors_MultipleBuildings()
    {
        DataTable dt = new DataTable();
        DataColumn col;


        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "building_number";
        dt.Columns.Add(col);

        // Despite its name, currBld holds the session's school-year value. Prior records are
        // gathered only when that year is later than startYr, and the scan covers each year from
        // startYr up to, but not including, the current one.
        Int16 currBld = Convert.ToInt16(Session["schoolSpecsYear"]);
        Int32 startYr = 2009;
        if (currBld > startYr)
        {
            // Accumulates one SELECT per existing yearly building table, joined with UNION, so a
            // single query returns every prior incident across buildings and years.
            string sqlL = "";

            Int16 numOfBld = (Int16)(Session["numOfZENRETIX_Buildings"]);
            for (Int16 i=0; i< numOfBld; i++)
            {
                // Building slots whose number is 0 are skipped in both loops below, so no table
                // name is built for them.
                int numBld = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                string nameBld = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name.ToString();


                for (int year = startYr; year < currBld; year++)    // find buildings for records
                {
                    if (numBld != 0)
                    {
                        // Builds the four-digit school-year token from two consecutive years. For
                        // example, year 2019 gives 19 and 20, so the token is "1920"; the {0:00}
                        // format keeps a leading zero, as in 2008 giving "0809".
                        string yr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);


                        string pTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yr, numBld);
                        // Only tables that already exist are queried, so a building that had no
                        // data in some year adds nothing to the UNION.
                        if (SqlGenericFunctions.TableExists(pTablename))
                        {
                            string timeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                            // UNION drops duplicate rows, but each SELECT carries its own Year and
                            // Building literals, so rows from different tables never merge.
                            if (sqlL.Length > 0)
                            {
                                sqlL += " UNION ";
                            }

                            // The time column is blank when the stored time is exactly midnight.
                            // Otherwise the value is converted from the configured system time
                            // zone to pDistrictTimeZoneValue and shown as hours:minutes. The three
                            // single-space columns are placeholders that the second pass below
                            // overwrites with code descriptions. The building name has backslashes
                            // and quotes doubled so it stays inside its SQL string literal.
                            sqlL += "SELECT AutoSequenceID , StuRefNum , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + timeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime" +
                                " , ViolationCode , ' ' AS PriorsProblemBehavior , ConsequenceCode1 , ' ' AS PriorsAction1 , ConsequenceCode2 , ' ' AS PriorsAction2 , Locations " +
                                ", IncidentLocation , InstructionalFormat , ReportingPerson , Comment1 , Comment2 , DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                                ", BehaviorIncidentNumber, LengthInDays, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, UpdateDate " +
                                ", " + yr + " AS Year " +
                                ", " + numBld.ToString() + " AS Building " +
                                ", '" + nameBld.Replace("\\", "\\\\").Replace("'", "''") + "' AS BuildingName " +
                                " FROM " + pTablename +
                                " WHERE StuRefNum = " + Convert.ToInt64(pStuRefNum).ToString() + " ";

                        }
                    }
                }
            }

            // If no table qualified, this stays an empty table with no columns. The lookup loop
            // below then has no rows to visit, and the grid binds to nothing.
            DataTable dt_priors = new DataTable();

            if (sqlL.Length > 0)
            {
                // Runs only after both loops have finished, so all buildings and years go out to
                // the database in one round trip.
                sqlL += ";";

                dt_priors = DataAccess.RunSqlQuerywithDataTable(sqlL);
            }


            // Second pass over the same building and year combinations: for each existing table,
            // it builds code-to-text lookups and fills in the description columns of the matching
            // prior rows.
            for (Int16 i = 0; i < numOfBld; i++)
            {
                int numBld = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                for (int year = startYr; year < currBld; year++)    // find buildings for records
                {

                    if (numBld != 0)
                    {
                        string yr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                        string pTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yr, numBld);
                        if (SqlGenericFunctions.TableExists(pTablename))
                        {
                            // The state always comes from building index 0, not from the building
                            // being looped over, and the table-name helpers below receive currBld
                            // rather than the loop year.
                            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
                            string MaintTablename = "", TextField = "", DescField = "", WhereClause = "";
                            string ExtraField = "", ExtraField2 = "";
                            string MaintTablename1 = "", TextField1 = "", DescField1 = "";
                            string WhereClause1 = "";
                            string ExtraField1 = "";
                            string ConsTablename = "";
                            string ViolationTablename = "", ConsequencesTablename = "";

                            Discipline.GetBehaviorTableAndFieldNames(state, currBld, ref MaintTablename, ref TextField, ref DescField, ref WhereClause, ref ExtraField, ref ExtraField2, "");
                            Discipline.GetActionTableAndFieldNames(state, currBld, ref MaintTablename1, ref TextField1, ref DescField1, ref WhereClause1, ref ExtraField1, "");
                            ConsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yr, numBld);
                            ConsequencesTablename = ConsTablename;
                            ViolationTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yr, numBld);

                            // The behavior lookup merges the general maintenance list with that
                            // year's building-specific Violations table. Both are aliased to
                            // dvalue/dtext so one Select filter works on either source; building
                            // rows with an empty Violation are left out.
                            DataTable dtBeh = DataAccess.RunSqlQuerywithDataTable("SELECT " + TextField + " AS dvalue , " + DescField + " AS dtext " +
                            " FROM " + MaintTablename + " " + WhereClause + 
                            " UNION " +
                            " SELECT ViolationNumber AS dvalue , Violation AS dtext " +
                            " FROM " + ViolationTablename +
                            "  WHERE Violation <> '';");
                            // Same merge for actions: the maintenance list plus that year's
                            // Consequences table, again aliased to dvalue/dtext.
                            DataTable dtCons = DataAccess.RunSqlQuerywithDataTable("SELECT " + TextField1 + " AS dvalue , " + DescField1 + " AS dtext " +
                            " FROM " + MaintTablename1 + " " + WhereClause1 + 
                            " UNION " +
                            " SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
                            " FROM " + ConsequencesTablename +
                            "  WHERE Consequence <> '';");


                            for (int idt = 0; idt < dt_priors.Rows.Count; idt++)
                            {
                                string b_year = dt_priors.Rows[idt]["Year"].ToString();
                                int b_building = Convert.ToInt32(dt_priors.Rows[idt]["Building"]);

                                // Only rows that came from this exact year and building are
                                // resolved, because codes are looked up in that table's own
                                // Violations and Consequences lists.
                                if (b_year == yr && b_building == numBld)
                                {
                                    // DataTable.Select matches the code as text. If a code has no
                                    // match, the placeholder stays a single space; if several rows
                                    // match, the first one wins.
                                    string filter = "dvalue = '" + dt_priors.Rows[idt]["ViolationCode"].ToString() + "'";
                                    DataRow[] rows = dtBeh.Select(filter);
                                    if (rows.Length > 0)
                                        dt_priors.Rows[idt]["PriorsProblemBehavior"] = rows[0]["dtext"].ToString();

                                    filter = "dvalue = '" + dt_priors.Rows[idt]["ConsequenceCode1"].ToString() + "'";
                                    DataRow[] rows1 = dtCons.Select(filter);
                                    if (rows1.Length > 0)
                                        dt_priors.Rows[idt]["PriorsAction1"] = rows1[0]["dtext"].ToString();

                                    filter = "dvalue = '" + dt_priors.Rows[idt]["ConsequenceCode2"].ToString() + "'";
                                    DataRow[] rows2 = dtCons.Select(filter);
                                    if (rows2.Length > 0)
                                        dt_priors.Rows[idt]["PriorsAction2"] = rows2[0]["dtext"].ToString();

                                }
                            }
                        }
                    }
                }
            }

            gv_priors_multiple_buildings.DataSource = dt_priors;
            gv_priors_multiple_buildings.DataBind();
        }

        // The panel is refreshed even when the year check fails, and in that case the grid's
        // earlier contents stay as they were.
        update_panel_priors_multiple_buildings.Update();
    }


    protected void LoadStudentData(string StuRefNum)
    {
        // An empty reference number skips the lookup, leaving the labels as they were, while the
        // panel refresh and combo reset below still run.
        if (!String.IsNullOrEmpty(StuRefNum))
        {
            string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string stuContactRefTablename = "StuContactRef";
            string contactsTablename = "Contacts";

            string kindergartengroupsTablename = "static_kindergartengroups";

            // A subquery that keeps only contact links flagged for mailings, of record type 1 and
            // in use. It is LEFT JOINed below, so a student with no such contact still returns a
            // row with blank contact fields.
            string fams = "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* FROM " + studentsTablename +" s2 JOIN " + stuContactRefTablename + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTablename + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";


            // DisplayGrade shows 98 as "Adult", shows 0 as the kindergarten-group description from
            // the inner JOIN, and shows any other grade as its number. CurrAge divides the day
            // count by 365.25 and truncates; for example, 3652 days gives 9.998, which becomes 9.
            // Because of the inner JOIN, the student must have a matching KindergartenGroup row to
            // be found.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , scr.City , scr.State , scr.Zip , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ FROM " + studentsTablename + " s JOIN " + kindergartengroupsTablename + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN (" + fams + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = " + Convert.ToInt64(StuRefNum).ToString() + ";");
            // Only the first row is read. If the student has several qualifying contacts, the
            // first returned row supplies the contact labels.
            lbl_student_name_data.Text = dt.Rows[0]["FullNameLF"].ToString();
            lbl_student_grade_data.Text = dt.Rows[0]["DisplayGrade"].ToString();
            lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();
            lbl_student_birth_date_data.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";
            lbl_contact_full_name.Text = dt.Rows[0]["ContactName"].ToString();
            lbl_contact_address1.Text = dt.Rows[0]["ContactAddress1"].ToString();
            lbl_contact_address2.Text = dt.Rows[0]["ContactAddress2"].ToString();
            lbl_contact_addressCSZ.Text = dt.Rows[0]["ContactCSZ"].ToString();
        }
        update_panel_student_info.Update();
        // Clears the combo selection so the search box is ready for the next lookup.
        wc_students.SelectedValue = "";
    }


    protected void ddl_perpetrator_or_victim_SelectedIndexChanged(Object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        string new_value = ddl.SelectedValue;
        // The dropdown sits inside the FormView template, so its naming container is used to find
        // sibling controls by ID.
        FormView p = (FormView)(ddl.NamingContainer);
        ((PlaceHolder)p.FindControl("ph_victim")).Visible = (new_value == "V");
        ((PlaceHolder)p.FindControl("ph_perp_1")).Visible = (new_value == "P");
        ((PlaceHolder)p.FindControl("ph_actions")).Visible = (new_value == "P");
        // The incident date text is passed to the special-education check, so the reasonable-force
        // section appears only for a perpetrator who was not in special education on that date.
        string incidentDate = ((TextBox)p.FindControl("txt_date")).Text;
        ((PlaceHolder)p.FindControl("ph_reasonable_force_perp")).Visible = ((new_value == "P") &&  !SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, incidentDate));
        // The agent section also requires the reasonable-force box to be ticked, which reads its
        // current state before the victim branch below clears it.
        bool isSped_reasonableForcePerp = ((CheckBox)p.FindControl("cb_reasonable_force_perp")).Checked;
        ((PlaceHolder)p.FindControl("ph_reasonable_force_agent_perp")).Visible = ((new_value == "P") && isSped_reasonableForcePerp &&  !SpecialEducation.StudentIsSpecialEdOnDate(pStuRefNum, incidentDate));
        ((PlaceHolder)p.FindControl("ph_optional_field_severity")).Visible = (new_value == "P");

        // Resetting hidden fields keeps a record from being saved with details of the role that
        // was not chosen. Dropdowns and combos go back to "0" / "Not Specified", and labels return
        // to their default captions.
        if (new_value == "V")    // victim - clear out all perpetrator fields
        {
            ((CheckBox)p.FindControl("cb_referred_to_law_enforcement")).Checked = false;

            ((CheckBox)p.FindControl("cb_arrested_by_law_enforcement")).Checked = false;

            ((CheckBox)p.FindControl("cb_reasonable_force_perp")).Checked = false;
            ((DropDownList)p.FindControl("ddl_reasonable_force_agent_perp")).SelectedValue = "0";


            // For RadComboBox, both SelectedValue and Text are set, so the visible text matches
            // the reset value.
            RadComboBox rcb_problem = (RadComboBox)p.FindControl("rcb_problem_behavior");
            rcb_problem.SelectedValue = "0";
            rcb_problem.Text = "Not Specified";
            ((DropDownList)p.FindControl("ddl_alcohol_or_controlled_substance_offense_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_arson_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_assault_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_bullying_harassment_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_illegal_drug_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_illegal_drug_offense_type")).SelectedValue = "0";
            ((DropDownList)p.FindControl("ddl_technology_type")).SelectedValue = "0";
            ((TextBox)p.FindControl("txt_other_behavior_description")).Text = "";
            ((TextBox)p.FindControl("txt_other_illegal_drug_comment")).Text = "";
            ((TextBox)p.FindControl("txt_other_bullying_harassment_comment")).Text = "";

            ((PlaceHolder)p.FindControl("ph_alcohol_or_controlled_substance_offense_type")).Visible = false;
            ((PlaceHolder)p.FindControl("ph_arson_type")).Visible = false;
            ((PlaceHolder)p.FindControl("ph_assault_type")).Visible = false;
            ((PlaceHolder)p.FindControl("ph_bullying_harassment_type")).Visible = false;
            ((PlaceHolder)p.FindControl("ph_illegal_drug")).Visible = false;
            ((PlaceHolder)p.FindControl("ph_technology_type")).Visible = false;

            ((DropDownList)p.FindControl("ddl_severity")).SelectedValue = "0";

            RadComboBox rcb_action = (RadComboBox)p.FindControl("rcb_action1");
            rcb_action.SelectedValue = "0";
            rcb_action.Text = "Not Specified";
            ((TextBox)p.FindControl("txt_removal_date")).Text = "";
            ((Label)p.FindControl("lbl_removal_date")).Text = "Action Assigned Date:";
            ((TextBox)p.FindControl("txt_removal_length")).Text = "";
            ((Label)p.FindControl("lbl_removal_length")).Text = "Removal Length:";
            ((TextBox)p.FindControl("txt_action_completed_date")).Text = "";
            ((Label)p.FindControl("lbl_action_completed_date")).Text = "Action Completed Date:";
            ((CheckBox)p.FindControl("cb_under_suspension_or_expulsion")).Checked = false;
            ((DropDownList)p.FindControl("ddl_oss_educational_setting1")).SelectedValue = "0";
            ((TextBox)p.FindControl("txt_oss_educational_setting_comment1")).Text = "";
            ((TextBox)p.FindControl("txt_nonexclusionary_discipline_type_comment1")).Text = "";
            ((TextBox)p.FindControl("txt_action1_other_or_no_school_response_comment")).Text = "";

            // The same reset, applied to the second action's controls.
            rcb_action = (RadComboBox)p.FindControl("rcb_action2");  // second action
            rcb_action.SelectedValue = "0";
            rcb_action.Text = "Not Specified";
            ((TextBox)p.FindControl("txt_removal_date2")).Text = "";
            ((Label)p.FindControl("lbl_removal_date2")).Text = "Action Assigned Date:";
            ((TextBox)p.FindControl("txt_removal_length2")).Text = "";
            ((Label)p.FindControl("lbl_removal_length2")).Text = "Removal Length:";
            ((TextBox)p.FindControl("txt_action_completed_date2")).Text = "";
            ((Label)p.FindControl("lbl_action_completed_date2")).Text = "Action Completed Date:";
            ((DropDownList)p.FindControl("ddl_oss_educational_setting2")).SelectedValue = "0";
            ((TextBox)p.FindControl("txt_oss_educational_setting_comment2")).Text = "";
            ((RadComboBox)p.FindControl("rcb_nonexclusionary_discipline_type2")).SelectedValue = "0";
            ((TextBox)p.FindControl("txt_nonexclusionary_discipline_type_comment2")).Text = "";
            ((TextBox)p.FindControl("txt_action2_other_or_no_school_response_comment")).Text = "";
        }
        else // perpetrator - clear out all victim-only fields
        {
            ((CheckBox)p.FindControl("cb_reasonable_force_victim")).Checked = false;
            ((DropDownList)p.FindControl("ddl_reasonable_force_agent_victim")).SelectedValue = "0";
            ((CheckBox)p.FindControl("cb_victim_was_injured")).Checked = false;
            ((DropDownList)p.FindControl("ddl_cost_to_victim")).SelectedValue = "0";
            ((CheckBox)p.FindControl("cb_serious_bodily_injury")).Checked = false;
        }
        update_panel_incident_detail.Update();
    }


    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        // LoadFirstStudent picks the first student for the newly chosen grade. Its StudentID
        // becomes both the combo selection and the session value.
        string newStuID1 = LoadFirstStudent();
        wc_students.SelectedValue = newStuID1;
        Session["studentID"] = newStuID1;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        // Pages work by StuRefNum, so the StudentID is converted through the yearly Students
        // table. A missing student would leave Rows empty.
        string newStuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentsTablename + " WHERE StudentID = " + Convert.ToInt64(newStuID1).ToString() + ";").Rows[0]["StuRefNum"].ToString();
        // pStuRefNum must be set before the refresh and load calls, because they read it.
        pStuRefNum = newStuRefNum;
        refreshFormalBody();
        LoadStudentData(pStuRefNum);
        LoadPriors();
        wc_students.Focus();
    }


    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt;
        // Always true, so every branch asks the helpers for active students only.
        bool activeStudents = true;
        bool includeAdults;
        bool includeNonAdults;

        switch (grade)
        {
            // "All" passes both adults and non-adults. The district or single-building helper is
            // chosen by login scope, and limit and expression are passed through to it.
            case "All":
                includeAdults = true;
                includeNonAdults = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // District - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesDistrict(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                else
                {
                    // One building - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesBuilding(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                // If the scoped query finds nobody, it falls back to the grade-98 list, which
                // LoadStudentData shows as Adult, so the list is not left empty when adult records
                // exist.
                if (dt.Rows.Count == 0)
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            // Per the code, "All Active" passes adults but no non-adults; the branch is otherwise
            // the same as "All".
            case "All Active":
                includeAdults = true;
                includeNonAdults = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // District - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesDistrict(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                else
                {
                    // One building - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesBuilding(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                if (dt.Rows.Count == 0)
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            // Per the code, "All Inactive" passes non-adults but no adults; the branch is
            // otherwise the same as "All".
            case "All Inactive":
                includeAdults = false;
                includeNonAdults = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // District - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesDistrict(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                else
                {
                    // One building - all students in building regardless of grade
                    dt = NorleTro.Student.LoadStudentNamesBuilding(activeStudents, limit, expression, includeAdults, includeNonAdults);
                }
                if (dt.Rows.Count == 0)
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            // Any other value is treated as a grade string. "Adults" maps to grade 98. Here limit
            // and expression are not used, so the grade list is not capped or filtered by typed
            // text.
            default:
                includeAdults = true;
                if (grade == "Adults")
                {
                    // One building
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    // One building
                    dt = NorleTro.Student.LoadStudentNamesByGrade(grade, includeAdults);
                }
                break;
        }

        return dt;
    }


    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Caps each on-demand combo fill at 150 rows by passing a "LIMIT 150" clause through
        // LoadStudents.
        Int16 maxRecords = 150;
        string limit = "LIMIT " + maxRecords.ToString();
        // The typed text is run through StringCleaner before it is used as the search expression.
        // The current grade filter also applies.
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }


    protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Switching students mid-edit is blocked with a client alert, and nothing is reloaded.
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The page serves only "MN" buildings from school year 2025 on. Other cases are
            // redirected to the discipline page the helper picks for that state and year.
            // Response.Redirect(url) ends the response by default, and the return keeps the code
            // below from running if it does not.
            if ((Lic_Specs.CurrentBuildingSpecs().lic_State != "MN") || (currentYear < 2025))
            {
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, currentYear));
                return;
            }

            string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string newStuID = wc_students.SelectedValue;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // An empty selection clears pStuRefNum, so LoadStudentData skips its query and the
            // other loaders get an empty reference.
            if (newStuID != "")
            {
                Session["studentID"] = newStuID;
                wc_students.Text = "";
                ((Control)wc_students).Focus();
                string newStuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentsTablename + " WHERE StudentID = " + Convert.ToInt64(newStuID).ToString() + ";").Rows[0]["StuRefNum"].ToString();
                pStuRefNum = newStuRefNum;
            }
            else
            {
                pStuRefNum = "";
            }
            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);
            // Returning to read-only mode discards any open insert or edit state for the previous
            // student. The insert button is shown only when EditAllowed permits it.
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
        }
        // The search text is cleared on both paths, including after the edit-block alert.
        wc_students.Text = "";
        ((Control)wc_students).Focus();
    }


    protected void btn_previous_student_Click(Object sender, EventArgs e)
    {
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            if ((Lic_Specs.CurrentBuildingSpecs().lic_State != "MN") || (currentYear < 2025))
            {
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, currentYear));
                return;
            }
            // Navigation uses the full list (no limit, no search text) for the current grade
            // filter, so the order matches LoadStudents.
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            int lastIdx = dt.Rows.Count - 1;
            // If the current student is not in the list, currIdx stays 0, as if the first student
            // were selected.
            int currIdx = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string cmpStuRefNum = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == cmpStuRefNum)
                {
                    currIdx = i;
                    break;
                }
            }

            string newStuRefNum;
            string newStuID;
            // Wraps around: from the first row it moves to the last. For example, with 5 rows and
            // currIdx 0, it picks row 4.
            if (currIdx == 0)
            {
                newStuRefNum = dt.Rows[lastIdx]["StuRefNum"].ToString();
                newStuID = dt.Rows[lastIdx]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = dt.Rows[currIdx - 1]["StuRefNum"].ToString();
                newStuID = dt.Rows[currIdx - 1]["StudentID"].ToString();
            }
            wc_students.SelectedValue = newStuID;
            Session["studentID"] = newStuID;
            pStuRefNum = newStuRefNum;
            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
            ((Control)wc_students).Focus();
        }
    }


    protected void btn_next_student_Click(Object sender, EventArgs e)
    {
        if (isEditing == true)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveOrCancel", "<script language='javascript'>alert('Please either save or cancel the current changes before switching to a different student.'); </script>", false);
        }
        else
        {
            Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            if ((Lic_Specs.CurrentBuildingSpecs().lic_State != "MN") || (currentYear < 2025))
            {
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, currentYear));
                return;
            }
            // Loads the same unfiltered list as the previous-student handler, so both buttons walk
            // one order.
            DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            int lastIdx = dt.Rows.Count - 1;
            int currIdx = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string cmpStuRefNum = dt.Rows[i]["StuRefNum"].ToString();
                if (pStuRefNum == cmpStuRefNum)
                {
                    currIdx = i;
                    break;
                }
            }
            string newStuRefNum;
            string newStuID;
            // Wraps forward: from the last row it goes to row 0. For example, with 5 rows and
            // currIdx 4, it picks row 0. A student not found in the list (currIdx 0) moves to row
            // 1.
            if (currIdx == lastIdx)
            {
                newStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                newStuID = dt.Rows[0]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = dt.Rows[currIdx + 1]["StuRefNum"].ToString();
                newStuID = dt.Rows[currIdx + 1]["StudentID"].ToString();
            }
            wc_students.SelectedValue = newStuID;
            Session["studentID"] = newStuID;
            pStuRefNum = newStuRefNum;
            refreshFormalBody();
            LoadStudentData(pStuRefNum);
            LoadPriors();
            LoadDisciplineList(pStuRefNum);
            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();
            ((Control)wc_students).Focus();
        }
    }


    protected void lbox_discpRecs_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // One handler serves both the finalized list (lbox_discpRecs) and the draft list, told
        // apart by the sender's ID.
        ListBox lb = (ListBox)sender;
        if (lb != null)
        {
            if (lb.ID == "lbox_discpRecs")
            {
                // Selection is kept exclusive between the two lists. Emailing a selected record is
                // offered only for finalized records, and only when the form is not in edit mode.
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
        // In insert mode, the list selection does not replace the form contents. Otherwise, the
        // selected value is read as a 16-bit record number and loads the record and its
        // non-exclusionary discipline types.
        if (fv_main.CurrentMode != FormViewMode.Insert) // If user hit cancel button after selecting an entry
        {
            pStuRecNumDisc = Convert.ToInt16(lb.SelectedValue);
            LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
            LoadNonExclusionaryDisciplineTypeList(pStuRecNumDisc);
        }

        // Attached files and the lists' panel are refreshed on every selection, whatever the form
        // mode.
        update_formview_files();
        update_panel_discpRecs_lists.Update();
    }
}
