namespace General_Store {
    
    
    public partial class My_Classes {
        
        /// <summary>
        /// hdn_StatusFilterOpened control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_StatusFilterOpened;
        
        /// <summary>
        /// hdn_FamilyFilterOpened control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_FamilyFilterOpened;
        
        /// <summary>
        /// hdn_DateFilterOpened control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_DateFilterOpened;
        
        /// <summary>
        /// lbl_breadcrumb_my_account control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_my_account;
        
        /// <summary>
        /// lbl_breadcrumb_seperator_1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_seperator_1;
        
        /// <summary>
        /// lbl_breadcrumb_order_history control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_order_history;
        
        /// <summary>
        /// img_back_arrow control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image img_back_arrow;
        
        /// <summary>
        /// lbl_page_title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        
        /// <summary>
        /// lbl_filter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_filter;
        
        /// <summary>
        /// img_filter control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_filter;
        
        /// <summary>
        /// lbl_filterMobile control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_filterMobile;
        
        /// <summary>
        /// img_filterMobile control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_filterMobile;
        
        /// <summary>
        /// div_cancel_classes_wrapper control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cancel_classes_wrapper;
        
        /// <summary>
        /// lbl_cancel_classes control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_classes;
        
        /// <summary>
        /// img_cancel_classes control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_cancel_classes;
        
        /// <summary>
        /// lbl_export control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_export;
        
        /// <summary>
        /// img_export control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_export;
        
        /// <summary>
        /// btn_cancel_classes control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_cancel_classes;
        
        /// <summary>
        /// btn_export control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_export;
        
        /// <summary>
        /// up_FilterList control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_FilterList;
        
        /// <summary>
        /// lbl_filterHide control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_filterHide;
        
        /// <summary>
        /// img_filterClose control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_filterClose;
        
        /// <summary>
        /// div_FamilyFilter control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_FamilyFilter;
        
        /// <summary>
        /// up_FamilyFilterTitle control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_FamilyFilterTitle;
        
        /// <summary>
        /// lbl_FamilyFilter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_FamilyFilter;
        
        /// <summary>
        /// img_FamilyArrow control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_FamilyArrow;
        
        /// <summary>
        /// up_FamilyOptions control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_FamilyOptions;
        
        /// <summary>
        /// rpt_FamilyFilter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_FamilyFilter;
        
        /// <summary>
        /// div_StatusFilter control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_StatusFilter;
        
        /// <summary>
        /// up_StatusFilterTitle control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_StatusFilterTitle;
        
        /// <summary>
        /// lbl_StatusFilter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_StatusFilter;
        
        /// <summary>
        /// img_StatusArrow control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_StatusArrow;
        
        /// <summary>
        /// up_StatusOptions control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_StatusOptions;
        
        /// <summary>
        /// cb_upcoming control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cb_upcoming;
        
        /// <summary>
        /// cb_current control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cb_current;
        
        /// <summary>
        /// cb_past control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cb_past;
        
        /// <summary>
        /// div_DateFilter control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_DateFilter;
        
        /// <summary>
        /// up_DateFilterTitle control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_DateFilterTitle;
        
        /// <summary>
        /// lbl_DateFilter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_DateFilter;
        
        /// <summary>
        /// img_DateArrow control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img_DateArrow;
        
        /// <summary>
        /// up_DateOptions control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_DateOptions;
        
        /// <summary>
        /// dp_From control.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_From;
        
        /// <summary>
        /// dp_To control.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_To;
        
        /// <summary>
        /// btn_ClearFilters control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_ClearFilters;
        
        /// <summary>
        /// btn_SeeResults control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_SeeResults;
        
        /// <summary>
        /// up_Person control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_Person;
        
        /// <summary>
        /// div_content control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_content;
        
        /// <summary>
        /// rpt_person control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_person;
        
        /// <summary>
        /// div_no_content control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no_content;
        
        /// <summary>
        /// lbl_no_content_Title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_no_content_Title;
        
        /// <summary>
        /// lbl_no_content_Body control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_no_content_Body;
        
        /// <summary>
        /// div_community_ed_refund_popup control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_community_ed_refund_popup;
        
        /// <summary>
        /// up_community_ed_refund_popup control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel up_community_ed_refund_popup;
        
        /// <summary>
        /// lbl_community_ed_main_title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_community_ed_main_title;
        
        /// <summary>
        /// lbl_com_edit_blank control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_com_edit_blank;
        
        /// <summary>
        /// img_community_ed_refund_close control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image img_community_ed_refund_close;
        
        /// <summary>
        /// div_Communityed_content control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Communityed_content;
        
        /// <summary>
        /// div_comunityEd_cancel_no_classes control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_comunityEd_cancel_no_classes;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// lbl_cancel_classes_no_data control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_classes_no_data;
        
        /// <summary>
        /// lbl_cancel_classes_no_data_1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_classes_no_data_1;
        
        /// <summary>
        /// lbl_cancel_classes_no_data_2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_classes_no_data_2;
        
        /// <summary>
        /// lbl_cancel_classes_no_data_3 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_classes_no_data_3;
        
        /// <summary>
        /// div4 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div4;
        
        /// <summary>
        /// Panel2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel Panel2;
        
        /// <summary>
        /// btn_cancel_no_classes control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_cancel_no_classes;
        
        /// <summary>
        /// div_comunityEd_cancel_step1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_comunityEd_cancel_step1;
        
        /// <summary>
        /// lbl_community_ed_main_body control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_community_ed_main_body;
        
        /// <summary>
        /// div_community_ed_refund_content control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_community_ed_refund_content;
        
        /// <summary>
        /// Panel1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel Panel1;
        
        /// <summary>
        /// rpt_community_edCancelItems control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_community_edCancelItems;
        
        /// <summary>
        /// btn_com_ed_main_next control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_com_ed_main_next;
        
        /// <summary>
        /// btn_cancel_child control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton btn_cancel_child;
        
        /// <summary>
        /// div_comunityEd_cancel_step2 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_comunityEd_cancel_step2;
        
        /// <summary>
        /// lbl_community_ed_cancel_policy_main_title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_community_ed_cancel_policy_main_title;
        
        /// <summary>
        /// lbl_community_ed_cancel_policy_main_body control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_community_ed_cancel_policy_main_body;
        
        /// <summary>
        /// div3 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div3;
        
        /// <summary>
        /// pnl_cancel_policy control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnl_cancel_policy;
        
        /// <summary>
        /// rpt_cancelation_policy control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_cancelation_policy;
        
        /// <summary>
        /// btn_accept_policy control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_accept_policy;
        
        /// <summary>
        /// LinkButton1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        
        /// <summary>
        /// div_comunityEd_cancel_final control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_comunityEd_cancel_final;
        
        /// <summary>
        /// lbl_communityED_final_title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_communityED_final_title;
        
        /// <summary>
        /// lbl_communityED_final_body control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_communityED_final_body;
        
        /// <summary>
        /// div1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        
        /// <summary>
        /// pnl_commED_final control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnl_commED_final;
        
        /// <summary>
        /// rpt_community_edCancelFinal control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_community_edCancelFinal;
        
        /// <summary>
        /// lbl_cancel_Total_text control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_Total_text;
        
        /// <summary>
        /// lbl_cancel_Total_amount control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_cancel_Total_amount;
        
        /// <summary>
        /// btn_close_commED_cancel control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_close_commED_cancel;
    }
}
