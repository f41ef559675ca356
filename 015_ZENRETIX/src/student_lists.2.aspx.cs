/*
 * Sets up a student list page. On the first request it reads the administration time zone, turns
 * the current user's privilege levels into view flags, and loads reports, categories, term types,
 * days, reasons, periods, test codes and scheduled emails. It then prepares popups for GPA,
 * credits, absence, tardy, period attendance, enrollment, sorting, ranges and eight test-score
 * filters. Most popups get their default values and have their modal extender hidden, and their
 * controls get client-side onclick, onchange or onkeyup handlers built from the rendered ClientID
 * strings of sibling controls. The eleven view flags, the time zone pair and pScheduledEmailID are
 * kept in ViewState, so values stored on the first request are read back on later postbacks
 * without the setup running again. On postbacks Page_Load only registers the two export buttons
 * for full postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class student_lists : System.Web.UI.Page
    {

        /// <summary>
        /// Kept in ViewState so it survives postbacks of this page; reads false until LoadUserPrivs
        /// stores a value, and LoadUserPrivs sets it true for any PasswordsPriv level except 3.
        /// </summary>
        public bool view_passwords
        {
            get
            {
                // A missing key means no value was stored on this page yet, so the getter returns
                // false instead of letting the unboxing cast below throw on null.
                if (ViewState["view_passwords"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_passwords"];
            }
            set
            {
                ViewState["view_passwords"] = value;
            }
        }

        /// <summary>
        /// Same ViewState pattern as view_passwords; LoadUserPrivs sets it from SensitivePriv, and
        /// it reads false while unset.
        /// </summary>
        public bool view_sensitive
        {
            get
            {
                if (ViewState["view_sensitive"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_sensitive"];
            }
            set
            {
                ViewState["view_sensitive"] = value;
            }
        }

        /// <summary>
        /// Set from StateRptPriv by LoadUserPrivs; defaults to false when the ViewState key is
        /// absent.
        /// </summary>
        public bool view_stateRpt
        {
            get
            {
                if (ViewState["view_stateRpt"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_stateRpt"];
            }
            set
            {
                ViewState["view_stateRpt"] = value;
            }
        }

        /// <summary>
        /// Set from DisciplinePriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_disciplinePriv
        {
            get
            {
                if (ViewState["view_disciplinePriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_disciplinePriv"];
            }
            set
            {
                ViewState["view_disciplinePriv"] = value;
            }
        }

        /// <summary>
        /// Set from HealthPriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_HealthPriv
        {
            get
            {
                if (ViewState["view_HealthPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_HealthPriv"];
            }
            set
            {
                ViewState["view_HealthPriv"] = value;
            }
        }

        /// <summary>
        /// Set from PeriodAttendancePriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_PeriodAttendancePriv
        {
            get
            {
                if (ViewState["view_PeriodAttendancePriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_PeriodAttendancePriv"];
            }
            set
            {
                ViewState["view_PeriodAttendancePriv"] = value;
            }
        }

        /// <summary>
        /// Set from StuGenDataPriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_StuGenDataPriv
        {
            get
            {
                if (ViewState["view_StuGenDataPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_StuGenDataPriv"];
            }
            set
            {
                ViewState["view_StuGenDataPriv"] = value;
            }
        }

        /// <summary>
        /// Set from LunchPriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_LunchPriv
        {
            get
            {
                if (ViewState["view_LunchPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_LunchPriv"];
            }
            set
            {
                ViewState["view_LunchPriv"] = value;
            }
        }

        /// <summary>
        /// Set from SchedulesPriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_SchedulesPriv
        {
            get
            {
                if (ViewState["view_SchedulesPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_SchedulesPriv"];
            }
            set
            {
                ViewState["view_SchedulesPriv"] = value;
            }
        }

        /// <summary>
        /// Set from GradesPriv by LoadUserPrivs; false while unset.
        /// </summary>
        public bool view_GradesPriv
        {
            get
            {
                if (ViewState["view_GradesPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_GradesPriv"];
            }
            set
            {
                ViewState["view_GradesPriv"] = value;
            }
        }

        /// <summary>
        /// Set from ActivitiesPriv by LoadUserPrivs; the last of the eleven ViewState-backed flags,
        /// false while unset.
        /// </summary>
        public bool view_ActivitiesPriv
        {
            get
            {
                if (ViewState["view_ActivitiesPriv"] == null)
                {
                    return false;
                }

                return (bool)ViewState["view_ActivitiesPriv"];
            }
            set
            {
                ViewState["view_ActivitiesPriv"] = value;
            }
        }

        /// <summary>
        /// Integer kept in ViewState across postbacks; reads 0 when nothing has been stored, so a
        /// caller cannot tell an unset value from a stored 0.
        /// </summary>
        public int pScheduledEmailID
        {
            get
            {
                // Checked before the cast because unboxing a null ViewState entry to int would
                // throw.
                if (ViewState["pScheduledEmailID"] == null)
                {
                    return 0;
                }

                return (int)ViewState["pScheduledEmailID"];
            }
            set
            {
                ViewState["pScheduledEmailID"] = value;
            }
        }

        /// <summary>
        /// Time zone value that Page_Load reads from the administration table on the first request;
        /// it is kept in ViewState so later postbacks can read it without querying again.
        /// </summary>
        public string pDistrictTimeZoneValue
        {
            get
            {
                // Casting a missing ViewState entry to string gives null rather than throwing, and
                // the check below turns that null into an empty string.
                string tmpStr = (string)ViewState["pDistrictTimeZoneValue"];
                if (tmpStr != null)
                {
                    return tmpStr;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["pDistrictTimeZoneValue"] = value;
            }
        }

        /// <summary>
        /// Display text that pairs with pDistrictTimeZoneValue, filled from the same query row and
        /// read back the same way.
        /// </summary>
        public string pDistrictTimeZoneText
        {
            get
            {
                // Same null-to-empty rule as the value property: callers never receive null, only
                // the stored text or an empty string.
                string tmpStr = (string)ViewState["pDistrictTimeZoneText"];
                if (tmpStr != null)
                {
                    return tmpStr;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["pDistrictTimeZoneText"] = value;
            }
        }

        /// <summary>
        /// Holds the page's whole first-load setup; on postbacks only the two ScriptManager
        /// registrations at the top run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // GetCurrent returns the page's ScriptManager, or null if the page has none, in which
            // case the next line throws. These registrations sit outside the IsPostBack check
            // because ScriptManager registrations last for one request and must be repeated on
            // each postback.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page );
            // Trigger full post back for export to ICard
            scriptManager.RegisterPostBackControl(btn_export);
            // The labels export OK button is registered the same way, so clicking it also makes a
            // full postback instead of an asynchronous one.
            scriptManager.RegisterPostBackControl(btn_ok_export_to_labels);

            // Everything inside runs only on the first request. On postbacks the list items and
            // attributes added here come back through view state, and the ViewState-backed
            // properties keep their values.
            if (!Page.IsPostBack)
            {
                // AsyncPostBackTimeout is in seconds, so 1200 lets an asynchronous postback run
                // for up to 20 minutes before the client stops waiting.
                scriptManager .AsyncPostBackTimeout = 1200;
                // Passed unchanged to GetYearAndBuildingNumTablename to build the
                // SysInfo_AdminInfo table name used in the query.
                int schoolYear = 0;
                // Administrator's Timezone
                string tablenameAdministration = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", schoolYear);
                // The table name is joined into the SQL text, and the result is read as a
                // DataTable whose first row supplies both time zone fields.
                DataTable dtAdministration = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tablenameAdministration + ";");
                // Only Rows[0] is used, so if the query returns no rows this line throws and the
                // page fails to load. A DBNull cell becomes an empty string through ToString.
                pDistrictTimeZoneValue = dtAdministration.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dtAdministration.Rows[0]["TimeZoneText"].ToString();

                
                // The flags are set here, before any loader below runs, so anything that reads
                // them during this request gets this user's levels rather than the false defaults.
                LoadUserPrivs();

                // Load All Reports
                LoadListReports(false, true);

                LoadDefaultStudentListBoxes();

                // On the first request no report output exists yet, so the report name is cleared,
                // its placeholder and the header are hidden, and printing is disabled.
                lbl_report_name_output_data.Text = "";

                ph_report_name.Visible = false;

                ph_header.Visible = false;
                btn_print.Enabled = false;

                LoadCategories();

                // Each term type list is bound from its own LoadTermTypes call, and the same two
                // values are then removed from both, so the two lists offer the same choices.
                ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
                ddl_term_types.DataValueField = "TermTypeID";
                ddl_term_types.DataTextField = "TermTypeDescription";
                ddl_term_types.DataBind();
                // FindByValue matches on the bound TermTypeID text, so the entries with IDs 1 and
                // 17 are dropped after binding.
                ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
                ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

                ddl_term_types_credits.DataSource = ElsaVo.Courses.LoadTermTypes();
                ddl_term_types_credits.DataValueField = "TermTypeID";
                ddl_term_types_credits.DataTextField = "TermTypeDescription";
                ddl_term_types_credits.DataBind();
                // Mirrors the removals above for the credits list; if the two lists must stay
                // alike, change both sets of removals together.
                ddl_term_types_credits.Items.Remove(ddl_term_types_credits.Items.FindByValue("1"));
                ddl_term_types_credits.Items.Remove(ddl_term_types_credits.Items.FindByValue("17"));

                // With no explicit selection a DropDownList reports its first item, so this is the
                // TermTypeID of the first entry left after the removals. For example, bound IDs 1,
                // 2, 17, 5 leave 2 and 5, which gives 2. An empty list gives an empty string, and
                // Convert.ToInt32 then throws a FormatException.
                int selectTermType = Convert.ToInt32(ddl_term_types.SelectedValue);

                // The same first term type seeds ManageTerms here and ManageCreditsTerms further
                // down, each with an empty second argument.
                ManageTerms(selectTermType, "");

                SetDefaultsGPAPopup();

                // Hidden right after its defaults are set, so the GPA popup starts closed when the
                // page first renders.
                mpe_gpa.Hide();

                // The GPA header stays hidden until a GPA filter result exists.
                ph_header_gpa.Visible = false;

                // When Selecting Option Button, UnSelect All
                rbl_scores.Attributes.Add("onclick", "return RadioButtonGPAScoreChanges();");

                // For Dynamic Javascript
                string clientIDScoresR1 = rbl_scores.ClientID.ToString();
                // ClientID is the id the control renders in HTML, which can differ from its server
                // ID inside naming containers, so the client scripts get these strings rather than
                // server names.
                string clientIDTextGPAMin = txt_gpa_min.ClientID.ToString();
                string clientIDTextGPAFrom = txt_gpa_from.ClientID.ToString();
                string clientIDTextGPATo = txt_gpa_to.ClientID.ToString();

                // This is if All was selected
                btn_ok_gpa.Attributes.Add("onclick", "return ValidateGPA('" + clientIDScoresR1 + "', '" + clientIDTextGPAMin + "', '" + clientIDTextGPAFrom + "', '" + clientIDTextGPATo + "');");

                // Uses the same selectTermType as ManageTerms, so both term lists start on the
                // same term type.
                ManageCreditsTerms(selectTermType, "");

                SetDefaultsCreditsPopup();

                // The credits popup is hidden after its defaults are set, following the same order
                // as the GPA popup.
                mpe_credits.Hide();

                // When Selecting Option Button, UnSelect All
                rbl_credits.Attributes.Add("onclick", "return RadioButtonCreditsChanges();");

                // For Dynamic Javascript
                string clientIDScoresCreditsR1 = rbl_credits.ClientID.ToString();
                // The credits validation takes the same four IDs in the same order as the GPA one:
                // radio list, minimum box, from box and to box.
                string clientIDTextCreditsMin = txt_credits_min.ClientID.ToString();
                string clientIDTextCreditsFrom = txt_credits_from.ClientID.ToString();
                string clientIDTextCreditsTo = txt_credits_to.ClientID.ToString();

                // This is if All was selected
                btn_ok_credits.Attributes.Add("onclick", "return ValidateCredits('" + clientIDScoresCreditsR1 + "', '" + clientIDTextCreditsMin + "', '" + clientIDTextCreditsFrom + "', '" + clientIDTextCreditsTo + "');");

                // Days and filters are loaded before the absence and tardy list handlers are
                // attached below.
                LoadDays();

                LoadFilters();

                // Add Two Items for Compare
                ddl_compare_a.Items.Add(new ListItem(">=", "0"));
                // The list text is the operator symbol and the value is a code: >= is 0 and <= is
                // 1, so server code reading SelectedValue gets the code. Adding these only on the
                // first request keeps the list at two items; running this on every postback would
                // add duplicates on top of those restored from view state.
                ddl_compare_a.Items.Add(new ListItem("<=", "1"));

                // For ListBox "onchange" Event
                lbox_days_from_a.Attributes.Add("onchange", "return ListBoxFromChangeToAbsent();");

                // The absence radio list runs its client handler on click; the return passes the
                // handler's result back to the browser.
                rbl_excused_unexcused_a.Attributes.Add("onclick", "return RadioButtonAbsentChanges();");

                // Absence defaults are applied before the popup is hidden, so the first time it
                // opens it shows those defaults.
                SetDefaultsAbsentPopup();

                mpe_absent.Hide();

                // Add Two Items for Compare
                ddl_compare_t.Items.Add(new ListItem(">=", "0"));
                // Tardy compare list, with the same 0 for >= and 1 for <= codes as the absence
                // list.
                ddl_compare_t.Items.Add(new ListItem("<=", "1"));

                // For ListBox "onchange" Event
                lbox_days_from_t.Attributes.Add("onchange", "return ListBoxFromChangeToTardy();");

                // Tardy radio list gets its own handler, separate from the absence one.
                rbl_excused_unexcused_t.Attributes.Add("onclick", "return RadioButtonTardyChanges();");

                // Tardy defaults are set, then the popup is hidden, in the same order as the
                // absence popup.
                SetDefaultsTardyPopup();

                mpe_tardy.Hide();

                // Reasons and periods are loaded before the three period popups attach handlers to
                // their reason list boxes.
                LoadReasons();

                LoadPeriods();

                // Add Two Items for Compare
                ddl_period_compare_a.Items.Add(new ListItem(">=", "0"));
                // Period absence compare list, with the same two-item code scheme as the daily
                // lists.
                ddl_period_compare_a.Items.Add(new ListItem("<=", "1"));

                // For ListBox "onchange" Event
                lbox_period_days_from_a.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodAbsent();");

                // The period absence radio list has its own handler, separate from the daily
                // absence one.
                rbl_period_excused_unexcused_a.Attributes.Add("onclick", "return RadioButtonPeriodAbsentChanges();");

                // SelectAllListBox takes the checkbox ID first and the list box ID second, while
                // DeselectCheckBoxListBoxChange takes them in the opposite order; the two handlers
                // below keep that order.
                string clientIDPeriodSelectAllCheckBoxAbsent = cb_period_select_all_a.ClientID.ToString();
                string cliendIDPeriodListBoxPartialAbsent = lbox_period_reason_names_a.ClientID.ToString();

                // For Select ALL CheckBox Checked Change
                cb_period_select_all_a.Attributes.Add("onclick", "SelectAllListBox('" + clientIDPeriodSelectAllCheckBoxAbsent + "' , '" + cliendIDPeriodListBoxPartialAbsent + "');");

                // For ListBox "onchange" Event
                lbox_period_reason_names_a.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + cliendIDPeriodListBoxPartialAbsent + "' , '" + clientIDPeriodSelectAllCheckBoxAbsent + "');");


                // Period absence defaults are set before the popup is hidden.
                SetDefaultsPeriodAbsentPopup();

                mpe_period_absent.Hide();

                // Add Two Items for Compare
                ddl_period_compare_t.Items.Add(new ListItem(">=", "0"));
                // Period tardy compare list, again 0 for >= and 1 for <=.
                ddl_period_compare_t.Items.Add(new ListItem("<=", "1"));

                // For ListBox "onchange" Event
                lbox_period_days_from_t.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodTardy();");

                // The period tardy radio list gets its own handler.
                rbl_period_excused_unexcused_t.Attributes.Add("onclick", "return RadioButtonPeriodTardyChanges();");

                // The tardy pair uses the same checkbox-first and list-first argument order as the
                // absence pair.
                string clientIDPeriodSelectAllCheckBoxTardy = cb_period_select_all_t.ClientID.ToString();
                string cliendIDPeriodListBoxPartialTardy = lbox_period_reason_names_t.ClientID.ToString();

                // For Select ALL CheckBox Checked Change
                cb_period_select_all_t.Attributes.Add("onclick", "SelectAllListBox('" + clientIDPeriodSelectAllCheckBoxTardy + "' , '" + cliendIDPeriodListBoxPartialTardy + "');");

                // For ListBox "onchange" Event
                lbox_period_reason_names_t.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + cliendIDPeriodListBoxPartialTardy + "' , '" + clientIDPeriodSelectAllCheckBoxTardy + "');");

                // Period tardy defaults are set before the popup is hidden.
                SetDefaultsPeriodTardyPopup();

                mpe_period_tardy.Hide();

                // Add Two Items for Compare
                ddl_period_compare_b.Items.Add(new ListItem(">=", "0"));
                // Compare list for the period popup whose controls end in _b, with the same codes
                // as the other compare lists.
                ddl_period_compare_b.Items.Add(new ListItem("<=", "1"));

                // For ListBox "onchange" Event
                lbox_period_days_from_b.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodBoth();");

                // The _b radio list gets its own handler.
                rbl_period_excused_unexcused_b.Attributes.Add("onclick", "return RadioButtonPeriodBothChanges();");

                // The _b pair is wired with the same argument order as the absence and tardy
                // pairs.
                string clientIDPeriodSelectAllCheckBoxBoth = cb_period_select_all_b.ClientID.ToString();
                string cliendIDPeriodListBoxPartialBoth = lbox_period_reason_names_b.ClientID.ToString();

                // For Select ALL CheckBox Checked Change
                cb_period_select_all_b.Attributes.Add("onclick", "SelectAllListBox('" + clientIDPeriodSelectAllCheckBoxBoth + "' , '" + cliendIDPeriodListBoxPartialBoth + "');");

                // For ListBox "onchange" Event
                lbox_period_reason_names_b.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + cliendIDPeriodListBoxPartialBoth + "' , '" + clientIDPeriodSelectAllCheckBoxBoth + "');");

                // Defaults for the _b popup are applied before it is hidden.
                SetDefaultsPeriodBothPopup();

                mpe_period_both.Hide();

                // lbox_ranges must already hold at least one item at this point or Items[0]
                // throws. ddl_active_status must also contain an item with that value, otherwise
                // the SelectedValue setter throws ArgumentOutOfRangeException.
                ddl_active_status.SelectedValue = lbox_ranges.Items[0].Value;


                string clientIDTextEnrollDate = txt_enroll_date.ClientID.ToString();

                // The enrollment OK button passes the date box ClientID to IsRequiredDate; a false
                // return stops the postback.
                btn_ok_enroll.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextEnrollDate + "');");


                // Enrollment defaults are applied, then its popup is hidden.
                SetDefaultsEnrollPopup();

                mpe_enroll.Hide();


                // The sort popup is only hidden here; no defaults method is called for it in this
                // sequence.
                mpe_sort.Hide();


                // The ranges popup gets its defaults but no Hide call follows, and its category
                // range panel is made visible next.
                SetDefaultsRangesPopup();


                pnl_category_range.Visible = true;

                // For ListBox "onclick" Event
                string clientIDListBoxSort1 = lbox_sort.ClientID.ToString();
                // Each list box passes its own ClientID to RemoveLinkActivation on click.
                lbox_sort.Attributes.Add("onclick", "return RemoveLinkActivation('" + clientIDListBoxSort1 + "');");

                string clientIDListBoxRange1 = lbox_ranges.ClientID.ToString();
                lbox_ranges.Attributes.Add("onclick", "return RemoveLinkActivation('" + clientIDListBoxRange1 + "');");

                // The remove-sort, remove-range and edit-range links start disabled on the first
                // request.
                lb_remove_sort.Enabled = false;
                lb_remove_range.Enabled = false;
                lb_edit_range.Enabled = false;


                // The starting layout shows the ranges selection area and hides the random
                // selection area.
                ph_selection_random.Visible = false;
                ph_selection_ranges.Visible = true;

                // Test codes and score grades are loaded before the eight test-score popups are
                // given their defaults.
                LoadTestCodes();

                LoadTestScoreGrades();

                // Scheduled emails are loaded on the first request only, along with the other list
                // data.
                LoadScheduledEmails();

                // Test score header and summary areas stay hidden until test score output exists.
                ph_header_test_scores.Visible = false;
                ph_test_summary.Visible = false;

                // Convert.ToInt16 turns a missing session entry into 0, so the first argument is
                // the session year plus one, or 1 when the session has no value. The result is
                // written straight into the top margin box as text.
                txt_top_margin.Text = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1 , "Stu_List_labels_top", "0.0");

                // Test popup 1 follows the same order as the other popups: set its defaults, then
                // hide it.
                SetDefaultsTestScoresPopup1Unfiltered();

                mpe_test1_unfiltered.Hide();

                // The handler receives popup 1's radio list and its min, from and to text boxes,
                // read inline through ClientID.
                rbl_test_scores_1_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_1_unfiltered.ClientID + "', '" + txt_test_min_1_unfiltered.ClientID + "', '" + txt_test_from_1_unfiltered.ClientID + "', '" + txt_test_to_1_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_1_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom = txt_test_date_from_1_unfiltered.ClientID.ToString();
                btn_ok_test_1_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom + "');");

                string clientIDTextDateTo = txt_test_date_to_1_unfiltered.ClientID.ToString();
                btn_ok_test_1_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo + "');");

                // ValidateTestScores takes eight IDs in this order: radio list, min, from, to,
                // date from, date to, grade from and grade to.
                string clientIDRadioTestScore = rbl_test_scores_1_unfiltered.ClientID.ToString();
                string clientIDTextMin = txt_test_min_1_unfiltered.ClientID.ToString();
                string clientIDTextFrom = txt_test_from_1_unfiltered.ClientID.ToString();
                string clientIDTextTo = txt_test_to_1_unfiltered.ClientID.ToString();
                string clientIDGradeFrom = ddl_test_grade_from_1_unfiltered.ClientID.ToString();
                string clientIDGradeTo = ddl_test_grade_to_1_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_1_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore + "', '" + clientIDTextMin + "', '" + clientIDTextFrom + "', '" + clientIDTextTo + "', '" + clientIDTextDateFrom + "', '" + clientIDTextDateTo + "', '" + clientIDGradeFrom + "', '" + clientIDGradeTo + "');");




                // Popups 2 through 8 repeat popup 1's setup with their own _N_unfiltered controls.
                // A change to this wiring has to be copied to each popup to keep them alike.
                SetDefaultsTestScoresPopup2Unfiltered();

                mpe_test2_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_2_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_2_unfiltered.ClientID + "', '" + txt_test_min_2_unfiltered.ClientID + "', '" + txt_test_from_2_unfiltered.ClientID + "', '" + txt_test_to_2_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_2_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom2_unfiltered = txt_test_date_from_2_unfiltered.ClientID.ToString();
                btn_ok_test_2_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom2_unfiltered + "');");

                string clientIDTextDateTo2_unfiltered = txt_test_date_to_2_unfiltered.ClientID.ToString();
                btn_ok_test_2_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo2_unfiltered + "');");

                // The IDs are gathered in the same eight-argument order as popup 1.
                string clientIDRadioTestScore2_unfiltered = rbl_test_scores_2_unfiltered.ClientID.ToString();
                string clientIDTextMin2_unfiltered = txt_test_min_2_unfiltered.ClientID.ToString();
                string clientIDTextFrom2_unfiltered = txt_test_from_2_unfiltered.ClientID.ToString();
                string clientIDTextTo2_unfiltered = txt_test_to_2_unfiltered.ClientID.ToString();
                string clientIDGradeFrom2_unfiltered = ddl_test_grade_from_2_unfiltered.ClientID.ToString();
                string clientIDGradeTo2_unfiltered = ddl_test_grade_to_2_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_2_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore2_unfiltered + "', '" + clientIDTextMin2_unfiltered + "', '" + clientIDTextFrom2_unfiltered + "', '" + clientIDTextTo2_unfiltered + "', '" + clientIDTextDateFrom2_unfiltered + "', '" + clientIDTextDateTo2_unfiltered + "', '" + clientIDGradeFrom2_unfiltered + "', '" + clientIDGradeTo2_unfiltered + "');");

                // Popup 3 gets its defaults and is hidden in the same way.
                SetDefaultsTestScoresPopup3Unfiltered();

                mpe_test3_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_3_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_3_unfiltered.ClientID + "', '" + txt_test_min_3_unfiltered.ClientID + "', '" + txt_test_from_3_unfiltered.ClientID + "', '" + txt_test_to_3_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_3_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom3_unfiltered = txt_test_date_from_3_unfiltered.ClientID.ToString();
                btn_ok_test_3_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom3_unfiltered + "');");

                string clientIDTextDateTo3_unfiltered = txt_test_date_to_3_unfiltered.ClientID.ToString();
                btn_ok_test_3_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo3_unfiltered + "');");

                // Popup 3's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore3_unfiltered = rbl_test_scores_3_unfiltered.ClientID.ToString();
                string clientIDTextMin3_unfiltered = txt_test_min_3_unfiltered.ClientID.ToString();
                string clientIDTextFrom3_unfiltered = txt_test_from_3_unfiltered.ClientID.ToString();
                string clientIDTextTo3_unfiltered = txt_test_to_3_unfiltered.ClientID.ToString();
                string clientIDGradeFrom3_unfiltered = ddl_test_grade_from_3_unfiltered.ClientID.ToString();
                string clientIDGradeTo3_unfiltered = ddl_test_grade_to_3_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_3_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore3_unfiltered + "', '" + clientIDTextMin3_unfiltered + "', '" + clientIDTextFrom3_unfiltered + "', '" + clientIDTextTo3_unfiltered + "', '" + clientIDTextDateFrom3_unfiltered + "', '" + clientIDTextDateTo3_unfiltered + "', '" + clientIDGradeFrom3_unfiltered + "', '" + clientIDGradeTo3_unfiltered + "');");

                // Popup 4 follows the same defaults-then-hide order.
                SetDefaultsTestScoresPopup4Unfiltered();

                mpe_test4_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_4_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_4_unfiltered.ClientID + "', '" + txt_test_min_4_unfiltered.ClientID + "', '" + txt_test_from_4_unfiltered.ClientID + "', '" + txt_test_to_4_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_4_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom4_unfiltered = txt_test_date_from_4_unfiltered.ClientID.ToString();
                btn_ok_test_4_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom4_unfiltered + "');");

                string clientIDTextDateTo4_unfiltered = txt_test_date_to_4_unfiltered.ClientID.ToString();
                btn_ok_test_4_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo4_unfiltered + "');");

                // Popup 4's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore4_unfiltered = rbl_test_scores_4_unfiltered.ClientID.ToString();
                string clientIDTextMin4_unfiltered = txt_test_min_4_unfiltered.ClientID.ToString();
                string clientIDTextFrom4_unfiltered = txt_test_from_4_unfiltered.ClientID.ToString();
                string clientIDTextTo4_unfiltered = txt_test_to_4_unfiltered.ClientID.ToString();
                string clientIDGradeFrom4_unfiltered = ddl_test_grade_from_4_unfiltered.ClientID.ToString();
                string clientIDGradeTo4_unfiltered = ddl_test_grade_to_4_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_4_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore4_unfiltered + "', '" + clientIDTextMin4_unfiltered + "', '" + clientIDTextFrom4_unfiltered + "', '" + clientIDTextTo4_unfiltered + "', '" + clientIDTextDateFrom4_unfiltered + "', '" + clientIDTextDateTo4_unfiltered + "', '" + clientIDGradeFrom4_unfiltered + "', '" + clientIDGradeTo4_unfiltered + "');");

                // Popup 5 follows the same defaults-then-hide order.
                SetDefaultsTestScoresPopup5Unfiltered();

                mpe_test5_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_5_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_5_unfiltered.ClientID + "', '" + txt_test_min_5_unfiltered.ClientID + "', '" + txt_test_from_5_unfiltered.ClientID + "', '" + txt_test_to_5_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_5_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom5_unfiltered = txt_test_date_from_5_unfiltered.ClientID.ToString();
                btn_ok_test_5_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom5_unfiltered + "');");

                string clientIDTextDateTo5_unfiltered = txt_test_date_to_5_unfiltered.ClientID.ToString();
                btn_ok_test_5_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo5_unfiltered + "');");

                // Popup 5's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore5_unfiltered = rbl_test_scores_5_unfiltered.ClientID.ToString();
                string clientIDTextMin5_unfiltered = txt_test_min_5_unfiltered.ClientID.ToString();
                string clientIDTextFrom5_unfiltered = txt_test_from_5_unfiltered.ClientID.ToString();
                string clientIDTextTo5_unfiltered = txt_test_to_5_unfiltered.ClientID.ToString();
                string clientIDGradeFrom5_unfiltered = ddl_test_grade_from_5_unfiltered.ClientID.ToString();
                string clientIDGradeTo5_unfiltered = ddl_test_grade_to_5_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_5_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore5_unfiltered + "', '" + clientIDTextMin5_unfiltered + "', '" + clientIDTextFrom5_unfiltered + "', '" + clientIDTextTo5_unfiltered + "', '" + clientIDTextDateFrom5_unfiltered + "', '" + clientIDTextDateTo5_unfiltered + "', '" + clientIDGradeFrom5_unfiltered + "', '" + clientIDGradeTo5_unfiltered + "');");

                // Popup 6 follows the same defaults-then-hide order.
                SetDefaultsTestScoresPopup6Unfiltered();

                mpe_test6_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_6_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_6_unfiltered.ClientID + "', '" + txt_test_min_6_unfiltered.ClientID + "', '" + txt_test_from_6_unfiltered.ClientID + "', '" + txt_test_to_6_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_6_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom6_unfiltered = txt_test_date_from_6_unfiltered.ClientID.ToString();
                btn_ok_test_6_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom6_unfiltered + "');");

                string clientIDTextDateTo6_unfiltered = txt_test_date_to_6_unfiltered.ClientID.ToString();
                btn_ok_test_6_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo6_unfiltered + "');");

                // Popup 6's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore6_unfiltered = rbl_test_scores_6_unfiltered.ClientID.ToString();
                string clientIDTextMin6_unfiltered = txt_test_min_6_unfiltered.ClientID.ToString();
                string clientIDTextFrom6_unfiltered = txt_test_from_6_unfiltered.ClientID.ToString();
                string clientIDTextTo6_unfiltered = txt_test_to_6_unfiltered.ClientID.ToString();
                string clientIDGradeFrom6_unfiltered = ddl_test_grade_from_6_unfiltered.ClientID.ToString();
                string clientIDGradeTo6_unfiltered = ddl_test_grade_to_6_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_6_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore6_unfiltered + "', '" + clientIDTextMin6_unfiltered + "', '" + clientIDTextFrom6_unfiltered + "', '" + clientIDTextTo6_unfiltered + "', '" + clientIDTextDateFrom6_unfiltered + "', '" + clientIDTextDateTo6_unfiltered + "', '" + clientIDGradeFrom6_unfiltered + "', '" + clientIDGradeTo6_unfiltered + "');");

                // Popup 7 follows the same defaults-then-hide order.
                SetDefaultsTestScoresPopup7Unfiltered();

                mpe_test7_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_7_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_7_unfiltered.ClientID + "', '" + txt_test_min_7_unfiltered.ClientID + "', '" + txt_test_from_7_unfiltered.ClientID + "', '" + txt_test_to_7_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_7_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom7_unfiltered = txt_test_date_from_7_unfiltered.ClientID.ToString();
                btn_ok_test_7_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom7_unfiltered + "');");

                string clientIDTextDateTo7_unfiltered = txt_test_date_to_7_unfiltered.ClientID.ToString();
                btn_ok_test_7_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo7_unfiltered + "');");

                // Popup 7's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore7_unfiltered = rbl_test_scores_7_unfiltered.ClientID.ToString();
                string clientIDTextMin7_unfiltered = txt_test_min_7_unfiltered.ClientID.ToString();
                string clientIDTextFrom7_unfiltered = txt_test_from_7_unfiltered.ClientID.ToString();
                string clientIDTextTo7_unfiltered = txt_test_to_7_unfiltered.ClientID.ToString();
                string clientIDGradeFrom7_unfiltered = ddl_test_grade_from_7_unfiltered.ClientID.ToString();
                string clientIDGradeTo7_unfiltered = ddl_test_grade_to_7_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_7_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore7_unfiltered + "', '" + clientIDTextMin7_unfiltered + "', '" + clientIDTextFrom7_unfiltered + "', '" + clientIDTextTo7_unfiltered + "', '" + clientIDTextDateFrom7_unfiltered + "', '" + clientIDTextDateTo7_unfiltered + "', '" + clientIDGradeFrom7_unfiltered + "', '" + clientIDGradeTo7_unfiltered + "');");

                // Popup 8 is the last of the test-score popups and is set up the same way.
                SetDefaultsTestScoresPopup8Unfiltered();

                mpe_test8_unfiltered.Hide();

                // When Selecting Option Button, Unselect All
                rbl_test_scores_8_unfiltered.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + rbl_test_scores_8_unfiltered.ClientID + "', '" + txt_test_min_8_unfiltered.ClientID + "', '" + txt_test_from_8_unfiltered.ClientID + "', '" + txt_test_to_8_unfiltered.ClientID + "');");

                // For ListBox "onChange" Event
                cbl_include_8_unfiltered.Attributes.Add("onclick", "return CheckBoxListTestScore();");

                // This is to check Required Date From, To
                string clientIDTextDateFrom8_unfiltered = txt_test_date_from_8_unfiltered.ClientID.ToString();
                btn_ok_test_8_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateFrom8_unfiltered + "');");

                string clientIDTextDateTo8_unfiltered = txt_test_date_to_8_unfiltered.ClientID.ToString();
                btn_ok_test_8_unfiltered.Attributes.Add("onclick", "return IsRequiredDate('" + clientIDTextDateTo8_unfiltered + "');");

                // Popup 8's IDs are in the same order as popup 1's.
                string clientIDRadioTestScore8_unfiltered = rbl_test_scores_8_unfiltered.ClientID.ToString();
                string clientIDTextMin8_unfiltered = txt_test_min_8_unfiltered.ClientID.ToString();
                string clientIDTextFrom8_unfiltered = txt_test_from_8_unfiltered.ClientID.ToString();
                string clientIDTextTo8_unfiltered = txt_test_to_8_unfiltered.ClientID.ToString();
                string clientIDGradeFrom8_unfiltered = ddl_test_grade_from_8_unfiltered.ClientID.ToString();
                string clientIDGradeTo8_unfiltered = ddl_test_grade_to_8_unfiltered.ClientID.ToString();

                // This is "OK"
                btn_ok_test_8_unfiltered.Attributes.Add("onclick", "return ValidateTestScores('" + clientIDRadioTestScore8_unfiltered + "', '" + clientIDTextMin8_unfiltered + "', '" + clientIDTextFrom8_unfiltered + "', '" + clientIDTextTo8_unfiltered + "', '" + clientIDTextDateFrom8_unfiltered + "', '" + clientIDTextDateTo8_unfiltered + "', '" + clientIDGradeFrom8_unfiltered + "', '" + clientIDGradeTo8_unfiltered + "');");

                // Here is the Dynamic Javascript for the Find in Targets
                string clientIDTextFind = txt_find.ClientID.ToString();
                // ListBoxFind runs on each key release in txt_find and receives the text box ID
                // first and the student names list second.
                string clientIDArchivesTargetList = lbox_student_names.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + clientIDTextFind + "' , '" + clientIDArchivesTargetList + "');");


                // Only the building at index 0 is checked. When its lic_State equals MN, five more
                // options with values 3 to 7 are added after the items ddl_selection already
                // holds; for any other state they are not added.
                if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "MN")
                {
                    // Example 3
                    ddl_selection.Items.Add(new ListItem("Nonresidents", "3"));

                    // Example 4
                    ddl_selection.Items.Add(new ListItem("Special Education", "4"));

                    // Example 5
                    ddl_selection.Items.Add(new ListItem("Post Secondary", "5"));

                    // Example 6
                    ddl_selection.Items.Add(new ListItem("State Aid Category other than zero", "6"));

                    // Example 7
                    ddl_selection.Items.Add(new ListItem("Percent enrolled other than 100", "7"));
                }

                

                // On the first request the search, save, delete, clear and both export buttons
                // start disabled, and the data area is hidden.
                btn_search.Enabled = false;
                btn_save_report.Enabled = false;
                btn_delete_report.Enabled = false;
                btn_clear.Enabled = false;
                btn_export.Enabled = false;
                btn_labels_export.Enabled = false;
                ph_data.Visible = false;


            }
        }

        /// <summary>
        /// Converts each of the current user's privilege levels into a ViewState flag: any level
        /// other than 3 gives true and level 3 gives false. For example, PasswordsPriv 1 sets
        /// view_passwords true, 3 sets it false, and 0 or 2 also give true. Because Page_Load calls
        /// this only on the first request, the flags keep these values for every later postback of
        /// the page.
        /// </summary>
        protected void LoadUserPrivs()
        {
            // Called with 8 before any settings are read; each flag below then calls
            // GetCurrentUserSettings again for its own level.
            CurrentUserSettings.GetCurrentUserPriv(8);
            // Only the value 3 clears the flag, so any level other than 3 enables password
            // viewing.
            if (CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv != 3)
            {
                view_passwords = true;
            }
            else
            {
                view_passwords = false;
            }

            // SensitivePriv uses the same rule: only level 3 turns view_sensitive off.
            if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
            {
                view_sensitive = true;
            }
            else
            {
                view_sensitive = false;
            }

            // StateRptPriv controls view_stateRpt under the same rule.
            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv != 3)
            {
                view_stateRpt = true;
            }
            else
            {
                view_stateRpt = false;
            }

            // DisciplinePriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv != 3)
            {
                view_disciplinePriv = true;
            }
            else
            {
                view_disciplinePriv = false;
            }

            // HealthPriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().HealthPriv != 3)
            {
                view_HealthPriv = true;
            }
            else
            {
                view_HealthPriv = false;
            }

            // PeriodAttendancePriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().PeriodAttendancePriv != 3)
            {
                view_PeriodAttendancePriv = true;
            }
            else
            {
                view_PeriodAttendancePriv = false;
            }

            // StuGenDataPriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv != 3)
            {
                view_StuGenDataPriv = true;
            }
            else
            {
                view_StuGenDataPriv = false;
            }

            // LunchPriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().LunchPriv != 3)
            {
                view_LunchPriv = true;
            }
            else
            {
                view_LunchPriv = false;
            }

            // SchedulesPriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv != 3)
            {
                view_SchedulesPriv = true;
            }
            else
            {
                view_SchedulesPriv = false;
            }

            // GradesPriv follows the same not-3 test.
            if (CurrentUserSettings.GetCurrentUserSettings().GradesPriv != 3)
            {
                view_GradesPriv = true;
            }
            else
            {
                view_GradesPriv = false;
            }

            // ActivitiesPriv is the eleventh and last level mapped; any new flag needs both a
            // ViewState property and a branch here.
            if (CurrentUserSettings.GetCurrentUserSettings().ActivitiesPriv != 3)
            {
                view_ActivitiesPriv = true;
            }
            else
            {
                view_ActivitiesPriv = false;
            }
        }
    }
