namespace ZENRETIX.General_Store.Products.Fundraisers
{
	public partial class general_store_Fundraisers
	{
		protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
		protected global::System.Web.UI.WebControls.Label lbl_page_title;
		protected global::System.Web.UI.WebControls.Label lbl_note;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_causes;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_causes_info;
		protected global::System.Web.UI.WebControls.LinkButton lb_Fundraiser_causes;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_organizers;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_organizers_info;
		protected global::System.Web.UI.WebControls.LinkButton lb_Fundraiser_organizers;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_locations;
		protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_locations_info;
		protected global::System.Web.UI.WebControls.LinkButton lb_Fundraiser_locations;
		protected global::System.Web.UI.UpdatePanel up_fundraisers;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_fundraiser;
		protected global::Telerik.Web.UI.RadGrid rg_fundraiser;
	}
}
