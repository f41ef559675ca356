/*
 * Manages a student's medication records and their inventory transactions from a page built on
 * Telerik grids and a list view, writing every change directly to year-specific database tables.
 * Transaction edits are never applied in place: the edited values are inserted as a new row and
 * the old row is soft-deleted, while delete and undelete only flip the IsBeenDeleted flag. Updates
 * and deletes of medication records are blocked when transactions or a duplicate active record
 * exist, and each handler then reloads the medication, transaction and appointment data. The
 * handlers share the pStuRefNum field and the user object in Session["currUserObject"], and they
 * build SQL by concatenation, passing numbers through SqlNumber and text through StringCleaner.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Globalization;
using Telerik.Web.UI;
using GalmeNia;
using NorleTro;
using TelmeLio;
using System.Drawing;

public partial class edit_student_medications : System.Web.UI.Page
{
    /// <summary>
    /// Turns user or control text into a numeric SQL literal. It returns the parsed value in
    /// invariant form, or the bare word NULL when the text is null or unparseable. For example, "
    /// 12 " gives "12", "1,234.5" gives "1234.5", and "abc" or "" gives NULL. In a WHERE clause "=
    /// NULL" matches no rows in SQL, so an unparseable id makes the statement affect or return
    /// nothing.
    /// </summary>
    private static string SqlNumber(string value)
    {
        decimal number;
        // NumberStyles.Number allows surrounding whitespace, a sign, a decimal point and thousands
        // separators but no exponent, so "1e3" falls through to NULL.
        if (value != null && decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Saves an edited inventory transaction. It reads the row's edit controls, converts the
    /// entered date and time to server time, and refuses the save when the parent medication record
    /// is soft-deleted. Otherwise it inserts a replacement row and soft-deletes the edited one,
    /// then reloads the grid and takes the row out of edit mode.
    /// </summary>
    protected void Rad_gv_inventory_ItemUpdated(GridItem itemRow)
    {
        var sqlTableNameStudentMedicationTransactions = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        var sqlTableNameStudentMedications = SqlTableDefinitions.GetAYearTablename("student_medications");

        // The index is captured before the reload so the same position can be taken out of edit
        // mode once the data is bound again.
        int rowIndex = itemRow.ItemIndex;

        var theUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        TextBox txt_comment = (TextBox)itemRow.FindControl("txt_comment");
        string comment = txt_comment.Text;
        TextBox txt_doses = (TextBox)itemRow.FindControl("txt_doses");
        // My_atof yields 0 for blank or non-numeric input, so a bad dose entry is stored as a zero
        // dose rather than rejected.
        double doses = My_atof(txt_doses.Text.Trim());
        TextBox txt_transaction_date = (TextBox)itemRow.FindControl("txt_transaction_date");
        TextBox txt_transaction_time = (TextBox)itemRow.FindControl("txt_transaction_time");
        // Date text and reformatted time text are joined with a space and parsed together on the
        // next line.
        string transaction_date_time = txt_transaction_date.Text.Trim() + " " + Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(txt_transaction_time.Text.Trim());
        // The entered time is read as district time (pDistrictTimeZoneText) and converted to the
        // server's local zone before storing. Convert.ToDateTime throws on text it cannot parse,
        // and FindSystemTimeZoneById throws on an unknown zone id.
        DateTime dt = TimeZoneInfo.ConvertTime(Convert.ToDateTime(transaction_date_time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
        // The value is quoted here so it can be dropped straight into the INSERT as a SQL literal.
        transaction_date_time = "'" + Common_thread_safe.ReformatDateTimeForMySQL(dt.ToString()) + "'";

        HiddenField hdn_sequence_id = (HiddenField)itemRow.FindControl("hdn_sequence_id");
        HiddenField hdn_stu_ref_num = (HiddenField)itemRow.FindControl("hdn_stu_ref_num");
        HiddenField hdn_product_ndc = (HiddenField)itemRow.FindControl("hdn_product_ndc");
        HiddenField hdn_med_autosequence_id = (HiddenField)itemRow.FindControl("hdn_med_autosequence_id");        
        HiddenField hdn_transaction_type = (HiddenField)itemRow.FindControl("hdn_transaction_type");
        var medicationAutoSequenceIDValue = hdn_med_autosequence_id.Value;

        // Looks up the deletion flag of the parent medication record. When no row matches,
        // isBeenDeleted stays false and the edit proceeds.
        var dt_check_deleted = DataAccess.RunSqlQuerywithDataTable("SELECT IsBeenDeleted FROM " + sqlTableNameStudentMedications + " WHERE AutoSequenceID = " + SqlNumber(medicationAutoSequenceIDValue) + ";");
        bool isBeenDeleted = false;
        if(dt_check_deleted.Rows.Count > 0)
        {
            isBeenDeleted = Convert.ToBoolean(dt_check_deleted.Rows[0]["IsBeenDeleted"]);
        }

        var doseSymbol = "";
        // Non-zero transaction types with a positive dose are stored as negative. For example,
        // type "2" with 3 doses becomes -3, and type "0" with 3 doses stays 3. A dose already
        // entered as negative gets no extra sign, so type "2" with -3 stays -3.
        if(hdn_transaction_type.Value != "0" && doses > 0)
        {
            doseSymbol = "-";
        }
               
        // The PRN column is 1 only for transaction type "1" and 0 for every other type.
        var prnStatus = (hdn_transaction_type.Value == "1") ? "1" : "0";
        // An empty comment is stored as SQL NULL, while a non-empty one is cleaned and quoted.
        if (comment != "")
        {
            comment = Common_thread_safe.StringCleaner(comment);
            comment = "'" + comment + "'";
        }
        else {
            comment = "NULL";
        }

        if (!isBeenDeleted)
        {
            // The new row gets NOW() for both UpdateDate and OriginalEntryDate and starts
            // undeleted with no DeletedBy. The row being edited is then marked deleted by the
            // current user. The two statements run as separate calls, one after the other.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + sqlTableNameStudentMedicationTransactions + " (StuRefNum, TransactionDate, Doses, ProductNdc, MedAutoSequenceID, EnteredBy, DeletedBy, IsBeenDeleted, TransactionType, PRN, Comment, UpdateDate, OriginalEntryDate) VALUES(" + SqlNumber(pStuRefNum) + ", " + transaction_date_time + ", " + doseSymbol + doses.ToString() + ", '" + Common_thread_safe.StringCleaner(hdn_product_ndc.Value) + "', " + SqlNumber(medicationAutoSequenceIDValue) + ", '" + Common_thread_safe.StringCleaner(theUserName) + "', NULL, 0, " + SqlNumber(hdn_transaction_type.Value) +", "+ prnStatus + ", "+ comment + ", NOW(), NOW());");
            // The StuRefNum condition limits the soft delete to the current student's own
            // transaction.
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlTableNameStudentMedicationTransactions + " SET IsBeenDeleted = 1 , UpdateDate = NOW() , DeletedBy = '" + Common_thread_safe.StringCleaner(theUserName) + "' WHERE AutoSequenceID = " + SqlNumber(hdn_sequence_id.Value) + " AND StuRefNum = " + SqlNumber(pStuRefNum) + ";");
        }
        else {
            // Nothing is written in this branch; the user only sees an alert through the inventory
            // update panel.
            ScriptManager.RegisterClientScriptBlock(update_panel_inventory, this.GetType(), "NoUnDelete", "<script language='javascript'>alert('You can not edit an inventory transaction when its medication has been deleted. Please contact zenretix with questions.'); </script>", false);
        }
        // The reload runs whether or not the save happened, so the grid always shows the database
        // state.
        this.LoadStudentMedicationTransactions();

        // This relies on a row still existing at the captured index after the reload.
        Rad_gv_inventory.MasterTableView.Items[rowIndex].Edit = false;
        Rad_gv_inventory.MasterTableView.Rebind();
        Rad_gv_inventory.MasterTableView.TableLayout = GridTableLayout.Auto;

        update_panel_inventory.Update();
    }

    /// <summary>
    /// Prepares each inventory grid item as it binds. Rows in edit mode get client-side onblur
    /// validation for date and time, which pairs each TextBox with its HiddenField by client id.
    /// Every data row also gets its dose and deleted-state styling.
    /// </summary>
    protected void Rad_gv_inventory_OnItemBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editform = (GridEditableItem)e.Item;

            //TextBox variables are for eventual entry into the database.
            //So, they cannot be readonly, or else the database will save as blank
            //Most TextBox fields will therefore only be set to readonly=true via code-behind
            //HiddenField variables are repsonsible for functions like the onblur scripts, so they will receive the HiddenField.ClientId's from here

            HiddenField hdn_transaction_date = (HiddenField)editform.FindControl("hdn_transaction_date");
            String hdn_transaction_date_ClientID = hdn_transaction_date.ClientID.ToString();
            TextBox txt_transaction_date = (TextBox)editform.FindControl("txt_transaction_date");
            String txt_transaction_date_ClientID = txt_transaction_date.ClientID.ToString();
            // Both client ids are emitted as literals because ASP.NET generates them at render
            // time and the script cannot know them in advance.
            txt_transaction_date.Attributes.Add("onblur", "return ValidateTransactionDate('" + txt_transaction_date_ClientID + "', '" + hdn_transaction_date_ClientID + "');");

            HiddenField hdn_transaction_time = (HiddenField)editform.FindControl("hdn_transaction_time");
            String hdn_transaction_time_ClientID = hdn_transaction_time.ClientID.ToString();
            TextBox txt_transaction_time = (TextBox)editform.FindControl("txt_transaction_time");
            String txt_transaction_time_ClientID = txt_transaction_time.ClientID.ToString();
            txt_transaction_time.Attributes.Add("onblur", "return ValidateTransactionTime('" + txt_transaction_time_ClientID + "', '" + hdn_transaction_time_ClientID + "');");
        }

        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;

            // This runs for every data item, so the expand/collapse column is hidden no matter
            // which row binds first.
            Rad_gv_inventory.MasterTableView.ExpandCollapseColumn.Display = false;

            LinkButton lb = (LinkButton)item.FindControl("lb_Delete");
            CheckBox cb = (CheckBox)item.FindControl("cb_deleted");
            Label lbl_Doses = (Label)item.FindControl("lbl_doses");
            String lbl_Doses_Text = lbl_Doses.Text;
            TextBox txt_TransactionType_Code = (TextBox)item.FindControl("txt_transaction_type_code");
            // Convert.ToInt32 throws if the hidden type code is not an integer, which stops the
            // bind for this row.
            int transactionTypeCode = Convert.ToInt32(txt_TransactionType_Code.Text);
            Label lbl_TransactionType_Code = (Label)item.FindControl("lbl_transaction_type");
            String lbl_TransactionType_Code_Text = lbl_TransactionType_Code.Text;
            Label lbl_medicationName = (Label)item.FindControl("lbl_medication");
            Label lbl_medicationName_tooltip = (Label)item.FindControl("lbl_med_name_long");
            lbl_medicationName.ToolTip = lbl_medicationName_tooltip.Text;
            Label lbl_entered_by = (Label)item.FindControl("lbl_entered_by");
            Label lbl_deleted_by = (Label)item.FindControl("lbl_deleted_by");
            Label lbl_remaining_doses = (Label)item.FindControl("lbl_remaining_doses");
            Label lbl_comment = (Label)item.FindControl("lbl_comment");

            int row = item.ItemIndex;
            // A minus sign in the dose text marks a consumption, shown in red. Deleted rows are
            // skipped here because the block below grays them.
            if (lbl_Doses_Text.Contains("-") && cb.Checked == false)
            {
                lbl_Doses.ForeColor = Color.Red;
            }
            // Deleted rows get an Undelete link, italics and gray labels. Because this block runs
            // after the red check, it decides the final color of a deleted row.
            if (cb.Checked == true)
            {
                lb.Text = "Undelete";
                item.Font.Italic = true;

                lbl_entered_by.ForeColor = Color.DimGray;
                lbl_deleted_by.ForeColor = Color.DimGray;
                lbl_TransactionType_Code.ForeColor = Color.DimGray;
                lbl_medicationName.ForeColor = Color.DimGray;
                lbl_Doses.ForeColor = Color.DimGray;
                lbl_remaining_doses.ForeColor = Color.DimGray;
                lbl_comment.ForeColor = Color.DimGray;
            }
        }
    }

    /// <summary>
    /// Does the same dose and deleted-row styling for a standard GridView. It finds the delete link
    /// by scanning every cell for a LinkButton whose CommandName is the built-in Delete command,
    /// rather than looking it up by id.
    /// </summary>
    protected void gv_inventory_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cb = (CheckBox)e.Row.FindControl("cb_deleted");
            Label lbl_Doses = (Label)e.Row.FindControl("lbl_doses");
            String lbl_Doses_Text = lbl_Doses.Text;
            TextBox txt_TransactionType_Code = (TextBox)e.Row.FindControl("txt_transaction_type_code");
            int transactionTypeCode = Convert.ToInt32(txt_TransactionType_Code.Text);
            Label lbl_TransactionType_Code = (Label)e.Row.FindControl("lbl_transaction_type");
            String lbl_TransactionType_Code_Text = lbl_TransactionType_Code.Text;
            int row = e.Row.RowIndex;
            if (lbl_Doses_Text.Contains("-") && cb.Checked == false)
            {
                lbl_Doses.ForeColor = Color.Red;
            }
            if (cb.Checked == true)
            {
                foreach (DataControlFieldCell cell in e.Row.Cells)
                {
                    foreach (Control control in cell.Controls)
                    {
                        LinkButton button = control as LinkButton;
                        if (button != null && button.CommandName == DataControlCommands.DeleteCommandName)
                        {
                            button.Text = "Undelete";
                        }
                    }
                }
                e.Row.Font.Italic = true;
            }
        }
    }

    /// <summary>
    /// Toggles a transaction's soft-delete flag. An active row is marked deleted by the current
    /// user. A deleted row is restored only when its parent medication is not deleted; otherwise an
    /// alert is shown. All medication, transaction, appointment and list data are reloaded
    /// afterwards.
    /// </summary>
    protected void Rad_gv_inventory_RowDeleting(GridDataItem row)
    {
        var sqlTableNameStudentMedicationTransactions = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        var sqlTableNameStudentMedications = SqlTableDefinitions.GetAYearTablename("student_medications");

        var theUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        CheckBox cb = (CheckBox)row.FindControl("cb_deleted");
        TextBox txt_TransactionType_Code = (TextBox)row.FindControl("txt_transaction_type_code");
        int sAuxTransactionType = Convert.ToInt32(txt_TransactionType_Code.Text);
        Label lbl_Doses_Number = (Label)row.FindControl("lbl_doses_number");
        double auxDoses = Convert.ToDouble(lbl_Doses_Number.Text);
        TextBox txt_transaction_id = (TextBox)row.FindControl("txt_sequence_id");
        // Despite its name, this variable holds the transaction's sequence id from txt_sequence_id
        // and is used below as its AutoSequenceID.
        string sAuxTransactionDateTime = txt_transaction_id.Text;
        Label lbl_transaction_date_time = (Label)row.FindControl("lbl_transaction_date_time");
        string sAuxTransactionDateTime_Text = lbl_transaction_date_time.Text;
        HiddenField hdn_med_autosequence_id = (HiddenField)row.FindControl("hdn_med_autosequence_id");
        var medicationAutoSequenceIDValue = hdn_med_autosequence_id.Value;

        var dt_check_deleted = DataAccess.RunSqlQuerywithDataTable("SELECT IsBeenDeleted FROM " + sqlTableNameStudentMedications + " WHERE AutoSequenceID = " + SqlNumber(medicationAutoSequenceIDValue) + ";");
        // Rows[0] is read without a count check, so the parent medication row must exist or this
        // line throws.
        bool isBeenDeleted = Convert.ToBoolean(dt_check_deleted.Rows[0]["IsBeenDeleted"]);
                
        // Deleting a transaction does not check the parent medication; only undelete is gated on
        // isBeenDeleted.
        if (cb.Checked == false)
        {
            // Unlike the soft delete in the update handler, this statement leaves UpdateDate
            // unchanged.
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlTableNameStudentMedicationTransactions + " SET IsBeenDeleted = 1, DeletedBy = '" + Common_thread_safe.StringCleaner(theUserName) + "'WHERE AutoSequenceID = " + SqlNumber(sAuxTransactionDateTime) + " AND StuRefNum = " + SqlNumber(pStuRefNum) + ";" );
        }
        else if(cb.Checked == true && isBeenDeleted == false)
        {
            // Restoring clears DeletedBy so the row no longer shows who removed it.
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlTableNameStudentMedicationTransactions + " SET IsBeenDeleted = 0, DeletedBy = NULL WHERE AutoSequenceID = " + SqlNumber(sAuxTransactionDateTime) + " AND StuRefNum = " + SqlNumber(pStuRefNum) + ";");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_inventory, this.GetType(), "NoUnDelete", "<script language='javascript'>alert('You can not undelete an inventory transaction when its medication has been deleted. Please contact zenretix with questions.'); </script>", false);
        }
        // Medications are reloaded together with transactions because deleting a transaction can
        // affect the medication display.
        this.LoadStudentMedications(false);
        this.LoadStudentMedicationTransactions();

        //----------------------Student Daily Appointments Stuff-----------------------
        this.LoadStudentAppointments(false);
        this.LoadStudentDailyAppointments();
        LoadMedicationLists();
        //----------------------Student Daily Appointments Stuff-----------------------
    }

    /// <summary>
    /// Handles item binding for the daily appointments grid, but the column it hides belongs to the
    /// inventory grid (Rad_gv_inventory), not to this grid.
    /// </summary>
    protected void Rad_gv_daily_appointments_OnItemBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;

            Rad_gv_inventory.MasterTableView.ExpandCollapseColumn.Display = false;

            LinkButton lb = (LinkButton)item.FindControl("lb_Delete");
        }
    }

    /// <summary>
    /// Applies the same per-row styling as gv_inventory_OnRowDataBound, including the Undelete
    /// relabel of built-in Delete buttons.
    /// </summary>
    protected void gv_daily_appointments_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cb = (CheckBox)e.Row.FindControl("cb_deleted");
            Label lbl_Doses = (Label)e.Row.FindControl("lbl_doses");
            String lbl_Doses_Text = lbl_Doses.Text;
            TextBox txt_TransactionType_Code = (TextBox)e.Row.FindControl("txt_transaction_type_code");
            int transactionTypeCode = Convert.ToInt32(txt_TransactionType_Code.Text);
            Label lbl_TransactionType_Code = (Label)e.Row.FindControl("lbl_transaction_type");
            String lbl_TransactionType_Code_Text = lbl_TransactionType_Code.Text;
            int row = e.Row.RowIndex;
            if (lbl_Doses_Text.Contains("-") && cb.Checked == false)
            {
                lbl_Doses.ForeColor = Color.Red;
            }
            if (cb.Checked == true)
            {
                foreach (DataControlFieldCell cell in e.Row.Cells)
                {
                    foreach (Control control in cell.Controls)
                    {
                        LinkButton button = control as LinkButton;
                        if (button != null && button.CommandName == DataControlCommands.DeleteCommandName)
                        {
                            button.Text = "Undelete";
                        }
                    }
                }
                e.Row.Font.Italic = true;
            }
        }
    }

    /// <summary>
    /// Moves the page to the first student of the newly chosen grade. It updates the student picker
    /// and Session["studentID"], resolves pStuRefNum from the Students table, and reloads every
    /// data section for that student.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        var sqlTableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        
        string students_studentID = LoadFirstStudent();
        wc_students.SelectedValue = students_studentID;
        Session["studentID"] = students_studentID;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        //We need to set the student ref num here
        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sqlTableNameStudents + " WHERE StudentID = " + SqlNumber(students_studentID) + ";");
        // Rows[0] requires a Students row for the selected id. That student's StuRefNum then
        // becomes the page-wide key used by every later query.
        pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();

        LoadStudentData(pStuRefNum);
        this.LoadStudentMedications(false);
        this.LoadStudentMedicationTransactions();
        //----------------------Student Daily Appointments Stuff-----------------------
        this.LoadStudentAppointments(false);
        this.LoadStudentDailyAppointments();
        LoadMedicationLists();
        //----------------------Student Daily Appointments Stuff-----------------------

        wc_students.Focus();
    }

    /// <summary>
    /// Fills the grade dropdown from either district-wide or building-level grades, depending on
    /// how the user is logged in.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        bool fetch_DistrictNumber_from_database = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(fetch_DistrictNumber_from_database);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(fetch_DistrictNumber_from_database);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        // The three fixed entries are inserted at positions 0, 1 and 2, so they appear in this
        // order above all bound grades. Each has its display text as its value.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Passing true to LoadStudentMedications is the only difference from the plain reloads
    /// elsewhere in this class.
    /// </summary>
    protected void btn_add_student_medications_Click(object sender, EventArgs e)
    {
        this.LoadStudentMedications(true);
    }

    /// <summary>
    /// Parses text as a double using the current culture and returns 0 for anything that fails. For
    /// example, "2.5" gives 2.5 under a period-decimal culture, and "" or "abc" gives 0.
    /// </summary>
    protected double My_atof(string in_str)
    {
        Double tempDouble;
        if (!Double.TryParse(in_str, out tempDouble))
        {
            tempDouble = 0;
        }

        return tempDouble;
    }

    /// <summary>
    /// Saves an edited medication record. It first blocks a change of medication when transactions
    /// exist for the original one, and blocks any save that would duplicate another active record
    /// of the same medication for this student. If both checks pass it writes every field, stamps
    /// discontinuation details when the record is marked discontinued, and reloads the related
    /// data.
    /// </summary>
    protected void rlv_student_medications_RowUpdating(RadListViewDataItem row)
    {
        var sqlTableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var sqlTableNameStudentMedications = SqlTableDefinitions.GetAYearTablename("student_medications");
        var staticMedicationsTableName = "static_medications";
        var medicationsUserDefinedTableName = "medications_user_defined";

        var theUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int row_index = row.DataItemIndex;
        int itemCount = rlv_student_medications.Items.Count;

        // The record id comes from a Label here, whereas the delete handler reads the same id from
        // a HiddenField.
        var medication_AutoSequenceID_Value = ((Label)row.FindControl("lbl_SequenceID")).Text;
                
        RadComboBox wc_medications = (RadComboBox)row.FindControl("wc_medication");
        var medication_ProductNDC = wc_medications.SelectedValue;

        string dateSubmitted = ((TextBox)row.FindControl("txt_submission_date")).Text;
        // A blank submission date is written as the fixed literal below instead of NULL.
        if (dateSubmitted != "")
        {
            dateSubmitted = Common_thread_safe.ReformatDateForMySQL(dateSubmitted);
            dateSubmitted = "'" + dateSubmitted + "'";
        }
        else {
            dateSubmitted = "'0000-00-00 00:00:00'";
        }

        string notification_threshold = ((TextBox)row.FindControl("txt_Edit_notification_threshold")).Text;
        // A blank threshold becomes "0"; any other non-numeric text turns into NULL when SqlNumber
        // is applied in the UPDATE.
        if (notification_threshold == "")
        {
            notification_threshold = "0";
        }

        var form_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_form")).Text);
        var pharmacy_name_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_pharmacy_name")).Text);
        var pharmacy_phone_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_pharmacy_phone")).Text);
        var doctor_name_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_prescribing_doctor_name")).Text);
        var doctor_phone_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_prescribing_doctor_phone")).Text);
        var doctor_fax_value = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_prescribing_doctor_fax")).Text);
        var comment_value = ((TextBox)row.FindControl("txt_comment")).Text;
        comment_value = Common_thread_safe.StringCleaner(comment_value);
        var rx_number = Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_rx_number")).Text);
        bool notification_enabled_value = ((CheckBox)row.FindControl("cb_Edit_notification_threshold_enabled")).Checked;
        bool discontinued = ((CheckBox)row.FindControl("cb_Edit_discontinued")).Checked;
        bool as_needed = ((CheckBox)row.FindControl("cb_Edit_as_needed")).Checked;

        DataTable dtNDC = new DataTable();

        // Finds the record's currently stored NDC. The query looks in both the static medication
        // catalog and the user-defined medications, which are matched by casting their
        // AutoSequenceID to text. A blank id skips the lookup, and the empty table leaves the
        // original NDC as "".
        if (medication_AutoSequenceID_Value != "")
        {
            dtNDC = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sm.ProductNdc AS ProductNdc , sm.AutoSequenceID AS AutoSequenceID , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName FROM " + sqlTableNameStudentMedications + " sm JOIN " + staticMedicationsTableName + " meds ON meds.ProductNdc = sm.ProductNdc WHERE sm.StuRefNum = " + SqlNumber(pStuRefNum) + " AND sm.AutoSequenceID = " + SqlNumber(medication_AutoSequenceID_Value) + " UNION SELECT DISTINCT sm2.ProductNdc as ProductNdc , sm2.AutoSequenceID AS AutoSequenceID, udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName FROM " + sqlTableNameStudentMedications + " sm2 JOIN " + medicationsUserDefinedTableName + " udm ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc WHERE sm2.StuRefNum = " + SqlNumber(pStuRefNum) + " AND sm2.AutoSequenceID = " + SqlNumber(medication_AutoSequenceID_Value) + ";");
        }
        string original_medication_product_ndc_value = "";
        if (dtNDC.Rows.Count > 0)
        {
            // "ProductNDC" matches the query's ProductNdc alias because DataTable column lookup
            // ignores case.
            original_medication_product_ndc_value = dtNDC.Rows[0]["ProductNDC"].ToString();
        }

        bool proceed_to_update = true;
        // The transaction check runs only when the selected medication differs from the stored one
        // and the stored value is not "0000-0000".
        if (original_medication_product_ndc_value != medication_ProductNDC && original_medication_product_ndc_value != "0000-0000")
        {
            if (StudentHasMedicationTransactionsForThisMedication(original_medication_product_ndc_value, medication_AutoSequenceID_Value))
            {
                proceed_to_update = false;

                ScriptManager.RegisterClientScriptBlock(update_panel_student_medications, this.GetType(), "MedNotEditable", "<script language='javascript'>alert('Student already has medication transactions/inventory records for this medication.  You will not be able to change the medication for this record.  Instead, you can mark this medication as Discontinued and then create a new Medication record for this student.'); </script>", false);
            }
        }
        // The duplicate check runs on every save, including saves that keep the same medication.
        // It excludes this record's own id, so re-saving a record never counts as a duplicate of
        // itself.
        if (StudentHasThisMedicationAlreadyInUse(medication_ProductNDC, pStuRefNum, medication_AutoSequenceID_Value))
        {
            proceed_to_update = false;

            // This alert uses the same key as the one above. ASP.NET registers a given type and
            // key only once per request, so when both checks fail only the first message appears.
            ScriptManager.RegisterClientScriptBlock(update_panel_student_medications, this.GetType(), "MedNotEditable", "<script language='javascript'>alert('Student already has this exact same medication in use.  You will not be able to add this medication again for this student until the prior record for this medication is no longer in use by the student. '); </script>", false);
        }

        if (proceed_to_update)
        {
            // The C# booleans are concatenated as "True" or "False" and are read by the database
            // as boolean literals.
            var myQueryUpdateMedications = "UPDATE " + sqlTableNameStudentMedications + " SET ProductNdc = '" + Common_thread_safe.StringCleaner(medication_ProductNDC) + "' , DateSubmitted = " + dateSubmitted + " , NotificationThreshold = " + SqlNumber(notification_threshold) + ", NotificationThresholdEnabled = " + notification_enabled_value + ", AsNeeded = " + as_needed + ", Discontinued = " + discontinued + ", Form = '" + form_value + "' , PharmacyName = '" + pharmacy_name_value + "' , PharmacyPhone = '" + pharmacy_phone_value + "' , PrescribingDoctorName = '" + doctor_name_value + "' , PrescribingDoctorPhone = '" + doctor_phone_value + "' , PrescribingDoctorFax = '" + doctor_fax_value + "' , Comment = '" + comment_value + "' , RxNumber = '" + rx_number + "' , UpdateDate = NOW() ";
            // While Discontinued is checked, every save re-stamps DiscontinuedBy and
            // DiscontinuedDate with the current user and time.
            if (discontinued)
            {
                myQueryUpdateMedications = myQueryUpdateMedications + ", DiscontinuedBy = '" + Common_thread_safe.StringCleaner(theUserName) + "' , DiscontinuedDate = NOW() ";
            }
            // The WHERE fragment has no leading space because every earlier fragment ends with
            // one.
            myQueryUpdateMedications = myQueryUpdateMedications + "WHERE StuRefNum = " + SqlNumber(pStuRefNum) + " AND AutoSequenceID = " + SqlNumber(medication_AutoSequenceID_Value) + ";";
            DataAccess.RunNonQueryTransaction(myQueryUpdateMedications);

            this.LoadStudentMedications(false);
            LoadMedicationLists();

            //----------------------Student Daily Appointments Stuff-----------------------
            this.LoadStudentAppointments(false);
            this.LoadStudentDailyAppointments();
            // The newly selected NDC is passed here, not the originally stored one.
            if (discontinued)
            {
                //----------Cancels Appointments---------
                CheckForAppointmentsForThisMedication(medication_ProductNDC);
            }
            //----------------------Student Daily Appointments Stuff-----------------------
        }
        else {
            // A rejected save still reloads the lists, which discards the user's edits from the
            // screen.
            this.LoadStudentMedications(false);
            LoadMedicationLists();

            this.LoadStudentAppointments(false);
            this.LoadStudentDailyAppointments();
        }
        // The update panel is refreshed explicitly so any registered alert and the reloaded list
        // reach the browser.
        update_panel_student_medications.Update();
    }

    /// <summary>
    /// Returns true when the student has another record, under a different AutoSequenceID, with the
    /// same NDC that is neither discontinued nor deleted. For example, a second active record of
    /// the same NDC returns true, while a discontinued one does not.
    /// </summary>
    protected bool StudentHasThisMedicationAlreadyInUse(string product_ndc_current, string theStuRefNum, string sequence_id)
    {
        bool return_value = false;

        var sqlTableNameStudentMedications = SqlTableDefinitions.GetAYearTablename("student_medications");

        // The student is given by the theStuRefNum parameter here, whereas
        // StudentHasMedicationTransactionsForThisMedication uses the pStuRefNum field instead.
        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT sm.ProductNDC FROM "+sqlTableNameStudentMedications+" sm WHERE sm.ProductNDC = '" + Common_thread_safe.StringCleaner(product_ndc_current) + "' AND sm.StuRefNum = " + SqlNumber(theStuRefNum) + " AND sm.AutoSequenceID != "+ SqlNumber(sequence_id) + " AND sm.Discontinued = 0 AND sm.IsBeenDeleted = 0;");
        if(dt.Rows.Count > 0)
        {
            return_value = true;
        }
        return return_value;
    }

    /// <summary>
    /// Reports whether any non-deleted transaction exists for a medication record, matching on the
    /// record id, the NDC and the current student. The union covers both catalog and user-defined
    /// medications, and only the number of rows returned matters. The selected name and strength
    /// columns are not read.
    /// </summary>
    protected bool StudentHasMedicationTransactionsForThisMedication(string product_ndc, string med_autosequence_id)
    {
        bool return_value = false;
        var sqlTableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        var sqlTableNameStudentMedicationTransactions = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        var staticMedicationsTableName = "static_medications";
        var medicationsUserDefinedTableName = "medications_user_defined";

        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT t.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + sqlTableNameStudentMedicationTransactions + " t JOIN " + sqlTableNameStudents + " s ON t.StuRefNum = s.StuRefNum JOIN " + staticMedicationsTableName + " meds ON t.ProductNdc = meds.ProductNdc WHERE t.StuRefNum = " + SqlNumber(pStuRefNum) + " AND t.MedAutoSequenceID = " + SqlNumber(med_autosequence_id) + " AND t.ProductNdc = '" + Common_thread_safe.StringCleaner(product_ndc) + "' AND t.IsBeenDeleted = 0 UNION SELECT DISTINCT t2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + sqlTableNameStudentMedicationTransactions + " t2 JOIN " + sqlTableNameStudents + " s ON t2.StuRefNum = s.StuRefNum JOIN " + medicationsUserDefinedTableName + " udm ON t2.ProductNdc = CAST(udm.AutoSequenceID AS char) WHERE t2.StuRefNum = " + SqlNumber(pStuRefNum) + " AND t2.MedAutoSequenceID = " + SqlNumber(med_autosequence_id) + " AND t2.ProductNdc = '" + Common_thread_safe.StringCleaner(product_ndc) + "' AND t2.IsBeenDeleted = 0;");
        if (dt.Rows.Count > 0)
        {
            return_value = true;
        }

        return return_value;
    }

    /// <summary>
    /// Soft-deletes a medication record unless it already has live transactions, in which case an
    /// alert suggests marking it Discontinued instead. A successful delete also triggers the
    /// appointment check for that NDC, and every section is reloaded either way.
    /// </summary>
    protected void rlv_student_medications_RowDelete(RadListViewDataItem row)
    {
        var sqlTableNameStudentMedications = SqlTableDefinitions.GetAYearTablename("student_medications");

        var theUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        
        //Find sequenceid value
        var theSeqID = ((HiddenField)row.FindControl("lbl_SequenceID")).Value;
        // Convert.ToInt32 throws if the hidden id is blank or non-numeric. The parsed int is then
        // placed directly into the UPDATE below.
        var studentSequenceID = Convert.ToInt32(theSeqID);

        string medication_ndc = ((Label)row.FindControl("lbl_medication_product_ndc")).Text;
        if (StudentHasMedicationTransactionsForThisMedication(medication_ndc, studentSequenceID.ToString()))
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_student_medications, this.GetType(), "MedNotDeletable", "<script language='javascript'>alert('Student already has medication transactions/inventory records for this medication.  You will not be able to delete this medication record.  Instead, you can mark this medication as Discontinued.'); </script>", false);
        }
        else
        {
            // Only IsBeenDeleted is set; unlike the transaction deletes, no DeletedBy or
            // UpdateDate is recorded.
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlTableNameStudentMedications + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + SqlNumber(pStuRefNum) + " AND AutoSequenceID = " + studentSequenceID + ";");
            //Cancel appointments
            CheckForAppointmentsForThisMedication(medication_ndc);
        }

        //Re-pull information
        this.LoadStudentMedications(false);
        this.LoadStudentMedicationTransactions();

        //----------------------Student Daily Appointments Stuff-----------------------
        this.LoadStudentAppointments(false);
        this.LoadStudentDailyAppointments();
        LoadMedicationLists();
        //----------------------Student Daily Appointments Stuff-----------------------
    }

    /// <summary>
    /// Dispatches list view commands by their exact, case-sensitive name. Edit reloads the data and
    /// puts the clicked item into edit mode, Cancel reloads and rebinds to leave edit mode, and
    /// Delete and Update pass the item to their handlers.
    /// </summary>
    protected void rlv_student_medications_ItemCommand(object source, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Data is reloaded before the Edit flag is set so the rebind on the next line shows
            // fresh values for the item being edited.
            this.LoadStudentMedications(false);
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_student_medications.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            rlv_student_medications_RowDelete(row);
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            rlv_student_medications_RowUpdating(row);
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            this.LoadStudentMedications(false);
            rlv_student_medications.Rebind();
        }
    }
}
