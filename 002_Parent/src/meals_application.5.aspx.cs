/*
 * Backs the meals application page. It shows or hides the amount and frequency inputs for each
 * adult income type, writes a completed application into tables whose names come from
 * SqlTableDefinitions.GetAYearTablename, totals household income, and sets state-specific wording.
 * Data is read from dt_Application, dt_Adults and dt_Children. SubmitApplication inserts the
 * parent row and yields the identity that SubmitChildren and SubmitAdults store as ApplicationID,
 * so it has to run first. Income totals are shared state: both income passes feed each flagged
 * amount to CalculateIncome, which adds it to one of five inc_ fields that TotalHouseholdIncome
 * then scales to a year.
 */
using GalmeNia;
using TelmeLio;
using ZENRETIXMaster;
using LantaVo.Properties;
using System;
using System.Data;
using System.Web.UI;
using Telerik.Web.UI;

public partial class meals_application : Page
{
    // Nullable Income Check Boxes
    protected void cb_adult_commission_CheckedChanged(object sender, EventArgs e)
    {
        // The label, text box and drop-down all take the check box's state, so the amount and
        // frequency inputs appear only while this income type is ticked. Unticking hides them but
        // does not clear what was typed. Every handler below repeats this pattern for its own
        // three controls.
        if (cb_adult_commission.Checked)
        {
            lbl_adult_commission.Visible = true;
            txt_adult_commission.Visible = true;
            ddl_adult_commission.Visible = true;
        }
        else
        {
            lbl_adult_commission.Visible = false;
            txt_adult_commission.Visible = false;
            ddl_adult_commission.Visible = false;
        }
    }

