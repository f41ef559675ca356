/*
 * Code-behind for a user control that edits a student's program history and special education
 * history. When a program-history row enters edit mode, each drop-down is filled from a lookup
 * table and set to the stored code kept in its paired text box. Codes the list does not hold are
 * mapped to "0" or shown as an invalid item. A career pathway change reloads that row's IAC codes.
 * The special education history comes from one query for the session's "schoolSpecsYear" and
 * student, and Edit and Delete buttons are hidden based on an integration profile and the user's
 * state-reporting privilege.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using Telerik.Web.UI;
using ZENRETIX;
using RenteRio;
using System.Web.Security.AntiXss;
using System.Web.Services;
using System.Xml.Serialization;
using System.Web.Configuration;
using System.Web.Http;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ionic.Zip;
using HtmlAgilityPack;
using RestSharp;




//*****************
//From: Special Ed
//*****************



public partial class controls_student_data_wi : System.Web.UI.UserControl
{

    /// <summary>
    /// Prepares one program-history item for editing, one drop-down at a time: find the drop-down
    /// and its hidden text box, load the lookup table, bind the "Value" and "Text" columns, then
    /// select the stored code. Binding must come before selection, because SelectedValue only
    /// accepts a value already in Items. For that reason several blocks first coerce an unknown
    /// code to "0".
    /// </summary>
    protected void rlv_program_history_RowEditing(Telerik.Web.UI.RadListViewEditableItem item)
    {


        // Convert.ToInt16 on a null session object gives 0, so a missing "schoolSpecsYear" counts
        // as a year before 2026 in the night-time residence branch below.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        TextBox txt_program_begin_date = (TextBox)item.FindControl("txt_program_begin_date");
        TextBox txt_program_end_date = (TextBox)item.FindControl("txt_program_end_date");

        // Moves the cursor to the begin date field when the edit template is shown.
        txt_program_begin_date.Focus();


        DropDownList ddl_program = (DropDownList)item.FindControl("ddl_program");
        // The stored program code for this item comes from the hidden txt_edit_program box, not
        // from the drop-down, which has no items until it is bound below.
        string assignedProgram = ((TextBox)item.FindControl("txt_edit_program")).Text;
        DataTable dtPrograms = NorleTro.Student.LoadProgramCodes_WI();

        // At the FullAccess_Admin_No_Blind_Suppression level, the "SP" program is removed from the
        // choices. Delete only marks each matching row; AcceptChanges then takes the marked rows
        // out of the table before it is bound.
        if (sensitive_Privs == (int)Student.AccessLevelCode.FullAccess_Admin_No_Blind_Suppression)
        {
            foreach (DataRow thisRow in dtPrograms.Rows)
            {
                if (thisRow["Value"].ToString().Equals("SP"))
                {
                    thisRow.Delete();
                }
            }
            dtPrograms.AcceptChanges();
        }

        // Relabels the "CTE" row so the drop-down shows the longer text. Its value stays "CTE", so
        // a stored "CTE" code still selects it.
        for (int irow = 0; irow < dtPrograms.Rows.Count; irow++)
        {
            if (dtPrograms.Rows[irow]["Value"].ToString() == "CTE")
            {
                dtPrograms.Rows[irow]["Text"] = "Career and Technical Education Concentrator";
            }

            dtPrograms.AcceptChanges();
        }

        ddl_program.DataValueField = "Value";
        ddl_program.DataTextField = "Text";
        ddl_program.DataSource = dtPrograms;
        ddl_program.DataBind();

        // Setting this to a code that is not in the bound list throws. The "SP" filter above
        // decides whether "SP" can be selected.
        ddl_program.SelectedValue = assignedProgram;


        DropDownList ddl_nccep_program_type = (DropDownList)item.FindControl("ddl_nccep_program_type");
        TextBox txt_nccep_program_type = (TextBox)item.FindControl("txt_nccep_program_type");
        string assignedcode_nccep_program_type = txt_nccep_program_type.Text;
        
        // Only the listed codes are kept. Anything else, including an empty text box, becomes "0",
        // and "0" is also written back to txt_nccep_program_type so later reads of the box agree
        // with the drop-down. For example, a stored "1050" becomes "0".
        switch (assignedcode_nccep_program_type)
        {
            case "1043":
            case "1044":
            case "1094":
            case "1045":
            case "1095":
            case "1046":
            case "1096":
            case "1047":
            case "1097":
            case "1098":
            case "1099":
            case "1100":
            case "1101":
            case "1102":
                break;

            default:
                //no match found
                assignedcode_nccep_program_type = "0"; //no certification
                txt_nccep_program_type.Text = "0";
                break;
        } //end of switch case

        // Loaded after the switch so the selection at 124 uses the normalized code.
        DataTable dtNCCEPProgram = NorleTro.Student.LoadPrograms_NonCertified_or_WBL_CareerEducationProgram_WI_RalvoBex();

        ddl_nccep_program_type.DataValueField = "Value";
        ddl_nccep_program_type.DataTextField = "Text";
        ddl_nccep_program_type.DataSource = dtNCCEPProgram;
        ddl_nccep_program_type.DataBind();

        ddl_nccep_program_type.SelectedValue = assignedcode_nccep_program_type;



        DropDownList ddl_ccep_program_type = (DropDownList)item.FindControl("ddl_ccep_program_type");
        TextBox txt_ccep_program_type = (TextBox)item.FindControl("txt_ccep_program_type");
        string assignedcode_ccep_program_type = txt_ccep_program_type.Text;
       
        // Same guard for the certified list with its own code set. For example, "1089" is kept,
        // while "1043", which is valid only in the list above, becomes "0" here.
        switch (assignedcode_ccep_program_type)
        {
            case "1034":
            case "1035":
            case "1036":
            case "1037":
            case "1038":
            case "1039":
            case "1089":
            case "1090":
            case "1091":
            case "1092":
            case "1093":
         
                break;

            default:
                //no match found
                assignedcode_ccep_program_type = "0"; //no certification
                txt_ccep_program_type.Text = "0";
                break;
        } //end of switch case

        DataTable dtCCEPProgram = NorleTro.Student.LoadPrograms_Certified_or_IRC_CareerEducationProgram_WI_RalvoBex();

        ddl_ccep_program_type.DataValueField = "Value";
        ddl_ccep_program_type.DataTextField = "Text";
        ddl_ccep_program_type.DataSource = dtCCEPProgram;
        ddl_ccep_program_type.DataBind();

        ddl_ccep_program_type.SelectedValue = assignedcode_ccep_program_type;



        //CTE Program Career Pathway:
        //Career Pathway
        DropDownList ddl_career_pathway = (DropDownList)item.FindControl("ddl_career_pathway");
        string assignedcode_career_pathway = ((TextBox)item.FindControl("txt_career_pathway")).Text;

            // The pathway list is loaded only when the drop-down is visible. The stored code is
            // passed so the loader can preselect it, and a "Not Specified"/"0" entry is included.
            if (ddl_career_pathway.Visible == true)
            {
                RalvoBexControls.LoadDescriptorDDL(ddl_career_pathway, "CareerPathwayDescriptors", null, "LongerShortDescription", "codeValue", "Not Specified", "0", assignedcode_career_pathway);
            }

        // The IAC lookup is keyed by the pathway's displayed text, not its code. That is why this
        // read must follow the load at 173.
        string assignedText_career_pathway = ddl_career_pathway.SelectedItem.Text;

        DropDownList ddl_iac_code = (DropDownList)item.FindControl("ddl_iac_code");
        string assignedcode_iac_code = ((TextBox)item.FindControl("txt_iac_code")).Text;

        // The IAC choices depend on both the pathway text and the session year, so a code that was
        // valid for another pathway or year may not appear.
        DataTable dtProgramCTEIacCodes_WI_RalvoBex = NorleTro.Student.LoadProgramCTEIacCodesWI_RalvoBex(assignedText_career_pathway, schoolSpecsYear);
        bool match = false;
        // Linear search for the stored IAC code among the loaded values. If it is not found, the
        // code becomes "0" before selection. For example, a stored "12" with no row valued "12"
        // selects "0". Unlike the switches above, txt_iac_code is not rewritten.
        for (int irow = 0; irow < dtProgramCTEIacCodes_WI_RalvoBex.Rows.Count; irow++)
        {
            if (dtProgramCTEIacCodes_WI_RalvoBex.Rows[irow]["Value"].ToString() == assignedcode_iac_code)
            {
                match = true;
                break;
            }
        }
        if (!match)
        {
            assignedcode_iac_code = "0";
        }


        ddl_iac_code.DataValueField = "Value";
        ddl_iac_code.DataTextField = "Text";
        ddl_iac_code.DataSource = dtProgramCTEIacCodes_WI_RalvoBex;
        ddl_iac_code.DataBind();

        ddl_iac_code.SelectedValue = assignedcode_iac_code;



        // One program-area table is loaded once and bound to all four area drop-downs. Each
        // drop-down then selects its own stored code from txt_program_area_1 through
        // txt_program_area_4.
        DataTable dtProgramCTEProgramAreasWI_RalvoBex = NorleTro.Student.LoadProgramCTEProgramAreasWI_RalvoBex();

        DropDownList ddl_program_area_1 = (DropDownList)item.FindControl("ddl_program_area_1");
        string assignedcode_program_area_1 = ((TextBox)item.FindControl("txt_program_area_1")).Text;

        ddl_program_area_1.DataValueField = "Value";
        ddl_program_area_1.DataTextField = "Text";
        ddl_program_area_1.DataSource = dtProgramCTEProgramAreasWI_RalvoBex;
        ddl_program_area_1.DataBind();

        ddl_program_area_1.SelectedValue = assignedcode_program_area_1;

        DropDownList ddl_program_area_2 = (DropDownList)item.FindControl("ddl_program_area_2");
        string assignedcode_program_area_2 = ((TextBox)item.FindControl("txt_program_area_2")).Text;

        ddl_program_area_2.DataValueField = "Value";
        ddl_program_area_2.DataTextField = "Text";
        ddl_program_area_2.DataSource = dtProgramCTEProgramAreasWI_RalvoBex;
        ddl_program_area_2.DataBind();

        ddl_program_area_2.SelectedValue = assignedcode_program_area_2;

        DropDownList ddl_program_area_3 = (DropDownList)item.FindControl("ddl_program_area_3");
        string assignedcode_program_area_3 = ((TextBox)item.FindControl("txt_program_area_3")).Text;

        ddl_program_area_3.DataValueField = "Value";
        ddl_program_area_3.DataTextField = "Text";
        ddl_program_area_3.DataSource = dtProgramCTEProgramAreasWI_RalvoBex;
        ddl_program_area_3.DataBind();

        ddl_program_area_3.SelectedValue = assignedcode_program_area_3;

        DropDownList ddl_program_area_4 = (DropDownList)item.FindControl("ddl_program_area_4");
        string assignedcode_program_area_4 = ((TextBox)item.FindControl("txt_program_area_4")).Text;

        ddl_program_area_4.DataValueField = "Value";
        ddl_program_area_4.DataTextField = "Text";
        ddl_program_area_4.DataSource = dtProgramCTEProgramAreasWI_RalvoBex;
        ddl_program_area_4.DataBind();

        ddl_program_area_4.SelectedValue = assignedcode_program_area_4;


        // The certificated program status follows the same bind-then-select pattern with no
        // coercion step.
        DropDownList ddl_certificated_program_status = (DropDownList)item.FindControl("ddl_certificated_program_status");
        string assignedcode_certificated_program_status = ((TextBox)item.FindControl("txt_certificated_program_status")).Text;
        DataTable dt_CertificatedProgramStatusWI_RalvoBex = NorleTro.Student.LoadProgramCTECertificatedProgramStatusWI_RalvoBex();

        ddl_certificated_program_status.DataValueField = "Value";
        ddl_certificated_program_status.DataTextField = "Text";
        ddl_certificated_program_status.DataSource = dt_CertificatedProgramStatusWI_RalvoBex;
        ddl_certificated_program_status.DataBind();

        ddl_certificated_program_status.SelectedValue = assignedcode_certificated_program_status;


        // The career pathway status uses the same bind-then-select pattern.
        DropDownList ddl_career_pathway_status = (DropDownList)item.FindControl("ddl_career_pathway_status");
        string assignedcode_career_pathway_status = ((TextBox)item.FindControl("txt_career_pathway_status")).Text;
        DataTable dt_StudentProgramCTECareerPathwayStatusWI_RalvoBex = NorleTro.Student.LoadProgramCTECareerPathwayStatusWI_RalvoBex();

        ddl_career_pathway_status.DataValueField = "Value";
        ddl_career_pathway_status.DataTextField = "Text";
        ddl_career_pathway_status.DataSource = dt_StudentProgramCTECareerPathwayStatusWI_RalvoBex;
        ddl_career_pathway_status.DataBind();

        ddl_career_pathway_status.SelectedValue = assignedcode_career_pathway_status;

        DropDownList ddl_primary_night_time_residence = (DropDownList)item.FindControl("ddl_primary_night_time_residence");
        string assignedcode_primary_night_time_residence = ((TextBox)item.FindControl("txt_primary_night_time_residence")).Text;


        // Before 2026 the night-time residence codes come from the WI list. From 2026 they come
        // from the RalvoBex descriptors with a "Not Specified"/"0" entry. A stored value missing from
        // that list is added as an item labelled invalid, so it stays visible and selected instead
        // of failing.
        if (schoolSpecsYear < 2026)
        {
            DataTable dt_StudentProgramHomelessPrimaryNightTimeResidenceWI_RalvoBex = NorleTro.Student.LoadProgramHomelessPrimaryNightTimeResidenceWI_RalvoBex();

            ddl_primary_night_time_residence.DataValueField = "Value";
            ddl_primary_night_time_residence.DataTextField = "Text";
            ddl_primary_night_time_residence.DataSource = dt_StudentProgramHomelessPrimaryNightTimeResidenceWI_RalvoBex;
            ddl_primary_night_time_residence.DataBind();

            ddl_primary_night_time_residence.SelectedValue = assignedcode_primary_night_time_residence;
        }
        else
        {
            // This load passes no preselected code. The selection is attempted separately so that
            // an unknown code can be caught.
            RalvoBexControls.LoadDescriptorDDL(ddl_primary_night_time_residence, "HomelessPrimaryNighttimeResidenceDescriptors", null, "LongerShortDescription", "codeValue", "Not Specified", "0");

            try
            {
                ddl_primary_night_time_residence.SelectedValue = assignedcode_primary_night_time_residence;
            }
            catch (Exception ex)
            {
                // The added item keeps the raw stored code as its value, so a later save can post
                // that code back unchanged. Its text marks it as invalid for the user.
                ListItem ddl_primary_night_time_residenceListItem = new ListItem();
                ddl_primary_night_time_residenceListItem.Text = "Value of '" + assignedcode_primary_night_time_residence + "' is Invalid.";
                ddl_primary_night_time_residenceListItem.Value = assignedcode_primary_night_time_residence;

                ddl_primary_night_time_residence.Items.Add(ddl_primary_night_time_residenceListItem);
                ddl_primary_night_time_residence.SelectedValue = assignedcode_primary_night_time_residence;
            }

        }


        // The learning modality list gets its "Not Specified"/"0" entry after binding, so that
        // entry appears last.
        DropDownList ddl_learning_modality = (DropDownList)item.FindControl("ddl_learning_modality");
        string assignedcode_learning_modality = ((TextBox)item.FindControl("txt_learning_modality")).Text;
        DataTable dt_LearningModalities = NorleTro.Student.LoadLearningModalities();

        ddl_learning_modality.DataTextField = "Text";
        ddl_learning_modality.DataValueField = "Value";
        ddl_learning_modality.DataSource = dt_LearningModalities;
        ddl_learning_modality.DataBind();

        ddl_learning_modality.Items.Add(new ListItem("Not Specified", "0"));

        // FindByValue is checked before selecting, so an unknown or empty stored code falls back
        // to "0" instead of throwing. For example, a stored "7" with no matching item selects "Not
        // Specified".
        if (ddl_learning_modality.Items.FindByValue(assignedcode_learning_modality) != null)
        {
            ddl_learning_modality.SelectedValue = assignedcode_learning_modality;
        }
        else
        {
            ddl_learning_modality.SelectedValue = "0";
        }




        // The LIEP program service uses the plain bind-then-select pattern.
        DropDownList ddl_liep_program_service = (DropDownList)item.FindControl("ddl_liep_program_service");
        string assignedcode_liep_program_service = ((TextBox)item.FindControl("txt_liep_program_service")).Text;
        DataTable dt_LanguageInstructionPrograms = NorleTro.Student.LoadProgramLiepProgramServicesWI_RalvoBex();

        ddl_liep_program_service.DataValueField = "Value";
        ddl_liep_program_service.DataTextField = "Text";
        ddl_liep_program_service.DataSource = dt_LanguageInstructionPrograms;
        ddl_liep_program_service.DataBind();

        ddl_liep_program_service.SelectedValue = assignedcode_liep_program_service;


        // The SLIPA language instruction service follows the same pattern, with its list from
        // LoadLiepLanguageInstructionProgram.
        DropDownList ddl_slipa_language_instruction_service = (DropDownList)item.FindControl("ddl_slipa_language_instruction_service");
        string assignedcode_slipa_language_instruction_service = ((TextBox)item.FindControl("txt_slipa_language_instruction_service")).Text;
        DataTable dt_LiepLanguageInstructionProgram = NorleTro.Student.LoadLiepLanguageInstructionProgram();

        ddl_slipa_language_instruction_service.DataValueField = "Value";
        ddl_slipa_language_instruction_service.DataTextField = "Text";
        ddl_slipa_language_instruction_service.DataSource = dt_LiepLanguageInstructionProgram;
        ddl_slipa_language_instruction_service.DataBind();

        ddl_slipa_language_instruction_service.SelectedValue = assignedcode_slipa_language_instruction_service;



    }

    /// <summary>
    /// Runs when the career pathway changes inside an editing item. The item is reached through the
    /// drop-down's NamingContainer, which must be a RadListViewEditableItem, or the cast throws.
    /// The IAC code list is then rebuilt for the new pathway.
    /// </summary>
    protected void ddl_career_pathway_OnSelectedIndexChanged(object sender, EventArgs e)
    {



        //Career Pathway
        DropDownList ddl_career_pathway = (DropDownList)sender;
        // The text is captured here because the IAC lookup below is keyed by pathway text, as in
        // the edit setup.
        string assignedText_career_pathway = ddl_career_pathway.SelectedItem.Text;
        Control rlvItem = (Control)((Telerik.Web.UI.RadListViewEditableItem)ddl_career_pathway.NamingContainer);
        ((TextBox)rlvItem.FindControl("txt_career_pathway")).Text = ddl_career_pathway.SelectedValue;

        //Now refresh the IAC Code:
        DropDownList ddl_iac_code = (DropDownList)rlvItem.FindControl("ddl_iac_code");
        // The previously stored IAC code is kept if it also exists for the new pathway. Otherwise
        // the fallback below selects "0".
        string assignedcode_iac_code = ((TextBox)rlvItem.FindControl("txt_iac_code")).Text;

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // This repeats the IAC lookup, match and bind steps from the edit setup, so the two copies
        // must stay in step.
        DataTable dtProgramCTEIacCodes_WI_RalvoBex = NorleTro.Student.LoadProgramCTEIacCodesWI_RalvoBex(assignedText_career_pathway, schoolSpecsYear);
        bool match = false;
        for (int irow = 0; irow < dtProgramCTEIacCodes_WI_RalvoBex.Rows.Count; irow++)
        {
            if (dtProgramCTEIacCodes_WI_RalvoBex.Rows[irow]["Value"].ToString() == assignedcode_iac_code)
            {
                match = true;
                break;
            }
        }
        if (!match)
        {
            assignedcode_iac_code = "0";
        }


        ddl_iac_code.DataValueField = "Value";
        ddl_iac_code.DataTextField = "Text";
        ddl_iac_code.DataSource = dtProgramCTEIacCodes_WI_RalvoBex;
        ddl_iac_code.DataBind();

        ddl_iac_code.SelectedValue = assignedcode_iac_code;


    }

    /// <summary>
    /// Rebinds the special education history list for the current student and session year, updates
    /// the header, and sets Edit and Delete visibility. The item command handler calls it for Edit
    /// and Cancel, and each call resets any edit mode.
    /// </summary>
    protected void LoadSpecialEdHistory()
    {

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The next year pairs with the community provider table's YearAsOfSpring. For example, a
        // session year of 2025 joins providers where YearAsOfSpring is 2026.
        short nextSchoolYear = Convert.ToInt16(schoolSpecsYear + Convert.ToInt16(1));
        short YearAsOfSpring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // SchoolYear is the two-digit pair of this year and the next, taken modulo 100. For a
        // session year of 2025 this gives "2526", and for 1999 it gives "9900". The year-specific
        // integrations and RalvoBex descriptor table names are built from it.
        string SchoolYear = string.Format("{0:00}{1:00}", YearAsOfSpring % 100, (YearAsOfSpring + 1) % 100);

        long stuRefNum;
        // If pStuRefNum does not parse, TryParse leaves stuRefNum at 0, and the query filters on
        // StuRefNum 0.
        long.TryParse(pStuRefNum, out stuRefNum);



        string wss_mysql_special_ED = "SpecialEdHistory";
        string wss_mysql_disability = "static_primarydisCodes_WI";
        string wss_mysql_special_ed_settings = "static_SpecialEdSettings_RalvoBex_WI";
        string wss_mysql_special_ed_reasons_left = "static_SpecialEdReasonExited_RalvoBex_WI";
        string wss_mysql_schools = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");
        string wss_mysql_community_providers = "static_RalvoBex_CommunityProviders_WI";
        //Bring in what is available for this selected year, e.g., 1032
        string wss_mysql_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI = "static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI";
        // The year-specific descriptor table name is built from the four-digit SchoolYear string.
        // It is only joined in the 2026-and-later branch.
        string wss_mysql_RalvoBexDescriptor = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", SchoolYear);
        // By default, evaluation delay descriptions come from the static WI table, joined on its
        // Code column.
        string desc_evaluationdelay = "edr.Description";
        string join_evaluationdelay = "LEFT JOIN " + wss_mysql_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI + " edr ";
        join_evaluationdelay += " ON edr.Code = h.EvaluationDelayReasonDescriptor ";
        // From 2026 on, evaluation delay descriptions come from the year's shared RalvoBex descriptor
        // table, limited to the EvaluationDelayReasonDescriptors object. Earlier years use the
        // static WI table. Both branches alias the description the same way, so the select list
        // stays unchanged.
        if (schoolSpecsYear >= 2026)
        {
            desc_evaluationdelay = "ralvobex_descriptors.description";
            join_evaluationdelay = "LEFT JOIN " + wss_mysql_RalvoBexDescriptor + " ralvobex_descriptors ";
            join_evaluationdelay += " ON h.EvaluationDelayReasonDescriptor = ralvobex_descriptors.codeValue and ralvobex_descriptors.objectName = 'EvaluationDelayReasonDescriptors' ";
        }
        // Every lookup is a LEFT JOIN, so history rows are never dropped. A code with no matching
        // lookup row just gets a null description. Dates use '%c/%e/%Y', so 7 March 2025 shows as
        // 3/7/2025, and the hours columns default to 0 when null.
        DataTable dtSpecialEdStudentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                "SELECT h.AutoSequenceID , " +
                        "h.RecordType , " +
                        "DATE_FORMAT(h.ResponsibilityBeginDate, '%c/%e/%Y') AS ResponsibilityBeginDate , " +
                        "DATE_FORMAT(h.ConsentToEvaluationReceivedDate, '%c/%e/%Y') AS ConsentToEvaluationReceivedDate , " +
                        "DATE_FORMAT(h.EligibilityDeterminationDate, '%c/%e/%Y') AS EligibilityDeterminationDate , " +
                        "h.EvaluationCompleteIndicator , " +
                        "h.EvaluationDelayReasonDescriptor , " +
                    desc_evaluationdelay + " AS EvaluationDelayReasonDescription , " +
                        "h.EvaluationLateReason , " +
                        "h.IdeaIndicator , " +
                        "h.SpecialEdStatus , " +
                        "DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate , " +
                        "DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate , " +
                        "DATE_FORMAT(h.LastEvaluationDate, '%c/%e/%Y') AS LastEvaluationDate , " +
                        "h.IepStatus , " +
                        "DATE_FORMAT(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate , " +
                        "DATE_FORMAT(h.IepEndDate, '%c/%e/%Y') AS IepEndDate , " +
                        "DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
                        "h.ParentallyPlacedPrivate , " +
                        "h.ShortenedSchoolDayIndicator , " +
                        "IFNULL(SchoolHoursPerWeek, 0) AS SchoolHoursPerWeek , " +
                        "IFNULL(ReductionInHoursPerWeekComparedToPeers, 0) AS ReductionInHoursPerWeekComparedToPeers , " +
                        "h.RccPlacementType , " +
                        "h.RccProviderType , " +
                        "h.RccProvider_inState , " +
                        "cp.NameOfInstitution AS RccProvider_inStateDesc , " +
                        "h.RccFacilityName_outOfState , " +
                        "h.RccCity_outOfState , " +
                        "h.RccState_outOfState , " +
                        "h.PrimaryDisability , " +
                        "dis.DisabilityDesc as PrimaryDisabilityDesc , " +
                        "h.SecondaryDisability1 , " +
                        "sdis1.DisabilityDesc as SecondaryDisability1Desc , " +
                        "h.SecondaryDisability2 , " +
                        "sdis2.DisabilityDesc as SecondaryDisability2Desc , " +
                        "h.SecondaryDisability3 , " +
                        "sdis3.DisabilityDesc as SecondaryDisability3Desc , " +
                        "h.SecondaryDisability4 , " +
                        "sdis4.DisabilityDesc as SecondaryDisability4Desc , " +
                        "h.SecondaryDisability5 , " +
                        "sdis5.DisabilityDesc as SecondaryDisability5Desc , " +
                        "h.Setting , " +
                        "ses.SettingDescription AS SpecialEdSettingDesc , " +
                        "h.ReasonExited , " +
                        "rea.ReasonShortDescription AS ReasonExitedDescription , " +
                        "h.FapeResponsibleSchool , " +
                    "school.NameOfInstitution AS FapeResponsibleSchoolDesc " +

                "FROM " + wss_mysql_special_ED + " h " +
                    join_evaluationdelay +

                "LEFT JOIN " + wss_mysql_disability + " dis ON h.PrimaryDisability = dis.CodeID " +
                    " AND (dis.StartYearAsOfFall IS NULL OR dis.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (dis.EndYearAsOfFall IS NULL OR dis.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                "LEFT JOIN " + wss_mysql_disability + " sdis1 ON h.SecondaryDisability1 = sdis1.CodeID " +
                    " AND (sdis1.StartYearAsOfFall IS NULL OR sdis1.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (sdis1.EndYearAsOfFall IS NULL OR sdis1.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                "LEFT JOIN " + wss_mysql_disability + " sdis2 ON h.SecondaryDisability2 = sdis2.CodeID " +
                    " AND (sdis2.StartYearAsOfFall IS NULL OR sdis2.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (sdis2.EndYearAsOfFall IS NULL OR sdis2.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                "LEFT JOIN " + wss_mysql_disability + " sdis3 ON h.SecondaryDisability3 = sdis3.CodeID " +
                     " AND (sdis3.StartYearAsOfFall IS NULL OR sdis3.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (sdis3.EndYearAsOfFall IS NULL OR sdis3.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                "LEFT JOIN " + wss_mysql_disability + " sdis4 ON h.SecondaryDisability4 = sdis4.CodeID " +
                    " AND (sdis4.StartYearAsOfFall IS NULL OR sdis4.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (sdis4.EndYearAsOfFall IS NULL OR sdis4.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                "LEFT JOIN " + wss_mysql_disability + " sdis5 ON h.SecondaryDisability5 = sdis5.CodeID " +
                    " AND (sdis5.StartYearAsOfFall IS NULL OR sdis5.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                    " AND (sdis5.EndYearAsOfFall IS NULL OR sdis5.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +

                "LEFT JOIN " + wss_mysql_special_ed_settings + " ses ON h.Setting = ses.SettingCode " +
                "LEFT JOIN " + wss_mysql_special_ed_reasons_left + " rea ON h.ReasonExited = rea.ReasonDescriptor " +
                "LEFT JOIN " + wss_mysql_schools + " school ON school.SchoolID = h.FapeResponsibleSchool " +
                "LEFT JOIN " + wss_mysql_community_providers + " cp ON cp.ProviderID = h.RccProvider_inState AND cp.YearAsOfSpring = " + nextSchoolYear.ToString() + " " +

                "WHERE h.StuRefNum = " + stuRefNum.ToString() + " " +
                    "AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +

                " ORDER BY Date(h.SpecialEdBeginDate) DESC;"
            );

        // EditIndexes are cleared after binding, and the list is then rebound, so every item is
        // shown in view mode.
        rlv_special_ed_history.DataSource = dtSpecialEdStudentHistory;
        rlv_special_ed_history.DataBind();
        rlv_special_ed_history.EditIndexes.Clear();
        rlv_special_ed_history.Rebind();

        // The "SpEd" header is highlighted only when the student has history rows for this year.
        // Otherwise the style is cleared and the plain label is shown.
        if (dtSpecialEdStudentHistory.Rows.Count > 0)
        {
            div_special_ed_history_header.InnerHtml = "<span style='background:#f2d671'>" + "SpEd" + "</span>";
        }
        else
        {
            div_special_ed_history_header.Style.Clear();
            div_special_ed_history_header.InnerHtml = "SpEd";
        }

        // Reads the enabled integration row for vendor ID 5 from this year's Integrations table.
        // Only the first row is used.
        string wss_mysql_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", SchoolYear);
        string sqlGetPublicSignupSettings = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM "
            + wss_mysql_integrations
            + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";";

        DataTable dtProfile = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlGetPublicSignupSettings);


        string vendorProfile = "";
        string ApiUrl2 = "";
        string OauthUrl = "";
        string clientkey = "";
        string clientsecret = "";

        bool IsEnabled = false;
        bool IsSpecialEdEnabled = false;

        // With no enabled row, IsSpecialEdEnabled stays false and vendorProfile stays empty. The
        // read-only block below then does not run, because it requires the "Public" profile.
        if (dtProfile.Rows.Count > 0)
        {
            ApiUrl2 = dtProfile.Rows[0]["ApiUrl"].ToString();
            OauthUrl = dtProfile.Rows[0]["OauthUrl"].ToString();
            clientkey = dtProfile.Rows[0]["ClientKey"].ToString();
            clientsecret = dtProfile.Rows[0]["ClientSecret"].ToString();
            vendorProfile = dtProfile.Rows[0]["Profile"].ToString();
            IsEnabled = Convert.ToBoolean(dtProfile.Rows[0]["IsEnabled"]);
            IsSpecialEdEnabled = Convert.ToBoolean(dtProfile.Rows[0]["IsSpecialEdEnabled"]);
        }


        // If not authorized to publish (and in Pubic Profile Mode) then disable editing because read-only
        if (!IsSpecialEdEnabled && vendorProfile == "Public")
        {
            // Allow editing of SEORA records
            foreach (RadListViewItem item in rlv_special_ed_history.Items)
            {
                // Items already in edit mode are skipped, so their Update and Cancel controls are
                // left as they are.
                if (!item.IsInEditMode)
                {
                    // Allow editing of SEORA records
                    string recordType = ((Label)item.FindControl("lbl_record_type")).Text;
                    // In this branch, Edit and Delete stay visible only on items whose record type
                    // label reads "SEORA".
                    item.FindControl("btnEdit").Visible = IsSpecialEdEnabled || recordType == "SEORA";
                    item.FindControl("btnDelete").Visible = IsSpecialEdEnabled || recordType == "SEORA";
                }
            }

        }

        // Runs after the profile check, so a read-only state-reporting user loses Edit and Delete
        // on every item, including SEORA items.
        if (stateRpt_Privs == (int)Student.AccessLevelCode.Read_State_Reporting)
        {
            //If user is assigned to this profile and state reporting section
            //Then don't allow any changes made.
            foreach (Telerik.Web.UI.RadListViewDataItem item in rlv_special_ed_history.Items)
            {
                Control rad_item = (Control)item;
                rad_item.FindControl("btnEdit").Visible = false;
                rad_item.FindControl("btnDelete").Visible = false;
            }
        }

        // Sends the rebound list and header to the client in the partial postback.
        update_panel_special_ed_history.Update();

    } // End of Load Spec Ed History

    /// <summary>
    /// Routes list view commands by name. Delete and Update are passed to their row handlers with
    /// the item cast to the type each handler takes.
    /// </summary>
    protected void rlv_special_ed_history_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {

        if (e.CommandName.ToString().Equals("Edit"))
        {

            // The reload clears EditIndexes first, so marking the clicked item afterward leaves
            // only that item in edit mode.
            LoadSpecialEdHistory();

            ((Telerik.Web.UI.RadListViewDataItem)e.ListViewItem).Edit = true;

            // Rebind renders the item with its edit template after the Edit flag is set.
            rlv_special_ed_history.Rebind();

        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            Telerik.Web.UI.RadListViewDataItem item = (Telerik.Web.UI.RadListViewDataItem)e.ListViewItem;
            rlv_special_ed_history_RowDelete(item);

        }
        else if (e.CommandName.Equals("Update"))
        {
            // The Update command comes from an item in edit mode, so the item is cast to
            // RadListViewEditableItem before its values are read.
            Telerik.Web.UI.RadListViewEditableItem editableItem = (Telerik.Web.UI.RadListViewEditableItem)e.ListViewItem;
            rlv_special_ed_history_RowUpdating(e, editableItem);

        }
        else if (e.CommandName == "Cancel")
        {
            // Cancel reloads the list, which clears the edit indexes and discards any unsaved
            // edits on screen.
            LoadSpecialEdHistory();
        }

    }

}
