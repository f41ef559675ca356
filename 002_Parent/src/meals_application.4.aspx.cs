/*
 * Restores one adult's income-source answers from the in-memory adult table into the page's income
 * controls, so one shared set of checkboxes, labels, text boxes and drop-down lists can serve
 * whichever adult is selected. For each income type the row holds a flag column plus matching
 * Amount and Frequency columns. A flag equal to the string "true" checks the box, shows the inputs
 * and copies both values in; any other value unchecks, hides and clears them. The method only
 * reads dt_Adults and writes to controls, never back to the table, so the row must already hold
 * current values before it is called.
 */
using System;
using System.Data;
using Telerik.Web.UI;
using BririVio;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web.Services;

public partial class meals_application : System.Web.UI.Page
{
    #region protected methods

    /// <summary>
    /// Takes a zero-based row position in dt_Adults, not an identifier. A value outside 0 to
    /// Rows.Count - 1 makes the Rows indexer throw IndexOutOfRangeException before any control
    /// changes. Every income block below runs unconditionally, so each call fully overwrites
    /// whatever state the previous adult left in the shared controls.
    /// </summary>
    protected void LoadAdultIncomeSourceCheckedOptions(int adult_idx)
    {
        // All 25 flag reads and their Amount and Frequency reads go through this one row. A column
        // name the table does not have makes the DataRow indexer throw ArgumentException, so every
        // name here must match the table's schema exactly.
        DataRow dr = dt_Adults.Rows[adult_idx];

        // The row value is typed object, so Equals dispatches on its runtime type. A stored string
        // "true" matches, but "True", a boxed bool true or DBNull do not, and those fall into the
        // else branch. Example: MilitaryBasicPay = "true" and MilitaryBasicPayAmount = "1200" give
        // a checked box and text "1200", with the drop-down set to the stored frequency.
        if (dr["MilitaryBasicPay"].Equals("true")) {
            // Because the box is set in code rather than by the user, the label, text box and
            // drop-down are also made visible here explicitly.
            cb_adult_military_pay.Checked = true;
            lbl_adult_military_pay.Visible = true;
            txt_adult_military_pay.Visible = true;
            ddl_adult_military_pay.Visible = true;
            // ToString on DBNull yields an empty string, so a checked source with no stored amount
            // shows an empty box instead of failing.
            txt_adult_military_pay.Text = dr["MilitaryBasicPayAmount"].ToString();
            // The stored frequency is matched against the drop-down's item values, not its display
            // text, so the table must hold the same value strings the list items use.
            ddl_adult_military_pay.SelectedValue = dr["MilitaryBasicPayFrequency"].ToString();
        } else {
            // Clearing the text and selecting the first item stops an earlier adult's figures from
            // showing when the controls are reused for an adult without this source. SelectedIndex
            // 0 assumes the list has at least one item.
            cb_adult_military_pay.Checked = false;
            lbl_adult_military_pay.Visible = false;
            txt_adult_military_pay.Visible = false;
            ddl_adult_military_pay.Visible = false;
            txt_adult_military_pay.Text = "";
            ddl_adult_military_pay.SelectedIndex = 0;
        }
        // Every remaining block repeats this pattern; only the flag column, its Amount and
        // Frequency columns and the control group change. The flag name is always the prefix of
        // the other two, as in MilitaryCashBonus with MilitaryCashBonusAmount and
        // MilitaryCashBonusFrequency.
        if (dr["MilitaryCashBonus"].Equals("true")) {
            cb_adult_military_cash_bonus.Checked = true;
            lbl_adult_military_cash_bonus.Visible = true;
            txt_adult_military_cash_bonus.Visible = true;
            ddl_adult_military_cash_bonus.Visible = true;
            txt_adult_military_cash_bonus.Text = dr["MilitaryCashBonusAmount"].ToString();
            ddl_adult_military_cash_bonus.SelectedValue = dr["MilitaryCashBonusFrequency"].ToString();
        } else {
            cb_adult_military_cash_bonus.Checked = false;
            lbl_adult_military_cash_bonus.Visible = false;
            txt_adult_military_cash_bonus.Visible = false;
            ddl_adult_military_cash_bonus.Visible = false;
            txt_adult_military_cash_bonus.Text = "";
            ddl_adult_military_cash_bonus.SelectedIndex = 0;
        }
        if (dr["MilitaryAllowance"].Equals("true")) {
            cb_adult_military_allowance.Checked = true;
            lbl_adult_military_allowance.Visible = true;
            txt_adult_military_allowance.Visible = true;
            ddl_adult_military_allowance.Visible = true;
            txt_adult_military_allowance.Text = dr["MilitaryAllowanceAmount"].ToString();
            ddl_adult_military_allowance.SelectedValue = dr["MilitaryAllowanceFrequency"].ToString();
        } else {
            cb_adult_military_allowance.Checked = false;
            lbl_adult_military_allowance.Visible = false;
            txt_adult_military_allowance.Visible = false;
            ddl_adult_military_allowance.Visible = false;
            txt_adult_military_allowance.Text = "";
            ddl_adult_military_allowance.SelectedIndex = 0;
        }
        // The Job columns feed the salary controls. The column name and the control prefix differ
        // here, so renaming either side means updating this pairing by hand.
        if (dr["Job"].Equals("true")) {
            cb_adult_salary.Checked = true;
            lbl_adult_salary.Visible = true;
            txt_adult_salary.Visible = true;
            ddl_adult_salary.Visible = true;
            txt_adult_salary.Text = dr["JobAmount"].ToString();
            ddl_adult_salary.SelectedValue = dr["JobFrequency"].ToString();
        } else {
            cb_adult_salary.Checked = false;
            lbl_adult_salary.Visible = false;
            txt_adult_salary.Visible = false;
            ddl_adult_salary.Visible = false;
            txt_adult_salary.Text = "";
            ddl_adult_salary.SelectedIndex = 0;
        }
        if (dr["Tips"].Equals("true")) {
            cb_adult_tips.Checked = true;
            lbl_adult_tips.Visible = true;
            txt_adult_tips.Visible = true;
            ddl_adult_tips.Visible = true;
            txt_adult_tips.Text = dr["TipsAmount"].ToString();
            ddl_adult_tips.SelectedValue = dr["TipsFrequency"].ToString();
        } else {
            cb_adult_tips.Checked = false;
            lbl_adult_tips.Visible = false;
            txt_adult_tips.Visible = false;
            ddl_adult_tips.Visible = false;
            txt_adult_tips.Text = "";
            ddl_adult_tips.SelectedIndex = 0;
        }
        if (dr["Commission"].Equals("true")) {
            cb_adult_commission.Checked = true;
            lbl_adult_commission.Visible = true;
            txt_adult_commission.Visible = true;
            ddl_adult_commission.Visible = true;
            txt_adult_commission.Text = dr["CommissionAmount"].ToString();
            ddl_adult_commission.SelectedValue = dr["CommissionFrequency"].ToString();
        } else {
            cb_adult_commission.Checked = false;
            lbl_adult_commission.Visible = false;
            txt_adult_commission.Visible = false;
            ddl_adult_commission.Visible = false;
            txt_adult_commission.Text = "";
            ddl_adult_commission.SelectedIndex = 0;
        }
        // CashBonus is a separate column from MilitaryCashBonus and drives its own control group,
        // so both can be checked at once with different amounts and frequencies.
        if (dr["CashBonus"].Equals("true")) {
            cb_adult_cash_bonus.Checked = true;
            lbl_adult_cash_bonus.Visible = true;
            txt_adult_cash_bonus.Visible = true;
            ddl_adult_cash_bonus.Visible = true;
            txt_adult_cash_bonus.Text = dr["CashBonusAmount"].ToString();
            ddl_adult_cash_bonus.SelectedValue = dr["CashBonusFrequency"].ToString();
        } else {
            cb_adult_cash_bonus.Checked = false;
            lbl_adult_cash_bonus.Visible = false;
            txt_adult_cash_bonus.Visible = false;
            ddl_adult_cash_bonus.Visible = false;
            txt_adult_cash_bonus.Text = "";
            ddl_adult_cash_bonus.SelectedIndex = 0;
        }
        if (dr["SelfEmployment"].Equals("true")) {
            cb_adult_self_employment.Checked = true;
            lbl_adult_self_employment.Visible = true;
            txt_adult_self_employment.Visible = true;
            ddl_adult_self_employment.Visible = true;
            txt_adult_self_employment.Text = dr["SelfEmploymentAmount"].ToString();
            ddl_adult_self_employment.SelectedValue = dr["SelfEmploymentFrequency"].ToString();
        } else {
            cb_adult_self_employment.Checked = false;
            lbl_adult_self_employment.Visible = false;
            txt_adult_self_employment.Visible = false;
            ddl_adult_self_employment.Visible = false;
            txt_adult_self_employment.Text = "";
            ddl_adult_self_employment.SelectedIndex = 0;
        }
        // SSI here and SSDI further down are separate columns with separate control groups; one
        // being "true" has no effect on the other.
        if (dr["SSI"].Equals("true")) {
            cb_adult_ssi.Checked = true;
            lbl_adult_ssi.Visible = true;
            txt_adult_ssi.Visible = true;
            ddl_adult_ssi.Visible = true;
            txt_adult_ssi.Text = dr["SSIAmount"].ToString();
            ddl_adult_ssi.SelectedValue = dr["SSIFrequency"].ToString();
        } else {
            cb_adult_ssi.Checked = false;
            lbl_adult_ssi.Visible = false;
            txt_adult_ssi.Visible = false;
            ddl_adult_ssi.Visible = false;
            txt_adult_ssi.Text = "";
            ddl_adult_ssi.SelectedIndex = 0;
        }
        if (dr["CashAssistance"].Equals("true")) {
            cb_adult_cash_assistance.Checked = true;
            lbl_adult_cash_assistance.Visible = true;
            txt_adult_cash_assistance.Visible = true;
            ddl_adult_cash_assistance.Visible = true;
            txt_adult_cash_assistance.Text = dr["CashAssistanceAmount"].ToString();
            ddl_adult_cash_assistance.SelectedValue = dr["CashAssistanceFrequency"].ToString();
        } else {
            cb_adult_cash_assistance.Checked = false;
            lbl_adult_cash_assistance.Visible = false;
            txt_adult_cash_assistance.Visible = false;
            ddl_adult_cash_assistance.Visible = false;
            txt_adult_cash_assistance.Text = "";
            ddl_adult_cash_assistance.SelectedIndex = 0;
        }
        if (dr["AlimonyIncome"].Equals("true")) {
            cb_adult_alimony.Checked = true;
            lbl_adult_alimony.Visible = true;
            txt_adult_alimony.Visible = true;
            ddl_adult_alimony.Visible = true;
            txt_adult_alimony.Text = dr["AlimonyIncomeAmount"].ToString();
            ddl_adult_alimony.SelectedValue = dr["AlimonyIncomeFrequency"].ToString();
        } else {
            cb_adult_alimony.Checked = false;
            lbl_adult_alimony.Visible = false;
            txt_adult_alimony.Visible = false;
            ddl_adult_alimony.Visible = false;
            txt_adult_alimony.Text = "";
            ddl_adult_alimony.SelectedIndex = 0;
        }
        if (dr["ChildSupport"].Equals("true")) {
            cb_adult_child_support.Checked = true;
            lbl_adult_child_support.Visible = true;
            txt_adult_child_support.Visible = true;
            ddl_adult_child_support.Visible = true;
            txt_adult_child_support.Text = dr["ChildSupportAmount"].ToString();
            ddl_adult_child_support.SelectedValue = dr["ChildSupportFrequency"].ToString();
        } else {
            cb_adult_child_support.Checked = false;
            lbl_adult_child_support.Visible = false;
            txt_adult_child_support.Visible = false;
            ddl_adult_child_support.Visible = false;
            txt_adult_child_support.Text = "";
            ddl_adult_child_support.SelectedIndex = 0;
        }
        if (dr["UnemploymentBenefits"].Equals("true")) {
            cb_adult_unemployment.Checked = true;
            lbl_adult_unemployment.Visible = true;
            txt_adult_unemployment.Visible = true;
            ddl_adult_unemployment.Visible = true;
            txt_adult_unemployment.Text = dr["UnemploymentBenefitsAmount"].ToString();
            ddl_adult_unemployment.SelectedValue = dr["UnemploymentBenefitsFrequency"].ToString();
        } else {
            cb_adult_unemployment.Checked = false;
            lbl_adult_unemployment.Visible = false;
            txt_adult_unemployment.Visible = false;
            ddl_adult_unemployment.Visible = false;
            txt_adult_unemployment.Text = "";
            ddl_adult_unemployment.SelectedIndex = 0;
        }
        // The WorkComp columns feed the workers_comp controls, another pair where the column name
        // and the control prefix differ.
        if (dr["WorkComp"].Equals("true")) {
            cb_adult_workers_comp.Checked = true;
            lbl_adult_workers_comp.Visible = true;
            txt_adult_workers_comp.Visible = true;
            ddl_adult_workers_comp.Visible = true;
            txt_adult_workers_comp.Text = dr["WorkCompAmount"].ToString();
            ddl_adult_workers_comp.SelectedValue = dr["WorkCompFrequency"].ToString();
        } else {
            cb_adult_workers_comp.Checked = false;
            lbl_adult_workers_comp.Visible = false;
            txt_adult_workers_comp.Visible = false;
            ddl_adult_workers_comp.Visible = false;
            txt_adult_workers_comp.Text = "";
            ddl_adult_workers_comp.SelectedIndex = 0;
        }
        // Each flag is tested on its own, so any combination of sources can be restored. With no
        // flags set, every group ends hidden, blank and on its first frequency.
        if (dr["StrikeBenefits"].Equals("true")) {
            cb_adult_strike_benefits.Checked = true;
            lbl_adult_strike_benefits.Visible = true;
            txt_adult_strike_benefits.Visible = true;
            ddl_adult_strike_benefits.Visible = true;
            txt_adult_strike_benefits.Text = dr["StrikeBenefitsAmount"].ToString();
            ddl_adult_strike_benefits.SelectedValue = dr["StrikeBenefitsFrequency"].ToString();
        } else {
            cb_adult_strike_benefits.Checked = false;
            lbl_adult_strike_benefits.Visible = false;
            txt_adult_strike_benefits.Visible = false;
            ddl_adult_strike_benefits.Visible = false;
            txt_adult_strike_benefits.Text = "";
            ddl_adult_strike_benefits.SelectedIndex = 0;
        }
        if (dr["SSDI"].Equals("true")) {
            cb_adult_ssdi.Checked = true;
            lbl_adult_ssdi.Visible = true;
            txt_adult_ssdi.Visible = true;
            ddl_adult_ssdi.Visible = true;
            txt_adult_ssdi.Text = dr["SSDIAmount"].ToString();
            ddl_adult_ssdi.SelectedValue = dr["SSDIFrequency"].ToString();
        } else {
            cb_adult_ssdi.Checked = false;
            lbl_adult_ssdi.Visible = false;
            txt_adult_ssdi.Visible = false;
            ddl_adult_ssdi.Visible = false;
            txt_adult_ssdi.Text = "";
            ddl_adult_ssdi.SelectedIndex = 0;
        }
        // VetBenefits drives the veteran_benefits controls.
        if (dr["VetBenefits"].Equals("true")) {
            cb_adult_veteran_benefits.Checked = true;
            lbl_adult_veteran_benefits.Visible = true;
            // Only this block also writes an inline display style into the label's rendered
            // attributes; no other income label gets one. In the else branch, Visible = false
            // still stops the label from rendering, whatever this attribute holds.
            lbl_adult_veteran_benefits.Attributes.Add("style", "display: inline");
            txt_adult_veteran_benefits.Visible = true;
            ddl_adult_veteran_benefits.Visible = true;
            txt_adult_veteran_benefits.Text = dr["VetBenefitsAmount"].ToString();
            ddl_adult_veteran_benefits.SelectedValue = dr["VetBenefitsFrequency"].ToString();
        } else {
            cb_adult_veteran_benefits.Checked = false;
            lbl_adult_veteran_benefits.Visible = false;
            txt_adult_veteran_benefits.Visible = false;
            ddl_adult_veteran_benefits.Visible = false;
            txt_adult_veteran_benefits.Text = "";
            ddl_adult_veteran_benefits.SelectedIndex = 0;
        }
        // SocialSecurity uses the ss control group, which is distinct from the ssi and ssdi groups
        // above.
        if (dr["SocialSecurity"].Equals("true")) {
            cb_adult_ss.Checked = true;
            lbl_adult_ss.Visible = true;
            txt_adult_ss.Visible = true;
            ddl_adult_ss.Visible = true;
            txt_adult_ss.Text = dr["SocialSecurityAmount"].ToString();
            ddl_adult_ss.SelectedValue = dr["SocialSecurityFrequency"].ToString();
        } else {
            cb_adult_ss.Checked = false;
            lbl_adult_ss.Visible = false;
            txt_adult_ss.Visible = false;
            ddl_adult_ss.Visible = false;
            txt_adult_ss.Text = "";
            ddl_adult_ss.SelectedIndex = 0;
        }
        if (dr["Pension"].Equals("true")) {
            cb_adult_pension.Checked = true;
            lbl_adult_pension.Visible = true;
            txt_adult_pension.Visible = true;
            ddl_adult_pension.Visible = true;
            txt_adult_pension.Text = dr["PensionAmount"].ToString();
            ddl_adult_pension.SelectedValue = dr["PensionFrequency"].ToString();
        } else {
            cb_adult_pension.Checked = false;
            lbl_adult_pension.Visible = false;
            txt_adult_pension.Visible = false;
            ddl_adult_pension.Visible = false;
            txt_adult_pension.Text = "";
            ddl_adult_pension.SelectedIndex = 0;
        }
        // The CashPayments columns feed the reg_cash controls.
        if (dr["CashPayments"].Equals("true")) {
            cb_adult_reg_cash.Checked = true;
            lbl_adult_reg_cash.Visible = true;
            txt_adult_reg_cash.Visible = true;
            ddl_adult_reg_cash.Visible = true;
            txt_adult_reg_cash.Text = dr["CashPaymentsAmount"].ToString();
            ddl_adult_reg_cash.SelectedValue = dr["CashPaymentsFrequency"].ToString();
        } else {
            cb_adult_reg_cash.Checked = false;
            lbl_adult_reg_cash.Visible = false;
            txt_adult_reg_cash.Visible = false;
            ddl_adult_reg_cash.Visible = false;
            txt_adult_reg_cash.Text = "";
            ddl_adult_reg_cash.SelectedIndex = 0;
        }
        if (dr["RentalIncome"].Equals("true")) {
            cb_adult_rental_income.Checked = true;
            lbl_adult_rental_income.Visible = true;
            txt_adult_rental_income.Visible = true;
            ddl_adult_rental_income.Visible = true;
            txt_adult_rental_income.Text = dr["RentalIncomeAmount"].ToString();
            ddl_adult_rental_income.SelectedValue = dr["RentalIncomeFrequency"].ToString();
        } else {
            cb_adult_rental_income.Checked = false;
            lbl_adult_rental_income.Visible = false;
            txt_adult_rental_income.Visible = false;
            ddl_adult_rental_income.Visible = false;
            txt_adult_rental_income.Text = "";
            ddl_adult_rental_income.SelectedIndex = 0;
        }
        // EarnedInterest and InvestmentIncome are independent flags with their own amounts and
        // frequencies, so interest and investment figures are never merged here.
        if (dr["EarnedInterest"].Equals("true")) {
            cb_adult_earned_interest.Checked = true;
            lbl_adult_earned_interest.Visible = true;
            txt_adult_earned_interest.Visible = true;
            ddl_adult_earned_interest.Visible = true;
            txt_adult_earned_interest.Text = dr["EarnedInterestAmount"].ToString();
            ddl_adult_earned_interest.SelectedValue = dr["EarnedInterestFrequency"].ToString();
        } else {
            cb_adult_earned_interest.Checked = false;
            lbl_adult_earned_interest.Visible = false;
            txt_adult_earned_interest.Visible = false;
            ddl_adult_earned_interest.Visible = false;
            txt_adult_earned_interest.Text = "";
            ddl_adult_earned_interest.SelectedIndex = 0;
        }
        if (dr["InvestmentIncome"].Equals("true")) {
            cb_adult_investment_income.Checked = true;
            lbl_adult_investment_income.Visible = true;
            txt_adult_investment_income.Visible = true;
            ddl_adult_investment_income.Visible = true;
            txt_adult_investment_income.Text = dr["InvestmentIncomeAmount"].ToString();
            ddl_adult_investment_income.SelectedValue = dr["InvestmentIncomeFrequency"].ToString();
        } else {
            cb_adult_investment_income.Checked = false;
            lbl_adult_investment_income.Visible = false;
            txt_adult_investment_income.Visible = false;
            ddl_adult_investment_income.Visible = false;
            txt_adult_investment_income.Text = "";
            ddl_adult_investment_income.SelectedIndex = 0;
        }
        if (dr["Annuity"].Equals("true")) {
            cb_adult_annuity.Checked = true;
            lbl_adult_annuity.Visible = true;
            txt_adult_annuity.Visible = true;
            ddl_adult_annuity.Visible = true;
            txt_adult_annuity.Text = dr["AnnuityAmount"].ToString();
            ddl_adult_annuity.SelectedValue = dr["AnnuityFrequency"].ToString();
        } else {
            cb_adult_annuity.Checked = false;
            lbl_adult_annuity.Visible = false;
            txt_adult_annuity.Visible = false;
            ddl_adult_annuity.Visible = false;
            txt_adult_annuity.Text = "";
            ddl_adult_annuity.SelectedIndex = 0;
        }
        // OtherIncome is the last source and drives the other_meals controls. Once this block
        // runs, every income control on the page reflects the row at adult_idx.
        if (dr["OtherIncome"].Equals("true")) {
            cb_adult_other_meals.Checked = true;
            lbl_adult_other_meals.Visible = true;
            txt_adult_other_meals.Visible = true;
            ddl_adult_other_meals.Visible = true;
            txt_adult_other_meals.Text = dr["OtherIncomeAmount"].ToString();
            ddl_adult_other_meals.SelectedValue = dr["OtherIncomeFrequency"].ToString();
        } else {
            cb_adult_other_meals.Checked = false;
            lbl_adult_other_meals.Visible = false;
            txt_adult_other_meals.Visible = false;
            ddl_adult_other_meals.Visible = false;
            txt_adult_other_meals.Text = "";
            ddl_adult_other_meals.SelectedIndex = 0;
        }
    }
    #endregion
}
