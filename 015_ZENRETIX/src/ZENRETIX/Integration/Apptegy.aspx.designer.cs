namespace ZENRETIX.Integration
{
    public partial class Apptegy
    {
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
        protected global::System.Web.UI.WebControls.Label lbl_info;
        protected global::System.Web.UI.WebControls.CheckBox cb_students;
        protected global::System.Web.UI.WebControls.CheckBox cb_teachers;
        protected global::System.Web.UI.WebControls.CheckBox cb_attendance;
        protected global::System.Web.UI.WebControls.CheckBox cb_block_attendance;
        protected global::System.Web.UI.WebControls.CheckBox cb_historical_attendance;
        protected global::System.Web.UI.WebControls.CheckBox cb_roster;
        protected global::System.Web.UI.UpdatePanel up_main;
        protected global::System.Web.UI.WebControls.Label lbl_buildings_to_export;
        protected global::System.Web.UI.WebControls.Panel pnl_buildings;
        protected global::System.Web.UI.WebControls.Repeater rpt_buildings;
        protected global::System.Web.UI.WebControls.Label lbl_sftp_path;
        protected global::System.Web.UI.WebControls.TextBox txt_sftp_path;
        protected global::System.Web.UI.WebControls.Label lbl_no_slash;
        protected global::System.Web.UI.WebControls.Button btn_export;
        protected global::System.Web.UI.WebControls.Label lbl_where1;
        protected global::System.Web.UI.WebControls.Label lbl_where2;
    }
}
