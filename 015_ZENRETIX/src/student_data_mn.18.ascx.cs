/*
 * Loads world language assessment codes that match a combo box's typed text, checks that the
 * school's first and last day numbers are set, and holds the state and contact table names.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using FlagsAttribute = System.FlagsAttribute;
using System.Net.Mail;
using MySql.Data.MySqlClient;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    protected void wc_language_assessment_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        var static_table = "Static_WorldLanguage_AssessmentCategory_MN";
        // A null search text becomes empty, so both LIKE patterns become '%%' and every non-empty
        // code is returned.
        var match = MySqlHelper.EscapeString(e.Text ?? string.Empty);
        var old_where = " AND (WorldLanguageAssessmentDescription LIKE '%" + match + "%' OR WorldLanguageAssessmentCode LIKE '%" + match + "%') ";

        // Rows with an empty code are skipped, and the results are distinct and sorted by code.
        var dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT WorldLanguageAssessmentCode " + 
             " , WorldLanguageAssessmentDescription " + 
             "FROM " + static_table + " " +
             " WHERE WorldLanguageAssessmentCode != '' " + 
             old_where + 
             "ORDER BY WorldLanguageAssessmentCode ; ");
        // The handler must be attached to a RadComboBox, since sender is cast directly.
        RadComboBox rcb = (RadComboBox)sender;
        rcb.DataSource = dt;
        rcb.DataValueField = "WorldLanguageAssessmentCode";
        rcb.DataTextField = "WorldLanguageAssessmentDescription";
        rcb.DataBind();
    }

    private bool checkDaysSet()
    {
        var firstDay = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        var lastDay = PrireTia.Common.GetLastDayOfSchool_DayNumber();

        //not set
        if (firstDay == 0 || lastDay == 0)
            return false;

        // Reached only when both day numbers are non-zero.
        return true;
   }

    /// <summary>
    /// Read once per control instance from the building spec at index 0.
    /// </summary>
    private string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    private string contacts_table_name = "Contacts";
    private string student_contact_ref_table_name = "StuContactRef";
    private string student_contact_ref_other_table_name = "StuContactRefOther";
    private string static_contact_types_table_name = "static_contacttypes";
}
