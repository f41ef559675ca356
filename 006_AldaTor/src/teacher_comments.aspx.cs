using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using GalmeNia;
using TelmeLio;
using TelmeLiobase;
using AldaTor;


public partial class teacher_comments : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(Page.IsPostBack))
        {

            //Check if user has control to view gradebook.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }


            LoadTeacherComments();

            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    protected void DisableControls()
    {
        //Disable edits for record if logged in as an administrator

        gv_comments.Enabled = false;
        update_panel_comments.Update();
    }


    protected void LoadTeacherComments()
    {
        int nTeacherNum = Gradebook.GetCurrentTeacherNum();
        string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_TeacherComments");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber , Comment FROM " + strTableName + " WHERE TeacherNumber = " + nTeacherNum.ToString() + " ;");

        this.gv_comments.DataSource = dt;
        gv_comments.DataBind();


        int nGridRowRed = Convert.ToInt16(hdn_concurrency_grid_row.Value);

        //If positive, set the record to red
        if (nGridRowRed >= 0)
        {
            gv_comments.Rows[nGridRowRed].BackColor = Color.Red;
        }

        update_panel_comments.Update();
    }

    protected void gv_comments_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_comments.EditIndex = e.NewEditIndex;
        LoadTeacherComments();

        //Set cursor focus
        TextBox txt = (TextBox)gv_comments.Rows[gv_comments.EditIndex].FindControl("txt_comment");
        txt.Focus();
    }

    protected void gv_comments_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_comments.Rows[gv_comments.EditIndex];

        gv_comments.EditIndex = -1;
        LoadTeacherComments();
    }

    protected void gv_comments_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_TeacherComments");

        GridViewRow gvr = gv_comments.Rows[e.RowIndex];
        Int64 nRowIndex = gvr.RowIndex;


        //Reset concurrency variables;
        hdn_concurrency_grid_row.Value = "-1";

        string strCommentNumber = (gvr.FindControl("txt_comment_number") as TextBox).Text;
        string strComment = (gvr.FindControl("txt_comment") as TextBox).Text;
        string strOriginalValue_Comment = (gvr.FindControl("txt_comment_original") as TextBox).Text;

        long nCommentNumber;
        if (!long.TryParse(strCommentNumber, out nCommentNumber))
        {
            gv_comments.EditIndex = -1;
            LoadTeacherComments();

            return;
        }


        string strLiveValue_Comment = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber , Comment FROM " + strTableName + " WHERE CommentNumber = " + nCommentNumber.ToString() + " AND TeacherNumber = "
            + Gradebook.GetCurrentTeacherNum().ToString() + ";").Rows[0]["Comment"].ToString();

        //Match live table's data to snapshot to check if data has been changed during this record editing session
        if (strOriginalValue_Comment == strLiveValue_Comment)
        {
            //No one made changes during this user's session. Go on with the update.

            //Update fields
            DataAccess.RunNonQueryTransaction("UPDATE " + strTableName + " SET Comment = '" + Common_thread_safe.StringCleaner(strComment) + "' WHERE CommentNumber = " + nCommentNumber.ToString() + " "
                + " AND TeacherNumber = " + Gradebook.GetCurrentTeacherNum().ToString() + ";");
        }
        else
        {
            //Data has changed since edit mode was entered

            //Use client code to show that content is outdated
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            //Save record number to be highlighted in red
            //Will be used in LoadTeacherComments to color the row red if concurrency error occurs

            hdn_concurrency_grid_row.Value = nRowIndex.ToString();


            gv_comments.EditIndex = -1;
            LoadTeacherComments();

            return;
        }


        gv_comments.EditIndex = -1;
        LoadTeacherComments();


        //Update the comments panel after comment record update
        update_panel_comments.Update();
    }
}
