namespace General_Store
{
    public partial class About_Us
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_AboutUsMainImage;
        protected global::System.Web.UI.WebControls.Label lbl_OurMissionText;
        protected global::System.Web.UI.WebControls.Repeater rpt_AboutUs;
    }
}
