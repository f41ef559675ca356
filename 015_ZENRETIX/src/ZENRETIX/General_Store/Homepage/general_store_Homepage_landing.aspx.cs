/*
 * Serves the Homepage configuration landing page. Its only server-side work is building a
 * two-level breadcrumb trail on the first request. The labels, panel and link buttons declared
 * here are never given values or handlers by this class.
 */
using System;
using System.Data;
using System.Web.UI;
using GalmeNia;

namespace ZENRETIX.General_Store.Homepage {
    public class general_store_Homepage_landing : System.Web.UI.Page {
        protected System.Web.UI.UpdatePanel up_panel;
        protected System.Web.UI.WebControls.Panel pnl_licensed;
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.WebControls.Label lbl_note;
        protected System.Web.UI.WebControls.Label lbl_Announcement_bar;
        protected System.Web.UI.WebControls.Label lbl_Announcement_bar_detail;
        protected System.Web.UI.WebControls.LinkButton lb_Announcement_bar_link;
        protected System.Web.UI.WebControls.Label lbl_Main_feature_spotlight;
        protected System.Web.UI.WebControls.Label lbl_Main_feature_spotlight_detail;
        protected System.Web.UI.WebControls.LinkButton lb_Main_feature_spotlight_link;
        protected System.Web.UI.WebControls.Label lbl_Shop_by_category;
        protected System.Web.UI.WebControls.Label lbl_Shop_by_category_detail;
        protected System.Web.UI.WebControls.LinkButton lb_Shop_by_category_link;
        protected System.Web.UI.WebControls.Label lbl_Promo_banner;
        protected System.Web.UI.WebControls.Label lbl_Promo_banner_detail;
        protected System.Web.UI.WebControls.LinkButton lb__Promo_banner_link;
        protected System.Web.UI.WebControls.Label lbl_Product_category_features;
        protected System.Web.UI.WebControls.Label lbl__Product_category_features_details;
        protected System.Web.UI.WebControls.LinkButton lb__Product_category_features_link;
        /// <summary>
        /// The breadcrumbs are bound only on the first GET; on postbacks the repeater keeps its
        /// items from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack) {
                SetBreadcrumbs();
            }
        }
        /// <summary>
        /// Builds a two-column table, with display text in Breadcrumb and a JavaScript navigation
        /// statement in OnClick, for the repeater's item template to use.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            //build breadcrumb data table
            DataTable dtBreadcrumbs = new DataTable();
            dtBreadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dtBreadcrumbs.Columns.Add("OnClick", typeof(string));
            // The row order is the display order: the General Store root first, then this page.
            DataRow dr_breadcrumb = dtBreadcrumbs.NewRow();
            dr_breadcrumb["Breadcrumb"] = "General Store";
            // The "../" prefix points one folder up, to the store landing page outside the
            // Homepage folder.
            dr_breadcrumb["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dtBreadcrumbs.Rows.Add(dr_breadcrumb);
            //Homepage configuration
            dr_breadcrumb = dtBreadcrumbs.NewRow();
            dr_breadcrumb["Breadcrumb"] = "Homepage configuration";
            dr_breadcrumb["OnClick"] = "window.location.href='general_store_Homepage_landing.aspx';";
            dtBreadcrumbs.Rows.Add(dr_breadcrumb);
            //bind to control
            rpt_Breadcrumbs.DataSource = dtBreadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }   
    }
}
