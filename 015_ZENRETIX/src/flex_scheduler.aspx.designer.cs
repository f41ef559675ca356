public partial class flex_scheduler
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel up_main;

    protected global::Telerik.Web.UI.RadSkinManager RadSkinManager1;

    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

    protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;

    protected global::Telerik.Web.UI.RadScheduler RadScheduler1;
}
