using System;
using System.Configuration;
using System.Data;
using Telerik.Licensing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using GalmeNia;

public partial class grade_comments : System.Web.UI.Page
{
    /////////////////      View State Data Storage    ///////////////////
  
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return Convert.ToBoolean(ViewState["edit_allowed"]);
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /////////////////       Events      ///////////////////
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            //  Determine if this is sample data or operational data
            if(Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            //  Get User Setting to determine if this user can edit grades 
            //
            // 3 Edit access to GPS Settings, Courses, Teachers, Grade Levels, Track
            // 4 Edit access to Grade Input Options 
            // 5 Edit access to People Setup Options
            // 6  Edit access to Schedule, Gen Elec, Period/Block Breakdown, School Name, Days Setup 
            // 9 Edit access to Class Period Grades
            // 10 Edit access to Class Scheduled Grades
            // 16 Edit access to Courses Not taken, Others Student Allowed to Take, Course Comments

            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(3);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }


            LoadComments();
        }
    }

    protected void LoadComments()
    {
        string tbl_comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");

        string statesCertificateStatus = "static_Programs_CTE_certificatedProgramStatus_WI";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.CommentNumber " +
                                                           ", c.Comment " +
                                                           ", c.CertificatedProgramStatus " +
                                                           ", CAST((CASE WHEN c.CertificatedProgramStatus IN ('a','b','c','d') THEN CONCAT(c.CertificatedProgramStatus, '-', cps.StatusDescription) ELSE '' END) AS CHAR) AS CertificatedProgramStatusDescription " +
                                                           "FROM " +
                                                           tbl_comments +
                                                           " c LEFT JOIN " +
                                                           statesCertificateStatus + 
                                                           " cps ON cps.StatusCode = c.CertificatedProgramStatus " +
                                                           "WHERE c.CommentNumber > 0 " +
                                                           "ORDER BY c.CommentNumber;");

        Int16 stateReporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        gv_comments.Columns[0].Visible = edit_allowed;
        gv_comments.DataSource = dt;
        gv_comments.DataBind();

        if(stateReporting != 5)
        {
            gv_comments.Columns[3].Visible = false;
        }
        
        Int16 high_lighted_row = Convert.ToInt16(hdn_concurrency_grid_row.Value);
        if (high_lighted_row >= 0)
        {
            gv_comments.Rows[high_lighted_row].BackColor = System.Drawing.Color.Red;
        }

        update_panel_comments.Update();
    }

    protected void LoadCertificatedProgramStatus(Object sender, GridViewRow row)
    {
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            string certificatedProgStatus = "static_Programs_CTE_certificatedProgramStatus_WI";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode, CONCAT(StatusCode,'-',StatusDescription) AS StatusDescription FROM " + certificatedProgStatus + ";");

            DropDownList ddl_certificated_program_status = (DropDownList)row.FindControl("ddl_certificated_program_status");

            string txt_certificated_program_status = ((TextBox)row.FindControl("txt_certificated_program_status")).Text;

            ddl_certificated_program_status.DataTextField = "StatusDescription";
            ddl_certificated_program_status.DataValueField = "StatusCode";
            ddl_certificated_program_status.DataSource = dt;
            ddl_certificated_program_status.DataBind();
            ddl_certificated_program_status.SelectedValue = txt_certificated_program_status;
        }
    }

    protected void gv_comments_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        gv_comments.EditIndex = e.NewEditIndex;
        LoadComments();

        GridViewRow row = gv_comments.Rows[gv_comments.EditIndex];
        LoadCertificatedProgramStatus(e, row);
       
        TextBox txt_comment = ((TextBox)row.FindControl("txt_comment"));

        //  Set focus to the edit control 
        txt_comment.Focus();
    }

    //  Event handler for exiting the edit mode for the grid
    protected void gv_comments_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        gv_comments.EditIndex = -1;
        LoadComments();
    }

    protected void gv_comments_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string year_and_bldg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
        Int16 stateReporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        GridViewRow row = gv_comments.Rows[e.RowIndex];      // Row to be updated
        Int64 row_index = row.RowIndex;                          // Disallowed in Linq so must be Int64
        
        //  Clear indicator of row high lighted due to concurrency conflict
        hdn_concurrency_grid_row.Value = "-1";

        string comment_number = ((TextBox)row.FindControl("txt_comment_number")).Text;
        string compare_comment = ((TextBox)row.FindControl("txt_comment")).Text;
        string comment_original = ((TextBox)row.FindControl("txt_comment_original")).Text;

        Int64 comment_number_value;
        if (Int64.TryParse(comment_number, out comment_number_value) == false)
        {
            return;
        }
        comment_number = comment_number_value.ToString();

        string certProgramStatus = "";

        if (stateReporting == 5)
        {
            string txt_certificated_program_status = ((DropDownList)row.FindControl("ddl_certificated_program_status")).SelectedValue;
            certProgramStatus = txt_certificated_program_status;
        }

        // Concurrency 
        // get the current version of the record from the database, in case it was updated since we started the edit
        DataTable comment_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber , Comment FROM " + year_and_bldg + " WHERE CommentNumber = " + comment_number + ";");
        string comment_from_database = comment_dt.Rows[0]["Comment"].ToString();

        // if the comment read with the edit is the same as shown from the start of the edit all is fine
        if (comment_original == comment_from_database)
        {
            // Do the update
            DataAccess.RunNonQueryTransaction("UPDATE " + year_and_bldg + " SET Comment = '" + Common_thread_safe.StringCleaner(compare_comment) + "', CertificatedProgramStatus = '" + Common_thread_safe.StringCleaner(certProgramStatus) + "' WHERE CommentNumber = " + comment_number + ";");
        }
        else
        {
            //  Trigger javascript alert message
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            //  Use a hidden field to pass the concurrency error grid row id up to the client to enable this grid row to have its color changed indicating a high light
            //  for the problem row
            hdn_concurrency_grid_row.Value = row_index.ToString();
            gv_comments.EditIndex = -1;
            LoadComments();
            return;  //  return so not to trigger the edit completion that stops edit mode
        }

        gv_comments.EditIndex = -1;
        LoadComments();

        //  Update the updatepanel portion of the page
        update_panel_comments.Update();
    }
}
