/*
 * Lists the students who fall short of immunization requirements for a chosen compliance level and
 * grade, for buildings licensed in IA, MN or WI. On the first load the page binds the
 * compliance-level list for the building's state. That binding calls LoadGrades, which fills and
 * preselects the grade list and then has LoadGradeZeroGroups fill the kindergarten group list; the
 * dropdown change handlers rerun parts of that chain. The search handler sets minimum dose counts
 * per state and level, then runs one student query and two immunization queries, one for exempt
 * records and one for non-exempt doses. For each student it writes the dose tallies and one status
 * per vaccine group back into the student DataTable: a blank for no flag, N, an exemption
 * abbreviation, M when a student's abbreviations differ, or B without a birth date. That table is
 * bound to a repeater, and the labels and state-specific detail panels are set from the same
 * selections.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIXFiscalYear;
using TelmeLio;
using JMBilling;
using JMShared;
using JMMemos;
using JMWebModules;
using NorleTro;

public partial class immunization_compliance_report : System.Web.UI.Page
{
    /// <summary>
    /// Report subheading built in btn_search_Click and copied into lbl_subheader; it starts as an
    /// empty string until a search runs.
    /// </summary>
    private string fullsubhead = "";

    /// <summary>
    /// Sets up the controls on the first request; on later postbacks the handlers below change the
    /// lists and visibility instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this block, so the privilege check and the list bindings made here are
        // not redone when a dropdown or button posts back.
        if (!Page.IsPostBack)
        {
            //Security
            CurrentUserSettings.GetCurrentUserPriv(5);
            // All three placeholders are hidden first, so exactly one outcome is made visible
            // below: the report controls pair, or the not-available message.
            ph_report_controls.Visible = false;
            ph_report_controls_xx.Visible = false;
            ph_report_not_available.Visible = false;

            // The building's licensed state decides everything on this page: which compliance
            // levels exist, which grades they keep and which rules the search applies.
            string this_state = (Lic_Specs.CurrentBuildingSpecs().lic_State);

            // Only these three state codes get the report controls; any other state sees only
            // ph_report_not_available.
            if (this_state == "IA" || this_state == "MN" || this_state == "WI")
            {
                ph_report_controls.Visible = true;
                ph_report_controls_xx.Visible = true;
            }
            else
            {
                ph_report_not_available.Visible = true;
            }

            //grade0 stuff
            if( ddl_grade.SelectedValue == "0")
            {
                // LoadComplianceLevels below calls LoadGrades, which sets these same two controls
                // again from the grade it preselects, so that later setting is the one the page
                // shows.
                lbl_grade_zero_groups.Visible = true;
                ddl_grade_zero_groups.Visible = true;
            }
            else
            {
                lbl_grade_zero_groups.Visible = false;
                ddl_grade_zero_groups.Visible = false;
            }
            // Must run after the state check: it binds the compliance list, and its call to
            // LoadGrades fills ddl_grade and the kindergarten groups in that order.
            LoadComplianceLevels();
        }
    }

    /// <summary>
    /// Shows the kindergarten group selector only while grade "0" is chosen; the group list itself
    /// is not reloaded here.
    /// </summary>
    protected void ddl_grade_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The value is the grade number as text, because LoadGrades binds the Grade column as both
        // text and value.
        string selected_grade = ddl_grade.SelectedValue;
        if( selected_grade == "0") //the zero grade (Kindergarten)
        {
            lbl_grade_zero_groups.Visible = true;
            ddl_grade_zero_groups.Visible = true;
        }
        else
        {
            lbl_grade_zero_groups.Visible = false;
            ddl_grade_zero_groups.Visible = false;
        }
    }

    /// <summary>
    /// Rebinds the grade list to suit the newly chosen compliance level, then decides the group
    /// selector's visibility from the level rather than from the grade.
    /// </summary>
    protected void ddl_compliance_level_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string selected_compliance_level = ddl_compliance_level.SelectedValue;   //KG or PK
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // LoadGrades also resets the grade selection (7, then 0, then the first row) and reloads
        // the kindergarten groups.
        LoadGrades(selected_compliance_level, state);

        // This overrides the visibility LoadGrades just set: for KG or PK the group selector stays
        // visible even if LoadGrades picked a non-zero grade, and for other levels it is hidden
        // even if grade 0 was picked.
        if (selected_compliance_level == "KG" || selected_compliance_level == "PK")
        {
            lbl_grade_zero_groups.Visible = true;
            ddl_grade_zero_groups.Visible = true;
        }
        else
        {
            lbl_grade_zero_groups.Visible = false;
            ddl_grade_zero_groups.Visible = false;
        }
    }

    /// <summary>
    /// Builds the report: sets SQL filters and per-vaccine minimum dose counts, loads students and
    /// their immunization rows, then computes a tally and a status for each vaccine group per
    /// student. The status logic differs by state, and the results go back into the student rows
    /// before they are bound to the repeater.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        //VARIABLES
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        // Only the students table name depends on the academic year; the immunization, code,
        // exemption, compliance-group and membership tables have fixed names.
        string immunizations_table = "Immunizations";
        string immunization_codes_table = "static_immunizations";
        string exemption_codes_table = "static_immunizationexemptioncodes";
        string compliance_groups_table = "static_immunizationcompliancegroups";
        string group_membership_table = "static_immunizationgroupmembership";
        // A missing session value converts to 0 through Convert.ToInt16; sqlYear gates the
        // Wisconsin meningococcal block further down.
        int sqlYear = Convert.ToInt16(HttpContext.Current.Session["currentSQLYear"]);
        // schoolSpecsYear picks between the two dose minimums in the Minnesota ternaries; the two
        // IsRequired methods read the same session key separately as text.
        int schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Stays empty when chk_active is checked, so all students are included; otherwise the
        // IsMember condition is appended to all three queries.
        string active_filter = ""; //active students only

        //SHOW EMPTY REPORT - in case we bypass big calculaitons and blow things away

        ph_report_header.Visible = true;
        ph_report_header2.Visible = true;
        ph_general_output.Visible = true;

        //active or all
        if (!chk_active.Checked)
        {
            // The same alias s is used in every query, so this fragment fits the student query and
            // both immunization queries, which join students as s.
            active_filter = " AND s.IsMember>0 ";
        }

        // Every minimum starts at 0 so that a state and level pair which does not set one never
        // fails a "tally < minimum" test; for example IA KG leaves minMCV4 at 0, so its
        // count-based meningococcal check cannot give N.
        string grade_filter = "";
        int minDTaPTD = 0;
        int minDTaPDTaP = 0;
        int minPolio = 0;
        int minMMR = 0;
        int minVaricella = 0;
        int minHepA = 0;
        int minHepB = 0;
        int minHiB = 0;
        int minPCV13 = 0;
        int minPneumoPPD = 0;
        int minMCV4 = 0;



        //grade level check        
        int selected_grade_number = int.Parse(ddl_grade.SelectedValue, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
        // Parsing to an int and formatting back keeps the SQL fragment numeric. Example: a
        // selected value of "7" gives " AND s.Grade = 7 ". LoadGrades disables btn_search when it
        // puts "-" in this list, and "-" is the value int.Parse could not read.
        grade_filter = " AND s.Grade = " + selected_grade_number.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";

        //KG grade GROUPS
        if (ddl_grade.SelectedValue == "0")
        {
            // The group filter uses the position of the selected item in ddl_grade_zero_groups,
            // not its value. Example: picking the third group gives " AND s.Grade = 0  AND
            // s.KindergartenGroup = 2 ".
            int grade_group = ddl_grade_zero_groups.SelectedIndex;
            grade_filter = grade_filter + " AND s.KindergartenGroup = " + grade_group.ToString() + " ";            
        }


        //GRADE LEVEL STUFF
        string compliance_level = ddl_compliance_level.SelectedValue;
        // The state is read again from Lic_Specs for each branch. A level the state's list does
        // not offer, such as G12 in Iowa, matches no branch and leaves every minimum at 0.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            if (compliance_level == "G12")
            {
                minDTaPTD = 1;
                // The ternary gives the lower count when schoolSpecsYear is below the year
                // threshold and 5 from that year on; the polio line beside it works the same way
                // with 3 or 4.
                minDTaPDTaP = schoolSpecsYear < 2024 ? 2 : 5;
                minPolio = schoolSpecsYear < 2024 ? 3 : 4;
                minMMR = 2;
                minHepB = 3;
                // A minimum of 0 means the Minnesota Hib count test (tally < minHiB) can never
                // flag these students.
                minHiB = 0;
                minVaricella = 2;
                minMCV4 = 2;
            }
            else if (compliance_level == "G7")
            {
                minDTaPTD = 1;
                minDTaPDTaP = schoolSpecsYear < 2024 ? 2 : 5;
                minPolio = schoolSpecsYear < 2024 ? 3 : 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
                minMCV4 = 1;
            }
            else if (compliance_level == "G1")
            {
                // G1 sets no minMCV4, so it stays 0, and the Minnesota meningococcal fallback
                // check for G1 never yields N.
                minDTaPTD = 0;
                minDTaPDTaP = schoolSpecsYear < 2024 ? 3 : 5;
                minPolio = schoolSpecsYear < 2024 ? 3 : 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
            }
            else if (compliance_level == "KG")
            {
                minDTaPTD = 0;
                minDTaPDTaP = 5;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
            }
            else if (compliance_level == "PK")
            {
                // Minnesota preschool is the only case that sets minHepA and minPneumoPPD. The
                // Minnesota Hep A and Hib count tests can therefore flag only at this level, and
                // minPneumoPPD applies only to children under two (see the Pneumo block).
                minDTaPTD = 0;
                minDTaPDTaP = 4;
                minPolio = 3;
                minMMR = 1;
                minHepA = 1;
                minHepB = 3;
                minHiB = 1;
                minPCV13 = 0;
                // minPneumoPPD (4) is used for preschoolers whose second birthday is still ahead;
                // older preschoolers are held to minPCV13, which is 0 here.
                minPneumoPPD = 4;
                minVaricella = 1;
            }
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // The Iowa block reads minDTaPTD, minDTaPDTaP, minMMR, minHepB, minVaricella and
            // minMCV4; its polio and Hib checks use their own fixed counts and birthday dates, so
            // minPolio and minHiB set here are not consulted.
            if (compliance_level == "G7")
            {
                minDTaPTD = 1;
                minDTaPDTaP = 5;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
                minMCV4 = 1;
            }
            else if (compliance_level == "KG")
            {
                minDTaPTD = 0;
                minDTaPDTaP = 5;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                // Iowa KG and PK both use a DTaP minimum of 5, which is the count the Iowa KG/PK
                // DTaP test compares against.
                minHiB = 1;
                minVaricella = 2;
            }
            else if (compliance_level == "PK")
            {
                minDTaPTD = 0;
                minDTaPDTaP = 5;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 1;
                minVaricella = 2;
            }
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            // Wisconsin sets minHiB to 0 for every level, so its Hib count test never flags. Its
            // G7 meningococcal check for grade 12 compares against minMCV4 + 1.
            if (compliance_level == "G7")
            {
                minDTaPTD = 1;
                // Wisconsin DTaP and polio use these minimums partly through "minimum - 1": a
                // student exactly one dose short passes if a dose falls on or after the mark three
                // years and 361 days after birth.
                minDTaPDTaP = 4;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
                minMCV4 = 1;
            }
            else if (compliance_level == "KG")
            {
                minDTaPTD = 0;
                minDTaPDTaP = 4;
                minPolio = 4;
                minMMR = 2;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 2;
                minMCV4 = 0;
            }
            else if (compliance_level == "PK")
            {
                minDTaPTD = 0;
                minDTaPDTaP = 4;
                minPolio = 3;
                minMMR = 1;
                minHepB = 3;
                minHiB = 0;
                minVaricella = 1;
                minMCV4 = 0;
            }
        }

        //LOGGED INTO WHICH
        string building_filter;
        // A district login applies no building filter, so students from every building are
        // counted; a building login restricts all three queries to the current building number.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            building_filter = "";
        }
        else
        {
            building_filter = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // Restricts both immunization queries to the compliance groups the loop tallies. The next
        // three queries run in order: the student query returns tally columns set to 0 and status
        // columns set to four spaces, which the loop overwrites. CurrAge is whole years from
        // DATEDIFF/365.25, e.g. 3652 days gives 9.998, truncated to 9. Valid records with a
        // non-zero exemption go to the exemption table, and those with exemption 0 go to the dose
        // table, sorted by date within each group.
        string group_filter = " AND icg.GroupCode in (1,3,4,5,6,7,8,9,10,12) ";

        // STUDENTS
        DataTable dt_all_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, " +
            " CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName, " +
            " s.StudentID, " +
            " Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, " +
            " s.Grade, " +
            " TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, " +
            " 0 AS TdTally, " +
            " 0 AS DtpTally, " +
            " 0 AS PolioTally, " +
            " 0 AS MmrTally, " +
            " 0 AS HepATally, " +
            " 0 AS HepBTally, " +
            " 0 AS VarTally, " +
            " 0 AS HibTally, " +
            " 0 AS PneumoTally, " +
            " 0 AS MeningTally, " +
            " SPACE(4) AS TdStatus, " +
            " SPACE(4) AS DtpStatus, " +
            " SPACE(4) AS PolioStatus, " +
            " SPACE(4) AS MmrStatus, " +
            " SPACE(4) AS HepAStatus, " +
            " SPACE(4) AS HepBStatus, " +
            " SPACE(4) AS VarStatus, " +
            " SPACE(4) AS HibStatus, " +
            " SPACE(4) AS PneumoStatus, " +
            " SPACE(4) AS MeningStatus " +
            " FROM " + students_table + " s " +
            " WHERE s.LastName <> '' " +
            "   AND s.FirstName <> '' " + grade_filter + active_filter + building_filter +
            " ORDER BY StudentName;");

        // IMMUNIZATIONS by student exemption
        DataTable dt_immuns_list_exemptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT i.sturefnum, " +
                  " CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName, " +
                  " i.exemption, " +
                  " i.type, " +
                  " iec.abbreviation, " +
                  " icg.GroupCode, " +
                  " icg.Description as GroupName " +
            " FROM " + immunizations_table + " i " +
            " LEFT JOIN " + exemption_codes_table + " iec " +
            " ON i.Exemption=iec.ExemptionID " +
            " LEFT JOIN " + students_table + " s " +
            " ON i.sturefnum=s.sturefnum " +
            " INNER JOIN " + group_membership_table + " igm " +
            " ON i.type=igm.ImmunizationCode " +
            " INNER JOIN " + compliance_groups_table + " icg " +
            " ON igm.GroupCode=icg.GroupCode " +
            " WHERE s.LastName <> '' " +
            "   AND s.FirstName <> '' " +
            "   AND i.IsValid = 1 " +
            "   AND i.exemption <> 0 " + grade_filter + active_filter + building_filter + group_filter +
            " ORDER BY StudentName;");

        // IMMUNIZATIONS by student date
        DataTable dt_immuns_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT i.sturefnum, " +
                  " CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName, " +
                  " Date_Format(i.date, '%m/%d/%Y') AS ImmunDate, i.type, ic.description, " +
                  " icg.GroupCode, " +
                  " icg.Description as GroupName " +
            " FROM " + immunizations_table + " i " +
            " LEFT JOIN " + students_table + " s " +
            " ON i.sturefnum=s.sturefnum " +
            " LEFT JOIN " + immunization_codes_table + " ic " +
            " ON i.Type = ic.ImmunizationCode " +
            " INNER JOIN " + group_membership_table + " igm " +
            " ON i.type=igm.ImmunizationCode " +
            " INNER JOIN " + compliance_groups_table + " icg " +
            " ON igm.GroupCode=icg.GroupCode " +
            " WHERE s.LastName <> '' " +
            "   AND s.FirstName <> '' " +
            "   AND i.IsValid = 1 " +
            "   AND i.exemption = 0 " + grade_filter + active_filter + building_filter + group_filter +
            " ORDER BY StudentName, GroupName, i.date;"
        );

        //THE ACTUAL CALCULATIONS BEFORE OUTPUT IS PRODUCED

        //setup compare dates
        DateTime today = DateTime.Now;

        //loop. This is in a huge loop, in a huge form. Bleh. It really is a total mess, but the forms and groups are so drastically different in 
        //Iowa vs MN, I don't see a way around combining them 
        foreach (DataRow stu in dt_all_students.Rows)
        {
            //which student
            string sturefnum = stu["StuRefNum"].ToString();

            //TdTally
            string filter = "GroupCode=3 AND sturefnum = '" + sturefnum + "'";
            // DataTable.Select runs on the in-memory dose table, so each tally counts this
            // student's valid, non-exempt doses in one group. Example: four DTaP rows under
            // GroupCode 1 give DtpTally 4.
            DataRow[] td_immuns = dt_immuns_list.Select(filter);
            // The tally is written into the student row both for display and because the state
            // blocks below read it back through stu["..."].
            stu["TdTally"] = td_immuns.Length;
                                    
            //DtpTally
            filter = "GroupCode=1 AND sturefnum = '" + sturefnum + "'";
            DataRow[] dtp_immuns = dt_immuns_list.Select(filter);
            stu["DtpTally"] = dtp_immuns.Length;

            //PolioTally
            filter = "GroupCode=4 AND sturefnum = '" + sturefnum + "'";
            DataRow[] polio_immuns = dt_immuns_list.Select(filter);
            stu["PolioTally"] = polio_immuns.Length;

            //MmrTally
            filter = "GroupCode=5 AND sturefnum = '" + sturefnum + "'";
            DataRow[] mmr_immuns = dt_immuns_list.Select(filter);
            stu["MmrTally"] = mmr_immuns.Length;

            //HepATally
            filter = "GroupCode=12 AND sturefnum = '" + sturefnum + "'";
            DataRow[] hepa_immuns = dt_immuns_list.Select(filter);
            stu["HepATally"] = hepa_immuns.Length;

            //HepBTally
            filter = "GroupCode=6 AND sturefnum = '" + sturefnum + "'";
            DataRow[] hepb_immuns = dt_immuns_list.Select(filter);
            stu["HepBTally"] = hepb_immuns.Length;

            //HibTally
            filter = "GroupCode=7 AND sturefnum = '" + sturefnum + "'";
            DataRow[] hib_immuns = dt_immuns_list.Select(filter);
            stu["HibTally"] = hib_immuns.Length;

            //VarTally
            filter = "GroupCode=8 AND sturefnum = '" + sturefnum + "'";
            DataRow[] var_immuns = dt_immuns_list.Select(filter);
            stu["VarTally"] = var_immuns.Length;

            //MeningTally
            filter = "GroupCode=9 AND sturefnum = '" + sturefnum + "'";
            DataRow[] mening_immuns = dt_immuns_list.Select(filter);
            stu["MeningTally"] = mening_immuns.Length;

            //PneumoTally
            filter = "GroupCode=10 AND sturefnum = '" + sturefnum + "'";
            DataRow[] pneumo_immuns = dt_immuns_list.Select(filter);
            // The arrays gathered above are reused by the state blocks for the date checks, so
            // they must be filled before any status is computed.
            stu["PneumoTally"] = pneumo_immuns.Length;

            //// STUDENT STUFF            
            int intFCount = 0;

            //let's start with some basics for Iowa MN or WI

            // DOB is used a million times - each time the string is converted into a date and added to different spans
            // The following calculations need creating just once - and then can be reused frequently

            string birth_date_text = stu["BirthDate"].ToString();
            // A NULL birth date comes through ToString as an empty string, so such students skip
            // every date rule and get B in all statuses in the else branch below.
            if (birth_date_text != null && birth_date_text != "")
            {
                // BirthDate was formatted as text by the query, so it is parsed back here before
                // the birthday offsets are derived from it.
                DateTime this_DOB = Convert.ToDateTime(stu["BirthDate"]);

                // DOB + 1 Year
                DateTime DOBif1 = this_DOB.AddYears(1);

                // DOB + 361 Days
                DateTime DOBif361 = this_DOB.AddDays(361);

                // DOB + 15 Months
                DateTime DOBif15M = this_DOB.AddMonths(15);

                // DOB + 2 Years
                DateTime DOBif2Y = this_DOB.AddYears(2);

                // DOB + 3 Years
                DateTime DOBif3Y = this_DOB.AddYears(3);

                // DOB + 4 Years / Too Old ExpireDate
                DateTime DOBif4Y = this_DOB.AddYears(4);

                // DOBif3Y + 361 Days
                DateTime DOBif3MPlus361D = DOBif3Y.AddDays(361);

                // DOB + 7 Years
                DateTime DOBif7Y = this_DOB.AddYears(7);

                // DOB + 10 Years
                DateTime DOBif10Y = this_DOB.AddYears(10);

                // DOB + 11 Years
                DateTime DOBif11Y = this_DOB.AddYears(11);

                // DOB + 15 Years
                DateTime DOBif15Y = this_DOB.AddYears(15);

                // DOB + 16 Years
                DateTime DOBif16Y = this_DOB.AddYears(16);

                // DOB + 15 Years + 6 Months - 4 Days
                DateTime DOBif15Y6MMinus4D = this_DOB.AddYears(15);
                // The months are added before the days. Example: a birth on the 10th gives the 6th
                // of the month six months after the 15th birthday. This date is the split point in
                // the Minnesota grade 12 meningococcal gates.
                DOBif15Y6MMinus4D = DOBif15Y6MMinus4D.AddMonths(6);
                DOBif15Y6MMinus4D = DOBif15Y6MMinus4D.AddDays(-4);

                // Meningococcal cut-off dates
                DateTime general_requirements_exempt_upto_date = Convert.ToDateTime("1999-09-15");
                // These two parsed cut-offs are used only in the Iowa meningococcal checks: the
                // first for grade 12, the second for the other G7-level grades.
                DateTime general_requirements_exempt_startup_date = Convert.ToDateTime("2004-09-15");

                // Grade arrives as text, so the grade comparisons below are string matches such as
                // "6", "7" and "12".
                string grade_level = stu["Grade"].ToString();
                // CurrAge is the truncated whole-year age from the query; the age gates below (4,
                // 5, 7 and 18) compare against it.
                int currAge = Convert.ToInt16(stu["CurrAge"]);

                //Start Chain Events
                //IOWA BLOCK
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                {
                    // Td Status
                    stu["TdStatus"] = " ";

                    // The Td exemption records for this student are checked first; when any exist,
                    // the dose rules are skipped entirely for this vaccine.
                    filter = "GroupCode=3 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] td_exemptions = dt_immuns_list_exemptions.Select(filter);
                    // Merge rule used for every vaccine: the first exemption's abbreviation is
                    // stored, and any later exemption with a different abbreviation turns the
                    // status into M. Example: abbreviations A, A give A; A, B give M.
                    if (td_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < td_exemptions.Length; intFCount++)
                        {
                            if (stu["TdStatus"].ToString() == " ")
                            {
                                // The blank set just above marks "nothing merged yet", which is
                                // why each status is reset to a single space before its exemption
                                // loop.
                                stu["TdStatus"] = td_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["TdStatus"].ToString() != td_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                // Once M is stored, a later abbreviation other than M compares
                                // unequal and sets M again, so the status stays M.
                                stu["TdStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Iowa G7 requires a Td dose after age seven. Other levels fall back to
                        // the count test, and since KG and PK have minDTaPTD 0 they never flag.
                        if (compliance_level == "G7")
                        {
                            // N is the default for G7 until a qualifying dose clears it below.
                            stu["TdStatus"] = "N";

                            for (intFCount = 0; intFCount < td_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(td_immuns[intFCount]["ImmunDate"]);
                                // The comparison is strict: a dose given on the seventh birthday
                                // itself leaves N, and a dose on the next day clears it.
                                if (DateTime.Compare(DOBif7Y, ImmunDate) < 0)
                                {
                                    stu["TdStatus"] = " ";
                                }
                            }
                        }
                        else
                        {
                            // Compares the stored tally with the level minimum. Example: a G7
                            // minimum of 1 flags a student with zero Td doses, but this branch is
                            // reached only for non-G7 levels.
                            if (Convert.ToInt16(stu["TdTally"]) < minDTaPTD)
                            {
                                stu["TdStatus"] = "N";
                            }
                        }
                    }

                    // DtP Status
                    stu["DtpStatus"] = " ";

                    // Same exemption merge as Td, here for the DTaP group (GroupCode 1).
                    filter = "GroupCode=1 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] dtp_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (dtp_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < dtp_exemptions.Length; intFCount++)
                        {
                            if (stu["DtpStatus"].ToString() == " ")
                            {
                                stu["DtpStatus"] = dtp_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["DtpStatus"].ToString() != dtp_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["DtpStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // The dose count is the tally stored above, read back from the row.
                        int dtp_count = Convert.ToInt16(stu["DtpTally"]);
                        // Despite the name, this becomes true for any DTaP dose on or after the
                        // exact fourth birthday, whatever its position in the series.
                        bool is_dtp4plus_after4th_birthday = false;
                        for (intFCount = 0; intFCount < dtp_immuns.Length; intFCount++)
                        {
                            DateTime ImmunDate = Convert.ToDateTime(dtp_immuns[intFCount]["ImmunDate"]);
                            // Compare <= 0 means the dose date is on or after DOBif4Y, so a dose
                            // given on the fourth birthday counts.
                            if (DateTime.Compare(DOBif4Y, ImmunDate) <= 0)
                            {
                                is_dtp4plus_after4th_birthday = true;
                            }
                        }

                        // For Iowa KG and PK, both minDTaPDTaP values are 5. Example: age 3 with 4
                        // doses and none after the fourth birthday skips the first test (age < 4),
                        // fails the "exactly 4 with a late dose" test, and 4 < 5 gives N.
                        if (compliance_level == "KG" || compliance_level == "PK")
                        {
                            // A child of four or older with no DTaP on or after the fourth
                            // birthday is flagged regardless of the dose count.
                            if (!is_dtp4plus_after4th_birthday && currAge >= 4)
                            {
                                stu["DtpStatus"] = "N";
                            }
                            else
                            {
                                // Exactly four doses including one on or after the fourth birthday
                                // is accepted even though 4 is below the minimum of 5.
                                if (dtp_count == 4 & is_dtp4plus_after4th_birthday == true)
                                {
                                    //okay - no problem
                                }
                                else
                                {
                                    // Example: age 5 with 3 doses, one after the fourth birthday:
                                    // 3 is not 4, and 3 < 5, so the status is N.
                                    if (dtp_count < minDTaPDTaP)  // (5 in KG and 4 in prek)
                                    {
                                        stu["DtpStatus"] = "N";
                                    }
                                }
                            }
                        }
                        else if (compliance_level == "G7")
                        {
                            //dtp is complicated in g7!!
                            //Need to do 3 things:
                            // 1) Determine if needed?
                            // 2) If needed, are they up to date?
                            // 3) If needed and not up to date, what can we do to make them up to date

                            bool is_dtp_before_1st_birthday = false;
                            // A second pass over the same doses records whether any were given
                            // before the first birthday; this decides between the 3-dose and
                            // 4-dose thresholds below.
                            for (intFCount = 0; intFCount < dtp_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(dtp_immuns[intFCount]["ImmunDate"]);
                                // Compare > 0 means the dose date is strictly before DOBif1, so a
                                // dose on the first birthday does not count as early.
                                if (DateTime.Compare(DOBif1, ImmunDate) > 0)
                                {
                                    is_dtp_before_1st_birthday = true;
                                }
                            }

                            //a dtp dose on or after the 4th birthday is needed
                            if (!is_dtp4plus_after4th_birthday)
                            {
                                // Without a dose on or after the fourth birthday, a G7 student is
                                // flagged whatever the count.
                                stu["DtpStatus"] = "N";
                            }
                            else
                            {
                                // Example: age 12 with 3 doses, one given before the first
                                // birthday: 3 < 4 gives N. The same 3 doses with none in infancy
                                // take the else branch and pass.
                                if (is_dtp_before_1st_birthday && currAge >= 7)
                                {
                                    //student needs to have 4 dtap if one was given before the 1st birthday
                                    if (is_dtp_before_1st_birthday && dtp_count < 4)
                                    {
                                        // The repeated is_dtp_before_1st_birthday test is already
                                        // true here, so only the count decides.
                                        stu["DtpStatus"] = "N";
                                    }
                                }
                                else
                                {
                                    //otherwise student needs 3 total
                                    if (dtp_count < 3)
                                    {
                                        // Three doses, including the one on or after the fourth
                                        // birthday, are enough in this case.
                                        stu["DtpStatus"] = "N";
                                       
                                    }
                                }
                            }
                        }
                    }

                    // Polio Status
                    stu["PolioStatus"] = " ";

                    // Students aged 18 or over skip the polio check, including the exemption
                    // merge, and keep a blank status.
                    if (currAge < 18)
                    {
                        filter = "GroupCode=4 AND sturefnum = '" + sturefnum + "'";
                        DataRow[] polio_exemptions = dt_immuns_list_exemptions.Select(filter);
                        if (polio_exemptions.Length != 0)
                        {
                            for (intFCount = 0; intFCount < polio_exemptions.Length; intFCount++)
                            {
                                if (stu["PolioStatus"].ToString() == " ")
                                {
                                    stu["PolioStatus"] = polio_exemptions[intFCount]["abbreviation"];
                                }
                                else if (stu["PolioStatus"].ToString() != polio_exemptions[intFCount]["abbreviation"].ToString())
                                {
                                    stu["PolioStatus"] = "M";
                                }
                            }
                        }
                        else
                        {
                            int polio_count = Convert.ToInt16(stu["PolioTally"]);
                            // Iowa polio uses a fixed count of 3 rather than minPolio; fewer than
                            // three doses is N at any level.
                            if (polio_count < 3)
                            {
                                stu["PolioStatus"] = "N";
                            }
                            else
                            {
                                // With three or more doses, at least one must fall on or after the
                                // exact fourth birthday.
                                bool is_polio4plus_after4th_birthday = false;
                                for (intFCount = 0; intFCount < polio_immuns.Length; intFCount++)
                                {
                                    DateTime ImmunDate = Convert.ToDateTime(polio_immuns[intFCount]["ImmunDate"]);
                                    if (DateTime.Compare(DOBif4Y, ImmunDate) <= 0)
                                    {
                                        is_polio4plus_after4th_birthday = true;
                                    }
                                }

                                // Example: four doses all given before the fourth birthday gives
                                // N; adding one dose on the fourth birthday clears it.
                                if (!is_polio4plus_after4th_birthday)
                                {
                                    stu["PolioStatus"] = "N";
                                }

                                if (is_polio4plus_after4th_birthday && polio_count < 3)
                                {
                                    stu["PolioStatus"] = "N";
                                }
                            }
                        }
                    }

                    // MMR Status
                    stu["MmrStatus"] = " ";

                    filter = "GroupCode=5 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] mmr_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (mmr_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < mmr_exemptions.Length; intFCount++)
                        {
                            if (stu["MmrStatus"].ToString() == " ")
                            {
                                stu["MmrStatus"] = mmr_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["MmrStatus"].ToString() != mmr_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["MmrStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Iowa MMR is a plain count test against minMMR, which is 2 for every Iowa
                        // level.
                        if (Convert.ToInt16(stu["MmrTally"]) < minMMR)
                        {
                            stu["MmrStatus"] = "N";
                        }
                    }
                    

                    // Hep A Status
                    stu["HepAStatus"] = " ";

                    // Hep B Status
                    stu["HepBStatus"] = " ";

                    filter = "GroupCode=6 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] hepb_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (hepb_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hepb_exemptions.Length; intFCount++)
                        {
                            if (stu["HepBStatus"].ToString() == " ")
                            {
                                stu["HepBStatus"] = hepb_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HepBStatus"].ToString() != hepb_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HepBStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Hep B is a plain count test against minHepB, which is 3 for every Iowa
                        // level.
                        if (Convert.ToInt16(stu["HepBTally"]) < minHepB)
                        {
                            stu["HepBStatus"] = "N";
                        }
                    }

                    // Hib Status
                    stu["HibStatus"] = " ";
                    // Iowa checks Hib only for children under five; older students keep a blank
                    // status without any exemption check.
                    if (currAge < 5)
                    {
                        filter = "GroupCode=7 AND sturefnum = '" + sturefnum + "'";
                        DataRow[] hib_exemptions = dt_immuns_list_exemptions.Select(filter);
                        if (hib_exemptions.Length != 0)
                        {
                            for (intFCount = 0; intFCount < hib_exemptions.Length; intFCount++)
                            {
                                if (stu["HibStatus"].ToString() == " ")
                                {
                                    stu["HibStatus"] = hib_exemptions[intFCount]["abbreviation"];
                                }
                                else if (stu["HibStatus"].ToString() != hib_exemptions[intFCount]["abbreviation"].ToString())
                                {
                                    stu["HibStatus"] = "M";
                                }
                            }
                        }
                        else
                        {
                            // N is the default; the date loop and the count tests below can clear
                            // it.
                            stu["HibStatus"] = "N";

                            int hib_count = Convert.ToInt16(stu["HibTally"]);
                            int hib_yr1_v = 0;
                            int hib_age12_v = 0;
                            bool hib_yr1yrs3_exit = false;
                            // hib_yr1_v and hib_age12_v count doses before the 15-month mark;
                            // hib_yr1yrs3_exit records that a dose at or after that mark was
                            // found.
                            for (intFCount = 0; intFCount < hib_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(hib_immuns[intFCount]["ImmunDate"]);
                                // A single dose on or after 15 months after birth is enough: the
                                // status clears and the loop stops.
                                if (DateTime.Compare(DOBif15M, ImmunDate) <= 0)
                                {
                                    stu["HibStatus"] = " ";
                                    hib_yr1yrs3_exit = true;
                                    break;
                                }
                                else if (DateTime.Compare(DOBif15M, ImmunDate) > 0)
                                {
                                    // Every dose that reaches this branch is before the 15-month
                                    // mark, so both counters go up together.
                                    hib_yr1_v++;
                                    hib_age12_v++;
                                }
                                else if (DateTime.Compare(DOBif1, ImmunDate) > 0)
                                {
                                    hib_yr1_v++;
                                }
                            }

                            // The flag stops the count tests from running after the early exit
                            // above; they could only set a blank anyway.
                            if (hib_yr1yrs3_exit != true)
                            {
                                // Example: doses at 2 and 4 months make both counters 2 and
                                // hib_count 2; this test fails (2 < 3), the next one passes, and
                                // the status is blank. With a single dose, both tests fail and N
                                // remains.
                                if (hib_yr1_v > 0 && hib_count >= 3)
                                {
                                    stu["HibStatus"] = " ";
                                }
                                else if (hib_age12_v > 0 && hib_count >= 2)
                                {
                                    stu["HibStatus"] = " ";
                                }
                            }
                        }
                    }

                    // Varicella Status
                    stu["VarStatus"] = " ";

                    filter = "GroupCode=8 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] var_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (var_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < var_exemptions.Length; intFCount++)
                        {
                            if (stu["VarStatus"].ToString() == " ")
                            {
                                stu["VarStatus"] = var_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["VarStatus"].ToString() != var_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["VarStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // N is the default; any history row or enough shots below clears it.
                        stu["VarStatus"] = "N";
                        int var_immun_count = 0;
                        int var_history_count = 0;
                        for (intFCount = 0; intFCount < var_immuns.Length; intFCount++)
                        {
                            // Rows whose Type is "11" are counted in var_history_count, and all
                            // other types in var_immun_count.
                            if (var_immuns[intFCount]["Type"].ToString() == "11")
                            {
                                var_history_count++;
                            }
                            else
                            {
                                var_immun_count++;
                            }
                        }
                        // One type-11 row is enough on its own; otherwise the shot count must
                        // reach minVaricella. Example: an Iowa KG student (minimum 2) with one
                        // shot and no type-11 row stays N.
                        if (var_immun_count >= minVaricella || var_history_count > 0)
                        {
                            stu["VarStatus"] = " ";
                        }
                    }

                    // Meningo Status
                    stu["MeningStatus"] = " ";

                    filter = "GroupCode=9 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] mening_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (mening_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < mening_exemptions.Length; intFCount++)
                        {
                            if (stu["MeningStatus"].ToString() == " ")
                            {
                                stu["MeningStatus"] = mening_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["MeningStatus"].ToString() != mening_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["MeningStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Only G7 uses the date rules, split into a grade 12 path and an
                        // other-grades path, and each path applies only when
                        // IsRequiredForGradeLevelAndYear_Meningococcal_IA says so; otherwise the
                        // status stays blank. Other levels use the count test against minMCV4.
                        if (compliance_level == "G7")
                        {if(grade_level == "12")
                            {//begin homeschool addition for Grade 12
                              //only check for Grade 12 requirements if this is required for this grade level and year
                                if (IsRequiredForGradeLevelAndYear_Meningococcal_IA(grade_level))
                                {
                                    //by default, assume non-compliance
                                    stu["MeningStatus"] = "N";

                                    //set active false if DOB is on or before 9/15/1999
                                    if (DateTime.Compare(this_DOB, general_requirements_exempt_upto_date) <= 0)
                                    {
                                        // Students born on or before the first cut-off are not
                                        // held to the grade 12 requirement.
                                        stu["MeningStatus"] = " ";
                                    }
                                    //more than one dose for a student born after 9/15/1999
                                    else if (mening_immuns.Length > 1 && (DateTime.Compare(this_DOB, general_requirements_exempt_upto_date) > 0))
                                    {
                                        // For students born after the cut-off, any two doses
                                        // satisfy grade 12 regardless of when they were given.
                                        stu["MeningStatus"] = " ";
                                    }
                                    else
                                    {
                                        // With zero or one dose, the student passes only if a dose
                                        // falls on or after the 16th birthday.
                                        for (intFCount = 0; intFCount < mening_immuns.Length; intFCount++)
                                        {
                                            DateTime ImmunDate = Convert.ToDateTime(mening_immuns[intFCount]["ImmunDate"]);
                                            // Compare <= 0 means the dose is on or after DOBif16Y,
                                            // so a dose on the 16th birthday counts.
                                            if (DateTime.Compare(DOBif16Y, ImmunDate) <= 0)
                                            {
                                                stu["MeningStatus"] = " ";
                                            }
                                        }
                                    }
                                }
                            } //end homeschool addition for Grade 12
                            //check for Grade 7 requirements only if this is required for this grade level and year
                            else if (IsRequiredForGradeLevelAndYear_Meningococcal_IA(grade_level))
                            {   
                                //by default, assume non-compliance
                                stu["MeningStatus"] = "N";
                                
                                //set active false if DOB is on or before 9/15/2004
                                if (DateTime.Compare(this_DOB, general_requirements_exempt_startup_date) <= 0)
                                {
                                    // Students born on or before the second cut-off pass the
                                    // grades 7 to 11 requirement without any dose.
                                    stu["MeningStatus"] = " ";
                                }
                                //otherwise a dose on or after the 10th birthday is needed
                                else
                                {
                                    // Any one dose on or after the 10th birthday clears the
                                    // default N.
                                    for (intFCount = 0; intFCount < mening_immuns.Length; intFCount++)
                                    {
                                        DateTime ImmunDate = Convert.ToDateTime(mening_immuns[intFCount]["ImmunDate"]);
                                        if (DateTime.Compare(DOBif10Y, ImmunDate) <= 0)
                                        {
                                            stu["MeningStatus"] = " ";
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // For KG and PK, minMCV4 is 0 in Iowa, so this test cannot give N.
                            if (Convert.ToInt16(stu["MeningTally"]) < minMCV4)
                            {
                                stu["MeningStatus"] = "N";
                            }
                        }
                    }

                    // Pneumo Status
                    stu["PneumoStatus"] = " ";
                    // Pneumococcal is checked only for children under five; older students keep a
                    // blank status and skip the exemption check.
                    if (currAge < 5)
                    {
                        stu["PneumoStatus"] = "N";
                        filter = "GroupCode=10 AND sturefnum = '" + sturefnum + "'";
                        DataRow[] pneumo_exemptions = dt_immuns_list_exemptions.Select(filter);
                        if (pneumo_exemptions.Length != 0)
                        {
                            for (intFCount = 0; intFCount < pneumo_exemptions.Length; intFCount++)
                            {
                                if (stu["PneumoStatus"].ToString() == " ")
                                {
                                    stu["PneumoStatus"] = pneumo_exemptions[intFCount]["abbreviation"];
                                }
                                else if (stu["PneumoStatus"].ToString() != pneumo_exemptions[intFCount]["abbreviation"].ToString())
                                {
                                    stu["PneumoStatus"] = "M";
                                }
                            }
                        }
                        else
                        {
                            // pneumo_age1_v counts doses before the second birthday; the early
                            // exit below covers doses on or after it.
                            int pneumo_count = Convert.ToInt16(stu["PneumoTally"]);
                            int pneumo_yr1_v = 0;
                            int pneumo_age1_v = 0;

                            bool pneumo_age2_or_more_exit = false;
                            // The doses are in date order, so the first dose found on or after the
                            // second birthday ends the loop.
                            for (intFCount = 0; intFCount < pneumo_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(pneumo_immuns[intFCount]["ImmunDate"]);
                                // A dose on or after the second birthday is enough: the status
                                // clears and the loop stops.
                                if (DateTime.Compare(DOBif2Y, ImmunDate) <= 0)
                                {
                                    stu["PneumoStatus"] = " ";
                                    pneumo_age2_or_more_exit = true;
                                    break;
                                }
                                else if (DateTime.Compare(DOBif2Y, ImmunDate) > 0)
                                {
                                    // Every dose that reaches this branch is before the second
                                    // birthday.
                                    pneumo_age1_v++;
                                }
                                else if (DateTime.Compare(DOBif1, ImmunDate) > 0)
                                {
                                    pneumo_yr1_v++;
                                }
                            }

                            // When no dose came after the second birthday, the tests below decide
                            // from the count of earlier doses.
                            if (pneumo_age2_or_more_exit != true)
                            {
                                if (pneumo_yr1_v >= 3 && pneumo_count >= 4)
                                {
                                    stu["PneumoStatus"] = " ";
                                }
                                else if (pneumo_age1_v >= 2 && pneumo_count >= 3)
                                {
                                    // Example: three doses, all before age two: pneumo_age1_v is 3
                                    // and the count is 3, so this test passes.
                                    stu["PneumoStatus"] = " ";
                                }
                                else if (pneumo_age1_v >= 1 && pneumo_count >= 2)
                                {
                                    // Example: two doses before age two pass here (1 or more
                                    // early, 2 in total); a single dose fails every test and
                                    // leaves N.
                                    stu["PneumoStatus"] = " ";
                                }
                            }
                        }
                    }

                } // END IOWA STUFF
                //WISCONSIN BLOCK
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
                {
                    // Td Status
                    stu["TdStatus"] = " ";

                    // The Wisconsin block starts with the same Td exemption merge as Iowa.
                    filter = "GroupCode=3 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] td_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (td_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < td_exemptions.Length; intFCount++)
                        {
                            if (stu["TdStatus"].ToString() == " ")
                            {
                                stu["TdStatus"] = td_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["TdStatus"].ToString() != td_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["TdStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Grade 6 students are excluded from the Td requirement in both branches,
                        // even though Wisconsin G7 keeps grade 6 in its grade list.
                        if (compliance_level == "G7" && grade_level != "6")
                        {
                            stu["TdStatus"] = "N";

                            for (intFCount = 0; intFCount < td_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(td_immuns[intFCount]["ImmunDate"]);
                                // As in Iowa, only a dose strictly after the seventh birthday
                                // clears the default N.
                                if (DateTime.Compare(DOBif7Y, ImmunDate) < 0)
                                {
                                    stu["TdStatus"] = " ";
                                }
                            }
                        }
                        else
                        {
                            // For Wisconsin KG and PK, minDTaPTD is 0, so only the grade 6
                            // exclusion and G7 matter in practice.
                            if (Convert.ToInt16(stu["TdTally"]) < minDTaPTD && grade_level != "6")
                            {
                                stu["TdStatus"] = "N";
                            }
                        }
                    }

                    // DtP Status
                    stu["DtpStatus"] = " ";

                    filter = "GroupCode=1 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] dtp_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (dtp_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < dtp_exemptions.Length; intFCount++)
                        {
                            if (stu["DtpStatus"].ToString() == " ")
                            {
                                stu["DtpStatus"] = dtp_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["DtpStatus"].ToString() != dtp_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["DtpStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // A student exactly one dose short is accepted if any dose falls on or
                        // after three years and 361 days from birth, four or five days before the
                        // fourth birthday. Example: KG minimum 4, three doses with the last two
                        // days before the fourth birthday passes.
                        if (Convert.ToInt16(stu["DtpTally"]) == minDTaPDTaP - 1)
                        {
                            bool is_dtp4plus_after4th_birthday = false;
                            for (intFCount = 0; intFCount < dtp_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(dtp_immuns[intFCount]["ImmunDate"]);
                                // DOBif3MPlus361D is the mark used for this "one short" test in
                                // both the Wisconsin DTaP and polio checks.
                                if (DateTime.Compare(DOBif3MPlus361D, ImmunDate) <= 0)
                                {
                                    is_dtp4plus_after4th_birthday = true;
                                }
                            }

                            // Without such a dose, being one short is flagged.
                            if (!is_dtp4plus_after4th_birthday)
                            {
                                stu["DtpStatus"] = "N";
                            }
                        }
                        else if (compliance_level == "PK" && Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP)
                        {
                            // Any other tally is compared with the minimum only for PK.
                            stu["DtpStatus"] = "N";
                        }
                    }

                    // Polio Status
                    stu["PolioStatus"] = " ";

                    filter = "GroupCode=4 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] polio_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (polio_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < polio_exemptions.Length; intFCount++)
                        {
                            if (stu["PolioStatus"].ToString() == " ")
                            {
                                stu["PolioStatus"] = polio_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["PolioStatus"].ToString() != polio_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["PolioStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // The same "one short" rule as DTaP; here any other count below minPolio
                        // gives N at every Wisconsin level. Example: KG minimum 4: three doses
                        // with none past the mark gives N, two doses gives N, four pass.
                        if (Convert.ToInt16(stu["PolioTally"]) == minPolio - 1)
                        {
                            bool is_polio4plus_after4th_birthday = false;
                            for (intFCount = 0; intFCount < polio_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(polio_immuns[intFCount]["ImmunDate"]);
                                // Compare <= 0 includes a dose given on the mark date itself.
                                if (DateTime.Compare(DOBif3MPlus361D, ImmunDate) <= 0)
                                {
                                    is_polio4plus_after4th_birthday = true;
                                }
                            }

                            if (!is_polio4plus_after4th_birthday)
                            {
                                stu["PolioStatus"] = "N";
                            }
                        }
                        else if (Convert.ToInt16(stu["PolioTally"]) < minPolio)
                        {
                            // This branch handles every tally other than minPolio - 1, so counts
                            // at or above the minimum pass.
                            stu["PolioStatus"] = "N";
                        }
                    }

                    // MMR Status
                    stu["MmrStatus"] = " ";

                    filter = "GroupCode=5 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] mmr_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (mmr_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < mmr_exemptions.Length; intFCount++)
                        {
                            if (stu["MmrStatus"].ToString() == " ")
                            {
                                stu["MmrStatus"] = mmr_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["MmrStatus"].ToString() != mmr_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["MmrStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Below the minimum is N; at or above it, the timing of the doses is
                        // checked next.
                        if (Convert.ToInt16(stu["MmrTally"]) < minMMR)
                        {
                            stu["MmrStatus"] = "N";
                        }
                        else
                        {
                            // Set when any MMR dose was given before 361 days after birth, four or
                            // five days before the first birthday.
                            bool looks_newbie_needs_2nd = false;
                            for (intFCount = 0; intFCount < mmr_immuns.Length; intFCount++)
                            {
                                // The comparison is strict: a dose on the day of DOBif361 is not
                                // early.
                                if (
                                          (DateTime.Compare(Convert.ToDateTime(mmr_immuns[intFCount]["ImmunDate"]), DOBif361) < 0) // a dose given before DOB + 361 days
                                    )
                                {
                                    looks_newbie_needs_2nd = true; // they need a second dose in any case
                                }
                            }
                            // An early dose with the tally exactly at the minimum gives N.
                            // Example: minimum 2 with doses at about 11 and 13 months: the first
                            // is before 361 days, the tally is 2, so N. A third dose clears it.
                            if (looks_newbie_needs_2nd &&
                                (Convert.ToInt16(stu["MmrTally"]) == minMMR) // tally does not contain the extra dose
                                )
                            {
                                stu["MmrStatus"] = "N";
                            }
                        }
                    }
                    

                    // Hep A Status
                    stu["HepAStatus"] = " ";

                    // Hep B Status
                    stu["HepBStatus"] = " ";

                    filter = "GroupCode=6 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] hepb_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (hepb_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hepb_exemptions.Length; intFCount++)
                        {
                            if (stu["HepBStatus"].ToString() == " ")
                            {
                                stu["HepBStatus"] = hepb_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HepBStatus"].ToString() != hepb_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HepBStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        if (Convert.ToInt16(stu["HepBTally"]) < minHepB)
                        {
                            stu["HepBStatus"] = "N";
                        }
                    }

                    // Hib Status
                    stu["HibStatus"] = " ";

                    filter = "GroupCode=7 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] hib_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (hib_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hib_exemptions.Length; intFCount++)
                        {
                            if (stu["HibStatus"].ToString() == " ")
                            {
                                stu["HibStatus"] = hib_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HibStatus"].ToString() != hib_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HibStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // minHiB is 0 for every Wisconsin level, so this test never flags; only
                        // exemptions change the Hib status here.
                        if (Convert.ToInt16(stu["HibTally"]) < minHiB)
                        {
                            stu["HibStatus"] = "N";
                        }
                    }

                    // Varicella Status
                    stu["VarStatus"] = " ";

                    filter = "GroupCode=8 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] var_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (var_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < var_exemptions.Length; intFCount++)
                        {
                            if (stu["VarStatus"].ToString() == " ")
                            {
                                stu["VarStatus"] = var_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["VarStatus"].ToString() != var_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["VarStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Same Varicella rule as Iowa: one type-11 row, or shots reaching
                        // minVaricella.
                        stu["VarStatus"] = "N";
                        int var_immun_count = 0;
                        int var_history_count = 0;
                        for (intFCount = 0; intFCount < var_immuns.Length; intFCount++)
                        {
                            if (var_immuns[intFCount]["Type"].ToString() == "11")
                            {
                                var_history_count++;
                            }
                            else
                            {
                                var_immun_count++;
                            }
                        }
                        if (var_immun_count >= minVaricella || var_history_count > 0)
                        {
                            stu["VarStatus"] = " ";
                        }
                    }

                    
                    // Meningo Status
                    if(sqlYear >= 2425){ //added for homeschool 23-24 changes
                      // This block runs only when sqlYear is at or above the threshold; for
                      // earlier years MeningStatus keeps the four spaces from the student query.
                      stu["MeningStatus"] = " ";

                      filter = "GroupCode=9 AND sturefnum = '" + sturefnum + "'";
                      DataRow[] mening_exemptions = dt_immuns_list_exemptions.Select(filter);
                      if (mening_exemptions.Length != 0)
                      {
                          for (intFCount = 0; intFCount < mening_exemptions.Length; intFCount++)
                          {
                              if (stu["MeningStatus"].ToString() == " ")
                              {
                                  stu["MeningStatus"] = mening_exemptions[intFCount]["abbreviation"];
                              }
                              else if (stu["MeningStatus"].ToString() != mening_exemptions[intFCount]["abbreviation"].ToString())
                              {
                                  stu["MeningStatus"] = "M";
                              }
                          }
                      }
                      else
                      {
                          // This gate starts open and closes once a dose falls outside both
                          // accepted windows; after that, doses in the 11-to-15 window stop
                          // changing a grade 12 status.
                          bool testbesuc_exit_gate = true;
                          if (compliance_level == "G7")
                          {
                              // In G7 the status defaults to blank, and only grades 7 and 12 start
                              // as N, so grades 6 and 8 to 11 pass unless an exemption applies.
                              stu["MeningStatus"] = " ";

                              if (grade_level == "7" || grade_level == "12")
                              {
                                  stu["MeningStatus"] = "N";
                              }

                              // The doses are in date order, so the gate reflects the doses seen
                              // before the current one.
                              for (intFCount = 0; intFCount < mening_immuns.Length; intFCount++)
                              {
                                  DateTime ImmunDate = Convert.ToDateTime(mening_immuns[intFCount]["ImmunDate"]);
                                  // Both comparisons are strict: the window is after the 11th
                                  // birthday and before the 15th birthday.
                                  if (DateTime.Compare(ImmunDate, DOBif11Y) > 0 && DateTime.Compare(ImmunDate, DOBif15Y) < 0)
                                  {
                                      // For grades other than 12, one dose in the window clears
                                      // the status.
                                      if (grade_level != "12")
                                      {
                                          stu["MeningStatus"] = " ";
                                      }
                                      else if ((Convert.ToInt16(stu["MeningTally"]) < minMCV4 + 1 && grade_level == "12") && testbesuc_exit_gate)
                                      {
                                          // For grade 12 the tally must reach minMCV4 + 1, which
                                          // is 2 for Wisconsin G7. Example: one dose at age 12 and
                                          // a tally of 1 gives N.
                                          stu["MeningStatus"] = "N";
                                      }
                                      else if (testbesuc_exit_gate)
                                      {
                                          stu["MeningStatus"] = " ";
                                      }
                                  }
                                  else if (DateTime.Compare(ImmunDate, DOBif16Y) > 0)
                                  {
                                      // A dose after the 16th birthday clears the status for any
                                      // grade. Example: a grade 12 student with one dose at 12 and
                                      // a second at 16.5 ends blank.
                                      stu["MeningStatus"] = " ";
                                  }
                                  else
                                  {
                                      // Doses on or before the 11th birthday, or from the 15th
                                      // birthday up to the 16th, only close the gate.
                                      testbesuc_exit_gate = false;
                                  }
                              }
                          }
                          else
                          {
                              // Outside G7 only the count matters, and Wisconsin KG and PK have
                              // minMCV4 0, so they never flag here.
                              if (Convert.ToInt16(stu["MeningTally"]) < minMCV4)
                              {
                                  stu["MeningStatus"] = "N";
                              }
                          }
                      }
                    }
                }
                // The Minnesota block uses the same exemption merge, with its own dose-schedule
                // rules for DTaP, polio and meningococcal.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                {
                    // Td Status
                    stu["TdStatus"] = " ";

                    filter = "GroupCode=3 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] td_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (td_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < td_exemptions.Length; intFCount++)
                        {
                            if (stu["TdStatus"].ToString() == " ")
                            {
                                stu["TdStatus"] = td_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["TdStatus"].ToString() != td_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["TdStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Same Td rule as Iowa: G7 needs a dose strictly after the seventh
                        // birthday, and the other levels use minDTaPTD.
                        if (compliance_level == "G7")
                        {
                            stu["TdStatus"] = "N";

                            for (intFCount = 0; intFCount < td_immuns.Length; intFCount++)
                            {
                                DateTime ImmunDate = Convert.ToDateTime(td_immuns[intFCount]["ImmunDate"]);
                                if (DateTime.Compare(DOBif7Y, ImmunDate) < 0)
                                {
                                    stu["TdStatus"] = " ";
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(stu["TdTally"]) < minDTaPTD)
                            {
                                stu["TdStatus"] = "N";
                            }
                        }
                    }

                    // DtP or DtaP Status
                    stu["DtpStatus"] = " ";

                    filter = "GroupCode=1 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] dtp_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (dtp_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < dtp_exemptions.Length; intFCount++)
                        {
                            if (stu["DtpStatus"].ToString() == " ")
                            {
                                stu["DtpStatus"] = dtp_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["DtpStatus"].ToString() != dtp_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["DtpStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // DtP or DtaP Trouble Areas
                        bool dtp_given_after_4th_bday = false;
                        // These flags are built in one pass over the doses and then decide, at the
                        // last dose, whether the schedule counts as complete despite a tally below
                        // the minimum.
                        bool dtp_given_before_first_bday = false;
                        bool dtp_schedule_issue_after_4th_bday = false;
                        bool dtp_next_one_is_too_soon = false;
                        bool dtp_last_one_is_too_long_ago = false;

                        //date of the previous dose, starting from today
                        DateTime scoot_last_date = DateTime.Today;


                        // Need to look in DtP and DtaP - GroupCode=1
                        for (intFCount = 0; intFCount < dtp_immuns.Length; intFCount++)
                        {
                            // scoot_last_date starts at today, so for the first dose (a past date)
                            // the AddMonths tests are false; from the second dose on it holds the
                            // previous dose's date.
                            DateTime ImmunDate = Convert.ToDateTime(dtp_immuns[intFCount]["ImmunDate"]);
                            // The mark here is three years and 361 days from birth, four or five
                            // days before the fourth birthday, not the exact birthday.
                            if (DateTime.Compare(DOBif3MPlus361D, ImmunDate) <= 0)
                            {
                                dtp_given_after_4th_bday = true;
                            }

                            // Strictly before the first birthday, as in Iowa.
                            if (DateTime.Compare(DOBif1, ImmunDate) > 0)
                            {
                                dtp_given_before_first_bday = true;
                            }

                            // The spacing tests depend on the dose's position and the total count.
                            // With fewer than four doses, a dose at position 0 or 1 more than one
                            // month after the previous dose sets dtp_next_one_is_too_soon, and a
                            // later position more than six months after sets
                            // dtp_last_one_is_too_long_ago.
                            if (scoot_last_date.AddMonths(1) < ImmunDate && intFCount < 2 && dtp_immuns.Length < 4)
                            {
                                dtp_next_one_is_too_soon = true;
                            }
                            else if (scoot_last_date.AddMonths(6) < ImmunDate && intFCount >= 2 && dtp_immuns.Length < 4)
                            {
                                dtp_last_one_is_too_long_ago = true;
                            }
                            else if (scoot_last_date.AddMonths(1) < ImmunDate && intFCount < 3 && dtp_immuns.Length > 4)
                            {
                                // With more than four doses the split moves: positions 0 to 2 use
                                // the one-month test and later positions the six-month test.
                                // Exactly four doses match none of these branches, so both spacing
                                // flags stay false.
                                dtp_next_one_is_too_soon = true;
                            }
                            else if (scoot_last_date.AddMonths(6) < ImmunDate && intFCount >= 3 && dtp_immuns.Length > 4)
                            {
                                dtp_last_one_is_too_long_ago = true;
                            }

                            // Runs once, on the last dose, after the spacing flags have been
                            // updated for every dose.
                            if (intFCount == dtp_immuns.Length - 1)
                            {
                                // a kindy or g7 has enough dtp's but falls afoul of the 4th DOB rule
                                if (dtp_given_after_4th_bday && (Convert.ToInt16(stu["DtpTally"]) > 2) && ((!dtp_next_one_is_too_soon) && (!dtp_last_one_is_too_long_ago)) && (!dtp_given_before_first_bday))
                                {
                                    // First case: a dose at or after the mark, more than two
                                    // doses, no spacing flag, and no dose before the first
                                    // birthday.
                                    dtp_schedule_issue_after_4th_bday = true;
                                }
                                else if ((!dtp_given_after_4th_bday) && (Convert.ToInt16(stu["DtpTally"]) > 3) && ((!dtp_next_one_is_too_soon) && (!dtp_last_one_is_too_long_ago)))
                                {
                                    // Second case: no dose at or after the mark, more than three
                                    // doses, and no spacing flag.
                                    dtp_schedule_issue_after_4th_bday = true;
                                }
                                else if ((dtp_given_before_first_bday) && (Convert.ToInt16(stu["DtpTally"]) > 3) && ((!dtp_next_one_is_too_soon) && (!dtp_last_one_is_too_long_ago)))
                                {
                                    // Third case: a dose before the first birthday, more than
                                    // three doses, and no spacing flag.
                                    dtp_schedule_issue_after_4th_bday = true;
                                }
                            }
                            //save this for next loop
                            scoot_last_date = ImmunDate;
                        }

                        //and finish up the count
                        if (compliance_level == "G12" && Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP && (!dtp_schedule_issue_after_4th_bday))
                        {
                            // A set schedule flag excuses G12 from the count test. Example:
                            // exactly four doses (so no spacing flags), one past the mark and none
                            // in infancy, with a minimum of 5: the flag is set and N is not given.
                            stu["DtpStatus"] = "N";
                        }

                        // This if starts a separate chain from the G12 test above, so G12 falls
                        // through all of its branches without change.
                        if (compliance_level == "G7" && Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP)
                        {
                            // G7 uses the same excuse as G12.
                            if (!dtp_schedule_issue_after_4th_bday)
                            {
                                stu["DtpStatus"] = "N";
                            }
                        }
                        else if (compliance_level == "PK" && Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP)
                        {
                            // PK has no schedule excuse: a count below minDTaPDTaP (4) is N.
                            stu["DtpStatus"] = "N";
                        }
                        else if (compliance_level == "KG")
                        {
                            // Same first test as Iowa KG, but "after the fourth birthday" here
                            // means at or after the three-years-and-361-days mark.
                            if (!dtp_given_after_4th_bday && currAge >= 4)
                            {
                                stu["DtpStatus"] = "N";
                            }
                            else
                            {
                                // Four doses with one past the mark are accepted against the KG
                                // minimum of 5.
                                if (Convert.ToInt16(stu["DtpTally"]) == 4 && dtp_given_after_4th_bday == true)
                                {
                                    //okie doke
                                }
                                else
                                {
                                    // Below the minimum gives N, with one exception checked next.
                                    if (Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP)
                                    {
                                        stu["DtpStatus"] = "N";
                                        // A student one dose short is cleared if any dose is
                                        // strictly after the exact fourth birthday.
                                        if (Convert.ToInt16(stu["DtpTally"]) == minDTaPDTaP - 1)
                                        {
                                            for (intFCount = 0; intFCount < dtp_immuns.Length; intFCount++)
                                            {
                                                DateTime ImmunDate = Convert.ToDateTime(dtp_immuns[intFCount]["ImmunDate"]);
                                                // This uses DOBif4Y with a strict comparison, unlike
                                                // the mark used for dtp_given_after_4th_bday.
                                                if (DateTime.Compare(DOBif4Y, ImmunDate) < 0)
                                                {
                                                    stu["DtpStatus"] = " ";
                                                }
                                            }
                                        }
                                    }                 
                                }
                            }
                        }
                        else if (compliance_level == "G1" && Convert.ToInt16(stu["DtpTally"]) < minDTaPDTaP)
                        {
                            // G1 is a plain count test against minDTaPDTaP.
                            stu["DtpStatus"] = "N";
                        }
                    }

                    // Polio Status
                    stu["PolioStatus"] = " ";
                    // Polio TROUBLE AREA ------------------------------------
                    filter = "GroupCode=4 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] polio_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (polio_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < polio_exemptions.Length; intFCount++)
                        {
                            if (stu["PolioStatus"].ToString() == " ")
                            {
                                stu["PolioStatus"] = polio_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["PolioStatus"].ToString() != polio_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["PolioStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Polio Trouble Areas
                        bool polio_given_after_4th_bday = false;
                        // Polio keeps only one spacing flag; it is named "too soon" but is set
                        // when a dose is more than six months after the previous one.
                        bool polio_schedule_issue_after_4th_bday = false;
                        bool polio_next_one_is_too_soon = false;

                        //date of the previous dose, starting from today
                        DateTime scoot_last_date = DateTime.Today;


                        // Need to look in Polio - GroupCode=4
                        for (intFCount = 0; intFCount < polio_immuns.Length; intFCount++)
                        {
                            // The dates come from the doses in date order, and scoot_last_date
                            // starts at today as in the DTaP loop.
                            DateTime ImmunDate = Convert.ToDateTime(polio_immuns[intFCount]["ImmunDate"]);
                            // Polio uses the exact fourth birthday (on or after), not the
                            // three-years-and-361-days mark used for DTaP.
                            if (DateTime.Compare(DOBif4Y, ImmunDate) <= 0)
                            {
                                polio_given_after_4th_bday = true;
                            }

                            // The first dose is never flagged because its comparison is against a
                            // date six months after today.
                            if (scoot_last_date.AddMonths(6) < ImmunDate)
                            {
                                polio_next_one_is_too_soon = true;
                            }

                            // Evaluated on the last dose. The flag is set when a dose on or after
                            // the fourth birthday exists and there are more than two doses, or
                            // when there are more than three doses either with or without a
                            // six-month gap.
                            if (intFCount == polio_immuns.Length - 1)
                            {
                                // a kindy or g7 has enough polios but falls afoul of the 4th DOB rule
                                if (polio_given_after_4th_bday && (Convert.ToInt16(stu["PolioTally"]) > 2))
                                {
                                    // Example: three doses with the last at age 4.5 set the flag,
                                    // so G7 and G12 do not give N even though 3 is below the
                                    // minimum of 4.
                                    polio_schedule_issue_after_4th_bday = true;
                                }
                                else if (((!polio_given_after_4th_bday) && (Convert.ToInt16(stu["PolioTally"]) > 3) && !polio_next_one_is_too_soon) || (polio_next_one_is_too_soon && (Convert.ToInt16(stu["PolioTally"]) > 3)))
                                {
                                    polio_schedule_issue_after_4th_bday = true;
                                }
                            }
                            //save this for next loop
                            scoot_last_date = ImmunDate;
                        }


                        //and finish up the count
                        if (compliance_level == "G12" && Convert.ToInt16(stu["PolioTally"]) < minPolio && (!polio_schedule_issue_after_4th_bday))
                        {
                            // G12 is flagged only when the count is short and no schedule flag was
                            // set.
                            stu["PolioStatus"] = "N";
                        }

                        // Separate chain from the G12 test, with the same excuse for G7.
                        if (compliance_level == "G7" && Convert.ToInt16(stu["PolioTally"]) < minPolio)
                        {
                            if (!polio_schedule_issue_after_4th_bday)
                            {
                                stu["PolioStatus"] = "N";
                            }
                        }
                        else if (compliance_level == "PK" && Convert.ToInt16(stu["PolioTally"]) < minPolio)
                        {
                            stu["PolioStatus"] = "N";
                        }
                        else if (compliance_level == "KG")
                        {
                            // A child of four or older with no polio dose on or after the fourth
                            // birthday gives N regardless of the count.
                            if (!polio_given_after_4th_bday && currAge >= 4)
                            {
                                stu["PolioStatus"] = "N";
                            }
                            else
                            {
                                // Three doses including one on or after the fourth birthday are
                                // accepted against the KG minimum of 4.
                                if (Convert.ToInt16(stu["PolioTally"]) == 3 && polio_given_after_4th_bday == true)
                                {
                                    //okie doke
                                }
                                else
                                {
                                    if (Convert.ToInt16(stu["PolioTally"]) < minPolio)
                                    {
                                        stu["PolioStatus"] = "N";
                                        // One short is cleared if any dose is strictly after the
                                        // fourth birthday. Example: three doses with the last a
                                        // day after the fourth birthday end blank.
                                        if (Convert.ToInt16(stu["PolioTally"]) == minPolio - 1)
                                        {
                                            for (intFCount = 0; intFCount < polio_immuns.Length; intFCount++)
                                            {
                                                DateTime ImmunDate = Convert.ToDateTime(polio_immuns[intFCount]["ImmunDate"]);
                                                if (DateTime.Compare(DOBif4Y, ImmunDate) < 0)
                                                {
                                                    stu["PolioStatus"] = " ";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (compliance_level == "G1" && Convert.ToInt16(stu["PolioTally"]) < minPolio)
                        {
                            stu["PolioStatus"] = "N";
                        }
                    }

                    // MMR Status
                    stu["MmrStatus"] = " ";

                    filter = "GroupCode=5 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] mmr_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (mmr_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < mmr_exemptions.Length; intFCount++)
                        {
                            if (stu["MmrStatus"].ToString() == " ")
                            {
                                stu["MmrStatus"] = mmr_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["MmrStatus"].ToString() != mmr_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["MmrStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // MMR in Minnesota is a plain count test against minMMR.
                        if (Convert.ToInt16(stu["MmrTally"]) < minMMR)
                        {
                            stu["MmrStatus"] = "N";
                        }
                    }

                    // Hep A Status
                    stu["HepAStatus"] = " ";

                    filter = "GroupCode=12 AND sturefnum = '" + sturefnum + "'";
                    // tally holds the Hep A count here and is reused for the pneumococcal count
                    // further down.
                    int tally = Convert.ToInt16(stu["HepATally"]);
                    DataRow[] hepa_exemptions = dt_immuns_list_exemptions.Select(filter);

                    if (hepa_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hepa_exemptions.Length; intFCount++)
                        {
                            if (stu["HepAStatus"].ToString() == " ")
                            {
                                stu["HepAStatus"] = hepa_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HepAStatus"].ToString() != hepa_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HepAStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Only Minnesota PK sets minHepA (1), so no other level can get N for Hep
                        // A.
                        if (tally < minHepA)
                        {
                            stu["HepAStatus"] = "N";
                        }
                    }


                    // Hep B Status
                    stu["HepBStatus"] = " ";

                    filter = "GroupCode=6 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] hepb_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (hepb_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hepb_exemptions.Length; intFCount++)
                        {
                            if (stu["HepBStatus"].ToString() == " ")
                            {
                                stu["HepBStatus"] = hepb_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HepBStatus"].ToString() != hepb_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HepBStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        if (Convert.ToInt16(stu["HepBTally"]) < minHepB)
                        {
                            stu["HepBStatus"] = "N";
                        }
                    }
                    

                    // Hib Status
                    stu["HibStatus"] = " ";

                    filter = "GroupCode=7 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] hib_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (hib_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < hib_exemptions.Length; intFCount++)
                        {
                            if (stu["HibStatus"].ToString() == " ")
                            {
                                stu["HibStatus"] = hib_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["HibStatus"].ToString() != hib_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["HibStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // minHiB is 1 only for Minnesota PK, so the other Minnesota levels cannot
                        // get N for Hib.
                        if (Convert.ToInt16(stu["HibTally"]) < minHiB)
                        {
                            stu["HibStatus"] = "N";
                        }
                    }

                    // Varicella Status
                    stu["VarStatus"] = " ";

                    filter = "GroupCode=8 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] var_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (var_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < var_exemptions.Length; intFCount++)
                        {
                            if (stu["VarStatus"].ToString() == " ")
                            {
                                stu["VarStatus"] = var_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["VarStatus"].ToString() != var_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["VarStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        stu["VarStatus"] = "N";
                        int var_immun_count = 0;
                        int var_history_count = 0;
                        for (intFCount = 0; intFCount < var_immuns.Length; intFCount++)
                        {
                            if (var_immuns[intFCount]["Type"].ToString() == "11")
                            {
                                var_history_count++;
                            }
                            else
                            {
                                var_immun_count++;
                            }
                        }
                        if (var_immun_count >= minVaricella || var_history_count > 0)
                        {
                            stu["VarStatus"] = " ";
                        }
                    }

                    // Meningo Status
                    stu["MeningStatus"] = " ";

                    filter = "GroupCode=9 AND sturefnum = '" + sturefnum + "'";
                    DataRow[] mening_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (mening_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < mening_exemptions.Length; intFCount++)
                        {
                            if (stu["MeningStatus"].ToString() == " ")
                            {
                                stu["MeningStatus"] = mening_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["MeningStatus"].ToString() != mening_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["MeningStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Meningo Trouble Areas
                        if (compliance_level == "G12")
                        {
                            // Applies only when the year and grade require it; otherwise the
                            // status stays blank.
                            if (IsRequiredForGradeLevelAndYear_Meningococcal_MN(grade_level))
                            {
                                // meningo_gate1 counts doses from the 10th birthday up to the day
                                // before DOBif15Y6MMinus4D, and meningo_gate2 counts doses on or
                                // after that date.
                                int meningo_gate1 = 0;
                                int meningo_gate2 = 0;
                                bool meningo_bad_age_exit = false;


                                // N is the default; the loop can clear it in two ways.
                                stu["MeningStatus"] = "N";
                                for (intFCount = 0; intFCount < mening_immuns.Length; intFCount++)
                                {
                                    DateTime ImmunDate = Convert.ToDateTime(mening_immuns[intFCount]["ImmunDate"]);

                                    // Example: doses at ages 11 and 15.8 give gate1 = 1 and gate2
                                    // = 1, so the status clears.
                                    if (DateTime.Compare(DOBif10Y, ImmunDate) <= 0 && (DateTime.Compare(DOBif15Y6MMinus4D, ImmunDate) > 0))
                                    {
                                        meningo_gate1++;
                                    }

                                    if (DateTime.Compare(DOBif15Y6MMinus4D, ImmunDate) <= 0)
                                    {
                                        meningo_gate2++;
                                    }

                                    // Any dose on or after the 16th birthday clears the status on
                                    // its own.
                                    if (DateTime.Compare(DOBif16Y, ImmunDate) <= 0)
                                    {
                                        meningo_bad_age_exit = true;
                                    }

                                    // The loop stops at the first dose that clears the status, so
                                    // later doses are not examined.
                                    if (meningo_bad_age_exit)
                                    {
                                        stu["MeningStatus"] = " ";
                                        break;
                                    }

                                    // Both windows need at least one dose; a single dose at age 12
                                    // leaves N.
                                    if (meningo_gate1 > 0 && meningo_gate2 > 0)
                                    {
                                        stu["MeningStatus"] = " ";
                                        break;
                                    }
                                }
                            }
                        }
                        else if (compliance_level == "G7")
                        {
                            //only check for Grade 7 requirements if this is required for this grade level and year
                            if (IsRequiredForGradeLevelAndYear_Meningococcal_MN(grade_level))
                            {
                                // For G7 one dose on or after the 10th birthday is enough, and the
                                // loop stops at the first one.
                                int meningo_counter = 0;

                                //by default, assume non-compliance
                                stu["MeningStatus"] = "N";
                                for (intFCount = 0; intFCount < mening_immuns.Length; intFCount++)
                                {
                                    DateTime ImmunDate = Convert.ToDateTime(mening_immuns[intFCount]["ImmunDate"]);

                                    //a dose on or after the 10th birthday is enough
                                    if (DateTime.Compare(DOBif10Y, ImmunDate) <= 0 )
                                    {
                                        // The break stops the loop after the first qualifying
                                        // dose.
                                        meningo_counter++;
                                        //active, so there is no N and compliant
                                        stu["MeningStatus"] = " ";
                                        break;
                                    }

                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(stu["MeningTally"]) < minMCV4)
                            {
                                stu["MeningStatus"] = "N";
                            }
                        }
                    }

                    // Pneumo Status
                    stu["PneumoStatus"] = " ";
                    filter = "GroupCode=10 AND sturefnum = '" + sturefnum + "'";
                    // tally is reused, now holding the pneumococcal count for the level tests
                    // below.
                    tally = Convert.ToInt16(stu["PneumoTally"]);
                    DataRow[] pneumo_exemptions = dt_immuns_list_exemptions.Select(filter);
                    if (pneumo_exemptions.Length != 0)
                    {
                        for (intFCount = 0; intFCount < pneumo_exemptions.Length; intFCount++)
                        {
                            if (stu["PneumoStatus"].ToString() == " ")
                            {
                                stu["PneumoStatus"] = pneumo_exemptions[intFCount]["abbreviation"];
                            }
                            else if (stu["PneumoStatus"].ToString() != pneumo_exemptions[intFCount]["abbreviation"].ToString())
                            {
                                stu["PneumoStatus"] = "M";
                            }
                        }
                    }
                    else
                    {
                        // Only PK splits on age; the other levels compare with minPCV13, which is
                        // 0 for every Minnesota level, so they never flag.
                        if (compliance_level == "PK")
                        {
                            // DOBif2Y later than today means the child is not yet two; this
                            // compares with DateTime.Now taken when the search started, including
                            // the time of day.
                            if (DOBif2Y > today)
                            {
                                if (tally < minPneumoPPD)
                                {
                                    stu["PneumoStatus"] = "N";
                                }
                            }
                            else
                            {
                                // A preschooler aged two or more is held to minPCV13, which is 0,
                                // so this never gives N.
                                if (tally < minPCV13)
                                {
                                    stu["PneumoStatus"] = "N";
                                }
                            }
                        }
                        else
                        {
                            if (tally < minPCV13)
                            {
                                stu["PneumoStatus"] = "N";
                            }
                        }
                    }
                }

            } //if birth date
            else
            {
                // Without a birth date no date rule can run, so every status is set to B; the
                // tallies computed above still show.
                stu["TdStatus"] = "B";
                stu["DtpStatus"] = "B";
                stu["PolioStatus"] = "B";
                stu["MmrStatus"] = "B";
                stu["HepAStatus"] = "B";
                stu["HepBStatus"] = "B";
                stu["HibStatus"] = "B";
                stu["VarStatus"] = "B";
                stu["PneumoStatus"] = "B";
                stu["MeningStatus"] = "B";
            }

        } // End - giant student loop 

        //END LOOP


        //Report Messaging
        fullsubhead = "Report of students that are not compliant with immunization requirements";
        // The grade description goes into the subheading for Minnesota and Iowa.
        string grade_description = "";
        if (ddl_grade.SelectedValue == "0")
        {
            // The group dropdown's value field is the group description, so this is the group's
            // text, not the index used in the SQL filter.
            grade_description = ddl_grade_zero_groups.SelectedValue; //kindergarten group name instead of 0
        }
        else
        {
            grade_description = "grade " + ddl_grade.SelectedValue;
        }

        // Minnesota and Iowa get level-specific subheadings; Wisconsin keeps the general sentence
        // set above.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            if (compliance_level == "G12")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Grade 12 immunization requirements";
            }
            else if (compliance_level == "G7")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Grade 7 immunization requirements";
            }
            else if (compliance_level == "KG")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Kindergarten immunization requirements";
            }
            else if (compliance_level == "PK")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Preschool immunization requirements";
            }

        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // Iowa offers no G12 or G1, so only these three levels can match.
            if (compliance_level == "G7")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Grade 7 immunization requirements";
            }
            else if (compliance_level == "KG")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Kindergarten immunization requirements";
            }
            else if (compliance_level == "PK")
            {
                fullsubhead = "Report of " + grade_description + " students that are not compliant with Preschool immunization requirements";
            }
        }

        // Every selected student is bound, compliant or not; the status columns carry the results
        // into the repeater.
        rpt_general_students.DataSource = dt_all_students;
        rpt_general_students.DataBind();

        // print button
        if (dt_all_students.Rows.Count > 0)
        {
            // Printing is enabled only when at least one student row came back.
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // This label follows the active_filter logic: a checked box means the IsMember condition
        // was not added.
        string inactive_message = "";

        //active or all
        if (chk_active.Checked)
        {
            // A checked box left active_filter empty, so inactive students are in the results.
            inactive_message = "Inactive Students Included";
        }
        else //not
        {
            inactive_message = "Inactive Students Not Included";
        }
        lbl_subheader.Text = fullsubhead;
        lbl_subheader_inactives.Text = inactive_message;
        // The labels use the visible item text (for example "Grades 7 - 11"), while the
        // calculations use the code value.
        lbl_compliance_label.Text = "Compliance Level:" + ddl_compliance_level.SelectedItem.Text;

        if (ddl_grade.SelectedValue == "0")
        {
            // For grade 0 the label shows the selected group's text rather than the grade.
            lbl_grade_level_label.Text = "Grade Zero Group:" + ddl_grade_zero_groups.SelectedItem.Text;
        }
        else
        {
            lbl_grade_level_label.Text = "Grade Level:" + ddl_grade.SelectedItem.Text;
        }

        ph_report_header.Visible = true;

        // These flags make at most one details panel visible, and only when chk_details is checked
        // and the state and level both match it.
        ph_compliance_details_mn_grade12.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" && chk_details.Checked && compliance_level == "G12";
        ph_compliance_details_mn_grade7.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" && chk_details.Checked && compliance_level == "G7";
        ph_compliance_details_mn_grade1.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" && chk_details.Checked && compliance_level == "G1";
        ph_compliance_details_mn_kindergarten.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" && chk_details.Checked && compliance_level == "KG";
        ph_compliance_details_mn_preschool.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" && chk_details.Checked && compliance_level == "PK";

        // Wisconsin has no G12 or G1 panel because its compliance list offers neither.
        ph_compliance_details_wi_grade7.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "WI" && chk_details.Checked && compliance_level == "G7";
        ph_compliance_details_wi_kindergarten.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "WI" && chk_details.Checked && compliance_level == "KG";
        ph_compliance_details_wi_preschool.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "WI" && chk_details.Checked && compliance_level == "PK";

        ph_compliance_details_ia_grade7.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" && chk_details.Checked && compliance_level == "G7";
        ph_compliance_details_ia_kindergarten.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" && chk_details.Checked && compliance_level == "KG";
        ph_compliance_details_ia_preschool.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "IA" && chk_details.Checked && compliance_level == "PK";

        // Both update panels are refreshed so the results and the search controls change together
        // in the same partial postback.
        update_panel_data.Update();
        update_panel_search.Update();

    }

    /// <summary>
    /// When the footer binds, Items holds all data rows already bound; zero rows means an empty
    /// result, so the footer's message label is shown.
    /// </summary>
    protected void rpt_general_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // show an on-page warning label - IF: 1) there are NO activities AND 2) this item is the footer

        if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_a.Visible = true;
        }
    }

    /// <summary>
    /// Same empty-result rule for rpt_specific_students, using the footer label of that repeater.
    /// </summary>
    protected void rpt_specific_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // show an on-page warning label - IF: 1) there are NO activities AND 2) this item is the footer

        if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_a.Visible = true;
        }
    }

    /// <summary>
    /// Fills ddl_grade with the grades that belong to a compliance level in a state, preselects a
    /// grade, reloads the kindergarten groups and sets the group selector's visibility. Called from
    /// LoadComplianceLevels and from the compliance-level change handler.
    /// </summary>
    protected void LoadGrades(string selected_compliance_level, string state)
    {
        // Using the Grade column as both text and value makes the selected value the grade number
        // as text, which btn_search_Click parses with int.Parse.
        string field_name = "Grade";
        ddl_grade.DataTextField = field_name;
        ddl_grade.DataValueField = field_name;
        DataTable dt_grades;
        // A district login lists grades across the district; a building login lists only the
        // current building's grades.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Student.LoadGradesDistrict();
        }
        else
        {
            dt_grades = Student.LoadGradesBuilding();
        }

        //now, remove those unwanted grades
        string grades_to_keep = "";
        // A level or state not matched here leaves grades_to_keep empty, so
        // RemoveUnwantedGradeLevels deletes every row whose Grade text is not empty.
        switch (selected_compliance_level)
        {
            //gven the state, which grades are wanted? remove them
            case "G12":
                // G12 keeps only grade 12 whatever the state; only Minnesota offers this level.
                grades_to_keep = "12";
                break;
            case "G7":
                // G7 covers different grade ranges per state: Wisconsin 6 to 12, Minnesota 7 to 11
                // and Iowa 7 to 12. Another state keeps nothing.
                if (state == "WI")
                {
                    grades_to_keep = "6,7,8,9,10,11,12";
                }
                else if (state == "MN")
                {
                    grades_to_keep = "7,8,9,10,11";
                }
                else if (state == "IA")
                {
                    grades_to_keep = "7,8,9,10,11,12";
                }
                break;
            case "G1":
                // G1 (offered only in Minnesota) keeps grades 1 to 6.
                grades_to_keep = "1,2,3,4,5,6";
                break;
            case "KG":
                // KG keeps 0 to 5 in Wisconsin and 0 to 6 in Iowa; any other state, in practice
                // Minnesota, keeps only grade 0.
                if (state == "WI")
                {
                    grades_to_keep = "0,1,2,3,4,5";
                }
                else if (state == "IA")
                {
                    grades_to_keep = "0,1,2,3,4,5,6";
                }
                else
                {
                    // PK uses the same single grade 0 as Minnesota KG; the two levels differ only
                    // in their minimums.
                    grades_to_keep = "0";
                }
                break;
            case "PK":
                grades_to_keep = "0";
                break;
        }

        // The table is filtered in place, so the binding below sees only the kept grades.
        RemoveUnwantedGradeLevels(dt_grades, grades_to_keep);

        ddl_grade.DataSource = dt_grades;
        ddl_grade.DataBind();
        //grade_level_selector

        bool grades_were_found = true;
        // With no grades left, a "-" placeholder is shown and searching is disabled, since "-"
        // could not be parsed as a grade.
        if (ddl_grade.Items.Count == 0)
        {
            ddl_grade.Items.Add("-");
            btn_search.Enabled = false;
            grades_were_found = false;
        }
        else
        {
            // The expression is "Grade = 7", evaluated by DataTable.Select on the filtered rows.
            string findexpression = field_name + " = " + "7" + "";
            DataRow[] my_rows = dt_grades.Select(findexpression);
            if (my_rows.Length != 0)
            {
                // Preference order is grade 7, then grade 0, then the first remaining row.
                ddl_grade.SelectedValue = "7";
            }
            else
            {
                findexpression = field_name + " = " + "0" + "";
                my_rows = dt_grades.Select(findexpression);
                if (my_rows.Length != 0)
                {
                    ddl_grade.SelectedValue = "0";
                }
                else
                {
                    // Example: Minnesota G1 keeps grades 1 to 6, so neither 7 nor 0 is present and
                    // the first remaining row is selected.
                    ddl_grade.SelectedValue = dt_grades.Rows[0][field_name].ToString();  //  something better than a bljank value
                }
            }

            btn_search.Enabled = true;
        }

        // The kindergarten groups are loaded only when at least one grade was found; otherwise the
        // group list is reset to "-".
        LoadGradeZeroGroups(grades_were_found);

        // Same visibility rule as the grade change handler, applied to the grade just preselected.
        if( ddl_grade.SelectedValue == "0" )
        {
            lbl_grade_zero_groups.Visible = true;
            ddl_grade_zero_groups.Visible = true;
        }
        else
        {
            lbl_grade_zero_groups.Visible = false;
            ddl_grade_zero_groups.Visible = false;
        }
    }

    /// <summary>
    /// Deletes every row whose Grade text matches none of the comma-separated values; despite its
    /// name, unwanted_grades holds the grades to keep. Example: keeping "7,8,9,10,11" from grades 6
    /// to 12 removes 6 and 12.
    /// </summary>
    protected void RemoveUnwantedGradeLevels(DataTable dt_grades, string grades_to_keep)
    {
        // The count is taken once before the loop; Delete only marks rows that are in the
        // Unchanged state, so index i keeps pointing at the same row until AcceptChanges.
        int row_count = dt_grades.Rows.Count;        
        // The split yields exact strings, so a Grade stored as "07" would not match "7".
        string[] unwanted_grades = grades_to_keep.Split(new char[] { ',' });

        for (int i = 0; i < row_count; i++)
        {
            // Grade is compared as text, after ToString on the column value.
            string grade = dt_grades.Rows[i]["Grade"].ToString();
            bool found = false;
            foreach (string unwanted_grade in unwanted_grades)
            {
                if (grade == unwanted_grade)
                {
                    found = true;
                }
            }
            if (!found)
            {
                // The row is marked here and removed from the table by AcceptChanges after the
                // loop.
                dt_grades.Rows[i].Delete();
            }

        }
        // Commits the deletions so the later DataBind and Select calls see only the kept grades.
        dt_grades.AcceptChanges();
    }

    /// <summary>
    /// Builds the compliance-level list in code for the building's state, binds it, and then loads
    /// the grades for whichever level ends up selected.
    /// </summary>
    protected void LoadComplianceLevels()
    {
        ddl_compliance_level.DataTextField = "Name";
        ddl_compliance_level.DataValueField = "Code";
        // The table has two string columns: Code, used as the value that the search logic compares
        // (G12, G7, G1, KG, PK), and Name, shown to the user.
        DataTable dt = new DataTable();
        DataColumn column_code = new DataColumn();
        column_code.DataType = System.Type.GetType("System.String");
        column_code.ColumnName = "Code";
        dt.Columns.Add(column_code);
        DataColumn column_name = new DataColumn();
        column_name.DataType = System.Type.GetType("System.String");
        column_name.ColumnName = "Name";
        dt.Columns.Add(column_name);

        // The state is read once here and passed to LoadGrades so both lists use the same value.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // Row order matters: the first row becomes the selected value that is passed to LoadGrades
        // below.
        if(state == "WI")
        {
            dt.Rows.Add(new object[] { "G7", "Grades 6 - 12" });
            dt.Rows.Add(new object[] { "KG", "Grades K - 5" });
            dt.Rows.Add(new object[] { "PK", "Preschool" });
        }
        else if (state == "MN")
        {
            dt.Rows.Add(new object[] { "G12", "Grade 12" });
            dt.Rows.Add(new object[] { "G7", "Grades 7 - 11" });
            dt.Rows.Add(new object[] { "G1", "Grades 1 - 6" });
            dt.Rows.Add(new object[] { "KG", "Kindergarten" });
            dt.Rows.Add(new object[] { "PK", "Preschool" });
        }
        else if (state == "IA")
        {
            dt.Rows.Add(new object[] { "G7", "Grade 7" });
            dt.Rows.Add(new object[] { "KG", "Kindergarten" });
            dt.Rows.Add(new object[] { "PK", "Preschool" });
        }

        // A state other than the three listed gets an empty list, and LoadGrades then receives an
        // empty level.
        ddl_compliance_level.DataSource = dt;
        ddl_compliance_level.DataBind();

        // Chains into LoadGrades with the default level, which then fills the grade and group
        // lists.
        LoadGrades(ddl_compliance_level.SelectedValue, state);

    }

    /// <summary>
    /// Fills the kindergarten group list from static_kindergartengroups when grades exist, or
    /// resets it to a single "-" item when they do not.
    /// </summary>
    protected void LoadGradeZeroGroups(Boolean is_fill_grade_zero_ddl)
    {
        if (is_fill_grade_zero_ddl)
        {
            //VARIABLES
            string groups_table = "static_kindergartengroups";

            // GRADE ZERO GROUPS
            DataTable dt_zero_groups = DataAccess.RunSqlQuerywithDataTable(
                "Select * " +
                "FROM " + groups_table + " kg;"
                );

            // Text and value are both the group description; btn_search_Click uses the item's
            // position for the SQL filter and this value for the subheading.
            ddl_grade_zero_groups.DataTextField = "KindergartenGroupTypeDescription";
            ddl_grade_zero_groups.DataValueField = "KindergartenGroupTypeDescription";
            ddl_grade_zero_groups.DataSource = dt_zero_groups;
            ddl_grade_zero_groups.DataBind();
            // The first group is selected by default, which btn_search_Click turns into
            // KindergartenGroup = 0.
            ddl_grade_zero_groups.SelectedIndex = 0;
        }
        else
        {
            // The list is cleared before the placeholder is added, so "-" is the only item.
            ddl_grade_zero_groups.Items.Clear();
            ddl_grade_zero_groups.Items.Add("-");
        }
    }

    /// <summary>
    /// Decides from the schoolSpecsYear session text and the student's grade whether the Minnesota
    /// meningococcal rules apply. Through the listed years the required grades grow by one each
    /// year from grade 7; the default covers grades 7 to 12.
    /// </summary>
    protected bool IsRequiredForGradeLevelAndYear_Meningococcal_MN(string stu_grade_level)
    {
        bool is_meningoccal_required = false;

        //based on the year, give different response
        string app_year = HttpContext.Current.Session["schoolSpecsYear"].ToString();

        // The session value is matched as text, so it must be the exact four-digit string for a
        // listed case to apply.
        switch (app_year)
        {
            case "2014":
                if (stu_grade_level == "7")
                {
                    is_meningoccal_required = true;
                }
                break;
            case "2015":
                if (stu_grade_level == "7" || stu_grade_level == "8")
                {
                    is_meningoccal_required = true;
                }
                break;
            case "2016":
                if (stu_grade_level == "7" || stu_grade_level == "8" || stu_grade_level == "9")
                {
                    is_meningoccal_required = true;
                }
                break;
            case "2017":
                if (stu_grade_level == "7" || stu_grade_level == "8" || stu_grade_level == "9" || stu_grade_level == "10")
                {
                    is_meningoccal_required = true;
                }
                break;
            case "2018":
                if (stu_grade_level == "7" || stu_grade_level == "8" || stu_grade_level == "9" || stu_grade_level == "10" || stu_grade_level == "11")
                {
                    is_meningoccal_required = true;
                }
                break;
            // These earlier years never require the vaccine, so any grade returns false.
            case "2009":
            case "2010":
            case "2011":
            case "2012":
            case "2013":
                //not required in these years
                break;
            // Any value not listed, including an unexpected string, falls here and requires grades
            // 7 through 12.
            default:
                //2019 and later
                if (stu_grade_level == "7" || stu_grade_level == "8" || stu_grade_level == "9" || stu_grade_level == "10" || stu_grade_level == "11" || stu_grade_level == "12")
                {
                    is_meningoccal_required = true;
                }
                break;
        }

        // A false result leaves the Minnesota meningococcal status blank for that student.
        return is_meningoccal_required;

    }

    /// <summary>
    /// Iowa counterpart: the listed early years require nothing, and any other schoolSpecsYear
    /// value requires grades 7 to 12; the Iowa block checks grade 12 and the other grades
    /// separately with this same answer.
    /// </summary>
    protected bool IsRequiredForGradeLevelAndYear_Meningococcal_IA(string stu_grade_level)
    {
        bool is_meningoccal_required = false;

        //based on the year, give different response
        string app_year = HttpContext.Current.Session["schoolSpecsYear"].ToString();

        // Matched as text against the session value, as in the Minnesota method.
        switch (app_year)
        {
            case "2009":
            case "2010":
            case "2011":
            case "2012":
            case "2013":
            case "2014":
            case "2015":
            case "2016":
                //not required in these years
                break;
            // Any year string not listed above, including later years, falls here.
            default:
                //meningo needed for iowa from 2017 on, starting with grade 7
                if (stu_grade_level == "7" || stu_grade_level == "8" || stu_grade_level == "9" || stu_grade_level == "10" || stu_grade_level == "11" || stu_grade_level == "12")
                {
                    is_meningoccal_required = true;
                }
                break;
        }

        return is_meningoccal_required;
    }
}
