/*
 * Backs a user control for editing a student's records: one enrollment item in a Telerik
 * RadListView, plus GridViews for discipline incidents, ancestry/ethnic origin and tribal
 * affiliation. Each grid follows the same cycle. A Load method queries the rows for pStuRefNum,
 * binds the grid and refreshes its UpdatePanel. RowEditing sets EditIndex, reloads, then fills the
 * edit row's dropdowns from hidden textboxes. RowUpdating compares the row's formatted UpdateDate
 * with the database before writing. Add buttons insert a placeholder row stamped 1900-01-01 and
 * post back an Edit command for the newest row, and cancelling an edit of such a placeholder
 * deletes it. Hidden fields keep the index of a row that lost an update race, so the next load
 * paints it red.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Net.Mail;
using System.Data.Odbc;
using MySql.Data.MySqlClient;
using DormeRel.Sdk;
using Telerik.Web.UI;
using GalmeNia;
using SolviVex;



public partial class controls_student_data_wi : System.Web.UI.UserControl

{
    /// <summary>
    /// Prepares the RadListView item that has just entered edit mode. For each coded field, the
    /// item carries the stored value in a textbox and offers a dropdown for choosing it. This
    /// method binds each dropdown's choices and then selects the stored value, so the editor opens
    /// on the current data. It also wires date checks to the entry and exit date boxes and enables
    /// the completed-term checkbox only for enrollment type "P".
    /// </summary>
    protected void rlv_enrollment_RowEditing( RadListViewEditableItem row)
    {
        int schoolYear = Convert.ToInt16( HttpContext.Current.Session["schoolSpecsYear"] );
        long clientno = Lic_Specs.GetClientNumAsLong();

        // These year-specific table names come from SqlTableDefinitions and are concatenated into
        // the district and school queries further down.
        string LEAs = SqlTableDefinitions.GetAYearTablename( "static_RalvoBex_LEAs" );
        string schools = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");

        // populate building marss numbers dropdown
        DropDownList lst_BuildingNums = (DropDownList) row.FindControl( "ddl_zenretix_building_marss" );
        TextBox txt_BuildingNum_selected = ( TextBox )row.FindControl( "txt_zenretix_building_marss" );
        // Unboxing requires the session to hold a boxed short here; any other boxed numeric type
        // throws InvalidCastException rather than converting.
        short numOfBuildings = (short) HttpContext.Current.Session["numOfZENRETIX_Buildings"];

        for (int buildingIndex = 0; buildingIndex < numOfBuildings; buildingIndex++)
        {
            // Buildings whose number is "000" are left out of the building list.
            if ( ! Lic_Specs.GetABuildingSpecsByIndex( buildingIndex ).lic_Number.Equals( "000" ) )
            {
                // Display text keeps the padded number but the value drops leading zeros: a
                // building numbered "007" named "North" becomes text "007 - North" with value "7".
                // The stored value in the textbox must match this unpadded form to be selected.
                lst_BuildingNums.Items.Add(
                    new System.Web.UI.WebControls.ListItem(
                        Lic_Specs.GetABuildingSpecsByIndex( buildingIndex ).lic_Number + " - " +
                            Lic_Specs.GetABuildingSpecsByIndex( buildingIndex ).lic_Name,
                            Convert.ToInt32( Lic_Specs.GetABuildingSpecsByIndex( buildingIndex ).lic_Number ).ToString() )
                );
            }
        }

        // Setting SelectedValue to a value that is not among the bound items throws
        // ArgumentOutOfRangeException. This applies to every SelectedValue assignment in this
        // method that has no try/catch around it.
        lst_BuildingNums.SelectedValue = txt_BuildingNum_selected.Text;

        TextBox txtStartDate = ( TextBox )row.FindControl( "txt_entry_date" );
        TextBox txtExitDate  = (TextBox) row.FindControl( "txt_exit_date" );

        txtStartDate.Focus();

        // We need to retrieve the possibly modified value from the Code field and put it in Text
        DropDownList lstAttCode = ( DropDownList ) row.FindControl( "ddl_entry_code" );
        string attCode = ((TextBox) row.FindControl( "txt_entry_code" ) ).Text;

        // The add-codes and drop-codes lists are both filtered by the state field. Each is bound
        // with its Text column as the label and its Value column as the key.
        DataTable attCodes = RalraTo.Attendance.LoadAttendanceAddCodesByState( state, true, true );
        lstAttCode.DataTextField  = "Text";
        lstAttCode.DataValueField = "Value";
        lstAttCode.DataSource     = attCodes;
        lstAttCode.DataBind();
        // The stored value in txt_entry_code has to be one of the Value entries returned for this
        // state, or this assignment throws.
        lstAttCode.SelectedValue = attCode;

        // We need to retrieve the possibly modified value from the Code field and put it in Text
        DropDownList lstEnrollmentType = (DropDownList)row.FindControl( "ddl_enrollment_type" );
        string enrollmentType = ( (TextBox)row.FindControl( "txt_enrollment_type" ) ).Text;

        // Enrollment types are loaded through the Wisconsin profile obtained from PrireTia.Common,
        // not through the state field.
        DataTable enrollmentTypes = RalraTo.Attendance.LoadEnrollmentTypes( PrireTia.Common.GetWisconsinRalvoBexProfile() );
        lstEnrollmentType.DataTextField  = "Text";
        lstEnrollmentType.DataValueField = "Value";
        lstEnrollmentType.DataSource     = enrollmentTypes;
        lstEnrollmentType.DataBind();
        lstEnrollmentType.SelectedValue = enrollmentType;

        DropDownList lstExitCode = (DropDownList)row.FindControl( "ddl_exit_code" );

        // We store the value in the Value field so we need to retrieve it.  The Code (e.g. "14") gets stored in DropCode
        // of the strudent demographic table.
        string exitCode = ( (TextBox)row.FindControl( "txt_exit_code" ) ).Text;

        DataTable dropCodes = RalraTo.Attendance.LoadAttendanceDropCodesByState( state, true );
        lstExitCode.DataTextField  = "Text";
        lstExitCode.DataValueField = "Value";
        lstExitCode.DataSource     = dropCodes;
        // Exit codes are bound first so the selection below can test the stored code against the
        // real list.
        lstExitCode.DataBind();

        //  This might fail if there's a code that's a spurious characters
        //  .. so let's instead insert that code into the dropdown list so we can see it it the editor.
        try 
        {
            // An exit code that is missing from the drop-code table makes this assignment throw,
            // and the catch below handles it instead of failing the edit.
            lstExitCode.SelectedValue = exitCode;
        }
        catch (Exception)
        {
            // Appends the unknown code as its own item so it can still be selected and seen. For
            // example, a stored code "Q" shows as "Value of 'Q' is Invalid." with value "Q".
            ListItem li = new ListItem();
            li.Text = "Value of '" + exitCode.ToString() + "' is Invalid.";
            li.Value = exitCode;
            lstExitCode.Items.Add( li );

            lstExitCode.SelectedValue = exitCode;
        }


        DataTable tfsEOcodes = new DataTable();
        // Each district is labelled as name plus city, is keyed by LEA_ID, and is sorted by name.
        string query_text = "SELECT CONCAT(NameOfInstitution, ' - ', PhysicalAddress_City) AS Text , LEA_ID AS Value  FROM " + LEAs + " ORDER BY NameOfInstitution;";

        try
        {
            tfsEOcodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );
        }
        catch
        {
            // If the combined-label query throws for any reason, the list is rebuilt from names
            // alone. An exception from this second query is not caught and ends the handler.
            query_text = "SELECT NameOfInstitution AS Text , LEA_ID AS Value  FROM " + LEAs + " ORDER BY NameOfInstitution;";
            tfsEOcodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );
        }

        DropDownList lstTFSeducOrgs = (DropDownList)row.FindControl( "ddl_expected_transfer_education_organization" );
        string transferEO = ((TextBox)row.FindControl( "txt_expected_transfer_education_organization" ) ).Text;

        lstTFSeducOrgs.DataTextField  = "Text";
        lstTFSeducOrgs.DataValueField = "Value";
        lstTFSeducOrgs.DataSource     = tfsEOcodes;
        lstTFSeducOrgs.DataBind();
        // Selects the district stored in txt_expected_transfer_education_organization; it must be
        // an LEA_ID present in the year's district table.
        lstTFSeducOrgs.SelectedValue = transferEO;

        DataTable tfsSchrCodes = new DataTable();
        // Same pattern as the district list, but the items are keyed by SchoolID from the year's
        // schools table.
        query_text = "SELECT CONCAT(NameOfInstitution, ' - ', PhysicalAddress_City) AS Text , SchoolID AS Value  FROM " + schools + " ORDER BY NameOfInstitution;";

        try
        {
            tfsSchrCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );
        }
        catch
        {
            query_text = "SELECT NameOfInstitution AS Text , SchoolID AS Value  FROM " + schools + " ORDER BY NameOfInstitution;";
            tfsSchrCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_text);
        }

        DropDownList lstTFSschools = ( DropDownList )row.FindControl( "ddl_expected_transfer_school" );
        string transferSchl = ( (TextBox)row.FindControl( "txt_expected_transfer_school" ) ).Text;

        lstTFSschools.DataTextField  = "Text";
        lstTFSschools.DataValueField = "Value";
        lstTFSschools.DataSource     = tfsSchrCodes;
        lstTFSschools.DataBind();
        // The stored school must be a SchoolID returned above, or this assignment throws.
        lstTFSschools.SelectedValue = transferSchl;

        // ClientID is read after the item is in edit mode, so it carries the full naming-container
        // prefix that the browser sees.
        string startDateClientId = txtStartDate.ClientID.ToString();
        string exitDateClientId  = txtExitDate.ClientID.ToString();

        // Determine how the onblur event could be cancelled
        txtStartDate.Attributes.Add( "onblur",
            "return IsDate('" + startDateClientId + "');"
        );

        // Both date boxes return the result of the page script IsDate for their own element id, so
        // that script decides whether leaving the field proceeds.
        txtExitDate.Attributes.Add( "onblur",
            "return IsDate('" + exitDateClientId + "');"
        );
      
        DropDownList lstNextYearGrade = ( DropDownList ) row.FindControl( "ddl_next_year_grade" );
        string nextYearGrade         = ( (TextBox)row.FindControl( "txt_next_year_grade" ) ).Text;

        // Next-year grade items are not bound in this method, so the stored grade must already
        // exist among the dropdown's items.
        lstNextYearGrade.SelectedValue = nextYearGrade;

        CheckBox cb  = ( CheckBox ) row.FindControl( "cb_Edit_completed_school_term" );
        Label   lbl = ( Label )    row.FindControl( "lbl_Head_Edit_completed_school_term" );

        // The completed-school-term checkbox and its label stay enabled only when the stored
        // enrollment type is exactly "P"; any other value, including empty, disables both.
        if ( enrollmentType != "P" )
        {
            cb.Enabled   = false;
            lbl.Enabled = false;
        }

        ///////////////////////
        // 2023-03-11 New fields overrides
        DropDownList lstOverrideTFS = ( DropDownList )row.FindControl( "ddl_edit_TFS_override" );
        string overrideTFS = ( ( TextBox )row.FindControl( "txt_edit_TFS_override" ) ).Text;

        // The override and membership dropdowns below are not bound here either. Each one selects
        // the value copied from its matching textbox, so those textboxes and the dropdowns' items
        // must share the same value set.
        lstOverrideTFS.SelectedValue = overrideTFS;

        DropDownList lstOverrideOctober = ( DropDownList )row.FindControl( "ddl_edit_oct1_override" );
        string overrideOctober = ( ( TextBox )row.FindControl( "txt_edit_oct1_override" ) ).Text;

        lstOverrideOctober.SelectedValue = overrideOctober;

        DropDownList lstTfsMembership = ( DropDownList )row.FindControl( "ddl_edit_tfs_membership" );
        TextBox txt_tfsMembership = ( TextBox )row.FindControl( "txt_edit_tfs_membership" );
        lstTfsMembership.SelectedValue = txt_tfsMembership.Text;

        DropDownList lstSfjMembership = ( DropDownList )row.FindControl( "ddl_edit_sfj_membership" );
        TextBox txt_sfjMembership = ( TextBox )row.FindControl( "txt_edit_sfj_membership" );
        lstSfjMembership.SelectedValue = txt_sfjMembership.Text;

        DropDownList lstFfmMembership = ( DropDownList )row.FindControl( "ddl_edit_ffm_membership" );
        TextBox txt_ffmMembership = ( TextBox )row.FindControl( "txt_edit_ffm_membership" );
        lstFfmMembership.SelectedValue = txt_ffmMembership.Text;

        DropDownList lstResidencyStatus = ( DropDownList )row.FindControl( "ddl_residency_status" );
        TextBox txtResidencyStatus = ( TextBox )row.FindControl( "txt_residency_status" );
        // Residency status follows the same textbox-to-dropdown selection as the membership fields
        // above.
        lstResidencyStatus.SelectedValue = txtResidencyStatus.Text;
        // 2023-03-11
        //////////////
    } // rlv_enrollment_RowEditing

    /// <summary>
    /// Binds gv_incidents to the current student's incidents for this year and applies the
    /// privilege level. It then highlights any row recorded by a failed concurrency check and
    /// refreshes the incidents UpdatePanel. Every incident handler calls this method after changing
    /// EditIndex or data, so it must run after those changes.
    /// </summary>
    protected void LoadIncidents( )
    {
        string incidents = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        // The incident-type lookup table is not year-specific, unlike the incidents table.
        string types     = "static_incidenttypes_WI";

        string query_text = "SELECT i.AutoSequenceID "
                   + ", DATE_FORMAT(i.Date, '%m/%d/%Y') AS IncidentDate "
                   + ", i.YearAsOfSpring "
                   + ", i.PrimaryIncidentType "
                   + ", x1.IncidentsTypeDescription as PrimaryIncidentTypeDescription "
                   + ", i.SecondaryIncidentType "
                   + ", x2.IncidentsTypeDescription as SecondaryIncidentTypeDescription "
                   + ", DATE_FORMAT(i.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                   + " FROM " + incidents + " i "
                   + " JOIN " + types + " x1 " 
                   + " ON i.PrimaryIncidentType = x1.IncidentsTypeCode "
                   + " JOIN " + types + " x2 " 
                   + " ON i.SecondaryIncidentType = x2.IncidentsTypeCode "
                   + " WHERE i.StuRefNum = " + pStuRefNum + ";";

        // Both joins are inner joins, so an incident whose primary or secondary type has no
        // matching type code does not appear in the grid. The UpdateDate text selected here is the
        // value that RowUpdating later compares.
        DataTable dt_incidents = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );


        // A privilege value of 3 disables the whole incidents tab. A value of 2 hides the add link
        // and the generated edit and delete buttons. Any other value leaves the grid fully
        // editable.
        if ( discipline_Privs == 3 ) // read only
        {
            tab_panel_incidents.Enabled = false;
        }
        else if ( discipline_Privs == 2 ) // no delete or add
        {
            lb_add_incident.Visible                = false;
            gv_incidents.AutoGenerateEditButton    = false;
            gv_incidents.AutoGenerateDeleteButton  = false;
        }

        gv_incidents.DataSource = dt_incidents;
        gv_incidents.DataBind();

        // The hidden field holds "-1" normally, or the row index saved by gv_incidents_RowUpdating
        // when another user's change won.
        Int32 editIndex = Convert.ToInt32( hdn_concurrency_incidents.Value );

        if (editIndex >= 0)
        {
            // The saved index is applied to the freshly bound rows, so it refers to the row
            // position in this new binding.
            gv_incidents.Rows[editIndex].BackColor = System.Drawing.Color.Red;
        }

        // The grid sits in an UpdatePanel that needs an explicit Update, so without this call
        // changes made on an async postback would not be re-rendered.
        update_panel_incidents.Update();

    } //  LoadIncidents( )

    /// <summary>
    /// Puts the chosen incident row into edit mode and then fills that row's editing controls.
    /// </summary>
    protected void gv_incidents_RowEditing(object sender, GridViewEditEventArgs e)
	{
		// EditIndex must be set before rebinding, because the edit template's controls only exist
		// in the row after LoadIncidents binds again.
		gv_incidents.EditIndex = e.NewEditIndex;
		LoadIncidents();

		// Reads the row back from the new binding; a reference taken before the reload would point
		// at the old row controls.
		GridViewRow grid_row = gv_incidents.Rows[gv_incidents.EditIndex];

        TextBox txt_incident_date = ( TextBox ) grid_row.FindControl( "txt_incident_date" );
        txt_incident_date.Focus();

        DropDownList ddl_primary_incident_type = ( DropDownList ) grid_row.FindControl( "ddl_primary_incident_type" );
        string primary_incident_type         = ( ( TextBox )grid_row.FindControl( "txt_primary_incident_type" ) ).Text;

        // The primary and secondary dropdowns are each bound to their own call of
        // LoadIncidentTypes, using lowercase "text" and "value" columns.
        DataTable reasons = NorleTro.Student.LoadIncidentTypes();
        ddl_primary_incident_type.DataTextField  = "text";
	    ddl_primary_incident_type.DataValueField = "value";
	    ddl_primary_incident_type.DataSource     = reasons;
	    ddl_primary_incident_type.DataBind();
        ddl_primary_incident_type.SelectedValue = primary_incident_type;

        DropDownList ddl_secondary_incident_type = ( DropDownList ) grid_row.FindControl( "ddl_secondary_incident_type" );
        string secondary_incident_type         = ( ( TextBox )grid_row.FindControl( "txt_secondary_incident_type" ) ).Text;

        // The stored secondary type must be one of the loaded type values, or selecting it throws.
        DataTable secondaries = NorleTro.Student.LoadIncidentTypes();
        ddl_secondary_incident_type.DataTextField  = "text";
	    ddl_secondary_incident_type.DataValueField = "value";
	    ddl_secondary_incident_type.DataSource     = secondaries;
	    ddl_secondary_incident_type.DataBind();
        ddl_secondary_incident_type.SelectedValue = secondary_incident_type;

        DropDownList ddl_incident_year = ( DropDownList )grid_row.FindControl( "ddl_incident_year" );
        string incident_year         = ( ( TextBox )grid_row.FindControl( "txt_incident_year" ) ).Text;

        // We need to retrieve wheter the year should be selectable is taken from 
        // the logged-in user session data

        ddl_incident_year.DataTextField  = "text";
        ddl_incident_year.DataValueField = "value";

        // The year list has two entries, the next year first: for a session year of 2023, "2024"
        // is inserted at index 0 and "2023" at index 1. Each inserted string serves as both text
        // and value.
        int schoolYearStartPlusOne = Convert.ToInt16( HttpContext.Current.Session[ "schoolSpecsYear" ] ) + 1;
        int schoolYearStart        = schoolYearStartPlusOne - 1; 

        string schoolYearStartPlusOneString = schoolYearStartPlusOne.ToString();
        string schoolYearStartString        = schoolYearStart.ToString(); 

        // The stored YearAsOfSpring must equal one of these two strings to be selected. New
        // incidents are stored with session year plus one, which matches the first item.
        ddl_incident_year.Items.Insert( 0,  schoolYearStartPlusOneString );
        ddl_incident_year.Items.Insert( 1,  schoolYearStartString );

        //  Now select the year as determined above
        ddl_incident_year.SelectedValue = incident_year;

        // Assign client ids for dynamic JavaScript 

        // Because we now have gridview fields inside a template column, we must do this:
        // https://stackoverflow.com/questions/31612730/render-clientid-on-gridview-template-field

        string incidentDateClientId = txt_incident_date.ClientID.ToString();

        // Determine how the onblur event could be cancelled
        txt_incident_date.Attributes.Add( "onblur",
            "return IsDate('" + incidentDateClientId + "');"
        );

    } //  gv_incidents_RowEditing

    /// <summary>
    /// Leaves edit mode. If the row being edited is a placeholder that was never saved, it is
    /// deleted first.
    /// </summary>
    protected void gv_incidents_RowCancelingEdit( object sender, GridViewCancelEditEventArgs e )
    {
        string incidents = SqlTableDefinitions.GetAYearTablename("Incidents_WI");

        // The row is looked up by the current EditIndex, so it must be read before EditIndex is
        // reset below.
        GridViewRow grid_row = gv_incidents.Rows[gv_incidents.EditIndex];

        // Placeholder rows are inserted with UpdateDate 1900-01-01, which the load query formats
        // beginning with "1/1/1900". Any saved row has a real timestamp from Now(), so only
        // unsaved placeholders match here.
        if ( ( ( TextBox )grid_row.FindControl( "txt_incident_update_date" ) ).Text.Contains( "1/1/1900" ) )
        {
            // Delete the row.  No incidents are defaulted to have a type reason code.
            int auto_seq = Convert.ToInt32( ( ( TextBox )grid_row.FindControl( "txt_incident_record_number" ) ).Text );
            string query_text = "DELETE FROM " + incidents + " WHERE AutoSequenceID = " + auto_seq.ToString() + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction( query_text );
        }

        // Resetting to -1 and reloading redraws every row in read-only mode.
        gv_incidents.EditIndex = -1;
        LoadIncidents();

    } //  gv_incidents_RowCancelingEdit 

    /// <summary>
    /// Deletes the incident whose AutoSequenceID is stored in the clicked row's hidden
    /// record-number textbox, then reloads the grid.
    /// </summary>
    protected void gv_incidents_RowDeleting(object sender, GridViewDeleteEventArgs e)
	{
        string incidents = SqlTableDefinitions.GetAYearTablename( "Incidents_WI" );

        TextBox txt_incident_record_number = ( TextBox )gv_incidents.Rows[ e.RowIndex ].FindControl( "txt_incident_record_number" );
        int incidentAutoID  = Convert.ToInt32( txt_incident_record_number.Text );

        string deleteQuery = "DELETE FROM " + incidents + " WHERE AutoSequenceID = " + incidentAutoID.ToString() + ";";
        try
        {
            // The grid is reloaded only after a successful delete. On failure the current rows
            // stay as displayed.
            TelmeLio.DataAccess.RunNonQueryTransaction( deleteQuery );
            LoadIncidents();
        }
        catch
        {
            // When the delete fails, the error details are read from DataAccess_thread_safe, and
            // the user sees only a generic browser alert that points to the log.
            string errcode   = DataAccess_thread_safe.DatabaseErrorCode;
            string errnum    = DataAccess_thread_safe.DatabaseErrorNumber;
            string errmsg    = DataAccess_thread_safe.DatabaseErrorMessage;
            string errtrace  = DataAccess_thread_safe.DatabaseStackTrace;
            string errsource = DataAccess_thread_safe.DatabaseSource;

            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                this, typeof( System.Web.UI.Page ), "DeleteIncidents", "<script language='javascript'>alert('There was an error while trying to delete this incident row.  Please see error log file.'); </script>", false );
        }
    } //  gv_incidents_RowDeleting

    /// <summary>
    /// Saves an edited incident only if its row has not changed in the database since it was
    /// loaded. The check compares the UpdateDate text captured in the row with the same field
    /// reformatted from the table now.
    /// </summary>
    protected void gv_incidents_RowUpdating(object sender, GridViewUpdateEventArgs e)
	{
        string incidents = SqlTableDefinitions.GetAYearTablename( "Incidents_WI" );

        GridViewRow grid_row = gv_incidents.Rows[e.RowIndex];
        long editRowIndex = grid_row.RowIndex;

        // Clears any earlier conflict marker, so a row is highlighted only by the conflict found
        // in this update, if any.
        hdn_concurrency_incidents.Value = "-1";

        string incident_date          = ( ( TextBox )grid_row.FindControl( "txt_incident_date" ) ).Text;
        string primary_incident_type  = ((DropDownList) grid_row.FindControl("ddl_primary_incident_type")).SelectedValue;
        string secondary_incident_type = ((DropDownList)grid_row.FindControl("ddl_secondary_incident_type")).SelectedValue;
        string incident_year          = ((DropDownList) grid_row.FindControl("ddl_incident_year") ).SelectedValue;
        string incident_record_number = ( ( TextBox )grid_row.FindControl( "txt_incident_record_number" ) ).Text;
        int incidentAutoID            = Convert.ToInt32( incident_record_number );
        string incident_update_date   = ( ( TextBox )grid_row.FindControl( "txt_incident_update_date" ) ).Text;

        // The date entered in the grid is converted to MySQL form before it is written.
        incident_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL( incident_date );

        // Check the status of the incident_update_date.  If someone else has updated it.  Tell gv_Incidents to go back to normal

        // Pull the update date from the database
        
        string query_text = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
            + " FROM " + incidents + " WHERE AutoSequenceID = " + incidentAutoID.ToString() + ";";
        // Rereads the current UpdateDate with the same DATE_FORMAT pattern used by LoadIncidents,
        // so the two strings are comparable character for character. This assumes the row still
        // exists, because Rows[0] is read next.
        DataTable rowNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );

        string dataTable_Date = ( rowNums.Rows[0][ "UpdateDate" ] ).ToString();

        //if the gridview date is different from the data table (user has refreshed or updated), give them their changes
        if ( incident_update_date == dataTable_Date )
        {
            incident_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL( incident_date );

            // Update the record
            query_text = "UPDATE " + incidents + " SET Date = '" + MySqlHelper.EscapeString( incident_date ?? "" ) + "' , PrimaryIncidentType = '" + MySqlHelper.EscapeString( primary_incident_type ?? "" ) + "' , SecondaryIncidentType = '" + MySqlHelper.EscapeString( secondary_incident_type ?? "" ) + "' , YearAsOfSpring = '" + MySqlHelper.EscapeString( incident_year ?? "" ) + "' , UpdateDate = Now() WHERE AutoSequenceID = " + incidentAutoID.ToString() + ";";

            // The UPDATE sets UpdateDate to Now(), which changes the token. Any other session
            // still holding the old text then fails its own comparison.
            TelmeLio.DataAccess.RunNonQueryTransaction( query_text );
        }
        else
        {
            // On a mismatch, nothing is written; the user is alerted and the edit is abandoned.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                this, typeof( System.Web.UI.Page ), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false );

            // Records the conflicting row's index so that LoadIncidents, called just below, paints
            // it red.
            hdn_concurrency_incidents.Value = editRowIndex.ToString();

            gv_incidents.EditIndex = -1;

            LoadIncidents();
            return;
        }

        // After a successful save the grid leaves edit mode and rebinds so the new UpdateDate text
        // is captured for the next edit.
        gv_incidents.EditIndex = -1;

		LoadIncidents();

    } //  gv_incidents_RowUpdating

    /// <summary>
    /// Adds a blank incident and opens it for editing immediately. To do this it inserts a
    /// placeholder, reloads, finds the row with the largest AutoSequenceID, and posts back an Edit
    /// command for that row.
    /// </summary>
    protected void btn_add_incident_Click(object sender, EventArgs e)
	{
        string removals  = SqlTableDefinitions.GetAYearTablename("Removals_WI");
        string incidents = SqlTableDefinitions.GetAYearTablename("Incidents_WI");


        // YearAsOfSpring for new incidents is the session year plus one: for example 2023 gives
        // 2024.
        int schoolYear = Convert.ToInt16( HttpContext.Current.Session["schoolSpecsYear"] ) + 1 ;

        // Empty incident types and the 1900-01-01 UpdateDate mark the row as a placeholder, which
        // gv_incidents_RowCancelingEdit deletes if editing is cancelled.
        string query_text = "INSERT INTO " + incidents + " (StuRefNum, Date, PrimaryIncidentType, SecondaryIncidentType, YearAsOfSpring, UpdateDate) VALUES (" + pStuRefNum + ", Now(), '', '', " + schoolYear + ", '1900-01-01')";
        TelmeLio.DataAccess.RunNonQueryTransaction( query_text );

        LoadIncidents();

        // now find the most recently made row


        long maxRowIndex         = -1; 
        int rowIndexOfMaxRecord = -1;

        string curr_inc_auto_seq = "";

        // Scans every bound row for the highest record number: with IDs 12, 15 and 9 in rows 0 to
        // 2, row 1 is chosen. This relies on the new row receiving the largest AutoSequenceID for
        // this student.
        for ( int gridRowIndex = 0; gridRowIndex < gv_incidents.Rows.Count; gridRowIndex++ )
        {
            curr_inc_auto_seq = ( ( TextBox )gv_incidents.Rows[ gridRowIndex ].FindControl( "txt_incident_record_number" ) ).Text;
            if ( maxRowIndex < Convert.ToInt32( curr_inc_auto_seq ) )
            {
                maxRowIndex     = Convert.ToInt32( curr_inc_auto_seq );
                rowIndexOfMaxRecord = gridRowIndex;
            }
		}
		// The startup script calls __doPostBack with the grid's hard-coded UniqueID and
		// "Edit$<row>", which raises gv_incidents_RowEditing for that row. The path must match the
		// page's naming containers exactly.
		if (rowIndexOfMaxRecord >= 0)
		{
			// click edit on thath row

			ScriptManager.RegisterStartupScript( this, typeof( System.Web.UI.Page ), "AutoEditScript",
				"<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_incidents$gv_incidents','Edit$" + rowIndexOfMaxRecord.ToString() + "');</script>", false );
		}

    } //  btn_add_incident_Click

    /// <summary>
    /// Binds gv_ancestryEthnicOrigin to the student's ancestry rows, joined to the code table for
    /// descriptions. It highlights any row that lost a concurrency check and refreshes the ancestry
    /// UpdatePanel.
    /// </summary>
    protected void LoadStudentAncestryEthnicOrigin()
    {
        string table_raceEthnicAncestry = "ancestryEthnicOrigin";
        string table_raceAncestryCodes  = "static_ancestryEthnicOriginCodes";

        string query_text = "SELECT a.AutoSequenceID , a.AncestryCode , ac.AncestryDescription , "
                   + "DATE_FORMAT(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                   + "FROM " + table_raceEthnicAncestry + " a "
                   + "JOIN " + table_raceAncestryCodes + " ac "
                   + "ON ac.AncestryCode = a.AncestryCode "
                   + "WHERE StuRefNum = " + pStuRefNum + ";";

        // The inner join hides rows whose AncestryCode has no entry in the code table. The
        // placeholder code 'not-specified' therefore shows only if the code table contains it.
        DataTable dt_ancestryEthnicOrigin = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );
        gv_ancestryEthnicOrigin.DataSource = dt_ancestryEthnicOrigin;
        gv_ancestryEthnicOrigin.DataBind();

        // See if the recent postback adding a row is denoted. 
        Int32 editIndex = Convert.ToInt32( hdn_concurrency_ancestry.Value );

        // don't forget to set a background color in css
        if ( editIndex >= 0 )
        {
            // The index saved by gv_ancestryEthnicOrigin_RowUpdating is applied to the rows of
            // this new binding.
            gv_ancestryEthnicOrigin.Rows[ editIndex ].BackColor = System.Drawing.Color.Red;
        }

        update_panel_ancestry.Update();

    } //  LoadStudentAncestryEthnicOrigin

    protected void gv_ancestryEthnicOrigin_RowEditing( object sender, GridViewEditEventArgs e )
    {
        // EditIndex is set and the grid reloaded first, so that the edit row's dropdown and
        // textbox exist when they are looked up.
        gv_ancestryEthnicOrigin.EditIndex = e.NewEditIndex;
        LoadStudentAncestryEthnicOrigin();

        GridViewRow grid_row = gv_ancestryEthnicOrigin.Rows[ gv_ancestryEthnicOrigin.EditIndex ];

        DropDownList ddl_ancestryEthnicOrigin = ( DropDownList )grid_row.FindControl( "ddl_ancestry" );
        TextBox txt_ancestryEthnicOrigin      = ( TextBox )grid_row.FindControl( "txt_ancestry" );   
        string ancestry_code = txt_ancestryEthnicOrigin.Text;

        txt_ancestryEthnicOrigin.Focus();

        // Ancestry codes are loaded for "WI" and bound with lowercase "text" and "value" columns.
        DataTable ancestryEthnicOriginCodes = NorleTro.Student.LoadAncestryEthnicOriginCodes( "WI" );
        ddl_ancestryEthnicOrigin.DataTextField  = "text";
	    ddl_ancestryEthnicOrigin.DataValueField = "value";
	    ddl_ancestryEthnicOrigin.DataSource     = ancestryEthnicOriginCodes;
	    ddl_ancestryEthnicOrigin.DataBind();
        // The stored code must appear in the loaded list, or this assignment throws.
        ddl_ancestryEthnicOrigin.SelectedValue = ancestry_code;

    }

    protected void gv_ancestryEthnicOrigin_RowCancelingEdit( object sender, GridViewCancelEditEventArgs e )
    {
        string table_raceEthnicAncestry = "ancestryEthnicOrigin";

        GridViewRow grid_row = gv_ancestryEthnicOrigin.Rows[ gv_ancestryEthnicOrigin.EditIndex ];

        // A row whose UpdateDate still starts with "1/1/1900" was added by btn_add_ancestry_Click
        // and never saved, so cancelling its edit removes it.
        if ( ( ( TextBox )grid_row.FindControl( "txt_ancestry_update_date" ) ).Text.Contains( "1/1/1900" ) )
        {
            // Delete the row.  no ancestries are defaulted to have an empty ancestry code
            int auto_seq = Convert.ToInt32( ( ( TextBox )grid_row.FindControl( "txt_ancestry_record_number" ) ).Text );
            string query_text = "DELETE FROM " + table_raceEthnicAncestry + " WHERE AutoSequenceID = " + auto_seq.ToString() + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction( query_text );
        }

        // The row must be found before this reset, because the lookup above uses EditIndex.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();

    } //  gv_ancestryEthnicOrigin_RowCancelingEdit  

    /// <summary>
    /// Deletes one ancestry row by its AutoSequenceID and reloads. On failure it shows a generic
    /// alert and leaves the grid as it was.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowDeleting( object sender, GridViewDeleteEventArgs e )
    {
        string table_sdad = "ancestryEthnicOrigin";

        TextBox txt_ancestry_record_number = ( TextBox )gv_ancestryEthnicOrigin.Rows[ e.RowIndex ].FindControl( "txt_ancestry_record_number" );
        int autoSequenceID = Convert.ToInt32( txt_ancestry_record_number.Text );

        string deleteQuery = "DELETE FROM " + table_sdad + " WHERE AutoSequenceID = " + autoSequenceID.ToString() + ";";

        try
        {
            TelmeLio.DataAccess.RunNonQueryTransaction( deleteQuery );
            LoadStudentAncestryEthnicOrigin();
        }
        catch
        {
            // The database error details are read into locals here, and only a generic alert
            // reaches the browser.
            string errcode   = DataAccess_thread_safe.DatabaseErrorCode;
            string errnum    = DataAccess_thread_safe.DatabaseErrorNumber;
            string errmsg    = DataAccess_thread_safe.DatabaseErrorMessage;
            string errtrace  = DataAccess_thread_safe.DatabaseStackTrace;
            string errsource = DataAccess_thread_safe.DatabaseSource;

            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                this, typeof( System.Web.UI.Page ), "DeleteAncestry", "<script language='javascript'>alert('There was an error while trying to delete this Ancestry row.  Please see error log file.'); </script>", false );
        }
    }

    // This method is used to disallow adding amd updating Ancestry records unless tehe corresponding
    // Race/Ethnicity selection is for one of the race/Ethnicity that can reference Ancestry.
    // THe Race/Ethnicity selections consist of:  Asian, Black or Africn American, and Hispanic or Latino
	protected bool IsValidAncestryCode( string ancestry_code )
    {
        // Defaults to rejection, so any code without one of the three prefixes, including the
        // placeholder 'not-specified', returns false.
        bool race_radio_button_accept_ancestry = false;

        // Checking for "as-" Asian codes, we only need to check that 
        // the Asian checkbox selection is checked
        if ( ancestry_code.StartsWith( "as-" ) )        
        {
            // For example, "as-" plus any suffix is accepted only while cb_asian is checked.
            race_radio_button_accept_ancestry = cb_asian.Checked; 
        }

        // Checking for "bl-" Black codes
        else if ( ancestry_code.StartsWith( "bl-" ) )        
        {
            // "bl-" codes are accepted only while cb_black is checked.
            race_radio_button_accept_ancestry = cb_black.Checked; 
        }

        // Checking for "hl-" Hispanic or Latino codes.
        else if ( ancestry_code.StartsWith( "hl-" ) )        
        {
            // if they are not hispanic or latino, they can't accept a hispanic or latino
            race_radio_button_accept_ancestry = ( ddl_hispanic.SelectedValue == "2" ); 
        }

        // Hispanic or Latino codes ("hl-") depend on ddl_hispanic having value "2"; any other
        // selection rejects them.
        return race_radio_button_accept_ancestry;
    }

    /// <summary>
    /// Saves an edited ancestry row. It first checks the code against the student's race and
    /// ethnicity selections, then applies the same UpdateDate concurrency test used for incidents.
    /// For states that pass IsRalvoBexState, it also logs an event for students that qualify for
    /// the year.
    /// </summary>
    protected void gv_ancestryEthnicOrigin_RowUpdating( object sender, GridViewUpdateEventArgs e )
    {
        string table_raceEthnicAncestry = "ancestryEthnicOrigin";

        // The username is written to UpdateUsername and passed to the event log. This requires a
        // CurrentUserSettings object in the session under "currUserObject".
        string user = ( ( CurrentUserSettings )Session[ "currUserObject" ] ).UserName;

        GridViewRow grid_row = gv_ancestryEthnicOrigin.Rows[e.RowIndex];
        long editRowIndex    = grid_row.RowIndex;

        // Clears any earlier conflict marker before this update runs.
        hdn_concurrency_ancestry.Value = "-1";

        string ancestry_record_number = ( ( TextBox )grid_row.FindControl( "txt_ancestry_record_number" ) ).Text;
        int ancestryAutoID            = Convert.ToInt32( ancestry_record_number );
        string ancestry_code          = ( ( DropDownList )grid_row.FindControl( "ddl_ancestry" ) ).SelectedValue;

        // Allow the update only if the correct asian, black, or hispanic was selected
        if ( IsValidAncestryCode( ancestry_code ) )
        {
            // This is the UpdateDate text captured when the grid was bound, in the same format the
            // query below produces.
            string ancestry_update_date = ( ( TextBox )grid_row.FindControl( "txt_ancestry_update_date" ) ).Text;

            // Pull the update date from the database for this record
            string query_text = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                + "FROM " + table_raceEthnicAncestry + " WHERE AutoSequenceID = " + ancestryAutoID.ToString() + ";";
            DataTable rowNums = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );

            // Assumes the row still exists, since Rows[0] is read without a row-count check.
            string dataTable_Date = ( rowNums.Rows[ 0 ][ "UpdateDate" ] ).ToString();

            //if the gridview date is different from the data table (user has refreshed or updated), give them their changes
            if ( ancestry_update_date == dataTable_Date )
            {
                // Update the record
                query_text = "UPDATE " + table_raceEthnicAncestry + " SET  StuRefNum = " + pStuRefNum + " , AncestryCode = '" + MySqlHelper.EscapeString( ancestry_code ?? "" ) + "' , " 
                             + "UpdateUsername = '" + MySqlHelper.EscapeString( user ?? "" ) + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + ancestryAutoID.ToString() + ";";

                // Rewrites StuRefNum and AncestryCode and stamps UpdateUsername and a new
                // UpdateDate. The new timestamp makes any other open edit of this row fail its
                // comparison.
                TelmeLio.DataAccess.RunNonQueryTransaction( query_text );

                // 2021-02-16 
                if ( PrireTia.Common.IsRalvoBexState() == true )
                {
                    int schoolYear     = Convert.ToInt16( HttpContext.Current.Session["schoolSpecsYear"] );
                    // The RalvoBex year is two two-digit years. For example, 2023 becomes "2324".
                    string ralvoBex_Year = string.Format( "{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100 );

                    // The same connection object is passed to both the state-id lookup and the
                    // event logger below.
                    MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                    // Only students who pass IsInterestingRalvoBexStudent for this year get a
                    // real-time event logged. The event is logged only after the UPDATE has run.
                    if ( GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent( pStuRefNum, ralvoBex_Year ) == true )
                    {
                        // Record the change for tranmittal 
                        string wiTscStateId = DalmeVia.Utilities.GetStateIdFromRefNum( conn, pStuRefNum, ralvoBex_Year, state );
                        // The event is logged only after the UPDATE above has succeeded, since a
                        // throwing UPDATE leaves the handler before this point.
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime( conn, "DELETE", "StudentExpanded", true,
                            wiTscStateId, pStuRefNum, user, ralvoBex_Year, "Student Data - ANCESTRY: " );
                    }
                } // if ( PrireTia.Common.IsRalvoBexState() == true )
                
            }
            else
            {
                // Another session saved this row first, so nothing is written and the user is
                // told.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                    this, typeof( System.Web.UI.Page ), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false );

                // Saves the conflicting row's index so that LoadStudentAncestryEthnicOrigin,
                // called below, highlights it.
                hdn_concurrency_ancestry.Value = editRowIndex.ToString();

                gv_ancestryEthnicOrigin.EditIndex = -1;

                LoadStudentAncestryEthnicOrigin();
                return;
            }

            gv_ancestryEthnicOrigin.EditIndex = -1;

            LoadStudentAncestryEthnicOrigin();
        }
        else
        {
            // A rejected code leaves the grid in edit mode with the user's choice still shown, so
            // it can be changed and saved again.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                this.Page, typeof( System.Web.UI.Page ), "DenyAddAncestry", "<script language='javascript'>alert('Adding ancestry disallowed unless student has corresponding race/ethnicity of Asian, Black, or Hispanic.'); </script>", false );
        }
    }

    /// <summary>
    /// Adds a placeholder ancestry row and opens it for editing, but only when the student is
    /// marked Black, Hispanic or Asian. After inserting, it reloads the grid and posts back Edit
    /// for the row with the highest record number.
    /// </summary>
    protected void btn_add_ancestry_Click( object sender, EventArgs e )
    {
        bool black    = cb_black.Checked;
        // Hispanic counts only when ddl_hispanic holds value "2", the same test
        // IsValidAncestryCode uses for "hl-" codes.
        bool hispanic = ddl_hispanic.SelectedValue == "2";
        bool asian    = cb_asian.Checked;

        if ( black | hispanic | asian )
        {
            string table_raceEthnicAncestry = "ancestryEthnicOrigin";
            string user                     = ( ( CurrentUserSettings )Session[ "currUserObject" ] ).UserName;

            // Add a blank entry into the database for ancestry
            string query_text = "INSERT INTO " + table_raceEthnicAncestry + " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" + pStuRefNum + ", 'not-specified', '" + MySqlHelper.EscapeString( user ?? "" ) + "', '1900-01-01')";
            // The 'not-specified' code and the 1900-01-01 date mark the row as unsaved;
            // gv_ancestryEthnicOrigin_RowCancelingEdit deletes it if editing is cancelled.
            TelmeLio.DataAccess.RunNonQueryTransaction(query_text);
			LoadStudentAncestryEthnicOrigin();

            long maxRowIndex         = -1; 
            int rowIndexOfMaxRecord = -1;

            string curr_incident_autoseq  = "";

			// Finds the row with the largest AutoSequenceID, which is taken to be the row just
			// inserted. For IDs 4, 7 and 5 in rows 0 to 2, rowIndexOfMaxRecord becomes 1.
			for ( int gridRowIndex = 0; gridRowIndex < gv_ancestryEthnicOrigin.Rows.Count; gridRowIndex++ )
			{
				curr_incident_autoseq = ( ( TextBox )gv_ancestryEthnicOrigin.Rows[ gridRowIndex ].FindControl( "txt_ancestry_record_number" ) ).Text;
				if ( maxRowIndex < Convert.ToInt32( curr_incident_autoseq ) )
				{
					maxRowIndex     = Convert.ToInt32( curr_incident_autoseq );
					rowIndexOfMaxRecord = gridRowIndex;
				}
			}

            // The posted-back "Edit$<row>" argument raises gv_ancestryEthnicOrigin_RowEditing. The
            // hard-coded UniqueID must match the grid's place in the page.
            if ( rowIndexOfMaxRecord >= 0 )
            {
                ScriptManager.RegisterStartupScript( this, typeof( System.Web.UI.Page ), "AutoEditScript",
                    "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_race$gv_ancestryEthnicOrigin','Edit$" + rowIndexOfMaxRecord.ToString() + "');</script>", false );
            }
        }
        else
        {
            // No row is inserted when none of the three race or ethnicity selections is set.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof( System.Web.UI.Page ), "DenyAddAncestry",
                "<script language='javascript'>alert('Adding ancestry disallowed unless student is denoted as Asian, Black, or Hispanic.'); </script>", false );
        }
    
    } // btn_add_ancestry_Click

    /// <summary>
    /// Binds gv_tribal_affiliation to the student's tribal rows, joined to the code table. It shows
    /// a warning when more than one row is flagged primary, highlights any concurrency-conflict
    /// row, and refreshes the panel.
    /// </summary>
    protected void LoadStudentTribalAffiliation()
    {
        string table_tribalAffiliation = "tribalAffiliation";
        string table_tribalCodes       = "static_tribalAffiliationCodes";

        string query_text = "SELECT ta.AutoSequenceID , ta.TribalCode , ta.IsPrimaryTribalAffiliation , tac.TribalDescription , "
                   + "DATE_FORMAT(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                   + "FROM " + table_tribalAffiliation + " ta "
                   + "JOIN " + table_tribalCodes + " tac "
                   + "ON tac.TribalCode = ta.TribalCode "
                   + "WHERE StuRefNum = " + pStuRefNum + ";";
        
        // The inner join means rows whose TribalCode has no entry in the code table are not shown.
        DataTable dt_tribalAffiliation = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );
        gv_tribal_affiliation.DataSource = dt_tribalAffiliation;
        gv_tribal_affiliation.DataBind();

        // Now determine if there are more than one primary affiliation
        query_text = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
                   + " FROM " + table_tribalAffiliation + " WHERE StuRefNum = " + pStuRefNum +  " AND IsPrimaryTribalAffiliation = 1 ;";

        // This second query counts primary flags over all of the student's tribal rows, without
        // joining to the code table.
        DataTable dt_primaryAffiliations = TelmeLio.DataAccess.RunSqlQuerywithDataTable( query_text );

        // Show the warning only if there are more than one IsPrimaryTribalAffiliation = 1
        lbl_multiple_tribal_affiliation_warning.Visible = ( dt_primaryAffiliations.Rows.Count > 1 );

        // See if the recent postback adding a row is denoted. 
        Int32 editIndex = Convert.ToInt32( hdn_concurrency_tribal_affiliation.Value ); 

        // don't forget to set a background color in css
        if ( editIndex >= 0 )
        {
            // The index from hdn_concurrency_tribal_affiliation is applied to the rows of this
            // binding.
            gv_tribal_affiliation.Rows[ editIndex ].BackColor = System.Drawing.Color.Red;
        }

        // The explicit Update is required for the panel to re-render on an async postback.
        update_panel_tribal_affiliations.Update();

    } //  LoadStudentTribalAffiliation

    protected void gv_tribal_affiliation_RowEditing( object sender, GridViewEditEventArgs e )
    {
        gv_tribal_affiliation.EditIndex = e.NewEditIndex;
        // The edit row's controls exist only after this rebind with the new EditIndex.
        LoadStudentTribalAffiliation();

        GridViewRow grid_row = gv_tribal_affiliation.Rows[ gv_tribal_affiliation.EditIndex ];

        DropDownList ddl_tribalAffiliation   = ( DropDownList )grid_row.FindControl( "ddl_tribal_affiliation" );
        TextBox txt_tribalAffiliationEthnicOrigin      = ( TextBox )grid_row.FindControl( "txt_tribal_affiliation" );   
        string tribal_code  = txt_tribalAffiliationEthnicOrigin.Text;

        txt_tribalAffiliationEthnicOrigin.Focus();

        // Tribal codes are loaded without a state argument and bound with lowercase "text" and
        // "value" columns.
        DataTable tribalCodes = NorleTro.Student.LoadTribalAffiliationCodes();
        ddl_tribalAffiliation.DataTextField  = "text";
	    ddl_tribalAffiliation.DataValueField = "value";
	    ddl_tribalAffiliation.DataSource     = tribalCodes;
	    ddl_tribalAffiliation.DataBind();
        // The stored TribalCode must be one of the loaded values, or selecting it throws.
        ddl_tribalAffiliation.SelectedValue = tribal_code;

    }


} //  controls_student_data_wi 
