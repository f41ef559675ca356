/*
 * Lets authorised users set gender and sex preferences and edit or delete the rows of the
 * genderIdentities_user_defined table. The preference controls are shown only when the first
 * building spec's state is "IA". Preferences are read on the first request and written by the save
 * button, keyed by the session school year plus one. The grid uses optimistic concurrency: each
 * row carries hidden "_original" copies of its values, and update and delete compare them to a
 * fresh read of the database row before writing. On a mismatch the row index goes into
 * hdn_identity_concurrency_grid_row, and LoadGenderIdentities paints that row red on the next
 * bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using ZENRETIXGlobalClasses;
using BririVio;
using MySql.Data.MySqlClient;

/// <summary>
///     GenderSettings form used to drive the IA reporting address that need gender information on them.
/// </summary>
/// <seealso cref="System.Web.UI.Page" />
public partial class GenderSettings : Page
{
    /// <summary>
    ///     Gets or sets a value indicating whether [edit allowed].
    /// </summary>
    /// <value>
    ///     <c>true</c> if [edit allowed]; otherwise, <c>false</c>.
    /// </value>
    public bool edit_allowed
    {
        // Kept in ViewState so the value travels with the page across postbacks.
        get
        {
            // A missing key means it was never set, so reads before Page_Load assigns it return
            // false instead of failing on the cast.
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["edit_allowed"];
        }

        // Page_Load assigns this on every request, so handlers that run later in the same postback
        // always see the current privilege.
        set => ViewState["edit_allowed"] = value;
    }

    /// <summary>
    ///     Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The page opens when UserID is -1 or privilege 18 is held. A user with ID -1 but without
        // privilege 18 still gets in, but edit_allowed is false, so the edit column stays hidden.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18))
        {
            // Set before any grid event handler runs, because LoadGenderIdentities reads it to
            // decide whether column 0 is visible.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(18);

            var sm = ScriptManager.GetCurrent(Page);

            if (!Page.IsPostBack)
            {
                // Uses the building spec at index 0. The check is an exact, case-sensitive match
                // on "IA", so "ia" would hide the Iowa settings.
                var stateVal = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

                ph_iowa_sex_gender_settings.Visible = stateVal == "IA";

                // Runs only on the first request. On postbacks ViewState keeps the user's unsaved
                // checkbox and dropdown choices instead of reloading them from the database.
                Load_Prefs();
            }
        }
        else
        {
            // Any other user is sent away before any preference or grid logic runs.
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    ///     Loads the gender identities.
    /// </summary>
    protected void LoadGenderIdentities()
    {
        var tablename = "genderIdentities_user_defined";

        // Reads every row with no WHERE clause or ORDER BY, so row order is whatever MySQL
        // returns. This same column list is re-read by update and delete for the concurrency
        // check.
        DataTable dt =
            DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                "  AutoSequenceID, " +
                                                "  EditedBy, " +
                                                "  shortDescription, " +
                                                "  LongDescription, " +
                                                "  Ralvobex_codeValue, " +
                                                "  Ralvobex_namespace, " +
                                                "  isMale_default, " +
                                                "  isFemale_default, " +
                                                "  isStudent_ParentSuggestion, " +
                                                "  UpdateDate " +
                                                " FROM " + tablename +
                                                " ;");

        // Column 0 is shown only to users who hold the edit privilege.
        gv_genderIdentites.Columns[0].Visible = edit_allowed;

        gv_genderIdentites.DataSource = dt;
        gv_genderIdentites.DataBind();

        //seeing if there is a concurrency error above.
        var gvrow_concurrency_index = Convert.ToInt16(hdn_identity_concurrency_grid_row.Value);
        // The hidden field holds -1 when there is no conflict. Otherwise it holds the index of the
        // row that failed, and the index is applied to the freshly bound rows. For example, a
        // conflict on the third row stores "2", and Rows[2] turns red after the rebind.
        if (gvrow_concurrency_index >= 0)
        {
            gv_genderIdentites.Rows[gvrow_concurrency_index].BackColor = System.Drawing.Color.Red;
        }

        // Refreshes the update panel so a partial postback re-renders the rebound grid.
        udp_main.Update();
    }

    /// <summary>
    ///     Handles the RowEditing event of the gv_gender_id control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GridViewEditEventArgs" /> instance containing the event data.</param>
    protected void gv_gender_id_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex must be set before the rebind so the chosen row renders with its edit
        // template.
        gv_genderIdentites.EditIndex = e.NewEditIndex;
        LoadGenderIdentities();

        // txt_shortDescription exists only in the edit template, so this lookup depends on the
        // rebind above having happened.
        TextBox txtName = (TextBox)gv_genderIdentites.Rows[gv_genderIdentites.EditIndex].FindControl("txt_shortDescription");

        txtName.Focus();
    }

    /// <summary>
    ///     Handles the RowCancelingEdit event of the gv_genderIdentites control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GridViewCancelEditEventArgs" /> instance containing the event data.</param>
    protected void gv_genderIdentites_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        var row = gv_genderIdentites.Rows[gv_genderIdentites.EditIndex];

        // -1 takes the grid out of edit mode. The rebind then shows every row read-only, with
        // values fresh from the database.
        gv_genderIdentites.EditIndex = -1;

        LoadGenderIdentities();
    }

    /// <summary>
    ///     Handles the RowUpdating event of the gv_genderIdentites control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GridViewUpdateEventArgs" /> instance containing the event data.</param>
    protected void gv_genderIdentites_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        var tablename = "genderIdentities_user_defined";

        var row = gv_genderIdentites.Rows[e.RowIndex];
        var rowindex = row.RowIndex;
        // Clears any earlier conflict marker first, so a successful save removes the red highlight
        // from a previous failure.
        hdn_identity_concurrency_grid_row.Value = "-1";

        // The row's key, read from its hidden textbox. It is used in both the SELECT and the
        // UPDATE below.
        var genderID = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_genderID")).Text);

        var shortDescription = ((TextBox)row.FindControl("txt_shortDescription")).Text;
        // Only the short description goes through StringCleaner. The other text fields are escaped
        // but otherwise kept as typed.
        shortDescription = Common_thread_safe.StringCleaner(shortDescription);
        // Turns the value into a SQL literal: "Male" becomes 'Male' with quotes, and an empty box
        // becomes the bare keyword NULL. The validation check below relies on this "NULL" marker.
        shortDescription = !string.IsNullOrEmpty(shortDescription) ? "'" + MySqlHelper.EscapeString(shortDescription) + "'" : "NULL";
        // The _original controls hold the values as they were when the row was bound. They are
        // compared with the database, never with the user's edits.
        var shortDescription_original = ((TextBox)row.FindControl("txt_shortDescription_original")).Text;

        var LongDescription = ((TextBox)row.FindControl("txt_LongDescription")).Text;
        LongDescription = !string.IsNullOrEmpty(LongDescription) ? "'" + MySqlHelper.EscapeString(LongDescription) + "'" : "NULL";
        var LongDescription_original = ((TextBox)row.FindControl("txt_LongDescription_original")).Text;

        var Ralvobex_codeValue = ((TextBox)row.FindControl("txt_Ralvobex_codeValue")).Text;
        Ralvobex_codeValue = !string.IsNullOrEmpty(Ralvobex_codeValue) ? "'" + MySqlHelper.EscapeString(Ralvobex_codeValue) + "'" : "NULL";
        var Ralvobex_codeValue_original = ((TextBox)row.FindControl("txt_Ralvobex_codeValue_original")).Text;

        var Ralvobex_namespace = ((TextBox)row.FindControl("txt_Ralvobex_namespace")).Text;
        Ralvobex_namespace = !string.IsNullOrEmpty(Ralvobex_namespace) ? "'" + MySqlHelper.EscapeString(Ralvobex_namespace) + "'" : "NULL";
        var Ralvobex_namespace_original = ((TextBox)row.FindControl("txt_Ralvobex_namespace_original")).Text;

        var isMale_default = ((CheckBox)row.FindControl("cb_isMale_default")).Checked;
        var isMale_default_original = ((CheckBox)row.FindControl("cb_isMale_default_original")).Checked;

        var isFemale_default = ((CheckBox)row.FindControl("cb_isFemale_default")).Checked;
        var isFemale_default_original = ((CheckBox)row.FindControl("cb_isFemale_default_original")).Checked;

        // Re-reads the current database row by ID so it can be compared with the values the user
        // started from.
        DataTable dt_where =
            DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                "  AutoSequenceID, " +
                                                "  EditedBy, " +
                                                "  shortDescription, " +
                                                "  LongDescription, " +
                                                "  Ralvobex_codeValue, " +
                                                "  Ralvobex_namespace, " +
                                                "  isMale_default, " +
                                                "  isFemale_default, " +
                                                "  isStudent_ParentSuggestion, " +
                                                "  UpdateDate " +
                                                " FROM " + tablename +
                                                " WHERE AutoSequenceID = '" + genderID +
                                                "';");

        // If another user has already deleted the row, dt_where has no rows and this indexing
        // throws. A database NULL comes back as "" from ToString.
        var shortDescription_where = dt_where.Rows[0]["shortDescription"].ToString();

        var LongDescription_where = dt_where.Rows[0]["LongDescription"].ToString();

        var Ralvobex_codeValue_where = dt_where.Rows[0]["Ralvobex_codeValue"].ToString();

        var Ralvobex_namespace_where = dt_where.Rows[0]["Ralvobex_namespace"].ToString();

        var isMale_default_where = Convert.ToBoolean(dt_where.Rows[0]["isMale_default"]);

        var isFemale_default_where = Convert.ToBoolean(dt_where.Rows[0]["isFemale_default"]);

        // An empty short or long description was turned into "NULL" above. The alert returns
        // without a rebind, so the row stays in edit mode with the user's input.
        if ((shortDescription == "NULL") || (LongDescription == "NULL"))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "isNullScript",
                "<script language='javascript'>alert('Gender shortDescription AND Long Description cannot be set to an empty value.'); </script>", false);
            return;
        }
        else if ((LongDescription_original == LongDescription_where) &&
            (shortDescription_original == shortDescription_where) &&
            (Ralvobex_codeValue_original == Ralvobex_codeValue_where) &&
            (Ralvobex_namespace_original == Ralvobex_namespace_where) &&
            (isMale_default_original == isMale_default_where) &&
            (isFemale_default_original == isFemale_default_where)
        )
        {
            // Writes only when all six original values still match the database. The bool values
            // concatenate as True/False, which MySQL reads as boolean literals. UpdateDate is set
            // by the server's Now().
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename +
                                              " SET " +
                                              "EditedBy= " + User?.ToString() + ", " +
                                              "shortDescription= " + shortDescription + ", " +
                                              "LongDescription= " + LongDescription + ", " +
                                              "Ralvobex_codeValue= " + Ralvobex_codeValue + ", " +
                                              "Ralvobex_namespace= " + Ralvobex_namespace + ", " +
                                              "isMale_default= " + isMale_default + ", " +
                                              "isFemale_default= " + isFemale_default + ", " +
                                              "UpdateDate= Now() WHERE AutoSequenceID = '" + genderID + "';");
        }
        else
        {
            // Someone changed the row after it was bound. The user is alerted, the row index is
            // saved for the highlight, edit mode ends, and the rebind shows the current database
            // values.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            //saving for the Load event.
            hdn_identity_concurrency_grid_row.Value = rowindex.ToString();
            //resetting the grid.
            gv_genderIdentites.EditIndex = -1;
            LoadGenderIdentities();
            // Returns early because LoadGenderIdentities has already run, so the shared rebind
            // below is skipped.
            return;
        }

        // After a successful update the rebind refreshes both the visible values and the _original
        // copies, so the next edit compares against the new state.
        gv_genderIdentites.EditIndex = -1;
        LoadGenderIdentities();
        udp_main.Update();
    }

    /// <summary>
    ///     Handles the Click event of the btn_Save control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    protected void btn_Save_Click(object sender, EventArgs e) => Save_Prefs();

    /// <summary>
    ///     Loads the gender and sex identity preference values from the PREFERENCE table2.
    /// </summary>
    protected void Load_Prefs()
    {
        // The preference year is the session school year plus one, for example 2024 becomes 2025.
        // Convert.ToInt32 turns a missing session value into 0, which gives year 1.
        var schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        var conn = new MySqlConnection(DataAccess.ConnectionString());
        // The same year, -1 and key names are used in Save_Prefs, so values saved there are the
        // ones read back here.
        cb_gender.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolYear, -1, "IA_SexGender_UseGender", "true", conn));

        // SelectedValue must match an existing list item. A stored value that is not in the
        // dropdown makes this assignment throw.
        ddl_sex_data_element_location.SelectedValue = Common_thread_safe.LoadKeyValueFromPreference(schoolYear, -1,
            "IA_SexGender_SexLocation", "SensitiveTab", conn);

        ddl_gender_data_element_location.SelectedValue = Common_thread_safe.LoadKeyValueFromPreference(schoolYear, -1,
            "IA_SexGender_GenderLocation", "Top", conn);
    }

    /// <summary>
    ///     Saves the preference values to the PREFERENCE table.
    /// </summary>
    protected void Save_Prefs()
    {
        var conn = new MySqlConnection(DataAccess.ConnectionString());
        // Must match Load_Prefs' year calculation, or the saved keys would never be read back.
        var schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        // Casts the session user object directly, so a missing currUserObject entry fails here
        // with a null reference before anything is saved.
        var userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        var myDate = DateTime.Now;
        // One timestamp is computed once and shared by all three saves.
        var myDate_MySql = Common_thread_safe.ReformatDateTimeForMySQL(myDate.ToString());

        // Stored as lowercase "true"/"false", which Convert.ToBoolean in Load_Prefs parses without
        // regard to case.
        var individualValue = cb_gender.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "IA_SexGender_UseGender", individualValue, userName, myDate_MySql, conn);

        Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "IA_SexGender_SexLocation",
            ddl_sex_data_element_location.SelectedValue, userName, myDate_MySql, conn);

        Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "IA_SexGender_GenderLocation",
            ddl_gender_data_element_location.SelectedValue, userName, myDate_MySql, conn);
    }

    /// <summary>
    ///     Handles the RowDeleting event of the gv_genderIdentites control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="GridViewDeleteEventArgs" /> instance containing the event data.</param>
    protected void gv_genderIdentites_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        var tablename = "genderIdentities_user_defined";

        var row = gv_genderIdentites.Rows[e.RowIndex];
        var rowindex = row.RowIndex;
        // Resets the conflict marker, as in RowUpdating, so only a failure in this delete leaves a
        // row highlighted.
        hdn_identity_concurrency_grid_row.Value = "-1";

        var genderID = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_genderID")).Text);

        var in_use = false;

        var shortDescription_original = ((TextBox)row.FindControl("txt_shortDescription_original")).Text;
        // Empty originals are normalised to "NULL", as the database values are below. A blank
        // textbox and a database NULL (whose ToString is "") then both become "NULL" and compare
        // equal.
        shortDescription_original = string.IsNullOrEmpty(shortDescription_original) ? "NULL" : shortDescription_original;

        var LongDescription_original = ((TextBox)row.FindControl("txt_LongDescription_original")).Text;
        LongDescription_original = string.IsNullOrEmpty(LongDescription_original) ? "NULL" : LongDescription_original;

        var Ralvobex_codeValue_original = ((TextBox)row.FindControl("txt_Ralvobex_codeValue_original")).Text;
        Ralvobex_codeValue_original = string.IsNullOrEmpty(Ralvobex_codeValue_original) ? "NULL" : Ralvobex_codeValue_original;

        var Ralvobex_namespace_original = ((TextBox)row.FindControl("txt_Ralvobex_namespace_original")).Text;
        Ralvobex_namespace_original = string.IsNullOrEmpty(Ralvobex_namespace_original) ? "NULL" : Ralvobex_namespace_original;

        var isMale_default_original = ((CheckBox)row.FindControl("cb_isMale_default_original")).Checked;

        var isFemale_default_original = ((CheckBox)row.FindControl("cb_isFemale_default_original")).Checked;

        // Fetches the live row for comparison. As in RowUpdating, a row that is already gone
        // leaves this table empty and the Rows[0] reads below throw.
        DataTable dt_where =
            DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                "  AutoSequenceID, " +
                                                "  EditedBy, " +
                                                "  shortDescription, " +
                                                "  LongDescription, " +
                                                "  Ralvobex_codeValue, " +
                                                "  Ralvobex_namespace, " +
                                                "  isMale_default, " +
                                                "  isFemale_default, " +
                                                "  isStudent_ParentSuggestion, " +
                                                "  UpdateDate " +
                                                " FROM " + tablename +
                                                " WHERE AutoSequenceID = '" + genderID +
                                                "';");

        var shortDescription_where = dt_where.Rows[0]["shortDescription"].ToString();
        // Same normalisation as the originals above. Without it, a database NULL read as "" would
        // not match an original that was turned into "NULL".
        shortDescription_where = string.IsNullOrEmpty(shortDescription_where) ? "NULL" : shortDescription_where;

        var LongDescription_where = dt_where.Rows[0]["LongDescription"].ToString();
        LongDescription_where = string.IsNullOrEmpty(LongDescription_where) ? "NULL" : LongDescription_where;

        var Ralvobex_codeValue_where = dt_where.Rows[0]["Ralvobex_codeValue"].ToString();
        Ralvobex_codeValue_where = string.IsNullOrEmpty(Ralvobex_codeValue_where) ? "NULL" : Ralvobex_codeValue_where;

        var Ralvobex_namespace_where = dt_where.Rows[0]["Ralvobex_namespace"].ToString();
        Ralvobex_namespace_where = string.IsNullOrEmpty(Ralvobex_namespace_where) ? "NULL" : Ralvobex_namespace_where;

        // Convert.ToBoolean accepts the stored column value as returned by the driver, and it is
        // compared with the hidden checkbox states.
        var isMale_where_default = Convert.ToBoolean(dt_where.Rows[0]["isMale_default"]);

        var isFemale_where_default = Convert.ToBoolean(dt_where.Rows[0]["isFemale_default"]);

        // Deletes only when every original value still matches the database and in_use is false.
        if ((LongDescription_original == LongDescription_where) &&
            (shortDescription_original == shortDescription_where) &&
            (Ralvobex_codeValue_original == Ralvobex_codeValue_where) &&
            (Ralvobex_namespace_original == Ralvobex_namespace_where) &&
            (isMale_default_original == isMale_where_default) &&
            (isFemale_default_original == isFemale_where_default) &&
            (!in_use))
        {
            // The row is removed by its ID alone; the comparison above is what guards against
            // overwriting another user's change.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = '" + genderID + "';");
        }
        else
        {
            // The single message covers both reasons the delete can be refused. As with updates,
            // the row index is stored so the rebind highlights it.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                "<script language='javascript'>alert('The data has already been updated by another user OR the Gender Identity is still is use on student records.'); </script>", false);

            //saving for the Load event.
            hdn_identity_concurrency_grid_row.Value = rowindex.ToString();
            //resetting the grid.
            gv_genderIdentites.EditIndex = -1;
            LoadGenderIdentities();
            // Returns after the rebind, so the trailing refresh below runs only after a successful
            // delete.
            return;
        }

        // Rebinding after the delete drops the removed row, and edit mode is cleared so no stale
        // edit index points past the shorter row list.
        gv_genderIdentites.EditIndex = -1;
        LoadGenderIdentities();

        udp_main.Update();
    }
}
