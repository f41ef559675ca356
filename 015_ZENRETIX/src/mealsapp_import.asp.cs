/*
 * Processes a school meal-benefit application on an ASP.NET page. Accepting it updates each listed
 * student's lunch status, writes detail and transaction rows, marks the application processed, and
 * refreshes the page's grids and panels. The income helpers walk adult and child rows, pass each
 * flagged income source to CalculateIncome, and append its frequency to the shared frequencies
 * list, which updateFrequencyType reduces to one frequency or "mixed". Other handlers show, hide
 * or delete the application and build text for printed letters. State lives in page fields such as
 * dt_app, dt_students and the list boxes, so btn_accept_Click depends on these being loaded for
 * the selected application first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using SelroTro;

public partial class mealsapp_import : System.Web.UI.Page
{
    /// <summary>
    /// For each student in lbox_students, then lbox_students_other, this handler decides whether
    /// the lunch status changes. It inserts a detail row at once to get its identity and appends a
    /// matching transaction INSERT to one SQL string, which runs after both loops. It then flags
    /// the application processed, reloads the lists, selects the newest processed row and rebinds
    /// the viewer with the determination.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        // Each table name is resolved once through GetAYearTablename and reused by every statement
        // below, so all reads and writes go to the same set of tables.
        string sTransactionsTablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string sTransactionsDetailTablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sMealsApplicationsTablename = SqlTableDefinitions.GetAYearTablename("meals_applications");

        // The building's state code picks the event path below and, for WI, the denial transaction
        // type.
        string curr_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // If the session holds no currUserObject, the next line throws NullReferenceException. The
        // user name is written into POSLocation and ProcessedByUsername.
        CurrentUserSettings cs = (CurrentUserSettings)Session["currUserObject"]; 
        string ZENRETIXUser = cs.UserName;

        long lApplicationId;
        // A value that does not parse leaves lApplicationId at 0, so every statement below would
        // then target ApplicationID 0.
        long.TryParse(hdn_applicationid.Value, out lApplicationId);
        string applicationId = lApplicationId.ToString();
        // The chosen status comes from a hidden field as display text. The two date boxes are
        // reformatted for the transaction rows but stored as typed on the application.
        string newStatus = hdn_new_status.Value;
        string status_effective_date = txt_status_effective_date.Text;
        string sEffectiveDateToInsert = GalmeNia.Common_thread_safe.ReformatDateForMySQL(status_effective_date);
        string determination_date = txt_determination_date.Text;
        string sDeterminationDateToInsert = GalmeNia.Common_thread_safe.ReformatDateForMySQL(determination_date);

        // Maps the chosen status to a numeric transaction type and a one-letter indicator. Free
        // gives 4 and "F", Reduced gives 5 and "R", Denied gives 6 and "P". Any other text leaves
        // 0 and an empty indicator.
        Int32 statusToToggleTo = 0;
        string statusToToggleToIndic = "";

        if (newStatus == "Free")
        {
            statusToToggleTo = 4;
            statusToToggleToIndic = "F";
        }
        else if (newStatus == "Reduced")
        {
            statusToToggleTo = 5;
            statusToToggleToIndic = "R";
        }
        else if (newStatus == "Denied")
        {
            statusToToggleTo = 6;
            statusToToggleToIndic = "P";
        }

        // isIncome and pErrorProne are page fields. Their 0/1 forms go straight into the detail
        // INSERT.
        int iIsApprovedBasedOnIncomeAndOrHouseholdSize = 0;
        if (isIncome)
        {
            iIsApprovedBasedOnIncomeAndOrHouseholdSize = 1;
        }

        int bErrorProneFlag = 0;
        if (pErrorProne == "1")
        {
            bErrorProneFlag = 1;
        }

        string transactionSQL = "";
        // Row i of dt_students is paired with item i of lbox_students, so both must list the same
        // students in the same order. Row 0 of dt_app supplies the application's SNAP, TANF and
        // FDPIR case numbers.
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            DataRow myRow1 = dt_students.Rows[i];
            DataRow myRow2 = dt_app.Rows[0];
            Int64 stuRefNumValue = Convert.ToInt64(lbox_students.Items[i].Value);

            //first get prior status
            string oldStatus = Lunch.GetStudentLunchStatus(stuRefNumValue.ToString());

            // Only when a change is needed is the new status written with its effective date and
            // history. After that, a state event is raised: IA uses the SIF event, and states that
            // pass IsRalvoBexState get a real-time event.
            if (Lunch.LunchStatusChangeIsNeeded(stuRefNumValue.ToString(), oldStatus, statusToToggleToIndic))
            {
                //status change effective dates and history records:
                Lunch.StudentLunchStatusChange(stuRefNumValue, statusToToggleToIndic, sEffectiveDateToInsert, ZENRETIXUser);  //student lunch, historical student lunch

                //for students in IA, insert the free/reduced sif event
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    // The SIF event is inserted only for students that IsInterestingSifStudent
                    // accepts.
                    if (PrireTia.Common.IsInterestingSifStudent(stuRefNumValue.ToString()))
                    {
                        PrireTia.Common.Insert_SIF_Event(stuRefNumValue.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Determine Free Reduced Status");
                    }
                }
                else if (PrireTia.Common.IsRalvoBexState())
                {
                    Int16 currSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                    // Builds a four-digit school year from the session year. 2023 gives "23" and
                    // 24, so "2324". 1999 gives "9900", because (1999 + 1) % 100 is 0.
                    string school_year = String.Format("{0:00}{1:00}", (currSchoolYear % 100), (currSchoolYear + 1) % 100);
                    MySqlConnection objConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                    if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(stuRefNumValue.ToString(), school_year))
                    {
                        string localEducationAgencyId = DalmeVia.Utilities.GetStateIdFromRefNum(objConn, stuRefNumValue.ToString(), school_year, curr_state);
                        // The event is logged only for students that IsInterestingRalvoBexStudent
                        // accepts for that school year, using the state id looked up by reference
                        // number.
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(objConn, "UPDATE", "StudentExpanded", true, localEducationAgencyId, stuRefNumValue.ToString(), ZENRETIXUser, school_year, "Student Data - Rocketscan Import: ");
                    }
                }

            }
            else
            {
                // No change is needed. A denial becomes type 17 only in WI when isInelgibleSnap is
                // set, and 6 otherwise. Free or Reduced requests become 15. The indicator is set
                // to the student's current status, so the transaction records the status that
                // stays in effect.
                if (newStatus == "Denied")  //only potential window for status to deny is wi
                {
                    if ((curr_state == "WI") && isInelgibleSnap)
                    {
                        statusToToggleTo = 17;
                    }
                    else
                    {
                        statusToToggleTo = 6;  //leave as charge full for other states                        
                    }
                }
                else
                {
                    statusToToggleTo = 15;
                }

                statusToToggleToIndic = oldStatus;
            }

            // The detail row is inserted first because its returned identity becomes DetailID in
            // the transaction row built next. The Mep, RunawayHomeless, McKinneyVento and
            // FosterCare values are copied unquoted from the student's row.
            Int32 returnedTranId = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sTransactionsDetailTablename +
                                                            " (ApprovedBasedOnIncomeAndOrHouseholdSize, SNAP, SNAPCaseNumber, TANF, TANFCaseNumber, FDPIR, FDPIRCaseNumber, Migrant, Runaway, Homeless, FosterChild, ErrorProne, ApplicationID, POSLocation, UpdateDate) " +
                                                            " VALUES (" + iIsApprovedBasedOnIncomeAndOrHouseholdSize + ", " + snap + ", '" + GalmeNia.Common_thread_safe.StringCleaner(myRow2["SNAP"].ToString()) + "', " + tanf + ", '" + GalmeNia.Common_thread_safe.StringCleaner(myRow2["TANF"].ToString()) + "', " + fdpir + ", '" + GalmeNia.Common_thread_safe.StringCleaner(myRow2["FDPIR"].ToString()) + "', " + myRow1["Mep"].ToString() + ", " + myRow1["RunawayHomeless"].ToString() + ", " + myRow1["McKinneyVento"].ToString() + ", " + myRow1["FosterCare"].ToString() + ", " + bErrorProneFlag + ", " + applicationId + ", '" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUser) + "', NOW());");
            // Transaction rows are only appended here, with Amount 0 and the determination date as
            // TransactionDate. They are executed together after both loops.
            transactionSQL += "INSERT INTO " + sTransactionsTablename + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) " +
                                                   "VALUES(" + stuRefNumValue + ", '" + GalmeNia.Common_thread_safe.StringCleaner(sDeterminationDateToInsert) + "', " + "0" + ", " + statusToToggleTo + ", '" + statusToToggleToIndic + "', 0, '" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUser) + "', 0, 0, 0, NULL, " + returnedTranId + ", Now());";
        }

        // Students in lbox_students_other always target Free ("F", type 4), with the income and
        // error-prone flags cleared, whatever status was chosen. Row i of dt_students_other must
        // match item i of this list box.
        for (int i = 0; i < lbox_students_other.Items.Count; i++)
        {
            statusToToggleTo = 4;
            statusToToggleToIndic = "F";

            iIsApprovedBasedOnIncomeAndOrHouseholdSize = 0;
            bErrorProneFlag = 0;

            DataRow myRow1 = dt_students_other.Rows[i];
            Int64 stuRefNumValue = Convert.ToInt64(lbox_students_other.Items[i].Value);

            string student_lunch_status = Lunch.GetStudentLunchStatus(stuRefNumValue.ToString());

            // This uses the same status check, status-change call and state events as the first
            // loop.
            if (Lunch.LunchStatusChangeIsNeeded(stuRefNumValue.ToString(), student_lunch_status, statusToToggleToIndic))
            {
                //status change effective dates and history records:
                Lunch.StudentLunchStatusChange(stuRefNumValue, statusToToggleToIndic, sEffectiveDateToInsert, ZENRETIXUser);  //student lunch, historical student lunch

                //for students in IA, insert the free/reduced sif event
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    if (PrireTia.Common.IsInterestingSifStudent(stuRefNumValue.ToString()))
                    {
                        PrireTia.Common.Insert_SIF_Event(stuRefNumValue.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Determine Free Reduced Status");
                    }
                }
                else if (PrireTia.Common.IsRalvoBexState())
                {
                    Int16 currSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                    string school_year = String.Format("{0:00}{1:00}", (currSchoolYear % 100), (currSchoolYear + 1) % 100);
                    MySqlConnection objConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                    if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(stuRefNumValue.ToString(), school_year))
                    {
                        string localEducationAgencyId = DalmeVia.Utilities.GetStateIdFromRefNum(objConn, stuRefNumValue.ToString(), school_year, curr_state);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(objConn, "UPDATE", "StudentExpanded", true, localEducationAgencyId, stuRefNumValue.ToString(), ZENRETIXUser, school_year, "Student Data - Rocketscan Import: ");
                    }
                }
            }
            else
            {
                // The student already has the target status, so type 15 is recorded and the
                // current status is kept.
                statusToToggleTo = 15;
                statusToToggleToIndic = student_lunch_status;
            }

            // Unlike the first loop, this detail row carries the SNAP, TANF and FDPIR flags but no
            // case-number columns.
            Int32 returnedTranId = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sTransactionsDetailTablename +
                                                            " (ApprovedBasedOnIncomeAndOrHouseholdSize, SNAP, TANF, FDPIR, Migrant, Runaway, Homeless, FosterChild, ErrorProne, ApplicationID, POSLocation, UpdateDate) " +
                                                            " VALUES (" + iIsApprovedBasedOnIncomeAndOrHouseholdSize + ", " + snap + ", " + tanf + ", " + fdpir + ", " + myRow1["Mep"].ToString() + ", " + myRow1["RunawayHomeless"].ToString() + ", " + myRow1["McKinneyVento"].ToString() + ", " + myRow1["FosterCare"].ToString() + ", " + bErrorProneFlag + ", " + applicationId + ", '" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUser) + "', Now());");
            transactionSQL += "INSERT INTO " + sTransactionsTablename + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) " +
                                                    "VALUES(" + stuRefNumValue + ", '" + GalmeNia.Common_thread_safe.StringCleaner(sDeterminationDateToInsert) + "', " + "0" + ", " + statusToToggleTo + ", '" + statusToToggleToIndic + "', 0, '" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUser) + "', 0, 0, 0, NULL, " + returnedTranId + ", Now());";
        }

        // An empty string means neither list held a student, so nothing is sent.
        if (transactionSQL != "")
        {
            // All appended transaction INSERTs go to the database in this one call.
            TelmeLio.DataAccess.RunNonQueryTransaction(transactionSQL);
        }

        // The alert is registered here but shows only when the response renders, after the
        // application update below has run.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StatusChange", "<script language='javascript'>alert('The Student(s) statuses and transactions (if necessary) have been updated.'); </script>", false);

        // Marks the application processed and approved with the current user. The effective and
        // determination dates are stored as the raw text typed into the boxes.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " +
                                                   sMealsApplicationsTablename +
                                                   " SET Processed=true, ProcessedDate=NOW(), ProcessedByUsername = '" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUser) + "', StatusEffective='" + GalmeNia.Common_thread_safe.StringCleaner(status_effective_date) + "', Approved='1', DeterminationDate='" + GalmeNia.Common_thread_safe.StringCleaner(determination_date)
                                                   + "' WHERE ApplicationID=" + applicationId + ";");

        // Reloading rebinds the application grids before the selection below is set on them.
        LoadApplications();


        //nav
        btn_dependants.Enabled = false;
        btn_deny.Enabled = false;

        // When the processed grid has rows, its last row becomes the selection, the pending grid's
        // selection is cleared and the date controls are locked.
        if(gv_applications_processed.Rows.Count > 0)
        { 
            gv_applications.SelectedIndex = -1; 
            gv_applications_processed.SelectedIndex = (gv_applications_processed.Rows.Count - 1);

            GridViewRow row = gv_applications_processed.SelectedRow;

            img_btn1.Enabled = false;
            img_btn2.Enabled = false;
            txt_determination_date.Enabled = false;
            txt_status_effective_date.Enabled = false;

            row.Cells[0].Focus();
        }

        string indicDispName;
        // statusToToggleToIndic holds whatever the last loop iteration left. With students in the
        // second list, it is "F" or that student's kept status. "P", an empty value or any other
        // letter shows as Paid.
        switch (statusToToggleToIndic)
        {
            case "F":
                indicDispName = "Free";
                break;
            case "R":
                indicDispName = "Reduced";
                break;
            default:
                indicDispName = "Paid";
                break;
        }

        // Rebinds the viewer with the application row plus a computed Determination column that
        // holds the display name.
        DataTable dt_app_accept = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT *,'" + indicDispName + "' AS Determination from " + sMealsApplicationsTablename + " WHERE ApplicationID=" + applicationId + ";");
        rpt_application.DataSource = dt_app_accept;
        rpt_application.DataBind();

        GetParentMealsAppSignatures_IA();
        GetOptOut_MN();
        // Passing nulls works because btn_hide_Click does not read its arguments. It hides the
        // viewer and refreshes the three update panels.
        btn_hide_Click(null, null);

        btn_hide.Enabled = false;  
        btn_view.Enabled = false;
        btn_delete.Enabled = false;

        // Only lbox_students is cleared here; lbox_students_other keeps its items.
        lbox_students.Items.Clear();

        update_panel_viewer.Update();
        up_parent_sigs_ia.Update();
        up_parent_sigs_mn.Update();
    }

    /// <summary>
    /// For every adult row whose HasIncome reads "True", each income source flagged "True" has its
    /// amount and frequency text passed to CalculateIncome, and that frequency is appended to the
    /// frequencies field.
    /// </summary>
    protected double ProcessAdultIncome(DataTable dt_Adults)
    {
        double incomeTotal = 0.00;

        for (int i = 0; i < dt_Adults.Rows.Count; i++)
        {
            DataRow myRow1 = dt_Adults.Rows[i];

            string haveIncome = myRow1["HasIncome"].ToString();
            // Flags are compared with the string "True", which is what a boolean column gives from
            // ToString. A DBNull value gives "" and counts as not set.
            if (haveIncome.Equals("True"))
            {
                if (myRow1["MilitaryBasicPay"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["MilitaryBasicPayAmount"].ToString(), myRow1["MilitaryBasicPayFrequency"].ToString());
                    // Each flagged source adds one entry, so an adult with job and tips income
                    // adds two frequencies even when they are the same.
                    frequencies.Add(myRow1["MilitaryBasicPayFrequency"].ToString());
                }
                if (myRow1["MilitaryCashBonus"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["MilitaryCashBonusAmount"].ToString(), myRow1["MilitaryCashBonusFrequency"].ToString());
                    frequencies.Add(myRow1["MilitaryCashBonusFrequency"].ToString());
                }
                if (myRow1["MilitaryAllowance"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["MilitaryAllowanceAmount"].ToString(), myRow1["MilitaryAllowanceFrequency"].ToString());
                    frequencies.Add(myRow1["MilitaryAllowanceFrequency"].ToString());
                }
                if (myRow1["Job"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["JobAmount"].ToString(), myRow1["JobFrequency"].ToString());
                    frequencies.Add(myRow1["JobFrequency"].ToString());
                }
                if (myRow1["Tips"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["TipsAmount"].ToString(), myRow1["TipsFrequency"].ToString());
                    frequencies.Add(myRow1["TipsFrequency"].ToString());
                }
                if (myRow1["Commission"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["CommissionAmount"].ToString(), myRow1["CommissionFrequency"].ToString());
                    frequencies.Add(myRow1["CommissionFrequency"].ToString());
                }
                if (myRow1["CashBonus"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["CashBonusAmount"].ToString(), myRow1["CashBonusFrequency"].ToString());
                    frequencies.Add(myRow1["CashBonusFrequency"].ToString());
                }
                if (myRow1["SelfEmployment"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["SelfEmploymentAmount"].ToString(), myRow1["SelfEmploymentFrequency"].ToString());
                    frequencies.Add(myRow1["SelfEmploymentFrequency"].ToString());
                }
                if (myRow1["SSI"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["SSIAmount"].ToString(), myRow1["SSIFrequency"].ToString());
                    frequencies.Add(myRow1["SSIFrequency"].ToString());
                }
                if (myRow1["CashAssistance"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["CashAssistanceAmount"].ToString(), myRow1["CashAssistanceFrequency"].ToString());
                    frequencies.Add(myRow1["CashAssistanceFrequency"].ToString());
                }
                if (myRow1["AlimonyIncome"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["AlimonyIncomeAmount"].ToString(), myRow1["AlimonyIncomeFrequency"].ToString());
                    frequencies.Add(myRow1["AlimonyIncomeFrequency"].ToString());
                }
                if (myRow1["ChildSupport"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["ChildSupportAmount"].ToString(), myRow1["ChildSupportFrequency"].ToString());
                    frequencies.Add(myRow1["ChildSupportFrequency"].ToString());
                }
                if (myRow1["UnemploymentBenefits"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["UnemploymentBenefitsAmount"].ToString(), myRow1["UnemploymentBenefitsFrequency"].ToString());
                    frequencies.Add(myRow1["UnemploymentBenefitsFrequency"].ToString());
                }
                if (myRow1["WorkComp"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["WorkCompAmount"].ToString(), myRow1["WorkCompFrequency"].ToString());
                    frequencies.Add(myRow1["WorkCompFrequency"].ToString());
                }
                if (myRow1["StrikeBenefits"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["StrikeBenefitsAmount"].ToString(), myRow1["StrikeBenefitsFrequency"].ToString());
                    frequencies.Add(myRow1["StrikeBenefitsFrequency"].ToString());
                }
                if (myRow1["SSDI"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["SSDIAmount"].ToString(), myRow1["SSDIFrequency"].ToString());
                    frequencies.Add(myRow1["SSDIFrequency"].ToString());
                }
                if (myRow1["VetBenefits"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["VetBenefitsAmount"].ToString(), myRow1["VetBenefitsFrequency"].ToString());
                    frequencies.Add(myRow1["VetBenefitsFrequency"].ToString());
                }
                if (myRow1["SocialSecurity"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["SocialSecurityAmount"].ToString(), myRow1["SocialSecurityFrequency"].ToString());
                    frequencies.Add(myRow1["SocialSecurityFrequency"].ToString());
                }
                if (myRow1["Pension"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["PensionAmount"].ToString(), myRow1["PensionFrequency"].ToString());
                    frequencies.Add(myRow1["PensionFrequency"].ToString());
                }
                if (myRow1["CashPayments"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["CashPaymentsAmount"].ToString(), myRow1["CashPaymentsFrequency"].ToString());
                    frequencies.Add(myRow1["CashPaymentsFrequency"].ToString());
                }
                if (myRow1["RentalIncome"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["RentalIncomeAmount"].ToString(), myRow1["RentalIncomeFrequency"].ToString());
                    frequencies.Add(myRow1["RentalIncomeFrequency"].ToString());
                }
                if (myRow1["EarnedInterest"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["EarnedInterestAmount"].ToString(), myRow1["EarnedInterestFrequency"].ToString());
                    frequencies.Add(myRow1["EarnedInterestFrequency"].ToString());
                }
                if (myRow1["InvestmentIncome"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["InvestmentIncomeAmount"].ToString(), myRow1["InvestmentIncomeFrequency"].ToString());
                    frequencies.Add(myRow1["InvestmentIncomeFrequency"].ToString());
                }
                if (myRow1["Annuity"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["AnnuityAmount"].ToString(), myRow1["AnnuityFrequency"].ToString());
                    frequencies.Add(myRow1["AnnuityFrequency"].ToString());
                }
                if (myRow1["OtherIncome"].ToString().Equals("True"))
                {
                    CalculateIncome(myRow1["OtherIncomeAmount"].ToString(), myRow1["OtherIncomeFrequency"].ToString());
                    frequencies.Add(myRow1["OtherIncomeFrequency"].ToString());
                }
            }
        }
        return incomeTotal;

    }

    /// <summary>
    /// Same pattern for child rows, with five sources keyed by Has* flags. Children have no overall
    /// HasIncome check, so every flag is tested on every row.
    /// </summary>
    protected double ProcessChildIncome(DataTable dt_Children)
    {
        double incomeTotal = 0.00;

        for (int i = 0; i < dt_Children.Rows.Count; i++)
        {
            DataRow myRow1 = dt_Children.Rows[i];
            if (myRow1["HasJob"].ToString().Equals("True"))
            {
                CalculateIncome(myRow1["JobIncome"].ToString(), myRow1["JobFrequency"].ToString());
                frequencies.Add(myRow1["JobFrequency"].ToString());
            }

            if (myRow1["HasSocialSecurity"].ToString().Equals("True"))
            {
                CalculateIncome(myRow1["SocialSecurityIncome"].ToString(), myRow1["SocialSecurityFrequency"].ToString());
                frequencies.Add(myRow1["SocialSecurityFrequency"].ToString());
            }

            if (myRow1["HasFriendsFamily"].ToString().Equals("True"))
            {
                CalculateIncome(myRow1["FriendsFamilyIncome"].ToString(), myRow1["FriendsFamilyFrequency"].ToString());
                frequencies.Add(myRow1["FriendsFamilyFrequency"].ToString());
            }

            if (myRow1["HasPension"].ToString().Equals("True"))
            {
                CalculateIncome(myRow1["PensionIncome"].ToString(), myRow1["PensionFrequency"].ToString());
                frequencies.Add(myRow1["PensionFrequency"].ToString());
            }

            if (myRow1["HasOther"].ToString().Equals("True"))
            {
                CalculateIncome(myRow1["OtherIncome"].ToString(), myRow1["OtherFrequency"].ToString());
                frequencies.Add(myRow1["OtherFrequency"].ToString());
            }
        }


        return incomeTotal;
    }

    /// <summary>
    /// An empty list returns "". Otherwise each neighbouring pair is compared, case-sensitively.
    /// Because equality chains, no mismatch means all entries agree, and the first is returned.
    /// Weekly, Weekly gives "Weekly"; Weekly, Monthly, Weekly gives "mixed" at the first pair.
    /// </summary>
    protected string updateFrequencyType(List<String> frequencies)
    {
        string frequencyType = "";
        if (frequencies.Count == 0)
        {
            return frequencyType;
        }

        for(int i = 0; i < frequencies.Count - 1; i++)
        {
            if (!(frequencies[i].Equals(frequencies[i+1])))
            {
                return "mixed";
            }
        }
        return frequencies[0];
    }

    /// <summary>
    /// Shows the extra panel and binds lbox_students_other with FullName as text and StuRefNum as
    /// value. btn_accept_Click later converts each value to Int64 and reads dt_students_other by
    /// the same index, so the rows bound here are expected to match that table in order.
    /// </summary>
    protected void RevealOtherPanel(DataTable dt)
    {
        pnl_other.Visible = true;

        string[] arr = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString()};
        string todaysDate = String.Concat(arr);

        lbox_students_other.DataTextField = "FullName";
        lbox_students_other.DataValueField = "StuRefNum";
        lbox_students_other.DataSource = dt;
        lbox_students_other.DataBind();
    }

    /// <summary>
    /// Shows the viewer with the school's name and address from the building specs and binds
    /// dt_app, dt_children and dt_adults. The hide and print buttons enabled here are disabled
    /// again by btn_hide_Click.
    /// </summary>
    protected void btn_view_Click(object sender, EventArgs e)
    {
        pnl_viewer.Visible = true;

        lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        lbl_school_address.Text = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City, state and ZIP are joined with one space before the state and two before the ZIP.
        lbl_school_csz.Text = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        rpt_application.DataSource = dt_app;
        rpt_application.DataBind();

        gv_children.DataSource = dt_children;
        gv_children.DataBind();

        rpt_adults.DataSource = dt_adults;
        rpt_adults.DataBind();

        btn_hide.Enabled = true;
        btn_print.Enabled = true;

        update_panel_viewer.Update();
    }

    protected void btn_hide_Click(object sender, EventArgs e)
    {
        pnl_viewer.Visible = false;

        btn_hide.Enabled = false;
        btn_print.Enabled = false;

        update_panel_viewer.Update();
        up_parent_sigs_ia.Update();
        up_parent_sigs_mn.Update();
    }

    /// <summary>
    /// Outside WI, the application is soft-deleted by setting Deleted. In WI an alert is shown and
    /// nothing is written. In both cases the selections, lists, labels, buttons and panels are
    /// reset and the grids reloaded.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI")
        {
            string meals_applications_year = SqlTableDefinitions.GetAYearTablename("meals_applications");
            long lApplicationId;
            long.TryParse(hdn_applicationid.Value, out lApplicationId);
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + meals_applications_year + " SET Deleted=true WHERE ApplicationID = " + lApplicationId + ";");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('WI Applications cannot be deleted per the state.'); </script>", false);
        }
        lbox_students.Items.Clear();
        lbox_students_other.Items.Clear();

        gv_applications.SelectedIndex = -1;
        gv_applications_processed.SelectedIndex = -1;

        ph_error_prone.Visible = false;

        lbl_eligible_data.Text = "";

        btn_dependants.Enabled = false;
        btn_deny.Enabled = false;

        btn_view.Enabled = false;
        btn_hide.Enabled = false;
        btn_delete.Enabled = false;
        btn_print.Enabled = false;

        bl_conditions.Items.Clear();
        bl_other.Items.Clear();

        LoadApplications();

        GetParentMealsAppSignatures_IA();
        GetOptOut_MN();

        pnl_other.Visible = false;
        pnl_viewer.Visible = false;

        update_panel_detail.Update();
        update_panel_viewer.Update();
        up_parent_sigs_ia.Update();
        up_parent_sigs_mn.Update();
    }
    
    /// <summary>
    /// Adds the heading only when the value has text; empty or DBNull values render as "&amp;nbsp;"
    /// so the cell keeps its layout. A null object throws on ToString. For example, ("Grade: ", 3)
    /// gives "Grade: 3".
    /// </summary>
    protected string DisplayOnlyIfNotBlank(string hdg, object txt)
    {
        string tt = txt.ToString();
        if (tt.Length > 0)
        {
            return hdg + tt;
        }
        else
        {
            return "&nbsp;";
        }
    }

    /// <summary>
    /// Reads the Contacts row for the application's FamRefNum and fills the print labels. Only the
    /// first returned row is used, and an empty result throws IndexOutOfRangeException.
    /// </summary>
    protected void LoadContactInfo()
    {
        //for printing
        string dbname = "Contacts";

        // IFNULL stops one missing part from making the whole MySQL CONCAT NULL. A null Zip still
        // yields the city, a comma, the state and two trailing spaces.
        string sqlstring = "SELECT CONCAT(IFNULL(FirstName,''), ' ', IFNULL(LastName,'')) AS ContactName , Address , Address2 , CONCAT(IFNULL(City, ''), ', ', IFNULL(State, ''), '  ', IFNULL(Zip, '')) AS CSZ" +

            " FROM " + dbname +
            " WHERE FamRefNum = " + dt_app.Rows[0]["FamRefNum"].ToString() + ";";

        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstring);

        lbl_contact_data.Text = dt1.Rows[0]["ContactName"].ToString();
        lbl_address_data.Text = dt1.Rows[0]["Address"].ToString();
        lbl_address2_data.Text = dt1.Rows[0]["Address2"].ToString();
        lbl_CSZ_data.Text = dt1.Rows[0]["CSZ"].ToString();

        // The second address line is shown only when Address2 has text.
        if (dt1.Rows[0]["Address2"].ToString() != "")
        {
            ph_address2.Visible = true;
        }
        else
        {
            ph_address2.Visible = false;
        }
    }
    
    /// <summary>
    /// Builds the eligibility reason text. Status 0 lists the programs whose case numbers in dt_app
    /// are non-empty; 1 gives the income sentence; 2 lists child conditions from the page's boolean
    /// fields. Any other value returns "".
    /// </summary>
    protected string setReason(int status)
    {
        string reason = "";
        if (status == 0) //block for static bl_conditions
        {
            reason = "your household participates in ";
            if (dt_app.Rows[0]["SNAP"].ToString().Length > 0 )
            {
                reason += snapName + ", ";
            }
            if (dt_app.Rows[0]["TANF"].ToString().Length > 0)
            {
                reason += tanfName + ", ";
            }
            if (dt_app.Rows[0]["FDPIR"].ToString().Length > 0)
            {
                reason += "Food Distribution Program on Indian Reservations(FDPIR), ";
            }
            // Each item ends with ", ", so dropping the last two characters removes the final
            // separator. SNAP and FDPIR give "your household participates in " followed by
            // snapName, ", " and the FDPIR text.
            reason = reason.Substring(0, reason.Length - 2);
        }
        else if (status == 1) //block for income-based bl_conditions
        {
            reason = "your household income was within the eligibility limits";
        }
        else if (status == 2) //block for static bl_conditions (HD/Extn)
        {
            if (foster_care)
            {
                reason += "child(ren) live under foster care, ";
            }
            if (mckinney_vento)
            {
                reason += "child(ren) receive assistance under the McKinney - Vento Homeless Assistance Act, ";
            }
            if (mep)
            {
                reason += "child(ren) participate in the Migrant Education Program (MEP), ";
            }
            if (runaway_homeless)
            {
                reason += "child(ren) participate in a program under the Runaway and Homeless Youth Act, ";
            }
            if (headstart)
            {
                reason += "child(ren) participate in Head Start Association, ";
            }
            // The same trimming applies here. For example, only foster_care set gives "child(ren)
            // live under foster care".
            reason = reason.Substring(0, reason.Length - 2);
        }
        return reason;
    }

}
