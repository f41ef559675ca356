/*
 * Runs a beginning-of-year checklist page in which each checklist item is a CheckBox. Its Checked
 * state is stored per building in a year-specific table, with one row per CheckboxName and
 * BuildingNum, and building 0 holds the district-level items. On the first request Page_Load fills
 * the buildings dropdown, trims the modules dropdown for the login level, and shows the module
 * panel last chosen by the user. menu_selecting shows one PlaceHolder, panelCheckboxCheck loads
 * that panel's stored states and writes its "(n of m)" count, and menuItemDone turns a full count
 * into a check mark on the module's menu text. checkbox_Checked writes each click back to the
 * table, and buildingProgressBar recomputes the overall percentage on every request. The selected
 * buildings dropdown position is kept in session as theIndex and read by most methods.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Services;
using System.Data.SqlClient;
using System.Security;
using MySql.Data.MySqlClient;

namespace ZENRETIX
{
    public partial class school_year_checklist : System.Web.UI.Page
    {
        //Fields for tracking
        public Boolean isFirstTime
        {
            // Read from the session under "isFirstTime". With no session entry the flag reads as
            // false, and selectBuilding then does not append the building-only module items.
            get
            {
                if (Session["isFirstTime"] == null)
                {
                    return false;
                }
                return (Boolean)Session["isFirstTime"];
            }
            set
            {
                Session["isFirsttime"] = value;
            }

        }
        //assign Index
        public int theIndex
        {
            // Position of the selected entry in ddl_buildings, kept in session so it is still
            // there on later postbacks. With no session entry it reads as 0, the "District" entry
            // that BuildBuildingListDDL puts first. Most methods overwrite it from SelectedIndex
            // right before use, where -1 means nothing is selected.
            get
            {
                if (Session["theIndex"] == null)
                {
                    return 0;
                }
                else return (int)Session["theIndex"];
            }
            set
            {
                Session["theIndex"] = value;
            }
        }

        /// <summary>
        /// On the first request the steps run in a fixed order: read the dropdown index, restore
        /// and check the saved module choice, fill the buildings list, show the module panel, then
        /// trim the module list and load the stored checkbox states. The progress bar is recomputed
        /// on every request.
        /// </summary>
        protected void Page_Load(System.Object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            if (!this.Page.IsPostBack)
            {
                // This is read before BuildBuildingListDDL fills the dropdown, so it reflects
                // whatever selection the control already has. If there is none it is -1, which
                // menu_selecting checks before it looks up a building.
                theIndex = this.ddl_buildings.SelectedIndex;
                // Restores the module this user chose last time and falls back to the dropdown's
                // current value. checkMenuItemSelect then maps any value the login level does not
                // offer to "0". This matters because menu_selecting assigns the result to
                // SelectedValue, which throws for a value that is not in the list.
                String request = PrireTia.Common.LoadPreference("ddl_modules_item", ddl_modules_item.SelectedValue);
                String check = this.checkMenuItemSelect(request);

                // Convert.ToInt16 turns a missing session value into 0, which BuildBuildingListDDL
                // rejects as an invalid year. A stored value outside the Int16 range throws
                // OverflowException.
                int schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
                Int16 theBuilding = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                BuildBuildingListDDL(schoolYear);
                // A non-zero login building means the user works inside one building, so the
                // building chooser and its label are hidden. At 0, the district level, they stay
                // visible.
                if (theBuilding != 0)
                {
                    this.ddl_buildings.Visible = false;
                    this.lbl_view_building.Visible = false;
                }
                // Runs before buildingsList trims the module list. This works only because
                // checkMenuItemSelect has already replaced any value that the trim removes at
                // district level.
                menu_selecting(check);
                isFirstTime = true;
                // Passing true loads every stored row of the login building into its checkbox and
                // enables it, besides adding or removing module items for the district or building
                // level.
                this.buildingsList(theBuilding, true);

                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // Only lic_State "IA" and "NE" get the longer instruction text; other states keep
                // the markup text. A CheckBox keeps its Text in view state, so setting it once on
                // the first request carries it through later postbacks.
                if (state == "IA")
                {
                    cb_review_student_absence_reason.Text = "<a href='edit_reasons_cutoffs.aspx'>Period Attendance->Data->Edit Reasons and Cutoffs</a><br /> Review the following: Reasons for students' absences (Add or Delete as necessary); Cutoffs for full/half day attendance (Adjust cutoff values as needed); Checkmarks in the 'Include in conversion' column (Review all checkmarks); Edit the section titled Period Attendance settings for RalvoBex or SIF submission for all grade levels and buildings to reflect the actual process your district uses for taking period attendance; When Period Attendance settings for RalvoBex or SIF submission have been completed, check the checkbox for Attendance is ready to send via SIF for all buildings. <br /><br /><br />";
                }
                else
                if (state == "NE")
                {
                    cb_review_student_absence_reason.Text = "<a href='edit_reasons_cutoffs.aspx'>Period Attendance->Data->Edit Reasons and Cutoffs</a><br /> Review the following: Reasons for students' absences (Add or Delete as necessary); Cutoffs for full/half day attendance (Adjust cutoff values as needed); Checkmarks in the 'Include in conversion' column (Review all checkmarks); Edit the section titled Period Attendance settings for RalvoBex or SIF submission for all grade levels and buildings to reflect the actual process your district uses for taking period attendance. <br /><br /><br />";
                }
            
            }
            // Sits outside the first-request block, so the percentage is recomputed on every
            // request from the checkboxes' current Checked values. On a postback this runs before
            // control event handlers, which is why buildingListDistrictView calls it again after a
            // building change.
            buildingProgressBar();
        }

        /// <summary>
        /// Handler for the modules dropdown. It shows the chosen panel first and then saves the
        /// value as the user's preference, which Page_Load restores on a later visit.
        /// </summary>
        protected void menu_select(object sender, EventArgs e)
        {
            // SelectedValue comes straight from the list, so it is always a value the list still
            // holds and needs no check through checkMenuItemSelect.
            this.menu_selecting(this.ddl_modules_item.SelectedValue);
            PrireTia.Common.SavePreference("ddl_modules_item", ddl_modules_item.SelectedValue);
        }

        /// <summary>
        /// Hides every module panel, refreshes the state-specific texts, and selects menuLoad in
        /// the dropdown. It then shows and counts only the matching panel, so at most one panel is
        /// visible afterwards. Value "0" and any value not handled below leave only the heading
        /// texts updated.
        /// </summary>
        protected void menu_selecting(String menuLoad)
        {
            // A login building of 0 means the district level. In that case each count uses
            // bldgNum, the building picked in ddl_buildings; otherwise the login building is
            // counted and the dropdown is ignored.
            int theBuilding = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            Int16 bldgNum = 0;
            // -1 means no dropdown selection. bldgNum then stays 0, so district-level counts fall
            // back to building 0's rows.
            if (theIndex != -1)
            {
                bldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(theIndex).lic_Number);
            }

            // Every panel is hidden first so that switching modules never leaves the previous
            // panel showing next to the new one.
            this.ph_welcome.Visible = false;
            this.ph_zenretix_modules.Visible = false;
            this.ph_schedule.Visible = false;
            this.ph_grading.Visible = false;
            this.ph_message_center.Visible = false;
            this.ph_online_parent_access.Visible = false;
            this.ph_online_parent_regist.Visible = false;
            this.ph_online_modules.Visible = false;
            this.ph_free_reduced_lunch.Visible = false;
            this.ph_tuition_fees.Visible = false;
            this.ph_point_of_sale.Visible = false;
            this.ph_mn_state_report.Visible = false;
            this.ph_ne_state_report.Visible = false;
            this.ph_ia_state_report.Visible = false;
            this.ph_wi_state_report.Visible = false;
            this.ph_standards_benchmarks.Visible = false;
            this.ph_health.Visible = false;
            this.ph_lunch_module.Visible = false;
            this.ph_period_attendance.Visible = false;
            this.ph_integration.Visible = false;
            this.ph_online_payments.Visible = false;
            this.ph_activities.Visible = false;
            this.ph_digitalEquity.Visible = false;

            // Re-run on every panel switch so the welcome year and the state-specific help text
            // are current before any panel becomes visible.
            this.correctText();

            // Setting a value that is missing from the list throws ArgumentOutOfRangeException.
            // Page_Load and buildingListDistrictView therefore pass values through
            // checkMenuItemSelect first.
            this.ddl_modules_item.SelectedValue = menuLoad;
            // The welcome panel has no checkboxes, so nothing is counted for it.
            if (menuLoad == "0")
            {
                this.ph_welcome.Visible = true;
            }
            else if (menuLoad == "1")
            {
                this.ph_zenretix_modules.Visible = true;
                // Example: logged in at building 3, theBuilding is 3 and that building is counted.
                // Logged in at district with building 5's entry selected in the dropdown,
                // theBuilding is 0 and bldgNum 5 is counted instead. Every numbered module below
                // follows this same pattern.
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_zenretix_modules, lbl_zenretix_modules_count, "1", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_zenretix_modules, lbl_zenretix_modules_count, "1", theBuilding);
                }
            }
            else if (menuLoad == "2")
            {
                this.ph_schedule.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_schedule, lbl_schedule_count, "2", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_schedule, lbl_schedule_count, "2", theBuilding);
                }

            }
            else if (menuLoad == "3")
            {
                this.ph_grading.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_grading, lbl_grading_count, "3", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_grading, lbl_grading_count, "3", theBuilding);
                }
            }
            else if (menuLoad == "4")
            {
                this.ph_message_center.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_message_center, lbl_message_center_count, "4", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_message_center, lbl_message_center_count, "4", theBuilding);
                }
            }
            else if (menuLoad == "5")
            {
                this.ph_online_parent_access.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_online_parent_access, lbl_online_parent_access_count, "5", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_online_parent_access, lbl_online_parent_access_count, "5", theBuilding);
                }
            }
            else if (menuLoad == "6")
            {
                this.ph_online_parent_regist.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_online_parent_regist, lbl_online_parent_regist_count, "6", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_online_parent_regist, lbl_online_parent_regist_count, "6", theBuilding);
                }
            }
            else if (menuLoad == "7")
            {
                this.ph_online_modules.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_online_modules, lbl_online_modules_count, "7", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_online_modules, lbl_online_modules_count, "7", theBuilding);
                }
            }
            else if (menuLoad == "8")
            {
                this.ph_free_reduced_lunch.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_free_reduced_lunch, lbl_free_reduced_lunch_count, "8", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_free_reduced_lunch, lbl_free_reduced_lunch_count, "8", theBuilding);
                }
            }
            else if (menuLoad == "9")
            {
                this.ph_tuition_fees.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_tuition_fees, lbl_tuition_fees_count, "9", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_tuition_fees, lbl_tuition_fees_count, "9", theBuilding);
                }
            }
            else if (menuLoad == "10")
            {
                this.ph_point_of_sale.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_point_of_sale, lbl_point_of_sale_count, "10", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_point_of_sale, lbl_point_of_sale_count, "10", theBuilding);
                }
            }
            else if (menuLoad == "11")
            {

                // All four state panels share module value "11", and lic_State decides which one
                // is shown and counted. For a state other than these four, no panel becomes
                // visible under "11".
                string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                if (state == "MN")
                {
                    this.ph_mn_state_report.Visible = true;
                    if (theBuilding == 0)
                    {
                        this.panelCheckboxCheck(ph_mn_state_report, lbl_mn_state_report_count, "11", bldgNum);
                    }
                    else
                    {
                        this.panelCheckboxCheck(ph_mn_state_report, lbl_mn_state_report_count, "11", theBuilding);
                    }
                }
                if (state == "NE")
                {
                    this.ph_ne_state_report.Visible = true;
                    if (theBuilding == 0)
                    {
                        this.panelCheckboxCheck(ph_ne_state_report, lbl_ne_state_report_count, "11", bldgNum);
                    }
                    else
                    {
                        this.panelCheckboxCheck(ph_ne_state_report, lbl_ne_state_report_count, "11", theBuilding);
                    }
                }
                if (state == "IA")
                {
                    this.ph_ia_state_report.Visible = true;
                    if (theBuilding == 0)
                    {
                        this.panelCheckboxCheck(ph_ia_state_report, lbl_ia_state_report_count, "11", bldgNum);
                    }
                    else
                    {
                        this.panelCheckboxCheck(ph_ia_state_report, lbl_ia_state_report_count, "11", theBuilding);
                    }
                }
                if (state == "WI")
                {
                    this.ph_wi_state_report.Visible = true;
                    if (theBuilding == 0)
                    {
                        this.panelCheckboxCheck(ph_wi_state_report, lbl_wi_state_report_count, "11", bldgNum);
                    }
                    else
                    {
                        this.panelCheckboxCheck(ph_wi_state_report, lbl_wi_state_report_count, "11", theBuilding);
                    }
                }
            }
            else if (menuLoad == "12")
            {
                this.ph_period_attendance.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_period_attendance, lbl_period_attendance_count, "12", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_period_attendance, lbl_period_attendance_count, "12", theBuilding);
                }
            }
            else if (menuLoad == "13")
            {
                this.ph_standards_benchmarks.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_standards_benchmarks, lbl_standards_benchmarks_count, "13", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_standards_benchmarks, lbl_standards_benchmarks_count, "13", theBuilding);
                }
            }
            else if (menuLoad == "14")
            {
                this.ph_health.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_health, lbl_health_count, "14", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_health, lbl_health_count, "14", theBuilding);
                }
            }
            else if (menuLoad == "15")
            {
                this.ph_lunch_module.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_lunch_module, lbl_lunch_module_count, "15", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_lunch_module, lbl_lunch_module_count, "15", theBuilding);
                }
            }
            else if (menuLoad == "16")
            {
                this.ph_integration.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_integration, lbl_integration_count, "16", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_integration, lbl_integration_count, "16", theBuilding);
                }
            }
            else if (menuLoad == "17")
            {
                this.ph_online_payments.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_online_payments, lbl_online_payments_count, "17", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_online_payments, lbl_online_payments_count, "17", theBuilding);
                }
            }
            else if (menuLoad == "18")
            {
                this.ph_activities.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_activities, lbl_activities_count, "18", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_activities, lbl_activities_count, "18", theBuilding);
                }
            }
            else if (menuLoad == "19")
            {
                this.ph_digitalEquity.Visible = true;
                if (theBuilding == 0)
                {
                    this.panelCheckboxCheck(ph_digitalEquity, lbl_digitalEquityCount, "19", bldgNum);
                }
                else
                {
                    this.panelCheckboxCheck(ph_digitalEquity, lbl_digitalEquityCount, "19", theBuilding);
                }
            }
        }

        /// <summary>
        /// Adjusts the modules dropdown for the building level and, when checkboxEnabled is true,
        /// pushes that building's stored rows into their checkboxes. At building 0 a set of
        /// building-level modules is removed; for any other building, "9" and "19" are removed.
        /// </summary>
        protected void buildingsList(int building, Boolean checkboxEnabled)
        {
            if (building == 0)
            {
                // FindByValue returns null when an item is absent, so each removal is guarded.
                // Calling this again after the items are already gone leaves the list unchanged.
                ListItem tableSched = this.ddl_modules_item.Items.FindByValue("2");
                ListItem tableGrad = this.ddl_modules_item.Items.FindByValue("3");
                ListItem tablePerAttend = this.ddl_modules_item.Items.FindByValue("12");
                ListItem tableStandBench = this.ddl_modules_item.Items.FindByValue("13");
                ListItem tableHealth = this.ddl_modules_item.Items.FindByValue("14");
                ListItem tableLunchMod = this.ddl_modules_item.Items.FindByValue("10");
                ListItem tableIntCust = this.ddl_modules_item.Items.FindByValue("11");
                ListItem tableMessageCenter = this.ddl_modules_item.Items.FindByValue("4");
                ListItem tableOnlinePayments = this.ddl_modules_item.Items.FindByValue("17");
                ListItem tableActivities = this.ddl_modules_item.Items.FindByValue("18");
                ListItem tableZENRETIXModules = this.ddl_modules_item.Items.FindByValue("6");

                if (tableSched != null)
                {
                    this.ddl_modules_item.Items.Remove(tableSched);
                }
                if (tableGrad != null)
                {
                    this.ddl_modules_item.Items.Remove(tableGrad);
                }
                if (tablePerAttend != null)
                {
                    this.ddl_modules_item.Items.Remove(tablePerAttend);
                }
                if (tableStandBench != null)
                {
                    this.ddl_modules_item.Items.Remove(tableStandBench);
                }
                if (tableHealth != null)
                {
                    this.ddl_modules_item.Items.Remove(tableHealth);
                }
                if (tableLunchMod != null)
                {
                    this.ddl_modules_item.Items.Remove(tableLunchMod);
                }
                if (tableIntCust != null)
                {
                    this.ddl_modules_item.Items.Remove(tableIntCust);
                }
                if (tableMessageCenter != null)
                {
                    this.ddl_modules_item.Items.Remove(tableMessageCenter);
                }
                if (tableOnlinePayments != null)
                {
                    this.ddl_modules_item.Items.Remove(tableOnlinePayments);
                }
                if (tableActivities != null)
                {
                    this.ddl_modules_item.Items.Remove(tableActivities);
                }
                if (tableZENRETIXModules == null)
                {
                    this.ddl_modules_item.Items.Add(new ListItem("Tuition/Fees", "9"));
                }
            }
            else
            {
                // A specific building is never offered "Tuition/Fees" (value 9) or value 19 in the
                // modules list.
                ListItem tableFeesCust = this.ddl_modules_item.Items.FindByValue("9");
                if (tableFeesCust != null)
                {
                    this.ddl_modules_item.Items.Remove(tableFeesCust);
                }

                 ListItem tableDigitalEquity = this.ddl_modules_item.Items.FindByValue("19");
                if (tableDigitalEquity != null)
                {
                    this.ddl_modules_item.Items.Remove(tableDigitalEquity);
                }


            }

            // With false, the caller loads the checkbox states itself. buildingListDistrictView
            // does this to show a building's boxes disabled.
            if (checkboxEnabled == true)
            {
                String tableCheckboxList = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");
                // Reads every stored row for the building. A row whose CheckboxName matches no
                // control found from update_panel_main is skipped without error.
                DataTable buildingCheckDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableCheckboxList + " WHERE BuildingNum = '" + building + "';");
                for (int i = 0; i < buildingCheckDT.Rows.Count; i++)
                {
                    Boolean check = Convert.ToBoolean(buildingCheckDT.Rows[i]["Checked"]);
                    String name = buildingCheckDT.Rows[i]["CheckboxName"].ToString();
                    // The stored CheckboxName has to equal a control ID that FindControl can reach
                    // from update_panel_main for the row to affect the page.
                    CheckBox findME = (CheckBox)this.update_panel_main.FindControl(name);
                    if (findME != null)
                    {
                        findME.Enabled = true;
                        findME.Visible = true;
                        findME.Checked = check;
                        // The markup must keep each checkbox directly inside its module
                        // PlaceHolder, with the count Label as that placeholder's third control.
                        // Otherwise these casts or the index throw.
                        PlaceHolder ph = (PlaceHolder)findME.Parent;
                        Label lbl = (Label)ph.Controls[2];
                        // The owning panel is recounted once per matching row, so its label and
                        // menu mark end up reflecting the last recount, made after all earlier
                        // rows were applied.
                        this.panelCheckboxCheck(ph, lbl, ddl_modules_item.SelectedValue, building);
                    }
                }
            }
        }

        /// <summary>
        /// Reads all stored rows for the building and keeps only those whose checkbox is a direct
        /// child of ph. It copies each stored Checked value onto its control and counts how many
        /// are set. Example: rows for five of the panel's boxes, three stored as checked, give "(3
        /// of 5)" on label_count. menuItemDone then receives both totals to mark or unmark the
        /// module.
        /// </summary>
        protected void panelCheckboxCheck(PlaceHolder ph, Label label_count, String menuItemValue, int building)
        {
            int checkboxChecked = 0;
            int totalCheckbox = 0;
            String tableCheckboxList = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");
            DataTable buildingCheckDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableCheckboxList + " WHERE BuildingNum = '" + building + "';");

            for (int i = 0; i < buildingCheckDT.Rows.Count; i++)
            {
                Boolean check = Convert.ToBoolean(buildingCheckDT.Rows[i]["Checked"]);
                String name = buildingCheckDT.Rows[i]["CheckboxName"].ToString();
                // Rows for checkboxes on other panels are fetched too, and the Contains test below
                // filters them out.
                CheckBox findME = (CheckBox)this.update_panel_main.FindControl(name);

                if (findME != null)
                {
                    // Controls.Contains checks direct children only, so a checkbox nested inside
                    // another control within the placeholder is neither counted nor updated here.
                    if (ph.Controls.Contains(findME))
                    {
                        totalCheckbox++;
                        // The stored value overwrites whatever the control held, so every recount
                        // also resyncs the panel with the table.
                        findME.Checked = check;
                        if (findME.Checked == true)
                        {
                            checkboxChecked++;
                        }
                    }
                }
            }

            // With no matching rows this reads "(0 of 0)". Because both counts are equal,
            // menuItemDone treats that panel as finished.
            label_count.Text = "(" + checkboxChecked + " of " + totalCheckbox + ")";
            menuItemDone(ph, checkboxChecked, totalCheckbox);
        }

        /// <summary>
        /// Event handler that expects a CheckBox as sender. It stores the box's new state for the
        /// login building, then recounts the box's panel so the label and menu mark match what was
        /// written.
        /// </summary>
        public void checkbox_Checked(System.Object sender, System.EventArgs e)
        {
            CheckBox theCheckbox = ((CheckBox)(sender));
            String checkboxName = theCheckbox.ID.ToString();
            Boolean checkboxChecked = theCheckbox.Checked;
            // The session must hold a CurrentUserSettings under "currUserObject", or the cast or
            // the property access throws. A null UserName is stored as an empty string.
            String username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            String tableCheckboxList = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");

             // This is the login building, not the dropdown's building. At district login it is 0,
             // so the update targets the district row of this checkbox name.
             int theBuilding = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // The bool concatenates as True or False, which MySQL reads as its boolean keywords,
            // and NOW() stamps the database server's time. Only an existing row is updated, so a
            // checkbox with no row for this building stores nothing and the count below does not
            // include it.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableCheckboxList + " SET Checked=" + checkboxChecked + ", UpdateUsername= '" + MySqlHelper.EscapeString(username ?? "") + "', UpdateDate=NOW()  WHERE CheckboxName='" + MySqlHelper.EscapeString(checkboxName) + "' AND BuildingNum = '" + theBuilding + "';");

            PlaceHolder ph = (PlaceHolder)theCheckbox.Parent;
            // Same layout rule as in buildingsList: the placeholder's third control must be its
            // count Label.
            Label lbl = (Label)ph.Controls[2];
            // The panel's count is rebuilt from the table, so the label shows the state just
            // written rather than only the control's own value.
            this.panelCheckboxCheck(ph, lbl, ddl_modules_item.SelectedValue, theBuilding);
        }

        /// <summary>
        /// Sets rpb_progress to a whole-number percentage. The numerator is tallied from the
        /// Checked values of named checkbox controls. The denominator is the number of distinct
        /// stored rows for the viewed building; it is taken whole in district view and reduced by
        /// fixed amounts per state otherwise.
        /// </summary>
        public void buildingProgressBar()
        {
            double totalCheckboxCount = 0, checkedCount = 0;

            String tableCheckboxList = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");
            String queryString;
            // Decides which building's rows supply the denominator: the one picked in the
            // dropdown, or the login building.
            bool logged = Lic_Specs.LoggedIntoDistrict();

            int theBuilding = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            short bldgNum;

            // Overwrites the session index with the dropdown's current position before looking up
            // that position's building.
            theIndex = this.ddl_buildings.SelectedIndex;
            bldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(theIndex).lic_Number);
            if (logged)
            {
                // DISTINCT collapses rows that repeat all five selected columns, so exact
                // duplicates add nothing to the denominator.
                queryString = "SELECT DISTINCT CheckboxName, Checked, UpdateUsername, UpdateDate, BuildingNum FROM " + tableCheckboxList + " WHERE BuildingNum = " + bldgNum + ";";
            }
            else
            {
                queryString = "SELECT DISTINCT CheckboxName, Checked, UpdateUsername, UpdateDate, BuildingNum FROM " + tableCheckboxList + " WHERE BuildingNum = " + theBuilding + ";";
            }
            DataTable buildingDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);

            // These four boxes add to the tally in every view.
            if (this.cb_locker_num_combination.Checked)
            {
                checkedCount = checkedCount + 1;
            }
            if (this.cb_import_student_lunch_status.Checked)
            {
                checkedCount = checkedCount + 1;
            }
            if (this.cb_uncheck_last_year.Checked)
            {
                checkedCount = checkedCount + 1;
            }
            if (this.cb_check_this_year.Checked)
            {
                checkedCount = checkedCount + 1;
            }

            // District view, meaning the first dropdown entry while logged into the district,
            // tallies only the district-level boxes listed here.
            if ((theIndex == 0) && (logged == true))
            {
                if (this.cb_school_days_in_session.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_graduation_date.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_parent_lunch_alerts.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_toggle_parent_regist.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_roll_over_lunch_balances.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_account_balances.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_edit_fees.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_digitalEquity.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_digitalEquityNewStudents.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
            }
            else
            {
                // Any other view tallies the building-level boxes. This includes a district login
                // with a building selected, and any building login.
                if (this.cb_add_coach_advisor_info.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_end_term_dates.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_enter_sub_teacher.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_assign_advisors.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_export_information.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_give_new_personel_username_pass.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_give_new_teacher_username_pass.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_review_fields.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_update_comment_specED_tab.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_flags_checked.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_enter_sport_roster.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_review_access_settings.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_parent_alerts.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_new_portal_student_username_password.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_new_student_usernmae_password.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_update_submitted_summer_contacts.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_update_submitted_summer_students.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_parent_access_schedules.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_what_parents_submit.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_test_message_center.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_schedule_not_complete.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_schedule_lock.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_prerequisites.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_course_data.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_send_report_cards.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_transcript_linker.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_standardized_test_score_visible.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_credit_checker.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_review_student_absence_reason.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_absent_tardy_letter.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_last_year_benchmarks_standards.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_bulk_load_report_card_forms.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_add_remove_health_history_category.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_allow_parent_view_health_history.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_medical_emergency.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_adjust_lunch_contacts.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_federal_state_lunch_reimburse.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_new_teacher_personel_lunch_account.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_determine_free_lunch.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_import_direct_certification_files.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_print_direct_certification.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_new_user_username_password.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_pos_preferences.Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                if (this.cb_review_online_payment.Checked)
                {
                    checkedCount = checkedCount + 1;
                }

            }

            // In district view the denominator is the full distinct row count, with nothing
            // subtracted.
            if ((theIndex == 0)&& (logged == true))
            {
                totalCheckboxCount = buildingDT.Rows.Count;
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // State-specific boxes add to the tally only when the login or the dropdown points
                // at a non-zero building or position.
                if (theBuilding != 0 || theIndex != 0)
                {
                    if (this.cb_mn_import_enrollment_history.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_mn_state_id.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_mn_ralvobex.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                }
                // Example: 60 distinct rows give a denominator of 60 - 6 - 5 - 4 = 45.
                totalCheckboxCount = buildingDT.Rows.Count - 6 - 5 - 4;

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                if (theBuilding != 0 || theIndex != 0)
                {
                    if (this.cb_ia_check_state_report_page.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ia_import_enrollment_history.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ia_spec_ed.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ia_liep.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_set_district_gender_x_list.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_set_district_sex_gender_settings.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_set_district_sex_gender_edits.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                }
                // Example: 60 distinct rows give a denominator of 60 - 3 - 5 - 4 = 48.
                totalCheckboxCount = buildingDT.Rows.Count - 3 - 5 - 4;
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                if (theBuilding != 0 || theIndex != 0)
                {
                    if (this.cb_ne_adviser.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ne_state_reporting.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ne_enrollment_history.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ne_program_history.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_ne_ralvobex_settings.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                }
                // Example: 60 distinct rows give a denominator of 60 - 3 - 6 - 4 = 47.
                totalCheckboxCount = buildingDT.Rows.Count - 3 - 6 - 4;
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                if (theBuilding != 0 || theIndex != 0)
                {
                    if (this.cb_wi_wisedata.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_wi_wiseid.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_wi_ralvobex_settings.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                    if (this.cb_wi_child_count_date.Checked)
                    {
                        checkedCount = checkedCount + 1;
                    }
                }
                // Example: 60 distinct rows give a denominator of 60 - 3 - 6 - 5 = 46.
                totalCheckboxCount = buildingDT.Rows.Count - 3 - 6 - 5;
            }

            // Both counts are doubles, so the division keeps its fraction. Example: 12 of 45 gives
            // 26.67, which rounds to 27. Math.Round uses banker's rounding by default, so an exact
            // 50.5 becomes 50.
            double x = (checkedCount / totalCheckboxCount) * 100;
            x = Math.Round(x);
            this.rpb_progress.Value = x;
        }

        /// <summary>
        /// Writes the welcome heading from the session year and swaps in state-specific help text
        /// for the course data import box. For "IA" it also swaps the new teacher box text. A state
        /// outside the four listed keeps the markup texts.
        /// </summary>
        protected void correctText()
        {
            String state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            int schoolYear;
            // A missing session value converts to 0, so the heading would then read "Welcome to
            // the 0 School Year!".
            schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
            this.lbl_welcome.Text = "Welcome to the " + schoolYear + " School Year!";
            if (state == "MN")
            {
                this.cb_import_course_data.Text = "<a href='import_course_data.aspx'>Schedules->Course->Import Course Data</a><br /> If you have made changes to your course data for State Reporting requirements after you rolled up last years data, you can import those changes. This would be for MCCC.<br /><br /><br />";
            }
            else if (state == "IA")
            {
                this.cb_import_course_data.Text = "<a href='import_course_data.aspx'>Schedules->Course->Import Course Data</a><br /> If you have made changes to your course data for State Reporting requirements after you rolled up last year's data, you can import those changes. This would be for SCED. (- PLEASE NOTE - If you have made a lot of changes in last year's SCED Codes  you should not import because you may overwrite the changes you have made)<br /><br /><br />";
                this.cb_give_new_teacher_username_pass.Text = "<a href='teachers.aspx'>Attendance->Staff->Teachers</a><br /> New teachers should be entered and given usernames and passwords for the grade book. When you do this it will ask you if this is the 'Same Teacher, New Teacher, or Existing Teacher from last year.'  Choose 'New Teacher', click 'OK', then click 'UPDATE'. Make sure to check the 'Building Access' flag for each building in which they will be teaching. Outgoing teachers who have been replaced should have the new teacher's name entered in place of the outgoing teacher's name. <br /><br /> <b>Fun Fact:</b> This puts the new teacher's name in the course data for easier scheduling.<br /><br /><br />";

            }
            else if (state == "NE")
            {
                this.cb_import_course_data.Text = "<a href='import_course_data.aspx'>Schedules->Course->Import Course Data</a><br /> If you have made changes to your course data for State Reporting requirements after you rolled up last years data, you can import those changes. This would be for Student Grades Files.<br /><br /><br />";
            }
            else if (state == "WI")
            {
                this.cb_import_course_data.Text = "<a href='import_course_data.aspx'>Schedules->Course->Import Course Data</a><br /> If you have made changes to your course data for State Reporting requirements after you rolled up last years data, you can import those changes. This would be for CWCS.<br /><br /><br />";
            }
        }

        /// <summary>
        /// Puts a leading ✔ on the module's dropdown text when every counted box on ph is checked,
        /// and writes the plain text back otherwise. ph is matched by reference against each
        /// placeholder field. Each branch looks its item up by value and does nothing if that item
        /// has been removed from the list.
        /// </summary>
        protected void menuItemDone(PlaceHolder ph, int checkboxChecked, int totalCheckbox)
        {
            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // Equal counts include 0 of 0, so a panel with no stored rows for the building is
            // shown as done.
            if (checkboxChecked == totalCheckbox)
            {
                if (ph == ph_zenretix_modules)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("1");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔zenretix Modules";
                    }
                }
                else if (ph == ph_schedule)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("2");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Schedule";
                    }
                }
                else if (ph == ph_grading)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("3");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Grading";
                    }
                }
                else if (ph == ph_message_center)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("4");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Message Center";
                    }
                }
                else if (ph == ph_online_parent_access)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("5");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Family Access";
                    }
                }
                else if (ph == ph_online_parent_regist)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("6");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Family Registration";
                    }
                }
                else if (ph == ph_online_modules)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("7");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Online Module";
                    }
                }
                else if (ph == ph_free_reduced_lunch)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("8");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Free/Reduced Lunches";
                    }
                }
                else if (ph == ph_tuition_fees)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("9");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Tuition/Fees";
                    }
                }
                else if (ph == ph_point_of_sale)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("10");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Point of Sale";
                    }
                }
                else if (ph == ph_mn_state_report)
                {
                    // The four state panels all map to value "11". Checking lic_State here keeps a
                    // non-matching state panel from rewriting that shared item.
                    if (state == "MN")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        {
                            menuItem.Text = "✔State Reporting";
                        }
                    }
                }
                else if (ph == ph_ne_state_report)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔State Reporting";
                    }
                }
                else if (ph == ph_ia_state_report)
                {
                    if (state == "IA")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        {
                            menuItem.Text = "✔State Reporting";
                        }
                    }
                }
                else if (ph == ph_wi_state_report)
                {
                    if (state == "WI")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        {
                            menuItem.Text = "✔State Reporting";
                        }
                    }
                }
                else if (ph == ph_period_attendance)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("12");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Period Attendance";
                    }
                }
                else if (ph == ph_standards_benchmarks)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("13");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Standards/Benchmarks";
                    }
                }
                else if (ph == ph_health)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("14");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Health";
                    }
                }
                else if (ph == ph_lunch_module)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("15");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Lunch Module";
                    }
                }
                else if (ph == ph_integration)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("16");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Integration";
                    }
                }
                else if (ph == ph_online_payments)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("17");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Online Payments";
                    }
                }
                else if (ph == ph_activities)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("18");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Activities";
                    }
                }
                else if (ph == ph_digitalEquity)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("19");
                    if (menuItem != null)
                    {
                        menuItem.Text = "✔Digital Equity";
                    }
                }
            }
            else
            {
                // Not every box is checked, so the mark is removed by writing the plain label
                // back. This also handles a panel that was complete before a box was cleared.
                if (ph == ph_zenretix_modules)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("1");
                    if (menuItem != null)
                    { menuItem.Text = "zenretix Modules"; }
                }
                else if (ph == ph_schedule)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("2");
                    if (menuItem != null)
                    { menuItem.Text = "Schedule"; }
                }
                else if (ph == ph_grading)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("3");
                    if (menuItem != null)
                    { menuItem.Text = "Grading"; }
                }
                else if (ph == ph_message_center)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("4");
                    if (menuItem != null)
                    { menuItem.Text = "Message Center"; }
                }
                else if (ph == ph_online_parent_access)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("5");
                    if (menuItem != null)
                    { menuItem.Text = "Family Access"; }
                }
                else if (ph == ph_online_parent_regist)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("6");
                    if (menuItem != null)
                    { menuItem.Text = "Family Registration"; }
                }
                else if (ph == ph_online_modules)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("7");
                    if (menuItem != null)
                    { menuItem.Text = "Online Module"; }
                }
                else if (ph == ph_free_reduced_lunch)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("8");
                    if (menuItem != null)
                    { menuItem.Text = "Free/Reduced Lunches"; }
                }
                else if (ph == ph_tuition_fees)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("9");
                    if (menuItem != null)
                    { menuItem.Text = "Tuition/Fees"; }
                }
                else if (ph == ph_point_of_sale)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("10");
                    if (menuItem != null)
                    { menuItem.Text = "Point of Sale"; }
                }
                else if (ph == ph_mn_state_report)
                {
                    if (state == "MN")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        { menuItem.Text = "State Reporting"; }
                    }
                }
                else if (ph == ph_ne_state_report)
                {
                    // As in the completed branch, only the panel of the login state may rewrite
                    // the shared "11" item.
                    if (state == "NE")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        { menuItem.Text = "State Reporting"; }
                    }
                }
                else if (ph == ph_ia_state_report)
                {
                    if (state == "IA")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        { menuItem.Text = "State Reporting"; }
                    }
                }
                else if (ph == ph_wi_state_report)
                {
                    if (state == "WI")
                    {
                        ListItem menuItem = this.ddl_modules_item.Items.FindByValue("11");
                        if (menuItem != null)
                        { menuItem.Text = "State Reporting"; }
                    }
                }
                else if (ph == ph_period_attendance)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("12");
                    if (menuItem != null)
                    { menuItem.Text = "Period Attendance"; }
                }
                else if (ph == ph_standards_benchmarks)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("13");
                    if (menuItem != null)
                    { menuItem.Text = "Standards/Benchmarks"; }
                }
                else if (ph == ph_health)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("14");
                    if (menuItem != null)
                    { menuItem.Text = "Health"; }
                }
                else if (ph == ph_lunch_module)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("15");
                    if (menuItem != null)
                    { menuItem.Text = "Lunch Module"; }
                }
                else if (ph == ph_integration)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("16");
                    if (menuItem != null)
                    { menuItem.Text = "Integration"; }
                }
                else if (ph == ph_online_payments)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("17");
                    if (menuItem != null)
                    { menuItem.Text = "Online Payments"; }
                }
                else if (ph == ph_activities)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("18");
                    if (menuItem != null)
                    { menuItem.Text = "Activities"; }
                }
                else if (ph == ph_digitalEquity)
                {
                    ListItem menuItem = this.ddl_modules_item.Items.FindByValue("19");
                    if (menuItem != null)
                    { menuItem.Text = "Digital Equity"; }
                }
            }
        }

        /// <summary>
        /// Redraws the checklist after the buildings dropdown changes. At district level it shows
        /// editable district boxes; for a building it shows that building's boxes read-only.
        /// Afterwards it restores the module panel and recomputes the progress bar.
        /// </summary>
        protected void buildingListDistrictView(int building)
        {
            // Refreshes the session index so the later calls to menu_selecting and
            // buildingProgressBar see the new selection.
            theIndex = this.ddl_buildings.SelectedIndex;
            String tableCheckboxList = SqlTableDefinitions.GetAYearTablename("BeginningOfYearChecklist");
            int theBuilding = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // Both the dropdown building and the login building being 0 means a district user
            // viewing the district.
            if (Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(theIndex).lic_Number) == 0 && theBuilding == 0)
            {
                // Every row with a non-zero BuildingNum names a building-level box. Hiding all of
                // them leaves only district boxes, which buildingsList then loads, enables and
                // shows.
                DataTable allBuildingCheckDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableCheckboxList + " WHERE BuildingNum != '0';");
                for (int i = 0; i < allBuildingCheckDT.Rows.Count; i++)
                {
                    String name = allBuildingCheckDT.Rows[i]["CheckboxName"].ToString();
                    CheckBox findME = (CheckBox)this.update_panel_main.FindControl(name);
                    if (findME != null)
                    {
                        findME.Visible = false;
                    }
                }
                this.buildingsList(building, true);
                isFirstTime = true;
            }
            else
            {
                // Otherwise the district boxes are hidden first, so only the chosen building's
                // boxes become visible below.
                DataTable district = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableCheckboxList + " WHERE BuildingNum = '0';");
                for (int i = 0; i < district.Rows.Count; i++)
                {
                    String name = district.Rows[i]["CheckboxName"].ToString();
                    CheckBox findME = (CheckBox)this.update_panel_main.FindControl(name);
                    if (findME != null)
                    {
                        findME.Visible = false;
                    }
                }

                // Passing false only adjusts the module list. The checkbox states are loaded in
                // the loop below with Enabled set to false instead.
                this.buildingsList(building, false);



                DataTable buildingCheckDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableCheckboxList + " WHERE BuildingNum = '" + building + "';");
                for (int i = 0; i < buildingCheckDT.Rows.Count; i++)
                {
                    Boolean check = Convert.ToBoolean(buildingCheckDT.Rows[i]["Checked"]);
                    String name = buildingCheckDT.Rows[i]["CheckboxName"].ToString();
                    CheckBox findME = (CheckBox)this.update_panel_main.FindControl(name);
                    if (findME != null)
                    {
                        // Shown disabled, so these boxes display the stored state without
                        // accepting clicks. checkbox_Checked writes against the login building,
                        // not the building chosen here.
                        findME.Enabled = false;
                        findME.Visible = true;
                        findME.Checked = check;
                        PlaceHolder ph = (PlaceHolder)findME.Parent;
                        // Same layout rule as in buildingsList: the placeholder's third control
                        // must be its count Label.
                        Label lbl = (Label)ph.Controls[2];
                        this.panelCheckboxCheck(ph, lbl, ddl_modules_item.SelectedValue, building);
                    }
                }
            }

            // Reloads the module preference stored under "m_horizontal_tabs", with the dropdown's
            // value as fallback. It is then checked against the level before menu_selecting
            // assigns it.
            String request = PrireTia.Common.LoadPreference("m_horizontal_tabs", ddl_modules_item.SelectedValue);
            String menuCheck = this.checkMenuItemSelect(request);
            menu_selecting(menuCheck);
            // Needed here because Page_Load computed the bar before this event handler changed the
            // selection.
            buildingProgressBar();
        }

        /// <summary>
        /// Refills ddl_buildings with a "District" entry of value "0" at index 0, followed by one
        /// "Name (number)" entry per building returned for the year. The list is cleared first, so
        /// repeated calls never duplicate entries.
        /// </summary>
        public void BuildBuildingListDDL(int schoolYear)
        {
            int thisBldg = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            this.ddl_buildings.Items.Clear();
            // Only years 1 to 9999 are accepted. Anything else, including the 0 produced by a
            // missing session value, leaves the list empty and calls PromptProgrammer.
            if ((schoolYear > 0) && (schoolYear <= 9999))
            {
                // The year key is built from two two-digit suffixes. Example: 2024 gives "24" +
                // "25" = "2425", and 2099 gives "9900" because (2099 + 1) % 100 is 0.
                DataTable bldgDT = Lic_Specs.GetBuildings("" + string.Format("{0:00}", schoolYear % 100) + string.Format("{0:00}", (schoolYear + 1) % 100));
                this.ddl_buildings.Items.Add(new ListItem("District", "0"));
                for (int bd = 0; bd < bldgDT.Rows.Count; bd++)
                {
                    // A DBNull BuildingNumber throws InvalidCastException here, and a number above
                    // the Int16 range throws OverflowException.
                    Int16 thisBldgNum = Convert.ToInt16(bldgDT.Rows[bd]["BuildingNumber"]);
                    String thisBldgStr = Convert.ToString(bldgDT.Rows[bd]["BuildingName"]) + " (" + thisBldgNum + ")";
                    this.ddl_buildings.Items.Add(new ListItem(thisBldgStr, thisBldgNum.ToString()));
                }
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Invalid school year " + schoolYear + " in BuildBuildingListDDL().");
            }
        }

        /// <summary>
        /// Handler for the buildings dropdown. It first adjusts the modules list for district or
        /// building level and then hands off to buildingListDistrictView, which redraws the
        /// checkboxes, the panel and the progress bar.
        /// </summary>
        public void selectBuilding(object sender, System.EventArgs e)
        {
            theIndex = this.ddl_buildings.SelectedIndex;
            // The building number for the selected dropdown position. A value of 0 takes the
            // district branch below.
            Int16 theBuilding = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(theIndex).lic_Number);
            int schoolYear;
            schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

            // District: the building-level modules are removed, and "Tuition/Fees" (value 9) is
            // added if it is missing.
            if (theBuilding == 0)
            {
                ListItem tableSched = this.ddl_modules_item.Items.FindByValue("2");
                ListItem tableGrad = this.ddl_modules_item.Items.FindByValue("3");
                ListItem tablePerAttend = this.ddl_modules_item.Items.FindByValue("12");
                ListItem tableStandBench = this.ddl_modules_item.Items.FindByValue("13");
                ListItem tableHealth = this.ddl_modules_item.Items.FindByValue("14");
                ListItem tableFeesCust = this.ddl_modules_item.Items.FindByValue("9");
                ListItem tableLunchMod = this.ddl_modules_item.Items.FindByValue("10");
                ListItem tableIntCust = this.ddl_modules_item.Items.FindByValue("11");
                ListItem tableMessageCenter = this.ddl_modules_item.Items.FindByValue("4");
                ListItem tableOnlinePayments = this.ddl_modules_item.Items.FindByValue("17");
                ListItem tableActivities = this.ddl_modules_item.Items.FindByValue("18");

                if (tableSched != null)
                {
                    this.ddl_modules_item.Items.Remove(tableSched);
                }
                if (tableGrad != null)
                {
                    this.ddl_modules_item.Items.Remove(tableGrad);
                }
                if (tablePerAttend != null)
                {
                    this.ddl_modules_item.Items.Remove(tablePerAttend);
                }
                if (tableStandBench != null)
                {
                    this.ddl_modules_item.Items.Remove(tableStandBench);
                }
                if (tableHealth != null)
                {
                    this.ddl_modules_item.Items.Remove(tableHealth);
                }
                if (tableLunchMod != null)
                {
                    this.ddl_modules_item.Items.Remove(tableLunchMod);
                }
                if (tableIntCust != null)
                {
                    this.ddl_modules_item.Items.Remove(tableIntCust);
                }
                if (tableMessageCenter != null)
                {
                    this.ddl_modules_item.Items.Remove(tableMessageCenter);
                }
                if (tableOnlinePayments != null)
                {
                    this.ddl_modules_item.Items.Remove(tableOnlinePayments);
                }
                if (tableActivities != null)
                {
                    this.ddl_modules_item.Items.Remove(tableActivities);
                }
                if (tableFeesCust == null)
                {
                    this.ddl_modules_item.Items.Add(new ListItem("Tuition/Fees", "9"));
                }
            }
            else
            {
                // Building: the building-level modules are appended to the end of the list only
                // while the flag reads true, and the flag is then set to false.
                if (this.isFirstTime == true)
                {
                    this.ddl_modules_item.Items.Add(new ListItem("Schedule", "2"));
                    this.ddl_modules_item.Items.Add(new ListItem("Grading", "3"));
                    this.ddl_modules_item.Items.Add(new ListItem("Period Attendance", "12"));
                    this.ddl_modules_item.Items.Add(new ListItem("Standards/Benchmarks", "13"));
                    this.ddl_modules_item.Items.Add(new ListItem("Health", "14"));
                    this.ddl_modules_item.Items.Add(new ListItem("Point of Sale (POS)", "10"));
                    this.ddl_modules_item.Items.Add(new ListItem("State Reporting", "11"));
                    this.ddl_modules_item.Items.Add(new ListItem("Message Center", "4"));
                    this.ddl_modules_item.Items.Add(new ListItem("Online Payments", "17"));
                    this.ddl_modules_item.Items.Add(new ListItem("Activities", "18"));
                    this.isFirstTime = false;
                }
                // A building never keeps the "Tuition/Fees" item, whichever branch ran above.
                ListItem tableFeesCust = this.ddl_modules_item.Items.FindByValue("9");
                if (tableFeesCust != null)
                {
                    this.ddl_modules_item.Items.Remove(tableFeesCust);
                }

            }



            // The module list is adjusted before the redraw, so the SelectedValue assignment in
            // menu_selecting sees the updated items.
            this.buildingListDistrictView(theBuilding);
        }

        /// <summary>
        /// Returns the requested module value if the login level offers it, or "0" (the welcome
        /// panel) if not. Example at district login: "12" becomes "0", "16" stays "16" only while
        /// the dropdown's building is 0, and "19" passes through unchanged. At a building login
        /// only "16" becomes "0". As a side effect it also refreshes the session index from the
        /// dropdown.
        /// </summary>
        protected String checkMenuItemSelect(String menuItemValue)
        {
            Int16 d = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            theIndex = this.ddl_buildings.SelectedIndex;
            Int16 theBuilding = 0;
            // -1 means no dropdown selection, so theBuilding stays 0 and a district request for
            // "16" is kept.
            if (theIndex != -1)
            {
                theBuilding = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(theIndex).lic_Number);
            }

            if (d == 0)
            {
                switch (menuItemValue)
                {
                    case "2":
                    case "3":
                    case "4":
                    case "6":
                    case "9":
                    case "10":
                    case "11":
                    case "12":
                    case "13":
                    case "14":
                    case "17":
                    case "18":
                        return "0";
                    case "16":
                        if (theBuilding == 0)
                        {
                            return "16";
                        }
                        return "0";
                }
                return menuItemValue;
            }
            else
            {
                if (menuItemValue == "16")
                {
                    return "0";
                }
                return menuItemValue;

            }
        }
    }
}
