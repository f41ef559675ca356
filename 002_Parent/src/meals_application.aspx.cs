using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Data;
using RestSharp;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class meals_application : System.Web.UI.Page
{
    //set the screen to the current progress #, this will get called everytime btn_next_Click is called because we increment pCurprogress
    //it can also get called in pageload if the user has timed out or the session has expired
    //The pCurProgress value always starts at -2 (Welcome) and goes in order of the switch case
    protected void SetScreenToCurProgress()
    {      
        // Each case sets the whole visible state of one screen: buttons, the one enabled tab, the
        // active tab and the panels. Back and Next both end here, so a screen must not depend on
        // how the user reached it.
        switch (pCurProgress)
        {
            #region WELCOME SCREEN - case -2
            // Welcome screen. There is nothing to go back to, so the back button is hidden.
            case -2:
                //set button layout
                btn_back.Visible = false;
                // Clearing OnClientClick removes any client-side ValidatePage call left by a later
                // screen after the user goes back.
                btn_next.OnClientClick = "";
                
                //enable only the beginning tab, disable others
                enable_Begin_Tab();
                tab_container1.ActiveTab = tab_panel_begin;
                
                //set up panels
                pnl_welcome.Visible = true;
                pnl_before_you_begin.Visible = false;
                pnl_user_demographics.Visible = false;
                break;
            #endregion 
            #region BEFORE YOU BEGIN SCREEN - case -1
            case -1:
                //set button layout
                btn_back.Visible = true;
                btn_next.OnClientClick = "";

                //enable only the beginning tab, disable others
                enable_Begin_Tab();
                tab_container1.ActiveTab = tab_panel_begin;

                //set up panels
                pnl_welcome.Visible = false;
                pnl_before_you_begin.Visible = true;
                // The income guideline table is rebound every time this screen is shown.
                Repeater1.DataSource = CreateIncomeGuidelines();
                Repeater1.DataBind();        
                
                pnl_user_demographics.Visible = false;

                break;
            #endregion
            #region INFO ABOUT ADULT APPLICATION - case 0
            // Adult applicant screen. Next runs client validation for page 0 before the postback.
            case 0:
                //set button layout
                btn_next.OnClientClick = "return ValidatePage(0);";

                //enable only the beginning tab, disable others
                enable_Begin_Tab();
                tab_container1.ActiveTab = tab_panel_begin;

                //set up panels
                pnl_welcome.Visible = false;    
                pnl_before_you_begin.Visible = false;
                pnl_user_demographics.Visible = true;
                break;
            #endregion
            #region Students Page - case 1
            // Students screen. Next is blocked server-side in btn_next_Click until at least one
            // student row exists.
            case 1:
                //set button layout
                btn_next.OnClientClick = "";
                
                //enable student tab, disable others
                enable_Students_Tab();
                tab_container1.ActiveTab = tab_panel_students;
                break;
            #endregion
            #region Programs Page - case 2
            // Assistance program screen. The other-children labels are hidden because they belong
            // to the other kids tab.
            case 2:
                //set button layout
                btn_next.OnClientClick = "return ValidatePage(2);";
                lbl_other_children.Visible = false;
                ph_other_children_names.Visible = false;

                //enable only the programs tab, disable others
                enable_Programs_Tab();
                tab_container1.ActiveTab = tab_panel_programs;

                //set up panels
                pnl_programs.Visible = true;
                pnl_other_programs.Visible = false;
                pnl_student_in_program.Visible = false;
                break;
            #endregion
            #region Other Programs Question - case 4
            // Reached from page 2 only when none of SNAP, TANF or FDPIR is checked.
            case 4:
                //set button layout
                btn_next.OnClientClick = "";
                lbl_other_children.Visible = false;
                ph_other_children_names.Visible = false;

                //enable only the programs tab, disable others
                enable_Programs_Tab();
                tab_container1.ActiveTab = tab_panel_programs;

                //set up panels
                pnl_programs.Visible = false;
                pnl_other_programs.Visible = true;
                pnl_student_in_program.Visible = false;
                break;
            #endregion
            #region Other Kids Page - case 5 (after personal income source page - decline to provide income)
            // Reached when the adult declines to give income. ProvideIncome is stored as the
            // string "false", and case 6 sets it back to "true".
            case 5:
                //enable other kids tab
                enable_Other_Kids_Tab();
                // Row 0 is the single application row that the form keeps for the whole session.
                dt_Application.Rows[0]["ProvideIncome"] = "false";
                //hide income labels
                lbl_household_size.Attributes.Add("style", "display: none");
                lbl_household_income.Attributes.Add("style", "display: none");

                //activate other kids tab
                tab_container1.ActiveTab = tab_panel_other_kids;

                //bind data to rgv
                rgv_Children.DataSource = dt_Children;
                rgv_Children.DataBind();
                rgv_Children.EditIndexes.Clear();
                rgv_Children.Rebind();

                //set up panels    
                lbl_other_children.Visible = true;
                ph_other_children_names.Visible = true;
                pnl_other_kids.Visible = true;
                pnl_child_income.Visible = false;
                pnl_child_income_sources.Visible = false;
                break;
            #endregion
            #region Yes, I can provide my income/Child Labor Page - case 6
            // Reached by the forward flow from page 5. It records that income will be given, and
            // the household size and income labels are shown again.
            case 6:
                //mark that adult provided income
                dt_Application.Rows[0]["ProvideIncome"] = "true";

                //show income labels
                lbl_household_size.Attributes.Add("style", "display: block");
                lbl_household_income.Attributes.Add("style", "display: block");
                
                enable_Other_Kids_Tab();
                tab_container1.ActiveTab = tab_panel_other_kids;
                
                pnl_other_kids.Visible = false;
                pnl_child_income.Visible = true;
                pnl_child_income_sources.Visible = false;
                break;
            #endregion
            #region Adults Page - case 7
            // From here Next always goes to page 15, the first adult's income sources.
            case 7:
                lbl_adults.Text = "Adults";

                //enable adults tab
                enable_Adults_Tab();

                //activate adults tab
                tab_container1.ActiveTab = tab_panel_adults;

                //set up panels
                pnl_other_adults.Visible = true;
                pnl_almost_done.Visible = false;
                pnl_adult_income_sources.Visible = false;
                break;
            #endregion
                #region Almost Done Page - case 9
            // SSN page. Next calls UpdateSSNInfo before moving to page 10.
            case 9:
                //set up submit button
                btn_next.OnClientClick = "return ValidatePage(9);";

                //enable adults tab - metadata for ssn and income are on this tab
                enable_Adults_Tab();

                //activate adults tab
                tab_container1.ActiveTab = tab_panel_adults;

                //set up panels
                pnl_other_adults.Visible = false;
                pnl_almost_done.Visible = true;
                pnl_adult_income_sources.Visible = false;

                break;
            #endregion
            #region Personal Contact Info - case 10
            //this is the first page of summary
            case 10:
                //enable summary, disable everything else
                enable_Summary_Tab();

                //activate summary tab
                tab_container1.ActiveTab = tab_panel_summary;

                //set up panels    
                pnl_contact_info.Visible = true;
                pnl_ethnicity.Visible = false;
                pnl_legal_statments.Visible = false;
                pnl_submit.Visible = false;
                break;
            #endregion
            #region Ethnicity - case 11
            //ethnicity
            case 11:
                //enable summary, disable everything else
                enable_Summary_Tab();

                //activate summary tab
                tab_container1.ActiveTab = tab_panel_summary;

                //set up panels
                pnl_contact_info.Visible = false;
                pnl_ethnicity.Visible = true;
                pnl_legal_statments.Visible = false;
                pnl_submit.Visible = false;
                // A pEthnicIndex of 0 or more selects a student row in dt_Children. A negative
                // value shows the decline panel instead. Back can lower the index from 0 to -1.
                if (pEthnicIndex >= 0)
                {            
                    //students
                    //only show all if there is more than one student
                    if (pEthnicIndex == 0 && pNumStudents > 1)
                    {
                        cb_ethnicity_all.Visible = true;
                    }
                    else
                    {
                        cb_ethnicity_all.Visible = false;
                    }
                    //set up panels
                    lbl_ethnicity_name.Text = dt_Children.Rows[pEthnicIndex]["FirstName"].ToString();
                    pnl_ethnicity_decline.Visible = false;
                    pnl_ethnicity_student.Visible = true;             
                    //laod ethnic info for student
                    LoadEthnicInfo();
                }
                else
                {          
                    pnl_ethnicity_decline.Visible = true;
                    pnl_ethnicity_student.Visible = false;
                }
                break;
            #endregion
            #region Legal Statments - case 12
            //legal statments page of summary
            case 12:
                //enable summary
                enable_Summary_Tab();

                //activate summary tab
                tab_container1.ActiveTab = tab_panel_summary;

                //set up buttons and panels
                pnl_contact_info.Visible = false;
                pnl_ethnicity.Visible = false;
                // The button text is set back to "Next" because the default (100) screen changes
                // it to "Submit".
                btn_next.Text = "Next";
                pnl_legal_statments.Visible = true;
                pnl_submit.Visible = false;

                //reset incomes
                inc_per_two_weeks = 0;
                inc_monthly = 0;
                inc_yearly = 0;
                inc_twice_per_month = 0;
                inc_weekly = 0;
               
                break;
            #endregion
            #region Student In Program - case 13
            //student in program page - student must meet one conditon for each assistance program they check, loops through all programs first page then loops through other kids to see if they are assisted
            case 13:
                //enable only the programs tab, disable others
                enable_Programs_Tab();
                tab_container1.ActiveTab = tab_panel_programs;

                //set up panels
                pnl_programs.Visible = false;
                pnl_other_programs.Visible = false;
                pnl_student_in_program.Visible = true;

                //load student condition status
                LoadStudentConditions(pStudentAssistanceIndex);

                //load name of student assistance program
                lbl_student_in_program.Text = dt_Children.Rows[pStudentAssistanceIndex]["FirstName"].ToString();

                break;
            #endregion
            #region Other Kids Income Sources - case 14
            //child income sources will only show if the adult said yes to "can provide child labor/income page", child income always fowards to the child income sources page
            case 14:
                //set button layout
                btn_next.OnClientClick = "return ValidatePage(14);";

                //enable only the other kids tab, disable others
                enable_Other_Kids_Tab();

                //set name in label
                lbl_child_income_name.Text = dt_Children.Rows[pChildIndex]["FirstName"].ToString();

                //load child income page values
                LoadChildIncomeValues(pChildIndex);

                //set main tab
                tab_container1.ActiveTab = tab_panel_other_kids;

                //set up panels
                pnl_other_kids.Visible = false;
                pnl_child_income.Visible = false;
                pnl_child_income_sources.Visible = true;
                break;
            #endregion
            #region Adult Income Sources - case 15
            //this page is looped through for each adult
            case 15:
                //set the button layout
                btn_next.OnClientClick = "return ValidatePage(15);";

                //enable only the adults tab, disable others
                enable_Adults_Tab();
                //set name in label
                lbl_adult_income_sources.Text = dt_Adults.Rows[pAdultIncomeIndex]["FirstName"].ToString();
                lbl_adult_income_sources.Focus();

                //load adul income sources
                LoadAdultIncomeSourceCheckedOptions(pAdultIncomeIndex);

                //activate main tab
                tab_container1.ActiveTab = tab_panel_adults;

                //set up panels
                pnl_other_adults.Visible = false;
                pnl_almost_done.Visible = false;
                pnl_adult_income_sources.Visible = true;
                break;
            #endregion
            #region Post-Submit Kids Go Get Free Meals - case 18
            // Shown after submission. The tabs and Next are hidden, and prevPages was cleared, so
            // the user cannot go back into the form.
            case 18:
                //disable everything
                tab_container1.Visible = false;
                pnl_submitted.Visible = true;
                btn_next.Visible = false;         
                break;
            #endregion
            #region Successful Submission - page 100
            // Review and submit screen, reached as page 100. All summary sections are rebuilt from
            // the stored data each time so edits made after going back show up.
            default:
                //set up the next button - default switch case should always be 100
                btn_next.OnClientClick = "return ValidatePage(100);";

                //enable only the Summary tab, disable others
                enable_Summary_Tab();
                tab_container1.ActiveTab = tab_panel_summary;
                StudentSummary();
                OtherChildrenSummary();
                AdultSummary();
                ProgramSummary();
                ContactSummary();

                //set up panels
                pnl_contact_info.Visible = false;
                pnl_ethnicity.Visible = false;
                pnl_legal_statments.Visible = false;
                pnl_submit.Visible = true;

                //set up button layout
                btn_next.Text = "Submit";

                break;
            #endregion 
        }
        //update the main tab regardless
        update_panel_main.Update();  
    }
    /// <summary>
    /// Back pops the page number that Next pushed. It only works while the stack holds entries.
    /// </summary>
    protected void btn_back_Click(object sender, EventArgs e)
    {
        //pop last page off the stack
        if (prevPages.Count() > 0)
        {
            //decrement the index, the #'s are dictated by the screen progress #'s
            if (pCurProgress == 11 && pEthnicIndex >= 0)
            {
                pEthnicIndex--;
            }
            else if (pCurProgress == 14 && pChildIndex >= 1)
            {
                pChildIndex--;
            }
            else if (pCurProgress == 13 && pStudentAssistanceIndex >= 1)
            {            
                pStudentAssistanceIndex--;
            }
            else if (pCurProgress == 15 && pAdultIncomeIndex >= 1)
            {           
                pAdultIncomeIndex--;
            }
          
            // The popped value becomes the current screen, and SetScreenToCurProgress redraws it.
            pCurProgress = prevPages.Pop();
            SetScreenToCurProgress();
        }
    }
    /// <summary>
    /// Each branch pushes the page being left onto prevPages before changing pCurProgress, so that
    /// Back can retrace a non-linear path. Example: 2 -&gt; 10 skips 4 through 9, and Back from 10
    /// returns to 2.
    /// </summary>
    protected void btn_next_Click(object sender, EventArgs e)
    {
        //store the page number right before we increment it so we can put it on a stack
        int pagePrev = pCurProgress;
        #region Welcome
        // Page 0 copies the adult applicant into the data sets before moving to the students page.
        if (pCurProgress == 0)
        {  
            lbl_warning3.Visible = false;
            //create and fill dataset
            AdultApplicant();
            //send current page to the stack            
            prevPages.Push(pagePrev);
            pCurProgress++;
        }
        #endregion
        #region Students
        else if (pCurProgress == 1)
        {
         
            // At least one student is required. Otherwise a warning is shown and the page does not
            // change.
            if (dt_Children.Rows.Count >= 1)
            {
                lbl_warning3.Visible = false;
                //send current page to the stack
                prevPages.Push(pagePrev);
                pCurProgress++;
            }
            else
            {
                lbl_warning3.Visible = true;
            }
                  
        }
        #endregion
        #region Programs/Assistance
        else if (pCurProgress == 2)
        {
            //update program info before looking for changes in state
            UpdateProgramInfo();

            // Any one of SNAP, TANF or FDPIR skips every income and adult page and goes straight
            // to contact info on page 10.
            if ((cb_snap.Checked) || (cb_tanf.Checked) || (cb_fdpir.Checked))
            {
                //send current page to the stack
                prevPages.Push(pagePrev);

                //user is in one of the three programs, go to summary
                pCurProgress = 10;
            }
            else
            {
                //send current page to the stack
                prevPages.Push(pagePrev);

                //user is not in any of the three programs, go to other kids assistance information
                pCurProgress = 4;
            }
        }
        #endregion
        #region Assistance for Kids - case 4
        //ask student questions for kids in program
        else if (pCurProgress == 4)
        {
            //user and kids are not in programs
            if (cb_assistance.Checked)
            {
                //mark current page
                prevPages.Push(pagePrev);
                //user is in one of the three programs, go to kids in programs
                pCurProgress = 13;
            }
            else
            {
                //clear all previous checkbox selections
                ClearStudentConditions();
            
                //mark current page
                prevPages.Push(pagePrev);
              
                //go to kids summary
                pCurProgress++;   
            }
        }
            #endregion
        #region Other Kids Household Income/Provide Labor or Income Page - 6
        //declining to provide income
        else if (pCurProgress == 6)
        {
            //check for adult checkbox source selection
            if (cb_child_income.Checked)
            {
                //mark current page
                prevPages.Push(pagePrev);

                //check to see if user provides income - if they do we take them to the income sources page, if not we skip to adult page
                pCurProgress = 14;
            }
            else
            {
                //clear all checkbox selections
                ClearChildIncomeValues();

                //mark current page
                prevPages.Push(pagePrev);

                //go to new adult page
                pCurProgress++;
            }
        }
        #endregion
        #region Other Kids Income Sources - case 14
        else if (pCurProgress == 14)
        {     
            //update child income page
            UpdateChildIncomeValues(pChildIndex);
            // After the last child (index pNumChildren - 1) the flow moves to adults. Otherwise it
            // stays on page 14 with the next child.
            if (pChildIndex == pNumChildren - 1)
            {
                //mark current page
                prevPages.Push(pagePrev);
                //go to other adults page
                pCurProgress = 7;
            }
            else
            {
                //mark current page
                prevPages.Push(pagePrev);
                pChildIndex++;
            }
        }
        #endregion
        #region Adults
        else if (pCurProgress == 7)
        {
            //mark current page
            prevPages.Push(pagePrev);
            //go to adult income sources page
            pCurProgress = 15;
        }
        #endregion
        #region Adult Income Sources - case 15
        else if (pCurProgress == 15)
        {
            //update whether the adult has income and update metrics
            UpdateAdultHasIncome(pAdultIncomeIndex);
            UpdateAdultIncomeMetrics(pAdultIncomeIndex);
            
            if (pAdultIncomeIndex == (pNumAdults - 1))
            {
                //mark current page
                prevPages.Push(pagePrev);
                //go to almost done page
                pCurProgress = 9;
            }
            else
            {
                //mark current page
                prevPages.Push(pagePrev);
                //increment adult income source index
                pAdultIncomeIndex++;
                // Focus goes to the adult's name label so the same page visibly changes to the
                // next adult.
                lbl_adult_income_sources.Focus();  
            }
        }
        #endregion
        #region Almost Done
        //ssn page
        else if (pCurProgress == 9)
        {
            //update almost done page before moving
            UpdateSSNInfo();
            
            //mark current page
            prevPages.Push(pagePrev);
            //go to summary page
            pCurProgress++;           
        }
        #endregion
        #region Personal Contact Info
        else if (pCurProgress == 10)
        {
            //mark current page
            prevPages.Push(pagePrev);      
            
            // Contact fields are saved after the push, and before the ethnicity branch reads
            // pEthnicQuestions.
            UpdateContactInfo();
            //we only ask ethnicity questions if one of the programs is checked
            if (pEthnicQuestions)
            {
                //go to ethnicity
                pCurProgress++;
                // This branch redraws and returns on its own. The push above has already recorded
                // page 10.
                SetScreenToCurProgress();
                return;
            }
            else
            {
                //go to legal statments
                pCurProgress = 12;
            }                                  
        }
        #endregion
        #region Demographic Ethnicity
        else if (pCurProgress == 11)
        {          
            //check for decline options
            if (!cb_ethnicity_accept.Checked)
            {   //go to opt out page 
                // Declining moves on to the legal statements page (12) without saving ethnicity.
                pCurProgress++;
            }
            else if (cb_ethnicity_all.Checked)
            {
                UpdateEthnicInfoAll();
                //go to opt out page 
                pCurProgress++;            
            }        
            else
            {
                //only update index if index is greater than 0  - when user is on select ethnicity collect information page
                if (pEthnicIndex >= 0)
                {
                    //update student list
                    UpdateEthnicInfo();
                }


                //cycle through students
                if (pEthnicIndex == pNumStudents - 1)
                {
                    //go to opt out page    
                    pCurProgress++;
                }
                else
                {
                    //increment student index
                    pEthnicIndex++;
                }
           
            }

            //mark current page
            prevPages.Push(pagePrev);
        }
        #endregion
        #region Legal Statments
        else if (pCurProgress == 12)
        {        
            //update opt out page - we do this first so the next button will default to submit
            UpdateOptOutInfo();

            //mark current page
            prevPages.Push(pagePrev);

            //send to default page to submit application
            pCurProgress = 100;
        }
        #endregion
        #region Student Programs
        //student in program - user receives snap or tanf and must meet a condition to skip income page
        else if (pCurProgress == 13)
        {           
            // The answers are saved first, since the check below reads pNumQualify. The summary
            // jump needs the last student and every student qualifying. Reaching index
            // pNumChildren - 1 without that goes to the other-kids page (5).
            UpdateStudentConditions(pStudentAssistanceIndex);
            //check index for last student & check to see if all students qualified for exemption
            if (pStudentAssistanceIndex == pNumStudents - 1 && pNumQualify == pNumStudents)
            {
                //mark current page
                prevPages.Push(pagePrev);
                //all students qualify - go to summary page
                pCurProgress = 10;
            }
            else if (pStudentAssistanceIndex == pNumChildren - 1)
            {
                //mark current page
                prevPages.Push(pagePrev);
                //students are not elgible - go to other kids income page
                pCurProgress = 5;              
            }
            else
            {
                //mark current page
                prevPages.Push(pagePrev);
                pStudentAssistanceIndex++;
            }             
        }
        #endregion
        #region Submit Application
        else if (pCurProgress == 100)
        {
            //INSERT APPLICATION INFO IN THE PARENT APPLICATION TABLE
            int appRefNum = SubmitApplication();
            
            SubmitChildren(appRefNum);
            SubmitAdults(appRefNum);
            
            // After submission the back stack is cleared and the hidden field marks the form as
            // submitted. This prevents returning to a submitted application.
            btn_back.Visible = false;

            pCurProgress = 18;
            prevPages.Clear();
            hdn_did_submit.Value = "true";

        }
        #endregion
        else
        { //add the page to the stack and increment the progress # 
            //mark current page
            prevPages.Push(pagePrev);
            pCurProgress++;       
        } 
        //this is how the screen advances
        SetScreenToCurProgress();                     
    }
    #region Enable/Disable Tabs
    //disable every tab
    protected void disable_All_Tabs()
    {
        // Only one tab is enabled at a time, so the user moves through the form with Back and Next
        // and cannot click between tabs.
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = false;
    }
    //enable only the beginning tab
    protected void enable_Begin_Tab()
    {
        tab_panel_begin.Enabled = true;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = false;
    }
    //enable only the students tab
    protected void enable_Students_Tab()
    {
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = true;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = false;
    }
    //enable only the programs tab
    protected void enable_Programs_Tab()
    {
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = true;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = false;
    }
    //enable only the other kids tab
    protected void enable_Other_Kids_Tab()
    {
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = true;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = false;
    }
    //enable only the adults tab
    protected void enable_Adults_Tab()
    {
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = true;
        tab_panel_summary.Enabled = false;
    }
    //enable only the summary tab
    protected void enable_Summary_Tab()
    {
        tab_panel_begin.Enabled = false;
        tab_panel_students.Enabled = false;
        tab_panel_programs.Enabled = false;
        tab_panel_other_kids.Enabled = false;
        tab_panel_adults.Enabled = false;
        tab_panel_summary.Enabled = true;
    }
    #endregion

    #region Initialize Data Sets for the Form
    //here we initialize the dataset with the exact columns that we need so that we can carefully construct our application.
    //note there are two more dts, pdt_ChildIncome and pdt_AdultIncome, which are public
    //dt_Adults and dt_Children are lists of dts that we then put into separate tables in the DBMS at submit
    //this method is called in pageload
    public DataTable Init_dt_Application()
    {
        // Every column is added without a type, so each holds strings. Flags like HasSSN and
        // OptOut are stored as "1" or "0".
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("FamRefNum"));
        dt.Columns.Add(new DataColumn("FirstName"));
        dt.Columns.Add(new DataColumn("MiddleName"));
        dt.Columns.Add(new DataColumn("LastName"));
        dt.Columns.Add(new DataColumn("Suffix")); 
        dt.Columns.Add(new DataColumn("Date"));
        dt.Columns.Add(new DataColumn("HouseholdSize"));
        dt.Columns.Add(new DataColumn("PhoneNumber"));
        dt.Columns.Add(new DataColumn("Email"));
        dt.Columns.Add(new DataColumn("StreetAddress1"));
        dt.Columns.Add(new DataColumn("StreetAddress2"));
        dt.Columns.Add(new DataColumn("City"));
        dt.Columns.Add(new DataColumn("State"));
        dt.Columns.Add(new DataColumn("Zip"));
        dt.Columns.Add(new DataColumn("Snap"));
        dt.Columns.Add(new DataColumn("Tanf"));
        dt.Columns.Add(new DataColumn("Fdpir"));
        dt.Columns.Add(new DataColumn("HasSSN"));
        dt.Columns.Add(new DataColumn("SSNLastFour"));
        dt.Columns.Add(new DataColumn("Processed"));
        dt.Columns.Add(new DataColumn("OptOut"));
        dt.Columns.Add(new DataColumn("ProvideIncome"));
        // The table is also kept in session under "dt_Programs", so it survives postbacks.
        Session["dt_Programs"] = dt;
        return dt;
    }
    #endregion

    #region Update Methods for Welcome Parent Info, Programs, and Contact Information
    #region Update program information
    protected void UpdateProgramInfo()
    {
        // An unchecked program always stores an empty case number, so a number typed and then
        // unchecked is not kept.
        if ((cb_snap.Checked) || (cb_tanf.Checked) || (cb_fdpir.Checked))
        {
            //update the programs dt
            if (cb_snap.Checked)
            {
                dt_Application.Rows[0]["Snap"] = txt_snap.Text;
            }
            else
            {
                dt_Application.Rows[0]["Snap"] = "";
            }

            if (cb_tanf.Checked)
            {
                dt_Application.Rows[0]["Tanf"] = txt_tanf.Text;
            }
            else
            {
                dt_Application.Rows[0]["Tanf"] = "";
            }

            if (cb_fdpir.Checked)
            {
                dt_Application.Rows[0]["Fdpir"] = txt_fdpir.Text;
            }
            else
            {
                dt_Application.Rows[0]["Fdpir"] = "";
            }
            //mark as a user who is in programs
            pInProgram = true;

        }
        else
        {
            //blank the program fields
            dt_Application.Rows[0]["Snap"] = "";
            dt_Application.Rows[0]["Tanf"] = "";
            dt_Application.Rows[0]["Fdpir"] = "";

            //mark as a user who is not in programs
            pInProgram = false;
        }
    }
    #endregion
    #region Update contact information
    protected void UpdateContactInfo()
    {
        dt_Application.Rows[0]["PhoneNumber"] = txt_contact_phone_number.Text;

        dt_Application.Rows[0]["Email"] = txt_contact_email.Text;

        dt_Application.Rows[0]["StreetAddress1"] = txt_contact_address1.Text;

        dt_Application.Rows[0]["StreetAddress2"] = txt_contact_address2.Text;

        dt_Application.Rows[0]["City"] = txt_contact_city.Text;

        dt_Application.Rows[0]["State"] = ddl_states.SelectedValue;

        dt_Application.Rows[0]["Zip"] = txt_contact_zip.Text;

    }
    #endregion
    #region Update SSN information
    protected void UpdateSSNInfo()
    {
            // cb_ssn being checked means "no SSN". In that case HasSSN is "0" and the last four
            // digits are blanked.
            if(!cb_ssn.Checked)
            {
                dt_Application.Rows[0]["HasSSN"] = "1";

                dt_Application.Rows[0]["SSNLastFour"] = txt_ssn.Text;

            }
            else
            {
                //no ssn, so blank the last four digits
                dt_Application.Rows[0]["HasSSN"] = "0";

                dt_Application.Rows[0]["SSNLastFour"] = "";
            }
  
    }
    #endregion
    #region Update Opt Out
    protected void UpdateOptOutInfo()
    {
        if (cb_opt_out.Checked)
        {
            dt_Application.Rows[0]["OptOut"] = "1";
        }
        else
        {
            dt_Application.Rows[0]["OptOut"] = "0";
        }
    }
    #endregion
    #region Program Checkbox Changed Events
    protected void cb_snap_CheckedChanged(object sender, EventArgs e)
    {
        //handle visibility of snap text box
        if (cb_snap.Checked)
        {
            lbl_snap.Visible = true;
            txt_snap.Visible = true;
        }
        else
        {
            // The warning is hidden with inline style rather than Visible, so client script can
            // show it again.
            lbl_warning.Attributes.Add("style", "display:none");
            lbl_snap.Visible = false;
            txt_snap.Visible = false;
        }
    }
    protected void cb_tanf_CheckedChanged(object sender, EventArgs e)
    {
        //handle visibility of tanf text box
        if (cb_tanf.Checked)
        {
            lbl_tanf.Visible = true;
            txt_tanf.Visible = true;
        }
        else
        {
            lbl_tanf.Visible = false;
            txt_tanf.Visible = false;
        }
    }
    protected void cb_fdpir_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_fdpir.Checked)
        {
            lbl_fdpir.Visible = true;
            txt_fdpir.Visible = true;
        }
        else
        {
            lbl_fdpir.Visible = false;
            txt_fdpir.Visible = false;
        }
    }
    #endregion
    #region No SSN checkbox changed events
    protected void cb_ssn_CheckedChanged(object sender, EventArgs e)
    {
        
        if (cb_ssn.Checked)
        {
            // Checking "no SSN" clears and disables the box so that a stale value is not
            // submitted.
            txt_ssn.Text = "";
            txt_ssn.CssClass = "textbox_readonly";
            txt_ssn.Enabled = false;
            lbl_warning.Attributes.Add("style", "display:none");
        }
        else
        {
            txt_ssn.CssClass = "textbox";
            txt_ssn.Enabled = true;
        }
    }

    #endregion
    #endregion
    #region Summary Methods
    protected void ProgramSummary()
    {
        //clear items each time since it is an accumlating list
        bl_case_numbers.Items.Clear();

        if (pInProgram)
        {
            if (cb_snap.Checked)
            {
                ListItem li = new ListItem();
                // Program names follow pState. IA and WI use their own SNAP names; IA, WI and MN
                // use their own TANF names. Any other state gets the federal name.
                switch (pState)
                {
                    case "IA":
                        li.Text = "Food Assistance (SNAP) - " + dt_Application.Rows[0]["Snap"]?.ToString();
                        break;
                    case "WI":
                        li.Text = "FoodShare - " + dt_Application.Rows[0]["Snap"]?.ToString();
                        break;
                    default:
                        li.Text = "Supplemental Nutrition Assistance Program (SNAP) - " + dt_Application.Rows[0]["Snap"]?.ToString();
                        break;
                }
                bl_case_numbers.Items.Add(li);
            }
            if (cb_tanf.Checked)
            {
                ListItem li = new ListItem();
                switch (pState)
                {
                    case "IA":
                        li.Text = "Family Investment Program (FIP) - " + dt_Application.Rows[0]["Tanf"]?.ToString();
                        break;
                    case "WI":
                        li.Text = "Wisconsin Works (W2) - " + dt_Application.Rows[0]["Tanf"]?.ToString();
                        break;
                    case "MN":
                        li.Text = "Ralsavio Family Investment Program (MFIP) - " + dt_Application.Rows[0]["Tanf"]?.ToString();
                        break;
                    default:
                        li.Text = "Temporary Assistance for Needy Families (TANF) - " + dt_Application.Rows[0]["Tanf"]?.ToString();
                        break;
                }
                bl_case_numbers.Items.Add(li);
            }
            if (cb_fdpir.Checked)
            {
                ListItem li = new ListItem();
                li.Text = "Food Distribution Program on Indian Reservations (FDPIR) - " + dt_Application.Rows[0]["Fdpir"]?.ToString();
                bl_case_numbers.Items.Add(li);
            }
        }
        else
        {
            // "(none)" is shown when pInProgram is false, as set by UpdateProgramInfo.
            ListItem li = new ListItem();
            li.Text = "(none)";
            bl_case_numbers.Items.Add(li);
        }
    }
    protected void ContactSummary()
    {
        DataRow dr = dt_Application.Rows[0];

        ph_contact_information.Controls.Clear();
        Label header = new Label();
        // The header uses the first adult row (dt_Adults row 0) as the contact person.
        header.Text = dt_Adults.Rows[0]["FirstName"]?.ToString() + " " + dt_Adults.Rows[0]["LastName"]?.ToString();
        ph_contact_information.Controls.Add(header);

        //create a table that is a list of contact info
        Table contact_table = new Table();

        TableRow tr = new TableRow();
        TableCell tc = new TableCell();
        Label lbl;

        //CONTACT PHONE
        if (!dr["PhoneNumber"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["PhoneNumber"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);
        }
        //EMAIL
        if (!dr["Email"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["Email"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);
        }
        //ADDRESS LINE 1
        if (!dr["StreetAddress1"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["StreetAddress1"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);    
        }
        //ADDRESS LINE 2
        if (!dr["StreetAddress2"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["StreetAddress2"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);
        }
        //CITY AND STATE
        if (!dr["City"].Equals("") || !dr["State"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["City"].ToString() + " " + dr["State"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);    
        }
        //ZIP
        if (!dr["Zip"].Equals(""))
        {
            tr = new TableRow();
            tc = new TableCell();
            lbl = new Label();
            lbl.Text = dr["Zip"].ToString();
            tc.Controls.Add(lbl);
            tr.Controls.Add(tc);
            contact_table.Controls.Add(tr);
        }

        //add the table
        ph_contact_information.Controls.Add(contact_table);
    }
    #endregion
}
