namespace Material_UI_Controls
{
    public partial class Material_SearchBox
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main_searchBox;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl searchbox;
        protected global::System.Web.UI.WebControls.PlaceHolder phHeadertemplate;
        protected global::System.Web.UI.WebControls.PlaceHolder phItemTemplate;
        protected global::System.Web.UI.WebControls.HiddenField hdn_FilterValues;
        protected global::System.Web.UI.WebControls.HiddenField hdn_url;
        protected global::System.Web.UI.WebControls.TextBox txt_searchBox;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl result_div;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl search_Grid_header_seperator;
        protected global::System.Web.UI.UpdatePanel up_search;
        protected global::System.Web.UI.WebControls.Button btn_ItemClicked;
        protected global::System.Web.UI.WebControls.Button btn_search;
        protected global::System.Web.UI.WebControls.Panel pl_search;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl search_Grid_wrapper;
        protected global::System.Web.UI.WebControls.Repeater rpt_searchItems;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_noResults;
        protected global::System.Web.UI.WebControls.Label lbl_noResults;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_show_all_button_wrapper;
        protected global::System.Web.UI.WebControls.Button btn_showAll;
    }
}
