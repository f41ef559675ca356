/*
 * Builds a meal-benefit income guideline table and maintains a session-held table of a family's
 * children for an application page. CreateIncomeGuidelines reads yearly cutoffs for the session's
 * school year from the database and refills that table from a JSON request when it has none.
 * Init_dt_Children creates the children table and stores it in session. populateStudentData then
 * fills dt_Children with enrolled students at the top, and the grid handlers add, edit or delete
 * further rows below them. The condition and income methods copy values between one dt_Children
 * row and the page's checkboxes, text boxes and drop-downs. pNumStudents, pNumChildren and
 * pNumQualify are counters that these methods keep in step with the rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class meals_application : System.Web.UI.Page
{

    /// <summary>
    /// Returns eight rows for household sizes 1 to 8 and a final "each additional person" row. Each
    /// row holds the reduced-price annual cutoff spread over five pay periods, formatted as whole
    /// dollars.
    /// </summary>
    protected DataTable CreateIncomeGuidelines()
    {
        DataTable dt = new DataTable();
        string sql;
        string table_name = "static_lunchdeterminationcutoffs";
        // Convert.ToInt16 turns a missing session value (null) into 0, so the query below would
        // then look for SchoolYear=0.
        short scYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The columns are untyped, so they hold strings. Every cell below is a preformatted string
        // such as "$30,000".
        dt.Columns.Add(new DataColumn("Household Size"));
        dt.Columns.Add(new DataColumn("Yearly"));
        dt.Columns.Add(new DataColumn("Monthly"));
        dt.Columns.Add(new DataColumn("Twice per Month"));
        dt.Columns.Add(new DataColumn("Every Two Weeks"));
        dt.Columns.Add(new DataColumn("Weekly"));

        sql = "SELECT * FROM " + table_name + " WHERE SchoolYear=" + scYear + ";";
        DataTable mealCutoffs_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // With no stored rows for this year, the whole cutoff table is rebuilt from the fetched
        // list. The DELETE clears every year, not just this one, before the inserts run.
        if (mealCutoffs_dt.Rows.Count == 0)
        {
            LunchCollection cutoffCollection = LantaVo.RESTAPI_Common.RestAPIRequestJson<LunchCollection>("http://resources.lunchdata.example/SelroTroCuts/LunchCutoffs.json");
            if (cutoffCollection.Cutoffs != null)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + table_name + ";");
                for (int i = 0; i < cutoffCollection.Cutoffs.Count; i++)
                {
                    // VALUES is positional, so the table's column order must be SchoolYear,
                    // ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta.
                    // Each row is sent as its own statement.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_name + " VALUES (" + cutoffCollection.Cutoffs[i].SchoolYear.ToString() + ", " + cutoffCollection.Cutoffs[i].ReducedAnnualCutoff.ToString() + ", " + cutoffCollection.Cutoffs[i].ReducedAnnualDelta.ToString() + ", " + cutoffCollection.Cutoffs[i].FreeAnnualCutoff.ToString() + ", " + cutoffCollection.Cutoffs[i].FreeAnnualDelta.ToString() + ");");
                }
                // Re-reads only this year's row. If the fetched list has no entry for scYear, this
                // result is empty as well.
                mealCutoffs_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta FROM " + table_name + " WHERE SchoolYear = " + scYear + ";");
            }
        }

        // Only the reduced-price values are read; the free cutoff and delta are stored but not
        // used here. The code expects at least one row at this point, and with none, Rows[0]
        // throws.
        int Cutoff = Convert.ToInt32(mealCutoffs_dt.Rows[0]["ReducedAnnualCutoff"]);
        int Delta = Convert.ToInt32(mealCutoffs_dt.Rows[0]["ReducedAnnualDelta"]);

        for (int i = 0; i < 8; i++)
        {
            // Each extra person adds one Delta. Example: Cutoff 20000 and Delta 5000 give i=2
            // (household of 3) an annual total of 30000.
            double AnnualTotal = Cutoff + ((double)Delta * i);
            DataRow row = dt.NewRow();
            row["Household Size"] = i + 1;
            // Each period value is rounded up, not to the nearest dollar. For an annual total of
            // 30000: monthly is 2500, twice per month is 1250, every two weeks is 30000/26 =
            // 1153.85, shown as "$1,154", and weekly is 576.92, shown as "$577".
            row["Yearly"] = Math.Ceiling(AnnualTotal).ToString("$#,##0");
            row["Monthly"] = Math.Ceiling(AnnualTotal / 12).ToString("$#,##0");
            row["Twice per Month"] = Math.Ceiling(AnnualTotal / 24).ToString("$#,##0");
            row["Every Two Weeks"] = Math.Ceiling(AnnualTotal / 26).ToString("$#,##0");
            row["Weekly"] = Math.Ceiling(AnnualTotal / 52).ToString("$#,##0");

            dt.Rows.Add(row);
        }

        // Applies the same period divisions and rounding up to Delta alone. Example: Delta 5000
        // every two weeks gives 192.3, shown as "$193".
        DataRow addRowInfo = dt.NewRow();
        addRowInfo["Household Size"] = "Each additional person: ";
        addRowInfo["Yearly"] = Math.Ceiling((double)Delta).ToString("$#,##0");
        addRowInfo["Monthly"] = Math.Ceiling((double)Delta / 12).ToString("$#,##0");
        addRowInfo["Twice per Month"] = Math.Ceiling((double)Delta / 24).ToString("$#,##0");
        addRowInfo["Every Two Weeks"] = Math.Ceiling((double)Delta / 26).ToString("$#,##0");
        addRowInfo["Weekly"] = Math.Ceiling((double)Delta / 52).ToString("$#,##0");
        dt.Rows.Add(addRowInfo);

        return dt;
    }

    /// <summary>
    /// Creates an empty children table and saves it in Session["dt_Children"]. All columns default
    /// to string, which is why the flags are kept as the text "true" or "false" and compared with
    /// Equals("true").
    /// </summary>
    public DataTable Init_dt_Children()
    {
        DataTable new_dt_Children = new DataTable();

        new_dt_Children.Columns.Add(new DataColumn("AutoSequenceID"));   //AutoSequenceID of row in DB from tableName
        new_dt_Children.Columns.Add(new DataColumn("StuRefNum"));    //StuRefNum in Database. 
        new_dt_Children.Columns.Add(new DataColumn("RowIndex"));     //rowIndex in Datatable
        new_dt_Children.Columns.Add(new DataColumn("FirstName"));
        new_dt_Children.Columns.Add(new DataColumn("MiddleName"));
        new_dt_Children.Columns.Add(new DataColumn("LastName"));
        new_dt_Children.Columns.Add(new DataColumn("Suffix"));
        new_dt_Children.Columns.Add(new DataColumn("School"));
        new_dt_Children.Columns.Add(new DataColumn("Grade"));
        new_dt_Children.Columns.Add(new DataColumn("IsStudent"));
        new_dt_Children.Columns.Add(new DataColumn("FosterCare"));
        new_dt_Children.Columns.Add(new DataColumn("McKinneyVento"));
        new_dt_Children.Columns.Add(new DataColumn("Mep"));
        new_dt_Children.Columns.Add(new DataColumn("RunawayHomeless"));
        new_dt_Children.Columns.Add(new DataColumn("HeadStart"));
        new_dt_Children.Columns.Add(new DataColumn("AutoQualify"));
        new_dt_Children.Columns.Add(new DataColumn("HasJob"));
        new_dt_Children.Columns.Add(new DataColumn("JobIncome"));
        new_dt_Children.Columns.Add(new DataColumn("JobFrequency"));
        new_dt_Children.Columns.Add(new DataColumn("HasSocialSecurity"));
        new_dt_Children.Columns.Add(new DataColumn("SocialSecurityIncome"));
        new_dt_Children.Columns.Add(new DataColumn("SocialSecurityFrequency"));
        new_dt_Children.Columns.Add(new DataColumn("HasFriendsFamily"));
        new_dt_Children.Columns.Add(new DataColumn("FriendsFamilyIncome"));
        new_dt_Children.Columns.Add(new DataColumn("FriendsFamilyFrequency"));
        new_dt_Children.Columns.Add(new DataColumn("HasPension"));
        new_dt_Children.Columns.Add(new DataColumn("PensionIncome"));
        new_dt_Children.Columns.Add(new DataColumn("PensionFrequency"));
        new_dt_Children.Columns.Add(new DataColumn("HasOther"));
        new_dt_Children.Columns.Add(new DataColumn("OtherIncome"));
        new_dt_Children.Columns.Add(new DataColumn("OtherFrequency"));

        // Storing the table in session lets the rows and edits survive postbacks; later methods
        // work on dt_Children.
        Session["dt_Children"] = new_dt_Children;
        return new_dt_Children;
    }

    /// <summary>
    /// Handles grid commands. Each command name is tested separately and case-sensitively. Edit and
    /// insert lock the Next/Back buttons and show the warning until Update succeeds or Cancel runs.
    /// </summary>
    protected void rgv_Children_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        { //Edit Button
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            // LoadNewChildren clears the grid's edit indexes, so it has to run before the item is
            // put into edit mode below; calling it afterwards would close the editor again.
            this.LoadNewChildren();
            // While a row is open, only the Update and Cancel columns are shown. This stops a
            // second row from being opened or deleted at the same time.
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            rgv_Children.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

            rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rgv_Children.MasterTableView.Rebind();
            update_pnl_2.Update();
        }

        // For InitInsert the grid opens its own insert form. This branch only swaps the visible
        // command columns and locks navigation.
        if (e.CommandName.ToString().Equals("InitInsert"))
        {//Inserting New Row
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            this.LoadNewChildren();
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;

            rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rgv_Children.MasterTableView.Rebind();
            update_pnl_2.Update();
        }

        // Navigation is re-enabled first. If rgv_Children_ItemUpdated rejects an empty name, it
        // disables the buttons again and cancels the event, so a failed save leaves the row
        // locked.
        if (e.CommandName.ToString().Equals("Update"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            lbl_warning5.Attributes.Add("style", "display: none");
            this.rgv_Children_ItemUpdated(e, e.Item);
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            update_pnl_2.Update();
        }
        // Cancel rebinds from dt_Children without reading the editor, so any typed values are
        // dropped and the normal Edit/Delete columns come back.
        if (e.CommandName.ToString().Equals("Cancel"))
        {//Cancel
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            lbl_warning5.Attributes.Add("style", "display: none");
            this.LoadNewChildren();
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;

            rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rgv_Children.MasterTableView.Rebind();
            update_pnl_2.Update();
        }

        // The row index matches the grid item index because the grid is bound straight to
        // dt_Children. ItemDataBound hides Delete on the first pNumStudents rows, so only added
        // children reach this branch through the button.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            dt_Children.Rows[e.Item.ItemIndex].BeginEdit();
            dt_Children.Rows[e.Item.ItemIndex].Delete();
            pNumChildren--;

            this.LoadNewChildren();
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rgv_Children.MasterTableView.Rebind();
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }
        // Every command ends by refreshing the children update panel; the Delete branch relies on
        // this call alone.
        update_panel_Children.Update();

    }

    /// <summary>
    /// Hides the Edit and Delete buttons on the first pNumStudents rows, which hold the students
    /// loaded by populateStudentData. It shows red Update/Cancel buttons only on the row being
    /// edited and hides them on every other data row.
    /// </summary>
    protected void rgv_Children_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem)
        {
            GridEditableItem editableItem = (GridEditableItem)e.Item;
            if (editableItem.ItemIndex < pNumStudents)
            {
                editableItem["DeleteCommandColumn"].Controls[0].Visible = false;
                editableItem["EditCommandColumn"].Controls[0].Visible = false;
            }
        }

        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {


            GridEditableItem editedItem = e.Item as GridEditableItem;
            LinkButton updateButton = (LinkButton)editedItem["UpdateCommandColumn"].Controls[0];
            updateButton.ForeColor = Color.Red;
            updateButton.Visible = true;
            LinkButton cancelButton = (LinkButton)editedItem["CancelCommandColumn"].Controls[0];
            cancelButton.ForeColor = Color.Red;
            cancelButton.Visible = true;
            HiddenField hdn_AutoSequenceID = (HiddenField)editedItem.FindControl("hdn_AutoSequenceID");

            // Normalises the hidden ID field so that an empty value becomes "0". A non-numeric
            // value, or one above 32767, makes Convert.ToInt16 throw.
            Int16 AutoSequenceID = 0;
            if (hdn_AutoSequenceID.Value.Length > 0)
            {
                AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
            }
            else
            {
                AutoSequenceID = 0;
            }
            hdn_AutoSequenceID.Value = AutoSequenceID.ToString();

        }
        else if (e.Item is GridDataItem && !e.Item.IsInEditMode)
        {
            var gridDataItemIsnull = e.Item as GridDataItem;

            LinkButton updateButton = (LinkButton)((GridDataItem)gridDataItemIsnull)["UpdateCommandColumn"].Controls[0];
            updateButton.Visible = false;

            LinkButton cancelButton = (LinkButton)((GridDataItem)gridDataItemIsnull)["CancelCommandColumn"].Controls[0];
            cancelButton.Visible = false;

        }
    }

    /// <summary>
    /// Saves the editor's name fields into dt_Children. A negative ItemIndex is treated as a new
    /// row from the insert form and appended with default flags; a non-negative index overwrites
    /// that row's names in place.
    /// </summary>
    protected void rgv_Children_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
    {
        HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
        Int16 AutoSequenceID = 0;
        if (hdn_AutoSequenceID.Value.Length > 0)
        {
            AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
        }

        string txt_FirstName = ((TextBox)itemRow.FindControl("txt_new_child_first_name")).Text;
        // Both first and last name are required. On a missing name it shows a browser alert, keeps
        // navigation locked, sets Canceled on the event and returns before dt_Children is touched.
        if (txt_FirstName.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please Enter a First Name.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            Event.Canceled = true;
            return;
        }

        string txt_MiddleName = ((TextBox)itemRow.FindControl("txt_new_child_middle_name")).Text;

        string txt_LastName = ((TextBox)itemRow.FindControl("txt_new_child_last_name")).Text;

        if (txt_LastName.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please Enter a Last Name.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            Event.Canceled = true;
            return;
        }

        string txt_Suffix = ((TextBox)itemRow.FindControl("txt_new_child_suffix")).Text;

        int StuRefNum = 0;

        int CurrentRowIndex = itemRow.ItemIndex;

        // Editing an existing row changes only the four name columns, so its student flags, grade
        // and income values stay as they were.
        if (itemRow.ItemIndex >= 0)
        {
            dt_Children.Rows[itemRow.ItemIndex]["FirstName"] = txt_FirstName;
            dt_Children.Rows[itemRow.ItemIndex]["MiddleName"] = txt_MiddleName;
            dt_Children.Rows[itemRow.ItemIndex]["LastName"] = txt_LastName;
            dt_Children.Rows[itemRow.ItemIndex]["Suffix"] = txt_Suffix;
        }
        else
        {
            // New rows are appended after any students. RowIndex gets StuRefNum, which is always 0
            // here, and IsStudent is "false".
            pNumChildren++; //increment the total number of Children
            DataRow row = dt_Children.NewRow();
            row["RowIndex"] = StuRefNum;
            row["FirstName"] = txt_FirstName;
            row["MiddleName"] = txt_MiddleName;
            row["LastName"] = txt_LastName;
            row["Suffix"] = txt_Suffix;
            row["IsStudent"] = "false";
            // The condition columns get the text "null", not DBNull. Any comparison with
            // Equals("true") reads them as unchecked.
            row["Grade"] = "null";
            row["FosterCare"] = "null";
            row["McKinneyVento"] = "null";
            row["Mep"] = "null";
            row["RunawayHomeless"] = "null";
            row["HeadStart"] = "null";
            row["HasJob"] = "false";
            row["HasSocialSecurity"] = "false";
            row["HasFriendsFamily"] = "false";
            row["HasPension"] = "false";
            row["HasOther"] = "false";
            row["AutoQualify"] = "false";
            dt_Children.Rows.Add(row);
        }

        // Rebinding after the change closes the editor, then the Edit and Delete columns are shown
        // again.
        this.LoadNewChildren();

        rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        this.rgv_Children.MasterTableView.Rebind();
        rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
    }

    /// <summary>
    /// Binds the grid to the current dt_Children and clears all edit indexes, so any row left open
    /// in the editor is closed by the rebind.
    /// </summary>
    protected void LoadNewChildren()
    {
        this.rgv_Children.DataSource = dt_Children;
        this.rgv_Children.DataBind();
        this.rgv_Children.EditIndexes.Clear();
        this.rgv_Children.Rebind();
    }

    /// <summary>
    /// Adds each enrolled student linked to the signed-in parent as a row with IsStudent "true".
    /// The student rows stay in one block at the top of dt_Children.
    /// </summary>
    protected void populateStudentData()
    {
        string tableName = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
        string familyContactTableName = "StuContactRef";
        // A null parent reference becomes an empty string, and the value is escaped with
        // MySqlHelper before it is placed inside the quoted literal.
        string famRefNum = MySqlHelper.EscapeString(LantaVo.Parent.GetOnlineParentRefNum() ?? "");
        //Load Students Here
        DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.SuffixName, s.Grade FROM " + familyContactTableName + " scr JOIN " + tableName + " s ON scr.StuRefNum=s.StuRefNum AND scr.RecordType=1 WHERE scr.FamRefNum='" + famRefNum + "' AND s.IsMember=1 AND s.Grade!=98;");

        // RowIndex is the student's position in the query result, starting at 0. An empty result
        // adds no rows and leaves the counters unchanged.
        for (int i = 0; i < students.Rows.Count; i++)
        {
            DataRow row = dt_Children.NewRow();
            row["RowIndex"] = i;
            row["StuRefNum"] = students.Rows[i]["StuRefNum"];
            row["FirstName"] = students.Rows[i]["FirstName"];
            row["MiddleName"] = students.Rows[i]["MiddleName"];
            row["LastName"] = students.Rows[i]["LastName"];
            row["Suffix"] = students.Rows[i]["SuffixName"];
            row["Grade"] = students.Rows[i]["Grade"];
            row["IsStudent"] = "true";
            row["HasJob"] = "false";
            row["HasSocialSecurity"] = "false";
            row["HasFriendsFamily"] = "false";
            row["HasPension"] = "false";
            row["HasOther"] = "false";
            row["AutoQualify"] = "false";
            row["Mep"] = "false";
            row["McKinneyVento"] = "false";
            row["FosterCare"] = "false";
            row["RunawayHomeless"] = "false";
            row["HeadStart"] = "false";
            // Inserting at pNumStudents rather than appending keeps students ahead of any rows
            // added through the grid. Example: with pNumStudents 0 and two students, they land at
            // 0 and 1, and pNumStudents ends at 2.
            dt_Children.Rows.InsertAt(row, pNumStudents); //insert at position directly after the last.
            pNumStudents++;
            pNumChildren++;
        }

    }

    /// <summary>
    /// Sets the five condition checkboxes from one student row. Only the exact string "true" checks
    /// a box, so "false", "null" or an empty value leave it unchecked.
    /// </summary>
    protected void LoadStudentConditions(int student_idx)
    {

        if (dt_Children.Rows[student_idx]["FosterCare"].Equals("true"))
        {
            cb_foster_care_student.Checked = true;
        }
        else
        {
            cb_foster_care_student.Checked = false;
        }

        // DataTable column lookup by name is case-insensitive when no exact match exists, so
        // "MckinneyVento" resolves to the McKinneyVento column.
        if (dt_Children.Rows[student_idx]["MckinneyVento"].Equals("true"))
        {
            cb_mckinney_vento.Checked = true;
        }
        else
        {
            cb_mckinney_vento.Checked = false;
        }

        if (dt_Children.Rows[student_idx]["Mep"].Equals("true"))
        {
            cb_mep.Checked = true;
        }
        else
        {
            cb_mep.Checked = false;
        }

        if (dt_Children.Rows[student_idx]["RunawayHomeless"].Equals("true"))
        {
            cb_runaway_homeless.Checked = true;
        }
        else
        {
            cb_runaway_homeless.Checked = false;
        }

        if (dt_Children.Rows[student_idx]["HeadStart"].Equals("true"))
        {
            cb_headstart.Checked = true;
        }
        else
        {
            cb_headstart.Checked = false;
        }
    }

    /// <summary>
    /// Writes the condition checkboxes back to one student row and keeps pNumQualify equal to the
    /// number of rows whose AutoQualify is "true".
    /// </summary>
    protected void UpdateStudentConditions(int student_idx)
    {

        // Any single checked condition marks the child as qualifying.
        if (cb_mckinney_vento.Checked || cb_mep.Checked || cb_runaway_homeless.Checked || cb_foster_care_student.Checked || cb_headstart.Checked)
        {

            // The counter only moves when AutoQualify changes state. Saving the same checked row
            // twice counts it once, and clearing every box later subtracts that one again.
            if (!dt_Children.Rows[student_idx]["AutoQualify"].Equals("true"))
            {
                pNumQualify++;
                dt_Children.Rows[student_idx]["AutoQualify"] = "true";
            }

            if (cb_foster_care_student.Checked)
            {
                dt_Children.Rows[student_idx]["FosterCare"] = "true";
            }
            else
            {
                dt_Children.Rows[student_idx]["FosterCare"] = "false";
            }

            if (cb_mckinney_vento.Checked)
            {
                dt_Children.Rows[student_idx]["MckinneyVento"] = "true";
            }
            else
            {
                dt_Children.Rows[student_idx]["MckinneyVento"] = "false";
            }

            if (cb_mep.Checked)
            {
                dt_Children.Rows[student_idx]["Mep"] = "true";
            }
            else
            {
                dt_Children.Rows[student_idx]["Mep"] = "false";
            }

            if (cb_runaway_homeless.Checked)
            {
                dt_Children.Rows[student_idx]["RunawayHomeless"] = "true";
            }
            else
            {
                dt_Children.Rows[student_idx]["RunawayHomeless"] = "false";
            }

            if (cb_headstart.Checked)
            {
                dt_Children.Rows[student_idx]["HeadStart"] = "true";
            }
            else
            {
                dt_Children.Rows[student_idx]["HeadStart"] = "false";
            }
        }
        else
        {
            // With no box checked, every condition is stored as "false". AutoQualify is reset, and
            // the counter lowered, only if it was "true".
            dt_Children.Rows[student_idx]["FosterCare"] = "false";
            dt_Children.Rows[student_idx]["MckinneyVento"] = "false";
            dt_Children.Rows[student_idx]["Mep"] = "false";
            dt_Children.Rows[student_idx]["RunawayHomeless"] = "false";
            dt_Children.Rows[student_idx]["HeadStart"] = "false";
            if (dt_Children.Rows[student_idx]["AutoQualify"].Equals("true"))
            {
                pNumQualify--;
                dt_Children.Rows[student_idx]["AutoQualify"] = "false";
            }
        }
    }

    /// <summary>
    /// Resets the qualifying flags on the first pNumStudents rows, which are the student block.
    /// Rows added through the grid are left unchanged.
    /// </summary>
    protected void ClearStudentConditions()
    {
        for (int i = 0; i < pNumStudents; i++)
        {
            dt_Children.Rows[i]["AutoQualify"] = "false";
            dt_Children.Rows[i]["FosterCare"] = "false";
            dt_Children.Rows[i]["MckinneyVento"] = "false";
            dt_Children.Rows[i]["Mep"] = "false";
            dt_Children.Rows[i]["RunawayHomeless"] = "false";
            dt_Children.Rows[i]["HeadStart"] = "false";
        }
    }

    /// <summary>
    /// Copies the five income checkboxes and their amount and frequency controls into one child
    /// row. The amount is stored as the raw text box text, without parsing.
    /// </summary>
    protected void UpdateChildIncomeValues(int child_idx)
    {
        if (cb_child_has_job.Checked)
        {
            dt_Children.Rows[child_idx]["HasJob"] = "true";
            dt_Children.Rows[child_idx]["JobIncome"] = txt_child_income_job.Text;
            dt_Children.Rows[child_idx]["JobFrequency"] = ddl_frequency_job.SelectedValue;
        }
        else
        {
            // An unchecked source blanks its amount and frequency, so no stale value from an
            // earlier save stays in the row.
            dt_Children.Rows[child_idx]["HasJob"] = "false";
            dt_Children.Rows[child_idx]["JobIncome"] = "";
            dt_Children.Rows[child_idx]["JobFrequency"] = "";
        }

        if (cb_child_has_social.Checked)
        {
            dt_Children.Rows[child_idx]["HasSocialSecurity"] = "true";
            dt_Children.Rows[child_idx]["SocialSecurityIncome"] = txt_child_income_social.Text;
            dt_Children.Rows[child_idx]["SocialSecurityFrequency"] = ddl_frequency_social.SelectedValue;
        }
        else
        {
            dt_Children.Rows[child_idx]["HasSocialSecurity"] = "false";
            dt_Children.Rows[child_idx]["SocialSecurityIncome"] = "";
            dt_Children.Rows[child_idx]["SocialSecurityFrequency"] = "";
        }

        if (cb_child_has_received.Checked)
        {
            dt_Children.Rows[child_idx]["HasFriendsFamily"] = "true";
            dt_Children.Rows[child_idx]["FriendsFamilyIncome"] = txt_child_income_received.Text;
            dt_Children.Rows[child_idx]["FriendsFamilyFrequency"] = ddl_frequency_received.SelectedValue;
        }
        else
        {
            dt_Children.Rows[child_idx]["HasFriendsFamily"] = "false";
            dt_Children.Rows[child_idx]["FriendsFamilyIncome"] = "";
            dt_Children.Rows[child_idx]["FriendsFamilyFrequency"] = "";
        }

        if (cb_child_has_pension.Checked)
        {
            dt_Children.Rows[child_idx]["HasPension"] = "true";
            dt_Children.Rows[child_idx]["PensionIncome"] = txt_child_income_pension.Text;
            dt_Children.Rows[child_idx]["PensionFrequency"] = ddl_frequency_pension.SelectedValue;
        }
        else
        {
            dt_Children.Rows[child_idx]["HasPension"] = "false";
            dt_Children.Rows[child_idx]["PensionIncome"] = "";
            dt_Children.Rows[child_idx]["PensionFrequency"] = "";
        }

        if (cb_child_has_other.Checked)
        {
            dt_Children.Rows[child_idx]["HasOther"] = "true";
            dt_Children.Rows[child_idx]["OtherIncome"] = txt_child_income_other.Text;
            dt_Children.Rows[child_idx]["OtherFrequency"] = ddl_frequency_other.SelectedValue;
        }
        else
        {
            dt_Children.Rows[child_idx]["HasOther"] = "false";
            dt_Children.Rows[child_idx]["OtherIncome"] = "";
            dt_Children.Rows[child_idx]["OtherFrequency"] = "";
        }
    }

    /// <summary>
    /// Fills the income controls from one child row and shows the amount and frequency inputs only
    /// for the sources marked "true".
    /// </summary>
    protected void LoadChildIncomeValues(int child_idx)
    {

        DataRow row = dt_Children.Rows[child_idx];

        if (row["HasJob"].Equals("true"))
        {
            cb_child_has_job.Checked = true;
            lbl_child_income_job.Visible = true;
            txt_child_income_job.Visible = true;
            ddl_frequency_job.Visible = true;

            txt_child_income_job.Text = row["JobIncome"].ToString();
            // Setting SelectedValue throws if the stored frequency is not one of the drop-down's
            // values. Values saved by UpdateChildIncomeValues come from SelectedValue, so they
            // match.
            ddl_frequency_job.SelectedValue = row["JobFrequency"].ToString();
        }
        else
        {
            // For an unchecked source the inputs are hidden and the text cleared. The drop-down's
            // selection is left as it was.
            cb_child_has_job.Checked = false;
            lbl_child_income_job.Visible = false;
            txt_child_income_job.Visible = false;
            txt_child_income_job.Text = "";
            ddl_frequency_job.Visible = false;

        }

        if (row["HasSocialSecurity"].Equals("true"))
        {
            cb_child_has_social.Checked = true;
            lbl_child_income_social.Visible = true;
            txt_child_income_social.Visible = true;
            ddl_frequency_social.Visible = true;

            txt_child_income_social.Text = row["SocialSecurityIncome"].ToString();
            ddl_frequency_social.SelectedValue = row["SocialSecurityFrequency"].ToString();

        }
        else
        {
            cb_child_has_social.Checked = false;
            lbl_child_income_social.Visible = false;
            txt_child_income_social.Visible = false;
            txt_child_income_social.Text = "";
            ddl_frequency_social.Visible = false;

        }

        if (row["HasFriendsFamily"].Equals("true"))
        {
            cb_child_has_received.Checked = true;
            lbl_child_income_received.Visible = true;
            txt_child_income_received.Visible = true;
            ddl_frequency_received.Visible = true;

            txt_child_income_received.Text = row["FriendsFamilyIncome"].ToString();
            ddl_frequency_received.SelectedValue = row["FriendsFamilyFrequency"].ToString();

        }
        else
        {
            cb_child_has_received.Checked = false;
            lbl_child_income_received.Visible = false;
            txt_child_income_received.Visible = false;
            txt_child_income_received.Text = "";
            ddl_frequency_received.Visible = false;

        }

        if (row["HasPension"].Equals("true"))
        {
            cb_child_has_pension.Checked = true;
            lbl_child_income_pension.Visible = true;
            txt_child_income_pension.Visible = true;
            ddl_frequency_pension.Visible = true;

            txt_child_income_pension.Text = row["PensionIncome"].ToString();
            ddl_frequency_pension.SelectedValue = row["PensionFrequency"].ToString();

        }
        else
        {
            cb_child_has_pension.Checked = false;
            lbl_child_income_pension.Visible = false;
            txt_child_income_pension.Visible = false;
            txt_child_income_pension.Text = "";
            ddl_frequency_pension.Visible = false;

        }

        if (row["HasOther"].Equals("true"))
        {
            cb_child_has_other.Checked = true;
            lbl_child_income_other.Visible = true;
            txt_child_income_other.Visible = true;
            ddl_frequency_other.Visible = true;

            txt_child_income_other.Text = row["OtherIncome"].ToString();
            ddl_frequency_other.SelectedValue = row["OtherFrequency"].ToString();

        }
        else
        {
            cb_child_has_other.Checked = false;
            lbl_child_income_other.Visible = false;
            txt_child_income_other.Visible = false;
            txt_child_income_other.Text = "";
            ddl_frequency_other.Visible = false;
        }
    }

    /// <summary>
    /// Clears every income source on rows 0 to pNumChildren-1. This relies on pNumChildren matching
    /// the row count, or indexing past the end throws.
    /// </summary>
    protected void ClearChildIncomeValues()
    {
        for (int i = 0; i < pNumChildren; i++)
        {
            dt_Children.Rows[i]["HasJob"] = "false";
            dt_Children.Rows[i]["JobIncome"] = "";
            dt_Children.Rows[i]["JobFrequency"] = "";
            dt_Children.Rows[i]["HasSocialSecurity"] = "false";
            dt_Children.Rows[i]["SocialSecurityIncome"] = "";
            dt_Children.Rows[i]["SocialSecurityFrequency"] = "";
            dt_Children.Rows[i]["HasFriendsFamily"] = "false";
            dt_Children.Rows[i]["FriendsFamilyIncome"] = "";
            dt_Children.Rows[i]["FriendsFamilyFrequency"] = "";
            dt_Children.Rows[i]["HasPension"] = "false";
            dt_Children.Rows[i]["PensionIncome"] = "";
            dt_Children.Rows[i]["PensionFrequency"] = "";
            dt_Children.Rows[i]["HasOther"] = "false";
            dt_Children.Rows[i]["OtherIncome"] = "";
            dt_Children.Rows[i]["OtherFrequency"] = "";
        }
    }

    /// <summary>
    /// Shows or hides the job amount and frequency inputs as the box is toggled. The row is not
    /// changed until UpdateChildIncomeValues runs.
    /// </summary>
    protected void cb_child_has_job_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_child_has_job.Checked)
        {
            lbl_child_income_job.Visible = true;
            txt_child_income_job.Visible = true;
            ddl_frequency_job.Visible = true;
        }
        else
        {

            lbl_child_income_job.Visible = false;
            txt_child_income_job.Visible = false;
            ddl_frequency_job.Visible = false;
        }
    }

    /// <summary>
    /// Toggles the social security inputs with the checkbox. Values reach dt_Children only through
    /// UpdateChildIncomeValues.
    /// </summary>
    protected void cb_child_has_social_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_child_has_social.Checked)
        {
            lbl_child_income_social.Visible = true;
            txt_child_income_social.Visible = true;
            ddl_frequency_social.Visible = true;

        }
        else
        {
            lbl_child_income_social.Visible = false;
            txt_child_income_social.Visible = false;
            ddl_frequency_social.Visible = false;
        }
    }

    /// <summary>
    /// Toggles the inputs for money received with the checkbox. These values are stored in the
    /// FriendsFamily columns.
    /// </summary>
    protected void cb_child_has_received_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_child_has_received.Checked)
        {
            lbl_child_income_received.Visible = true;
            txt_child_income_received.Visible = true;
            ddl_frequency_received.Visible = true;
        }
        else
        {
            lbl_child_income_received.Visible = false;
            txt_child_income_received.Visible = false;
            ddl_frequency_received.Visible = false;

        }
    }

    /// <summary>
    /// Toggles the pension inputs with the checkbox. Values are saved to the row only by
    /// UpdateChildIncomeValues.
    /// </summary>
    protected void cb_child_has_pension_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_child_has_pension.Checked)
        {
            lbl_child_income_pension.Visible = true;
            txt_child_income_pension.Visible = true;
            ddl_frequency_pension.Visible = true;
        }
        else
        {
            lbl_child_income_pension.Visible = false;
            txt_child_income_pension.Visible = false;
            ddl_frequency_pension.Visible = false;

        }
    }

}
