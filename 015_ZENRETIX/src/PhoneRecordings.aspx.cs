/*
 * Lists saved phone recordings in an editable grid and lets a user rename or delete them. The grid
 * is bound from the phone_saved_recordings table on first load and rebound after every command.
 * Edit puts one row into edit mode and hides the edit column. Update and Cancel both write the
 * row's name through UpDateRecording and restore the grid. Delete removes the recording's queue
 * entries and table row, then asks the phone service to delete the stored message.
 */
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web.UI;
using Telerik.Web.UI;

public partial class PhoneRecordings : Page
{
    public String todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(16);                    //Message Center -- Message
            UpdatePhoneRecordings();
        }
    }

    protected void UpdatePhoneRecordings()
    {
        string phone_recordings = "phone_saved_recordings";

        string SQL_PHONE = "SELECT * FROM " + phone_recordings + ";";

        DataTable dt_Phone = DataAccess.RunSqlQuerywithDataTable(SQL_PHONE);
        this.rg_PhoneRecordings.DataSource = dt_Phone;
        this.rg_PhoneRecordings.DataBind();
        update_pnl_main.Update();
    }

    /// <summary>
    /// Fires only for the "Delete" command; the grid is rebound afterwards so the removed row
    /// disappears.
    /// </summary>
    protected void rg_PhoneRecordings_DeleteCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Delete"))
        {
            DeleteFile(e.Item);
            UpdatePhoneRecordings();
        }
    }

    protected void DeleteFile(GridItem itemRow)
    {
        string phone_recordings = "phone_saved_recordings";
        // The row key comes from the lblAutoSequenceID label in the grid row template.
        String primaryKey = ((System.Web.UI.WebControls.Label)(itemRow.FindControl("lblAutoSequenceID"))).Text;

        //Remove from message_center_queue
        DataAccess.RunNonQueryTransaction("DELETE FROM message_center_queue WHERE (`RecordingID` = '" + primaryKey + "');");

        //get the file name from the phone_saved_recordings table before deleting
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + phone_recordings + " WHERE AutoSequenceID = " + primaryKey + ";");

        //Delete from database
        DataAccess.RunNonQueryTransaction("DELETE FROM " + phone_recordings + " WHERE AutoSequenceID = " + primaryKey + ";");

        //delete the recorded message from the phone service
        PhoneSMS.DeleteRecordedMessage(dt.Rows[0]["RecordingID"].ToString());

        //Rebind the recordings
        UpdatePhoneRecordings();
    }
    protected void rg_PhoneRecordings_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Rebinding first makes Items[e.Item.ItemIndex] refer to the current data before that
            // row is switched into edit mode.
            UpdatePhoneRecordings();

            // Hiding the edit column while a row is being edited keeps other rows from being
            // opened at the same time.
            this.rg_PhoneRecordings.MasterTableView.GetColumn("EditCommandColumn").Visible = false;

            this.rg_PhoneRecordings.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

            this.rg_PhoneRecordings.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_PhoneRecordings.MasterTableView.Rebind();
        }

        //This will be equivalent to the Update command in a normal grid
        if (e.CommandName.ToString().Equals("Update"))
        {
            //Update the information
            UpDateRecording(e.Item);

            UpdatePhoneRecordings();

            // After the save, the edit column is shown again so another row can be edited.
            this.rg_PhoneRecordings.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            this.rg_PhoneRecordings.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_PhoneRecordings.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Writes the current text box value for this row, then leaves edit mode.
            UpDateRecording(e.Item);
            UpdatePhoneRecordings();
            this.rg_PhoneRecordings.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
            this.rg_PhoneRecordings.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_PhoneRecordings.MasterTableView.Rebind();
        }
    }

    protected void UpDateRecording(GridItem itemRow)
    {
        string phone_recordings = "phone_saved_recordings";
        String primaryKey = ((System.Web.UI.WebControls.Label)(itemRow.FindControl("lblAutoSequenceID"))).Text;
        // A null name is stored as an empty string, and the name is escaped with MySqlHelper
        // before it goes into the SQL text. UpdateDate is set to the server's Now().
        String recordName = ((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("TB_RecordingName"))).Text;

        //Update to database
        DataAccess.RunNonQueryTransaction("UPDATE " + phone_recordings + " SET RecordingName = '" + MySqlHelper.EscapeString(recordName ?? String.Empty) + "' , UpdateDate = Now() WHERE AutoSequenceID = " + primaryKey + ";");

    }
}
