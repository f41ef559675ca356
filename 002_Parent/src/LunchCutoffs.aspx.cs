/*
 * Code-behind for a multi-tab meals application form covering the applicant, students, assistance
 * programs, other children and their income, adults and their income, and a summary with contact
 * and ethnicity details. Nearly all of its state lives in view state through typed properties:
 * three DataTables for children, adults and the single application row, plus counters, indexes,
 * flags, income totals and the state code. On the first request, Page_Load calls CheckAccess,
 * which reads the admin flags and a remote cutoff list and then chooses one of three page bodies.
 * Only when the application flag is on does Page_Load reset every property, build the tables, run
 * the state-specific loader and move to the starting screen. Postbacks skip all of this setup and
 * depend on the values already stored in view state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using Telerik.Web.UI.Calendar;
using System.Web.UI.WebControls;
using PrireTia;
using LantaVo;
using SelroTroCuts;
using RestSharp;
using Newtonsoft.Json;

public partial class meals_application : System.Web.UI.Page
{
    /// <summary>
    /// ph_no_access, ph_no_cutoff and ph_access, each with its own panel and label, are the three
    /// alternative page bodies, and each branch of CheckAccess makes exactly one of them visible.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_no_access;
    protected System.Web.UI.WebControls.Panel pnl_no_access;
    protected System.Web.UI.WebControls.Label lbl_no_access;
    protected System.Web.UI.WebControls.PlaceHolder ph_no_cutoff;
    protected System.Web.UI.WebControls.Panel pnl_no_cutoff;
    protected System.Web.UI.WebControls.Label lbl_no_cutoff;
    protected System.Web.UI.WebControls.PlaceHolder ph_access;
    protected System.Web.UI.UpdatePanel update_panel_main;
    /// <summary>
    /// Of these hidden fields, this code writes only hdn_lic_State, which Page_Load fills with
    /// pState so that the rendered page carries the state code to the client.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_did_submit;
    protected System.Web.UI.WebControls.HiddenField hdn_scroll_position;
    protected System.Web.UI.WebControls.HiddenField hdn_lic_State;
    /// <summary>
    /// The form is split into the tab panels declared below; on the first request, Page_Load calls
    /// disable_All_Tabs before SetScreenToCurProgress.
    /// </summary>
    protected AjaxControlToolkit.TabContainer tab_container1;
    protected AjaxControlToolkit.TabPanel tab_panel_begin;
    protected System.Web.UI.WebControls.Panel pnl_welcome;
    protected System.Web.UI.WebControls.Panel pnl_before_you_begin;
    protected System.Web.UI.WebControls.Label lbl_school_year;
    protected System.Web.UI.WebControls.Label lbl_state_snap1;
    protected System.Web.UI.WebControls.Label lbl_state_tanf1;
    protected System.Web.UI.WebControls.Label lbl_state_fdpir1;
    protected System.Web.UI.WebControls.Label lbl_wi_medicaid;
    protected System.Web.UI.WebControls.PlaceHolder ph_mn_information;
    protected System.Web.UI.WebControls.Label lbl_mn_information;
    protected System.Web.UI.WebControls.Repeater Repeater1;
    protected System.Web.UI.WebControls.BulletedList bl_state_tanf;
    protected System.Web.UI.WebControls.Label lbl_school_resources;
    protected System.Web.UI.WebControls.Label lbl_how_to;
    protected System.Web.UI.WebControls.HyperLink hl_how_to;
    protected System.Web.UI.WebControls.Label lbl_school_info_letter;
    protected System.Web.UI.WebControls.HyperLink hl_info_letter;
    protected System.Web.UI.WebControls.Panel pnl_user_demographics;
    protected System.Web.UI.WebControls.Label lbl_certify;
    protected System.Web.UI.WebControls.Label lbl_first_name;
    protected System.Web.UI.WebControls.TextBox txt_first_name;
    protected System.Web.UI.WebControls.Label lbl_middle_name;
    protected System.Web.UI.WebControls.TextBox txt_middle_name;
    protected System.Web.UI.WebControls.Label lbl_last_name;
    protected System.Web.UI.WebControls.TextBox txt_last_name;
    protected System.Web.UI.WebControls.Label lbl_suffix;
    protected System.Web.UI.WebControls.TextBox txt_suffix;
    protected System.Web.UI.WebControls.Label lbl_todays_date;
    protected System.Web.UI.WebControls.TextBox txt_todays_date;
    protected AjaxControlToolkit.TabPanel tab_panel_students;
    protected System.Web.UI.WebControls.Panel pnl_student_demographics;
    protected System.Web.UI.UpdatePanel update_panel_Students;
    /// <summary>
    /// Page_Load sets both rgv_Students and rgv_Children to the same dt_Children instance, so the
    /// two grids show rows from one shared table.
    /// </summary>
    protected Telerik.Web.UI.RadGrid rgv_Students;
    protected AjaxControlToolkit.TabPanel tab_panel_programs;
    protected System.Web.UI.WebControls.Panel pnl_programs;
    protected System.Web.UI.WebControls.Label lbl_state_snap2;
    protected System.Web.UI.WebControls.Label lbl_state_tanf2;
    protected System.Web.UI.WebControls.CheckBox cb_snap;
    protected System.Web.UI.WebControls.Label lbl_snap;
    protected System.Web.UI.WebControls.TextBox txt_snap;
    protected System.Web.UI.WebControls.CheckBox cb_tanf;
    protected System.Web.UI.WebControls.Label lbl_tanf;
    protected System.Web.UI.WebControls.TextBox txt_tanf;
    protected System.Web.UI.WebControls.CheckBox cb_fdpir;
    protected System.Web.UI.WebControls.Label lbl_fdpir;
    protected System.Web.UI.WebControls.TextBox txt_fdpir;
    protected System.Web.UI.WebControls.Panel pnl_other_programs;
    protected System.Web.UI.WebControls.Label lbl_desc_head_start;
    protected System.Web.UI.WebControls.CheckBox cb_assistance;
    protected System.Web.UI.WebControls.Panel pnl_student_in_program;
    protected System.Web.UI.WebControls.Label lbl_assistance;
    protected System.Web.UI.WebControls.Label lbl_student_in_program;
    protected System.Web.UI.WebControls.CheckBox cb_foster_care_student;
    protected System.Web.UI.WebControls.CheckBox cb_mckinney_vento;
    protected System.Web.UI.WebControls.CheckBox cb_mep;
    protected System.Web.UI.WebControls.CheckBox cb_runaway_homeless;
    protected System.Web.UI.WebControls.CheckBox cb_headstart;
    protected AjaxControlToolkit.TabPanel tab_panel_other_kids;
    protected System.Web.UI.WebControls.Panel pnl_other_kids;
    protected System.Web.UI.UpdatePanel update_panel_Children;
    protected Telerik.Web.UI.RadGrid rgv_Children;
    protected System.Web.UI.WebControls.Panel pnl_child_income;
    protected System.Web.UI.WebControls.CheckBox cb_child_income;
    protected System.Web.UI.WebControls.Panel pnl_child_income_sources;
    protected System.Web.UI.WebControls.Label lbl_child_income_name;
    protected System.Web.UI.WebControls.CheckBox cb_child_has_job;
    protected System.Web.UI.WebControls.Label lbl_child_income_job;
    protected System.Web.UI.WebControls.TextBox txt_child_income_job;
    protected System.Web.UI.WebControls.DropDownList ddl_frequency_job;
    protected System.Web.UI.WebControls.CheckBox cb_child_has_social;
    protected System.Web.UI.WebControls.Label lbl_child_income_social;
    protected System.Web.UI.WebControls.TextBox txt_child_income_social;
    protected System.Web.UI.WebControls.DropDownList ddl_frequency_social;
    protected System.Web.UI.WebControls.CheckBox cb_child_has_received;
    protected System.Web.UI.WebControls.Label lbl_child_income_received;
    protected System.Web.UI.WebControls.TextBox txt_child_income_received;
    protected System.Web.UI.WebControls.DropDownList ddl_frequency_received;
    protected System.Web.UI.WebControls.CheckBox cb_child_has_pension;
    protected System.Web.UI.WebControls.Label lbl_child_income_pension;
    protected System.Web.UI.WebControls.TextBox txt_child_income_pension;
    protected System.Web.UI.WebControls.DropDownList ddl_frequency_pension;
    protected System.Web.UI.WebControls.CheckBox cb_child_has_other;
    protected System.Web.UI.WebControls.Label lbl_child_income_other;
    protected System.Web.UI.WebControls.TextBox txt_child_income_other;
    protected System.Web.UI.WebControls.DropDownList ddl_frequency_other;
    protected AjaxControlToolkit.TabPanel tab_panel_adults;
    protected System.Web.UI.WebControls.Panel pnl_other_adults;
    protected System.Web.UI.WebControls.Label lbl_adult_desc1;
    protected System.Web.UI.WebControls.Label lbl_adult_desc2;
    protected System.Web.UI.UpdatePanel update_panel_adults;
    protected Telerik.Web.UI.RadGrid rgv_Adults;
    protected System.Web.UI.WebControls.Panel pnl_almost_done;
    protected System.Web.UI.WebControls.Label lbl_almost_done;
    protected System.Web.UI.WebControls.TextBox txt_ssn;
    protected System.Web.UI.WebControls.CheckBox cb_ssn;
    protected System.Web.UI.WebControls.Panel pnl_adult_income_sources;
    protected System.Web.UI.WebControls.Label lbl_adult_income_sources;
    protected System.Web.UI.WebControls.CheckBox cb_adult_military_pay;
    protected System.Web.UI.WebControls.Label lbl_adult_military_pay;
    protected System.Web.UI.WebControls.TextBox txt_adult_military_pay;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_military_pay;
    protected System.Web.UI.WebControls.CheckBox cb_adult_military_cash_bonus;
    protected System.Web.UI.WebControls.Label lbl_adult_military_cash_bonus;
    protected System.Web.UI.WebControls.TextBox txt_adult_military_cash_bonus;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_military_cash_bonus;
    protected System.Web.UI.WebControls.CheckBox cb_adult_military_allowance;
    protected System.Web.UI.WebControls.Label lbl_adult_military_allowance;
    protected System.Web.UI.WebControls.TextBox txt_adult_military_allowance;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_military_allowance;
    protected System.Web.UI.WebControls.CheckBox cb_adult_salary;
    protected System.Web.UI.WebControls.Label lbl_adult_salary;
    protected System.Web.UI.WebControls.TextBox txt_adult_salary;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_salary;
    protected System.Web.UI.WebControls.CheckBox cb_adult_tips;
    protected System.Web.UI.WebControls.Label lbl_adult_tips;
    protected System.Web.UI.WebControls.TextBox txt_adult_tips;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_tips;
    protected System.Web.UI.WebControls.CheckBox cb_adult_commission;
    protected System.Web.UI.WebControls.Label lbl_adult_commission;
    protected System.Web.UI.WebControls.TextBox txt_adult_commission;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_commission;
    protected System.Web.UI.WebControls.CheckBox cb_adult_cash_bonus;
    protected System.Web.UI.WebControls.Label lbl_adult_cash_bonus;
    protected System.Web.UI.WebControls.TextBox txt_adult_cash_bonus;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_cash_bonus;
    protected System.Web.UI.WebControls.CheckBox cb_adult_self_employment;
    protected System.Web.UI.WebControls.Label lbl_adult_self_employment;
    protected System.Web.UI.WebControls.TextBox txt_adult_self_employment;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_self_employment;
    protected System.Web.UI.WebControls.CheckBox cb_adult_ssi;
    protected System.Web.UI.WebControls.Label lbl_adult_ssi;
    protected System.Web.UI.WebControls.TextBox txt_adult_ssi;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_ssi;
    protected System.Web.UI.WebControls.CheckBox cb_adult_cash_assistance;
    protected System.Web.UI.WebControls.Label lbl_adult_cash_assistance;
    protected System.Web.UI.WebControls.TextBox txt_adult_cash_assistance;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_cash_assistance;
    protected System.Web.UI.WebControls.CheckBox cb_adult_alimony;
    protected System.Web.UI.WebControls.Label lbl_adult_alimony;
    protected System.Web.UI.WebControls.TextBox txt_adult_alimony;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_alimony;
    protected System.Web.UI.WebControls.CheckBox cb_adult_child_support;
    protected System.Web.UI.WebControls.Label lbl_adult_child_support;
    protected System.Web.UI.WebControls.TextBox txt_adult_child_support;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_child_support;
    protected System.Web.UI.WebControls.CheckBox cb_adult_unemployment;
    protected System.Web.UI.WebControls.Label lbl_adult_unemployment;
    protected System.Web.UI.WebControls.TextBox txt_adult_unemployment;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_unemployment;
    protected System.Web.UI.WebControls.CheckBox cb_adult_workers_comp;
    protected System.Web.UI.WebControls.Label lbl_adult_workers_comp;
    protected System.Web.UI.WebControls.TextBox txt_adult_workers_comp;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_workers_comp;
    protected System.Web.UI.WebControls.CheckBox cb_adult_strike_benefits;
    protected System.Web.UI.WebControls.Label lbl_adult_strike_benefits;
    protected System.Web.UI.WebControls.TextBox txt_adult_strike_benefits;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_strike_benefits;
    protected System.Web.UI.WebControls.CheckBox cb_adult_ssdi;
    protected System.Web.UI.WebControls.Label lbl_adult_ssdi;
    protected System.Web.UI.WebControls.TextBox txt_adult_ssdi;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_ssdi;
    protected System.Web.UI.WebControls.CheckBox cb_adult_veteran_benefits;
    protected System.Web.UI.WebControls.Label lbl_adult_veteran_benefits;
    protected System.Web.UI.WebControls.TextBox txt_adult_veteran_benefits;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_veteran_benefits;
    protected System.Web.UI.WebControls.CheckBox cb_adult_ss;
    protected System.Web.UI.WebControls.Label lbl_adult_ss;
    protected System.Web.UI.WebControls.TextBox txt_adult_ss;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_ss;
    protected System.Web.UI.WebControls.CheckBox cb_adult_pension;
    protected System.Web.UI.WebControls.Label lbl_adult_pension;
    protected System.Web.UI.WebControls.TextBox txt_adult_pension;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_pension;
    protected System.Web.UI.WebControls.CheckBox cb_adult_reg_cash;
    protected System.Web.UI.WebControls.Label lbl_adult_reg_cash;
    protected System.Web.UI.WebControls.TextBox txt_adult_reg_cash;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_reg_cash;
    protected System.Web.UI.WebControls.CheckBox cb_adult_rental_income;
    protected System.Web.UI.WebControls.Label lbl_adult_rental_income;
    protected System.Web.UI.WebControls.TextBox txt_adult_rental_income;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_rental_income;
    protected System.Web.UI.WebControls.CheckBox cb_adult_earned_interest;
    protected System.Web.UI.WebControls.Label lbl_adult_earned_interest;
    protected System.Web.UI.WebControls.TextBox txt_adult_earned_interest;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_earned_interest;
    protected System.Web.UI.WebControls.CheckBox cb_adult_investment_income;
    protected System.Web.UI.WebControls.Label lbl_adult_investment_income;
    protected System.Web.UI.WebControls.TextBox txt_adult_investment_income;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_investment_income;
    protected System.Web.UI.WebControls.CheckBox cb_adult_annuity;
    protected System.Web.UI.WebControls.Label lbl_adult_annuity;
    protected System.Web.UI.WebControls.TextBox txt_adult_annuity;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_annuity;
    protected System.Web.UI.WebControls.CheckBox cb_adult_other_meals;
    protected System.Web.UI.WebControls.Label lbl_adult_other_meals;
    protected System.Web.UI.WebControls.TextBox txt_adult_other_meals;
    protected System.Web.UI.WebControls.DropDownList ddl_adult_other_meals;
    protected AjaxControlToolkit.TabPanel tab_panel_summary;
    protected System.Web.UI.WebControls.Panel pnl_contact_info;
    protected System.Web.UI.WebControls.TextBox txt_contact_phone_number;
    protected System.Web.UI.WebControls.TextBox txt_contact_email;
    protected System.Web.UI.WebControls.TextBox txt_contact_address1;
    protected System.Web.UI.WebControls.TextBox txt_contact_address2;
    protected System.Web.UI.WebControls.TextBox txt_contact_city;
    protected System.Web.UI.WebControls.DropDownList ddl_states;
    protected System.Web.UI.WebControls.TextBox txt_contact_zip;
    protected System.Web.UI.WebControls.Panel pnl_ethnicity;
    protected System.Web.UI.WebControls.Panel pnl_ethnicity_decline;
    protected System.Web.UI.WebControls.Label lbl_ethnicity_IA;
    protected System.Web.UI.WebControls.CheckBox cb_ethnicity_accept;
    protected System.Web.UI.WebControls.Panel pnl_ethnicity_student;
    protected System.Web.UI.WebControls.Label lbl_ethnicity_name;
    protected System.Web.UI.WebControls.RadioButtonList rbl_hispanic;
    protected System.Web.UI.WebControls.CheckBox cb_american_indian;
    protected System.Web.UI.WebControls.CheckBox cb_asian;
    protected System.Web.UI.WebControls.CheckBox cb_black;
    protected System.Web.UI.WebControls.CheckBox cb_pacific_islander;
    protected System.Web.UI.WebControls.CheckBox cb_white;
    protected System.Web.UI.WebControls.CheckBox cb_ethnicity_all;
    protected System.Web.UI.WebControls.Panel pnl_legal_statments;
    protected System.Web.UI.WebControls.Label lbl_state_snap3;
    protected System.Web.UI.WebControls.Label lbl_state_tanf3;
    protected System.Web.UI.WebControls.Label lbl_medicaid_hawki;
    protected System.Web.UI.WebControls.Label lbl_information_use_IA;
    protected System.Web.UI.WebControls.CheckBox cb_opt_out;
    protected System.Web.UI.WebControls.PlaceHolder ph_normal_non_discrimination_statement;
    protected System.Web.UI.WebControls.PlaceHolder ph_2015_non_discrimination_statement;
    protected System.Web.UI.WebControls.Label lbl_non_discrim;
    protected System.Web.UI.WebControls.Label lbl_non_discrim_IA;
    protected System.Web.UI.WebControls.Panel pnl_submit;
    protected System.Web.UI.WebControls.Label lbl_household_size;
    protected System.Web.UI.WebControls.Label lbl_household_income;
    protected System.Web.UI.WebControls.PlaceHolder ph_student_names;
    protected System.Web.UI.WebControls.Label lbl_other_children;
    protected System.Web.UI.WebControls.PlaceHolder ph_other_children_names;
    protected System.Web.UI.WebControls.Label lbl_adults;
    protected System.Web.UI.WebControls.PlaceHolder ph_adult_names;
    protected System.Web.UI.WebControls.BulletedList bl_case_numbers;
    protected System.Web.UI.WebControls.PlaceHolder ph_contact_information;
    protected System.Web.UI.WebControls.CheckBox cb_submit;
    protected System.Web.UI.WebControls.Label lbl_submit;
    /// <summary>
    /// CheckAccess shows or hides pnl_waiver with an inline display style rather than the Visible
    /// property, so the panel's markup is sent to the browser in both cases.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_waiver;
    protected System.Web.UI.WebControls.Label lbl_waiver_header;
    protected System.Web.UI.WebControls.Label lbl_waiver;
    protected System.Web.UI.WebControls.Label lbl_waiver_signature;
    protected System.Web.UI.WebControls.TextBox txt_waiver;
    protected System.Web.UI.WebControls.Panel pnl_submitted;
    protected System.Web.UI.UpdatePanel update_pnl_2;
    /// <summary>
    /// btn_back and btn_next are hidden whenever CheckAccess hides the form body, and Page_Load
    /// attaches the client-side ValidatePage(0) check to btn_next.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_back;
    protected System.Web.UI.WebControls.Button btn_next;
    protected System.Web.UI.WebControls.Label lbl_warning;
    protected System.Web.UI.WebControls.Label lbl_warning2;
    protected System.Web.UI.WebControls.Label lbl_warning3;
    protected System.Web.UI.WebControls.Label lbl_warning4;
    protected System.Web.UI.WebControls.Label lbl_warning5;
    protected System.Web.UI.WebControls.LinkButton lb_registration_dashboard;

    /// <summary>
    /// Children table kept in view state, which Page_Load assigns once and binds to both the
    /// students grid and the other-children grid.
    /// </summary>
    public DataTable dt_Children
    {
        get
        {
            // When the key is missing, this getter returns whatever Init_dt_Children gives without
            // writing it back itself, so Page_Load assigns the property explicitly to make later
            // reads return one stored instance.
            if (ViewState["dt_Children"] == null)
                return Init_dt_Children();
            return (DataTable)ViewState["dt_Children"];
        }
        set { ViewState["dt_Children"] = value; }
    }

    /// <summary>
    /// Adults table in view state, using the same missing-key pattern as dt_Children; Page_Load
    /// seeds it with one empty row, which matches pNumAdults starting at 1.
    /// </summary>
    public DataTable dt_Adults
    {
        get
        {
            if (ViewState["dt_Adults"] == null)
                return Init_dt_Adults();
            return (DataTable)ViewState["dt_Adults"];
        }
        set { ViewState["dt_Adults"] = value; }
    }

    /// <summary>
    /// Holds the application-wide values in a single row; Page_Load adds that row and only ever
    /// reads or writes Rows[0].
    /// </summary>
    public DataTable dt_Application
    {
        get
        {
            if (ViewState["dt_Application"] == null)
                return Init_dt_Application();
            return (DataTable)ViewState["dt_Application"];
        }
        set { ViewState["dt_Application"] = value; }
    }

    /// <summary>
    /// Current step of the form; the getter defaults to 0 when unset, but Page_Load starts it at -2
    /// before calling SetScreenToCurProgress, so the default and the starting value are different.
    /// </summary>
    public int pCurProgress
    {
        get
        {
            if (ViewState["pCurProgress"] == null)
                return 0;
            return (int)ViewState["pCurProgress"];
        }
        set { ViewState["pCurProgress"] = value; }
    }

    /// <summary>
    /// Unlike the numeric properties, this getter returns null rather than an empty stack when
    /// nothing is stored, so any reader must handle null if first-load setup did not run, for
    /// example when CheckAccess returned false.
    /// </summary>
    public Stack<int> prevPages
    {
        get
        {
            if (ViewState["prevPages"] == null)
                return null;
            return (Stack<int>)ViewState["prevPages"];
        }
        set { ViewState["prevPages"] = value; }
    }

    /// <summary>
    /// The household counters default to 0 when unset; on the first request, Page_Load sets
    /// pNumStudents and pNumChildren to 0 and pNumAdults to 1.
    /// </summary>
    public int pNumStudents
    {
        get
        {
            if (ViewState["pNumStudents"] == null)
                return 0;
            return (int)ViewState["pNumStudents"];
        }
        set { ViewState["pNumStudents"] = value; }
    }

    public int pNumChildren
    {
        get
        {
            if (ViewState["pNumChildren"] == null)
                return 0;
            return (int)ViewState["pNumChildren"];
        }
        set { ViewState["pNumChildren"] = value; }
    }

    public int pNumAdults
    {
        get
        {
            if (ViewState["pNumAdults"] == null)
                return 0;
            return (int)ViewState["pNumAdults"];
        }
        set { ViewState["pNumAdults"] = value; }
    }

    /// <summary>
    /// Defaults to 0 when unset and is reset to 0 on the first request.
    /// </summary>
    public int pNumQualify
    {
        get
        {
            if (ViewState["pNumQualify"] == null)
                return 0;
            return (int)ViewState["pNumQualify"];
        }
        set { ViewState["pNumQualify"] = value; }
    }

    /// <summary>
    /// Position counters that default to 0 when unset; Page_Load resets pChildIndex,
    /// pStudentAssistanceIndex and pAdultIncomeIndex to 0.
    /// </summary>
    public int pChildIndex
    {
        get
        {
            if (ViewState["pChildIndex"] == null)
                return 0;
            return (int)ViewState["pChildIndex"];
        }
        set { ViewState["pChildIndex"] = value; }
    }

    public int pStudentAssistanceIndex
    {
        get
        {
            if (ViewState["pStudentAssistanceIndex"] == null)
                return 0;
            return (int)ViewState["pStudentAssistanceIndex"];
        }
        set { ViewState["pStudentAssistanceIndex"] = value; }
    }

    public int pAdultIncomeIndex
    {
        get
        {
            if (ViewState["pAdultIncomeIndex"] == null)
                return 0;
            return (int)ViewState["pAdultIncomeIndex"];
        }
        set { ViewState["pAdultIncomeIndex"] = value; }
    }

    /// <summary>
    /// The getter defaults to 0, but Page_Load starts this value at -1, so the value after setup
    /// and the unset default differ.
    /// </summary>
    public int pEthnicIndex
    {
        get
        {
            if (ViewState["pEthnicIndex"] == null)
                return 0;
            return (int)ViewState["pEthnicIndex"];
        }
        set { ViewState["pEthnicIndex"] = value; }
    }

    /// <summary>
    /// Defaults to false when unset; Page_Load resets pInProgram and pEthnicQuestions on the first
    /// request but never writes this flag.
    /// </summary>
    public bool pVisitedPage0
    {
        get
        {
            if (ViewState["pVisitedPage0"] == null)
                return false;
            return (bool)ViewState["pVisitedPage0"];
        }
        set { ViewState["pVisitedPage0"] = value; }
    }

    public bool pInProgram
    {
        get
        {
            if (ViewState["pInProgram"] == null)
                return false;
            return (bool)ViewState["pInProgram"];
        }
        set { ViewState["pInProgram"] = value; }
    }

    public bool pEthnicQuestions
    {
        get
        {
            if (ViewState["pEthnicQuestions"] == null)
                return false;
            return (bool)ViewState["pEthnicQuestions"];
        }
        set { ViewState["pEthnicQuestions"] = value; }
    }

    /// <summary>
    /// One of five income totals, one per pay frequency. The (double) unbox works because the typed
    /// setter only ever stores a double, and each total is reset to 0d on the first request.
    /// </summary>
    public double inc_per_two_weeks
    {
        get
        {
            if (ViewState["inc_per_two_weeks"] == null)
                return 0d;
            return (double)ViewState["inc_per_two_weeks"];
        }
        set { ViewState["inc_per_two_weeks"] = value; }
    }

    public double inc_monthly
    {
        get
        {
            if (ViewState["inc_monthly"] == null)
                return 0d;
            return (double)ViewState["inc_monthly"];
        }
        set { ViewState["inc_monthly"] = value; }
    }

    public double inc_yearly
    {
        get
        {
            if (ViewState["inc_yearly"] == null)
                return 0d;
            return (double)ViewState["inc_yearly"];
        }
        set { ViewState["inc_yearly"] = value; }
    }

    public double inc_twice_per_month
    {
        get
        {
            if (ViewState["inc_twice_per_month"] == null)
                return 0d;
            return (double)ViewState["inc_twice_per_month"];
        }
        set { ViewState["inc_twice_per_month"] = value; }
    }

    public double inc_weekly
    {
        get
        {
            if (ViewState["inc_weekly"] == null)
                return 0d;
            return (double)ViewState["inc_weekly"];
        }
        set { ViewState["inc_weekly"] = value; }
    }

    /// <summary>
    /// Two-letter state code, or an empty string when unset; Page_Load compares it by exact,
    /// case-sensitive string equality.
    /// </summary>
    public string pState
    {
        get
        {
            if (ViewState["pState"] == null)
                return "";
            return (string)ViewState["pState"];
        }
        set { ViewState["pState"] = value; }
    }

    /// <summary>
    /// Runs the full setup only on the first request, and only when CheckAccess allows the form;
    /// postbacks rely on view state instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Because of short-circuit evaluation, CheckAccess is called only on the first request.
        // When it returns false, nothing below runs, so every property keeps its getter default.
        if (!Page.IsPostBack && CheckAccess())
        {
            // Every wizard property is given an explicit value here so that the screens start from
            // known values rather than from the getter defaults, which differ for pCurProgress,
            // pEthnicIndex and pNumAdults.
            pCurProgress = -2;
            prevPages = new Stack<int>();
            pChildIndex = 0;
            pNumQualify = 0;
            pStudentAssistanceIndex = 0;
            pAdultIncomeIndex = 0;
            pInProgram = false;
            pEthnicIndex = -1;
            pEthnicQuestions = false;
            inc_per_two_weeks = 0d;
            inc_monthly = 0d;
            inc_yearly = 0d;
            inc_twice_per_month = 0d;
            inc_weekly = 0d;
            pNumStudents = 0;
            pNumAdults = 1;
            pNumChildren = 0;

            // dt_Children is stored before populateStudentData runs, and both grids are then
            // pointed at that stored table.
            dt_Children = Init_dt_Children();
            populateStudentData();
            rgv_Students.DataSource = dt_Children;
            rgv_Children.DataSource = dt_Children;

            lbl_school_year.Text = PrireTia.Common.GetTwoPartSchoolYear();
            // Session outlives the page's view state, so any programs table left from an earlier
            // visit in the same session is cleared here.
            Session["dt_Programs"] = null;

            // The table is assigned before rows are added, so every later dt_Application read
            // returns this stored instance and the new row and its values end up in that same
            // table.
            dt_Application = Init_dt_Application();
            DataRow applicationRow = dt_Application.NewRow();
            dt_Application.Rows.Add(applicationRow);
            // The date is stored as eight digits with no separators (year, month, day). HasSSN and
            // ProvideIncome are stored as the strings "null" and "false", not as DBNull or bool
            // values, so readers must compare them as text.
            dt_Application.Rows[0]["Date"] = DateTime.Now.ToString("yyyyMMdd");
            dt_Application.Rows[0]["HasSSN"] = "null";
            dt_Application.Rows[0]["ProvideIncome"] = "false";

            // Seeds a single blank adult row to match pNumAdults = 1.
            dt_Adults = Init_dt_Adults();
            DataRow adultRow = dt_Adults.NewRow();
            dt_Adults.Rows.Add(adultRow);

            // The state is taken from the building spec at index 0. Only MN, IA, NE and WI have a
            // loader, so any other code, including an empty one, runs no state-specific setup.
            pState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            if (pState == "MN")
            {
                LoadMN();
                // ph_mn_information is made visible only on the MN path; other states leave it as
                // the markup declares it.
                ph_mn_information.Visible = true;
            }
            else if (pState == "IA")
            {
                LoadIA();
            }
            else if (pState == "NE")
            {
                LoadNE();
            }
            else if (pState == "WI")
            {
                LoadWI();
            }
            // This runs for every state, including codes that matched none of the branches above.
            hdn_lic_State.Value = pState;

            // The date shown to the user uses MM/dd/yyyy, a different format from the yyyyMMdd
            // value stored in dt_Application.
            txt_todays_date.Text = DateTime.Now.ToString("MM/dd/yyyy");
            // All tabs are disabled first, then SetScreenToCurProgress applies the -2 starting
            // step set above.
            disable_All_Tabs();
            // The returned value of ValidatePage(0) controls the click: a false result stops the
            // Next button from posting back.
            btn_next.OnClientClick = "return ValidatePage(0);";
            SetScreenToCurProgress();
        }
    }

    /// <summary>
    /// Reads the admin settings, shows or hides the waiver panel, fetches the cutoff list and makes
    /// one of three page bodies visible. It returns only the application flag, and that flag is
    /// what lets Page_Load run its setup.
    /// </summary>
    protected bool CheckAccess()
    {
        // Only the first row is read. An empty table would throw at Rows[0], and a DBNull flag
        // would make Convert.ToBoolean throw an InvalidCastException.
        DataTable dt = LantaVo.Parent.LoadAdminInfo("0");
        bool e = Convert.ToBoolean(dt.Rows[0]["IsParentMealsApplication"]);

        // The waiver panel's display style follows the waiver flag and is set whatever the
        // application flag says.
        if (Convert.ToBoolean(dt.Rows[0]["IsParentMealsAppwaiver"]))
        {
            pnl_waiver.Attributes.Add("style", "display:block");
        }
        else
        {
            pnl_waiver.Attributes.Add("style", "display:none");
        }

        // The cutoff list is fetched on every call, but it only affects which message appears when
        // the application flag is false.
        LunchCollection cutoffs = RESTAPI_Common.RestAPIRequestJson<LunchCollection>("http://resources.vendor.example/LunchCuts/LunchCutoffs.json");

        // Flag on: show the form and both navigation buttons, whatever the cutoff list contains.
        if (e)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            ph_no_cutoff.Visible = false;
            btn_back.Visible = true;
            btn_next.Visible = true;
        }
        else if (cutoffs.Cutoffs == null || cutoffs.Cutoffs.Count <= 0)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = false;
            ph_no_cutoff.Visible = true;
            btn_back.Visible = false;
            btn_next.Visible = false;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            ph_no_cutoff.Visible = false;
            btn_back.Visible = false;
            btn_next.Visible = false;
        }

        // Both message outcomes return false, so Page_Load cannot tell them apart and in both
        // cases skips all setup.
        return e;
    }
}
