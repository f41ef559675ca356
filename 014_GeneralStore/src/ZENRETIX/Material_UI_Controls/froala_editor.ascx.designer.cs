namespace ZENRETIX.Material_UI_Controls
{
    public partial class froala_editor
    {
        protected global::System.Web.UI.UpdatePanel up_editor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl froalaEditor;
        protected global::System.Web.UI.WebControls.HiddenField hdn_allowfileuploads;
        protected global::System.Web.UI.WebControls.HiddenField hdn_allowimageuploads;
        protected global::System.Web.UI.WebControls.HiddenField hdn_appID;
        protected global::System.Web.UI.WebControls.HiddenField hdn_EditorContent;
        protected global::System.Web.UI.WebControls.HiddenField hdn_Height;
        protected global::System.Web.UI.WebControls.HiddenField hdn_width;
        protected global::System.Web.UI.WebControls.HiddenField hdn_username;
        protected global::System.Web.UI.WebControls.HiddenField hdn_froala_key;
        protected global::System.Web.UI.WebControls.HiddenField hdn_placeholderText;
    }
}
