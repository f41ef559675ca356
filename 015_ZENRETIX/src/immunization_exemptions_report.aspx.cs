/*
 * Builds an immunization exemption report when the search button is clicked. The radio list picks
 * one exemption code or all of them, and the checkbox decides whether inactive students are
 * included. Outside a district login, results are limited to the current building. The query only
 * returns immunizations that belong to an exemption-report compliance group. It joins student,
 * exemption code and group tables into one result, which is bound to one of two repeaters. The
 * subheading and print button are then updated to match the result.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Web.Services;
using Ionic.Zip;

public partial class immunization_exemptions_report : System.Web.UI.Page
{

    /// <summary>
    /// The privilege check runs only on the first request; postbacks such as the search click skip
    /// it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(5);   // access for immunization reports
        }
    }//protected void Page_Load(object sender, EventArgs e)

    /// <summary>
    /// This field is filled on each search click and then copied into the subheader label.
    /// </summary>
    String fullsubhead = "";

    protected void btn_search_Click(object sender, EventArgs e)
    {
        String student_tablename = BririVio.SqlTableDefinitions.GetAYearTablename("Students");
        String immunizations_tablename = "Immunizations"; // this is not a aDBname
        String static_immunizations_tablename = "static_immunizations";
        String static_exemptioncodes_tablename = "static_immunizationexemptioncodes"; //not a aDB
        // A selected value of 0 or less means any exemption. A value such as 3 picks the
        // single-type report, which filters on i.Exemption=3.
        int selected_list = Convert.ToInt16(rbl_select.SelectedValue);

        String whereClause = " WHERE icg.Exemption>0";
        bool report_active_exemption_type_report = false;

        // Only one placeholder is visible and only its repeater is bound. The other repeater keeps
        // whatever it showed before.
        if (selected_list > 0)
        {
            // exemption type report
            whereClause = " WHERE icg.IsExemptionReport>0 AND i.Exemption=" + selected_list + " ";
            ph_specific_output.Visible = true;
            ph_general_output.Visible = false;
            report_active_exemption_type_report = true;
        }
        else
        {
            // all active exemptions report
            whereClause = " WHERE icg.IsExemptionReport>0 AND i.Exemption>0 ";
            ph_specific_output.Visible = false;
            ph_general_output.Visible = true;
            report_active_exemption_type_report = false;
        }

        string report_fullsubhead = "All";

        //student's reports are either all or only those always members(active students).
        if (chk_active.Checked == false)
        {
            // active students only
            whereClause += "AND s.IsMember>0 ";
            // Both branches above end their clause with a space, so this appended "AND" stays
            // separate from the previous condition.
            report_fullsubhead = "Active";
        }

        //district reports are for all buildings, filtered buildings are whole or subgroup
        Int16 build_lic_Number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // District logins see every building. Any other login is limited to the building number
        // from the current building's license specs.
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            whereClause += " AND s.DbBuildingNumber=" + build_lic_Number;
        }

        //immunization compliance violation report
        String sql_code = "SELECT CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName, " +
             " s.StuRefNum, " +
             " s.StudentID, " +
             " s.DateOfBirth, " +
             " s.Grade, " +
             " TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, " +
             " icg.Description AS ComplianceGroup, " +
             " iec.Description AS Exemption " +
             " FROM " + immunizations_tablename + " i " +
             " LEFT JOIN " + student_tablename + " s " +
             " ON i.StuRefNum = s.StuRefNum " +
              " LEFT JOIN " + static_exemptioncodes_tablename + " iec " +
             " ON i.Exemption=iec.ExemptionID " +
              " LEFT JOIN " + static_immunizations_tablename + " i2 " +
             " ON i.Type = i2.ImmunizationCode " +
             " INNER JOIN static_immunizationgroupmembership igm " +
             " ON i2.ImmunizationCode=igm.ImmunizationCode " +
             " INNER JOIN static_immunizationcompliancegroups icg " +
             " ON igm.GroupCode=icg.GroupCode " + whereClause +
             " ORDER BY StudentName, i.Type;";
        //output data to data table
        DataTable dt_exemptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_code);
        
        // The student filter and building filter are already in the shared WHERE clause. This
        // branch only changes the subheading and the target repeater.
        if (report_active_exemption_type_report == true)
        {
            // The exemption's description is read from the first column of the first row and used
            // in the subheading text.
            DataTable dt_exemptions_type = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Description FROM " + static_exemptioncodes_tablename + " WHERE ExemptionID=" + selected_list + ";");
            fullsubhead = "Report of " + report_fullsubhead + " students with the following exemption: " + dt_exemptions_type.Rows[0][0]?.ToString();
            rpt_specific_exemptions.DataSource = dt_exemptions;
            rpt_specific_exemptions.DataBind();
        }
        else
        {
            fullsubhead = "Report of " + report_fullsubhead + " students with the following exemption: Any";
            rpt_general_exemptions.DataSource = dt_exemptions;
            rpt_general_exemptions.DataBind();
        }
        
        // Printing is allowed only when the query returned at least one row.
        if (dt_exemptions.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        lbl_subheader.Text = fullsubhead;
        lbl_subheader.Visible = true;
        // Both update panels are refreshed so the partial postback shows the new results,
        // subheader and print button state.
        update_panel_data.Update();
        update_panel_search.Update();

    }//protected void btn_search_Click(object sender, EventArgs e)

    protected void rpt_general_exemptions_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // By the time the footer is bound, Items holds every data row already created. A count of
        // zero therefore means the result was empty.
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = ((Label)e.Item.FindControl("lbl_no_data_a"));
                lbl_no_data.Visible = true;
            }
        }
    }//back to report page

    protected void rpt_specific_exemptions_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // This works like the general repeater's handler. It looks up a label with the same ID in
        // this repeater's own footer.
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = ((Label)e.Item.FindControl("lbl_no_data_a"));
                lbl_no_data.Visible = true;
            }
        }
    }//back to report page

}
