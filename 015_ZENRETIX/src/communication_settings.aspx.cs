/*
 * Shows and saves how past-year communication records are viewed, kept as a preference under
 * "CommunicationRecords_ViewOption". The first request fills the dropdown from the saved value,
 * defaulting to "Current", and changing the dropdown saves the new selection.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MySql.Data;
using MySql.Data.MySqlClient;
using ZENRETIX;

using System.Web.Services;

using Telerik.Web.UI;
using Newtonsoft.Json;

public partial class communication_settings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Loading only on the first request keeps a postback from overwriting the user's new
        // choice before the change handler saves it.
        if (!this.Page.IsPostBack)
        {
            Load_Settings();
        }
    }

    protected void Load_Settings()
    {
        LoadPastYearsDisciplineRecordViewSettings();
    }

    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePastYearsDisciplineRecordViewSettings();
    }



    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // The loaded value must match one of the dropdown's items, or setting SelectedValue
        // throws.
        ddl_past_year_view_options.SelectedValue = PrireTia.Common.LoadPreference("CommunicationRecords_ViewOption", "Current");
    }


    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        PrireTia.Common.SavePreference("CommunicationRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

}
