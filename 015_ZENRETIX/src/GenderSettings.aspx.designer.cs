public partial class GenderSettings
{
    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.HiddenField hdn_identity_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.HiddenField hdn_pronoun_concurrency_grid_row;

    protected global::System.Web.UI.UpdatePanel udp_main;

    protected global::System.Web.UI.WebControls.Button btn_Save;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_iowa_sex_gender_settings;

    protected global::System.Web.UI.WebControls.CheckBox cb_gender;

    protected global::System.Web.UI.WebControls.Label lbl_sex_data_element_location;

    protected global::System.Web.UI.WebControls.DropDownList ddl_sex_data_element_location;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_gender_data_element_location;

    protected global::System.Web.UI.WebControls.Label lbl_gender_data_element_location;

    protected global::System.Web.UI.WebControls.DropDownList ddl_gender_data_element_location;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_gender_identities;

    protected global::System.Web.UI.WebControls.Label lbl_genderIdentities;

    protected global::System.Web.UI.WebControls.GridView gv_genderIdentites;
}
