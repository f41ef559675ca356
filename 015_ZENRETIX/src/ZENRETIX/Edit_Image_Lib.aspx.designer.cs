namespace ZENRETIX
{
    public partial class Edit_Image_Lib
    {
        protected global::System.Web.UI.WebControls.HyperLink hpl_OpenImageLib;
        protected global::Telerik.Web.UI.RadWindow DLB_ImageLib;
        protected global::System.Web.UI.UpdatePanel up_ImageLib;
        protected global::System.Web.UI.WebControls.Panel pnl_ImageLib;
        protected global::System.Web.UI.WebControls.Button btn_Close;
    }
}
