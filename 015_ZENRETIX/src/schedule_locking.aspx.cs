/*
 * Lets a building-level user with the system-utilities privilege set the schedule lock value that
 * schedule_into_classes reads. On first load the radio list shows the value stored now. Saving
 * needs an access code that equals the building's lic_Zip or a fixed code. It then writes the
 * chosen value for this building to the year's ScheduleLock table.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class schedule_locking : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Set district level
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // In district mode only the district panel is shown and the privilege check and
                // value load are skipped.
                return;
            }

            // Check authorization of user
            if (CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.Privilege.sys_utilities) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // Assign the existing value from the settings table
            string schedule_lock_val = ScheduleUtils.GetScheduleLockingValue().ToString();
            rbl_locking_options.SelectedValue = schedule_lock_val;
        }
    }

    protected void btn_next_Click(object sender, EventArgs e)
    {
        if (!txt_passcode.Text.Equals(Lic_Specs.CurrentBuildingSpecs().lic_Zip) && !txt_passcode.Text.Equals("00000"))
        {
            lbl_perform_verify.Text = "Invalid Access Code -- please review and correct to continue.";
            lbl_perform_verify.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
            // Execute db statement
            short buildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string settingsTable = SqlTableDefinitions.GetAYearTablename("ScheduleLock");
            int lockValue;
            // If the selected value does not parse as a number, TryParse leaves lockValue at 0.
            int.TryParse(this.rbl_locking_options.SelectedValue, out lockValue);
            string lockUpdateQuery = String.Concat("UPDATE ", settingsTable, " SET LockValue=", lockValue.ToString(), " WHERE BuildingNumber='", buildingNumber.ToString(), "';");
            // The update touches only rows whose BuildingNumber matches the current building.
            TelmeLio.DataAccess.RunNonQueryTransaction(lockUpdateQuery);
            lbl_perform_verify.Text = "Schedule Lock Settings Updated";
            lbl_perform_verify.ForeColor = System.Drawing.Color.Black;
        }

        this.update_panel_overall.Update();
        this.update_panel_verify.Update();
    }
}
