using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls; 
using TelmeLio;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Problem_Behaviors :Page 
{
    //getter and setter to see if the user has permission to modify the grid
    public bool edit_allowed
    {
        get
        {
            // With no stored value the page defaults to read-only.
            if (ViewState["edit_allowed"] == null) { return false; }
            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }
    public string pFrequently_Used
    {
        get
        {
            // This never returns null, so callers can Split the value directly.
            string s = (string)ViewState["pFrequently_Used"];
            if(s!=null)
            { return s; }
            return string.Empty;
        }
        set { ViewState["pFrequently_Used"] = value; }
    }

    /// <summary>
    /// populates the data grid if the user has logged into a district
    /// 
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                //load the grid
                edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);//get the user privilege which states whether the grid should be editable
                //False means the grid cannot be edited
                
                if (edit_allowed == false)
                {
                    lbl_Read_Only.Visible = true;
                }
                // For this client number, only the district violation grid is shown and the state
                // behavior list is skipped.
                if (Lic_Specs.GetClientNumAsLong() == 7187)
                {
                    lbl_predefined.Visible = false;
                    pnl_predefined.Visible = false;
                    gv_Violations.AutoGenerateEditButton = EditAllowed();

                    Loadviolations();
                }else {
                    lbl_predefined.Visible = true;
                    pnl_predefined.Visible = true;
                    gv_predefined.AutoGenerateEditButton = EditAllowed();
                    gv_Violations.AutoGenerateEditButton = EditAllowed();
                    Loadviolations();
                    LoadProblemBehaviors();
                
                }
                pFrequently_Used = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Frequently_Used_Discipline_Problems", "");
            }
        }
    }
    ///<summary>
    ///Method which loads the pre-defined problem behaviors which are linked to the grid gv_predefined
    ///</summary>
    protected void LoadProblemBehaviors()
    {
        short _schooloYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string p_lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string p_Behavior_Table_Name = "";
        string p_Behavior_Id_Field_Name = "";
        string p_Behavior_Description_Field_Name = "";
        string p_Behavior_sort_field_Name = "" ;
        string p_Behavior_sort_addn = "";
        string p_Behavior_Entry_Table_Name = "";
        string p_Behavior_Entry_Table_Behavior_Id_Field_Name = "";

        // The behavior table, field names and sort clause depend on the building's state and the
        // school year. They are returned through the ref parameters.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(p_lic_state, _schooloYear, ref p_Behavior_Table_Name,
         ref p_Behavior_Id_Field_Name, ref p_Behavior_Description_Field_Name, ref p_Behavior_sort_field_Name,
         ref p_Behavior_sort_addn, ref p_Behavior_Entry_Table_Name, ref p_Behavior_Entry_Table_Behavior_Id_Field_Name);


        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " + p_Behavior_Id_Field_Name + " , " + p_Behavior_Description_Field_Name + " AS BehaviorDescription " +
        " FROM " + p_Behavior_Table_Name + p_Behavior_sort_addn + " ORDER BY " + p_Behavior_sort_field_Name + " ASC;");

        gv_predefined.DataSource = dt;
        gv_predefined.DataBind();
        update_panel_predefined.Update();

    }


    ///<summary>
    ///Method which takes the districts violation values from the violations table and populates the grid gv_Violations
    ///</summary>
    protected void Loadviolations()
    {
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationNumber , Violation " +
" FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations")+ " WHERE ViolationNumber>'0' ORDER BY ViolationNumber ASC;");
        gv_Violations.DataSource = dt;
        gv_Violations.DataBind();
        // -1 means there is no conflicting row to mark. Any value 0 or greater must be a valid row
        // index in the freshly bound grid.
        int PreviousTimeReferredRow = Convert.ToInt16(hdn_concurrency_grid_row.Value);
        if (PreviousTimeReferredRow >= 0) //adding the concurrency triggers a -1 when the row has not been edited
        {
            gv_Violations.Rows[PreviousTimeReferredRow].BackColor = System.Drawing.Color.Red;//colors the row of the last conflicting update red
        }
        update_panel_Violations.Update();

    }

    /// <summary>
    ///this loads the editing ability for the grid gv_Violations
    /// </summary>
    protected void gv_Violations_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_Violations.EditIndex = e.NewEditIndex;
        Loadviolations();
        // The grid is rebound before the edit row is looked up, so the row at EditIndex contains
        // the edit template's textbox.
        TextBox txtcurrentfocus = (TextBox)gv_Violations.Rows[gv_Violations.EditIndex].FindControl("txt_violation");
        txtcurrentfocus.Focus();
    }


    /// <summary>
    ///this cancels editing for the grid gv_Violations
    /// </summary>
    protected void gv_Violations_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_Violations.EditIndex = -1;
        Loadviolations();
    }


    /// <summary>
    /// Method which saves the data from the HTML row for the grid gv_Violations and saves it to Violations Database
    /// </summary>
    protected void gv_Violations_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Permission is checked again on the server. The edit button's visibility alone does not
        // stop an update postback.
        if (!EditAllowed())
        {
            e.Cancel = true;
            return;
        }
        
        GridViewRow row = gv_Violations.Rows[e.RowIndex];
        long rownum = row.RowIndex;//used for concurrency
        // Clear the conflict marker first, so a successful save stops highlighting a row that
        // conflicted earlier.
        hdn_concurrency_grid_row.Value = "-1";


        string Violation_Num = ((TextBox)row.FindControl("ctl00$txt_Violation_number")).Text;

        string Violation_new = ((TextBox)row.FindControl("ctl00$txt_Violation")).Text;
        string Violation_Original = ((TextBox)row.FindControl("ctl00$txt_Violation_original")).Text;//original text of the violation grabbed from the row

        string Violation_Table_Before_Edit = DataAccess.RunSqlQuerywithDataTable("SELECT ViolationNumber , Violation" +
        " FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations") + " WHERE ViolationNumber = '" + MySqlHelper.EscapeString(Violation_Num) + "';").Rows[0]["Violation"].ToString(); //value in the SQL before the value was updated form the grid

        
        // Optimistic concurrency check. The row's original text was captured when it was rendered.
        // It is compared with what the table holds now, and the update runs only if nobody changed
        // the value in between.
        if (Violation_Original == Violation_Table_Before_Edit)
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations") + " SET Violation = '" + MySqlHelper.EscapeString(Violation_new) + "' WHERE ViolationNumber = '" + MySqlHelper.EscapeString(Violation_Num) + "';");            
        }
        else {
//load script which notifies the user that the data was already changed
            string csname1 = "concurrencyScript";

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page) , csname1 , "<script language='javascript'>alert('The data has already been updated by another user.'); </script>" , false);

                // The row index is stored in the hidden field so that Loadviolations can color
                // this row red after rebinding. The value lasts across postbacks until the next
                // update resets it to -1.
                hdn_concurrency_grid_row.Value = rownum.ToString();//used to load the color and location of the last referenced row above: see Load_Violations
            
            // Leave edit mode without saving, so the user sees the other user's current text
            // before trying again.
            gv_Violations.EditIndex = -1;
            Loadviolations();
            return;
        }
        gv_Violations.EditIndex = -1;
        Loadviolations();
        update_panel_Violations.Update();
    }

    protected bool EditAllowed()
    {
        return this.edit_allowed;
    }

    protected void btn_print_Click(object sender, EventArgs e)
    {

    }


    protected void gv_predefined_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gv_predefined.EditIndex = -1;
        LoadProblemBehaviors();
    }

    protected void gv_predefined_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (!EditAllowed())
        {
            e.Cancel = true;
            return;
        }
        string Behaviors_to_save = "";
        // Every row's checkbox is read, not only the edited row. The saved list therefore always
        // replaces the whole set of frequently used behaviors.
        foreach (GridViewRow row in gv_predefined.Rows)
        {
            CheckBox cb_Frequently_Used = (CheckBox)row.FindControl("cb_Frequently_Used");
            if (cb_Frequently_Used.Checked == true)
            {
                TextBox txt_behavior_number = (TextBox)row.FindControl("ctl00$txt_behavior_number");
                string behavior = txt_behavior_number.Text;
                Behaviors_to_save = Behaviors_to_save + txt_behavior_number.Text + ",";
            }
        }
        // This drops the trailing separator, so "A,B," becomes "A,B". If nothing is checked, the
        // saved value is an empty string.
        Behaviors_to_save = Behaviors_to_save.TrimEnd(',').Trim();
        // The preference is keyed by the session year plus one, so a session year of 2023 stores
        // under 2024. Page_Load and this handler must use the same offset and name, or the
        // checkboxes will not reflect what was saved.
        PrireTia.Common.SavePreference( Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+ 1, "Frequently_Used_Discipline_Problems" , Behaviors_to_save.ToString());
        // Reload the preference after saving, because RowDataBound reads pFrequently_Used to set
        // the checkboxes when the grid is rebound.
        pFrequently_Used= PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1, "Frequently_Used_Discipline_Problems","");
        gv_predefined.EditIndex = -1;
        LoadProblemBehaviors();
    }

    protected void gv_predefined_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string[] behaviors = pFrequently_Used.Split(',');
        if (e.Row.RowType== DataControlRowType.DataRow)
        {
            TextBox behavior_name = (TextBox)e.Row.FindControl("txt_behavior_number");
            string behavior = behavior_name.Text;

            CheckBox cb_stateviolation = (CheckBox)e.Row.FindControl("cb_Frequently_Used");

            // Whole entries are matched exactly, so "1" does not check a row numbered "12".
            int pos = behaviors.ToList().IndexOf(behavior);
            if(pos>-1)
            {
                cb_stateviolation.Checked = true;
            }
        }
        update_panel_predefined.Update();
    }

    protected void gv_predefined_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_predefined.EditIndex = e.NewEditIndex;
        LoadProblemBehaviors();
        update_panel_predefined.Update();
    }
}
