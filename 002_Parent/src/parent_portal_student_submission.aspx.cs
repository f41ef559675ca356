/*
 * Code-behind for a page where a parent keeps a list of new children in a Telerik grid, with one
 * row per child in a year-specific table keyed by pFamRefNum. Grid commands go through
 * rgv_Children_ItemCommand, which switches the grid between browse mode (Edit and Delete columns)
 * and edit mode (Update and Cancel columns) and disables the top Save and Back buttons while a row
 * is open. On Update, rgv_Children_ItemUpdated validates the row and passes it to
 * SaveUpdateNewStudents, and LoadNewChildren re-reads the table and rebinds after every change.
 * rgv_Children_ItemDataBound fills the edit row's drop-downs from hidden fields and applies
 * Spanish text, as TranslateLanguage does for the page's labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class student_submission : System.Web.UI.Page
{

    /// <summary>
    /// Handles every grid command in one method, testing CommandName against each handled name in
    /// turn. Each branch reloads or rebinds the grid, sets which command columns are visible, and
    /// then sets the Save and Back buttons. update_panel_progress.Update() refreshes the panel that
    /// holds those buttons in the same partial postback.
    /// </summary>
    protected void rgv_Children_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // These controls are only looked up in the Update branch, where they let the Save and Back
        // buttons be re-enabled once the row's required fields are filled.
        TextBox txt_new_first_name;
        TextBox txt_new_last_name;
        DropDownList ddl_gender;
        DropDownList ddl_sex;
        TextBox txt_new_birth_date;

        // Edit opens an existing row in place. LoadNewChildren(false) rebinds fresh data first, so
        // the row index from e.Item points into the current data.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadNewChildren(false);
            // Hiding Add New while a row is open keeps the grid to one edited row at a time.
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;

            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            // The row at the clicked index is flagged for edit before Rebind. Without this, the
            // rebind would show the list with no row open.
            rgv_Children.MasterTableView.Items[((Telerik.Web.UI.GridItem)e.Item).ItemIndex].Edit = true;
            rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            // After Rebind, ItemDataBound fires for the edit row. That is where its drop-downs,
            // date check and link texts are set up.
            rgv_Children.MasterTableView.Rebind();

            // Save and Back stay disabled until the open row is saved or cancelled. The Update and
            // Cancel branches below turn them back on.
            btn_save_top.Enabled = false;
            btn_back_top.Enabled = false;
            update_panel_progress.Update();

        }

        // InitInsert appends a blank row with AutoSequenceID 0, which ItemUpdated later treats as
        // an insert.
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            // LoadNewChildren(true) hides all four command columns, so the next lines turn on only
            // Update and Cancel.
            LoadNewChildren(true);
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;

            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            rgv_Children.MasterTableView.Rebind();

            btn_save_top.Enabled = false;
            btn_back_top.Enabled = false;
            update_panel_progress.Update();

        }

        // Update saves first and only then decides whether Save and Back may be enabled again.
        // When validation in ItemUpdated cancels the event, the fields checked here are normally
        // still empty, so the buttons stay disabled.
        if (e.CommandName.ToString().Equals("Update"))
        {
            // ItemUpdated may return early after registering an alert. In that case nothing is
            // saved and the grid is not reloaded.
            rgv_Children_ItemUpdated(e, e.Item);
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            txt_new_first_name = (TextBox)e.Item.FindControl("txt_New_first_name");
            txt_new_last_name = (TextBox)e.Item.FindControl("txt_New_last_name");
            ddl_gender = (DropDownList)e.Item.FindControl("ddl_gender");
            ddl_sex = (DropDownList)e.Item.FindControl("ddl_sex");
            txt_new_birth_date = (TextBox)e.Item.FindControl("txt_New_birth_date");

            // The state comes from the current building's license specs, while ItemDataBound reads
            // it from hdn_state.
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            short year = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
            // The preference is read for the year after the session year, for example a session
            // year of 2024 reads the 2025 preference. ItemDataBound uses the session year without
            // adding one.
            year++;
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            BririVio.Preferences tempPrefs = new BririVio.Preferences();
            // The stored preference text must parse as a boolean. "true" is passed as the default,
            // so a missing setting counts as true, and any text that is not "true" or "false"
            // throws a FormatException.
            bool boolShowSex = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1, "IA_SexGender_UseGender", "true", conn));

            // Outside IA, the buttons come back only when first name, last name, gender and birth
            // date are all non-empty. Sex is not checked.
            if (state != "IA")
            {
                if (txt_new_first_name.Text != "" && 
                    txt_new_last_name.Text != "" && 
                    ddl_gender.SelectedValue != "" && 
                    txt_new_birth_date.Text != "")
                {
                    btn_save_top.Enabled = true;
                    btn_back_top.Enabled = true;
                    update_panel_progress.Update();
                }
            }
            else if(state == "IA" && boolShowSex)
            {
                // The hidden field must be exactly "1" to turn on the sex check. Any other value,
                // including empty, skips it.
                if(hdn_show_and_validate_sex.Value == "1")
                {
                    if (txt_new_first_name.Text != "" &&
                    txt_new_last_name.Text != "" &&
                    ddl_gender.SelectedValue != "" &&
                    ddl_sex.SelectedValue != "" &&
                    txt_new_birth_date.Text != "")
                    {
                        btn_save_top.Enabled = true;
                        btn_back_top.Enabled = true;
                        update_panel_progress.Update();
                    }
                }
                else
                {
                    // Here sex is not required, so the rule matches the non-IA case.
                    if (txt_new_first_name.Text != "" &&
                    txt_new_last_name.Text != "" &&
                    ddl_gender.SelectedValue != "" &&
                    txt_new_birth_date.Text != "")
                    {
                        btn_save_top.Enabled = true;
                        btn_back_top.Enabled = true;
                        update_panel_progress.Update();
                    }
                }
            }
            else if (state == "IA" && !boolShowSex)
            {
                if (hdn_show_and_validate_sex.Value == "1")
                {
                    if (txt_new_first_name.Text != "" &&
                    txt_new_last_name.Text != "" &&
                    ddl_sex.SelectedValue != "" &&
                    txt_new_birth_date.Text != "")
                    {
                        btn_save_top.Enabled = true;
                        btn_back_top.Enabled = true;
                        update_panel_progress.Update();
                    }
                }
                else
                {
                    // With neither flag set, only the names and the birth date decide whether the
                    // buttons come back.
                    if (txt_new_first_name.Text != "" &&
                    txt_new_last_name.Text != "" &&
                    txt_new_birth_date.Text != "")
                    {
                        btn_save_top.Enabled = true;
                        btn_back_top.Enabled = true;
                        update_panel_progress.Update();
                    }
                }
            }


        }
        // Cancel discards the open row by reloading stored data, so a blank insert row that was
        // never saved disappears. It then restores browse mode.
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // LoadNewChildren(false) clears EditIndexes, which closes the edited row.
            LoadNewChildren(false);
            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            rgv_Children.MasterTableView.Rebind();

            // These are the same button and column settings that Delete and a successful Update
            // leave behind.
            btn_save_top.Enabled = true;
            btn_back_top.Enabled = true;
            update_panel_progress.Update();

        }
        // Delete removes the row from the database at once, with no confirmation in this code, and
        // then reloads the list.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The key is read from DataKeyValues by item index, so AutoSequenceID must be one of
            // the grid's data key names, or the indexer finds nothing to return.
            string link_autoSequenceID = rgv_Children.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AutoSequenceID"].ToString();
            // The blank insert row has key "0", so deleting it matches no stored row and does
            // nothing.
            DeleteNewStudent(link_autoSequenceID);
            LoadNewChildren(false);

            rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            rgv_Children.MasterTableView.Rebind();

            btn_save_top.Enabled = true;
            btn_back_top.Enabled = true;
            update_panel_progress.Update();

        }


    }



    /// <summary>
    /// Runs once for each grid item as it binds, choosing among the edit row, normal data rows and
    /// the header by item type.
    /// </summary>
    protected void rgv_Children_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        // Here the session year is used as is. The Update paths add one to it for the preference
        // lookup.
        short year = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        // The state comes from the page's hidden field rather than the license specs used in the
        // Update paths.
        string state = hdn_state.Value;
        // Only the row in edit mode gets populated drop-downs. Other rows just hide their Update
        // and Cancel links.
        if (e.Item is Telerik.Web.UI.GridEditableItem && e.Item.IsInEditMode)
        {
            Telerik.Web.UI.GridEditableItem editedItem = (Telerik.Web.UI.GridEditableItem)e.Item;
            // Each command column cell holds its LinkButton as its first control, so Controls[0]
            // is cast straight to LinkButton.
            LinkButton LinkButton2 = (LinkButton)editedItem["UpdateCommandColumn"].Controls[0];
            LinkButton2.Visible = true;
            LinkButton LinkButton3 = (LinkButton)editedItem["CancelCommandColumn"].Controls[0];
            LinkButton3.Visible = true;

            // An empty hidden AutoSequenceID is written back as "0". ItemUpdated then takes the
            // insert path, since only a value above 0 leads to an UPDATE.
            HiddenField ofield = (HiddenField)editedItem.FindControl("hdn_AutoSequenceID");
            short nAutoSequenceID = 0;
            // Convert.ToInt16 accepts only -32768 to 32767, so a stored key beyond that range
            // throws an OverflowException while binding.
            if (ofield.Value.Length > 0)
            {
                nAutoSequenceID = Convert.ToInt16(ofield.Value);
            }
            else
            {
                nAutoSequenceID = 0;
            }
            // For the new row this turns "" into "0". An existing key keeps its digits, though
            // text such as "007" is normalized to "7".
            ofield.Value = nAutoSequenceID.ToString();

            // Set the grid inline edit grade drop down.
            DropDownList odlist;
            ofield = (HiddenField)editedItem.FindControl("hdn_Grade");
            odlist = (DropDownList)editedItem.FindControl("ddl_gradeLevel");
            // A grade is preselected only when the row already has one. Otherwise the list's
            // default item stays selected.
            if (ofield.Value.Length > 0)
            {
                odlist.SelectedValue = ofield.Value;
            }

            // Set the grid inline edit gender drop down.
            ofield = (HiddenField)editedItem.FindControl("hdn_Gender");
            DropDownList gender_dlist = (DropDownList)editedItem.FindControl("ddl_gender");
            int downloading;
            // The client number comes from the first building spec, at index 0, whatever the
            // current building is.
            downloading = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum;
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The gender list is rebuilt from the year, state and client number on every bind of
            // the edit row. It uses the list's Text and Value fields.
            gender_dlist.DataSource = BririVio.Person.GetZENRETIXGendersLongDescription(year, state, downloading, conn);
            gender_dlist.DataTextField = "Text";
            gender_dlist.DataValueField = "Value";
            gender_dlist.DataBind();

            // Both tests mean "not empty". A stored gender must appear among the bound values,
            // because setting SelectedValue to an unknown value throws.
            if (ofield.Value.Length > 0 || !ofield.Value.Equals(""))
            {
                gender_dlist.SelectedValue = ofield.Value;
            }

            // Set the grid inline sex drop down.
            ofield = (HiddenField)editedItem.FindControl("hdn_Sex");
            // The sex list is not rebound here, so only the items it already has can be selected
            // from hdn_Sex.
            DropDownList sex_dlist = (DropDownList)editedItem.FindControl("ddl_sex");

            if (ofield.Value.Length > 0 || !ofield.Value.Equals(""))
            {
                sex_dlist.SelectedValue = ofield.Value;
            }

            //  Validate the date client-side when the control loses focus
            TextBox odate;
            odate = (TextBox)editedItem.FindControl("txt_New_birth_date");
            // On blur, the browser calls IsDate with this box's rendered client ID, so the date is
            // checked before any postback.
            odate.Attributes.Add("onblur", "return IsDate('" + odate.ClientID.ToString() + "');");

            // In Spanish the Update and Cancel links get translated text. Other languages keep the
            // column defaults.
            if (parent_language == "es")
            {
                LinkButton2.Text = "Actualizar";
                LinkButton3.Text = "Cancelar";
            }
        }
        else if (e.Item is Telerik.Web.UI.GridDataItem && !e.Item.IsInEditMode)
        {
            Telerik.Web.UI.GridDataItem item = e.Item as Telerik.Web.UI.GridDataItem;
            // The same links are translated even though they are hidden, so their text stays
            // consistent if they are shown again.
            LinkButton LinkButton2 = (LinkButton)((Telerik.Web.UI.GridEditableItem)item)["UpdateCommandColumn"].Controls[0];
            LinkButton2.Visible = false;
            LinkButton LinkButton3 = (LinkButton)((Telerik.Web.UI.GridEditableItem)item)["CancelCommandColumn"].Controls[0];
            LinkButton3.Visible = false;

            if (parent_language == "es")
            {
                LinkButton2.Text = "Actualizar";
                LinkButton3.Text = "Cancelar";
            }
        }
        else if (e.Item is Telerik.Web.UI.GridHeaderItem)
        {
            Telerik.Web.UI.GridHeaderItem headerItem = e.Item as Telerik.Web.UI.GridHeaderItem;

            if (parent_language == "es")
            {
                // The Spanish header texts are set only when parent_language is "es".
                headerItem["FirstName"].Text = "Primer nombre:";
                headerItem["Middlename"].Text = "Segundo nombre:";
                headerItem["Lastname"].Text = "Apellido:";
                headerItem["Grade"].Text = "Grado:";
                headerItem["DateOfBirth"].Text = "Fecha de nacimiento (mm/dd/yyyy):";
                headerItem["gender"].Text = "Género:";
                headerItem["sex"].Text = "Sexo:";
            }

        }
    }
   

    /// <summary>
    /// Reads, checks and saves the edited row. Each failed check registers one alert and sets
    /// Event.Canceled, then returns before anything is written. Checks run in this order: first
    /// name, last name, birth date, then gender or sex, so only the first missing field is
    /// reported.
    /// </summary>
    protected void rgv_Children_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        // Find the hidden field within the row. AutoSequenceID
        HiddenField ofield = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
        // An empty key is treated as 0, meaning a new row to insert. The hidden value was already
        // normalized to "0" during data binding.
        short nAutoSequenceID = 0;
        if (ofield.Value.Length > 0)
        {
            nAutoSequenceID = Convert.ToInt16(ofield.Value);
        }

        // Find the text box within the row. txt_New_first_name.Text
        TextBox item_first = (TextBox)itemRow.FindControl("txt_New_first_name");
        string pNew_FirstName;
        pNew_FirstName = item_first.Text;
        // A name that is only spaces still has length above zero and passes this check, because
        // the first name is not trimmed.
        if (pNew_FirstName.Length <= 0)
        {
            // All alerts share the key "NameLength". That is harmless because each path returns
            // right after registering, so at most one is registered per request.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please Enter a First Name.'); </script>", false);
            Event.Canceled = true;
            return;
        }

        // Find the text box within the row. txt__New_middle_name.Text
        TextBox item_middle = (TextBox)itemRow.FindControl("txt__New_middle_name");
        // The middle name is optional and is saved as entered, after the string cleaning in
        // SaveUpdateNewStudents.
        string pNew_MiddleName;
        pNew_MiddleName = item_middle.Text;


        // Find the text box within the row. txt_New_last_name.Text
        TextBox item_last = (TextBox)itemRow.FindControl("txt_New_last_name");
        string pNew_LastName;
        pNew_LastName = item_last.Text;
        if (pNew_LastName.Length <= 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please Enter a Last Name.'); </script>", false);
            Event.Canceled = true;
            return;
        }

        // Find the drop down within the row. ddl_gradeLevel.SelectedValue
        DropDownList itemgrade = (DropDownList)itemRow.FindControl("ddl_gradeLevel");
        // An unselected grade is stored as 0. Any other selected value must be a short integer.
        short ngradeLevel = 0;
        if (itemgrade.SelectedValue.Length > 0)
        {
            ngradeLevel = Convert.ToInt16(itemgrade.SelectedValue);
        }

        // Find the text box within the row. txt_New_birth_date.Text
        string pNew_birthDate;
        TextBox item_date = (TextBox)itemRow.FindControl("txt_New_birth_date");
        // Unlike the names, the birth date is trimmed, so an entry of only spaces counts as
        // missing.
        pNew_birthDate = item_date.Text.Trim();

        if(pNew_birthDate != "")
        {
            // The mm/dd/yyyy entry is converted into the form sent to MySQL before it is saved.
            pNew_birthDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(pNew_birthDate);
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please Enter a Date of Birth.'); </script>", false);
            Event.Canceled = true;
            return;
        }

        // Gender and sex both start as "". Which one is read and required depends on the state, so
        // the other is saved as an empty string.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        short year = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        year++;
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        BririVio.Preferences tempPrefs = new BririVio.Preferences();
        bool boolShowSex = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1, "IA_SexGender_UseGender", "true", conn));

        string pGender = "";
        string pSex = "";

        // Outside IA, gender is mandatory and sex is never read.
        if (state != "IA")
        {
            pGender = ((DropDownList)itemRow.FindControl("ddl_gender")).SelectedValue;
            if(pGender.Length <= 0)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please Select a Gender.'); </script>", false);
                Event.Canceled = true;
                return;
            }
        }

        // In IA, sex is read but required only when hdn_show_and_validate_sex is "1". Gender is
        // left empty for IA rows.
        if (state == "IA")
        {
            pSex = ((DropDownList)itemRow.FindControl("ddl_sex")).SelectedValue;
            // When sex is empty and the hidden field is not "1", the row is saved with an empty
            // Sex.
            if (pSex.Length <= 0 && hdn_show_and_validate_sex.Value == "1")
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NameLength", "<script language='javascript'>alert('Please Select a Sex.'); </script>", false);
                Event.Canceled = true;
                return;
            }
        }

        // After saving, the list is reloaded so that an inserted row gets its new AutoSequenceID.
        // Browse-mode columns are then restored.
        SaveUpdateNewStudents(nAutoSequenceID, pNew_FirstName, pNew_MiddleName, pNew_LastName, ngradeLevel, pNew_birthDate, pGender, pSex);
        LoadNewChildren(false);
        rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rgv_Children.MasterTableView.Rebind();
        rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
    }

    /// <summary>
    /// Deletes at most one row of this year's table by its AutoSequenceID. The key is passed as a
    /// parameter rather than joined into the SQL text.
    /// </summary>
    protected void DeleteNewStudent(string link_autoSequenceID)
    {
        // The physical table name depends on the year, so every method here resolves it the same
        // way before building its SQL.
        string pTablename = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact"); ;
        string pSQLQuery;

        
        {
            // The query to delete the information.
            pSQLQuery = "DELETE FROM " + pTablename + " WHERE (AutoSequenceID=@AutoSequenceID);";
        }

        // The using blocks close the connection and dispose the command even when the query
        // throws.
        using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(pSQLQuery, conn))
        {
            // A key that matches no row deletes nothing, and the affected-row count from
            // ExecuteNonQuery is ignored.
            cmd.Parameters.AddWithValue("@AutoSequenceID", link_autoSequenceID);
            conn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Writes one child row. An autoSequenceID above 0 updates that row, and 0 or less inserts a
    /// new one. Both paths stamp SubmitDate with NOW() and tie the row to pFamRefNum.
    /// </summary>
    protected void SaveUpdateNewStudents(short autoSequenceID, string New_first_name, string New_middle_name, string New_last_name, short gradeLevel, string birth_date, string Gender, string Sex)
    {
        string pTablename = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact"); ;
        string pSQLQuery;
        // The birth date is converted here as well, so this method also accepts the date as typed
        // into the grid.
        string pBirth_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(birth_date);

        // The three name fields go through StringCleaner before they are stored.
        New_first_name = GalmeNia.Common_thread_safe.StringCleaner(New_first_name);
        New_middle_name = GalmeNia.Common_thread_safe.StringCleaner(New_middle_name);
        New_last_name = GalmeNia.Common_thread_safe.StringCleaner(New_last_name);

        // Because an update also resets SubmitDate, an edited child moves to the top of the list,
        // which LoadNewChildren sorts newest first.
        if (autoSequenceID > 0)
        {
            // Update
            pSQLQuery = "UPDATE " + pTablename + " SET SubmitDate= NOW(), FamRefNum=@FamRefNum, FirstName=@FirstName, MiddleName=@MiddleName, LastName=@LastName" +
                ", Grade=@Grade, Gender=@Gender, Sex=@Sex, DateOfBirth=@DateOfBirth WHERE(AutoSequenceID=@AutoSequenceID);";
        }
        else
        {
            // Insert
            pSQLQuery = "INSERT INTO " + pTablename + " (SubmitDate, FamRefNum, FirstName, MiddleName, LastName, Grade, Gender, Sex, DateOfBirth) " +
                " VALUES (NOW(), @FamRefNum, @FirstName, @MiddleName, @LastName" +
                ", @Grade, @Gender, @Sex, @DateOfBirth);";
        }

        using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(pSQLQuery, conn))
        {
            cmd.Parameters.AddWithValue("@FamRefNum", pFamRefNum.ToString());
            cmd.Parameters.AddWithValue("@FirstName", New_first_name);
            cmd.Parameters.AddWithValue("@MiddleName", New_middle_name);
            cmd.Parameters.AddWithValue("@LastName", New_last_name);
            cmd.Parameters.AddWithValue("@Grade", gradeLevel.ToString());
            cmd.Parameters.AddWithValue("@Gender", Gender);
            cmd.Parameters.AddWithValue("@Sex", Sex);
            cmd.Parameters.AddWithValue("@DateOfBirth", pBirth_date);
            // The insert SQL has no @AutoSequenceID placeholder, so this parameter is added only
            // for updates. The database assigns the key on insert.
            if (autoSequenceID > 0)
            {
                cmd.Parameters.AddWithValue("@AutoSequenceID", autoSequenceID.ToString());
            }
            conn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Reads this family's children from the year table and binds them to the grid, newest
    /// submission first. With add_Row it appends an empty row and hides every command column, and
    /// the caller then chooses which ones to show. Callers here ignore the returned table.
    /// </summary>
    protected DataTable LoadNewChildren(bool add_Row)
    {
        string pTablename = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact"); ;
        string pSQLQuery;
        {
            // DATE_FORMAT returns the birth date as mm/dd/yyyy, for example 2015-03-07 becomes
            // 03/07/2015. That is the format the edit box and its onblur check expect.
            pSQLQuery = "SELECT AutoSequenceID , " +
                "FamRefNum , " +
                "FirstName , " +
                "MiddleName , " +
                "LastName , " +
                "Grade , " +
                "Gender , " +
                "Sex , " +
                "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') as DateOfBirth " +
                "FROM " + pTablename + " WHERE FamRefNum = " + pFamRefNum + " ORDER BY SubmitDate DESC";
        }
        // The query returns only rows whose FamRefNum equals pFamRefNum, so an unmatched family
        // gets an empty table and still binds without error.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pSQLQuery);

        // The blank row is added after the sorted rows, so it shows last in the grid.
        if (add_Row)
        {
            DataRow row___1 = dt.NewRow();
            // Key "0" marks the row as unsaved. ItemDataBound keeps it as 0 and ItemUpdated
            // inserts it.
            row___1["AutoSequenceID"] = "0";
            row___1["FamRefNum"] = pFamRefNum;
            row___1["FirstName"] = "";
            // DataTable column names are matched without regard to case when there is no exact
            // match, so "Middlename" and "Lastname" reach the MiddleName and LastName columns.
            row___1["Middlename"] = "";
            row___1["Lastname"] = "";
            dt.Rows.Add(row___1);
            rgv_Children.DataSource = dt;
            rgv_Children.DataBind();
            // Clearing EditIndexes after binding keeps an earlier edit row from staying open over
            // the new data.
            rgv_Children.EditIndexes.Clear();
            // All four command columns are hidden. InitInsert then turns Update and Cancel back
            // on.
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_Children.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            rgv_Children.MasterTableView.Rebind();
        }
        else
        {
            // Browse mode shows Edit and Delete and hides Update and Cancel, and the column state
            // is set before the data is bound.
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_Children.DataSource = dt;
            rgv_Children.DataBind();
            // Clearing edit indexes here is what closes the row after Cancel, Delete or a
            // successful Update.
            rgv_Children.EditIndexes.Clear();
            rgv_Children.Rebind();
        }
        // The table is returned with the blank row included when add_Row is true.
        return dt;
    }

    /// <summary>
    /// Replaces the page's labels, tab headers and checkbox texts with Spanish when the parent's
    /// language is "es". Any other value leaves the texts from the markup unchanged.
    /// </summary>
    protected void TranslateLanguage()
    {
        // parent_language is compared exactly, so a value such as "ES" does not count as Spanish.
        if (parent_language == "es")
        {
            lbl_RT_Disclaimer.Text = "¡IMPORTANTE!";
            // The disclaimer goes into InnerHtml, so its <br /> tags render as line breaks rather
            // than showing as text.
            div_Disclaimer.InnerHtml = "<br />Marcando cualquiera de estas casillas, usted acepta que escuela de su estudiante puede enviarle cualquiera de los siguientes:<br /><br />1) voz contestador de llamada a su celular<br />2) short Message Service (SMS) también conocido como \"mensajes de texto\" o \"mensajes\" de texto a su teléfono celular<br /><br />Usted también acuerda que su estudiante escuela y/o Example Software Inc. no pagará por cualquier costo que usted incurrir asociado con el envío o recepción de mensajes a o desde escuela de su estudiante.<br />Escuela de su estudiante y Example Software Inc. no será responsable por cualquier directo,<br /> indirecto, incidental, indirecto, especial, punitivo o ejemplar en conexión con, o en cualquier manera relacionados con,<br/> el envío o recepción de mensajes de voz de la escuela de su estudiante incluyendo las normas ni las leyes de confidencialidad de datos.";

            lbl_pagetitle.Text = "Registro de estudiante";
            lbl_student.Text = "Estudiante:";
            lbl_progress.Text = "Progreso: ";
            
            //Contact Tab
            tab_panel_contact.HeaderText = "Información del contacto";
            lbl_title_pc.Text = "Título:";
            lbl_first_name_pc.Text = "Nombre de pila:";
            lbl_last_name_pc.Text = "Apellido:";
            lbl_address_pc.Text = "Dirección:";
            lbl_address2_pc.Text = "Dirección 2:";
            lbl_city_pc.Text = "Ciudad:";
            lbl_state_pc.Text = "Estado:";
            lbl_zip_pc.Text = "Código postal:";


            lbl_messaging_info.Text = "* Importante información de mensajería";
            // Contact- Email
            lbl_email1_pc.Text = "Correo electrónico 1:";
            lbl_email2_pc.Text = "Correo electrónico 2:";
            lbl_email3_pc.Text = "Correo electrónico 3:";
            lbl_email4_pc.Text = "Correo electrónico 4:";
            lbl_email5_pc.Text = "Correo electrónico 5:";
            lbl_email6_pc.Text = "Correo electrónico 6:";
            lbl_email7_pc.Text = "Correo electrónico 7:";
            lbl_email8_pc.Text = "Correo electrónico 8:";
            // Contact- Phone 1
            lbl_phone_1_pc.Text = "Teléfono 1:";
            lbl_phone_desc_1_pc.Text = "Descripción:";
            lbl_phone_type_1_pc.Text = "Tipo:";
            //Contact- phone 1 messaging services
            lbl_MSPhone_1.Text = "Servicio de mensajería de teléfono #1";
            cb_phone_IsSMS_1.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_1.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_1.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_1.Text = "Información general sobre la escuela";
            // Contact- Phone 2
            lbl_phone_2_pc.Text = "Teléfono 2:";
            lbl_phone_desc_2_pc.Text = "Descripción:";
            lbl_phone_type_2_pc.Text = "Tipo:";
            // Contact- Phone 2 messaging services
            lbl_MSPhone_2.Text = "Servicio de mensajería de teléfono #2";
            cb_phone_IsSMS_2.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_2.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_2.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_2.Text = "Información general sobre la escuela";
            // Contact- Phone 3
            lbl_phone_3_pc.Text = "Teléfono 3:";
            lbl_phone_desc_3_pc.Text = "Descripción:";
            lbl_phone_type_3_pc.Text = "Tipo:";
            // Contact- Phone 3 messaging services
            lbl_MSPhone_3.Text = "Servicio de mensajería de teléfono #3";
            cb_phone_IsSMS_3.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_3.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_3.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_3.Text = "Información general sobre la escuela";
            // Contact- Phone 4
            lbl_phone_4_pc.Text = "Teléfono 4:";
            lbl_phone_desc_4_pc.Text = "Descripción:";
            lbl_phone_type_4_pc.Text = "Tipo:";
            // Contact- Phone 4 messaging services
            lbl_MSPhone_4.Text = "Servicio de mensajería de teléfono #4";
            cb_phone_IsSMS_4.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_4.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_4.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_4.Text = "Información general sobre la escuela";
            // Contact- Phone 5
            lbl_phone_5_pc.Text = "Teléfono 5:";
            lbl_phone_desc_5_pc.Text = "Descripción:";
            lbl_phone_type_5_pc.Text = "Tipo:";
            //Contact- phone 5 messaging services
            lbl_MSPhone_5.Text = "Servicio de mensajería de teléfono #5";
            cb_phone_IsSMS_5.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_5.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_5.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_5.Text = "Información general sobre la escuela";
            // Contact- Phone 6
            lbl_phone_6_pc.Text = "Teléfono 6:";
            lbl_phone_desc_6_pc.Text = "Descripción:";
            lbl_phone_type_6_pc.Text = "Tipo:";
            // Contact- Phone 6 messaging services
            lbl_MSPhone_6.Text = "Servicio de mensajería de teléfono #6";
            cb_phone_IsSMS_6.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_6.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_6.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_6.Text = "Información general sobre la escuela";
            // Contact- Phone 7
            lbl_phone_7_pc.Text = "Teléfono 7:";
            lbl_phone_desc_7_pc.Text = "Descripción:";
            lbl_phone_type_7_pc.Text = "Tipo:";
            // Contact- Phone 7 messaging services
            lbl_MSPhone_7.Text = "Servicio de mensajería de teléfono #7";
            cb_phone_IsSMS_7.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_7.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_7.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_7.Text = "Información general sobre la escuela";
            // Contact- Phone 8
            lbl_phone_8_pc.Text = "Teléfono 8:";
            lbl_phone_desc_8_pc.Text = "Descripción:";
            lbl_phone_type_8_pc.Text = "Tipo:";
            // Contact- Phone 8 messaging services
            lbl_MSPhone_8.Text = "Servicio de mensajería de teléfono #8";
            cb_phone_IsSMS_8.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_8.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_8.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_8.Text = "Información general sobre la escuela";


            // Demo tab
            tab_panel_demographics.HeaderText = "Demografía";
            lbl_first_name.Text = "Primer nombre:";
            lbl_middle_name.Text = "Segundo nombre:";
            lbl_last_name.Text = "Apellido:";
            lbl_suffix_name.Text = "Sufijo:";
            lbl_gender.Text = "Género:";
            lbl_sex.Text = "Sexo:";
            lbl_grade.Text = "Grado:";
            lbl_student_id.Text = "ID del estudiante:";
            lbl_advisor.Text = "Tutor:";
            lbl_birth_date.Text = "Fecha de nacimiento (mm/dd/yyyy):";
            lbl_license_plate_number.Text = "Número de licencia:";
            lbl_cell_phone_number.Text = "Número Celular:";
            lbl_SMSPhone.Text = "Servicio de mensajería celular";
            cb_IsSMS.Text = "SMS (mensaje de texto)";
            cb_IsEmergency.Text = "Emergencia/Relacionado con el Clima";
            cb_IsStudentRelated.Text = "Relacionado con el estudiante";
            cb_IsGeneralInfo.Text = "Información general sobre la escuela";
            lbl_username.Text = "Nombre de usuario:";
            lbl_password.Text = "Contraseña:";
            lbl_locker.Text = "taquilla:";
            lbl_combination.Text = "Combinación:";
            lbl_birth_place.Text = "Lugar de nacimiento:";
            lbl_birth_country.Text = "País de nacimiento:";
            lbl_last_school_attended.Text = "Última escuela:";
            cb_hispanic.Text = "Hispano-Latino";
            lbl_hispanic.Text = "Hispano-Latino ";
            cb_american_indian.Text = "Indio Americano-Nativo de Alaska";
            cb_asian.Text = "Asiático";
            cb_black.Text = "Estadounidense negro-africano";
            cb_pacific_islander.Text = "Hawaiano/isleño del Pacífico";
            cb_white.Text = "Blanco";
            lbl_race.Text = "etnia:";
            


            //Comments
            tab_panel_comment.HeaderText = "Comentario";
            lbl_comment.Text = "Comentario opcional para el personal de la oficina: ";
            // This label only describes the 300-character limit on comments. The limit is not
            // enforced in this method.
            lbl_comment2.Text = "(Los comentarios están limitados a 300 caracteres)";

            // Finished
            tab_panel_finished.HeaderText = "Terminado";
            // The text shown when the feature is turned off for the student's building.
            lbl_no_access.Text = "Esta función se ha desactivado en el edificio de este estudiante.";
        }
    }
}
