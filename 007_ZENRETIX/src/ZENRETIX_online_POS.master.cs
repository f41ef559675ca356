/*
 * Master page code that picks the DOCTYPE and an optional IE compatibility meta tag for each
 * request from the reported browser. On the first, non-postback load it stores the referring URL
 * in ViewState, which btn_Back_Click later redirects to, and shows the application's build date.
 * As the tree view binds, each data-bound node gets arrow images, and the Home node gets its own
 * icon and is opened. The logout handler ends both the forms login and the session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BririVio;
using TelmeLio;
using System.Data.SqlClient;
using System.Web.Configuration;
using Telerik.Web.UI;

public partial class ZENRETIXFullPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Browser.Type is matched case-sensitively, so a value such as IE8 enters the first
        // branch. InternetExplorer has no IE substring, so it falls through to the second branch.
        string browserType = Request.Browser.Type;
        if (browserType.Contains("IE"))
        {
            // Strips the first two characters and parses the rest, so IE8 gives 8 and the older
            // XHTML DOCTYPE. A remainder that is not a whole number makes Convert.ToInt16 throw.
            if (Convert.ToInt16(browserType.Remove(0, 2)) <= 9)
            {
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
            else //if IE 10+
            {
                docType.Text = "<!doctype html>";
                // For the Trident/6.0 engine, the x-ua-compatible meta tag asks the browser to
                // render in IE9 mode.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }

        }
        else if (browserType.Contains("InternetExplorer"))
        {
            docType.Text = "<!doctype html>";
            string userAgent = Request.UserAgent;
            if (userAgent.Contains("Trident/6.0") || userAgent.Contains("Trident/7.0"))
            {
                compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
            }
        }
        else
        {
            docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
        }

        // Only the first load records the referrer, because on a postback the referrer would be
        // this page itself.
        if (!Page.IsPostBack)
        {
            if (Request != null)
            {
                if (Request.UrlReferrer != null)
                {
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }
            }

            //version build date, that is defined in the Global.asax.cs
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
    }

    protected void RadTreeView1_DataBound(object sender, RadTreeNodeEventArgs e)
    {
        // this part is needed to remove the exta nodes that are hardcoded in the RadTreeView for styles
        //this is not related to the Database code

        //remove the child nodes
        RadTreeView1RemoveChildNode(e);
    }

    #region this part is needed to remove the exta nodes that are hardcoded in the RadTreeView for styles

    private void RadTreeView1RemoveChildNode(RadTreeNodeEventArgs e)
    {
       
       //this part is needed to remove the exta nodes that are hardcoded in the RadTreeView for styles
       s_BuildingSpecs mySpecs = Lic_Specs.GetABuildingSpecsByIndex(0);
       s_BuildingSpecs myCBuildingSpecsmySpecs = Lic_Specs.CurrentBuildingSpecs();
       List<s_FreeService> freeServices = Lic_Specs.Lic_Fees();

       List<RadTreeNode> boldNodesForCurrentYear = new List<RadTreeNode>(); // to be made Bold

       RadTreeNode currentNode = e.Node;
       // Nodes without a DataItem keep their markup-defined images. The Home check is an exact,
       // case-sensitive string match.
       if (currentNode.DataItem != null)
       {
           currentNode.ExpandedImageUrl = @"./images/arrowOpen.gif";
           currentNode.ImageUrl = @"./images/arrow.gif";
           if (currentNode.DataItem.ToString() == @"Home")
           {
               currentNode.ExpandedImageUrl = @"./images/home.gif";
               currentNode.ImageUrl = @"./images/home.gif";
               currentNode.Expanded = true;
           }

       }
    }

    /// <summary>
    /// Remove a child node from a specified parent
    /// </summary>
    /// <param name="parent_node"></param>
    /// <param name="child_node_name"></param>
    private void RadRemoveAChildNode(RadTreeNode parent_node, string child_node_name)
    {
        //try to remove a node
        int i = 0;
        List<RadTreeNode> remove = new List<RadTreeNode>();
        // Matches are gathered first and removed afterwards so the loop's indexes do not shift.
        // Every child with that name is removed, and each child must have a DataItem or ToString
        // throws.
        while (i < parent_node.Nodes.Count)
        {
            if (parent_node.Nodes[i].DataItem.ToString() == child_node_name)
            {
                remove.Add(parent_node.Nodes[i]);
            }
            i++;
        }
        foreach (RadTreeNode node in remove)
        {
            parent_node.Nodes.Remove(node);
        }
    }
    #endregion end this part is needed to remove the exta nodes that are hardcoded in the RadTreeView for styles



    protected void btn_Back_Click(object sender, EventArgs e)
    {
     
        // If no referrer was captured on the first load, the click does nothing.
        if (ViewState["ReferrerUrl"] != null)
        {
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }

    protected void lb_logout_Click(object sender, EventArgs e)
    {
        // Ends the forms login and the session before sending the user to the logout page.
        FormsAuthentication.SignOut();
        Session.Abandon();
        Response.Redirect("~/Logout.aspx");
    }
}
