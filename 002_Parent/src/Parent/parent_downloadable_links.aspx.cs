/*
 * Lists the downloadable files a parent may fetch and streams a chosen file back as an attachment.
 * On the first load, the signed-in parent's Contacts row gets the current time in
 * AllDownloadLinksClicked, and then active links are bound to the repeater in SortOrder order. If
 * there are none, an empty-state label is shown instead. Each repeater link is registered for full
 * postback, so its click handler can replace the page response with the file bytes. The handler
 * reads the link number from the button's CommandArgument.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using BririVio;

namespace Parent
{
    public class parent_downloadable_links : System.Web.UI.Page
    {
        protected System.Web.UI.UpdatePanel up_main;
        protected Panel pnl_downloadable_content;
        protected Label lbl_downloadable_nothing;
        protected Label lbl_info;
        protected Repeater rpt_downloadable_content;
        protected LinkButton lb_registration_dashboard;

        protected void Page_Load(object sender, EventArgs e)
        {
	        if (!Page.IsPostBack)
	        {
                string parentRefNum = LantaVo.Parent.GetOnlineParentRefNum();
                string tableName = "Contacts";

                long famRefNum;
                // The timestamp is written only when the parent reference number parses as a long;
                // otherwise the update is skipped, but the link list still loads.
                if (long.TryParse(parentRefNum, out famRefNum))
                {
		            DataAccess.RunNonQueryTransaction("UPDATE " + tableName +
                                                        " SET AllDownloadLinksClicked = NOW()" +
                                                        " WHERE FamRefNum = " + famRefNum + ";");
                }

                LoadDownloadableContent();

	        }
        }


        protected void lb_download_file_Click(object sender, EventArgs e)
        {
            var link = (sender as System.Web.UI.WebControls.LinkButton);
            int linkNum = int.Parse(link.CommandArgument);

            string linksTbl = "parent_downloadable_links";
            
            DataTable dt_file = DataAccess.RunSqlQuerywithDataTable("SELECT FileContents, FileDescription" +
                                                                   ", FileName FROM " + linksTbl +
                                                                   " WHERE LinkNumber = " + linkNum +
                                                                   ";");
            // Only the first returned row is read, and its stored FileDescription becomes the
            // response content type.
            string fileName = dt_file.Rows[0]["FileName"].ToString();
            string fileType = dt_file.Rows[0]["FileDescription"].ToString();
            byte[] byteData = (byte[])dt_file.Rows[0]["FileContents"];

            // Clearing and buffering keeps page markup out of the file body; after the flush,
            // SuppressContent and CompleteRequest stop the rest of the page from rendering into
            // the download.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            Response.ContentType = fileType;

            Response.BinaryWrite(byteData);
            Response.Flush();
            Response.SuppressContent = true;
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }


        protected void LoadDownloadableContent()
        {
            string linksTbl = "parent_downloadable_links";
            DataTable dt_links = DataAccess.RunSqlQuerywithDataTable("SELECT IsActive, LinkDisplayName" +
                                                                    ", SortOrder, FileDescription" +
                                                                    ", LinkNumber, FileName FROM " + linksTbl +
                                                                    " WHERE IsActive != 0" +
                                                                    " ORDER BY SortOrder ASC" +
                                                                    ";");
            // With zero active rows the repeater stays unbound, and the info label is hidden in
            // favour of the nothing-to-download label.
            if (dt_links.Rows.Count != 0)
            {                
                rpt_downloadable_content.DataSource = dt_links;
                rpt_downloadable_content.DataBind();
            }
            else
            {
                lbl_downloadable_nothing.Visible = true;
                lbl_info.Visible = false;
            }
        }

        protected void rpt_downloadable_content_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(this.Page);

            // Get the Link Button control that will post back to the server.
            System.Web.UI.WebControls.LinkButton lnk = e.Item.FindControl("lb_download_file") as System.Web.UI.WebControls.LinkButton;
            // ItemCreated also fires for items without the link button, such as headers or
            // separators, so only items where the control is found get registered.
            if (lnk != null)
            {
                // Register the LinkButton inside the UpdatePanel as a Post Trigger. 
                // Without Trigger FileDownload as PostBackTrigger, Update Panel will be refreshed and download will not start
                scriptManager.RegisterPostBackControl(lnk);
            }
        }
    }
}
