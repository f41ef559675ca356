/*
 * Maintains a student's medication and allergy lists in two Telerik RadGrids inside the
 * rpt_custom_health repeater, and saves the repeater's custom health field answers. Each grid's
 * ItemCommand handler switches between browse and edit layouts by toggling command columns and
 * rebinding from the in-memory DataTable (dt_Meds or dt_Allergies) through its Refresh helper.
 * Update commands go to the matching ItemUpdated method, which validates the edit form, runs an
 * SQL UPDATE or INSERT, and mirrors the change into the DataTable so the rebind shows it without
 * re-reading the database. UpdateHealthCustomFieldData turns every repeater item into one UPDATE
 * or INSERT and runs them all as one batch. All of it relies on the page members pStuRefNum,
 * pRepeaterIdxMeds and pRepeaterIdxAllergy.
 */
using System;
using System.Net.Mail;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class student_submission : System.Web.UI.Page {

  /// <summary>
  /// Handles every command from the medication grid by checking the command name. Edit and
  /// InitInsert hide the add button and the Edit/Delete columns and show Update/Cancel, so only one
  /// form is open at a time. Cancel and Delete restore the browse layout, and Update hands off to
  /// rgv_meds_ItemUpdated. The grid is looked up through the repeater instead of through sender.
  /// </summary>
  protected void rgv_meds_ItemCommand(object sender, GridCommandEventArgs e) {
    // pRepeaterIdxMeds must be the index of the repeater item that holds rgv_meds. Otherwise
    // FindControl returns null and the first member access throws NullReferenceException.
    RadGrid rgv_meds = (RadGrid)rpt_custom_health.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
    string studentTable = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

    if (e.CommandName.ToString().Equals("Edit")) {
      // RefreshRadGridMeds clears EditIndexes. It must run before the row is flagged below; called
      // afterwards, it would close the row again.
      RefreshRadGridMeds();
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
      rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
      rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
      rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
      rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
      // e.Item.ItemIndex is the clicked row's position. Because the grid is bound straight to
      // dt_Meds, this position also addresses the matching DataTable row.
      rgv_meds.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
      rgv_meds.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_meds.MasterTableView.Rebind();
    }

    // Same layout switch as Edit, except that no existing row is flagged for editing.
    if (e.CommandName.ToString().Equals("InitInsert")) {
      RefreshRadGridMeds();
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
      rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
      rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
      rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
      rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
      rgv_meds.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_meds.MasterTableView.Rebind();
    }

    // The add button is shown again even when rgv_meds_ItemUpdated cancels the event because a
    // field was empty.
    if (e.CommandName.ToString().Equals("Update")) {
      rgv_meds_ItemUpdated(e, e.Item);
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
    }

    if (e.CommandName.ToString().Equals("Cancel")) {
      RefreshRadGridMeds();
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
      rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
      rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
      rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
      rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
      rgv_meds.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_meds.MasterTableView.Rebind();
    }

    if (e.CommandName.ToString().Equals("Delete")) {

      // The database key comes from dt_Meds at the grid row's position, so the DataTable rows and
      // the grid rows must stay in the same order.
      string selectedRowProductId = this.dt_Meds.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();

      string deleteQuery = "DELETE FROM " + studentTable
        + " WHERE AutoSequenceID = " + selectedRowProductId + ";";

      TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);

      this.dt_Meds.Rows[e.Item.ItemIndex].BeginEdit();
      // DataRow.Delete marks a loaded row as Deleted instead of taking it out of Rows; a row still
      // in the Added state is removed outright. The default view used for binding leaves out
      // Deleted rows, so the rebind below no longer shows it.
      this.dt_Meds.Rows[e.Item.ItemIndex].Delete();

      RefreshRadGridMeds();
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
      rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
      rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
      rgv_meds.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_meds.MasterTableView.Rebind();
      rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
    }

    // Runs after every command, so the client function ShowNeededHealthCustomFields runs again
    // after each grid postback. ScriptManager ignores a second block registered with the same type
    // and key in one request.
    ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
    "ImportScript", ("<script language='javascript'>"
     + "ShowNeededHealthCustomFields();</script>"), false);
  }

  /// <summary>
  /// Runs per bound row. An edited row shows its own Update/Cancel link buttons, and every other
  /// data row hides them. Together with the column toggles in ItemCommand, this leaves only the
  /// edited row with those buttons. Each cast assumes the first control in the column cell is a
  /// LinkButton; if it is not, InvalidCastException is thrown.
  /// </summary>
  protected void rgv_meds_ItemDataBound(object sender, GridItemEventArgs e) {
    if (e.Item is GridEditableItem && e.Item.IsInEditMode) {
      GridEditableItem editedItem = (GridEditableItem)e.Item;
      ((LinkButton)editedItem["UpdateCommandColumn"].Controls[0]).Visible = true;
      ((LinkButton)editedItem["CancelCommandColumn"].Controls[0]).Visible = true;

      // Normalises the row's hidden key so ItemUpdated always has a number to parse. An empty
      // value becomes "0", and "007" round-trips through Int16 to "7". Non-numeric text throws
      // FormatException, and values above 32767 throw OverflowException.
      HiddenField hdn_AutoSequenceID = (HiddenField)editedItem.FindControl("hdn_AutoSequenceID");
      Int16 index = 0;
      if (hdn_AutoSequenceID.Value.Length > 0) {
        index = Convert.ToInt16(hdn_AutoSequenceID.Value);
      }
      else {
        index = 0;
      }
      hdn_AutoSequenceID.Value = index.ToString();
    }
    else if (e.Item is GridDataItem && !e.Item.IsInEditMode) {
      // A GridDataItem is also a GridEditableItem, so the cast used for the cell indexer succeeds.
      GridDataItem item = e.Item as GridDataItem;
      ((LinkButton)((GridEditableItem)item)["UpdateCommandColumn"].Controls[0]).Visible = false;
      ((LinkButton)((GridEditableItem)item)["CancelCommandColumn"].Controls[0]).Visible = false;
    }
  }

  /// <summary>
  /// Called from rgv_meds_ItemCommand with that command's arguments, not as a grid event. The four
  /// text boxes are checked in order, and the method stops at the first empty one. A row index of
  /// zero or more takes the update path; a negative index takes the insert path.
  /// </summary>
  protected void rgv_meds_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow) {

    RadGrid rgv_meds = (RadGrid)rpt_custom_health.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
    HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
    string studentTable = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

    Int16 index = 0;
    if (hdn_AutoSequenceID.Value.Length > 0) {
      index = Convert.ToInt16(hdn_AutoSequenceID.Value);
    }
    else {
      index = 0;
    }

    // The text box IDs must match the controls in the grid's edit form, or FindControl returns
    // null and reading Text throws.
    string pCurrentMedication = ((TextBox)itemRow.FindControl("txt_new_medication")).Text;

    // Only an empty string is rejected; text made only of spaces passes. Setting Canceled and
    // returning before anything is written keeps both dt_Meds and the table unchanged.
    if (pCurrentMedication.Length <= 0) {
      // All four alerts share the key "NameLength". This is harmless because each check returns
      // right after registering its alert.
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter a medication.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    string pCurrentDosage = ((TextBox)itemRow.FindControl("txt_new_dosage")).Text;

    if (pCurrentDosage.Length <= 0) {
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter a dosage.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    string pCurrentHowOften = ((TextBox)itemRow.FindControl("txt_new_howoften")).Text;

    if (pCurrentHowOften.Length <= 0) {
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter how often the med is taken.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    string pCurrentCondition = ((TextBox)itemRow.FindControl("txt_new_conditions")).Text;

    if (pCurrentCondition.Length <= 0) {
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter the condition the medication is taken for.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    if (itemRow.ItemIndex >= 0) {
      // The DataTable is edited here so that the rebind at the end shows the new values without a
      // database read.
      this.dt_Meds.Rows[itemRow.ItemIndex]["Medication"] = pCurrentMedication;
      this.dt_Meds.Rows[itemRow.ItemIndex]["Dosage"] = pCurrentDosage;
      this.dt_Meds.Rows[itemRow.ItemIndex]["HowOften"] = pCurrentHowOften;
      this.dt_Meds.Rows[itemRow.ItemIndex]["Conditions"] = pCurrentCondition;

      // Each text value is escaped with MySqlHelper.EscapeString and wrapped in quotes. The WHERE
      // clause matches both the student and the row key, so only this student's row is changed.
      // The key is parsed again from the hidden field, which ItemDataBound has already set to a
      // number.
      string updateQuery = "UPDATE " + studentTable 
        + " SET Medication = '" + MySqlHelper.EscapeString(pCurrentMedication) 
          + "', Dosage = '" + MySqlHelper.EscapeString(pCurrentDosage) 
            + "', HowOften = '" + MySqlHelper.EscapeString(pCurrentHowOften) 
              + "', Conditions = '" + MySqlHelper.EscapeString(pCurrentCondition) 
                + "' WHERE StuRefNum = '" + pStuRefNum 
                  + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString()
                    + "';";

      TelmeLio.DataAccess.RunNonQueryTransaction(updateQuery);
    }
    else {
      // The new row takes dt_Meds's schema. AutoSequenceID is set neither here nor by the INSERT's
      // column list.
      DataRow dr = this.dt_Meds.NewRow();
      dr["Medication"] = pCurrentMedication;
      dr["Dosage"] = pCurrentDosage;
      // When no column matches the exact case, a DataRow lookup by name falls back to a
      // case-insensitive match. "Howoften" therefore reaches the same column as "HowOften" in the
      // update branch.
      dr["Howoften"] = pCurrentHowOften;
      dr["Conditions"] = pCurrentCondition;
      
      String insertQuery = "INSERT INTO " + studentTable + " (StuRefNum, Medication, Dosage, HowOften, Conditions) VALUES( '" 
        + pStuRefNum + "', '" 
          + MySqlHelper.EscapeString(pCurrentMedication) + "', '" 
            + MySqlHelper.EscapeString(pCurrentDosage) + "', '" 
              + MySqlHelper.EscapeString(pCurrentHowOften) + "', '" 
                + MySqlHelper.EscapeString(pCurrentCondition) + "');";

      // The database write comes before the in-memory add, so if this call throws, dt_Meds is left
      // without the new row.
      TelmeLio.DataAccess.RunNonQueryTransaction(insertQuery);

      this.dt_Meds.Rows.Add(dr);
    }

    // Rebinding clears the edit state and shows Edit/Delete again. Update/Cancel stay as they are
    // at the column level; rgv_meds_ItemDataBound hides them on each non-edited row.
    RefreshRadGridMeds();
    rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
    rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
    rgv_meds.MasterTableView.Rebind();
    rgv_meds.MasterTableView.TableLayout = GridTableLayout.Fixed;

  }

  /// <summary>
  /// Returns the student's allergy rows. If there are none, it builds an empty table with only the
  /// three columns the allergy grid binds to, so the grid still has a schema to bind.
  /// </summary>
  protected DataTable GetStudentAllergies() {

    string studentTable = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

    // pStuRefNum is put in unquoted here, unlike in the UPDATE and INSERT statements, so it must
    // be a bare literal that MySQL can parse.
    string sqlMeds = "SELECT * FROM " + studentTable + " WHERE StuRefNum = " + pStuRefNum + ";";
    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlMeds);

    if (dt.Rows.Count > 0) {
      return dt;
    }
    else {
      DataTable newDt = new DataTable();
      newDt.Columns.Add(new DataColumn("AutoSequenceID"));
      newDt.Columns.Add(new DataColumn("Allergy"));
      newDt.Columns.Add(new DataColumn("Reaction"));

      return newDt;
    }
  }

  /// <summary>
  /// Works the same way as rgv_meds_ItemCommand, but on rgv_allergies, which is found through
  /// pRepeaterIdxAllergy and backed by dt_Allergies.
  /// </summary>
  protected void rgv_allergies_ItemCommand(object sender, GridCommandEventArgs e) {
    RadGrid rgv_allergies = (RadGrid)rpt_custom_health.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
    string studentTable = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

    if (e.CommandName.ToString().Equals("Edit")) {
      // Must run before the row is flagged below, because the refresh clears EditIndexes.
      RefreshRadGridAllergies();
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
      rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
      rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_allergies.MasterTableView.Rebind();
    }

    if (e.CommandName.ToString().Equals("InitInsert")) {
      RefreshRadGridAllergies();
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
      rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_allergies.MasterTableView.Rebind();
    }

    if (e.CommandName.ToString().Equals("Update")) {
      rgv_allergies_ItemUpdated(e, e.Item);
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
    }

    if (e.CommandName.ToString().Equals("Cancel")) {
      RefreshRadGridAllergies();
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
      rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
      rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_allergies.MasterTableView.Rebind();
    }

    if (e.CommandName.ToString().Equals("Delete")) {

      // The key is taken from dt_Allergies at the grid row's position, so the row order of the
      // grid and the DataTable must match.
      string selectedRowProductId = this.dt_Allergies.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();

      string deleteQuery = "DELETE FROM " + studentTable
        + " WHERE AutoSequenceID = " + selectedRowProductId + ";";

      TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);

      this.dt_Allergies.Rows[e.Item.ItemIndex].BeginEdit();
      // Marks the row Deleted, or removes it if it was added in memory. The default view used by
      // the rebind then hides it.
      this.dt_Allergies.Rows[e.Item.ItemIndex].Delete();

      RefreshRadGridAllergies();
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
      rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
      rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Fixed;
      rgv_allergies.MasterTableView.Rebind();
      rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
    }

    // Same client call as in the medication handler. A duplicate registration with this key is
    // ignored within one request.
    ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
    "ImportScript", ("<script language='javascript'>"
     + "ShowNeededHealthCustomFields();</script>"), false);
  }

  /// <summary>
  /// Same per-row button logic as rgv_meds_ItemDataBound. An empty hidden key becomes "0";
  /// non-numeric text or values above 32767 throw.
  /// </summary>
  protected void rgv_allergies_ItemDataBound(object sender, GridItemEventArgs e) {
    if (e.Item is GridEditableItem && e.Item.IsInEditMode) {
      GridEditableItem editedItem = (GridEditableItem)e.Item;
      ((LinkButton)editedItem["UpdateCommandColumn"].Controls[0]).Visible = true;
      ((LinkButton)editedItem["CancelCommandColumn"].Controls[0]).Visible = true;

      HiddenField hdn_AutoSequenceID = (HiddenField)editedItem.FindControl("hdn_AutoSequenceID");
      Int16 index = 0;
      if (hdn_AutoSequenceID.Value.Length > 0) {
        index = Convert.ToInt16(hdn_AutoSequenceID.Value);
      }
      else {
        index = 0;
      }
      hdn_AutoSequenceID.Value = index.ToString();
    }
    else if (e.Item is GridDataItem && !e.Item.IsInEditMode) {
      GridDataItem item = e.Item as GridDataItem;
      ((LinkButton)((GridEditableItem)item)["UpdateCommandColumn"].Controls[0]).Visible = false;
      ((LinkButton)((GridEditableItem)item)["CancelCommandColumn"].Controls[0]).Visible = false;
    }
  }

  /// <summary>
  /// Called from rgv_allergies_ItemCommand. It requires both an allergy and a reaction. An empty
  /// value raises an alert and cancels the event before anything is written.
  /// </summary>
  protected void rgv_allergies_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow) {

    RadGrid rgv_allergies = (RadGrid)rpt_custom_health.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
    HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
    string studentTable = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

    Int16 index = 0;
    if (hdn_AutoSequenceID.Value.Length > 0) {
      index = Convert.ToInt16(hdn_AutoSequenceID.Value);
    }
    else {
      index = 0;
    }

    string pCurrentAllergy = ((TextBox)itemRow.FindControl("txt_new_allergy")).Text;

    if (pCurrentAllergy.Length <= 0) {
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter an allergy.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    string pCurrentReaction = ((TextBox)itemRow.FindControl("txt_new_reaction")).Text;

    if (pCurrentReaction.Length <= 0) {
      ScriptManager.RegisterClientScriptBlock(
      this, typeof(Page),
      "NameLength",
      "<script language='javascript'>alert('Please enter a reaction.'); </script>",
      false);
      Event.Canceled = (true);
      return;
    }

    // A row index of zero or more updates the existing row matched by student and key. A negative
    // index inserts a new row for pStuRefNum.
    if (itemRow.ItemIndex >= 0) {
      this.dt_Allergies.Rows[itemRow.ItemIndex]["Allergy"] = pCurrentAllergy;
      this.dt_Allergies.Rows[itemRow.ItemIndex]["Reaction"] = pCurrentReaction;

      // The text values are escaped and quoted. The key comes from the hidden field, which
      // ItemDataBound normalised to a number.
      string updateQuery = "UPDATE " + studentTable 
        + " SET Allergy = '" + MySqlHelper.EscapeString(pCurrentAllergy) 
          + "', Reaction = '" + MySqlHelper.EscapeString(pCurrentReaction) 
            + "' WHERE StuRefNum = '" + pStuRefNum 
              + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString()
                + "';";

      TelmeLio.DataAccess.RunNonQueryTransaction(updateQuery);
    }
    else {
      // The new in-memory row is only added after the INSERT call returns, so if that call throws,
      // dt_Allergies is unchanged.
      DataRow dr = this.dt_Allergies.NewRow();
      dr["Allergy"] = pCurrentAllergy;
      dr["Reaction"] = pCurrentReaction;

      String insertQuery = "INSERT INTO " + studentTable 
        + " (StuRefNum, Allergy, Reaction) VALUES( '" + pStuRefNum 
          + "', '" + MySqlHelper.EscapeString(pCurrentAllergy) 
            + "', '" + MySqlHelper.EscapeString(pCurrentReaction) + "');";

      TelmeLio.DataAccess.RunNonQueryTransaction(insertQuery);

      this.dt_Allergies.Rows.Add(dr);
    }

    // The rebind clears edit mode and shows Edit/Delete again. The Update/Cancel buttons are
    // hidden per row by rgv_allergies_ItemDataBound.
    RefreshRadGridAllergies();
    rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
    rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
    rgv_allergies.MasterTableView.Rebind();
    rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Fixed;

  }

  /// <summary>
  /// Binds the grid to the current dt_Meds, clears every edit index, then rebinds. Callers that
  /// want a row in edit mode must flag it after this call.
  /// </summary>
  protected void RefreshRadGridMeds() {
    RadGrid rgv_meds = (RadGrid)rpt_custom_health.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
    rgv_meds.DataSource = dt_Meds;
    rgv_meds.DataBind();
    rgv_meds.EditIndexes.Clear();
    rgv_meds.Rebind();
  }

  /// <summary>
  /// Same steps as RefreshRadGridMeds, using dt_Allergies and the grid found through
  /// pRepeaterIdxAllergy.
  /// </summary>
  protected void RefreshRadGridAllergies() {
    RadGrid rgv_allergies = (RadGrid)rpt_custom_health.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
    rgv_allergies.DataSource = dt_Allergies;
    rgv_allergies.DataBind();
    rgv_allergies.EditIndexes.Clear();
    rgv_allergies.Rebind();
  }

  /// <summary>
  /// Reads the student's submission id, a submit date and any saved field rows. It then converts
  /// each repeater item into an SQL value and runs every statement in one RunNonQueryTransaction
  /// call. If saved rows exist, each field is updated or inserted by its number; if none exist,
  /// every field is inserted.
  /// </summary>
  protected void UpdateHealthCustomFieldData() {

    string incomingStuSubmissionTable = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
    string incomingStuSubmissionMainTable = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
    string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

    string incomingStuSubmissionMainTableQuery = "SELECT IncomingStudentSubmissionID FROM " + incomingStuSubmissionMainTable + " WHERE StuRefNum = " + pStuRefNum + ";";
    DataTable incomingStuSubmissionMainTableTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(incomingStuSubmissionMainTableQuery);
    // Rows[0] requires a submission row for the student; with none, IndexOutOfRangeException is
    // thrown. Convert.ToInt16 limits the id to 32767 before it is widened to int, and a larger id
    // throws OverflowException.
    int pIncomingStuSubmissionID = Convert.ToInt16(incomingStuSubmissionMainTableTable.Rows[0]["IncomingStudentSubmissionID"]);

    // IFNULL substitutes NOW() when the student has no registration date, so the returned date
    // column is never empty when the student row exists.
    string pLastStuRegistration = "SELECT IFNULL(s.LastStuRegistrationDate,NOW()) AS LastStuRegistrationDate, s.sturefnum, s.firstname, s.lastname FROM " + studentTable + " s WHERE s.StuRefNum = " + pStuRefNum + ";";
    DataTable pLastStuRegistrationTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pLastStuRegistration);

    // The default is the unquoted SQL expression NOW(). When the student row exists, it is
    // replaced by a quoted literal built from ReformatDateTimeForMySQL's result.
    string submitDate = "NOW()";

    if (pLastStuRegistrationTable.Rows.Count > 0) {
      submitDate = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(pLastStuRegistrationTable.Rows[0]["LastStuRegistrationDate"].ToString()) + "'";
    }


    string sql = "SELECT IncomingStudentSubmissionID , HealthCustomFieldNum , DataField FROM " + incomingStuSubmissionTable + " WHERE StuRefNum = " + pStuRefNum + ";";

    DataTable dtExistingData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

    // Statements accumulate here, each ending in a semicolon. Updates run before inserts in the
    // combined batch.
    string modifyQuery = "";
    string insertQuery = "";

    if (dtExistingData.Rows.Count > 0) {

      // Every repeater item must contain all the controls named below. hdn_data_type and
      // txt_custom_field_number must hold integers, or Convert.ToInt32 throws. Because the batch
      // only runs after the loop, a throw writes nothing.
      for (int i = 0; i < rpt_custom_health.Items.Count; i++) {

        int pCurrentType = Convert.ToInt32(((HiddenField)(rpt_custom_health.Items[i].FindControl("hdn_data_type"))).Value);
        int pCurentCustomHealthFieldNum = Convert.ToInt32(((TextBox)(rpt_custom_health.Items[i].FindControl("txt_custom_field_number"))).Text);

        TextBox txt_custom_field_student_data = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data");
        TextBox txt_custom_field_student_data_2 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_2");
        TextBox txt_custom_field_student_data_3 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_3");

        DropDownList ddl_custom_field_student_data = (DropDownList)rpt_custom_health.Items[i].FindControl("ddl_custom_field_student_data");

        HiddenField hdn_showing_dll = (HiddenField)rpt_custom_health.Items[i].FindControl("hdn_showing_dll");

        CheckBox cb_is_health_history = (CheckBox)rpt_custom_health.Items[i].FindControl("cb_is_health_history");

        string pCustomFieldData = "";
        string pCustomFieldData_2 = "";

        bool pIsHealthHistory = cb_is_health_history.Checked;

        // Health-history items take two values from the _2 and _3 text boxes. They are escaped but
        // not quoted here; the quotes are added when the statement is built.
        if (pIsHealthHistory) {
          pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(txt_custom_field_student_data_2.Text));
          pCustomFieldData_2 = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(txt_custom_field_student_data_3.Text));
        }
        else {

          // "0" reads the text box and "1" reads the drop-down. Any other flag leaves the value
          // empty, so it is stored as NULL.
          if (hdn_showing_dll.Value == "0") {
            pCustomFieldData = txt_custom_field_student_data.Text;
          }
          if (hdn_showing_dll.Value == "1") {
            pCustomFieldData = ddl_custom_field_student_data.SelectedValue;
          }

          // An empty value becomes the unquoted SQL NULL, and every other path yields a quoted
          // literal. This is why the statements for non-history items add no quotes of their own.
          if (pCustomFieldData == "") {
            pCustomFieldData = "NULL";
          }
          else {
            // Type 1 and the default case do the same thing. Type 2 keeps only text that
            // Convert.ToInt32 accepts: "12" becomes '12', while "abc" or "99999999999" becomes
            // '0'. For type 3, if ReformatDateForMySQL throws, today's date is used, formatted by
            // DateTime.ToString under the current culture.
            switch (pCurrentType) {
              case 1:
                pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData));
                pCustomFieldData = "'" + pCustomFieldData + "'";
                break;
              //Numeric
              case 2:
                pCustomFieldData = GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData);
                try {
                  Convert.ToInt32(pCustomFieldData);
                  pCustomFieldData = "'" + MySqlHelper.EscapeString(pCustomFieldData) + "'";
                }
                catch {
                  pCustomFieldData = "'0'";
                }
                break;
              //Date
              case 3:
                try {
                  pCustomFieldData = GalmeNia.Common_thread_safe.ReformatDateForMySQL(pCustomFieldData);
                  pCustomFieldData = "'" + MySqlHelper.EscapeString(pCustomFieldData) + "'";
                }
                catch {
                  pCustomFieldData = "'" + DateTime.Today.ToString() + "'";
                }
                break;
              //Default
              default:
                pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData));
                pCustomFieldData = "'" + pCustomFieldData + "'";
                break;
            }
          }
        }

        // DataTable.Select filters the saved rows by field number. A match sends this field to
        // UPDATE and no match sends it to INSERT, so fields added since the last save are inserted
        // next to updated ones.
        DataRow[] row_of_student_data = dtExistingData.Select("HealthCustomFieldNum = " + pCurentCustomHealthFieldNum.ToString());

        if (row_of_student_data.Length != 0) {

          // History values were only escaped above, so they are wrapped in quotes here; both data
          // columns and the submit date are set.
          if (pIsHealthHistory) {
            modifyQuery = modifyQuery + "UPDATE " + incomingStuSubmissionTable
                                + " SET DataField = '" + pCustomFieldData
                                + "' , DataField2 = '" + pCustomFieldData_2
                                + "' , SubmitDate = " + submitDate
                                + " WHERE HealthCustomFieldNum = " + pCurentCustomHealthFieldNum.ToString()
                                + " AND StuRefNum = " + pStuRefNum + ";";
          }
          else {
            // pCustomFieldData is already either NULL or a quoted literal, so it is appended
            // as-is.
            modifyQuery = modifyQuery + "UPDATE " + incomingStuSubmissionTable
                                + " SET DataField = " + pCustomFieldData
                                + " , SubmitDate = " + submitDate
                                + " WHERE HealthCustomFieldNum = " + pCurentCustomHealthFieldNum.ToString()
                                + " AND StuRefNum = " + pStuRefNum + ";";
          }
        }
        else {
          if (pIsHealthHistory) {
            insertQuery = insertQuery + "INSERT INTO " + incomingStuSubmissionTable 
                                + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, DataField2, SubmitDate) VALUES (" 
                                  + pIncomingStuSubmissionID.ToString() + ", " 
                                    + pCurentCustomHealthFieldNum.ToString() + ", " 
                                      + pStuRefNum + ", '" 
                                        + pCustomFieldData + "', '" 
                                          + pCustomFieldData_2 + "', "
                                            + submitDate + ");";
          }
          else {
            insertQuery = insertQuery + "INSERT INTO " + incomingStuSubmissionTable 
                                + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, SubmitDate) VALUES (" 
                                  + pIncomingStuSubmissionID.ToString() + ", " 
                                    + pCurentCustomHealthFieldNum.ToString() + ", " 
                                      + pStuRefNum + ", " 
                                        + pCustomFieldData + ", "
                                          + submitDate + ");";
          }
        }
      }

      // With no repeater items both strings stay empty, and no database call is made.
      if (modifyQuery != "" || insertQuery != "")
        TelmeLio.DataAccess.RunNonQueryTransaction(modifyQuery + insertQuery);
    }
    else {
      // No saved rows exist for the student, so every repeater item becomes an INSERT. The value
      // conversion is the same as above, plus case 4.
      for (int i = 0; i < rpt_custom_health.Items.Count; i++) {

        int pCurrentType = Convert.ToInt32(((HiddenField)(rpt_custom_health.Items[i].FindControl("hdn_data_type"))).Value);
        int pCurentCustomHealthFieldNum = Convert.ToInt32(((TextBox)(rpt_custom_health.Items[i].FindControl("txt_custom_field_number"))).Text);

        TextBox txt_custom_field_student_data = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data");
        TextBox txt_custom_field_student_data_2 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_2");
        TextBox txt_custom_field_student_data_3 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_3");

        DropDownList ddl_custom_field_student_data = (DropDownList)rpt_custom_health.Items[i].FindControl("ddl_custom_field_student_data");

        HiddenField hdn_showing_dll = (HiddenField)rpt_custom_health.Items[i].FindControl("hdn_showing_dll");

        CheckBox cb_is_health_history = (CheckBox)rpt_custom_health.Items[i].FindControl("cb_is_health_history");

        string pCustomFieldData = "";
        string pCustomFieldData_2 = "";

        bool pIsHealthHistory = cb_is_health_history.Checked;

        if (pIsHealthHistory) {
          pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(txt_custom_field_student_data_2.Text));
          pCustomFieldData_2 = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(txt_custom_field_student_data_3.Text));
        }
        else {

          if (hdn_showing_dll.Value == "0") {
            pCustomFieldData = txt_custom_field_student_data.Text;
          }
          if (hdn_showing_dll.Value == "1") {
            pCustomFieldData = ddl_custom_field_student_data.SelectedValue;
          }

          if (pCustomFieldData == "") {
            pCustomFieldData = "NULL";
          }
          else {
            switch (pCurrentType) {
              case 1:
                pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData));
                pCustomFieldData = "'" + pCustomFieldData + "'";
                break;
              //Numeric
              case 2:
                pCustomFieldData = GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData);
                try {
                  Convert.ToInt32(pCustomFieldData);
                  pCustomFieldData = "'" + MySqlHelper.EscapeString(pCustomFieldData) + "'";
                }
                catch {
                  pCustomFieldData = "'0'";
                }
                break;
              //Date
              case 3:
                try {
                  pCustomFieldData = GalmeNia.Common_thread_safe.ReformatDateForMySQL(pCustomFieldData);
                  pCustomFieldData = "'" + MySqlHelper.EscapeString(pCustomFieldData) + "'";
                }
                catch {
                  pCustomFieldData = "'" + DateTime.Today.ToString() + "'";
                }
                break;
              //Allergy/Meds
              case 4:
                // Type 4 stores the fixed text 'See Meds Table' in place of the entered value. The
                // branch above has no case 4, so there a type-4 value goes through the default
                // case.
                pCustomFieldData = "'See Meds Table'";
                break;
              //Default
              default:
                pCustomFieldData = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(pCustomFieldData));
                pCustomFieldData = "'" + pCustomFieldData + "'";
                break;
            }
          }
        }

        // History items store both escaped values, quoted here, in DataField and DataField2.
        if (pIsHealthHistory) {
          insertQuery = insertQuery + "INSERT INTO " + incomingStuSubmissionTable 
                                + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, DataField2, SubmitDate) VALUES (" 
                                  + pIncomingStuSubmissionID.ToString() + ", " 
                                    + pCurentCustomHealthFieldNum.ToString() + ", " 
                                      + pStuRefNum + ", '" 
                                        + pCustomFieldData + "', '" 
                                          + pCustomFieldData_2 + "', "
                                            + submitDate + ");";
        }
        else {
          insertQuery = insertQuery + "INSERT INTO " + incomingStuSubmissionTable 
                                + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, SubmitDate) VALUES (" 
                                  + pIncomingStuSubmissionID.ToString() + ", " 
                                    + pCurentCustomHealthFieldNum.ToString() + ", " 
                                      + pStuRefNum + ", " 
                                        + pCustomFieldData + ", "
                                          + submitDate + ");";
        }
      }

      // insertQuery is non-empty whenever the repeater has at least one item.
      if (insertQuery != "")
        TelmeLio.DataAccess.RunNonQueryTransaction(insertQuery);
    }
  }
}
