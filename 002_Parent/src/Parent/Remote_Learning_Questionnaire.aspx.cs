/*
 * Drives a questionnaire that walks a parent through each of their students, one at a time, and
 * stores each student's answers about home internet and learning devices in a per-year table.
 * Page_Load builds everything on the first request: it loads and filters the students, binds the
 * answer lists, then fills the controls from any saved row for the first student. Back and Next
 * validate the current answers against the rules for the licensed state and school year, save
 * them, move the index and reload the controls for the new student. The current position and the
 * student table persist across postbacks in ViewState. Several state and year checks choose which
 * questions appear, which help text shows and which answer lists are used.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;

namespace Parent
{
    public partial class remote_learning_questionnaire : System.Web.UI.Page
    {
        /// <summary>
        /// Everything here runs only on the first request; later postbacks rely on ViewState to
        /// restore the student table, the index and the control contents.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The order of the steps below matters: the students must be bound before the count is
            // taken, and the answer lists must be bound before saved answers are selected in them.
            if (!Page.IsPostBack)
            {
                // SESSION VARIABLES ARE ALREADY SET AND NO LOGIN IS REQUIRE
                // SO WE CAN JUST GO ON TO DISPLAY DATA

                // BACK BUTTON SHOULD BE DISABLED BY DEFAULT
                btn_back.Enabled = false;

                // LOAD ALL THE STUDENTS OF ONLINE PARENT
                LoadStudentsOfParent();

                // The count is taken after LoadStudentsOfParent has removed filtered-out rows, so
                // it matches the number of items in ddl_student_names.
                pNumStudents = studentsOfParent.Rows.Count;

                // Index 0 is the first student. The Next handler treats an index equal to
                // pNumStudents as the finished state.
                pIndex = 0;

                // The two-letter state code picks the question layout, the help text and the
                // validation rules throughout the page.
                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                // A null session value converts to 0 here. For WI, 0 is below 2023, so a missing
                // year gets the older layout and rules.
                int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

                // LOAD THE ANSWER OPTIONS FOR EACH QUESTION
                LoadDDLAnswers();

                // LOAD NEXT DATA AFTER NAMES ARE LOADED
                ddl_student_names.SelectedIndex = pIndex;

                // Runs after the name list is positioned, because it reads the student reference
                // and building from ddl_student_names.SelectedValue.
                LoadStudentDigitalEquityData();

                // Only the help text depends on the state here. It does not change when moving
                // between students, so it is set just once.
                LoadDigitalEquityQuestions();

                // All three enable methods run, but EnableInternet and EnableInternetYesNo each
                // act only in their own layout. In any one state and year, only one of them
                // changes the controls.
                EnableInternet(state, school_year_as_of_fall);

                EnableInternetYesNo(state, school_year_as_of_fall);

                EnableDevice(state, school_year_as_of_fall);

                // Set up combined versus separate ph's here
                ph_device_provider_and_access_combined.Visible = !IsDigitalEquityProviderAndAccessSeparate(state, school_year_as_of_fall);
                // The two placeholders are mutually exclusive. For example, IA shows only the
                // single combined provider-and-access list, while MN shows separate provider and
                // access lists.
                ph_device_provider_and_access_separate.Visible = IsDigitalEquityProviderAndAccessSeparate(state, school_year_as_of_fall);

                // Set up the name change for questions in some States
                ph_internet.Visible = !IsDigitalEquityInternetYesNo(state, school_year_as_of_fall);
                // For example, WI with year 2022 gets false and shows the single internet
                // question. WI with 2023, NE, and any unlisted state get the yes/no question
                // together with the barrier question.
                ph_internet_yes_no_and_barrier.Visible = IsDigitalEquityInternetYesNo(state, school_year_as_of_fall);

                // Only NE changes the device label text. Other states keep whatever text the
                // markup defines.
                if (state == "NE")
                {
                    lbl_device.Text = "Primary Learning Device Away From School";
                    lbl_device_provider.Text = "Primary Learning Device Provider";
                    lbl_device_access.Text = "Primary Learning Device Access";
                }
            }
        }

        /// <summary>
        /// Decides whether the internet question is asked as a yes/no with a follow-up barrier
        /// question (true) or as the single internet-access question (false). The layout, the
        /// enable logic and ValidateAnswers all depend on this result.
        /// </summary>
        protected bool IsDigitalEquityInternetYesNo(string state, int school_year_as_of_fall)
        {
            bool answer = false;

            switch (state)
            {
                case "IA":
                    // NO             
                    answer = false;
                    break;
                case "MN":
                    // NO
                    answer = false;
                    break;
                case "NE":
                    // YES
                    answer = true;
                    break;
                // WI switches layout by year: 2022 gives false and 2023 or later gives true.
                case "WI":
                    // Old descriptors were coded as years 2021 and 2022 -- new version was used coded as year 2023
                    if (school_year_as_of_fall >= 2023)
                    {
                        answer = true;
                    }
                    else
                    {
                        answer = false;
                    }

                    break;
                // Any state not listed, including an empty code, uses the yes/no layout.
                default:
                    // YES
                    answer = true;
                    break;

            }
            return answer;
        }

        /// <summary>
        /// Decides whether device provider and device access are separate questions (true) or one
        /// combined question (false). It differs from IsDigitalEquityInternetYesNo only for MN,
        /// which uses separate device questions but the single internet question.
        /// </summary>
        protected bool IsDigitalEquityProviderAndAccessSeparate(string state, int school_year_as_of_fall)
        {
            bool answer = false;

            switch (state)
            {
                case "IA":
                    // NO             
                    answer = false;
                    break;
                case "MN":
                    // YES
                    answer = true;
                    break;
                case "NE":
                    // YES
                    answer = true;
                    break;
                // Same year cut as the other WI checks: 2023 and later get separate questions.
                case "WI":
                    // Old descriptors were coded as years 2021 and 2022 -- new version was used coded as year 2023
                    if (school_year_as_of_fall >= 2023)
                    {
                        answer = true;
                    }
                    else
                    {
                        answer = false;
                    }

                    break;
                // Unlisted states get separate provider and access questions, which matches the
                // default validation rules that check both lists.
                default:
                    // YES
                    answer = true;
                    break;

            }
            return answer;
        }

        /// <summary>
        /// Moves to the previous student only when the current answers pass validation. A failed
        /// check leaves the index alone and shows an alert.
        /// </summary>
        protected void btn_back_Click(object sender, EventArgs e)
        {
            // Coming back from the finished panel, the question controls still hold the last
            // student's values, so validation checks those.
            if (ValidateAnswers())
            {
                // decrement the index
                // select the previous student
                // move back the index

                // if the current student is student1 and pressed back button
                // back button will be disabled
                // enable the next button
                btn_next.Enabled = true;

                // if pressed finish and pressed back button then move to the last student
                // back to student questions
                // turn off done and again show the student questions
                pnl_done.Visible = false;
                // Undoes what the Next handler did on reaching the end. The student labels are
                // made visible again by LoadStudentDigitalEquityData.
                pnl_questions.Visible = true;

                // SAVE THE ANSWERS OF PREVIOUS STUDNET FIRST
                UpdateDigitalEquityAnswers();

                // Saving happens before the decrement because UpdateDigitalEquityAnswers writes
                // under pStuRefNum, which still belongs to the student being left. When coming
                // from the finished state, the save is skipped and the decrement lands on the last
                // student.
                pIndex--;

                // check if the back button can be disabled
                if (pIndex == 0)
                {
                    btn_back.Enabled = false;


                }

                // Moving the name list selection first is required, because
                // LoadStudentDigitalEquityData takes the student reference and building from the
                // selected value.
                ddl_student_names.SelectedIndex = pIndex;

                // The state and year are read again on each postback instead of being kept on the
                // page.
                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

                // update student input data
                LoadStudentDigitalEquityData();

                EnableInternet(state, school_year_as_of_fall);

                EnableInternetYesNo(state, school_year_as_of_fall);

                EnableDevice(state, school_year_as_of_fall);

                // Refreshes the update panel so the new student's values and enabled states reach
                // the browser in the partial response.
                up_main.Update();
            }

        }

        /// <summary>
        /// Saves the current student and moves forward. Going past the last student switches to the
        /// finished panel instead of loading another student.
        /// </summary>
        protected void btn_next_Click(object sender, EventArgs e)
        {
            if (ValidateAnswers())
            {
                // After the first Next, there is always a previous student to go back to.
                if (!btn_back.Enabled)
                    btn_back.Enabled = true;

                // Runs before the increment so the answers are written under the current student's
                // reference.
                UpdateDigitalEquityAnswers();

                // Example with 3 students: indexes 0, 1 and 2 are students, and a Next press from
                // index 2 makes it 3, which equals pNumStudents and shows the finished panel.
                pIndex++;

                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

                // Reaching the count means no student is selected. UpdateDigitalEquityAnswers
                // checks the same equality and skips saving in this state.
                if (pIndex == pNumStudents)
                {
                    lbl_student.Visible = false;
                    lbl_student_name.Visible = false;
                    btn_next.Enabled = false;
                    pnl_done.Visible = true;
                    pnl_questions.Visible = false;

                    // Hides the disabled-notice panel along with the questions, so only the
                    // finished panel is visible.
                    pnl_disabled.Visible = false;

                }
                else
                {
                    // Selects the student at the new index; the name list items are in the same
                    // order as the rows of studentsOfParent.
                    ddl_student_names.SelectedIndex = pIndex;

                    LoadStudentDigitalEquityData();

                    EnableInternet(state, school_year_as_of_fall);

                    EnableInternetYesNo(state, school_year_as_of_fall);

                    EnableDevice(state, school_year_as_of_fall);

                }




                up_main.Update();
            }
        }
        /// <summary>
        /// Runs when the internet answer changes and re-applies the enable and clear rules for its
        /// follow-up lists.
        /// </summary>
        protected void ddl_internet_SelectedIndexChange(object sender, EventArgs e)
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            EnableInternet(state, school_year_as_of_fall);

            up_main.Update();

        }

        /// <summary>
        /// Runs when the yes/no internet answer changes and updates which follow-up lists can be
        /// used.
        /// </summary>
        protected void ddl_internet_yes_no_SelectedIndexChange(object sender, EventArgs e)
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            EnableInternetYesNo(state, school_year_as_of_fall);

            up_main.Update();

        }

        /// <summary>
        /// Runs when the device answer changes and updates the provider and access lists that
        /// depend on it.
        /// </summary>
        protected void ddl_device_SelectedIndexChange(object sender, EventArgs e)
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            EnableDevice(state, school_year_as_of_fall);

            up_main.Update();

        }
        /// <summary>
        /// Applies to the single-question layout only. The type and performance follow-ups are
        /// usable only when the answer is "Yes".
        /// </summary>
        protected void EnableInternet(string state, int school_year_as_of_fall)
        {
            if (!IsDigitalEquityInternetYesNo(state, school_year_as_of_fall))
            {
                // An empty value means nothing has been chosen yet, and it is handled the same as
                // "No".
                string selectedValue = ddl_internet.SelectedValue;

                if (selectedValue == "Yes")
                    ddl_internet_type.Enabled = true;
                else
                    ddl_internet_type.Enabled = false;

                if (selectedValue == "Yes")
                    ddl_internet_performance.Enabled = true;
                else 
                    ddl_internet_performance.Enabled = false;



                // Clearing here keeps answers for a disabled question from being saved. For
                // example, switching from "Yes" to "No" drops a previously chosen type and
                // performance.
                if (selectedValue != "Yes")
                {
                    // Selecting "" expects each of these lists to hold an item whose value is
                    // empty.
                    ddl_internet_type.SelectedValue = "";
                    ddl_internet_performance.SelectedValue = "";
                }
            }
        }

        /// <summary>
        /// Applies to the yes/no layout only. "No" unlocks the barrier question, and "Yes" unlocks
        /// the type and performance questions.
        /// </summary>
        protected void EnableInternetYesNo(string state, int school_year_as_of_fall)
        {
            if (IsDigitalEquityInternetYesNo(state, school_year_as_of_fall))
            {
                string selectedValue = ddl_internet_yes_no.SelectedValue;

                // The barrier question is only for the "No" case; an empty answer leaves it
                // disabled.
                if (selectedValue == "No")
                {
                    ddl_internet_barrier.Enabled = true;
                }
                else
                {
                    ddl_internet_barrier.Enabled = false;
                }

                // Type and performance apply only when the student has access.
                if (selectedValue == "Yes")
                {
                    ddl_internet_type.Enabled = true;
                    ddl_internet_performance.Enabled = true;
                }
                else
                {
                    ddl_internet_type.Enabled = false;
                    ddl_internet_performance.Enabled = false;
                }

                // Clears whichever branch does not apply. "Yes" clears the barrier, while "No" or
                // no answer clears type and performance.
                if (selectedValue == "Yes")
                {
                    ddl_internet_barrier.SelectedValue = "";
                }
                else
                {
                    ddl_internet_type.SelectedValue = "";
                    ddl_internet_performance.SelectedValue = "";
                }
            }
        }

        /// <summary>
        /// Applies the same way in every layout. It enables or clears both the combined list and
        /// the separate lists, whichever of them are shown.
        /// </summary>
        protected void EnableDevice(string state, int school_year_as_of_fall)
        {
            string selectedValue = ddl_device.SelectedValue;

            // No device, or no answer yet, means the provider and access questions do not apply,
            // so they are cleared and disabled.
            if (selectedValue == "None" || selectedValue == "")
            {
                ddl_device_provider_and_access.Enabled = false;
                ddl_device_provider.Enabled = false;
                ddl_device_access.Enabled = false;

                ddl_device_provider_and_access.SelectedValue = "";
                ddl_device_provider.SelectedValue = "";
                ddl_device_access.SelectedValue = "";
            }
            else
            {
                // Enabling does not change their current selections, so answers loaded from a
                // saved row stay in place.
                ddl_device_provider_and_access.Enabled = true;
                ddl_device_provider.Enabled = true;
                ddl_device_access.Enabled = true;
            }
        }
        /// <summary>
        /// Returns true only when every question required by the current state and year layout has
        /// an answer. Otherwise it registers a browser alert naming the first missing question.
        /// Every alert uses the same type and key, "NotEnough", so only the first one registered in
        /// a request is sent to the browser.
        /// </summary>
        protected bool ValidateAnswers()
        {
            // All nine answers are read up front, although each state branch checks only the lists
            // that belong to its layout.
            string currentAnswerInternet = ddl_internet.SelectedValue;
            string currentAnswerInternetYesNo = ddl_internet_yes_no.SelectedValue;
            string currentAnswerInternetBarrier = ddl_internet_barrier.SelectedValue;
            string currentAnswerInternetType = ddl_internet_type.SelectedValue;
            string currentAnswerInternetPerformance = ddl_internet_performance.SelectedValue;
            string currentAnswerDevice = ddl_device.SelectedValue;
            string currentAnswerDeviceProviderAndAccess = ddl_device_provider_and_access.SelectedValue;
            string currentAnswerDeviceProvider = ddl_device_provider.SelectedValue;
            string currentAnswerDeviceAccess = ddl_device_access.SelectedValue;

            // Each state branch below ends in a return, so only the first branch that matches is
            // used.
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            bool isInternetDone = false;
            bool isDeviceDone = false;

            // This year value matches the one used by the Is* layout methods, so validation
            // follows the same layout the page shows.
            int school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            // WI before 2023 uses the single internet question and the combined device question.
            // The numbers in its alerts follow that order: internet 1, type 2, performance 3,
            // device 4, provider-and-access 5.
            if (state == "WI")
            {
                if (school_year_as_of_fall < 2023)
                {
                    if (currentAnswerInternet == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                    }
                    else if (currentAnswerInternet == "Yes")
                    {
                        if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd and 3rd questions.'); </script>", false);
                        }
                        else
                        {
                            isInternetDone = true;
                        }
                    }
                    else
                    {
                        isInternetDone = true;
                    }

                    // The device check runs even when the internet check failed, so both flags are
                    // always worked out before returning.
                    if (currentAnswerDevice == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 4th question.'); </script>", false);
                    }
                    else if (currentAnswerDevice == "None")
                    {
                        isDeviceDone = true;
                    }
                    else
                    {
                        // Any device other than "None" needs the combined provider-and-access
                        // answer in this layout.
                        if (currentAnswerDeviceProviderAndAccess == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th question.'); </script>", false);
                        }
                        else
                        {
                            isDeviceDone = true;
                        }
                    }

                    // The non-short-circuit & has the same result as && here because both operands
                    // are plain bools. Example: internet "No" and device "None" gives true and
                    // true, so the result is true.
                    return isInternetDone & isDeviceDone;
                }
            }

            // Only WI in 2023 or later reaches this block, because the earlier WI block returns
            // for years before 2023.
            if (state == "WI")
            {
                {
                    // The yes/no layout numbers its questions this way: yes/no 1, barrier 2, type
                    // 3, performance 4, device 5, provider 6, access 7.
                    if (currentAnswerInternetYesNo == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                    }
                    else if (currentAnswerInternetYesNo == "Yes")
                    {
                        if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 3rd and 4th questions.'); </script>", false);
                        }
                        else
                        {
                            isInternetDone = true;
                        }
                    }
                    else if (currentAnswerInternetYesNo == "No")
                    {
                        if (currentAnswerInternetBarrier == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd question.'); </script>", false);
                        }
                        else
                        {
                            isInternetDone = true;
                        }
                    }

                    // Device rules for separate lists: any device other than "None" needs both the
                    // provider and the access answer.
                    if (currentAnswerDevice == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th question.'); </script>", false);
                    }
                    else if (currentAnswerDevice == "None")
                    {
                        isDeviceDone = true;
                    }
                    else
                    {
                        // The combined provider-and-access list is not checked in this layout
                        // because it is hidden.
                        if (currentAnswerDeviceProvider == "" || currentAnswerDeviceAccess == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 6th and 7th questions.'); </script>", false);
                        }
                        else
                        {
                            isDeviceDone = true;
                        }
                    }

                    // Both the internet part and the device part must be complete before Back or
                    // Next will move.
                    return isInternetDone & isDeviceDone;
                }
            }



            // MN pairs the single internet question with separate provider and access questions,
            // which matches its results from IsDigitalEquityInternetYesNo and
            // IsDigitalEquityProviderAndAccessSeparate.
            if (state == "MN")
            {
                if (currentAnswerInternet == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                }
                else if (currentAnswerInternet == "Yes")
                {
                    if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd and 3rd questions.'); </script>", false);
                    }
                    else
                    {
                        isInternetDone = true;
                    }
                }
                else
                {
                    isInternetDone = true;
                }

                // With only one internet question ahead of it, the device question is 4th in MN,
                // and provider and access are 5th and 6th.
                if (currentAnswerDevice == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 4th question.'); </script>", false);
                }
                else if (currentAnswerDevice == "None")
                {
                    isDeviceDone = true;
                }
                else
                {
                    if (currentAnswerDeviceProvider == "" || currentAnswerDeviceAccess == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th and 6th questions.'); </script>", false);
                    }
                    else
                    {
                        isDeviceDone = true;
                    }
                }


                // Returns for MN without falling through to the default rules below.
                return isInternetDone & isDeviceDone;
            }

            // IA uses the single internet question and the combined device question, the same
            // rules as WI before 2023.
            if (state == "IA")
            {
                if (currentAnswerInternet == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                }
                else if (currentAnswerInternet == "Yes")
                {
                    if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd and 3rd questions.'); </script>", false);
                    }
                    else
                    {
                        isInternetDone = true;
                    }
                }
                else
                {
                    isInternetDone = true;
                }

                if (currentAnswerDevice == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 4th question.'); </script>", false);
                }
                else if (currentAnswerDevice == "None")
                {
                    isDeviceDone = true;
                }
                else
                {
                    // Only the combined list is required here, because IA hides the separate
                    // provider and access lists.
                    if (currentAnswerDeviceProviderAndAccess == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th question.'); </script>", false);
                    }
                    else
                    {
                        isDeviceDone = true;
                    }
                }


                return isInternetDone & isDeviceDone;
            }

            // NE uses the yes/no internet layout with separate provider and access questions, as
            // do WI from 2023 and the default, but its alerts number the device questions
            // differently.
            if (state == "NE")
            {
                if (currentAnswerInternetYesNo == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                }
                else if (currentAnswerInternetYesNo == "Yes")
                {
                    if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 3rd and 4th questions.'); </script>", false);
                    }
                    else
                    {
                        isInternetDone = true;
                    }
                }
                else if (currentAnswerInternetYesNo == "No")
                {
                    if (currentAnswerInternetBarrier == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd question.'); </script>", false);
                    }
                    else
                    {
                        isInternetDone = true;
                    }
                }

                // A device answer of "None" needs no follow-up answers.
                if (currentAnswerDevice == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 4th question.'); </script>", false);
                }
                else if (currentAnswerDevice == "None")
                {
                    isDeviceDone = true;
                }
                else
                {
                    if (currentAnswerDeviceProvider == "" || currentAnswerDeviceAccess == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th and 6th questions.'); </script>", false);
                    }
                    else
                    {
                        isDeviceDone = true;
                    }
                }


                return isInternetDone & isDeviceDone;
            }


            // The "XX" code is checked with exactly the same rules as IA.
            if (state == "XX")
            {
                if (currentAnswerInternet == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
                }
                else if (currentAnswerInternet == "Yes")
                {
                    if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd and 3rd questions.'); </script>", false);
                    }
                    else
                    {
                        isInternetDone = true;
                    }
                }
                else
                {
                    isInternetDone = true;
                }

                if (currentAnswerDevice == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 4th question.'); </script>", false);
                }
                else if (currentAnswerDevice == "None")
                {
                    isDeviceDone = true;
                }
                else
                {
                    if (currentAnswerDeviceProviderAndAccess == "")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th question.'); </script>", false);
                    }
                    else
                    {
                        isDeviceDone = true;
                    }
                }


                return isInternetDone & isDeviceDone;
            }


            // ALL OTHER STATES

            if (currentAnswerInternetYesNo == "")
            {
                // Any state not matched above gets the yes/no internet layout with separate device
                // questions, which matches the defaults of the two layout methods.
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 1st question.'); </script>", false);
            }
            else if (currentAnswerInternetYesNo == "Yes")
            {
                if (currentAnswerInternetType == "" || currentAnswerInternetPerformance == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 3rd and 4th questions.'); </script>", false);
                }
                else
                {
                    isInternetDone = true;
                }
            }
            else if (currentAnswerInternetYesNo == "No")
            {
                if (currentAnswerInternetBarrier == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 2nd question.'); </script>", false);
                }
                else
                {
                    isInternetDone = true;
                }
            }

            // The device alerts here use the seven-question numbering of the yes/no layout.
            if (currentAnswerDevice == "")
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 5th question.'); </script>", false);
            }
            else if (currentAnswerDevice == "None")
            {
                isDeviceDone = true;
            }
            else
            {
                if (currentAnswerDeviceProvider == "" || currentAnswerDeviceAccess == "")
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NotEnough", "<script language='javascript'>alert('Please answer the 6th and 7th questions.'); </script>", false);
                }
                else
                {
                    isDeviceDone = true;
                }
            }


            // If the yes/no answer is not empty and is neither "Yes" nor "No", the internet flag
            // stays false, so the method returns false without any alert.
            return isInternetDone && isDeviceDone;
        }

        #region properties

        /// <summary>
        /// The position of the current student in studentsOfParent and in ddl_student_names. It is
        /// kept in ViewState so it survives Back and Next postbacks.
        /// </summary>
        public int pIndex
        {
            get
            {
                // A missing entry reads as 0, the first student.
                if (ViewState["pIndex"] == null)
                    return 0;
                else
                    return (int)ViewState["pIndex"];

            }
            set { ViewState["pIndex"] = value; }
        }



        /// <summary>
        /// The number of students after filtering. It is kept in ViewState because the table is
        /// loaded only on the first request.
        /// </summary>
        public int pNumStudents
        {
            get
            {
                if (ViewState["pNumStudents"] == null)
                    return 0;
                else
                    return (int)ViewState["pNumStudents"];
            }
            set { ViewState["pNumStudents"] = value; }
        }

        /// <summary>
        /// for Students of parent
        /// </summary>
        public DataTable studentsOfParent
        {
            // The filtered student table is stored in ViewState, so it travels with the page
            // between postbacks and is read back on each request. The getter returns null if
            // nothing has been stored.
            get
            {
                DataTable dtMeasurementsOfStudent = (DataTable)ViewState["studentsOfParent"];
                if (dtMeasurementsOfStudent != null)
                {
                    return dtMeasurementsOfStudent;
                }
                else
                {
                    return null;
                }
            }
            set { ViewState["studentsOfParent"] = value; }
        }


        /// <summary>
        /// The current student's reference, stored under the ViewState key "StuRefNum". It reads as
        /// an empty string when nothing is stored. The save step uses it to target the row.
        /// </summary>
        public string pStuRefNum
        {
            get
            {
                string temp = (string)ViewState["StuRefNum"];
                if (temp != null)
                {
                    return temp;
                }
                else
                {
                    return String.Empty;
                }

            }
            set { ViewState["StuRefNum"] = value; }
        }

        /// <summary>
        /// The current student's building number as a three-digit, zero-padded string, or an empty
        /// string when it is unset.
        /// </summary>
        public string pBuildingNumber
        {
            get
            {
                string temp = (string)ViewState["pBuildingNumber"];
                if (temp != null)
                {
                    return temp;
                }
                else
                {
                    return String.Empty;
                }

            }
            set { ViewState["pBuildingNumber"] = value; }
        }


        #endregion


        // Get students of parent
        protected void LoadStudentsOfParent()
        {
            // AcceptChanges marks every row as Unchanged. After that, Delete below only marks a
            // row as Deleted and leaves it in the collection, so the index loop keeps its
            // positions while rows are removed.
            studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
            studentsOfParent.AcceptChanges();

            // this code requires student submission settings table be correct for the StuBuildingNumb in the selects
            string tableStudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);

            DataTable dtTemp = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableStudentSubmissionSettings + ";");

            // Each row is checked against the submission settings of its own building.
            for (var i = 0; i < studentsOfParent.Rows.Count; i++)            
            {
                // Rows already marked Deleted cannot be read, so they are skipped.
                if (studentsOfParent.Rows[i].RowState != DataRowState.Deleted)
                {
                    // IsMember and DbBuildingNumber must be present and convertible in every row,
                    // or the conversions throw.
                    Boolean isMember = Convert.ToBoolean(studentsOfParent.Rows[i]["IsMember"]);
                    int looping_building_number = Convert.ToInt32(studentsOfParent.Rows[i]["DbBuildingNumber"]);
                    string table_buildingnumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", looping_building_number);
                    // Runs one query per student and reads the first row of that building's
                    // settings table. A building whose table is empty would fail at Rows[0].
                    bool isIngestInactive = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsIncludeInactiveStudents FROM " + table_buildingnumber + ";").Rows[0]["IsIncludeInactiveStudents"]);
                    // A student is dropped only when both conditions hold: the building excludes
                    // inactive students and the student is not a member. If either one allows the
                    // student, the student stays.
                    if (isIngestInactive == false && isMember == false)
                    {
                        studentsOfParent.Rows[i].Delete();
                    }
                }

            }

            // Removes the rows marked Deleted, so Rows.Count and row positions line up with the
            // list items bound next.
            studentsOfParent.AcceptChanges();


            // Each item's value is StuRefBuilding. GetStuRefNum and GetStuBuildingNum split it on
            // '-' to get the student reference and the building.
            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefBuilding";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();

        }


        // Get the value of the StuRefNum from the dropdown list for the current selection
        protected string GetStuRefNum()
        {
            // Takes the text before the first '-'. For example, "12345-7" gives "12345".
            return ddl_student_names.SelectedValue.ToString().Split('-')[0];
        }
        protected string GetStuBuildingNum()
        {
            // Takes the text after the first '-' and pads it to three digits. For example,
            // "12345-7" gives "007", and "12345-120" gives "120". A value with no '-' throws here.
            return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
        }

        /// <summary>
        /// Sets the help text under each question for the current state and year. Questions that do
        /// not appear in that layout get empty text.
        /// </summary>
        protected void LoadDigitalEquityQuestions()
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            Int16 school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            // The state-specific wording covers MN, NE and WI. Every other state falls to the
            // default, which blanks all help text.
            switch (state)
            {
                case "MN":                   
                    lbl_internet_help.Text = "**Does the student have access to the internet on their primary learning device at home?";
                    lbl_internet_yes_no_help.Text = "";
                    lbl_internet_barrier_help.Text = "";
                    lbl_internet_type_help.Text = "**What is the primary type of internet service used at the residence?";
                    lbl_internet_performance_help.Text = "**Can the student stream a video on their primary learning device without interruption?";
                    lbl_device_help.Text = "**What device does the student most often use to complete school work at home?";
                    lbl_device_access_and_provider_help.Text = "";
                    lbl_device_provider_help.Text = "**Who is the provider of the primary learning device?";
                    lbl_device_access_help.Text = "**Is the primary learning device shared or not shared with another individual?";

                    break;
                case "NE":                    
                    lbl_internet_help.Text = "";
                    lbl_internet_yes_no_help.Text = "**Can the student access the internet on their primary learning device at home?";
                    lbl_internet_barrier_help.Text = "**If the student is unable to access the internet in their primary place of residence, why not?";
                    lbl_internet_type_help.Text = "**What is the primary type of internet service used in the student's primary place of residence?";
                    lbl_internet_performance_help.Text = "**Can the student complete learning activities such as streaming video and uploading assignments without interruptions caused by poor internet performance?";
                    lbl_device_help.Text = "**What device does the student most often use to complete learning activities away from school?";
                    lbl_device_access_and_provider_help.Text = "";
                    lbl_device_provider_help.Text = "Who provided the primary learning device to the student?";
                    lbl_device_access_help.Text = "**Is the student's primary learning device shared with anyone else?";

                    break;
                case "WI":
                    // The break inside the if ends the case for WI before 2023, so the
                    // 2023-and-later text below never overwrites it.
                    if (school_year_as_of_fall < 2023)
                    {
                        lbl_internet_help.Text = "**Can the student access the internet on their primary learning device at home?";
                        lbl_internet_yes_no_help.Text = "";
                        lbl_internet_barrier_help.Text = "";
                        lbl_internet_type_help.Text = "**What is the primary type of internet service used at the residence?";
                        lbl_internet_performance_help.Text = "**Can the student stream a video on their primary learning device without interruption?";
                        lbl_device_help.Text = "**What device does the student most often use to complete school work at home?";
                        lbl_device_access_and_provider_help.Text = "**Is the primary learning device a personal device or school-provided? Is the primary learning device shared with anyone else in the household?";
                        lbl_device_provider_help.Text = "";
                        lbl_device_access_help.Text = "";

                        break;
                    }

                    // 2023 or newer
                    lbl_internet_help.Text = "";
                    lbl_internet_yes_no_help.Text = "**Can the student access the internet on their primary learning device at home?";
                    lbl_internet_barrier_help.Text = "**If the student is unable to access the internet in their primary place of residence, why not?";
                    lbl_internet_type_help.Text = "**What is the primary type of internet service used at the residence?";
                    lbl_internet_performance_help.Text = "**Can the student stream a video on their primary learning device without interruption?";
                    lbl_device_help.Text = "**What device does the student most often use to complete school work at home?";
                    lbl_device_access_and_provider_help.Text = "";
                    lbl_device_provider_help.Text = "Who provided the primary learning device to the student?";
                    lbl_device_access_help.Text = "**Is the primary learning device shared with anyone else in the household?";

                    break;
                // With no state match, all help labels are empty, so the questions show only their
                // label text.
                default:
                    lbl_internet_help.Text = "";
                    lbl_internet_yes_no_help.Text = "";
                    lbl_internet_barrier_help.Text = "";
                    lbl_internet_type_help.Text = "";
                    lbl_internet_performance_help.Text = "";
                    lbl_device_help.Text = "";
                    lbl_device_access_and_provider_help.Text = "";
                    lbl_device_provider_help.Text = "";
                    lbl_device_access_help.Text = "";

                    break;

            }
        }
        /// <summary>
        /// Fills the question controls for the student at pIndex from a saved row for the same
        /// student, year and family. If there is no single matching row, it resets the controls
        /// instead.
        /// </summary>
        protected void LoadStudentDigitalEquityData()
        {
            // The year used here comes from a different session key than the school year that
            // drives the layout.
            string tableDigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
            string oldMenu = Context.Session["currentSQLYear"].ToString();
            // Builds a four-digit year from the first two characters of the session value. For
            // example, "2324" becomes "20" + '2' + '3', which is "2023". A value shorter than two
            // characters throws here.
            Int16 yearAsOfFall = Convert.ToInt16("20" + oldMenu[0] + oldMenu[1]);
            string famRefNum = Session["FamRefNum"].ToString();

            lbl_nothing_to_display.Visible = false;
            // These are stored in ViewState, and UpdateDigitalEquityAnswers later writes to the
            // same student through them.
            pStuRefNum = GetStuRefNum();
            pBuildingNumber = GetStuBuildingNum();

            lbl_student.Visible = true;
            lbl_student_name.Visible = true;

            // The name comes from the row at pIndex, not from the selected list item, so the table
            // and the list must stay in the same order.
            string name = studentsOfParent.Rows[pIndex]["FirstName"].ToString() + " " + studentsOfParent.Rows[pIndex]["LastName"].ToString();
            lbl_student_name.Text = name;
            lbl_questions_for_student.Text = "Please answer the following questions for: <u>" + name + "</u>";

            int temp_building_num = Convert.ToInt32(pBuildingNumber);

            // The student and family values are escaped before being concatenated into the query.
            // The year is numeric.
            DataTable dtContactSelected = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableDigitalEquity +
                                                                                " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "'" +
                                                                                " AND YearAsOfFall = " + yearAsOfFall +
                                                                                " AND FamRefNum = '" + MySqlHelper.EscapeString(famRefNum) + "';");

            // Only exactly one row counts as a saved answer. Zero rows, or more than one, fall
            // through to the reset branch.
            if (dtContactSelected.Rows.Count == 1)
            {
                ddl_device.SelectedValue = dtContactSelected.Rows[0]["DigitalDevice"].ToString();
                ddl_device_provider_and_access.SelectedValue = dtContactSelected.Rows[0]["DeviceProviderAndAccess"].ToString();
                ddl_device_provider.SelectedValue = dtContactSelected.Rows[0]["DeviceProvider"].ToString();
                ddl_device_access.SelectedValue = dtContactSelected.Rows[0]["DeviceAccess"].ToString();
                ddl_internet.SelectedValue = dtContactSelected.Rows[0]["InternetAccessInResidence"].ToString();
                ddl_internet_yes_no.SelectedValue = dtContactSelected.Rows[0]["InternetAccessInResidenceYesNo"].ToString();
                ddl_internet_barrier.SelectedValue = dtContactSelected.Rows[0]["InternetBarrier"].ToString();
                ddl_internet_performance.SelectedValue = dtContactSelected.Rows[0]["InternetPerformance"].ToString();
                ddl_internet_type.SelectedValue = dtContactSelected.Rows[0]["InternetAccessTypeInResidence"].ToString();


            }
            else
            {
                // Resetting every list keeps the previous student's answers from showing for a
                // student with no saved row.
                resetDDL(ddl_device);
                resetDDL(ddl_device_provider_and_access);
                resetDDL(ddl_device_provider);
                resetDDL(ddl_device_access);
                resetDDL(ddl_internet);
                resetDDL(ddl_internet_yes_no);
                resetDDL(ddl_internet_barrier);
                resetDDL(ddl_internet_performance);
                resetDDL(ddl_internet_type);
            }

        }

        /// <summary>
        /// Decides whether the answer lists are bound from descriptor tables (true) or from the
        /// fixed per-state loaders (false). For example, WI 2023 gives true and WI 2022 gives
        /// false.
        /// </summary>
        protected bool IsUseDigitalEquityDescriptors(string state, int school_year_as_of_fall)
        {
            bool answer = false;

            switch (state)
            {
                case "IA":
                    // NO, THE OLD DESCRIPTORS
                    answer = false;
                    break;
                case "MN":
                    // NO, THE OLD DESCRIPTORS
                    answer = false;
                    break;
                case "NE":
                    answer = false;
                    break;
                // This uses the same 2023 cut as the other WI checks, so the answer lists switch
                // at the same time as the layout.
                case "WI":
                    // Old descriptors were coded as years 2021 and 2022 -- new version was used coded as year 2023
                    if (school_year_as_of_fall >= 2023)
                    {
                        answer = true;
                    }
                    else
                    {
                        answer = false;
                    }

                    break;
                default:
                    // YES
                    answer = true;
                    break;

            }
            return answer;
        }
        /// <summary>
        /// Binds the answer options for every question list. Page_Load calls it before any saved
        /// answer is selected, because selecting a value needs the list to be populated.
        /// </summary>
        protected void LoadDDLAnswers()
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            Int16 school_year_as_of_fall = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            // NOTE -- Internet Access is the same for all states -- stays the same load

            string currentFileYear = Context.Session["currentSQLYear"].ToString();

            // The connection is created here and passed to each descriptor load in the first
            // branch.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            // Load Internet (either type)
            DataTable dt_internet = NorleTro.Student.LoadInternetAccessInResidence_RalvoBex();
            // Every list bound in this method uses the text and value columns for display text and
            // stored value, and the stored value is what gets saved.
            ddl_internet.DataTextField = "text";
            ddl_internet.DataValueField = "value";
            ddl_internet.DataSource = dt_internet;
            ddl_internet.DataBind();


            // In the descriptor branch, each list shows the LongerShortDescription column and
            // stores codeValue, loaded for the year in the currentSQLYear session value.
            if (IsUseDigitalEquityDescriptors(state, school_year_as_of_fall))
            {
                // Load Internet Barrier

                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_internet_barrier,
                "BarrierToInternetAccessInResidenceDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

                // Load Internet Type

                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_internet_type,
                "InternetAccessTypeInResidenceDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

                // Load Internet Performance
                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_internet_performance,
                "InternetPerformanceInResidenceDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

                // Load Device
                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_device,
                "PrimaryLearningDeviceAwayFromSchoolDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

                // Load Device Provider
                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_device_provider,
                "PrimaryLearningDeviceProviderDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

                // Load Device Access
                RenteRio.RalvoBexControls.LoadDescriptorDDL(ddl_device_access,
                "PrimaryLearningDeviceAccessDescriptors",
                currentFileYear,
                conn,
                null,
                "LongerShortDescription",
                "codeValue");

            }
            else
            {

                // Load Internet Type (same function for any version, filters in the function)
                DataTable dt_internet_performance = NorleTro.Student.LoadInternetAccessTypeInResidence_RalvoBex(state);
                // The fixed loaders for type, performance and device take the state; the provider
                // and access loaders do not.
                ddl_internet_type.DataTextField = "text";
                ddl_internet_type.DataValueField = "value";
                ddl_internet_type.DataSource = dt_internet_performance;
                ddl_internet_type.DataBind();

                // Load Internet Performance (same function for any version, filters in the function)
                DataTable dt_internet_performance_ = NorleTro.Student.LoadInternetPerformance_RalvoBex(state);
                ddl_internet_performance.DataTextField = "text";
                ddl_internet_performance.DataValueField = "value";
                ddl_internet_performance.DataSource = dt_internet_performance_;
                ddl_internet_performance.DataBind();

                // Load Device
                DataTable dt_device = NorleTro.Student.LoadDigitalDevice_RalvoBex(state);
                ddl_device.DataTextField = "text";
                ddl_device.DataValueField = "value";
                ddl_device.DataSource = dt_device;
                ddl_device.DataBind();

                // Load Device Provider and Access
                DataTable dt_device_provider_and_access = NorleTro.Student.LoadDeviceProviderAndAccess_RalvoBex();
                ddl_device_provider_and_access.DataTextField = "text";
                ddl_device_provider_and_access.DataValueField = "value";
                ddl_device_provider_and_access.DataSource = dt_device_provider_and_access;
                ddl_device_provider_and_access.DataBind();

                // Load Device Provider
                DataTable dt_device_provider = NorleTro.Student.LoadDeviceProvider_RalvoBex();
                ddl_device_provider.DataTextField = "text";
                ddl_device_provider.DataValueField = "value";
                ddl_device_provider.DataSource = dt_device_provider;
                ddl_device_provider.DataBind();

                // Load Device Access
                DataTable dt_device_access = NorleTro.Student.LoadDeviceAccess_RalvoBex();
                ddl_device_access.DataTextField = "text";
                ddl_device_access.DataValueField = "value";
                ddl_device_access.DataSource = dt_device_access;
                ddl_device_access.DataBind();
  
            }
        }

        /// <summary>
        /// Writes the current student's answers as a row keyed by student, year and family. It
        /// updates the row if one exists and inserts one otherwise. Both Back and Next call it
        /// after validation and before changing pIndex.
        /// </summary>
        protected void UpdateDigitalEquityAnswers()
        {
            // When pIndex equals pNumStudents, the page is on the finished panel with no current
            // student, so nothing is saved.
            if (pIndex != pNumStudents)
            {
                string tableDigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
                string tableContacts = "Contacts";
                string oldMenu = Context.Session["currentSQLYear"].ToString(); 
                // Derives the year the same way as LoadStudentDigitalEquityData, so the write
                // matches the row that was read.
                Int16 yearAsOfFall = Convert.ToInt16("20" + oldMenu[0] + oldMenu[1]);
                string famRefNum = Session["FamRefNum"].ToString();
                string famRefNumValue = "'" + MySqlHelper.EscapeString(famRefNum) + "'";
                string stuRefNumValue = "'" + MySqlHelper.EscapeString(pStuRefNum) + "'";

                // Expects at least one contact for the family; the first row's "Last, First" name
                // is recorded as the user who made the update.
                DataTable dtContact = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(LastName, ', ', FirstName) AS ContactName FROM " + tableContacts + " WHERE FamRefNum = " + famRefNumValue + ";");

                // The value is wrapped in quotes here, so the length check below counts the quotes
                // too.
                string recordedByUser = "'" + GalmeNia.Common_thread_safe.StringCleaner(dtContact.Rows[0]["ContactName"].ToString()) + "'";
                // Caps the quoted value at 50 characters. A 60-character quoted value keeps its
                // first 49 characters, which include the opening quote, and then gets a closing
                // quote appended, for 50 in all.
                if (recordedByUser.Length > 50)
                    recordedByUser = recordedByUser.Substring(0, 49) + "'";

                // Every answer is escaped and quoted, so an unanswered list is written as an empty
                // string, not NULL.
                string currentAnswerDevice = "'" + MySqlHelper.EscapeString(ddl_device.SelectedValue) + "'";
                string currentAnswerDeviceProviderAndAccess = "'" + MySqlHelper.EscapeString(ddl_device_provider_and_access.SelectedValue) + "'";
                string currentAnswerDeviceProvider = "'" + MySqlHelper.EscapeString(ddl_device_provider.SelectedValue) + "'";
                string currentAnswerDeviceAccess = "'" + MySqlHelper.EscapeString(ddl_device_access.SelectedValue) + "'";
                string currentAnswerInternet = "'" + MySqlHelper.EscapeString(ddl_internet.SelectedValue) + "'";
                string currentAnswerInternetYesNo = "'" + MySqlHelper.EscapeString(ddl_internet_yes_no.SelectedValue) + "'";
                string currentAnswerInternetBarrier = "'" + MySqlHelper.EscapeString(ddl_internet_barrier.SelectedValue) + "'";
                string currentAnswerInternetPerformance = "'" + MySqlHelper.EscapeString(ddl_internet_performance.SelectedValue) + "'";
                string currentAnswerInternetType = "'" + MySqlHelper.EscapeString(ddl_internet_type.SelectedValue) + "'";

                // Only the existence of a row matters here, and this uses the same key as the read
                // in LoadStudentDigitalEquityData.
                DataTable dtContactSelected = DataAccess.RunSqlQuerywithDataTable("SELECT DigitalDevice FROM " + tableDigitalEquity +
                                                                                " WHERE StuRefNum = " + stuRefNumValue +
                                                                                " AND YearAsOfFall = " + yearAsOfFall +
                                                                                " AND FamRefNum = " + famRefNumValue + ";");

                string sql = "";
                // Any matching row, even more than one, leads to an UPDATE, which changes every
                // row with that key.
                if (dtContactSelected.Rows.Count > 0)
                {
                    // Both the update and the insert set ConfirmedInCurrentYear to 1 and stamp the
                    // user and the time.
                    sql = @"UPDATE " + tableDigitalEquity
                    + " SET DigitalDevice = " + currentAnswerDevice + ","
                    + " DeviceProviderAndAccess = " + currentAnswerDeviceProviderAndAccess + ","
                    + " DeviceProvider = " + currentAnswerDeviceProvider + ","
                    + " DeviceAccess = " + currentAnswerDeviceAccess + ","                    
                    + " InternetAccessInResidence = " + currentAnswerInternet + ","
                    + " InternetAccessInResidenceYesNo = " + currentAnswerInternetYesNo + ","
                    + " InternetBarrier = " + currentAnswerInternetBarrier + ","
                    + " InternetPerformance = " + currentAnswerInternetPerformance + ","
                    + " InternetAccessTypeInResidence = " + currentAnswerInternetType + ","
                    + " FamRefNum = " + famRefNumValue + ","
                    + " ConfirmedInCurrentYear = 1,"
                    + " UpdateUsername = " + recordedByUser + ","
                    + " UpdateDate = NOW()"
                    + " WHERE StuRefNum = " + stuRefNumValue
                    + " AND YearAsOfFall = " + yearAsOfFall
                    + " AND FamRefNum = " + famRefNumValue + ";";
                }
                else
                {
                    // The insert supplies the same three key columns that the update filters on,
                    // so a later save finds this row and updates it.
                    sql = @"INSERT INTO " + tableDigitalEquity
                    + " (DigitalDevice, DeviceProviderAndAccess, DeviceProvider, DeviceAccess,"
                    + " InternetAccessInResidence, InternetAccessInResidenceYesNo, InternetBarrier, InternetPerformance, InternetAccessTypeInResidence,"
                    + " ConfirmedInCurrentYear, UpdateUsername, UpdateDate,"
                    + " StuRefNum, YearAsOfFall, FamRefNum)"
                    + " VALUES (" + currentAnswerDevice + ", "
                    + currentAnswerDeviceProviderAndAccess + ", " + currentAnswerDeviceProvider + ", " + currentAnswerDeviceAccess + ", "
                    + currentAnswerInternet + ", " + currentAnswerInternetYesNo + ", " + currentAnswerInternetBarrier + ", " + currentAnswerInternetPerformance + ", " + currentAnswerInternetType + ", "
                    + "1, " + recordedByUser + ", NOW(), "
                    + stuRefNumValue + ", " + yearAsOfFall + ", " + famRefNumValue + ");";
                }

                // The update or insert runs as a single statement.
                DataAccess.RunNonQueryTransaction(sql);



            }
        }

        /// <summary>
        /// Reset DropDownList to its Default
        /// </summary>
        /// <param name="dropdownList"></param>
        protected void resetDDL(DropDownList dropdownList)
        {
            // A list with an item selected goes back to its first item. A list with nothing
            // selected stays at -1.
            if (dropdownList.SelectedIndex != -1)
                dropdownList.SelectedIndex = 0;
            else
                dropdownList.SelectedIndex = -1;
        }
    }
}
