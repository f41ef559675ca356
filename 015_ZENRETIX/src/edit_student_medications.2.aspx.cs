/*
 * Code-behind for a page that shows one student's medications, medication transactions and dose
 * appointments, and records doses taken in or given out. The current student is held in
 * pStuRefNum, which is read by the SQL built here; the district time zone fields convert stored
 * times to local display times. The previous and next handlers move through the grade-filtered
 * student list and then reload every panel. The print handlers bind a query result to a list view,
 * refresh its UpdatePanel and register a client print script. The two OK handlers insert a
 * transaction row only when the session and ViewState refresh tokens match.
 */
using GalmeNia;
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;

public partial class edit_student_medications : System.Web.UI.Page
{
    /// <summary>
    /// Moves to the student before the current one in the list for the selected grade, wrapping
    /// from the first student to the last, then reloads every panel for that student.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        // Reloads the student list for the grade dropdown's value so the position search below
        // uses the same order the dropdown shows.
        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue); // we have not selected a Student

        // Update the dropdown color for the Grade dropdown so that the color matches the current grade shown
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Get the autosequence number for the previous student
        #region Get Previous StudentID
        int iRowsCount = dt_students.Rows.Count - 1; // Last Student row
        // Stays at 0 if pStuRefNum is not found in the list, so in that case the code below treats
        // the current student as the first row.
        int intCurrStudentRow = 0;
        string currAutosequenceID = "";
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            currAutosequenceID = dt_students.Rows[i]["StuRefNum"].ToString();
            // Compares as strings, so the stored StuRefNum must match the column's ToString() text
            // exactly.
            if (pStuRefNum == currAutosequenceID)
            {
                intCurrStudentRow = i; // Get the current Student row
                break;
            }
        }

        string currValue = "";
        string currStudentID = "";
        // Wrap-around: from row 0 the previous student is the last row; for example, with 5
        // students, row 0 goes to row 4.
        if (intCurrStudentRow == 0)
        {
            currValue = dt_students.Rows[iRowsCount]["StuRefNum"].ToString();
            currStudentID = dt_students.Rows[iRowsCount]["StudentID"].ToString();
        }
        else
        {
            currValue = dt_students.Rows[intCurrStudentRow - 1]["StuRefNum"].ToString();
            currStudentID = dt_students.Rows[intCurrStudentRow - 1]["StudentID"].ToString();
        }

        #endregion

        // Update the combobox to show the Student name and ID of the previous Student in the dropdown list
        wc_students.SelectedValue = currStudentID;

        // Make sure to update the sessions with the Student ID so after state changes we can get this value quickly 
        Session["studentID"] = currStudentID;

        // Update the autosequenceID of the Student we are loading data for
        pStuRefNum = currValue;

        // pStuRefNum has to be updated before these calls, because the SQL built in this class
        // reads that field rather than a parameter.
        LoadStudentData(pStuRefNum);
        LoadStudentMedications(false);
        LoadStudentMedicationTransactions();
        LoadStudentAppointments(false);
        LoadStudentDailyAppointments();
        LoadMedicationLists();
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the student after the current one, wrapping from the last student back to the
    /// first, then reloads every panel the same way the previous handler does.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue); // we have not selected a Student

        // Update the dropdown color for the Grade dropdown so that the color matches the current grade of the next student
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Get the autosequence number for the next student
        #region Get Next StudentID
        int iRowsCount = dt_students.Rows.Count - 1; // Last Student row
        // If the current student is missing from the list this stays 0, so the next student
        // becomes row 1.
        int intCurrStudentRow = 0;
        string currAutosequenceID = "";
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            currAutosequenceID = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == currAutosequenceID)
            {
                intCurrStudentRow = i; // Get the current Student row
                break;
            }
        }

        string currValue = "";
        string currStudentID = "";
        // With a single student, iRowsCount and the found row are both 0, so the wrap picks row 0
        // and the same student reloads.
        if (intCurrStudentRow == iRowsCount)
        {
            currValue = dt_students.Rows[0]["StuRefNum"].ToString();
            currStudentID = dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            currValue = dt_students.Rows[intCurrStudentRow + 1]["StuRefNum"].ToString();
            currStudentID = dt_students.Rows[intCurrStudentRow + 1]["StudentID"].ToString();
        }
        #endregion

        // Update the combobox to show the Student name and ID of the next Student in the dropdown list
        wc_students.SelectedValue = currStudentID;

        // Make sure to update the sessions with the Student ID so after state changes we can get this value quickly 
        Session["studentID"] = currStudentID;

        // Update the autosequenceID of the Student we are loading data for
        pStuRefNum = currValue;

        LoadStudentData(pStuRefNum);
        LoadStudentMedications(false);
        LoadStudentMedicationTransactions();
        LoadStudentAppointments(false);
        LoadStudentDailyAppointments();
        LoadMedicationLists();
        wc_students.Focus();
    }

    /// <summary>
    /// Fills the header labels from the first row returned for the given StuRefNum. The value goes
    /// straight into the WHERE clause as a number.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartengroupstable = "static_kindergartengroups";
        // DisplayGrade shows 'Adult' for grade 98, the kindergarten group description for grade 0,
        // and the grade number otherwise. CurrAge is days since birth divided by 365.25 and
        // truncated; for example, 3653 days gives 10.001, which shows as 10.
        string str_sql = "SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge ";
        str_sql += "FROM " + studentsTable + " s ";
        // This is an inner JOIN, so a student row appears only when its KindergartenGroup matches
        // a row in the groups table.
        str_sql += "JOIN " + kindergartengroupstable + " x ON s.KindergartenGroup = x.KindergartenGroupType ";
        str_sql += "WHERE s.StuRefNum = " + StuRefNum + ";";

        DataTable dt_student_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);
        // Only row 0 is read. The birth date label reads like "04/09/12 (10)".
        lbl_student_name_data.Text = dt_student_data.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = dt_student_data.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id_data.Text = dt_student_data.Rows[0]["StudentID"].ToString();
        lbl_student_birth_date_data.Text = dt_student_data.Rows[0]["BirthDate"].ToString() + " (" + dt_student_data.Rows[0]["CurrAge"].ToString() + ")";

        // Reset the ComboBox text now the Student has been selected
        wc_students.Text = "";
    }

    /// <summary>
    /// Builds the printable list of the student's active (not deleted) appointments, fills in a
    /// readable recurrence column, binds it to the print list view and triggers the client-side
    /// PrintAppointments() call.
    /// </summary>
    protected void btn_print_appointments_Click(object sender, EventArgs e)
    {
        string studentappointmentstable = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");
        string static_medications = "static_medications";
        string user_defined_medications = "medications_user_defined";

        string str_sql = "";

        #region Time Format
        string timeFormat = "";
        // These are MySQL DATE_FORMAT patterns. For 14:05 they give "2:05PM" (12), "14:05" (24)
        // and "1405" (MIL); any other selection falls back to the 12-hour form.
        if (ddl_time.SelectedValue == "12") // 12 Hour
        {
            timeFormat = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24") // 24 Hour (military)
        {
            timeFormat = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL") // Military
        {
            timeFormat = "%H%i";
        }
        else // If not set, default value is 12 Hour
        {
            timeFormat = "%l:%i%p";
        }
        #endregion

        // The stored times are converted in SQL from this configured system zone to
        // pDistrictTimeZoneValue before they are formatted.
        string static_tz = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Select the Appointments
        str_sql = "SELECT a.AutoSequenceID , a.ProductNdc , a.MedAutoSequenceID , DATE_FORMAT(a.StartDateAndTime, '%c/%e/%Y') AS StartDate , (CASE WHEN DATE_FORMAT(a.StartDateAndTime, '%h:%i') != '12:00' THEN DATE_FORMAT(CONVERT_TZ(a.StartDateAndTime, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') ELSE '' END) AS StartTime , DATE_FORMAT(a.EndDate, '%c/%e/%Y') AS EndDate , a.EnteredBy , a.DeletedBy , a.Dosage , a.RecurrenceType , a.OccurrenceType , a.NumberOfOccurrences , a.Days , ' ' as OccurrenceInfo , a.Note , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate ";
        // The StartTime CASE checks the unconverted start time with %h, which is 01-12. Both
        // midnight and noon read as '12:00', so either one gives a blank start time.
        str_sql += "FROM " + studentappointmentstable + " a ";
        str_sql += "JOIN " + static_medications + " meds ON meds.ProductNdc = a.ProductNdc ";
        str_sql += "WHERE a.StuRefNum = " + pStuRefNum + " AND a.IsBeenDeleted = 0 ";
        // The second SELECT returns the same columns for appointments whose ProductNdc holds a
        // user-defined medication's AutoSequenceID as text. UNION merges the two sets and drops
        // any exact duplicate rows.
        str_sql += "UNION ";
        str_sql += "SELECT a2.AutoSequenceID , a2.ProductNdc , a2.MedAutoSequenceID , DATE_FORMAT(a2.StartDateAndTime, '%c/%e/%Y') AS StartDate , (CASE WHEN DATE_FORMAT(a2.StartDateAndTime, '%h:%i') != '12:00' THEN DATE_FORMAT(CONVERT_TZ(a2.StartDateAndTime, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') ELSE '' END) AS StartTime , DATE_FORMAT(a2.EndDate, '%c/%e/%Y') AS EndDate , a2.EnteredBy , a2.DeletedBy , a2.Dosage , a2.RecurrenceType , a2.OccurrenceType , a2.NumberOfOccurrences , a2.Days , ' ' as OccurrenceInfo , a2.Note , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate ";
        str_sql += "FROM " + studentappointmentstable + " a2 ";
        // User-defined medications have no substance or unit, so those columns are filled with
        // empty strings to keep the UNION column lists aligned.
        str_sql += "JOIN " + user_defined_medications + " udm ON CAST(udm.AutoSequenceID as char) = a2.ProductNdc ";
        str_sql += "WHERE a2.StuRefNum = " + pStuRefNum + " AND a2.IsBeenDeleted = 0;";

        DataTable dt_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        // Make sure to populate the Occurrence column correctly
        string strTemp = "";
        // OccurrenceInfo comes back from SQL as a blank placeholder column and is filled here row
        // by row.
        for (int i = 0; i < dt_result.Rows.Count; i++)
        {
            strTemp = "";
            string recurrence = dt_result.Rows[i]["RecurrenceType"].ToString();
            string occurtype = dt_result.Rows[i]["OccurrenceType"].ToString();
            string occurnumber = dt_result.Rows[i]["NumberOfOccurrences"].ToString();
            string occurringdays = dt_result.Rows[i]["Days"].ToString();

            // Daily with OccurrenceType 1 and NumberOfOccurrences 3 gives "Every 3 Days". Weekly
            // with type 0 shows the stored Days text, and with type 1 and 2 gives "Every 2 Weeks".
            // Once, and any other combination, leaves the column empty.
            switch (recurrence)
            {
                case "Daily":
                    if (occurtype == "1")
                    {
                        strTemp = "Every " + occurnumber + " Days";
                    }
                    break;
                case "Weekly":
                    if (occurtype == "0")// Occurring days
                    {
                        strTemp = occurringdays;
                    }
                    else if (occurtype == "1")// every X weeks
                    {
                        strTemp = "Every " + occurnumber + " Weeks";
                    }
                    break;
                case "Once":
                    break;
                default:
                    break;
            }
            dt_result.Rows[i]["OccurrenceInfo"] = strTemp;
        }
        // Commits the in-memory edits so the rows are marked unchanged before binding. Nothing is
        // written back to the database.
        dt_result.AcceptChanges();

        rlv_print_appointments.DataSource = dt_result;
        rlv_print_appointments.DataBind();

        //Finally we refresh the Update Panel 
        Update_Print_Appointments_Panel.Update();

        //Add Javascript code for calling print method
        ScriptManager.RegisterStartupScript(Update_Print_Appointments_Panel, this.GetType(), "click", "PrintAppointments()", true);
    }

    /// <summary>
    /// Returns the student's medications from both the standard and the user-defined medication
    /// tables, optionally including discontinued ones. The result is shared by the print and export
    /// handlers.
    /// </summary>
    protected DataTable LoadStudentMedicationsOutput(bool load_discontinued)
    {
        string static_medications = "static_medications";
        string studentmedtable = SqlTableDefinitions.GetAYearTablename("student_medications");
        string user_defined_medications = "medications_user_defined";

        // Handles displaying only Current Medications
        string whereClauseRegular = "";
        string whereClauseUser = "";
        // When discontinued medications are included, no Discontinued filter is added to either
        // half of the UNION.
        if (load_discontinued == false) // Only load current medications
	    {
            whereClauseRegular = "AND sm.Discontinued = 0 ";
            whereClauseUser = "AND sm2.Discontinued = 0 ";
	    }
        
        string iis_static_tz = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        string str_sql1 = "SELECT sm.AutoSequenceID , sm.ProductNdc , meds.SubstanceName AS SubstanceName , meds.ActiveNumeratorStrength AS ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , sm.EnteredBy , sm.DeletedBy , DATE_FORMAT(sm.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , (CASE WHEN sm.IsBeenDeleted=1 THEN 'Y' ELSE 'N' END) AS IsBeenDeleted , DATE_FORMAT(sm.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm.NotificationThreshold , sm.NotificationThresholdEnabled , sm.PharmacyName , sm.PharmacyPhone , sm.PrescribingDoctorName , sm.PrescribingDoctorPhone , sm.PrescribingDoctorFax , sm.Form , (CASE WHEN sm.AsNeeded=1 THEN 'Y' ELSE 'N' END) AS AsNeeded , sm.AsNeeded AS AsNeededBoolean , DATE_FORMAT(sm.RxDate, '%c/%e/%Y') AS RxDate , sm.RxNumber , (CASE WHEN sm.Discontinued=1 THEN 'Y' ELSE 'N' END) AS Discontinued , sm.Discontinued AS DiscontinuedBoolean , DATE_FORMAT(sm.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm.DiscontinuedBy , sm.Directions , sm.Comment , DATE_FORMAT(CONVERT_TZ(sm.UpdateDate, '" + iis_static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate FROM " + studentmedtable + " sm JOIN " + static_medications + " meds ON meds.ProductNdc = sm.ProductNdc WHERE sm.StuRefNum = " + pStuRefNum + " " + whereClauseRegular;
        str_sql1 += "UNION SELECT ";
        str_sql1 += "sm2.AutoSequenceID , sm2.ProductNdc , udm.ProductName AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , sm2.EnteredBy , sm2.DeletedBy , DATE_FORMAT(sm2.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , (CASE WHEN sm2.IsBeenDeleted=1 THEN 'Y' ELSE 'N' END) AS IsBeenDeleted , DATE_FORMAT(sm2.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm2.NotificationThreshold , sm2.NotificationThresholdEnabled , sm2.PharmacyName , sm2.PharmacyPhone , sm2.PrescribingDoctorName , sm2.PrescribingDoctorPhone , sm2.PrescribingDoctorFax , sm2.Form , (CASE WHEN sm2.AsNeeded=1 THEN 'Y' ELSE 'N' END) AS AsNeeded , sm2.AsNeeded AS AsNeededBoolean , DATE_FORMAT(sm2.RxDate, '%c/%e/%Y') AS RxDate , sm2.RxNumber , (CASE WHEN sm2.Discontinued=1 THEN 'Y' ELSE 'N' END) AS Discontinued , sm2.Discontinued AS DiscontinuedBoolean , DATE_FORMAT(sm2.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm2.DiscontinuedBy , sm2.Directions , sm2.Comment , DATE_FORMAT(CONVERT_TZ(sm2.UpdateDate, '" + iis_static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate ";
        // The ORDER BY applies to the whole UNION. Discontinued here is the 'Y'/'N' text column,
        // so current ('N') medications sort before discontinued ones, then by name.
        str_sql1 += "FROM " + studentmedtable + " sm2 JOIN " + user_defined_medications + " udm ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc WHERE sm2.StuRefNum = " + pStuRefNum + " " + whereClauseUser + "ORDER BY Discontinued,MedicationName;";

        DataTable dt_result1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql1);

        return dt_result1;
    }

    /// <summary>
    /// Toggling the optional-fields checkbox reloads the on-screen medication list showing current
    /// medications only.
    /// </summary>
    protected void cb_display_optional_fields_OnCheckedChanged(object sender, EventArgs e)
    {
        LoadStudentMedications(false);
    }

    /// <summary>
    /// The printed medication list always includes discontinued medications. Each item's
    /// ph_optional_fields placeholder is then shown or hidden to match the checkbox.
    /// </summary>
    protected void btn_print_meds_Click(object sender, EventArgs e)
    {
        DataTable dt_result = LoadStudentMedicationsOutput(true);
        rlv_print_meds.DataSource = dt_result;
        rlv_print_meds.DataBind();

        // Now that we have loaded the items, determine if the Optional Fields should be displayed
        if (rlv_print_meds.Items.Count > 0)
        {
            for (int i = 0; i < rlv_print_meds.Items.Count; i++)
            {
                // Every item template is expected to contain a PlaceHolder with this ID. The
                // checkbox value is the same for every item.
                PlaceHolder ph_tmp = (PlaceHolder)rlv_print_meds.Items[i].FindControl("ph_optional_fields");
                bool show_optional = cb_display_optional_fields.Checked;
                ph_tmp.Visible = show_optional;
            }
        }

        //Finally we refresh the Update Panel 
        Update_Print_Meds_Panel.Update();

        //Add Javascript code for calling print method
        ScriptManager.RegisterStartupScript(Update_Print_Meds_Panel, this.GetType(), "click", "PrintMeds()", true);
    }

    /// <summary>
    /// Exports the full medication list, discontinued ones included, to a comma-delimited file.
    /// </summary>
    protected void btn_export_meds_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "StudentMedications.csv";
        Session["ExportFileDelimiter"] = ","; // CSV Delimiter

        DataTable dt_result = LoadStudentMedicationsOutput(true);

        // Remove the unwanted columns
        dt_result.Columns.Remove("AutoSequenceID");

        // The file name, delimiter, table and header-row count are all placed in session before
        // ExportFile_To_Text is called.
        Session["ExportFileDataTable"] = dt_result;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0); // Set to 0 since there is no header row

        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Maps a sort option code to an ORDER BY list for the transaction print. DA and DD mean date
    /// ascending or descending, and M means medication name; for example, "M_DA" sorts by name,
    /// then oldest date first. Any unrecognised code gets the M_DD ordering.
    /// </summary>
    protected string GetInventorySortOrder(string sort_option)
    {
        string sort_order = "";

        if (sort_option == "DA_M")
        {
            sort_order = "TransactionDateOrderBy ASC, ProprietaryName ASC, RemainingDoses DESC";
        }
        else if (sort_option == "DD_M")
        {
            sort_order = "TransactionDateOrderBy DESC, ProprietaryName ASC, RemainingDoses ASC";
        }
        else if (sort_option == "M_DA")
        {
            sort_order = "ProprietaryName ASC, TransactionDateOrderBy ASC, RemainingDoses DESC";
        }
        else // value is M_DD
        {
            sort_order = "ProprietaryName ASC, TransactionDateOrderBy DESC, RemainingDoses ASC";
        }

        return sort_order;
    }

    /// <summary>
    /// Builds the printable transaction history for the current student with a running
    /// remaining-dose balance per medication, then filters it by date range and deleted status and
    /// prints it.
    /// </summary>
    protected void btn_print_trans_Click(object sender, EventArgs e)
    {
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string studentmedtranstable = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        string static_medtransactiontypes = "static_medtransactiontypes";
        string static_medications = "static_medications";

        string user_defined_medications = "medications_user_defined";

        // These raw text-box values are placed later into the DataView RowFilter inside # date
        // delimiters.
        string dateFrom = txt_Trans_From.Text;
        string dateTo = txt_Trans_To.Text;

        string str_sql = "";

        #region Time Format
        string timeFormat = "";
        if (ddl_time.SelectedValue == "12") // 12 Hour
        {
            timeFormat = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24") // 24 Hour (military)
        {
            timeFormat = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL") // Military
        {
            timeFormat = "%H%i";
        }
        else // If not set, default value is 12 Hour
        {
            timeFormat = "%l:%i%p";
        }
        #endregion

        // The ORDER BY chosen here also decides below which direction the running dose balance is
        // accumulated.
        string inv_sort_order = GetInventorySortOrder(ddl_inventory_sort_options.SelectedValue);
        string static_tz = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Select the Transactions
        str_sql = "SELECT t.AutoSequenceID , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), ' %c/%e/%Y %T') AS TransactionDateTime , (CASE WHEN t.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') END) AS TransactionTime , t.TransactionDate AS TransactionDateOrderBy , t.PRN , t.Doses , CAST(0 AS Decimal) AS RemainingDoses , t.TransactionType , t.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , x.TransactionTypeDescription AS TransactionTypeDescription , t.IsBeenDeleted , t.EnteredBy , t.DeletedBy , DATE_FORMAT(CONVERT_TZ(t.UpdateDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate , t.Comment ";
        str_sql += "FROM " + studentmedtranstable + " t ";
        str_sql += "JOIN " + students + " s ON t.StuRefNum = s.StuRefNum ";
        // A LEFT JOIN on the transaction type table, so transactions with an unknown type still
        // appear, with a null description.
        str_sql += "LEFT JOIN " + static_medtransactiontypes + " x ON x.TransactionType = t.TransactionType ";
        str_sql += "JOIN " + static_medications + " meds ON t.ProductNdc = meds.ProductNdc ";
        str_sql += "WHERE t.StuRefNum = " + pStuRefNum + " ";
        str_sql += "UNION ";
        str_sql += "SELECT t2.AutoSequenceID , DATE_FORMAT(t2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(CONVERT_TZ(t2.TransactionDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), ' %c/%e/%Y %T') AS TransactionDateTime , (CASE WHEN t2.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(t2.TransactionDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '" + timeFormat + "') END) AS TransactionTime , t2.TransactionDate AS TransactionDateOrderBy , t2.PRN , t2.Doses , CAST(0 AS Decimal) AS RemainingDoses , t2.TransactionType , t2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , x.TransactionTypeDescription AS TransactionTypeDescription , t2.IsBeenDeleted , t2.EnteredBy , t2.DeletedBy , DATE_FORMAT(CONVERT_TZ(t2.UpdateDate, '" + static_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate , t2.Comment ";
        str_sql += "FROM " + studentmedtranstable + " t2 ";
        str_sql += "JOIN " + students + " s ON t2.StuRefNum = s.StuRefNum ";
        str_sql += "LEFT JOIN " + static_medtransactiontypes + " x ON x.TransactionType = t2.TransactionType ";
        // The second half covers transactions for user-defined medications, matched by their
        // AutoSequenceID cast to text.
        str_sql += "JOIN " + user_defined_medications + " udm ON t2.ProductNdc = CAST(udm.AutoSequenceID as char) ";
        str_sql += "WHERE t2.StuRefNum = " + pStuRefNum + " ";
        // The ORDER BY sorts the combined UNION result. RemainingDoses starts as 0 in every row
        // and is filled in below.
        str_sql += "ORDER BY " + inv_sort_order + ";";

        DataTable dt_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        #region Get Distinct Product NDCs
        // Collects each distinct ProductNdc the student has transactions for, from both medication
        // sources. Each one drives one pass of the running balance below.
        string str_sql2 = "SELECT DISTINCT t.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName ";
        str_sql2 += "FROM " + studentmedtranstable + " t ";
        str_sql2 += "JOIN " + students + " s ON t.StuRefNum = s.StuRefNum ";
        str_sql2 += "JOIN " + static_medications + " meds ON t.ProductNdc = meds.ProductNdc ";
        str_sql2 += "WHERE t.StuRefNum = " + pStuRefNum + " ";
        str_sql2 += "UNION ";
        str_sql2 += "SELECT DISTINCT t2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName ";
        str_sql2 += "FROM " + studentmedtranstable + " t2 ";
        str_sql2 += "JOIN " + students + " s ON t2.StuRefNum = s.StuRefNum ";
        str_sql2 += "JOIN " + user_defined_medications + " udm ON t2.ProductNdc = CAST(udm.AutoSequenceID as char) ";
        str_sql2 += "WHERE t2.StuRefNum = " + pStuRefNum + ";";

        DataTable dt_result2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql2);
        #endregion

        #region Add Remaining Doses Column
        // Both DA_M and M_DA contain "TransactionDateOrderBy ASC", so for those the rows are
        // already oldest first and the balance is summed top to bottom.
        if (inv_sort_order.Contains("TransactionDateOrderBy ASC"))
        {
            // For each product the balance restarts at 0 and only that product's rows are visited,
            // so every medication keeps its own running total.
            for (int transtype = 0; transtype < dt_result2.Rows.Count; transtype++)
            {
                Double remainingDoses = 0;
                string currTransProdNdc = dt_result2.Rows[transtype]["ProductNdc"].ToString();
                for (int i = 0; i < dt_result.Rows.Count; i++)
                {
                    string currTransProdNdc2 = dt_result.Rows[i]["ProductNdc"].ToString();
                    if (currTransProdNdc == currTransProdNdc2)
                    {
                        int AutoSequenceID = Convert.ToInt32(dt_result.Rows[i]["AutoSequenceID"]);
                        Double doses = Convert.ToDouble(dt_result.Rows[i]["Doses"]);
                        string TransactionDate = dt_result.Rows[i]["TransactionDate"].ToString();
                        string rowfindAutoSequenceID = "AutoSequenceID = " + AutoSequenceID;

                        // Deleted transactions add nothing, but they still receive the current
                        // total. For example, +30 then -2 (deleted) then -2 shows 30, 30, 28.
                        if (Convert.ToBoolean(dt_result.Rows[i]["IsBeenDeleted"]) == false)
                        {
                            remainingDoses = remainingDoses + doses;
                        }

                        // Doses carry their sign, with given doses stored as negative by the
                        // treatment handler, so the sum is the quantity left after each
                        // transaction.
                        dt_result.Rows[i]["RemainingDoses"] = remainingDoses;
                    }
                }
            }
        }
        else // DD_M, M_DD
        {
            // For the date-descending orders the newest rows are on top, so walking from the last
            // row upward still accumulates oldest first.
            for (int transtype = 0; transtype < dt_result2.Rows.Count; transtype++)
            {
                Double remainingDoses = 0;
                string currTransProdNdc = dt_result2.Rows[transtype]["ProductNdc"].ToString();
                for (int i = dt_result.Rows.Count - 1; i >= 0; i--)
                {
                    string currTransProdNdc2 = dt_result.Rows[i]["ProductNdc"].ToString();
                    if (currTransProdNdc == currTransProdNdc2)
                    {
                        int AutoSequenceID = Convert.ToInt32(dt_result.Rows[i]["AutoSequenceID"]);
                        Double doses = Convert.ToDouble(dt_result.Rows[i]["Doses"]);
                        string TransactionDate = dt_result.Rows[i]["TransactionDate"].ToString();
                        string rowfindAutoSequenceID = "AutoSequenceID = " + AutoSequenceID;

                        if (Convert.ToBoolean(dt_result.Rows[i]["IsBeenDeleted"]) == false)
                        {
                            remainingDoses = remainingDoses + doses;
                        }

                        dt_result.Rows[i]["RemainingDoses"] = remainingDoses;
                    }
                }
            }
        }
        #endregion

        #region Filter DataView
        DataView dtView;
        string deletedFlag = "";
        // The filter is applied after the balances are computed, so each shown RemainingDoses
        // includes transactions outside the date range and deleted ones in the "Current" view.
        dtView = dt_result.DefaultView;

        // The "Current" view hides deleted transactions; any other view shows them alongside the
        // rest.
        if (ddl_inventory_view_options.SelectedValue == "Current")
        {
            deletedFlag = " AND IsBeenDeleted=0";
        }

        dtView.RowFilter = "TransactionDate >= #" + dateFrom + "# AND TransactionDate <= #" + dateTo + "#" + deletedFlag;

        // The first grid column is hidden on the printout.
        gv_Print.Columns[0].Visible = false;

        gv_Print.DataSource = dtView;
        gv_Print.DataBind();
        #endregion

        //Finally we refresh the Update Panel 
        Update_Print_Trans_Panel.Update();

        //Add Javascript code for calling print method
        ScriptManager.RegisterStartupScript(Update_Print_Trans_Panel, this.GetType(), "click", "PrintTrans()", true);
    }

    /// <summary>
    /// Records doses received for a medication as a positive transaction, then resets the entry
    /// fields and reloads every panel.
    /// </summary>
    protected void btn_ok_submit_Click(object sender, EventArgs e)
    {
        // A missing session token is treated as an expired session and sends the user to the
        // timeout page.
        if (Session["CheckRefreshStudentMed"] != null)
        {
            // The insert runs only when the page's ViewState token matches the session token.
            // Because the token is replaced after each insert, reposting the same page skips the
            // insert but still refreshes the fields and panels.
            if (Session["CheckRefreshStudentMed"].ToString() == ViewState["CheckRefreshStudentMed"].ToString())
            {
                string studentmedtranstable = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
                string symNurseUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                // Get Text field values and set to local variables    
                string submit_amount = txt_submit_amount.Text;
                // The typed amount becomes a double here and is placed directly into the INSERT's
                // value list.
                Double submit_amount_double = My_atof(submit_amount);
                // Round-tripping through int.Parse with the invariant culture makes the selected
                // value a plain integer string; a non-integer value raises a FormatException here.
                string stu_med_id = int.Parse(ddl_medication_list_submit.SelectedValue, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                string prod_ndc = GetProductNdcFromStudentMedicationAutosequenceID(stu_med_id);

                // Record the doses given date
                string date_given = txt_submit_date.Text;
                string time_given = txt_submit_time.Text.Trim();
                // The entered date and time are taken as district time (pDistrictTimeZoneText) and
                // converted to the server's local time before being stored. Display queries
                // convert back with CONVERT_TZ.
                date_given = date_given + " " + Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(time_given);
                // API server's timezone is in whatever timezone as the district mentioned.
                DateTime received_date = TimeZoneInfo.ConvertTime(Convert.ToDateTime(date_given), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
                date_given = Common_thread_safe.ReformatDateTimeForMySQL(received_date.ToString());

                // Record the doses comment
                string comment = txt_submit_comment.Text;
                // A non-empty comment is cleaned and wrapped in quotes, while an empty one becomes
                // the SQL keyword NULL. Either way the result goes into the INSERT unquoted. The
                // insert itself stores TransactionType 0 and PRN 0, and sets both UpdateDate and
                // OriginalEntryDate to NOW().
                if (comment != "")
                {
                    comment = Common_thread_safe.StringCleaner(comment);
                    comment = "'" + comment + "'"; // Used in MySQL statements for inserting either a comment or NULL: "comment"
                }
                else
                {
                    comment = "NULL";
                }

                // Insert submit instance into the database
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + studentmedtranstable + " (StuRefNum, TransactionDate, Doses, ProductNdc, MedAutoSequenceID, EnteredBy, DeletedBy, IsBeenDeleted, TransactionType, PRN, Comment, UpdateDate, OriginalEntryDate) " + "VALUES(" + pStuRefNum + ", '" + date_given + "', " + submit_amount_double + ", '" + prod_ndc + "', " + stu_med_id + ", '" + Common_thread_safe.StringCleaner(symNurseUser) + "', NULL, 0, 0, 0, " + comment + ", NOW(), NOW());");

                // Update the session so the user must always refresh the page before submitting again else they are directed to error page.
                Session["CheckRefreshStudentMed"] = Server.UrlDecode(DateTime.Now.ToString());

            }
            // Update the fields after submitting data        
            txt_submit_date.Text = CurrDate();
            // The time box is refilled with the current time converted to the district zone, so
            // the next entry defaults to now.
            DateTime curTimeSubmit = TimeZoneInfo.ConvertTime(System.DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
            txt_submit_time.Text = CurrTime(curTimeSubmit);
            txt_submit_amount.Text = "";
            txt_submit_comment.Text = "";
            // The panels are reloaded whether or not the insert ran, so a repost still shows
            // current data.
            LoadStudentData(pStuRefNum);
            LoadStudentMedications(false);
            LoadStudentMedicationTransactions();
            LoadStudentAppointments(false);
            LoadStudentDailyAppointments();
            LoadMedicationLists();
        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }
    
    /// <summary>
    /// Records doses given to the student. The same flow as the submit handler applies, but the
    /// amount is stored negated with TransactionType 1 and PRN 1, so it lowers the remaining-dose
    /// balance.
    /// </summary>
    protected void btn_ok_treatment_Click(object sender, EventArgs e)
    {
        if (Session["CheckRefreshStudentMed"] != null)
        {
            if (Session["CheckRefreshStudentMed"].ToString() == ViewState["CheckRefreshStudentMed"].ToString())
            {
                string studentmedtranstable = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
                string symNurseUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                // Get Text field values and set to local variables    
                string treatment_amount = txt_treatment_amount.Text;
                // The INSERT writes a minus sign before this value, so entering 2 stores Doses of
                // -2.
                Double treatment_amount_double = My_atof(treatment_amount);
                // The medication is chosen from the treatment dropdown, and its ProductNdc is
                // looked up from that student medication ID before the insert.
                string stu_med_id = int.Parse(ddl_medication_list_treatment.SelectedValue, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                string prod_ndc = GetProductNdcFromStudentMedicationAutosequenceID(stu_med_id);

                // Record the dose date
                string date_given = txt_treatment_date.Text;
                string time_given = txt_treatment_time.Text.Trim();
                date_given = date_given + " " + Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(time_given);
                // API server's timezone is in whatever timezone as the district mentioned.
                DateTime received_date = TimeZoneInfo.ConvertTime(Convert.ToDateTime(date_given), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
                date_given = Common_thread_safe.ReformatDateTimeForMySQL(received_date.ToString());

                // Record the dose comment
                string comment = txt_treatment_comment.Text;
                // The comment is handled the same way as for submits: cleaned and quoted when
                // present, literal NULL when empty.
                if (comment != "")
                {
                    comment = Common_thread_safe.StringCleaner(comment);
                    comment = "'" + comment + "'"; // Used in MySQL statements for inserting either a comment or NULL: "comment"
                }
                else
                {
                    comment = "NULL";
                }

                // Insert submit instance into the database
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + studentmedtranstable + " (StuRefNum, TransactionDate, Doses, ProductNdc, MedAutoSequenceID, EnteredBy, DeletedBy, IsBeenDeleted, TransactionType, PRN, Comment, UpdateDate, OriginalEntryDate) " + "VALUES(" + pStuRefNum + ", '" + date_given + "', -" + treatment_amount_double + ", '" + prod_ndc + "', " + stu_med_id + ", '" + Common_thread_safe.StringCleaner(symNurseUser) + "', NULL, 0, 1,1," + comment + ", NOW(), NOW());");

                // Update the session so the user must always refresh the page before submitting again else they are directed to error page.
                Session["CheckRefreshStudentMed"] = Server.UrlDecode(DateTime.Now.ToString()); ;

            }
            // Update the fields after submitting data   
            DateTime curTimeTreatment = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
            // The current time is converted before the date field is reset, and both are shown in
            // district time for the next entry.
            txt_treatment_date.Text = CurrDate();
            txt_treatment_time.Text = CurrTime(curTimeTreatment);
            txt_treatment_amount.Text = "";
            txt_treatment_comment.Text = "";
            LoadStudentData(pStuRefNum);
            LoadStudentMedications(false);
            LoadStudentMedicationTransactions();
            LoadStudentAppointments(false);
            LoadStudentDailyAppointments();
            LoadMedicationLists();
        }
        else
        {
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }
}
