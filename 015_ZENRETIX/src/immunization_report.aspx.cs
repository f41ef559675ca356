/*
 * Builds an immunization report that lists students chosen by age or grade, with the dates of one
 * selected immunization or compliance group. On the first request, Page_Load fills the dropdowns
 * and shows or hides the filter panels, and the radio-list handlers redo this whenever the user
 * changes a choice. btn_search_Click reads the filters and writes them into the summary labels. It
 * then loads the matching students and the immunization rows, and merges the dates into each
 * student's row keyed on StuRefNum. A second pass drops students whose count of valid dates fails
 * the count rule, and the remaining rows are bound to the repeater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

// Custom namespaces
using System.Text.RegularExpressions;
using System.Web.UI.WebControls.Expressions;
using System.Data.OleDb;
using RalvoBex.MN.Sdk;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using BririVio;
using System.Web.Http;
using RestSharp;
using Newtonsoft.Json;

public partial class immunization_report : System.Web.UI.Page
{

    /// <summary>
    /// For example, immunization code 3 is listed as 10003, and the search subtracts 10000 again.
    /// Any selected value below 10000 is treated as a group code. Because listed codes are kept
    /// between 1 and 255, their values span 10001 to 10255, which still fits the Int16 conversion
    /// in the search.
    /// </summary>
    private int imm_group_offset = 10000;   // Used to offset Immunization Groups defined in the static_ImmunizationCompilanceGroups table vs individual immunization codes in the static_Immunizations table - to ensure we don't confuse these in dropdown lsts
       

    /// <summary>
    /// Setup runs only on the first request, so later postbacks do not reset the user's filter
    /// choices to their defaults.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Privilege currPriv = CurrentUserSettings.GetCurrentUserPriv(5);     // Check if they have any access to reports

            LoadSelect();
            LoadSelectImmuneDates();
            LoadImmunizations();
            // The header stays hidden until a search has filled the query summary labels.
            ph_header.Visible = false;
            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Fills both grade dropdowns from one table, using GradeNumber as the value that the grade
    /// filter in btn_search_Click parses.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = new DataTable();
        // A district login lists the grades of every building, while a building login lists only
        // that building's grades.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = NorleTro.Student.LoadGradesAllDistrict(false);
        }
        else
        {
            dt_grades = NorleTro.Student.LoadGradesAllBuilding(false);
        }

        // Configure the "From" selection
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        // From starts at the first grade and To at the last, so the initial range covers every
        // listed grade.
        ddl_grade_from.SelectedIndex = 0;

        // Configure the "To" selection
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }   // PROC END | LoadGrades()


    /// <summary>
    /// Fills the immunization type dropdown with individual immunizations, their codes shifted by
    /// imm_group_offset, and with compliance groups under their own group codes.
    /// </summary>
    protected void LoadImmunizations()
    {

        // Get the Type Name from tblImmunizations and ImmunizationCompilanceGroups based on the Type code and populate the list box
        String StaticImmunizationTable = ("static_immunizations");
        
        // The UNION is ordered by CodeID, so any group code below 10001 is listed ahead of the
        // shifted individual codes 10001 to 10255.
        DataTable dt_immunizations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(Description, '-', Abbreviation) AS Description, " + 
            "ImmunizationCode + " + imm_group_offset.ToString() + " as CodeID " + 
            "FROM " + StaticImmunizationTable + " " + 
            "WHERE ImmunizationCode > 0 AND ImmunizationCode < 256 " + 
            "UNION " +
            "SELECT CONCAT(Description, " + "' Compliance Group'" + ") As Description, GroupCode as CodeID FROM static_immunizationcompliancegroups " +
            "WHERE GroupCode > 0 ORDER BY CodeID");
        
        ddl_immunization_types.DataTextField = "Description";
        ddl_immunization_types.DataValueField = "CodeID";
        ddl_immunization_types.DataSource = dt_immunizations;
        ddl_immunization_types.DataBind();

    }   // PROC END | LoadIMmunizations()


    /// <summary>
    /// Reruns the same UNION query as LoadImmunizations and looks up the description whose CodeID
    /// equals the dropdown value, so the report title matches the dropdown text.
    /// </summary>
    protected String GetImmunizationLabel(string selected_value)
    {
        // Called when rendering the report to get the label based on the code retrieved from the ddl

        String StaticImmunizationTable = ("static_immunizations");
        string str_immunization_label = "";

        DataTable dt_immunizations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(Description, '-', Abbreviation) AS Description, " +
            "ImmunizationCode + " + imm_group_offset.ToString() + " as CodeID " +
            "FROM " + StaticImmunizationTable + " " +
            "WHERE ImmunizationCode > 0 AND ImmunizationCode < 256 " +
            "UNION " +
            "SELECT CONCAT(Description, " + "' Compliance Group'" + ") As Description, GroupCode as CodeID FROM static_immunizationcompliancegroups " +
            "WHERE GroupCode > 0 ORDER BY CodeID");

        // For a value of "10003" the filter expression becomes CodeID=10003, which matches the
        // individual immunization with code 3.
        string StrQuery = "CodeID=" + selected_value;
        DataRow[] foundRows = dt_immunizations.Select(StrQuery);
        // If there is no match, or more than one, the label is returned as an empty string.
        if (1 == foundRows.Length)
        {
            str_immunization_label = foundRows[0]["Description"].ToString();
        }

        return str_immunization_label;

    }   // PROC END | GetImmunizationLabel()



    /*
     *  Event Handlers
     */

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Reapplies panel visibility and default values for the newly chosen student selection
        // mode, then refreshes the data panel.
        LoadSelect();
        update_panel_data.Update();
    }


    protected void rbl_immune_dates_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Reapplies visibility and defaults for the chosen date-inclusion mode, then refreshes the
        // data panel.
        LoadSelectImmuneDates();
        update_panel_data.Update();
    }   // EVENT END | rbl_immune_dates_OnSelectedIndexChanged()




    /// <summary>
    /// Value "0" selects students by age and "1" by grade. Any other value leaves the panels as
    /// they are.
    /// </summary>
    protected void LoadSelect()
    {

        string select = rbl_select.SelectedValue;
        switch (select)
        {
            case "0":
                ph_age.Visible = true;
                ph_grade.Visible = false;
                // Resets the age range to the full 0 to 21 span each time age mode is chosen.
                ddl_age_from.SelectedValue = "0";
                ddl_age_to.SelectedValue = "21";
                break;
            case "1":
                ph_age.Visible = false;
                ph_grade.Visible = true;
                // Reloading the grades also resets From to the first grade and To to the last.
                LoadGrades();
                break;
        }

    }   // PROC END | LoadSelect()



    /// <summary>
    /// Value "0" includes all dates and shows neither sub-filter. "1" shows the date-range boxes,
    /// and "2" shows the age-at-administration range.
    /// </summary>
    protected void LoadSelectImmuneDates()
    {

        string immune_dates = rbl_immune_dates.SelectedValue;
        switch (immune_dates)
        {
            case "0":
                ph_administered_age.Visible = false;
                ph_administered_between.Visible = false;
                break;
            case "1":
                ph_administered_age.Visible = false;
                ph_administered_between.Visible = true;
                // The date boxes are cleared, so the user must enter both dates before searching
                // in this mode.
                txt_immdates_from.Text = "";
                txt_immdates_to.Text = "";
                break;
            case "2":
                ph_administered_age.Visible = true;
                ph_administered_between.Visible = false;
                ddl_immune_age_from.SelectedValue = "0";
                ddl_immune_age_to.SelectedValue = "21";
                break;
        }

    }   // PROC END | LoadSelectImmuneDates()



    /// <summary>
    /// Works in three stages. It writes the filter summary labels, builds and runs the student
    /// query, then merges the immunization rows into the student rows and filters them on the count
    /// of valid dates.
    /// </summary>
    protected void btn_search_Click(Object Sender, EventArgs e)
    {

        // Setup the queries...
        // Get the A-Year
        string StudentTable = SqlTableDefinitions.GetAYearTablename("Students");


        string KgTableName = "static_kindergartengroups";
        string ExTableName = "static_immunizationexemptioncodes";


        // Get student selection type
        string select = rbl_select.SelectedValue;
        string StrRptFilters = "";


        // Grade mode shows the dropdown text rather than the GradeNumber value, so the label reads
        // as the user saw it.
        if (rbl_select.SelectedValue == "0")   // Age
        {
            StrRptFilters = "Age from " + ddl_age_from.SelectedValue + " to " + ddl_age_to.SelectedValue;
        }
        else // Grade
        {
            StrRptFilters = "Grade from " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        }

        // Update the query info label
        lbl_query_info_1.Text = StrRptFilters;



        // Immunization Counts
        string immune_count = rbl_number_days.SelectedValue;
        // N is the count used by the second pass. A blank or non-numeric entry makes
        // Convert.ToInt16 throw before any query runs.
        int immune_dates = Convert.ToInt16(txt_date_count.Text);
        string immune_count_text = "";

        if (rbl_number_days.SelectedValue == "0")   // Fewer than X dates
        {
            immune_count_text = "Fewer than " + immune_dates.ToString() + " dates ";
        }
        else if (rbl_number_days.SelectedValue == "1") // More than X dates
        {
            immune_count_text = "More than " + immune_dates.ToString() + " dates ";
        }
        else   // Only X dates
        {
            immune_count_text = "Only " + immune_dates.ToString() + " dates ";
        }

        // Update the query info label
        lbl_query_info_2.Text = immune_count_text;


        // Immunization Administered
        string immune = rbl_immune_dates.SelectedValue;
        string immdates_from = txt_immdates_from.Text;
        string immdates_to = txt_immdates_to.Text;
        string immune_age_from = ddl_immune_age_from.SelectedValue;
        string immune_age_to = ddl_immune_age_to.SelectedValue;
        string immune_text = "";


        // The summary echoes the raw text and dropdown values; the dates are only parsed later for
        // mode "1".
        if (rbl_immune_dates.SelectedValue == "0")  // Include all
        {
            immune_text = "Include Immunization Dates: All ";

        }
        else if (rbl_immune_dates.SelectedValue == "1")  // Inlude Administered between
        {
            immune_text = "Include Immunization Dates: Administered Between " + immdates_from + " and " + immdates_to;
        }
        else  // Include All Administered age span
        {
            immune_text = "Include Immunization Dates: Administered Age Span " + immune_age_from + " and " + immune_age_to;
        }

        // Update the query info label
        lbl_query_info_3.Text = immune_text;


        // Immunization Type
        int immune_type = Convert.ToInt16(ddl_immunization_types.SelectedValue);


        // The title comes from a fresh lookup of the selected CodeID, not from the dropdown's
        // text.
        lbl_query_info_0.Text = GetImmunizationLabel(ddl_immunization_types.SelectedValue);     // Render the table with the title of the report selected
        ph_header.Visible = true;


        //
        // -- RUN QUERIES AND DO THE WORK --
        //



        // 
        // PART  1
        // Retrieve the basic list of students based on the criteria selected

        
        // Build the query for all students who meet criteria
        String StrSql = "";
        String StrStudentQry = "";
        String StrOrderBy = "";

        // The column order matters. The merge loop writes dates by position, with immDate1 at
        // index 7, so inserting or removing a column before it shifts which cells receive dates.
        StrSql = "SELECT ";
        StrSql += "CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName, ";      // 0
        StrSql += "s.StuRefNum, ";                                                          // 1 
        StrSql += "s.StudentID, ";                                                          // 2
        StrSql += "s.DateOfBirth, ";                                                        // 3
        StrSql += "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate, ";                  // 4
        // Kindergarten students (Grade 0) show their group description from the left join, and all
        // other students show the grade number as text.
        StrSql += "CAST(IF (s.Grade=0, s_kg.KindergartenGroupTypeDescription, s.Grade) AS CHAR) AS Grade, "; // 5
        // The age is in whole years. For example, 3652 days / 365.25 = 9.998, which truncates to
        // 9.
        StrSql += "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, ";      // 6
        // These blank 12-character columns give the result empty string slots that the merge loop
        // fills with formatted dates.
        StrSql += "SPACE(12) AS immDate1, ";                                //  7
        StrSql += "SPACE(12) AS immDate2, ";                                //  8
        StrSql += "SPACE(12) AS immDate3, ";                                //  9  
        StrSql += "SPACE(12) AS immDate4, ";                                //  10
        StrSql += "SPACE(12) AS immDate5, ";                                //  11
        StrSql += "SPACE(12) AS immDate6, ";                                //  12
        StrSql += "SPACE(12) AS immDate7, ";                                //  13

        // These columns give each row an exemption ID starting at 0 and a text slot, which the
        // merge loop uses to detect a second exemption.
        StrSql += "0 AS ExemptionID, ";
        StrSql += "SPACE(20) AS Exemption ";


        // Add the date limits for the administered age span
        if (immune.Equals("2"))     // Age range between
        {
            // Builds each student's administration window from their birth date. For DOB
            // 01/15/2010 and a range of 0 to 4, it gives 01/15/2010 to 01/15/2015, because the
            // upper age is incremented by one year.
            StrSql += ", DATE_FORMAT(DATE_ADD(DateOfBirth, INTERVAL " + Convert.ToInt16(immune_age_from) + 
                " YEAR), '%m/%d/%Y') AS LowImmDate, " +
                "DATE_FORMAT(DATE_ADD(DateOfBirth, INTERVAL " + (Convert.ToInt16(immune_age_to) + 1) + 
                " YEAR), '%m/%d/%Y') AS HighImmDate ";
        }

        // The integer counters start at zero in every row, so the merge loop can read and
        // increment them.
        StrSql += ", 0 AS MasterCount, 0 AS ValidCount ";


        // Build the full query
        StrSql += "FROM " + StudentTable + " s ";


        //Add the KG tpye text field
        StrSql += "LEFT JOIN " + KgTableName + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup ";


        switch (select)
        {
            case "0":
                // For ages 5 to 10, this keeps students born more than 5 years ago and less than
                // 11 years ago, that is, ages 5 through 10.
                StrStudentQry = "WHERE s.DateOfBirth < DATE_SUB(CURDATE(), INTERVAL " + (Convert.ToInt16(ddl_age_from.SelectedValue)) + " YEAR) " +
                    "AND s.DateOfBirth > DATE_SUB(CURDATE(), INTERVAL " + (Convert.ToInt16(ddl_age_to.SelectedValue) + 1) + " YEAR) ";
                
                StrOrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "1":
                string KgGrLowestLim = "";
                string KgGrUpperLim = "";
                string t = ddl_grade_from.SelectedValue;
                string tt = ddl_grade_to.SelectedValue;

                // Kindergarten grade values start with "K" followed by a single digit, read as the
                // group number. Group 0 stands for kindergarten with no group, as the next comment
                // describes.
                if (t.Contains("K") && tt.Contains("K"))
                {
                    KgGrLowestLim = t.Substring(1, 1);    // Lowest kg number in range
                    KgGrUpperLim = tt.Substring(1, 1);

                    // Added to account for KG with no division and upper range limit of K up to 6
                    if ((KgGrLowestLim != "0") && (KgGrUpperLim == "0"))
                    {
                        // For example, K2 to K0 selects grade-0 students in group 0 or in groups 2
                        // through 6.
                        StrStudentQry = "WHERE (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + KgGrLowestLim + " AND 6) ";
                        StrStudentQry += "AND s.Grade = 0 ";

                    }
                    else
                    {
                        // For example, K1 to K3 gives BETWEEN 1 AND 3. K0 to K0 gives only group
                        // 0.
                        StrStudentQry = "WHERE s.KindergartenGroup BETWEEN " + KgGrLowestLim + " AND " + KgGrUpperLim + " AND s.Grade = 0 ";

                    }

                }
                else if (t.Contains("K") && !tt.Contains("K"))
                {
                    // For a kindergarten start and a numeric end, the end grade is normalized
                    // through Int16, so "03" becomes "3".
                    KgGrLowestLim = t.Substring(1, 1);   // get lowest KG number in input range
                    string GrUpperLim = Convert.ToInt16(tt).ToString();

                    if (KgGrLowestLim != "0")
                    {
                        // For example, K2 to 3 selects kindergarten groups 2 through 6, ungrouped
                        // kindergarten, and grades 1 to 3.
                        StrStudentQry = "WHERE (((s.KindergartenGroup BETWEEN " + KgGrLowestLim + " AND 6 AND s.Grade = 0) " +
                            "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                            "OR (s.Grade BETWEEN 1 AND " + GrUpperLim + ")) ";
                    }
                    else
                    {
                        // With a start of K0, only ungrouped kindergarten is added to grades 1
                        // through the upper limit.
                        StrStudentQry = "WHERE ((s.KindergartenGroup = " + KgGrLowestLim + " AND s.Grade = 0) " +
                            "OR (s.Grade BETWEEN 1 AND " + GrUpperLim + ")) ";
                    }

                }
                else
                {
                    // When the start is not a kindergarten value, both values are converted to
                    // integers and used as a plain grade range.
                    StrStudentQry = "WHERE s.Grade BETWEEN " + Convert.ToInt16(ddl_grade_from.SelectedValue) + " AND " + Convert.ToInt16(ddl_grade_to.SelectedValue) + " ";
                }

                StrOrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }


        // Member and building filters
        if (!cb_active.Checked)
        {
            // The IsMember filter is added only when the checkbox is unchecked. Checking it
            // includes non-member rows as well.
            StrStudentQry += "AND s.IsMember <> 0 ";
        }
        // Grade 98 is excluded in both selection modes.
        StrStudentQry += "AND s.Grade <> 98 ";

        // A building login restricts students to the current building's number, while a district
        // login has no building filter.
        Int16 building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            StrStudentQry += "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
        }

        StrSql += StrStudentQry + StrOrderBy;

        // Execute SQL
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(StrSql);


        // Date limits for the administered dates
        DateTime dt_start_date = new DateTime(1900, 1, 1);
        // These wide defaults stand for mode "0". They are replaced by the entered dates for mode
        // "1" and by each student's window for mode "2".
        DateTime dt_end_date = new DateTime(2999, 1, 1);

        switch (immune)
        {
            case "1":      // Administered Between
                // Both dates are parsed from the text boxes, and the comparison later includes the
                // end date itself.
                dt_start_date = Convert.ToDateTime(immdates_from);
                dt_end_date = Convert.ToDateTime(immdates_to);
                break;
        }


        //
        // PART 2
        //
        // Retrieve all immunizations of the selected type
        //


        // Run the query
        string StrImmunSql = "SELECT i.StuRefNum, DATE_FORMAT(i.Date, '%m/%d/%Y') AS Date, i.DateType, i.Exemption, x.Description " +
            " FROM immunizations i " +
            " LEFT JOIN " + ExTableName + " x ON i.Exemption = x.ExemptionID ";


        // This uses the same offset rule as the dropdown: values below 10000 are group codes and
        // others are individual codes.
        if (immune_type < imm_group_offset)     // i.e. it's an immunization group, so join the immunizations that belong to this group
        {
            // The WHERE on s.GroupCode drops the rows the LEFT JOIN leaves unmatched, so only
            // immunizations whose type belongs to the group remain.
            StrImmunSql += "LEFT JOIN static_immunizationgroupmembership s ON i.Type = s.ImmunizationCode " +
                "WHERE s.GroupCode = " + immune_type.ToString() + " " +
                "AND IsValid = 1 " + 
                "ORDER BY i.Date;";
        }
        else  // then subtract the offset to get the immunization type
        {
            StrImmunSql += "WHERE i.Type = " + (immune_type - imm_group_offset).ToString() + " " +
            "AND IsValid = 1 " +
            "ORDER BY i.Date;";
        }

        // The rows are sorted by date, so each student's slots fill in date order.
        DataTable dt_immunizations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(StrImmunSql);

        //
        // Merge immunization dates into the student data table
        //

        DataTable dt_report_data = dt_students;
        // Making StuRefNum the primary key lets Rows.Find locate a student's row directly. Setting
        // the key requires StuRefNum values to be unique in the student result.
        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        PrimaryKeyColumns[0] = dt_report_data.Columns["StuRefNum"];
        dt_report_data.PrimaryKey = PrimaryKeyColumns;

        uint studrefnum = 0;
        string strdate = "";

        //DateType 0 == Day         //shown as MM/dd/yy
        //DateType 1 == Month/Year  //shown as MM/yyyy
        //DateType 2 == Year        //shown as yyyy

        string formatdate = "";
        Int32 exemption_id = 0;
        int exemption_count = 0;
        int imm_counter = 0;
        int imm_valid_counter = 0;
        int DateType = 0;

        // Each immunization row is applied to its student's row, updating that row's date slots,
        // exemption text and two counters.
        foreach (DataRow dr_immunization in dt_immunizations.Rows)
        {
            studrefnum = Convert.ToUInt32(dr_immunization["StuRefNum"]);
            // The date was formatted as mm/dd/yyyy in SQL and is parsed back here, keeping only
            // the date part.
            DateTime dt_check_imm_date = Convert.ToDateTime(Convert.ToString(dr_immunization["Date"]));
            DateTime dt_immunization_date = dt_check_imm_date.Date;         // Convert the date field to a DateTime so we can deal with it properly

            DateType = Convert.ToInt16(dr_immunization["DateType"]);        // 0==day, 1==Month/Year, 2==Year

            // For example, 2015-03-07 is shown as "03/07/15" for type 0, "03/2015" for type 1 and
            // "2015" for type 2.
            switch (DateType)
            {
                case 0:
                    formatdate = dt_immunization_date.ToString("MM/dd/yy");
                    break;
                case 1:
                    formatdate = dt_immunization_date.ToString("MM/yyyy");
                    break;
                case 2:
                    formatdate = dt_immunization_date.ToString("yyyy");
                    break;
            }


            // Is this an exemption???
            exemption_id = Convert.ToInt16(dr_immunization["Exemption"]);
            string exemption_name;
            if (exemption_id > 0)
            {
                exemption_name = Convert.ToString(dr_immunization["Description"]);
            }
            else
            {
                exemption_name = "";
            }

            
            // Get the corresponding report line (accessed quicker via the primary key)
            DataRow dr_report_line = dt_report_data.Rows.Find(studrefnum);

            // Only add data for students that are in the report
            if (dr_report_line != null)
            {

                // Do the accounting on this immunization/row
                imm_counter = Convert.ToInt32(dr_report_line["MasterCount"]);
                imm_valid_counter = Convert.ToInt32(dr_report_line["ValidCount"]);

                // In age-span mode the window differs for each student, so it is rebuilt from that
                // student's LowImmDate and HighImmDate columns.
                if (immune.Equals("2"))   // Age span limits for this student
                {
                    string lowdate = Convert.ToString(dr_report_line["LowImmDate"]);    // formatted as mm/dd/yyyy
                    string highdate = Convert.ToString(dr_report_line["HighImmDate"]);

                    string tempdate = Convert.ToDateTime(lowdate).ToString("yyyy-MM-dd");
                    dt_start_date = DateTime.Parse(tempdate);
                    tempdate = Convert.ToDateTime(highdate).ToString("yyyy-MM-dd");
                    dt_end_date = DateTime.Parse(tempdate);
                }


                // An exemption takes up a date slot and adds to MasterCount but never to
                // ValidCount, so it cannot help a student pass the count filter.
                if (exemption_id > 0)   // is an exemption
                {
                    imm_counter++;
                    // Add an exemption indicator to the immunization date string
                    formatdate = "(" + formatdate + ")";

                    // A second exemption replaces the name with "Multiple" and keeps the latest
                    // exemption ID.
                    if (Convert.ToInt32(dr_report_line["ExemptionID"]) != 0)
                    {
                        // This student already has an exemption
                        dr_report_line["Exemption"] = "Multiple";
                        dr_report_line["ExemptionID"] = exemption_id;

                    }
                    else
                    {
                        dr_report_line["Exemption"] = exemption_name;
                        dr_report_line["ExemptionID"] = exemption_id;
                    }


                }
                else
                {
                    // ValidCount counts only non-exempt doses, and in modes "1" and "2" only those
                    // inside the inclusive window.
                    switch (immune)
                    {
                        case "0":       // All immunizations
                            imm_valid_counter++;
                            break;
                        case "1":      // Admninistered Between
                            if (dt_immunization_date >= dt_start_date && dt_immunization_date <= dt_end_date)
                            {
                                imm_valid_counter++;
                            }
                            break;
                        case "2":   // Admninistered age range
                            if (dt_immunization_date >= dt_start_date && dt_immunization_date <= dt_end_date)
                            {
                                imm_valid_counter++;
                            }
                            break;
                    }

                    // MasterCount counts every non-exempt dose, including those outside the
                    // window, so it sets the slot position rather than the count tested later.
                    imm_counter++;
                }

                // MasterCount values 1 to 6 map to columns 7 to 12 (immDate1 to immDate6). From
                // the seventh entry onward, column 12 is overwritten with "(more)".
                if (imm_counter <= 6)
                {
                    dr_report_line[6 + imm_counter] = formatdate;
                }
                else
                {
                    dr_report_line[12] = "(more)";
                }

                // The counters are written back to the row, because the next immunization for this
                // student reads them again.
                dr_report_line["MasterCount"] = imm_counter;
                dr_report_line["ValidCount"] = imm_valid_counter;
            }
        }


        // 2nd pass over table to delete invalid rows
        bool delete_rows = false;

        // For N = 3, a student with 2 valid dates is kept under "Fewer" (0), dropped under "More"
        // (1) because 2 <= 3, and dropped under "Only" (2) because 2 != 3.
        foreach (DataRow dr_report_line in dt_report_data.Rows)
        {
            // Do the accounting on this immunization/row
            imm_valid_counter = Convert.ToInt32(dr_report_line["ValidCount"]);

            switch (immune_count)
            {
                case "0":   // Include Fewer
                    if (imm_valid_counter >= immune_dates)
                    {
                        dr_report_line.Delete();
                        delete_rows = true;
                    }
                    break;
                case "1":   // Include more
                    if (imm_valid_counter <= immune_dates)
                    {
                        dr_report_line.Delete();
                        delete_rows = true;
                    }
                    break;
                case "2":   // Include Only
                    if (imm_valid_counter != immune_dates)
                    {
                        dr_report_line.Delete();
                        delete_rows = true;
                    }
                    break;
            }
        }

        if (delete_rows)
        {
            // Commits the deletions so that rows marked deleted are removed before binding.
            dt_report_data.AcceptChanges();
        }

        // Render the output
        rpt_immunizations.DataSource = dt_report_data;
        rpt_immunizations.DataBind();


        // The print button is enabled only when at least one student remains after filtering.
        if (dt_report_data.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }


        // Update the panels
        update_panel_search.Update();
        // Both panels are refreshed so the filter summary and the results appear after the partial
        // postback.
        update_panel_data.Update();



    }   // EVENT END | btn_search_Click()








}
