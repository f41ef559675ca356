/*
 * Edits a student's discipline record on a Web Forms page by running SQL against a weapons table
 * and a non-exclusionary discipline table, scoping every statement by the session's school year
 * and, for weapons, the current building number. Weapon rows are deleted one at a time or by
 * parent, or moved to a new parent. Each of those paths then reloads the weapon list through
 * LoadIncidentWeapons and turns a database failure into a browser alert instead of rethrowing it.
 * Non-exclusionary discipline choices live in two checkbox combo boxes in fv_main, stored with
 * IsAction1 = 1 and IsAction1 = 0 respectively. Saving replaces a parent's rows with the checked
 * items, and loading ticks every item that has a matching row, keyed by pStuRefNum and a parent
 * sequence ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    int kSelectNothing = -1;
    int kSelectFirstRecord = -2;

    /// <summary>
    /// Deletes the single weapon row whose ID sits in the list item's hidden field, then rebuilds
    /// the weapon list for the record shown in the form.
    /// </summary>
    private void rlv_weapons_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        var tableName = "discipline_weapons";
        var hdn = (HiddenField)dataDeleteItem.FindControl("hdn_weapon_autosequenceid");
        int parsedId;
        // A blank or non-numeric hidden value becomes "0" rather than throwing, so the DELETE is
        // still built and runs against AutoSequenceID = 0.
        var sequenceId = int.TryParse(hdn.Value, out parsedId) ? parsedId.ToString() : "0";
        // These lookups run before the try, so a failed session conversion here propagates instead
        // of producing the alert; a missing session value converts to 0.
        var yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        var strQL = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + sequenceId + " AND YearAsOfFall = " + yearAsOfFall + " AND DbBuildingNumber = " + buildingNumber + " ;";

        try
        {
            DataAccess.RunNonQueryTransaction(strQL);

            // The record number is read back from the form's text box; because this is inside the
            // try, a conversion failure here also lands in the catch after the DELETE has already
            // run.
            var recordNum = Convert.ToInt16(((TextBox)fv_main.FindControl("txt_recordnumber")).Text);
            LoadIncidentWeapons(recordNum);
        }
        catch
        {
            var errorCode = DataAccess_thread_safe.DatabaseErrorCode;
            var errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            var errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            var stackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            var source = DataAccess_thread_safe.DatabaseSource;

            // ScriptManager keeps one block per type and key, so repeated failures in the same
            // request show the alert once.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteWeapon",
                "<script language='javascript'>alert('There was an error while trying to delete this Victim row.  Please see error log file.'); </script>",
                false);
        }
    }

    private void DeleteIncidentWeapons(int recordNum)
    {
        var tableName = "discipline_weapons";
        var yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Matching on ParentAutoSequenceID rather than AutoSequenceID removes every weapon
        // attached to the incident, not just one row.
        var strQL = "DELETE FROM " + tableName + " WHERE ParentAutoSequenceID = " + recordNum + " AND YearAsOfFall = " + yearAsOfFall + " AND DbBuildingNumber = " + buildingNumber + ";";

        try
        {
            DataAccess.RunNonQueryTransaction(strQL);

            LoadIncidentWeapons(recordNum);
        }
        catch
        {
            var errorCode = DataAccess_thread_safe.DatabaseErrorCode;
            var errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            var errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            var stackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            var source = DataAccess_thread_safe.DatabaseSource;

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteIncidentWeapons",
                "<script language='javascript'>alert('There was an error while trying to delete incident weapons.  Please see error log file.'); </script>",
                false);
        }
    }

    private void LoadNonExclusionaryDisciplineTypeList(int rnum)
    {
        var tableName = "discipline_action_nonexclusionary_discipline_DIRS";
        var ss_fallOf = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Unlike the weapon statements, this query is scoped by year, student and parent only,
        // with no building number.
        DataTable records = DataAccess.RunSqlQuerywithDataTable("SELECT  AutoSequenceID , ParentAutoSequenceID , NonExclusionaryDisciplineType , IsAction1  FROM " + tableName +
                                " WHERE YearAsOfFall = " + ss_fallOf + " AND StuRefNum = " + pStuRefNum + " AND ParentAutoSequenceID = " + rnum + ";");

        //check every checkbox whose value has a matching saved record
        // first we'll go through the first Checkbox List that deals with IsAction1 == 1
        foreach (RadComboBoxItem rli in ((RadComboBox)fv_main.FindControl("rcb_nonexclusionary_discipline_type1")).Items)
        {
            var temp = rli.Value;

            // DataTable.Select filters in memory; for an item whose value is X, the filter is
            // NonExclusionaryDisciplineType='X' AND IsAction1=1, and the item is ticked when at
            // least one row matches.
            DataRow[] matches = records.Select("NonExclusionaryDisciplineType='" + temp + "' AND IsAction1=1");
            rli.Checked = matches.Length != 0;
        }

        // secondly, we'll go through the second Checkbox List that deals with IsAction1 == 0
        foreach (RadComboBoxItem rli in ((RadComboBox)fv_main.FindControl("rcb_nonexclusionary_discipline_type2")).Items)
        {
            var temp = rli.Value;

            // Same check for the second list, which matches only rows stored with IsAction1 = 0.
            DataRow[] matches = records.Select("NonExclusionaryDisciplineType='" + temp + "' AND IsAction1=0");
            rli.Checked = matches.Length != 0;
        }
    }

    private void DeleteNonexclusionaryDiscipline(int rnum, string which_action)
    {
        var tableName = "discipline_action_nonexclusionary_discipline_DIRS";

        var ss_fallOf = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        var value = "";
        // number is always "1" or "0", so only which_action decides whether the filter is added:
        // "1" gives IsAction1 = 1, "2" gives IsAction1 = 0, and null or empty adds no filter and
        // deletes rows from both lists.
        var number = (which_action == "1") ? "1" : "0";
        if (!string.IsNullOrEmpty(which_action) && !string.IsNullOrEmpty(number))
        {
            value = " AND IsAction1 = " + number;
        }

        DataAccess.RunNonQueryTransaction("DELETE FROM " + tableName +
                                " WHERE YearAsOfFall = " + ss_fallOf + " AND StuRefNum = " + pStuRefNum + " AND ParentAutoSequenceID = " +
                                rnum + value + ";");
    }

    private void UpdateDisciplineActionNonExclusionaryDiscipline(int rnum, int sequenceId)
    {
        var tableName = "discipline_action_nonexclusionary_discipline_DIRS";
        var ss_fallOf = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Existing rows for the new parent are cleared first, so items that are now unchecked do
        // not survive and rechecked items are not stored twice.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tableName +
                                " WHERE YearAsOfFall = " + ss_fallOf + " AND StuRefNum = " + pStuRefNum + " AND ParentAutoSequenceID = " +
                                sequenceId + ";");

        //need to check every option in the first list (IsAction1 == 1) and record some values based on their statstus
        foreach (RadComboBoxItem rli in ((RadComboBox)fv_main.FindControl("rcb_nonexclusionary_discipline_type1")).Items)
        {
            if (rli.Checked)
            {
                // Item values are escaped because they go into the statement inside single quotes;
                // a null value is stored as an empty string.
                var tempValue = MySqlHelper.EscapeString(rli.Value ?? "");

                // Rows from the first list are stamped with the current user and the server's
                // NOW() time.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName +
                            " (YearAsOfFall, StuRefNum, ParentAutoSequenceID, NonExclusionaryDisciplineType, IsAction1, UpdateUsername, UpdateDate) VALUES  (" +
                            ss_fallOf + ", " + pStuRefNum + ", " + sequenceId + ", '" + tempValue + "', 1, '" + MySqlHelper.EscapeString(strUserName ?? "") + "', NOW());");
            }

        }

        //need to check options in the second list (IsAction1 == 0) and record some values based on their statstus
        foreach (RadComboBoxItem rli in ((RadComboBox)fv_main.FindControl("rcb_nonexclusionary_discipline_type2")).Items)
        {
            if (rli.Checked)
            {
                var tempValue = MySqlHelper.EscapeString(rli.Value ?? "");

                // Rows from the second list are written with IsAction1 = 0, so
                // LoadNonExclusionaryDisciplineTypeList ticks them in the second combo box.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName +
                            " (YearAsOfFall, StuRefNum, ParentAutoSequenceID, NonExclusionaryDisciplineType, IsAction1) VALUES  (" +
                            ss_fallOf + ", " + pStuRefNum + ", " + sequenceId + ", '" + tempValue + "', 0);");
            }
        }
    }

    private void UpdateIncidentWeaponsParentID(int rnum, int sequenceId)
    {
        var tableName = "discipline_weapons";
        var yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Moves every weapon under the old parent rnum to sequenceId, limited to the session year
        // and current building; for example, rows with parent 12 become parent 40.
        var strQL = "UPDATE " + tableName + " SET ParentAutoSequenceID = " + sequenceId + " WHERE ParentAutoSequenceID = " + rnum + " AND YearAsOfFall = " + yearAsOfFall + " AND DbBuildingNumber = " + buildingNumber + ";";

        try
        {
            DataAccess.RunNonQueryTransaction(strQL);

            LoadIncidentWeapons(rnum);
        }
        catch
        {
            var errorCode = DataAccess_thread_safe.DatabaseErrorCode;
            var errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            var errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            var stackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            var source = DataAccess_thread_safe.DatabaseSource;

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UpdateIncidentWeaponsParentID",
                "<script language='javascript'>alert('There was an error while trying to update incident weapons.  Please see error log file.'); </script>",
                false);
        }
    }
}
