/*
 * Copies one adult's income answers from the page's checkbox, text box and dropdown controls into
 * the shared dt_Adults table, then renders every adult's recorded income as nested HTML lists.
 * UpdateAdultIncomeMetrics and UpdateAdultHasIncome read the live control state and write strings
 * into the row at the given index, so the controls must hold that adult's answers when either
 * runs. AdultSummary reads rows 0 to pNumAdults - 1 back and relies on the "true"/"false" flag
 * strings and numeric amount text written earlier. The CheckedChanged handlers only show or hide
 * each income type's inputs and write nothing to the table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using BririVio;
using System.Net.Mime;
using MySql.Data.MySqlClient;
using MySqlX.XDevAPI.Relational;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Telerik.Web.UI;


public partial class meals_application : System.Web.UI.Page
{
    /// <summary>
    /// Writes three columns per income type into row adult_idx of dt_Adults: a flag column holding
    /// the string "true" or "false", an Amount column with the text box's raw text, and a Frequency
    /// column with the dropdown's SelectedValue. Each of the 25 income types is decided by its
    /// checkbox alone, not by whether its inputs are visible. Every one of these columns is
    /// overwritten on each call, so calling it again for the same index fully replaces that adult's
    /// earlier income answers. adult_idx must be a valid row index or the row indexer throws.
    /// </summary>
    protected void UpdateAdultIncomeMetrics(int adult_idx)
    {
        if (cb_adult_military_pay.Checked){
            dt_Adults.Rows[adult_idx]["MilitaryBasicPay"] = "true";
            dt_Adults.Rows[adult_idx]["MilitaryBasicPayAmount"] = txt_adult_military_pay.Text;
            // SelectedValue is stored, not the item's display text, so the summary later shows
            // whatever value the dropdown items carry.
            dt_Adults.Rows[adult_idx]["MilitaryBasicPayFrequency"] = ddl_adult_military_pay.SelectedValue;
        }
        else
        {
            // Unticking clears both the amount and the frequency to empty strings, so a value
            // typed before the box was unticked is dropped rather than kept behind a "false" flag;
            // AdultSummary never reads these empties because it tests the flag first.
            dt_Adults.Rows[adult_idx]["MilitaryBasicPay"] = "false";
            dt_Adults.Rows[adult_idx]["MilitaryBasicPayAmount"] = "";
            dt_Adults.Rows[adult_idx]["MilitaryBasicPayFrequency"] = "";
        }
        if (cb_adult_military_cash_bonus.Checked){
            dt_Adults.Rows[adult_idx]["MilitaryCashBonus"] = "true";
            dt_Adults.Rows[adult_idx]["MilitaryCashBonusAmount"] = txt_adult_military_cash_bonus.Text;
            dt_Adults.Rows[adult_idx]["MilitaryCashBonusFrequency"] = ddl_adult_military_cash_bonus.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["MilitaryCashBonus"] = "false";
            dt_Adults.Rows[adult_idx]["MilitaryCashBonusAmount"] = "";
            dt_Adults.Rows[adult_idx]["MilitaryCashBonusFrequency"] = "";
        }
        if (cb_adult_military_allowance.Checked){
            dt_Adults.Rows[adult_idx]["MilitaryAllowance"] = "true";
            dt_Adults.Rows[adult_idx]["MilitaryAllowanceAmount"] = txt_adult_military_allowance.Text;
            dt_Adults.Rows[adult_idx]["MilitaryAllowanceFrequency"] = ddl_adult_military_allowance.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["MilitaryAllowance"] = "false";
            dt_Adults.Rows[adult_idx]["MilitaryAllowanceAmount"] = "";
            dt_Adults.Rows[adult_idx]["MilitaryAllowanceFrequency"] = "";
        }
        // Column names do not always follow control names: cb_adult_salary writes the Job columns,
        // and likewise alimony writes AlimonyIncome, workers_comp writes WorkComp, ss writes
        // SocialSecurity, reg_cash writes CashPayments and other_meals writes OtherIncome.
        if (cb_adult_salary.Checked){
            dt_Adults.Rows[adult_idx]["Job"] = "true";
            dt_Adults.Rows[adult_idx]["JobAmount"] = txt_adult_salary.Text;
            dt_Adults.Rows[adult_idx]["JobFrequency"] = ddl_adult_salary.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["Job"] = "false";
            dt_Adults.Rows[adult_idx]["JobAmount"] = "";
            dt_Adults.Rows[adult_idx]["JobFrequency"] = "";
        }
        if (cb_adult_tips.Checked){
            dt_Adults.Rows[adult_idx]["Tips"] = "true";
            dt_Adults.Rows[adult_idx]["TipsAmount"] = txt_adult_tips.Text;
            dt_Adults.Rows[adult_idx]["TipsFrequency"] = ddl_adult_tips.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["Tips"] = "false";
            dt_Adults.Rows[adult_idx]["TipsAmount"] = "";
            dt_Adults.Rows[adult_idx]["TipsFrequency"] = "";
        }
        if (cb_adult_commission.Checked){
            dt_Adults.Rows[adult_idx]["Commission"] = "true";
            dt_Adults.Rows[adult_idx]["CommissionAmount"] = txt_adult_commission.Text;
            dt_Adults.Rows[adult_idx]["CommissionFrequency"] = ddl_adult_commission.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["Commission"] = "false";
            dt_Adults.Rows[adult_idx]["CommissionAmount"] = "";
            dt_Adults.Rows[adult_idx]["CommissionFrequency"] = "";
        }
        // cb_adult_cash_bonus writes the CashBonus columns, kept apart from the MilitaryCashBonus
        // columns filled by cb_adult_military_cash_bonus above.
        if (cb_adult_cash_bonus.Checked){
            dt_Adults.Rows[adult_idx]["CashBonus"] = "true";
            dt_Adults.Rows[adult_idx]["CashBonusAmount"] = txt_adult_cash_bonus.Text;
            dt_Adults.Rows[adult_idx]["CashBonusFrequency"] = ddl_adult_cash_bonus.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["CashBonus"] = "false";
            dt_Adults.Rows[adult_idx]["CashBonusAmount"] = "";
            dt_Adults.Rows[adult_idx]["CashBonusFrequency"] = "";
        }
        if (cb_adult_self_employment.Checked){
            dt_Adults.Rows[adult_idx]["SelfEmployment"] = "true";
            dt_Adults.Rows[adult_idx]["SelfEmploymentAmount"] = txt_adult_self_employment.Text;
            dt_Adults.Rows[adult_idx]["SelfEmploymentFrequency"] = ddl_adult_self_employment.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["SelfEmployment"] = "false";
            dt_Adults.Rows[adult_idx]["SelfEmploymentAmount"] = "";
            dt_Adults.Rows[adult_idx]["SelfEmploymentFrequency"] = "";
        }
        if (cb_adult_ssi.Checked){
            dt_Adults.Rows[adult_idx]["SSI"] = "true";
            dt_Adults.Rows[adult_idx]["SSIAmount"] = txt_adult_ssi.Text;
            dt_Adults.Rows[adult_idx]["SSIFrequency"] = ddl_adult_ssi.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["SSI"] = "false";
            dt_Adults.Rows[adult_idx]["SSIAmount"] = "";
            dt_Adults.Rows[adult_idx]["SSIFrequency"] = "";
        }
        if (cb_adult_cash_assistance.Checked){
            dt_Adults.Rows[adult_idx]["CashAssistance"] = "true";
            dt_Adults.Rows[adult_idx]["CashAssistanceAmount"] = txt_adult_cash_assistance.Text;
            dt_Adults.Rows[adult_idx]["CashAssistanceFrequency"] = ddl_adult_cash_assistance.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["CashAssistance"] = "false";
            dt_Adults.Rows[adult_idx]["CashAssistanceAmount"] = "";
            dt_Adults.Rows[adult_idx]["CashAssistanceFrequency"] = "";
        }
        if (cb_adult_alimony.Checked){
            dt_Adults.Rows[adult_idx]["AlimonyIncome"] = "true";
            dt_Adults.Rows[adult_idx]["AlimonyIncomeAmount"] = txt_adult_alimony.Text;
            dt_Adults.Rows[adult_idx]["AlimonyIncomeFrequency"] = ddl_adult_alimony.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["AlimonyIncome"] = "false";
            dt_Adults.Rows[adult_idx]["AlimonyIncomeAmount"] = "";
            dt_Adults.Rows[adult_idx]["AlimonyIncomeFrequency"] = "";
        }
        if (cb_adult_child_support.Checked){
            dt_Adults.Rows[adult_idx]["ChildSupport"] = "true";
            dt_Adults.Rows[adult_idx]["ChildSupportAmount"] = txt_adult_child_support.Text;
            dt_Adults.Rows[adult_idx]["ChildSupportFrequency"] = ddl_adult_child_support.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["ChildSupport"] = "false";
            dt_Adults.Rows[adult_idx]["ChildSupportAmount"] = "";
            dt_Adults.Rows[adult_idx]["ChildSupportFrequency"] = "";
        }
        if (cb_adult_unemployment.Checked){
            dt_Adults.Rows[adult_idx]["UnemploymentBenefits"] = "true";
            dt_Adults.Rows[adult_idx]["UnemploymentBenefitsAmount"] = txt_adult_unemployment.Text;
            dt_Adults.Rows[adult_idx]["UnemploymentBenefitsFrequency"] = ddl_adult_unemployment.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["UnemploymentBenefits"] = "false";
            dt_Adults.Rows[adult_idx]["UnemploymentBenefitsAmount"] = "";
            dt_Adults.Rows[adult_idx]["UnemploymentBenefitsFrequency"] = "";
        }
        if (cb_adult_workers_comp.Checked){
            dt_Adults.Rows[adult_idx]["WorkComp"] = "true";
            dt_Adults.Rows[adult_idx]["WorkCompAmount"] = txt_adult_workers_comp.Text;
            dt_Adults.Rows[adult_idx]["WorkCompFrequency"] = ddl_adult_workers_comp.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["WorkComp"] = "false";
            dt_Adults.Rows[adult_idx]["WorkCompAmount"] = "";
            dt_Adults.Rows[adult_idx]["WorkCompFrequency"] = "";
        }
        if (cb_adult_strike_benefits.Checked){
            dt_Adults.Rows[adult_idx]["StrikeBenefits"] = "true";
            dt_Adults.Rows[adult_idx]["StrikeBenefitsAmount"] = txt_adult_strike_benefits.Text;
            dt_Adults.Rows[adult_idx]["StrikeBenefitsFrequency"] = ddl_adult_strike_benefits.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["StrikeBenefits"] = "false";
            dt_Adults.Rows[adult_idx]["StrikeBenefitsAmount"] = "";
            dt_Adults.Rows[adult_idx]["StrikeBenefitsFrequency"] = "";
        }
        if (cb_adult_ssdi.Checked){
            dt_Adults.Rows[adult_idx]["SSDI"] = "true";
            dt_Adults.Rows[adult_idx]["SSDIAmount"] = txt_adult_ssdi.Text;
            dt_Adults.Rows[adult_idx]["SSDIFrequency"] = ddl_adult_ssdi.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["SSDI"] = "false";
            dt_Adults.Rows[adult_idx]["SSDIAmount"] = "";
            dt_Adults.Rows[adult_idx]["SSDIFrequency"] = "";
        }
        if (cb_adult_veteran_benefits.Checked){
            dt_Adults.Rows[adult_idx]["VetBenefits"] = "true";
            dt_Adults.Rows[adult_idx]["VetBenefitsAmount"] = txt_adult_veteran_benefits.Text;
            dt_Adults.Rows[adult_idx]["VetBenefitsFrequency"] = ddl_adult_veteran_benefits.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["VetBenefits"] = "false";
            dt_Adults.Rows[adult_idx]["VetBenefitsAmount"] = "";
            dt_Adults.Rows[adult_idx]["VetBenefitsFrequency"] = "";
        }
        if (cb_adult_ss.Checked){
            dt_Adults.Rows[adult_idx]["SocialSecurity"] = "true";
            dt_Adults.Rows[adult_idx]["SocialSecurityAmount"] = txt_adult_ss.Text;
            dt_Adults.Rows[adult_idx]["SocialSecurityFrequency"] = ddl_adult_ss.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["SocialSecurity"] = "false";
            dt_Adults.Rows[adult_idx]["SocialSecurityAmount"] = "";
            dt_Adults.Rows[adult_idx]["SocialSecurityFrequency"] = "";
        }
        if (cb_adult_pension.Checked){
            dt_Adults.Rows[adult_idx]["Pension"] = "true";
            dt_Adults.Rows[adult_idx]["PensionAmount"] = txt_adult_pension.Text;
            dt_Adults.Rows[adult_idx]["PensionFrequency"] = ddl_adult_pension.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["Pension"] = "false";
            dt_Adults.Rows[adult_idx]["PensionAmount"] = "";
            dt_Adults.Rows[adult_idx]["PensionFrequency"] = "";
        }
        if (cb_adult_reg_cash.Checked){
            dt_Adults.Rows[adult_idx]["CashPayments"] = "true";
            dt_Adults.Rows[adult_idx]["CashPaymentsAmount"] = txt_adult_reg_cash.Text;
            dt_Adults.Rows[adult_idx]["CashPaymentsFrequency"] = ddl_adult_reg_cash.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["CashPayments"] = "false";
            dt_Adults.Rows[adult_idx]["CashPaymentsAmount"] = "";
            dt_Adults.Rows[adult_idx]["CashPaymentsFrequency"] = "";
        }
        if (cb_adult_rental_income.Checked){
            dt_Adults.Rows[adult_idx]["RentalIncome"] = "true";
            dt_Adults.Rows[adult_idx]["RentalIncomeAmount"] = txt_adult_rental_income.Text;
            dt_Adults.Rows[adult_idx]["RentalIncomeFrequency"] = ddl_adult_rental_income.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["RentalIncome"] = "false";
            dt_Adults.Rows[adult_idx]["RentalIncomeAmount"] = "";
            dt_Adults.Rows[adult_idx]["RentalIncomeFrequency"] = "";
        }
        if (cb_adult_earned_interest.Checked){
            dt_Adults.Rows[adult_idx]["EarnedInterest"] = "true";
            dt_Adults.Rows[adult_idx]["EarnedInterestAmount"] = txt_adult_earned_interest.Text;
            dt_Adults.Rows[adult_idx]["EarnedInterestFrequency"] = ddl_adult_earned_interest.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["EarnedInterest"] = "false";
            dt_Adults.Rows[adult_idx]["EarnedInterestAmount"] = "";
            dt_Adults.Rows[adult_idx]["EarnedInterestFrequency"] = "";
        }
        if (cb_adult_investment_income.Checked){
            dt_Adults.Rows[adult_idx]["InvestmentIncome"] = "true";
            dt_Adults.Rows[adult_idx]["InvestmentIncomeAmount"] = txt_adult_investment_income.Text;
            dt_Adults.Rows[adult_idx]["InvestmentIncomeFrequency"] = ddl_adult_investment_income.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["InvestmentIncome"] = "false";
            dt_Adults.Rows[adult_idx]["InvestmentIncomeAmount"] = "";
            dt_Adults.Rows[adult_idx]["InvestmentIncomeFrequency"] = "";
        }
        if (cb_adult_annuity.Checked){
            dt_Adults.Rows[adult_idx]["Annuity"] = "true";
            dt_Adults.Rows[adult_idx]["AnnuityAmount"] = txt_adult_annuity.Text;
            dt_Adults.Rows[adult_idx]["AnnuityFrequency"] = ddl_adult_annuity.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["Annuity"] = "false";
            dt_Adults.Rows[adult_idx]["AnnuityAmount"] = "";
            dt_Adults.Rows[adult_idx]["AnnuityFrequency"] = "";
        }
        // The last of the 25 types; adding an income type means a block here, its checkbox in
        // UpdateAdultHasIncome's condition and a branch in AdultSummary, otherwise its flag,
        // HasIncome and the summary no longer agree.
        if (cb_adult_other_meals.Checked){
            dt_Adults.Rows[adult_idx]["OtherIncome"] = "true";
            dt_Adults.Rows[adult_idx]["OtherIncomeAmount"] = txt_adult_other_meals.Text;
            dt_Adults.Rows[adult_idx]["OtherIncomeFrequency"] = ddl_adult_other_meals.SelectedValue;
        }
        else
        {
            dt_Adults.Rows[adult_idx]["OtherIncome"] = "false";
            dt_Adults.Rows[adult_idx]["OtherIncomeAmount"] = "";
            dt_Adults.Rows[adult_idx]["OtherIncomeFrequency"] = "";
        }
    }
    /// <summary>
    /// Sets the row's HasIncome column to "true" when at least one of the same 25 income checkboxes
    /// is ticked, else "false". It reads the controls rather than the flags
    /// UpdateAdultIncomeMetrics wrote, so the two calls can run in either order and still agree as
    /// long as the checkboxes do not change between them. Example: only cb_adult_tips ticked gives
    /// "true"; all boxes unticked gives "false" even if some hidden amount boxes still hold text.
    /// </summary>
    protected void UpdateAdultHasIncome(int adult_idx){
        if (cb_adult_military_pay.Checked || cb_adult_military_cash_bonus.Checked || cb_adult_military_allowance.Checked 
            || cb_adult_salary.Checked || cb_adult_tips.Checked || cb_adult_commission.Checked || cb_adult_cash_bonus.Checked
            || cb_adult_self_employment.Checked || cb_adult_ssi.Checked || cb_adult_cash_assistance.Checked || cb_adult_alimony.Checked
            || cb_adult_child_support.Checked || cb_adult_unemployment.Checked || cb_adult_workers_comp.Checked || cb_adult_strike_benefits.Checked
            || cb_adult_ssdi.Checked || cb_adult_veteran_benefits.Checked || cb_adult_ss.Checked || cb_adult_pension.Checked || cb_adult_reg_cash.Checked
            || cb_adult_rental_income.Checked || cb_adult_earned_interest.Checked || cb_adult_investment_income.Checked || cb_adult_annuity.Checked
            || cb_adult_other_meals.Checked) {
            dt_Adults.Rows[adult_idx]["HasIncome"] = "true";
        } else { 
            dt_Adults.Rows[adult_idx]["HasIncome"] = "false";
        }
    }

    /// <summary>
    /// Builds a read-only summary of every adult's income. One outer ul is added to ph_adult_names;
    /// for each adult index from 0 up to pNumAdults - 1 it appends a bold li with the encoded first
    /// name, followed by a ul holding one li per income type whose flag is "true", in the same
    /// fixed order UpdateAdultIncomeMetrics uses. Each call appends a fresh list and does not clear
    /// ph_adult_names first.
    /// </summary>
    protected void AdultSummary()
    {
        HtmlGenericControl meal_income_list = new HtmlGenericControl("ul");
        // The outer list is attached to the placeholder before it is filled; children added to it
        // afterwards still render with it, so this order does not change the output.
        ph_adult_names.Controls.Add(meal_income_list);
        // pNumAdults must not exceed dt_Adults.Rows.Count or the row lookup throws; when it is 0
        // the outer ul is still added but stays empty.
        for (int adult_idx = 0; adult_idx < pNumAdults; adult_idx++)
        {
            // Rows are read by position, so each adult must sit at the same index that was passed
            // to UpdateAdultIncomeMetrics when its answers were stored.
            DataRow adult = dt_Adults.Rows[adult_idx];
            
            HtmlGenericControl adult_list_item = new HtmlGenericControl("li");
            // The first name is HTML-encoded before going into InnerHtml so characters such as <
            // or & show as text rather than being read as markup.
            adult_list_item.InnerHtml = HttpUtility.HtmlEncode(adult["FirstName"].ToString());
            adult_list_item.Attributes.Add("style", "font-weight:bold;");
            meal_income_list.Controls.Add(adult_list_item);
            // Each adult gets its own inner list, created even when the adult has no income; it is
            // attached only after all income types have been checked.
            HtmlGenericControl adult_income_list = new HtmlGenericControl("ul");

            // The flag is compared with Equals against the string "true", so this depends on the
            // column holding exactly that string as UpdateAdultIncomeMetrics writes it; "True", a
            // Boolean value or a DBNull from a row never updated does not match, and the item is
            // skipped.
            if (adult["MilitaryBasicPay"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Military basic pay : " + String.Format("{0:C}",Convert.ToDouble(adult["MilitaryBasicPayAmount"])) + " " + HttpUtility.HtmlEncode(adult["MilitaryBasicPayFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["MilitaryCashBonus"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Military cash bonus : " + String.Format("{0:C}",Convert.ToDouble(adult["MilitaryCashBonusAmount"])) + " " + HttpUtility.HtmlEncode(adult["MilitaryCashBonusFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["MilitaryAllowance"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Military allowance : " + String.Format("{0:C}",Convert.ToDouble(adult["MilitaryAllowanceAmount"])) + " " + HttpUtility.HtmlEncode(adult["MilitaryAllowanceFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["Job"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                // The Job columns are labelled Salary/Wages here, matching cb_adult_salary, the
                // checkbox that filled them.
                adult_list_item.InnerHtml = "Salary/Wages : " + String.Format("{0:C}",Convert.ToDouble(adult["JobAmount"])) + " " + HttpUtility.HtmlEncode(adult["JobFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["Tips"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Tips : " + String.Format("{0:C}",Convert.ToDouble(adult["TipsAmount"])) + " " + HttpUtility.HtmlEncode(adult["TipsFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["Commission"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Commission : " + String.Format("{0:C}",Convert.ToDouble(adult["CommissionAmount"])) + " " + HttpUtility.HtmlEncode(adult["CommissionFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["CashBonus"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Cash Bonus : " + String.Format("{0:C}",Convert.ToDouble(adult["CashBonusAmount"])) + " " + HttpUtility.HtmlEncode(adult["CashBonusFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["SelfEmployment"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                // Amounts are shown as entered, each with its own frequency; nothing converts them
                // to a common period or adds them up.
                adult_list_item.InnerHtml = "Net income from self-employment : " + String.Format("{0:C}",Convert.ToDouble(adult["SelfEmploymentAmount"])) + " " + HttpUtility.HtmlEncode(adult["SelfEmploymentFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["SSI"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Supplemental Security Income (SSI) : " + String.Format("{0:C}",Convert.ToDouble(adult["SSIAmount"])) + " " + HttpUtility.HtmlEncode(adult["SSIFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["CashAssistance"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Cash assistance program : " + String.Format("{0:C}",Convert.ToDouble(adult["CashAssistanceAmount"])) + " " + HttpUtility.HtmlEncode(adult["CashAssistanceFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["AlimonyIncome"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Alimony : " + String.Format("{0:C}",Convert.ToDouble(adult["AlimonyIncomeAmount"])) + " " + HttpUtility.HtmlEncode(adult["AlimonyIncomeFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["ChildSupport"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Child support : " + String.Format("{0:C}",Convert.ToDouble(adult["ChildSupportAmount"])) + " " + HttpUtility.HtmlEncode(adult["ChildSupportFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["UnemploymentBenefits"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Unemployment benefits : " + String.Format("{0:C}",Convert.ToDouble(adult["UnemploymentBenefitsAmount"])) + " " + HttpUtility.HtmlEncode(adult["UnemploymentBenefitsFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["WorkComp"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Workers' compensation : " + String.Format("{0:C}",Convert.ToDouble(adult["WorkCompAmount"])) + " " + HttpUtility.HtmlEncode(adult["WorkCompFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["StrikeBenefits"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Strike benefits : " + String.Format("{0:C}",Convert.ToDouble(adult["StrikeBenefitsAmount"])) + " " + HttpUtility.HtmlEncode(adult["StrikeBenefitsFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["SSDI"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Social Security Disability Insurance (SSDI) : " + String.Format("{0:C}",Convert.ToDouble(adult["SSDIAmount"])) + " " + HttpUtility.HtmlEncode(adult["SSDIFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["VetBenefits"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Veteran's benefits : " + String.Format("{0:C}",Convert.ToDouble(adult["VetBenefitsAmount"])) + " " + HttpUtility.HtmlEncode(adult["VetBenefitsFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["SocialSecurity"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Social Security : " + String.Format("{0:C}",Convert.ToDouble(adult["SocialSecurityAmount"])) + " " + HttpUtility.HtmlEncode(adult["SocialSecurityFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["Pension"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Pension : " + String.Format("{0:C}",Convert.ToDouble(adult["PensionAmount"])) + " " + HttpUtility.HtmlEncode(adult["PensionFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["CashPayments"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Regular cash payments : " + String.Format("{0:C}",Convert.ToDouble(adult["CashPaymentsAmount"])) + " " + HttpUtility.HtmlEncode(adult["CashPaymentsFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["RentalIncome"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Rental income : " + String.Format("{0:C}",Convert.ToDouble(adult["RentalIncomeAmount"])) + " " + HttpUtility.HtmlEncode(adult["RentalIncomeFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["EarnedInterest"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Earned interest : " + String.Format("{0:C}",Convert.ToDouble(adult["EarnedInterestAmount"])) + " " + HttpUtility.HtmlEncode(adult["EarnedInterestFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["InvestmentIncome"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Investment income : " + String.Format("{0:C}",Convert.ToDouble(adult["InvestmentIncomeAmount"])) + " " + HttpUtility.HtmlEncode(adult["InvestmentIncomeFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["Annuity"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Annuity : " + String.Format("{0:C}",Convert.ToDouble(adult["AnnuityAmount"])) + " " + HttpUtility.HtmlEncode(adult["AnnuityFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            if (adult["OtherIncome"].Equals("true"))
            {
                adult_list_item = new HtmlGenericControl("li");
                adult_list_item.InnerHtml = "Other income source : " + String.Format("{0:C}",Convert.ToDouble(adult["OtherIncomeAmount"])) + " " + HttpUtility.HtmlEncode(adult["OtherIncomeFrequency"]);
                adult_income_list.Controls.Add(adult_list_item);
            }
            // The income list is added to the outer list straight after the adult's name item, as
            // its sibling rather than inside that li, so it renders directly beneath the name; an
            // adult with no ticked income still gets an empty ul here.
            meal_income_list.Controls.Add(adult_income_list);
        }
    }

    /// <summary>
    /// Shows the military basic pay label, amount box and frequency dropdown while the checkbox is
    /// ticked and hides them otherwise. It only changes visibility; what reaches dt_Adults is
    /// decided later by the checkbox state in UpdateAdultIncomeMetrics.
    /// </summary>
    protected void cb_adult_military_pay_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_military_pay.Checked)
        {
            // All three controls switch together, so an amount box is never shown without its
            // label and frequency.
            lbl_adult_military_pay.Visible = true;
            txt_adult_military_pay.Visible = true;
            ddl_adult_military_pay.Visible = true;
        }
        else
        {  
            // Hiding leaves txt_adult_military_pay's Text untouched; because the checkbox is
            // unticked, UpdateAdultIncomeMetrics still stores empty strings, so that leftover text
            // is not saved.
            lbl_adult_military_pay.Visible = false;
            txt_adult_military_pay.Visible = false;
            ddl_adult_military_pay.Visible = false;
        }
    }
    /// <summary>
    /// Same show/hide pattern for the military cash bonus inputs, whose values feed the
    /// MilitaryCashBonus columns.
    /// </summary>
    protected void cb_adult_military_cash_bonus_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_military_cash_bonus.Checked)
        {
            lbl_adult_military_cash_bonus.Visible = true;
            txt_adult_military_cash_bonus.Visible = true;
            ddl_adult_military_cash_bonus.Visible = true;
        }
        else
        {  
            lbl_adult_military_cash_bonus.Visible = false;
            txt_adult_military_cash_bonus.Visible = false;
            ddl_adult_military_cash_bonus.Visible = false;
        }
    }
    /// <summary>
    /// Same show/hide pattern for the military allowance inputs, whose values feed the
    /// MilitaryAllowance columns.
    /// </summary>
    protected void cb_adult_military_allowance_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_military_allowance.Checked)
        {
            lbl_adult_military_allowance.Visible = true;
            txt_adult_military_allowance.Visible = true;
            ddl_adult_military_allowance.Visible = true;
        }
        else
        {  
            lbl_adult_military_allowance.Visible = false;
            txt_adult_military_allowance.Visible = false;
            ddl_adult_military_allowance.Visible = false;
        }
    }
    /// <summary>
    /// Same show/hide pattern for the salary inputs, whose values are stored in the Job columns
    /// rather than columns named after salary.
    /// </summary>
    protected void cb_adult_salary_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_salary.Checked)
        {
            lbl_adult_salary.Visible = true;
            txt_adult_salary.Visible = true;
            ddl_adult_salary.Visible = true;
        }
        else
        {  
            lbl_adult_salary.Visible = false;
            txt_adult_salary.Visible = false;
            ddl_adult_salary.Visible = false;
        }
    }
    /// <summary>
    /// Same show/hide pattern for the tips inputs, whose values feed the Tips columns.
    /// </summary>
    protected void cb_adult_tips_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_tips.Checked)
        {
            lbl_adult_tips.Visible = true;
            txt_adult_tips.Visible = true;
            ddl_adult_tips.Visible = true;
        }
        else
        {  
            lbl_adult_tips.Visible = false;
            txt_adult_tips.Visible = false;
            ddl_adult_tips.Visible = false;
        }
    }
}