    /// <summary>
    /// Same rule for the cash bonus controls: the three always end up with one shared Visible
    /// value.
    /// </summary>
    protected void cb_adult_cash_bonus_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_cash_bonus.Checked)
        {
            lbl_adult_cash_bonus.Visible = true;
            txt_adult_cash_bonus.Visible = true;
            ddl_adult_cash_bonus.Visible = true;
        }
        else
        {
            lbl_adult_cash_bonus.Visible = false;
            txt_adult_cash_bonus.Visible = false;
            ddl_adult_cash_bonus.Visible = false;
        }
    }

    /// <summary>
    /// Self-employment controls follow the check box the same way; hiding them leaves their entered
    /// values in place.
    /// </summary>
    protected void cb_adult_self_employment_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_self_employment.Checked)
        {
            lbl_adult_self_employment.Visible = true;
            txt_adult_self_employment.Visible = true;
            ddl_adult_self_employment.Visible = true;
        }
        else
        {
            lbl_adult_self_employment.Visible = false;
            txt_adult_self_employment.Visible = false;
            ddl_adult_self_employment.Visible = false;
        }
    }

    /// <summary>
    /// Shows the three ssi controls only while cb_adult_ssi is checked.
    /// </summary>
    protected void cb_adult_ssi_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_ssi.Checked)
        {
            lbl_adult_ssi.Visible = true;
            txt_adult_ssi.Visible = true;
            ddl_adult_ssi.Visible = true;
        }
        else
        {
            lbl_adult_ssi.Visible = false;
            txt_adult_ssi.Visible = false;
            ddl_adult_ssi.Visible = false;
        }
    }

    /// <summary>
    /// Cash assistance inputs appear and disappear together with their check box.
    /// </summary>
    protected void cb_adult_cash_assistance_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_cash_assistance.Checked)
        {
            lbl_adult_cash_assistance.Visible = true;
            txt_adult_cash_assistance.Visible = true;
            ddl_adult_cash_assistance.Visible = true;
        }
        else
        {
            lbl_adult_cash_assistance.Visible = false;
            txt_adult_cash_assistance.Visible = false;
            ddl_adult_cash_assistance.Visible = false;
        }
    }

    /// <summary>
    /// Alimony label, amount and frequency are shown or hidden as one group.
    /// </summary>
    protected void cb_adult_alimony_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_alimony.Checked)
        {
            lbl_adult_alimony.Visible = true;
            txt_adult_alimony.Visible = true;
            ddl_adult_alimony.Visible = true;
        }
        else
        {
            lbl_adult_alimony.Visible = false;
            txt_adult_alimony.Visible = false;
            ddl_adult_alimony.Visible = false;
        }
    }

    /// <summary>
    /// Child support controls mirror cb_adult_child_support; there is no partial state where only
    /// some are visible.
    /// </summary>
    protected void cb_adult_child_support_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_child_support.Checked)
        {
            lbl_adult_child_support.Visible = true;
            txt_adult_child_support.Visible = true;
            ddl_adult_child_support.Visible = true;
        }
        else
        {
            lbl_adult_child_support.Visible = false;
            txt_adult_child_support.Visible = false;
            ddl_adult_child_support.Visible = false;
        }
    }

    /// <summary>
    /// Unemployment inputs become visible only when the box is ticked, and hide again when it is
    /// cleared.
    /// </summary>
    protected void cb_adult_unemployment_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_unemployment.Checked)
        {
            lbl_adult_unemployment.Visible = true;
            txt_adult_unemployment.Visible = true;
            ddl_adult_unemployment.Visible = true;
        }
        else
        {
            lbl_adult_unemployment.Visible = false;
            txt_adult_unemployment.Visible = false;
            ddl_adult_unemployment.Visible = false;
        }
    }

    /// <summary>
    /// The workers_comp trio follows its check box exactly like the handlers above.
    /// </summary>
    protected void cb_adult_workers_comp_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_workers_comp.Checked)
        {
            lbl_adult_workers_comp.Visible = true;
            txt_adult_workers_comp.Visible = true;
            ddl_adult_workers_comp.Visible = true;
        }
        else
        {
            lbl_adult_workers_comp.Visible = false;
            txt_adult_workers_comp.Visible = false;
            ddl_adult_workers_comp.Visible = false;
        }
    }

    /// <summary>
    /// Strike benefits controls share one visibility, taken from cb_adult_strike_benefits.Checked.
    /// </summary>
    protected void cb_adult_strike_benefits_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_strike_benefits.Checked)
        {
            lbl_adult_strike_benefits.Visible = true;
            txt_adult_strike_benefits.Visible = true;
            ddl_adult_strike_benefits.Visible = true;
        }
        else
        {
            lbl_adult_strike_benefits.Visible = false;
            txt_adult_strike_benefits.Visible = false;
            ddl_adult_strike_benefits.Visible = false;
        }
    }

    /// <summary>
    /// Shows or hides the ssdi label, text box and drop-down together.
    /// </summary>
    protected void cb_adult_ssdi_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_ssdi.Checked)
        {
            lbl_adult_ssdi.Visible = true;
            txt_adult_ssdi.Visible = true;
            ddl_adult_ssdi.Visible = true;
        }
        else
        {
            lbl_adult_ssdi.Visible = false;
            txt_adult_ssdi.Visible = false;
            ddl_adult_ssdi.Visible = false;
        }
    }

    /// <summary>
    /// Veteran benefits inputs follow the same pattern; values remain in the hidden controls.
    /// </summary>
    protected void cb_adult_veteran_benefits_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_veteran_benefits.Checked)
        {
            lbl_adult_veteran_benefits.Visible = true;
            txt_adult_veteran_benefits.Visible = true;
            ddl_adult_veteran_benefits.Visible = true;
        }
        else
        {
            lbl_adult_veteran_benefits.Visible = false;
            txt_adult_veteran_benefits.Visible = false;
            ddl_adult_veteran_benefits.Visible = false;
        }
    }

    /// <summary>
    /// cb_adult_ss drives the visibility of lbl_adult_ss, txt_adult_ss and ddl_adult_ss as one
    /// unit.
    /// </summary>
    protected void cb_adult_ss_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_ss.Checked)
        {
            lbl_adult_ss.Visible = true;
            txt_adult_ss.Visible = true;
            ddl_adult_ss.Visible = true;
        }
        else
        {
            lbl_adult_ss.Visible = false;
            txt_adult_ss.Visible = false;
            ddl_adult_ss.Visible = false;
        }
    }

    /// <summary>
    /// Pension amount and frequency controls appear only while the pension box is checked.
    /// </summary>
    protected void cb_adult_pension_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_pension.Checked)
        {
            lbl_adult_pension.Visible = true;
            txt_adult_pension.Visible = true;
            ddl_adult_pension.Visible = true;
        }
        else
        {
            lbl_adult_pension.Visible = false;
            txt_adult_pension.Visible = false;
            ddl_adult_pension.Visible = false;
        }
    }

    /// <summary>
    /// The reg_cash trio is shown or hidden in step with its check box.
    /// </summary>
    protected void cb_adult_reg_cash_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_reg_cash.Checked)
        {
            lbl_adult_reg_cash.Visible = true;
            txt_adult_reg_cash.Visible = true;
            ddl_adult_reg_cash.Visible = true;
        }
        else
        {
            lbl_adult_reg_cash.Visible = false;
            txt_adult_reg_cash.Visible = false;
            ddl_adult_reg_cash.Visible = false;
        }
    }

    /// <summary>
    /// Rental income inputs follow cb_adult_rental_income the same way.
    /// </summary>
    protected void cb_adult_rental_income_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_rental_income.Checked)
        {
            lbl_adult_rental_income.Visible = true;
            txt_adult_rental_income.Visible = true;
            ddl_adult_rental_income.Visible = true;
        }
        else
        {
            lbl_adult_rental_income.Visible = false;
            txt_adult_rental_income.Visible = false;
            ddl_adult_rental_income.Visible = false;
        }
    }

    /// <summary>
    /// Earned interest label, amount and frequency share the check box's state.
    /// </summary>
    protected void cb_adult_earned_interest_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_earned_interest.Checked)
        {
            lbl_adult_earned_interest.Visible = true;
            txt_adult_earned_interest.Visible = true;
            ddl_adult_earned_interest.Visible = true;
        }
        else
        {
            lbl_adult_earned_interest.Visible = false;
            txt_adult_earned_interest.Visible = false;
            ddl_adult_earned_interest.Visible = false;
        }
    }

    /// <summary>
    /// Investment income controls become visible only when their box is checked.
    /// </summary>
    protected void cb_adult_investment_income_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_investment_income.Checked)
        {
            lbl_adult_investment_income.Visible = true;
            txt_adult_investment_income.Visible = true;
            ddl_adult_investment_income.Visible = true;
        }
        else
        {
            lbl_adult_investment_income.Visible = false;
            txt_adult_investment_income.Visible = false;
            ddl_adult_investment_income.Visible = false;
        }
    }

    /// <summary>
    /// Annuity controls are toggled as one group by their check box.
    /// </summary>
    protected void cb_adult_annuity_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_annuity.Checked)
        {
            lbl_adult_annuity.Visible = true;
            txt_adult_annuity.Visible = true;
            ddl_adult_annuity.Visible = true;
        }
        else
        {
            lbl_adult_annuity.Visible = false;
            txt_adult_annuity.Visible = false;
            ddl_adult_annuity.Visible = false;
        }
    }

    /// <summary>
    /// Last handler of the set; the other_meals controls follow cb_adult_other_meals in the same
    /// show-or-hide way.
    /// </summary>
    protected void cb_adult_other_meals_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_adult_other_meals.Checked)
        {
            lbl_adult_other_meals.Visible = true;
            txt_adult_other_meals.Visible = true;
            ddl_adult_other_meals.Visible = true;
        }
        else
        {
            lbl_adult_other_meals.Visible = false;
            txt_adult_other_meals.Visible = false;
            ddl_adult_other_meals.Visible = false;
        }
    }

    /// <summary>
    /// Builds one INSERT for the parent application from dt_Application and returns the identity
    /// that the database reports for it.
    /// </summary>
    protected int SubmitApplication()
    {
        // Only the first row is read, so dt_Application must hold at least one row or Rows[0]
        // throws; any further rows are ignored.
        DataRow application = dt_Application.Rows[0];
        // Household size counts every adult and child row. For example, 2 adults and 3 children
        // give 5, which is written unquoted into HouseholdSize.
        int householdsize = dt_Adults.Rows.Count + dt_Children.Rows.Count;
        // The table name is resolved at run time from the base name, and the same lookup serves
        // the child and adult tables, so all three inserts target matching tables.
        string ayearTableAppName = SqlTableDefinitions.GetAYearTablename("meals_applications");

        // Text fields go through Common_thread_safe.StringCleaner and are quoted. ProvideIncome
        // and OptOut are cleaned but left unquoted, so their row values must already read as SQL
        // literals such as true or false. Processed and Deleted are always false on insert, and
        // ApplicationDate is the database's NOW(). FamRefNum comes from
        // LantaVo.Parent.GetOnlineParentRefNum(), and WaiverSignature is taken from txt_waiver
        // rather than the data table.
        string app_query = "INSERT INTO " + ayearTableAppName + " (FamRefNum, FirstName, MiddleName, LastName, Suffix, ApplicationDate, HouseholdSize, PhoneNumber, Email, StreetAddress1, StreetAddress2, City, State, Zip, SNAP, TANF, FDPIR, SSNLastFour, HasSSN, Processed, ProvideIncome, Deleted, OptOut, WaiverSignature) VALUES ('" + LantaVo.Parent.GetOnlineParentRefNum() + "','" + Common_thread_safe.StringCleaner(application["FirstName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["MiddleName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["LastName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Suffix"].ToString()) + "', NOW(), " + householdsize.ToString() + ", '" + Common_thread_safe.StringCleaner(application["PhoneNumber"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Email"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["StreetAddress1"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["StreetAddress2"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["City"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["State"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Zip"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Snap"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Tanf"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["Fdpir"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["SSNLastFour"].ToString()) + "', '" + Common_thread_safe.StringCleaner(application["HasSSN"].ToString()) + "', false, " + Common_thread_safe.StringCleaner(application["ProvideIncome"].ToString()) + ", false, " + Common_thread_safe.StringCleaner(application["OptOut"].ToString()) + ", '" + Common_thread_safe.StringCleaner(txt_waiver.Text) + "');";

        // The identity returned here is the value SubmitChildren and SubmitAdults write into
        // ApplicationID, which links them to this row.
        return DataAccess.RunInsertTranReturnIdentity(app_query);
    }

    /// <summary>
    /// Inserts one row per child, each linked to the parent application through app_id. It relies
    /// on SubmitApplication having produced that id first.
    /// </summary>
    protected void SubmitChildren(int app_id)
    {
        // Uses the same GetAYearTablename lookup as SubmitApplication, so parent and child rows
        // land in matching tables.
        string ayearTableAppChildrenName = SqlTableDefinitions.GetAYearTablename("meals_applications_children");

        // The loop is bounded by pNumChildren, not dt_Children.Rows.Count. pNumChildren must not
        // exceed the row count or Rows[i] throws, and rows past it are not saved. If the two
        // differ, HouseholdSize and the number of child rows saved differ too.
        for (int i = 0; i < pNumChildren; i++)
        {
            DataRow child = dt_Children.Rows[i];
            // Only the name fields are cleaned and quoted. Grade and the Is and Has flags go in
            // unquoted and must be numeric or boolean literals, while each income amount and
            // frequency is quoted as text. Values follow the order of the column list, so a new
            // column needs a matching value at the same position.
            string child_query = "INSERT INTO " + ayearTableAppChildrenName + " (ApplicationID, StuRefNum, FirstName, MiddleName, LastName, Suffix, Grade, IsStudent, FosterCare, McKinneyVento, Mep, RunawayHomeless, HeadStart, AutoQualify, HasJob, JobIncome, JobFrequency, HasSocialSecurity, SocialSecurityIncome, SocialSecurityFrequency, HasFriendsFamily, FriendsFamilyIncome, FriendsFamilyFrequency, HasPension, PensionIncome, PensionFrequency, HasOther, OtherIncome, OtherFrequency) VALUES (" + app_id.ToString() + ", '" + child["StuRefNum"]?.ToString() + "', '" + Common_thread_safe.StringCleaner(child["FirstName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(child["MiddleName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(child["LastName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(child["Suffix"].ToString()) + "', " + child["Grade"]?.ToString() + ", " + child["IsStudent"]?.ToString() + ", " + child["FosterCare"]?.ToString() + ", " + child["McKinneyVento"]?.ToString() + ", " + child["Mep"]?.ToString() + ", " + child["RunawayHomeless"]?.ToString() + ", " + child["HeadStart"]?.ToString() + ", " + child["AutoQualify"]?.ToString() + ", " + child["HasJob"]?.ToString() + ", '" + child["JobIncome"]?.ToString() + "', '" + child["JobFrequency"]?.ToString() + "', " + child["HasSocialSecurity"]?.ToString() + ", '" + child["SocialSecurityIncome"]?.ToString() + "', '" + child["SocialSecurityFrequency"]?.ToString() + "', " + child["HasFriendsFamily"]?.ToString() + ", '" + child["FriendsFamilyIncome"]?.ToString() + "', '" + child["FriendsFamilyFrequency"]?.ToString() + "', " + child["HasPension"]?.ToString() + ", '" + child["PensionIncome"]?.ToString() + "', '" + child["PensionFrequency"]?.ToString() + "', " + child["HasOther"]?.ToString() + ", '" + child["OtherIncome"]?.ToString() + "', '" + child["OtherFrequency"]?.ToString() + "');";

            // Each child is sent as its own RunNonQueryTransaction call, one statement per call.
            DataAccess.RunNonQueryTransaction(child_query);
        }
    }

    /// <summary>
    /// Inserts one row per adult under the same app_id. Every income type's flag, amount and
    /// frequency is stored, whether or not the adult reported income.
    /// </summary>
    protected void SubmitAdults(int app_id)
    {
        string ayearTableAppAdultsName = SqlTableDefinitions.GetAYearTablename("meals_applications_adults");

        // Bounded by pNumAdults rather than the row count. The same rule applies as for children:
        // it must not exceed dt_Adults.Rows.Count, and extra rows are skipped.
        for (int i = 0; i < pNumAdults; i++)
        {
            DataRow adult = dt_Adults.Rows[i];
            // Names are cleaned and quoted, HasIncome and each income flag are unquoted literals,
            // and each amount and frequency is quoted. After HasIncome the values run in triples
            // of flag, amount and frequency that match the column list. Adding an income type
            // means adding three columns and three values in the same order.
            string adult_query = "INSERT INTO " + ayearTableAppAdultsName + " (ApplicationID, FirstName, MiddleName, LastName, Suffix, HasIncome, MilitaryBasicPay, MilitaryBasicPayAmount, MilitaryBasicPayFrequency, MilitaryCashBonus, MilitaryCashBonusAmount, MilitaryCashBonusFrequency, MilitaryAllowance, MilitaryAllowanceAmount, MilitaryAllowanceFrequency, Job, JobAmount, JobFrequency, Tips, TipsAmount, TipsFrequency, Commission, CommissionAmount, CommissionFrequency, CashBonus, CashBonusAmount, CashBonusFrequency, SelfEmployment, SelfEmploymentAmount, SelfEmploymentFrequency, SSI, SSIAmount, SSIFrequency, CashAssistance, CashAssistanceAmount, CashAssistanceFrequency, AlimonyIncome, AlimonyIncomeAmount, AlimonyIncomeFrequency, ChildSupport, ChildSupportAmount, ChildSupportFrequency, UnemploymentBenefits, UnemploymentBenefitsAmount, UnemploymentBenefitsFrequency, WorkComp, WorkCompAmount, WorkCompFrequency, StrikeBenefits, StrikeBenefitsAmount, StrikeBenefitsFrequency, SSDI, SSDIAmount, SSDIFrequency, VetBenefits, VetBenefitsAmount, VetBenefitsFrequency, SocialSecurity, SocialSecurityAmount, SocialSecurityFrequency, Pension, PensionAmount, PensionFrequency, CashPayments, CashPaymentsAmount, CashPaymentsFrequency, RentalIncome, RentalIncomeAmount, RentalIncomeFrequency, EarnedInterest, EarnedInterestAmount, EarnedInterestFrequency, InvestmentIncome, InvestmentIncomeAmount, InvestmentIncomeFrequency, Annuity, AnnuityAmount, AnnuityFrequency, OtherIncome, OtherIncomeAmount, OtherIncomeFrequency) VALUES (" + app_id.ToString() + ", '" + Common_thread_safe.StringCleaner(adult["FirstName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(adult["MiddleName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(adult["LastName"].ToString()) + "', '" + Common_thread_safe.StringCleaner(adult["Suffix"].ToString()) + "', " + adult["HasIncome"]?.ToString() + ", " + adult["MilitaryBasicPay"]?.ToString() + ", '" + adult["MilitaryBasicPayAmount"]?.ToString() + "', '" + adult["MilitaryBasicPayFrequency"]?.ToString() + "', " + adult["MilitaryCashBonus"]?.ToString() + ", '" + adult["MilitaryCashBonusAmount"]?.ToString() + "', '" + adult["MilitaryCashBonusFrequency"]?.ToString() + "', " + adult["MilitaryAllowance"]?.ToString() + ", '" + adult["MilitaryAllowanceAmount"]?.ToString() + "', '" + adult["MilitaryAllowanceFrequency"]?.ToString() + "', " + adult["Job"]?.ToString() + ", '" + adult["JobAmount"]?.ToString() + "', '" + adult["JobFrequency"]?.ToString() + "', " + adult["Tips"]?.ToString() + ", '" + adult["TipsAmount"]?.ToString() + "', '" + adult["TipsFrequency"]?.ToString() + "', " + adult["Commission"]?.ToString() + ", '" + adult["CommissionAmount"]?.ToString() + "', '" + adult["CommissionFrequency"]?.ToString() + "', " + adult["CashBonus"]?.ToString() + ", '" + adult["CashBonusAmount"]?.ToString() + "', '" + adult["CashBonusFrequency"]?.ToString() + "', " + adult["SelfEmployment"]?.ToString() + ", '" + adult["SelfEmploymentAmount"]?.ToString() + "', '" + adult["SelfEmploymentFrequency"]?.ToString() + "', " + adult["SSI"]?.ToString() + ", '" + adult["SSIAmount"]?.ToString() + "', '" + adult["SSIFrequency"]?.ToString() + "', " + adult["CashAssistance"]?.ToString() + ", '" + adult["CashAssistanceAmount"]?.ToString() + "', '" + adult["CashAssistanceFrequency"]?.ToString() + "', " + adult["AlimonyIncome"]?.ToString() + ", '" + adult["AlimonyIncomeAmount"]?.ToString() + "', '" + adult["AlimonyIncomeFrequency"]?.ToString() + "', " + adult["ChildSupport"]?.ToString() + ", '" + adult["ChildSupportAmount"]?.ToString() + "', '" + adult["ChildSupportFrequency"]?.ToString() + "', " + adult["UnemploymentBenefits"]?.ToString() + ", '" + adult["UnemploymentBenefitsAmount"]?.ToString() + "', '" + adult["UnemploymentBenefitsFrequency"]?.ToString() + "', " + adult["WorkComp"]?.ToString() + ", '" + adult["WorkCompAmount"]?.ToString() + "', '" + adult["WorkCompFrequency"]?.ToString() + "', " + adult["StrikeBenefits"]?.ToString() + ", '" + adult["StrikeBenefitsAmount"]?.ToString() + "', '" + adult["StrikeBenefitsFrequency"]?.ToString() + "', " + adult["SSDI"]?.ToString() + ", '" + adult["SSDIAmount"]?.ToString() + "', '" + adult["SSDIFrequency"]?.ToString() + "', " + adult["VetBenefits"]?.ToString() + ", '" + adult["VetBenefitsAmount"]?.ToString() + "', '" + adult["VetBenefitsFrequency"]?.ToString() + "', " + adult["SocialSecurity"]?.ToString() + ", '" + adult["SocialSecurityAmount"]?.ToString() + "', '" + adult["SocialSecurityFrequency"]?.ToString() + "', " + adult["Pension"]?.ToString() + ", '" + adult["PensionAmount"]?.ToString() + "', '" + adult["PensionFrequency"]?.ToString() + "', " + adult["CashPayments"]?.ToString() + ", '" + adult["CashPaymentsAmount"]?.ToString() + "', '" + adult["CashPaymentsFrequency"]?.ToString() + "', " + adult["RentalIncome"]?.ToString() + ", '" + adult["RentalIncomeAmount"]?.ToString() + "', '" + adult["RentalIncomeFrequency"]?.ToString() + "', " + adult["EarnedInterest"]?.ToString() + ", '" + adult["EarnedInterestAmount"]?.ToString() + "', '" + adult["EarnedInterestFrequency"]?.ToString() + "', " + adult["InvestmentIncome"]?.ToString() + ", '" + adult["InvestmentIncomeAmount"]?.ToString() + "', '" + adult["InvestmentIncomeFrequency"]?.ToString() + "', " + adult["Annuity"]?.ToString() + ", '" + adult["AnnuityAmount"]?.ToString() + "', '" + adult["AnnuityFrequency"]?.ToString() + "', " + adult["OtherIncome"]?.ToString() + ", '" + adult["OtherIncomeAmount"]?.ToString() + "', '" + adult["OtherIncomeFrequency"]?.ToString() + "');";

            // One RunNonQueryTransaction call per adult row, issued after the row's full statement
            // is built.
            DataAccess.RunNonQueryTransaction(adult_query);
        }
    }

    /// <summary>
    /// Adds one amount to the running total for its pay frequency. Nothing is returned, and the
    /// inc_ fields keep growing across calls because nothing here resets them.
    /// </summary>
    protected void CalculateIncome(string income, string frequency)
    {
        double dblIncome = Convert.ToDouble(income);

        // Matching is exact and case-sensitive. A frequency outside these five strings, such as
        // "Monthly" or an empty value, falls through with no default, and its amount is dropped.
        switch (frequency)
        {
            case "yearly":
                inc_yearly = inc_yearly + dblIncome;
                break;

            case "monthly":
                inc_monthly = inc_monthly + dblIncome;
                break;

            case "twice per month":
                inc_twice_per_month = inc_twice_per_month + dblIncome;
                break;

            case "every two weeks":
                inc_per_two_weeks = inc_per_two_weeks + dblIncome;
                break;

            case "weekly":
                inc_weekly = inc_weekly + dblIncome;
                break;
        }
    }

    /// <summary>
    /// Walks every adult row and, for each adult whose HasIncome passes the check, sends every
    /// flagged income type's amount and frequency to CalculateIncome. Its effect is the change to
    /// the inc_ fields, which TotalHouseholdIncome reads; that caller does not use this method's
    /// return value.
    /// </summary>
    protected double ProcessAdultIncome()
    {
        // Local total declared for the return statement; the amounts themselves go to the inc_
        // fields through CalculateIncome.
        double hhIncome = 0.0;
        for (int i = 0; i < dt_Adults.Rows.Count; i++)
        {
            DataRow adult = dt_Adults.Rows[i];

            // The comparison is exact, so only the lowercase string "true" counts. An adult with
            // any other HasIncome value adds nothing, even if individual income flags are set.
            if (adult["HasIncome"].ToString().Equals("true"))
            {
                // Each income type is checked on its own, so one adult can add several amounts,
                // each under its own frequency.
                if (adult["MilitaryBasicPay"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["MilitaryBasicPayAmount"].ToString(), adult["MilitaryBasicPayFrequency"].ToString());
                }

                if (adult["MilitaryCashBonus"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["MilitaryCashBonusAmount"].ToString(), adult["MilitaryCashBonusFrequency"].ToString());
                }

                if (adult["MilitaryAllowance"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["MilitaryAllowanceAmount"].ToString(), adult["MilitaryAllowanceFrequency"].ToString());
                }

                if (adult["Job"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["JobAmount"].ToString(), adult["JobFrequency"].ToString());
                }

                if (adult["Tips"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["TipsAmount"].ToString(), adult["TipsFrequency"].ToString());
                }

                if (adult["Commission"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["CommissionAmount"].ToString(), adult["CommissionFrequency"].ToString());
                }

                if (adult["CashBonus"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["CashBonusAmount"].ToString(), adult["CashBonusFrequency"].ToString());
                }

                if (adult["SelfEmployment"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["SelfEmploymentAmount"].ToString(), adult["SelfEmploymentFrequency"].ToString());
                }

                if (adult["SSI"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["SSIAmount"].ToString(), adult["SSIFrequency"].ToString());
                }

                if (adult["CashAssistance"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["CashAssistanceAmount"].ToString(), adult["CashAssistanceFrequency"].ToString());
                }

                if (adult["AlimonyIncome"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["AlimonyIncomeAmount"].ToString(), adult["AlimonyIncomeFrequency"].ToString());
                }

                if (adult["ChildSupport"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["ChildSupportAmount"].ToString(), adult["ChildSupportFrequency"].ToString());
                }

                if (adult["UnemploymentBenefits"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["UnemploymentBenefitsAmount"].ToString(), adult["UnemploymentBenefitsFrequency"].ToString());
                }

                if (adult["WorkComp"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["WorkCompAmount"].ToString(), adult["WorkCompFrequency"].ToString());
                }

                if (adult["StrikeBenefits"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["StrikeBenefitsAmount"].ToString(), adult["StrikeBenefitsFrequency"].ToString());
                }

                if (adult["SSDI"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["SSDIAmount"].ToString(), adult["SSDIFrequency"].ToString());
                }

                if (adult["VetBenefits"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["VetBenefitsAmount"].ToString(), adult["VetBenefitsFrequency"].ToString());
                }

                if (adult["SocialSecurity"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["SocialSecurityAmount"].ToString(), adult["SocialSecurityFrequency"].ToString());
                }

                if (adult["Pension"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["PensionAmount"].ToString(), adult["PensionFrequency"].ToString());
                }

                // The column names read here must match those SubmitAdults writes for the same
                // income type, or the flag and amount will not line up.
                if (adult["CashPayments"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["CashPaymentsAmount"].ToString(), adult["CashPaymentsFrequency"].ToString());
                }

                if (adult["RentalIncome"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["RentalIncomeAmount"].ToString(), adult["RentalIncomeFrequency"].ToString());
                }

                if (adult["EarnedInterest"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["EarnedInterestAmount"].ToString(), adult["EarnedInterestFrequency"].ToString());
                }

                if (adult["InvestmentIncome"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["InvestmentIncomeAmount"].ToString(), adult["InvestmentIncomeFrequency"].ToString());
                }

                if (adult["Annuity"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["AnnuityAmount"].ToString(), adult["AnnuityFrequency"].ToString());
                }

                // Last of the adult income types; the order of these checks does not affect the
                // result, because every amount is simply added to a bucket.
                if (adult["OtherIncome"].ToString().Equals("true"))
                {
                    this.CalculateIncome(adult["OtherIncomeAmount"].ToString(), adult["OtherIncomeFrequency"].ToString());
                }
            }
        }
        return hhIncome;
    }

    /// <summary>
    /// Children have five income sources and no overall HasIncome gate, so every child row is
    /// checked flag by flag. Like the adult pass, it works only through CalculateIncome and the
    /// shared inc_ fields.
    /// </summary>
    protected double ProcessChildIncome()
    {
        double hhIncome = 0.0;

        for (int i = 0; i < dt_Children.Rows.Count; i++)
        {
            DataRow child = dt_Children.Rows[i];

            // The check needs exactly lowercase "true". Child amount columns end in Income rather
            // than Amount, matching the names SubmitChildren inserts.
            if (child["HasJob"].ToString().Equals("true"))
            {
                this.CalculateIncome(child["JobIncome"].ToString(), child["JobFrequency"].ToString());
            }

            if (child["HasSocialSecurity"].ToString().Equals("true"))
            {
                this.CalculateIncome(child["SocialSecurityIncome"].ToString(), child["SocialSecurityFrequency"].ToString());
            }

            if (child["HasFriendsFamily"].ToString().Equals("true"))
            {
                this.CalculateIncome(child["FriendsFamilyIncome"].ToString(), child["FriendsFamilyFrequency"].ToString());
            }

            if (child["HasPension"].ToString().Equals("true"))
            {
                this.CalculateIncome(child["PensionIncome"].ToString(), child["PensionFrequency"].ToString());
            }

            if (child["HasOther"].ToString().Equals("true"))
            {
                // An unrecognised OtherFrequency drops the amount in CalculateIncome, the same as
                // for every other source.
                this.CalculateIncome(child["OtherIncome"].ToString(), child["OtherFrequency"].ToString());
            }
        }
        return hhIncome;
    }

    /// <summary>
    /// Produces the household's income as a yearly figure. The two passes must run before the
    /// formula because they fill the inc_ fields. The fields are not reset here, so a second call
    /// on the same page instance counts every amount again.
    /// </summary>
    protected double TotalHouseholdIncome()
    {
        this.ProcessAdultIncome();
        this.ProcessChildIncome();

        // Each bucket is scaled to a year: 26 two-week periods, 12 months, 24 half-months, 52
        // weeks, and yearly amounts as they are. For example, 500 every two weeks plus 1000
        // monthly gives 500×26 + 1000×12 = 13000 + 12000 = 25000.
        double totalIncome = inc_per_two_weeks * 26 + inc_monthly * 12 + inc_twice_per_month * 24 + inc_weekly * 52 + inc_yearly * 1;

        return totalIncome;
    }

    /// <summary>
    /// Relabels the TANF-related controls with state-specific program names and shows the opt-out
    /// check box. Unlike LoadIA, it leaves the SNAP labels, text box lengths, pEthnicQuestions and
    /// the statement sections as they are.
    /// </summary>
    protected void LoadMN()
    {
        // Labels and check boxes
        lbl_state_tanf1.Text = "Ralsavio Family Investment Program (MFIP),";
        // bl_state_tanf must already contain at least one item or Items[0] throws; only that first
        // item's text is replaced.
        bl_state_tanf.Items[0].Text = "If you participate in SNAP, MFIP, or FDPIR you will need to know your case number (not your card or account number), or";
        cb_tanf.Text = "Ralsavio Family Investment Program (MFIP)";

        lbl_tanf.Text = "MFIP Case Number*:";

        lbl_state_tanf2.Text = "MFIP*, ";
        // The tooltip gives the full program description behind the short label text.
        lbl_state_tanf2.ToolTip = "Ralsavio Family Investment Program (MFIP) is designed to help needy families achieve self-sufficiency by providing cash assistance, as well as other supports and services to families in Ralsavio";

        lbl_state_tanf3.Text = "Ralsavio Family Investment Program (MFIP)";

        // The opt-out box is made visible here and its wording set, so it shows only after this
        // loader runs.
        cb_opt_out.Visible = true;
        cb_opt_out.Text = "I wish to opt out of having my information shared with Ralsavio health insurance programs";

        // GetMealsUrls is called last, after every label change, as in LoadIA.
        GetMealsUrls();
    }

    /// <summary>
    /// Applies this state's wording to the SNAP and TANF controls, turns on the ethnicity questions
    /// flag, caps the case-number lengths and makes several statement sections display.
    /// </summary>
    protected void LoadIA()
    {
        // pEthnicQuestions is set only here among the two loaders; LoadMN never changes it.
        pEthnicQuestions = true;
        cb_snap.Text = "Supplemental Nutrition Assistance (SNAP)";

        lbl_snap.Text = "FA Case Number*";
        lbl_state_snap1.Text = "Supplemental Nutrition Assistance (SNAP),";

        lbl_state_snap2.Text = "SNAP*, ";
        lbl_state_snap2.ToolTip = "Iowa's Supplemental Nutrition Assistance (SNAP) offers nutrition assistance to millions of eligible, low income individuals and families";

        lbl_state_snap3.Text = "Supplemental Nutrition Assistance (SNAP), ";

        lbl_state_tanf1.Text = "Family Investment Program (FIP),";
        bl_state_tanf.Items[0].Text = "If you participate in FA, FIP, or FDPIR you will need to know your case number (not your card or account number), or";
        cb_tanf.Text = "Family Investment Program (FIP)";

        lbl_tanf.Text = "FIP Case Number*:";

        lbl_state_tanf2.Text = "FIP*, ";
        lbl_state_tanf2.ToolTip = "Iowa's Family Investment Program (FIP) is designed to help needy families achieve self-sufficiency by providing cash assistance, as well as other supports and services to families";

        lbl_state_tanf3.Text = "Family Investment Program (FIP)";

        cb_opt_out.Visible = true;
        cb_opt_out.Text = "I wish to opt out of having my information released to Hawki or Medicaid";

        // Text Box Max Length
        txt_snap.MaxLength = 11;
        // Same 11-character limit as txt_snap; LoadMN sets no limit on either box.
        txt_tanf.MaxLength = 11;

        // Non-discrimination statements
        lbl_non_discrim.Attributes.Add("style", "display: block");
        // The statement labels are shown through an inline display: block style. An inline style
        // takes precedence over stylesheet display rules that lack !important.
        lbl_non_discrim.Text = "Iowa Non-Discrimination Statement";

        lbl_non_discrim_IA.Attributes.Add("style", "display: block");

        // Waiver of Privacy Statements
        lbl_waiver_header.Attributes.Add("style", "display: block");
        // The waiver header, text, signature label and txt_waiver are displayed together.
        // txt_waiver's text is what SubmitApplication stores as WaiverSignature.
        lbl_waiver.Attributes.Add("style", "display: block");
        lbl_waiver_signature.Attributes.Add("style", "display: block");
        txt_waiver.Attributes.Add("style", "display: block");

        //Medicaid / Hawki
        lbl_medicaid_hawki.Attributes.Add("style", "display: block");

        // Information use
        lbl_information_use_IA.Attributes.Add("style", "display: block");

        // Ethnicity
        lbl_ethnicity_IA.Attributes.Add("style", "display: block");

        // Urls
        GetMealsUrls();
    }
}
