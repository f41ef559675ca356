/*
 * Lets an authorized user view and edit the single settings row of the Payschools table, and
 * download the Payschools_Log table as a CSV file. Page_Load does its work only on the first
 * request. It redirects users who fail the access check, creates a default row when the table is
 * empty, and copies the row into the checkbox and text box controls. btn_save_Click replaces the
 * table's contents with one row built from those controls. btn_download_log_Click hands the whole
 * log table to the shared export routine through Session values.
 */
using System;
using System.Web.UI;
using System.Data;
using TelmeLio;
using GalmeNia;
using PrireTia;
using MySql.Data.MySqlClient;

public partial class payschools_setup : System.Web.UI.Page
{

    /// <summary>
    /// Controls bound to the page markup; Page_Load fills the inputs from row 0 of Payschools and
    /// btn_save_Click writes them back.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_test;
    protected System.Web.UI.WebControls.CheckBox cb_enabled;
    protected System.Web.UI.WebControls.Label lbl_entityid;
    protected System.Web.UI.WebControls.TextBox txt_entityid;
    protected System.Web.UI.WebControls.Label lbl_categoryid;
    protected System.Web.UI.WebControls.TextBox txt_categoryid;
    protected System.Web.UI.WebControls.Label lbl_overrideip;
    protected System.Web.UI.WebControls.TextBox txt_overrideip;
    protected System.Web.UI.WebControls.CheckBox cb_allowstudentdeposits;
    protected System.Web.UI.WebControls.Button btn_save;
    protected System.Web.UI.WebControls.Button btn_download_log;

    protected void Page_Load(object sender, EventArgs e)
    {
        // the download button triggers a full postback so the file can be sent
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_download_log);
        // Filling the controls only on the first request means a Save postback keeps the values
        // the user typed instead of reloading the stored ones.
        if (!Page.IsPostBack)
        {
            // security
            CurrentUserSettings currentusersettings = CurrentUserSettings.GetCurrentUserSettings();
            // Access is granted when UserID is -1 or GetCurrentUserPriv(18) returns true; any
            // other user is sent to NotAuth.aspx and sees no settings.
            if ((currentusersettings.UserID == -1) || 
                CurrentUserSettings.GetCurrentUserPriv(18))
            {
                // table and column names
                string tablename = "Payschools";

                // read the integration settings
                string queryString = "SELECT IsEnabled, EntityID, CategoryID, OverrideIP, IsAllowStudentDeposits FROM " + tablename + ";";
                DataTable tblPaySchools;
                try
                {
                    tblPaySchools = DataAccess.RunSqlQuerywithDataTable(queryString);
                }
                catch (Exception exc)
                {
                    // On a read failure the exception text is shown in a browser alert and the
                    // controls are left empty.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert(\"There was an error in the processing of this page.  " + exc.Message + ".\"); </script>", false);
                    return;
                }
                
                // check for an integration record
                if (tblPaySchools.Rows.Count == 0)
                {
                    // if not, create an entry
                    string qi = "INSERT INTO " + tablename + " (IsEnabled, EntityID, CategoryID, OverrideIP, IsAllowStudentDeposits) VALUES (0, '', '', '', 1);";
                    // The default row is disabled, has empty IDs and override address, and allows
                    // student deposits. The table is read again afterwards so the lines below
                    // always have a row 0 to read.
                    DataAccess.RunNonQueryTransaction(qi);
                    // get the entity-id and the category id
                    queryString = "SELECT IsEnabled, EntityID, CategoryID, OverrideIP, IsAllowStudentDeposits FROM " + tablename + ";";
                    tblPaySchools = DataAccess.RunSqlQuerywithDataTable(queryString);                    
                }

                cb_enabled.Checked = Convert.ToBoolean(tblPaySchools.Rows[0]["IsEnabled"]);
                // Dashes are stripped for display, so a stored 1234-5678 appears as 12345678,
                // which is the form the posting page compares against.
                txt_entityid.Text = tblPaySchools.Rows[0]["EntityID"].ToString().Replace("-", "");
                txt_categoryid.Text = tblPaySchools.Rows[0]["CategoryID"].ToString().Replace("-", "");
                txt_overrideip.Text = tblPaySchools.Rows[0]["OverrideIP"].ToString();
                cb_allowstudentdeposits.Checked = Convert.ToBoolean(tblPaySchools.Rows[0]["IsAllowStudentDeposits"]);
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    // Saving data
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // table and column names
        string tablename = "Payschools";
        // save the data   
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + ";INSERT INTO " + tablename + " (IsEnabled, EntityID, CategoryID, OverrideIP, IsAllowStudentDeposits) VALUES (" + cb_enabled.Checked.ToString() + ", '" + MySqlHelper.EscapeString(txt_entityid.Text) + "', '" + MySqlHelper.EscapeString(txt_categoryid.Text) + "', '" + MySqlHelper.EscapeString(txt_overrideip.Text) + "', " + cb_allowstudentdeposits.Checked.ToString() + ");");
        // The statement batch above deletes every row and inserts one, so after each save the
        // table holds a single settings row; the checkboxes are written through ToString as the
        // literals True or False. If that batch throws, this alert is never registered.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);

    }

    /// <summary>
    /// Reads every column and row of Payschools_Log; the button is registered in Page_Load as a
    /// full postback so this response can carry a file.
    /// </summary>
    protected void btn_download_log_Click(object sender, EventArgs e)
    {
        // table and column names
        string tablename = "Payschools_Log";

        // retrieve the data
        string logquery = "SELECT * FROM " + tablename + ";";

        try
        {
            DataTable tblPaySchoolsLog = DataAccess.RunSqlQuerywithDataTable(logquery);
            // The file name, comma delimiter, header count and table are placed in Session before
            // the parameterless export call.
            Session["ExportFileName"] = "PaySchoolsLog.csv";
            Session["ExportFileDelimiter"] = ",";
            Session["ExportFileHeaderRowCount"] = "0";
            Session["ExportFileDataTable"] = tblPaySchoolsLog;

            Common.ExportFile_To_Text();
        }
        catch (Exception exc)
        {
            // Any failure in the query or the export is reported as a browser alert instead of a
            // file.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert(\"There was an error in the processing of this page.  " + exc.Message + ".\"); </script>", false);
        }

    }

}
