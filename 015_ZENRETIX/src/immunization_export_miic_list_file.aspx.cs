/*
 * Builds the student list file for the AISR bulk query export, and checks the chosen students for
 * missing birth dates before exporting. The user picks one of four selection modes in rbl_select:
 * a student-number range, hand-picked students, a grade range or a homeroom range. LoadSelect
 * shows the matching input placeholder and loads any list data that mode needs. Check_Errors and
 * both export routines each rebuild the same WHERE and ORDER BY fragments from those controls,
 * passing every value through SqlNumber. Rows are limited to the licensed building unless the user
 * is logged into the district. Each export stores the file name, delimiter, data table and header
 * row count in Session, then calls Common.ExportFile_To_Text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Transactions;
using System.Xml.Serialization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using ZENRETIXFiscalYear;
using NorleTro;
using Lic_Specs = ZENRETIXLicense.LicenseSpecs;
using SqlTableDefinitions = ZENRETIXEntStuFindYearTableNames.SqlTableDefinitions;
using CurrentUserSettings = ZENRETIXLoginReportFunctions.CurrentUserSettings;
using AjaxControlToolkit;
using Telerik.Web.UI;

/// <summary>
/// Apart from the controls and one constant, the page keeps no instance state, so every handler
/// reads the current selection straight from the controls on each postback.
/// </summary>
public class immunization_export_miic_list_file : System.Web.UI.Page
{

    const short NARRATIVE_LENGTH_TO_DISPLAY = 120;

    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.Label lbl_select;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    /// <summary>
    /// Each of these four placeholders belongs to one rbl_select mode, and LoadSelect makes only
    /// the active one visible.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.Label lbl_student_from;
    protected System.Web.UI.WebControls.TextBox txt_student_from;
    protected System.Web.UI.WebControls.Label lbl_student_to;
    protected System.Web.UI.WebControls.TextBox txt_student_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor_from;
    protected System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected System.Web.UI.WebControls.Label lbl_advisor_to;
    protected System.Web.UI.WebControls.TextBox txt_advisor_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    /// <summary>
    /// lbox_student_names is the pick list of all students; lbox_student_sub holds the picked ones,
    /// and its item values become the IN list in "R" mode.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.Button btn_new_immunization_list_export;
    protected System.Web.UI.WebControls.Button btn_check_errors;
    protected System.Web.UI.WebControls.PlaceHolder ph_export;
    /// <summary>
    /// Only one of ph_ralsavio_directions and ph_other_directions is shown, depending on the
    /// licensed state in Page_Load.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_ralsavio_directions;
    protected System.Web.UI.WebControls.Label lbl_mn_info2c;
    protected System.Web.UI.WebControls.Label lbl_mn_info3;
    protected System.Web.UI.WebControls.Label lbl_mn_info6;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.PlaceHolder ph_other_directions;
    protected System.Web.UI.WebControls.Label lbl_other_info1;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    /// <summary>
    /// rpt_summary and rpt_birth_date_errors are both bound to one-column tables whose only column
    /// is ERROR, built by loadDT_summary.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_birth_date_errors;
    protected System.Web.UI.WebControls.Repeater rpt_birth_date_errors;
    protected progress ucProgress;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Forces the new-export button to do a full postback even inside the update panel, because
        // an asynchronous partial postback cannot carry a file response.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_new_immunization_list_export);

        // Setup runs only on the first request; on later postbacks the controls keep their state
        // through view state.
        if (!this.Page.IsPostBack)
        {
            // check user privs for this page
            CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.UserPrivilegeCategories.PRIV_IMMUNIZATION);

            string input_textbox_id = txt_find.ClientID.ToString();
            string listbox_id = lbox_student_names.ClientID.ToString();

            // Passes the rendered client IDs to the client-side ListBoxFind function, since
            // ASP.NET may prefix server IDs and the script has to find both elements by their IDs
            // in the page.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + input_textbox_id + "' , '" + listbox_id + "');");
            
            // Grade mode is the default, so LoadSelect fills both grade lists and the first error
            // check runs over every loaded grade.
            rbl_select.SelectedValue = "G";
            LoadSelect();

            // The two comparisons are exact opposites, so exactly one set of directions is
            // visible: the ralsavio directions when lic_State is "MN", the other directions in
            // every other case.
            ph_ralsavio_directions.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN" ? true : false;
            ph_other_directions.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State != "MN" ? true : false;

            // Runs the birth-date check at once, so the summary and any errors appear without the
            // user pressing the check button.
            Check_Errors();
        }
    }   // end page load
    /// <summary>
    /// Fills the pick list with "FullName" as the text and "StudentID" as the value. Because the
    /// StudentID values end up in the "R" mode IN list, they must be numeric to survive SqlNumber.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        bool includeStudentNum = true;
        
        DataTable dt;
        // A district login loads students across the district, and a building login loads only
        // that building's students, matching the DbBuildingNumber filter used in the queries.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadStudentNamesDistrict(includeStudentNum, true, true);
        }
        else
        {
            dt = Student.LoadStudentNamesBuilding(includeStudentNum, true, true);
        }

        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }   // end LoadStudents

    /// <summary>
    /// Binds both grade drop-downs to the same table and sets the default range from the first
    /// grade to the last, so a fresh grade selection covers every grade loaded.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesDistrict();
        }
        else
        {
            dt = Student.LoadGradesBuilding();
        }

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        // Selecting the last item makes "to" the upper end of the range; for example, with grades
        // 0 to 12 loaded the initial range is BETWEEN 0 AND 12.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }   // end of LoadGrades


    /// <summary>
    /// Changing mode swaps the visible inputs and reloads their data, then re-runs the check
    /// against the new mode's default values.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
        Check_Errors();
    }

    /// <summary>
    /// Copies the clicked student's text and value into the picked list. No duplicate check is made
    /// here, so the same student can be added more than once.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // add the selected student to the selected students ListBox
        System.Web.UI.WebControls.ListItem LI = new System.Web.UI.WebControls.ListItem();
        LI.Value = lbox_student_names.SelectedItem.Value;
        LI.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(LI);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Builds a ListItem with the same text and value as the clicked one; the collection's Remove
    /// finds the existing item by those two values and takes it out of the picked list.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Remove the Item from
        //the selected students ListBox control 
        System.Web.UI.WebControls.ListItem LI = new System.Web.UI.WebControls.ListItem();
        LI.Value = lbox_student_sub.SelectedItem.Value;
        LI.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(LI);
    }

    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }   // END of btn_Check_Errors_Click

    // keep only numeric selection values so they can be placed in the query
    private static string SqlNumber(string value)
    {
        // Accepts only an optional leading sign, digits and a decimal point under the invariant
        // culture; thousands separators, spaces and exponents fail the parse.
        decimal number;
        if (decimal.TryParse(value, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            // The original text is returned, not the parsed number, so "07" stays "07" inside the
            // SQL.
            return value;
        }
        // Any text that does not parse, including an empty box, becomes the SQL literal NULL. For
        // example, an empty "from" box gives "BETWEEN NULL AND 9", which in SQL matches no rows.
        return "NULL";
    }

    /// <summary>
    /// Lists students in the current selection whose birth date is missing, without duplicates, and
    /// always rebuilds the summary panel. The two export routines call this first, so the summary
    /// refreshes on every export as well.
    /// </summary>
    protected void Check_Errors()
    {
        int birthErrs = 0;

        // Both returned tables are empty and share the single ERROR column; index 0 collects the
        // summary, and the clone of index 1 collects birth-date errors.
        DataTable[] summaryTables = loadDT_summary();

        DataTable dt_summary = summaryTables[0];
        DataTable dt_birth_errors = summaryTables[1].Clone();

        lbl_birth_date_errors.Visible = false;
        rpt_birth_date_errors.Visible = false;
        
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");

        //
        // student select Grade selections
        string grd_f = SqlNumber(ddl_grade_from.SelectedValue);
        string grd_t = SqlNumber(ddl_grade_to.SelectedValue);
        string stu_f = SqlNumber(txt_student_from.Text);
        string stu_t = SqlNumber(txt_student_to.Text);
        string elev_f = SqlNumber(txt_advisor_from.Text);
        string elev_t = SqlNumber(txt_advisor_to.Text);
        string stu_num = "";
        string str_StuNms = "";
        // Joins the picked students' values into a comma list; for example, picked values 101 and
        // 205 give "101,205," and the trailing comma is removed below.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int I_item = 0; I_item < lbox_student_sub.Items.Count; I_item++)
            {
                stu_num = SqlNumber(lbox_student_sub.Items[I_item].Value);
                str_StuNms = str_StuNms + stu_num + ",";
            }
            str_StuNms = str_StuNms.Remove(str_StuNms.Length - 1, 1);
        }
        string r_selected = rbl_select.SelectedValue;
        string sel = "";
        string ord = "";
        // "S", "G" and "A" select a range and also require s.IsMember; "R" selects exactly the
        // picked IDs with no membership test. Any other value leaves both fragments empty, so only
        // the name and building filters apply.
        switch (r_selected)
        {
            case "S":  //--  Student Number sequential
                sel = "AND s.StudentID BETWEEN " + stu_f + " AND " + stu_t + " ";
                sel += "AND s.IsMember ";
                // The REPLACE strips apostrophes before sorting, so a name such as O'Brien sorts
                // as OBrien.
                ord = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":  //--  Student Number random
                sel = "AND s.StudentID IN (" + str_StuNms + ") ";
                // FIND_IN_SET returns each ID's 1-based position in the list, so rows come back in
                // the order the students were picked.
                ord = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_StuNms + "');";
                break;
            case "G":  //--  Grade
                sel = "AND s.Grade BETWEEN " + grd_f + " AND " + grd_t + "  ";
                sel += "AND s.IsMember ";
                ord = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":  //--  Elvn
                sel = "AND s.Homeroom BETWEEN " + elev_f + " AND " + elev_t + " ";
                sel += "AND s.IsMember ";
                ord = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                break;
        }
        string sqlQuery = "";
        // The empty district fragment means no building filter; a building login adds an equality
        // test on its license number.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sqlQuery = "";
        }
        else
        {
            sqlQuery = " AND s.DbBuildingNumber=" + ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // bypass the SQL query if R is selected without any students selected
        if ((r_selected != "R") || (r_selected == "R" && str_StuNms != ""))
        {
            // The date format has no separators, so a set birth date gives an eight-digit string;
            // a NULL DateOfBirth comes back as DBNull, and its ToString is empty.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum "
            + ", s.StudentID "
            + ", Date_Format(s.DateOfBirth, '%m%d%Y') AS BirthDate"
            + ", s.FirstName "
            + ", s.LastName "
            + ", s.MiddleName "
            + ", s.SuffixName "
            + ", s.Gender " 
            + " FROM " + tbl_Students + " s " + " WHERE s.LastName <> ''  "
            + " AND s.FirstName <> '' "
            + sqlQuery 
            + sel
            + ord);

            bool dupilicate;
            for (int ix = 0; ix < dt2.Rows.Count; ix++)
            {
                string dt2LastName, dt2FirstName;
                dt2LastName = dt2.Rows[ix]["LastName"].ToString();
                dt2FirstName = dt2.Rows[ix]["FirstName"].ToString();

                // Only rows with an empty BirthDate are reported; every other row in the result is
                // ignored here.
                if (dt2.Rows[ix]["BirthDate"].ToString() == "")
                {
                    dupilicate = false;
    
                    // An error row is treated as a duplicate if its text contains "Last, First".
                    // For example, two students both named "Smith, Ann" with no birth date produce
                    // a single error row.
                    foreach (DataRow dr in dt_birth_errors.Rows)
                    {
                        dupilicate = false;
                        if (dr["ERROR"].ToString().Contains((dt2LastName + ", " + dt2FirstName)))
                        {
                            dupilicate = true;
                            break;
                        }
                    }
                    if (!dupilicate)
                    {
                        lbl_birth_date_errors.Text = "Birth Date Errors";

                        DataRow erRow = dt_birth_errors.NewRow();

                        // The wording matches the newer export, whose query excludes rows with a
                        // NULL DateOfBirth.
                        erRow["ERROR"] = dt2LastName + ", " + dt2FirstName + " - no birth date specified in student data - student will not be included in AISR Bulk Query file ";

                        dt_birth_errors.Rows.Add(erRow);

                        birthErrs++;
                    }
                }
            }
        }

        // 
        // complete summary page
        pnl_summary.Visible = true;

        // The summary always gets this single header row; it is added after the query, so it
        // appears even when no rows were checked.
        DataRow summaryHeaderRow = dt_summary.NewRow();
        summaryHeaderRow["ERROR"] = "AISR Bulk Query File - export";
        dt_summary.Rows.Add(summaryHeaderRow);
        lbl_summary.Visible = true;
        rpt_summary.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        
        // Both error controls were hidden at the start of the method, so stale errors from an
        // earlier check never stay visible once the count drops to zero.
        lbl_birth_date_errors.Visible     = (birthErrs > 0 ? true : false);
        rpt_birth_date_errors.Visible     = (birthErrs > 0 ? true : false);
        
        if (birthErrs > 0)
        {
            rpt_birth_date_errors.DataSource = dt_birth_errors;
            rpt_birth_date_errors.DataBind();
        }
        

        // 
        // Grid Summarie Errors FIN
        //
        update_panel_search.Update();
    }   // END of Check_Errors

    /// <summary>
    /// Maps query rows into an eight-column, all-string table for a comma-delimited export, and
    /// saves the table and file settings in Session for Common.ExportFile_To_Text.
    /// </summary>
    private void CreateExportDataTable_before_2122(DataTable dt)
    {
        // create formatted table for export here

        // Filename format to use is  AISR_FILENAME
        //.

        string l_number = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string district_num = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string district_type = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        string AsOfFall1_year = (ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string FY2Year = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_yearFY.ToString();

        
        // PadLeft only adds zeros and never shortens a value. For example, district "625", type
        // "1" and building "12" give AISR_List_File_062501012.csv.
        string fname = "AISR_List_File_" + district_num + district_type + l_number + ".csv";
        
        Session["ExportFileName"] = fname;
        Session["ExportFileDelimiter"] = ",";

        // The column order set here is the column order of the exported file.
        DataTable export_dt = new DataTable();

        DataColumn dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");

        dtc.ColumnName = "LAST_NAME";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "FIRST_NAME";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "MIDDLE_NAME";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "NAME_SUFFIX";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "MOTHERS_FIRST_NAME";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "MOTHERS_MAIDEN_NAME";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "UNIQUE_RECORD_ID";
        export_dt.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "BIRTH_DATE";
        export_dt.Columns.Add(dtc);

        // One output row is made for each input row, in the query's order. Rows with no birth date
        // are not skipped, so they export with an empty BIRTH_DATE.
        for (int ix = 0; ix < dt.Rows.Count; ix++)
        {
            DataRow newDR = export_dt.NewRow();
          
            // date already formatted as MM/DD/YYYY
            string dt_birthdate = dt.Rows[ix]["BirthDate"].ToString();

            newDR["LAST_NAME"] = dt.Rows[ix]["LastName"].ToString();
            newDR["FIRST_NAME"] = dt.Rows[ix]["FirstName"].ToString();
            newDR["MIDDLE_NAME"] = dt.Rows[ix]["MiddleName"].ToString();
            newDR["NAME_SUFFIX"] = dt.Rows[ix]["SuffixName"].ToString();
            // The mother's names and the unique record ID have no source in the query and are
            // always written as empty strings.
            newDR["MOTHERS_FIRST_NAME"] = "";
            newDR["MOTHERS_MAIDEN_NAME"] = "";
            newDR["UNIQUE_RECORD_ID"] = "";
            newDR["BIRTH_DATE"] = dt_birthdate;
          
            export_dt.Rows.Add(newDR);
        }

        Session["ExportFileDataTable"] = export_dt;
        // A header row count of "0" is stored as text, like the other settings.
        Session["ExportFileHeaderRowCount"] = "0";
    }



    /// <summary>
    /// Runs the comma-delimited export path.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        Export_data_before_2122();
    }

    /// <summary>
    /// Runs the pipe-delimited export path; this is the button registered for a full postback in
    /// Page_Load.
    /// </summary>
    protected void btn_new_immunization_list_export_Click(object sender, EventArgs e)
    {
        Export_data_after_2122();
    }

    /// <summary>
    /// Re-runs the birth-date check, rebuilds the same selection SQL, then writes the simple name
    /// and birth date list with slashed dates through CreateExportDataTable_before_2122.
    /// </summary>
    protected void Export_data_before_2122()
    {
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");

        // The check runs before the export query, so the on-page summary matches the selection
        // being exported.
        Check_Errors();

        //
        // student select Grade selections
        string grd_f = SqlNumber(ddl_grade_from.SelectedValue);
        string grd_t = SqlNumber(ddl_grade_to.SelectedValue);
        string stu_f = SqlNumber(txt_student_from.Text);
        string stu_t = SqlNumber(txt_student_to.Text);
        string elev_f = SqlNumber(txt_advisor_from.Text);
        string elev_t = SqlNumber(txt_advisor_to.Text);
        string stu_num = "";
        string str_StuNms = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int I_item = 0; I_item < lbox_student_sub.Items.Count; I_item++)
            {
                stu_num = SqlNumber(lbox_student_sub.Items[I_item].Value);
                str_StuNms = str_StuNms + stu_num + ",";
            }
            str_StuNms = str_StuNms.Remove(str_StuNms.Length - 1, 1);
        }
        string r_selected = rbl_select.SelectedValue;
        string sel = "";
        string ord = "";
        switch (r_selected)
        {
            case "S":  //--  Student Number sequential
                sel = "AND s.StudentID BETWEEN " + stu_f + " AND " + stu_t + " ";
                sel += "AND s.IsMember ";
                ord = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":  //--  Student Number random
                sel = "AND s.StudentID IN (" + str_StuNms + ") ";
                ord = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_StuNms + "');";
                break;
            case "G":  //--  Grade
                sel = "AND s.Grade BETWEEN " + grd_f + " AND " + grd_t + "  ";
                sel += "AND s.IsMember ";
                ord = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":  //--  Elvn
                sel = "AND s.Homeroom BETWEEN " + elev_f + " AND " + elev_t + " ";
                sel += "AND s.IsMember ";
                ord = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                break;
        }
        string sqlQuery = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sqlQuery = "";
        }
        else
        {
            sqlQuery = " AND s.DbBuildingNumber=" + ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_Number + " ";
        }
        // Unlike the check query, this one uses the '%m/%d/%Y' format and has no DateOfBirth
        // filter, so students without a birth date are still exported, with an empty date.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(
        "SELECT s.StuRefNum "
        + ", s.StudentID "
        + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate"
        + ", s.FirstName "
        + ", s.LastName "
        + ", s.MiddleName "
        + ", s.SuffixName "
        + ", s.Gender "
        + " FROM " + tbl_Students + " s " + " WHERE s.LastName <> ''  "
        + " AND s.FirstName <> '' "
        + sqlQuery 
        + sel
        + ord);

        // The Session entries must be filled before Common.ExportFile_To_Text is called, so these
        // two calls cannot be swapped.
        CreateExportDataTable_before_2122(dt2);
        Common.ExportFile_To_Text();
    }   // END of Export_data_before_2122



    /// <summary>
    /// Exports the selection with each student's address from a primary family contact. The query
    /// itself shapes the output columns, so the resulting table goes to Session unchanged.
    /// </summary>
    protected void Export_data_after_2122()
    {
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_StuContactRef = "StuContactRef";
        string tbl_Contacts = "Contacts";

        // Runs the check first, so the page lists the students that the DateOfBirth IS NOT NULL
        // filter below leaves out of the file.
        Check_Errors();

        //
        // student select Grade selections
        string grd_f = SqlNumber(ddl_grade_from.SelectedValue);
        string grd_t = SqlNumber(ddl_grade_to.SelectedValue);
        string stu_f = SqlNumber(txt_student_from.Text);
        string stu_t = SqlNumber(txt_student_to.Text);
        string elev_f = SqlNumber(txt_advisor_from.Text);
        string elev_t = SqlNumber(txt_advisor_to.Text);
        string stu_num = "";
        string str_StuNms = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int I_item = 0; I_item < lbox_student_sub.Items.Count; I_item++)
            {
                stu_num = SqlNumber(lbox_student_sub.Items[I_item].Value);
                str_StuNms = str_StuNms + stu_num + ",";
            }
            str_StuNms = str_StuNms.Remove(str_StuNms.Length - 1, 1);
        }
        string r_selected = rbl_select.SelectedValue;
        string sel = "";
        string ord = "";
        switch (r_selected)
        {
            case "S":  //--  Student Number sequential
                sel = "AND s.StudentID BETWEEN " + stu_f + " AND " + stu_t + " ";
                sel += "AND s.IsMember ";
                ord = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":  //--  Student Number random
                sel = "AND s.StudentID IN (" + str_StuNms + ") ";
                ord = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_StuNms + "');";
                break;
            case "G":  //--  Grade
                sel = "AND s.Grade BETWEEN " + grd_f + " AND " + grd_t + "  ";
                sel += "AND s.IsMember ";
                ord = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":  //--  Elvn
                sel = "AND s.Homeroom BETWEEN " + elev_f + " AND " + elev_t + " ";
                sel += "AND s.IsMember ";
                ord = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                break;
        }

        // Same building rule as Check_Errors: no filter for a district login, and an equality test
        // on the license number for a building login.
        string strWhereDistrict = "";
        if (Lic_Specs.LoggedIntoDistrict())
        {
            strWhereDistrict = "";
        }
        else
        {
            strWhereDistrict = " AND s.DbBuildingNumber=" + ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_Number + " ";
        }
        
        // The column aliases and their order define the file layout. id_3 to id_6 and County are
        // always empty strings, and other_address is turned from NULL into an empty string.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(
        "SELECT s.StuRefNum AS id_1 "
        + ", s.StudentID AS id_2 "
        + ", '' AS id_3 "
        + ", '' AS id_4 "
        + ", '' AS id_5 "
        + ", '' AS id_6 "
        + ", s.FirstName AS first_name "
        + ", s.LastName AS last_name "
        + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS date_of_birth "
        + ", c.Address AS street_address "
        + ", IFNULL(c.Address2,'') AS other_address "
        + ", c.City AS city "
        + ", c.State AS state "
        + ", c.Zip AS zip_code "
        + ", '' AS County "
        + ", s.Gender AS sex"
        + " FROM " + tbl_Students + " s "
        + " LEFT JOIN " + tbl_StuContactRef + " stu ON stu.StuRefNum = s.StuRefNum AND stu.FamilyNumber="
        + "(SELECT FamilyNumber FROM StuContactRef WHERE StuRefNum=s.StuRefNum AND RecordType=1 ORDER BY FamilyNumber LIMIT 0,1)"
        + " LEFT JOIN " + tbl_Contacts + " c ON c.FamRefNum = stu.FamRefNum AND stu.RecordType = 1 "
        + " WHERE s.LastName <> '' "
        + " AND s.FirstName <> '' "
        + " AND s.DateOfBirth IS NOT NULL "
        + strWhereDistrict
        + sel
        + ord
    );

        // Same order rule as the comma-delimited export: Session must be filled before the export
        // call.
        CreateExportDataTable(dt2);
        Common.ExportFile_To_Text();
    }



    /// <summary>
    /// Uses the same padded file name as the comma-delimited export, but sets a pipe delimiter and
    /// stores the query table itself as the export data.
    /// </summary>
    private void CreateExportDataTable(DataTable dt)
    {
        string l_number = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string district_num = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string district_type = ZENRETIXLicense.LicenseSpecs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        string fname = "AISR_List_File_" + district_num + district_type + l_number + ".csv";

        Session["ExportFileName"] = fname;
        
        Session["ExportFileDelimiter"] = "|";
        
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = "0";
    }


    /// <summary>
    /// Shows the one placeholder that belongs to the chosen mode and loads its data. "S" and "A"
    /// use free-text boxes and load nothing.
    /// </summary>
    protected void LoadSelect()
    {

        // hide all the extra data entry boxes
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;   // Student sequential
                ph_random.Visible = false;      // Student individual locator
                ph_grade.Visible = false;       // grade range
                ph_advisor.Visible = false;     // advisor range
                break;
            case "R":
                ph_sequential.Visible = false;   // Student sequential
                ph_random.Visible = true;       // Student individual locator
                // Entering "R" mode clears earlier picks, so each switch into it starts with an
                // empty picked list.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;       // grade range
                ph_advisor.Visible = false;     // advisor range
                break;
            case "G":
                ph_sequential.Visible = false;   // Student sequential
                ph_random.Visible = false;      // Student individual locator
                ph_grade.Visible = true;        // grade range
                ph_advisor.Visible = false;     // advisor range
                // Grades are reloaded on each switch into "G" mode, which resets the range to the
                // first grade through the last.
                LoadGrades();
                break;
            case "A":
                ph_sequential.Visible = false;   // Student sequential
                ph_random.Visible = false;      // Student individual locator
                ph_grade.Visible = false;       // grade range
                ph_advisor.Visible = true;      // advisor range
                break;
            // An unrecognised mode leaves every placeholder in its previous visibility.
            default:
                return;
        }
    }



    /// <summary>
    /// Returns two empty tables with one string column, ERROR. Index 0 is a schema clone of the
    /// table returned at index 1, so the two never share rows.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        // summary listing page

        DataTable dt_summary = new DataTable();
        DataTable dt_summary_shmea = new DataTable();
        DataColumn dtc = new DataColumn();
        DataTable[] DTs = new DataTable[2];

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "ERROR";
        dt_summary.Columns.Add(dtc);

        dt_summary_shmea = dt_summary.Clone();
        DTs[0] = dt_summary_shmea;
        DTs[1] = dt_summary;

        return DTs;
    }

}   // END of immunization_export_miic_list_file
