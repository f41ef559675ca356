/*
 * Builds a page that filters students by a day range, race, ethnicity, lunch status, a per-state
 * program field and optional county, transport and resident ranges, then shows attendance totals
 * by grade, kindergarten group, building and gender. On the first request Page_Load fills the day
 * lists, lunch statuses and per-state dropdowns. btn_search_Click then builds two MySQL queries
 * from the selections: a per-student, per-day query whose rows RalraTo.Attendance turns into
 * attendance figures, and a grouping query with zeroed total columns that those figures fill. The
 * result is bound to a building or a district pair of repeaters, together with a three-row gender
 * totals table. Every handler reads the session year values and the current building's license
 * specs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI.WebControls;
using System.Globalization;
using MySql.Data.MySqlClient;
using TelmeLio;
using RalraTo;
using NorleTro;
using PrireTia;

namespace ZENRETIX
{
    public partial class attendance_totals : System.Web.UI.Page
    {
        /// <summary>
        /// Search controls. Handlers call update_panel_search.Update() after changing them so that
        /// a partial postback re-renders them.
        /// </summary>
        protected System.Web.UI.UpdatePanel update_panel_search;
        protected System.Web.UI.WebControls.PlaceHolder ph_attendance_summer;
        protected System.Web.UI.WebControls.RadioButtonList rbl_attendance;
        protected System.Web.UI.WebControls.Label lbl_days_from;
        protected System.Web.UI.WebControls.Label lbl_days_to;
        protected System.Web.UI.WebControls.Label lbl_lunch_status;
        protected System.Web.UI.WebControls.DropDownList ddl_lunch_status;
        protected System.Web.UI.WebControls.CheckBox cb_all_codes;
        protected System.Web.UI.WebControls.ListBox lbox_days_from;
        protected System.Web.UI.WebControls.ListBox lbox_days_to;

        /// <summary>
        /// Demographic and program filters. Only one of the three IEP or ELL placeholders is made
        /// visible, chosen by LoadIEPTypes from the building's state code.
        /// </summary>
        protected System.Web.UI.UpdatePanel update_panel_hispanic;
        protected System.Web.UI.WebControls.Label lbl_hispanic;
        protected System.Web.UI.WebControls.DropDownList ddl_hispanic;
        protected System.Web.UI.WebControls.CheckBox cb_american_indian;
        protected System.Web.UI.WebControls.CheckBox cb_asian;
        protected System.Web.UI.WebControls.CheckBox cb_black;
        protected System.Web.UI.WebControls.CheckBox cb_pacific;
        protected System.Web.UI.WebControls.CheckBox cb_white;
        protected System.Web.UI.WebControls.Label lbl_race;
        protected System.Web.UI.WebControls.DropDownList ddl_race;
        protected System.Web.UI.WebControls.PlaceHolder ph_iep_statusIA;
        protected System.Web.UI.WebControls.Label lbl_iep;
        protected System.Web.UI.WebControls.DropDownList ddl_iep_ia;
        protected System.Web.UI.WebControls.PlaceHolder ph_iep_statusMN;
        protected System.Web.UI.WebControls.Label lbl_iep_status;
        protected System.Web.UI.WebControls.DropDownList ddl_iep_status;
        protected System.Web.UI.WebControls.PlaceHolder ph_iep_statusWI;
        protected System.Web.UI.WebControls.Label lbl_ell_lep;
        protected System.Web.UI.WebControls.DropDownList ddl_ell_lep;

        /// <summary>
        /// Optional range filters. They are read only when cb_all_codes is unchecked;
        /// cb_all_codes_OnCheckedChanged toggles them and fills in defaults.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_county;
        protected System.Web.UI.WebControls.Label lbl_county_from;
        protected System.Web.UI.WebControls.TextBox txt_county_from;
        protected System.Web.UI.WebControls.Label lbl_county_to;
        protected System.Web.UI.WebControls.TextBox txt_county_to;
        protected System.Web.UI.WebControls.Label lbl_tran;
        protected System.Web.UI.WebControls.Label lbl_tran_from;
        protected System.Web.UI.WebControls.TextBox txt_tran_from;
        protected System.Web.UI.WebControls.Label lbl_tran_to;
        protected System.Web.UI.WebControls.TextBox txt_tran_to;
        protected System.Web.UI.WebControls.Label lbl_resident;
        protected System.Web.UI.WebControls.Label lbl_resident_from;
        protected System.Web.UI.WebControls.TextBox txt_resident_from;
        protected System.Web.UI.WebControls.Label lbl_resident_to;
        protected System.Web.UI.WebControls.TextBox txt_resident_to;

        protected System.Web.UI.WebControls.Button btn_search;
        protected System.Web.UI.WebControls.Button btn_print;

        protected progress ucProgress;

        /// <summary>
        /// Result area. Either the building repeaters or the district repeaters are shown, never
        /// both, and each pair has a student repeater and a totals repeater.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnl_data;
        protected System.Web.UI.UpdatePanel update_panel_data;
        protected System.Web.UI.WebControls.PlaceHolder ph_header;
        protected System.Web.UI.WebControls.Label lbl_date_from_data;
        protected System.Web.UI.WebControls.Label lbl_date_to_data;
        protected System.Web.UI.WebControls.Label lbl_lunch_status_selected_value;
        protected System.Web.UI.WebControls.Label lbl_ethnicity_selected_value;
        protected System.Web.UI.WebControls.Label lbl_race_selected_value;
        protected System.Web.UI.WebControls.Label lbl_iep_selected_value;
        protected PlaceHolder ph_repeater_building;
        protected Repeater rpt_students;
        protected Repeater rpt_totals;
        protected PlaceHolder ph_repeater_district;
        protected Repeater rpt_students_district;
        protected Repeater rpt_totals_district;

        /// <summary>
        /// Setup runs only on the first request. Postbacks keep the lists and selections through
        /// view state, so rebuilding them here would reset the user's choices.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                CurrentUserSettings.GetCurrentUserPriv(1);
                // Client side attendance logic
                lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

                // The summer-school placeholder is shown only when the current building counts as
                // a summer attendance building for the session year. A new connection object is
                // created and handed to that check.
                string current_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
                string year = HttpContext.Current.Session["currentSQLYear"].ToString();
                MySqlConnection mycon = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(mycon, current_building_number, year))
                {
                    ph_attendance_summer.Visible = true;
                }
                else
                {
                    ph_attendance_summer.Visible = false;
                }

                // LoadDays reads rbl_attendance.SelectedValue, so on the first load it uses
                // whatever item the markup marks as the default.
                LoadDays();
                LoadLunchStatus();
                LoadIEPTypes();

                // Both result repeaters stay hidden until a search has run.
                ph_repeater_building.Visible = false;
                ph_repeater_district.Visible = false;

                // These defaults match the state that cb_all_codes_OnCheckedChanged produces when
                // the box is checked: range boxes disabled and empty. The ranges are ignored in
                // that state.
                cb_all_codes.Checked = true;
                txt_county_from.Enabled = false;
                txt_county_to.Enabled = false;
                txt_tran_from.Enabled = false;
                txt_tran_to.Enabled = false;
                txt_resident_from.Enabled = false;
                txt_resident_to.Enabled = false;

                txt_county_from.Text = "";
                txt_county_to.Text = "";
                txt_tran_from.Text = "";
                txt_tran_to.Text = "";
                txt_resident_from.Text = "";
                txt_resident_to.Text = "";

                // "A" is the value btn_search_Click treats as no race filter, so the first search
                // is not limited by race.
                ddl_race.SelectedValue = "A";
                ph_header.Visible = false;
            }
        }

        /// <summary>
        /// Fills both day list boxes for the selected attendance mode. "A" loads the regular school
        /// days; any other value loads the summer-school days. It also picks the default from and
        /// to days.
        /// </summary>
        protected void LoadDays()
        {
            int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string year = HttpContext.Current.Session["currentSQLYear"].ToString();

            string attendance = rbl_attendance.SelectedValue;
            DataTable dates = new DataTable();
            if (attendance == "A")
            {
                dates = Common.LoadDaysByBuilding(building_number, year);
            }
            else
            {
                dates = Common.LoadSummerSchoolDaysAllGradesByBuilding(building_number, year);
            }

            // The search button is enabled only when there are days to choose from.
            // btn_search_Click reads SelectedItem.Text from both lists, and SelectedItem is null
            // on an empty list.
            if (dates.Rows.Count > 0)
            {
                btn_search.Enabled = true;
            }
            else
            {
                btn_search.Enabled = false;
            }

            // Both lists are bound to the same table, so their DayNumber values line up. The
            // search query uses those values directly as BETWEEN bounds.
            lbox_days_from.Items.Clear();
            lbox_days_to.Items.Clear();
            lbox_days_from.DataValueField = "DayNumber";
            lbox_days_from.DataTextField = "Day";
            lbox_days_from.DataSource = dates;
            lbox_days_from.DataBind();
            // The from list defaults to the first day in the table, guarded so an empty table does
            // not set an index.
            if (dates.Rows.Count > 0)
                lbox_days_from.SelectedIndex = 0;

            lbox_days_to.DataValueField = "DayNumber";
            lbox_days_to.DataTextField = "Day";
            lbox_days_to.DataSource = dates;
            lbox_days_to.DataBind();

            if (attendance == "A")
            {
                // normal attendance daily is the same as this current date
                string cdate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                // The to list is set to the day number that FindClosestDayNumber returns for
                // today. The second argument is passed as false.
                lbox_days_to.SelectedValue = Common.FindClosestDayNumber(cdate, false).ToString();

                // If that day number matched no item, the selection is empty, and the first day is
                // chosen instead.
                if (lbox_days_to.SelectedValue.Length == 0)
                    lbox_days_to.SelectedIndex = 0; // Select First Day
            }
            else
            {
                // summer - no date to, so make default the last day in the list
                if (lbox_days_to.Items.Count > 0)
                    lbox_days_to.SelectedIndex = lbox_days_to.Items.Count - 1;
            }
        }

        /// <summary>
        /// Shows the range filters when the box is unchecked and hides them when it is checked. On
        /// uncheck it seeds wide defaults: county 0 to 99, transport and resident 0 to 9. On check
        /// it clears them.
        /// </summary>
        protected void cb_all_codes_OnCheckedChanged(System.Object sender, System.EventArgs e)
        {
            Boolean cb_all_codes_checked = cb_all_codes.Checked;

            lbl_county.Visible = !cb_all_codes_checked;
            lbl_county_from.Visible = !cb_all_codes_checked;
            txt_county_from.Visible = !cb_all_codes_checked;
            lbl_county_to.Visible = !cb_all_codes_checked;
            txt_county_to.Visible = !cb_all_codes_checked;
            lbl_tran.Visible = !cb_all_codes_checked;
            lbl_tran_from.Visible = !cb_all_codes_checked;
            txt_tran_from.Visible = !cb_all_codes_checked;
            lbl_tran_to.Visible = !cb_all_codes_checked;
            txt_tran_to.Visible = !cb_all_codes_checked;
            lbl_resident.Visible = !cb_all_codes_checked;
            lbl_resident_from.Visible = !cb_all_codes_checked;
            txt_resident_from.Visible = !cb_all_codes_checked;
            lbl_resident_to.Visible = !cb_all_codes_checked;
            txt_resident_to.Visible = !cb_all_codes_checked;

            // Clearing the text on check keeps the state consistent with Page_Load. Any leftover
            // values would be ignored anyway, because the search skips the ranges while the box is
            // checked.
            if (cb_all_codes_checked)
            {
                lbl_county_from.Enabled = false;
                txt_county_from.Enabled = false;
                txt_county_from.Text = "";
                lbl_county_to.Enabled = false;
                txt_county_to.Enabled = false;
                txt_county_to.Text = "";
                lbl_tran_from.Enabled = false;
                txt_tran_from.Enabled = false;
                txt_tran_from.Text = "";
                lbl_tran_to.Enabled = false;
                txt_tran_to.Enabled = false;
                txt_tran_to.Text = "";
                lbl_resident_from.Enabled = false;
                txt_resident_from.Enabled = false;
                txt_resident_from.Text = "";
                lbl_resident_to.Enabled = false;
                txt_resident_to.Enabled = false;
                txt_resident_to.Text = "";
            }
            else
            {
                // Once btn_search_Click passes them through ToSqlNumber, the seeded defaults
                // become BETWEEN bounds. Because the query wraps the columns in IFNULL(...,0), a
                // student with a null county, resident status or transport value still falls
                // inside these ranges.
                lbl_county_from.Enabled = true;
                txt_county_from.Enabled = true;
                txt_county_from.Text = "0";
                lbl_county_to.Enabled = true;
                txt_county_to.Enabled = true;
                txt_county_to.Text = "99";
                lbl_tran_from.Enabled = true;
                txt_tran_from.Enabled = true;
                txt_tran_from.Text = "0";
                lbl_tran_to.Enabled = true;
                txt_tran_to.Enabled = true;
                txt_tran_to.Text = "9";
                lbl_resident_from.Enabled = true;
                txt_resident_from.Enabled = true;
                txt_resident_from.Text = "0";
                lbl_resident_to.Enabled = true;
                txt_resident_to.Enabled = true;
                txt_resident_to.Text = "9";
            }

            // Re-renders the search panel so the visibility and text changes reach the browser
            // during the partial postback.
            update_panel_search.Update();
        }

        /// <summary>
        /// Runs the report. It reads the selections, builds the filter fragments, runs the per-day
        /// query through RalraTo.Attendance, and runs the grouping queries for each gender and for
        /// Total. It then fills the group rows from the per-day data, chooses the building or
        /// district layout, and sums the gender totals.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            // Table names that change by year are resolved through SqlTableDefinitions. The
            // kindergarten group, contact, and special-attendance tables are used under fixed
            // names.
            string attendance_table = SqlTableDefinitions.GetAYearTablename("Attendance_View");
            string students_table = SqlTableDefinitions.GetAYearTablename("Students");
            string KgGroups = "static_kindergartengroups";
            string Buildings = SqlTableDefinitions.GetAYearTablename("static_buildings");
            string StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string StuContactRefOther = "StuContactRefOther";
            string Attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
            string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            string SysInfo_SpecialAtt = "SysInfo_SpecialAtt";
            string enrollment_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

            // Reads the first and last regular school day numbers. Rows[0] is read without a
            // check, so the admin table must hold at least one row. The summer query keeps only
            // special days outside this span.
            DataTable admin_info = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber," +
                                                                        " LastSchoolDayNumber FROM " + adminTable + ";");
            int firstSchoolDayNumber = Convert.ToInt32(admin_info.Rows[0]["FirstSchoolDayNumber"]);
            int lastSchoolDayNumber = Convert.ToInt32(admin_info.Rows[0]["LastSchoolDayNumber"]);

            int current_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string year = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The selected DayNumber values go straight into BETWEEN clauses. If the from day is
            // later than the to day, BETWEEN matches nothing and the report comes out empty.
            string day_from = lbox_days_from.SelectedValue;
            string day_to = lbox_days_to.SelectedValue;
            string day_from_text = lbox_days_from.SelectedItem.Text;
            string day_to_text = lbox_days_to.SelectedItem.Text;
            // The day texts are copied to the report header labels before any query runs.
            lbl_date_from_data.Text = day_from_text;
            lbl_date_to_data.Text = day_to_text;

            Boolean cb_all_codes_checked = cb_all_codes.Checked;
            // Each range box goes through ToSqlNumber. For example, " 12" becomes "12", while ""
            // or "7x" become "0". When all codes is checked, every bound is "0", but none of them
            // is used.
            string c_from = ToSqlNumber(txt_county_from.Text);
            string c_to = ToSqlNumber(txt_county_to.Text);
            string t_from = ToSqlNumber(txt_tran_from.Text);
            string t_to = ToSqlNumber(txt_tran_to.Text);
            string r_from = ToSqlNumber(txt_resident_from.Text);
            string r_to = ToSqlNumber(txt_resident_to.Text);

            string sql = "";
            string sql1 = "";

            // Race filter
            string ddl_race_value = ddl_race.SelectedValue;
            string ddl_race_text = "All";
            string ddl_race_sql = "";
            // Any race value other than "A" is added to the WHERE clause as a numeric comparison
            // on s.Race. The header label shows the raw value with a leading space.
            if (ddl_race_value != "A")
            {
                ddl_race_sql = " AND s.Race = " + ddl_race_value + " ";
                ddl_race_text = " " + ddl_race_value;
            }
            lbl_race_selected_value.Text = ddl_race_text;

            // Ethnicity filter
            short ddl_hispanic_sql = Convert.ToInt16(ddl_hispanic.SelectedValue);
            // Each checkbox becomes 2 when checked and 1 when unchecked. Only 2 adds a filter, so
            // unchecked means no restriction on that flag, not that it must be absent.
            short cb_american_indian_sql = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
            short cb_asian_sql = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
            short cb_black_sql = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
            short cb_pacific_sql = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
            short cb_white_sql = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
            string ethnicity_title = "";
            string ddl_hispanic_sql_filter = "";
            string cb_american_indian_sql_filter = "";
            string cb_asian_sql_filter = "";
            string cb_black_sql_filter = "";
            string cb_pacific_sql_filter = "";
            string cb_white_sql_filter = "";
            if (ddl_hispanic_sql == 1)
            {
                ethnicity_title += "Not Hispanic, ";
                ddl_hispanic_sql_filter = "AND scro.EthnicityHispanic = 1 ";
            }
            if (ddl_hispanic_sql == 2)
            {
                ethnicity_title += "Hispanic, ";
                ddl_hispanic_sql_filter = "AND scro.EthnicityHispanic = 2 ";
            }
            // The ethnicity filters are joined with AND. Checking Asian and White, for example,
            // keeps only students whose two flags are both 2.
            if (cb_american_indian_sql == 2)
            {
                ethnicity_title += "Indian, ";
                cb_american_indian_sql_filter = "AND scro.EthnicityIndian = 2 ";
            }
            if (cb_asian_sql == 2)
            {
                ethnicity_title += "Asian, ";
                cb_asian_sql_filter = "AND scro.EthnicityAsian = 2 ";
            }
            if (cb_black_sql == 2)
            {
                ethnicity_title += "Black, ";
                cb_black_sql_filter = "AND scro.EthnicityBlack = 2 ";
            }
            if (cb_pacific_sql == 2)
            {
                ethnicity_title += "PacificIslander, ";
                cb_pacific_sql_filter = "AND scro.EthnicityPacificIslander = 2 ";
            }
            if (cb_white_sql == 2)
            {
                ethnicity_title += "White, ";
                cb_white_sql_filter = "AND scro.EthnicityWhite = 2 ";
            }
            // The title collects items each followed by ", ", and the last two characters are
            // trimmed. For example, "Hispanic, Asian, " becomes "Hispanic, Asian". With no
            // selection the title is "All".
            if (ethnicity_title == "")
            {
                ethnicity_title = "All";
            }
            else
            {
                ethnicity_title = ethnicity_title.Remove(ethnicity_title.Length - 2, 2);
            }
            lbl_ethnicity_selected_value.Text = ethnicity_title;

            // Lunch Status
            string ddl_lunch_status_sql = "";
            string ddl_lunch_status_value = ddl_lunch_status.SelectedValue;
            string ddl_lunch_status_text = ddl_lunch_status.SelectedItem.Text;
            // A lunch status other than "All" is compared as a quoted string on sl.LunchStatus.
            // The sl join is added to both queries only in this case.
            if (ddl_lunch_status_value != "All")
            {
                ddl_lunch_status_sql = "AND sl.LunchStatus = '" + ddl_lunch_status_value + "' ";
            }
            lbl_lunch_status_selected_value.Text = ddl_lunch_status_text;

            // IEP
            string iep_filter = "";
            string iep_selected_value = "All";
            string iep_join = "";
            // Convert.ToInt16 turns a missing session value into 0. For Iowa that leads into the
            // pre-2015 branch.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // The program filter depends on the building's state code. IA filters s.IepValue, or
            // eh.IepLevel from 2015 on, which needs the extra enrollment join. MN filters
            // s.IepStatus, and WI filters s.LepPart. Any other state adds no filter and leaves the
            // label unchanged.
            switch (lic_State)
            {
                case "IA":
                    if (ddl_iep_ia.SelectedValue != "All")
                    {
                        if (schoolSpecsYear < 2015) // 2014-2015 is when IowaCore was released
                        {
                            iep_filter = "AND s.IepValue = " + ddl_iep_ia.SelectedValue + " ";
                            iep_selected_value = "";
                        }
                        else // Ignore student table, use new EnrollmentHistoryV3 table!
                        {
                            // From 2015 on, the Iowa level comes from the enrollment history
                            // table. The join is stored in iep_join so both queries add it at the
                            // same place.
                            iep_filter = "AND eh.IepLevel = " + ddl_iep_ia.SelectedValue + " ";
                            iep_selected_value = ddl_iep_ia.SelectedItem.Text;
                            iep_join = " JOIN " + enrollment_table + " eh ON eh.StuRefNum = s.StuRefNum ";
                        }
                    }
                    lbl_iep_selected_value.Text = "IEP: " + iep_selected_value;
                    break;
                case "MN":
                    if (ddl_iep_status.SelectedValue != "All")
                    {
                        iep_filter = "AND s.IepStatus = " + ddl_iep_status.SelectedValue + " ";
                        iep_selected_value = ddl_iep_status.SelectedItem.Text;
                    }
                    lbl_iep_selected_value.Text = "IEP: " + iep_selected_value;
                    break;
                case "WI":
                    if (ddl_ell_lep.SelectedValue != "All")
                    {
                        iep_filter = "AND s.LepPart = " + ddl_ell_lep.SelectedValue + " ";
                        iep_selected_value = ddl_ell_lep.SelectedItem.Text;
                    }
                    // Wisconsin uses the same label with an "ELL" prefix, because the dropdown
                    // holds ELL and LEP values rather than IEP values.
                    lbl_iep_selected_value.Text = "ELL: " + iep_selected_value;
                    break;
                default:
                    break;
            }

            // Every value other than "A" is treated as summer attendance. This matches LoadDays.
            string attendance = rbl_attendance.SelectedValue;
            bool summer = false;
            if (attendance == "A")
            {
                summer = false;
            }
            else
            {
                summer = true;
            }

            // The district login decides two things: whether queries are limited to the current
            // building, and which RalraTo calculation runs.
            Boolean LoggedIntoDistrict = Lic_Specs.LoggedIntoDistrict();

            // First query: one row per student per day, carrying grade, gender, kindergarten
            // group, building numbers and the AM and PM codes. RalraTo.Attendance computes
            // attendance from these rows.
            sql = "SELECT s.StuRefNum , s.Grade ";
            // Oh, Iowa, will you ever get a gender in your student table for non-district sites?!?
            if (lic_State == "IA")
            {
                sql += ", scro.BirthSex AS Gender ";
            }
            else
            {
                sql += ", s.Gender ";
            }

            // The kindergarten group is kept only for grade 0 and is 0 otherwise. Students in
            // other grades therefore share one group per grade.
            sql += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.BuildingNumber , s.DBBuildingNumber ";
            // A missing day number or code becomes 0. dummydaynum keeps the raw day number, so a
            // row without an attendance match can still be recognized as null.
            sql += ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , a.DayNumber AS dummydaynum ";

            sql += " FROM " + students_table + " s JOIN " + StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
            // Regular mode uses an inner join to the attendance view within the day range. Only
            // students with at least one record in the range appear.
            if ( ! summer)
            {
                sql += "JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " ";
            }
            else
            {
                // Summer mode pairs every student whose grade is not 98 with every special day of
                // this building and year. The day must be in range, have an AttCode other than 3,
                // and lie outside the regular span; MySQL treats the join without ON as a cross
                // join. The LEFT JOIN then keeps pairs that have no attendance record.
                sql += "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + students_table + " s1 join " + SysInfo_SpecialAtt + " d1 " +
                                                                       "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + year + " AND d1.dbbuildingnumber = " + current_building_number + " " +
                                                                         "AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                                                                         "AND (d1.DayNumber < " + firstSchoolDayNumber + " OR d1.DayNumber > " + lastSchoolDayNumber + ") " +
                                                                       ") x ON s.StuRefNum = x.StuRefNum " +
                       "LEFT JOIN " + Attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
            }
            sql += "LEFT JOIN " + KgGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
            // StudentLunch is joined only when a lunch status is selected, because only then does
            // the WHERE clause refer to sl.
            if (ddl_lunch_status_value != "All")
            {
                sql += "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum ";
            }
            sql += iep_join + " ";
            // Shared conditions: non-blank names, grade other than 98, every selected filter
            // fragment, and neither code equal to 5. Each fragment starts with AND and ends with a
            // space so the pieces join cleanly.
            sql += "WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.Grade <> 98 " + ddl_race_sql + ddl_lunch_status_sql + ddl_hispanic_sql_filter + cb_american_indian_sql_filter + cb_asian_sql_filter + cb_black_sql_filter + cb_pacific_sql_filter + cb_white_sql_filter + iep_filter + "AND a.AMcode <> 5 AND a.PMcode <> 5 ";
            // Regular and summer modes each use their own inclusion flag on the student row.
            if (!summer)
            {
                sql += "AND s.IncludeInAttendance = 1 ";
            }
            else
            {
                sql += "AND s.IncludeInAttendanceSummer = 1 ";
            }
            // The ranges apply only when all codes is unchecked. IFNULL maps null columns to 0
            // before the comparison.
            if (!cb_all_codes_checked)
            {
                sql += "AND IFNULL(s.County,0) BETWEEN " + c_from + " AND " + c_to + " AND IFNULL(s.ResidentStatus,0) BETWEEN " + r_from + " AND " + r_to + " AND IFNULL(s.Transported,0) BETWEEN " + t_from + " AND " + t_to + " ";
            }
            // Outside a district login, only students whose DbBuildingNumber equals the current
            // building are counted.
            if (!LoggedIntoDistrict)
            {
                sql += "AND s.DbBuildingNumber = " + current_building_number + " ";
            }
            sql += ";";

            DataTable sql_DataTable;
            // Both calculation routines take the finished SQL text. The district version handles
            // rows from several buildings.
            if (LoggedIntoDistrict)
            {
                sql_DataTable = RalraTo.Attendance.CalcAttendanceSpecialDays_MultipleBuildings(sql);
            }
            else
            {
                sql_DataTable = RalraTo.Attendance.CalcAttendanceSpecialDays(sql);
            }

            // sql1 is the tail of a SELECT whose first column is added later. It holds the
            // grouping columns, zeroed placeholder columns that the totals calculation fills, and
            // the same joins and filters as the first query.
            sql1 = "";
            if (cb_all_codes_checked)
            {
                // The four branches are the combinations of all codes and district login. District
                // branches leave out the building restriction, and unchecked branches add the
                // three range filters.
                if (LoggedIntoDistrict)
                {
                    sql1 += ", IFNULL(x.BuildingName,CONCAT('Building #',s.BuildingNumber)) AS BuildingName , s.BuildingNumber , s.DbBuildingNumber , s.Grade ";
                    sql1 += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup";
                    sql1 += ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
                    // The zero literals fix the names and the numeric types of the total columns.
                    // CalcAttendanceTotalsByGradeAndBuilding writes into them by these names.
                    sql1 += ", 0.0 AS Days , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS ADA , 0.00 AS PercentAtt , 0.00 AS ADM ";

                    sql1 += " FROM " + students_table + " s JOIN " + StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
                    if ( ! summer)
                    {
                        sql1 += "JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " ";
                    }
                    else
                    {
                        sql1 += "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + students_table + " s1 join " + SysInfo_SpecialAtt + " d1 " +
                                                                               "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + year + " AND d1.dbbuildingnumber = " + current_building_number + " " +
                                                                                 "AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                                                                                 "AND (d1.DayNumber < " + firstSchoolDayNumber + " OR d1.DayNumber > " + lastSchoolDayNumber + ") " +
                                                                               ") x ON s.StuRefNum = x.StuRefNum " +
                       "LEFT JOIN " + Attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                    }
                    // The building name comes from the per-year building table. When no name is
                    // found, it falls back to "Building #" followed by the number.
                    sql1 += "LEFT JOIN " + Buildings + " x ON x.BuildingNumber = s.BuildingNumber ";
                    sql1 += "LEFT JOIN " + KgGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup ";
                    if (ddl_lunch_status_value != "All")
                    {
                        sql1 += "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum ";
                    }
                    sql1 += iep_join + " ";
                    sql1 += "WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.Grade <> 98 " + ddl_race_sql + ddl_lunch_status_sql + ddl_hispanic_sql_filter + cb_american_indian_sql_filter + cb_asian_sql_filter + cb_black_sql_filter + cb_pacific_sql_filter + cb_white_sql_filter + iep_filter;
                    if (!summer)
                    {
                        sql1 += "AND s.IncludeInAttendance = 1 ";
                    }
                    else
                    {
                        sql1 += "AND s.IncludeInAttendanceSummer = 1 ";
                    }
                }
                else
                {
                    // Building login with all codes: the same columns as the district branch,
                    // restricted to the current building's license number.
                    sql1 += ", IFNULL(x.BuildingName,CONCAT('Building #',s.BuildingNumber)) AS BuildingName , s.BuildingNumber , s.DbBuildingNumber , s.Grade ";
                    sql1 += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup";
                    sql1 += ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
                    sql1 += ", 0.0 AS Days , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS ADA , 0.00 AS PercentAtt , 0.00 AS ADM";

                    sql1 += " FROM " + students_table + " s JOIN " + StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
                    if ( ! summer)
                    {
                        sql1 += "JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " ";
                    }
                    else
                    {
                        sql1 += "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + students_table + " s1 join " + SysInfo_SpecialAtt + " d1 " +
                                                                               "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + year + " AND d1.dbbuildingnumber = " + current_building_number + " " +
                                                                                 "AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                                                                                 "AND (d1.DayNumber < " + firstSchoolDayNumber + " OR d1.DayNumber > " + lastSchoolDayNumber + ") " +
                                                                               ") x ON s.StuRefNum = x.StuRefNum " +
                       "LEFT JOIN " + Attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                    }

                    sql1 += "LEFT JOIN " + Buildings + " x ON x.BuildingNumber = s.BuildingNumber ";
                    sql1 += "LEFT JOIN " + KgGroups + " kg ON kg.KindergartenGroupType=s.KinderGartenGroup ";
                    if (ddl_lunch_status_value != "All")
                    {
                        sql1 += "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum ";
                    }
                    sql1 += iep_join + " ";
                    sql1 += "WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.Grade <> 98  " +
                        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + ddl_race_sql + ddl_lunch_status_sql + ddl_hispanic_sql_filter + cb_american_indian_sql_filter + cb_asian_sql_filter + cb_black_sql_filter + cb_pacific_sql_filter + cb_white_sql_filter + iep_filter;
                    if (!summer)
                    {
                        sql1 += "AND s.IncludeInAttendance = 1 ";
                    }
                    else
                    {
                        sql1 += "AND s.IncludeInAttendanceSummer = 1 ";
                    }
                }
            }
            else
            {
                // District login with ranges: no building restriction, but the county, resident
                // and transport bounds are applied.
                if (LoggedIntoDistrict)
                {
                    sql1 += ", IFNULL(x.BuildingName,CONCAT('Building #',s.BuildingNumber)) AS BuildingName , s.BuildingNumber , s.DbBuildingNumber , s.Grade ";
                    sql1 += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
                    sql1 += ", 0.0 AS Days , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS ADA , 0.00 AS PercentAtt , 0.00 AS ADM";

                    sql1 += " FROM " + students_table + " s JOIN " + StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
                    if ( ! summer)
                    {
                        sql1 += "JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " ";
                    }
                    else
                    {
                        sql1 += "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + students_table + " s1 join " + SysInfo_SpecialAtt + " d1 " +
                                                                               "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + year + " AND d1.dbbuildingnumber = " + current_building_number + " " +
                                                                                 "AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                                                                                 "AND (d1.DayNumber < " + firstSchoolDayNumber + " OR d1.DayNumber > " + lastSchoolDayNumber + ") " +
                                                                               ") x ON s.StuRefNum = x.StuRefNum " +
                       "LEFT JOIN " + Attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                    }

                    sql1 += "LEFT JOIN " + Buildings + " x ON x.BuildingNumber = s.BuildingNumber ";
                    sql1 += "LEFT JOIN " + KgGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup ";
                    if (ddl_lunch_status_value != "All")
                    {
                        sql1 += "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum ";
                    }
                    sql1 += iep_join + " ";
                    sql1 += "WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.Grade <> 98  " +
                        "AND IFNULL(s.County,0) BETWEEN " + c_from + " AND " + c_to + "  " +
                        "AND IFNULL(s.ResidentStatus,0) BETWEEN " + r_from + " AND " + r_to + "  " +
                        "AND IFNULL(s.Transported,0) BETWEEN " + t_from + " AND " + t_to + " " + ddl_race_sql + ddl_lunch_status_sql + ddl_hispanic_sql_filter + cb_american_indian_sql_filter + cb_asian_sql_filter + cb_black_sql_filter + cb_pacific_sql_filter + cb_white_sql_filter + iep_filter;
                    if (!summer)
                    {
                        sql1 += "AND s.IncludeInAttendance = 1 ";
                    }
                    else
                    {
                        sql1 += "AND s.IncludeInAttendanceSummer = 1 ";
                    }
                }
                else
                {
                    // Building login with ranges: both the range filters and the current-building
                    // restriction apply.
                    sql1 += ", IFNULL(x.BuildingName,CONCAT('Building #',s.BuildingNumber)) AS BuildingName , s.BuildingNumber , s.DbBuildingNumber , s.Grade ";
                    sql1 += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
                    sql1 += ", 0.0 AS Days , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS ADA , 0.00 AS PercentAtt , 0.00 AS ADM";

                    sql1 += " FROM " + students_table + " s JOIN " + StuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum ";
                    if ( ! summer)
                    {
                        sql1 += "JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " ";
                    }
                    else
                    {
                        sql1 += "JOIN (SELECT DISTINCT s1.StuRefNum , d1.DayNumber FROM " + students_table + " s1 join " + SysInfo_SpecialAtt + " d1 " +
                                                                               "WHERE s1.Grade <> 98 AND d1.AttCode <> 3 AND d1.yearxxyy = " + year + " AND d1.dbbuildingnumber = " + current_building_number + " " +
                                                                                 "AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                                                                                 "AND (d1.DayNumber < " + firstSchoolDayNumber + " OR d1.DayNumber > " + lastSchoolDayNumber + ") " +
                                                                               ") x ON s.StuRefNum = x.StuRefNum " +
                       "LEFT JOIN " + Attendance + " a ON a.DayNumber = x.DayNumber AND a.StuRefNum = x.StuRefNum ";
                    }

                    sql1 += "LEFT JOIN " + Buildings + " x ON x.BuildingNumber = s.BuildingNumber ";
                    sql1 += "LEFT JOIN " + KgGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup ";
                    if (ddl_lunch_status_value != "All")
                    {
                        sql1 += "LEFT JOIN " + StudentLunch + " sl ON s.StuRefNum = sl.StuRefNum ";
                    }
                    sql1 += iep_join + " ";
                    sql1 += "WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.Grade <> 98  "
                        + "AND IFNULL(s.County,0) BETWEEN " + c_from + " AND " + c_to + "  "
                        + "AND IFNULL(s.ResidentStatus,0) BETWEEN " + r_from + " AND " + r_to + "  "
                        + "AND IFNULL(s.Transported,0) BETWEEN " + t_from + " AND " + t_to + "  "
                        + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                        + ddl_race_sql + ddl_lunch_status_sql + ddl_hispanic_sql_filter + cb_american_indian_sql_filter + cb_asian_sql_filter + cb_black_sql_filter + cb_pacific_sql_filter + cb_white_sql_filter + iep_filter;
                    if (!summer)
                    {
                        sql1 += "AND s.IncludeInAttendance = 1 ";
                    }
                    else
                    {
                        sql1 += "AND s.IncludeInAttendanceSummer = 1 ";
                    }
                }
            }

            // Adding a gender column and DISTINCT gives one row per gender within each building,
            // grade and kindergarten group.
            string sqlTemp = "";
            if (lic_State == "IA")
            {
                sqlTemp = "SELECT DISTINCT scro.BirthSex AS Gender" + sql1;
            }
            else
            {
                sqlTemp = "SELECT DISTINCT s.Gender" + sql1;
            }
            // The second query replaces gender with the literal 'Total', which gives exactly one
            // Total row for each group.
            string sqlTemp1 = "SELECT DISTINCT 'Total' AS Gender" + sql1;

            //Create new datatable with all of the students plus an extra Gender row 'Total'
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlTemp);
            DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(sqlTemp1);

            // The gender rows are copied into the Total table so one table holds both kinds of
            // row. Select with empty filter and sort returns every row.
            DataRow[] rows = dt.Select("", "");
            foreach (DataRow row in rows)
                dt1.ImportRow(row);

            // get the totals per grade
            dt1 = RalraTo.Attendance.CalcAttendanceTotalsByGradeAndBuilding(sql_DataTable, dt1, day_from, day_to, summer);

            // Display Results
            DataTable t = dt1.Clone();
            rows = dt1.Select("", "Grade, KindergartenGroup, BuildingNumber, DbBuildingNumber, Gender");

            // validADA stays true only if every row has the same Days value as the first row. For
            // example, Days of 180, 180 and 175 make it false, and the ADA and ADM totals are then
            // blanked.
            Boolean validADA = true;
            Boolean firstADA = false;
            Double tempDays = 0;
            foreach (DataRow row in rows)
            {
                t.ImportRow(row);
                if (firstADA)
                {
                    if (Convert.ToInt16(row["Days"]) != tempDays)
                    {
                        validADA = false;
                    }
                }
                else
                {
                    tempDays = Convert.ToInt16(row["Days"]);
                    firstADA = true;
                }
            }

            // A building login still switches to the district layout when the result rows contain
            // more than one BuildingNumber. For example, rows from buildings 3 and 5 turn the flag
            // false, and the district repeaters are used.
            if ( ! LoggedIntoDistrict)
            {
                Boolean rowsZero = true;
                Boolean BuildingNumberFirst = false;
                string BuildingNumberTemp = "";
                foreach (DataRow row in rows)
                {
                    if (BuildingNumberFirst)
                    {
                        if (row["BuildingNumber"].ToString() != BuildingNumberTemp)
                        {
                            rowsZero = false;
                        }
                    }
                    else
                    {
                        BuildingNumberTemp = row["BuildingNumber"].ToString();
                        BuildingNumberFirst = true;
                    }
                }

                if (!rowsZero)
                {
                    LoggedIntoDistrict = true;
                }
            }

            // The rows are bound to one repeater pair, and the other pair's placeholder is hidden
            // so that only one layout is visible.
            if (LoggedIntoDistrict)
            {
                rpt_students_district.DataSource = t;
                rpt_students_district.DataBind();
                ph_repeater_building.Visible = false;
                ph_repeater_district.Visible = true;
            }
            else
            {
                rpt_students.DataSource = t;
                rpt_students.DataBind();
                ph_repeater_building.Visible = true;
                ph_repeater_district.Visible = false;
            }

            // When the Days values differ, ADA and ADM are cast to CHAR so the columns become
            // strings. The empty strings assigned below then fit, which a numeric DataTable column
            // would reject.
            string ADAsql = "";
            if (validADA)
            {
                ADAsql = ", 0.00 AS ADA , 0.00 AS ADM ";
            }
            else
            {
                ADAsql = ", CAST(0.00 AS CHAR) AS ADA , CAST(0.00 AS CHAR) AS ADM ";
            }
            // This query only supplies the column layout. SPACE(6) makes Totals and Gender string
            // columns. The code later addresses the added rows as Rows[0] to Rows[2], which holds
            // only when the query returns no rows.
            DataTable t1 = DataAccess.RunSqlQuerywithDataTable("SELECT SPACE(6) AS Totals , SPACE(6) Gender , 0 AS Count , 0.0 AS Member , 0.0 AS Attend "
            + ", 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS PercentAtt " + ADAsql
            + "FROM " + students_table + " WHERE Gender = 'T';");

            // Three fixed rows: male, female, and the overall total. The overall row has an empty
            // Totals label.
            DataRow dr_row1 = t1.NewRow();
            DataRow dr_row2 = t1.NewRow();
            DataRow dr_row3 = t1.NewRow();

            dr_row1["Totals"] = "Totals";
            dr_row1["Gender"] = "M";
            dr_row1["Count"] = 0;
            dr_row1["Member"] = 0;
            dr_row1["Attend"] = 0;
            dr_row1["AbsE"] = 0;
            dr_row1["AbsU"] = 0;
            dr_row1["AbsT"] = 0;
            dr_row1["ADA"] = 0;
            dr_row1["PercentAtt"] = 0;
            dr_row1["ADM"] = 0;
            dr_row2["Totals"] = "Totals";
            dr_row2["Gender"] = "F";
            dr_row2["Count"] = 0;
            dr_row2["Member"] = 0;
            dr_row2["Attend"] = 0;
            dr_row2["AbsE"] = 0;
            dr_row2["AbsU"] = 0;
            dr_row2["AbsT"] = 0;
            dr_row2["ADA"] = 0;
            dr_row2["PercentAtt"] = 0;
            dr_row2["ADM"] = 0;
            dr_row3["Totals"] = "";
            dr_row3["Gender"] = "Total";
            dr_row3["Count"] = 0;
            dr_row3["Member"] = 0;
            dr_row3["Attend"] = 0;
            dr_row3["AbsE"] = 0;
            dr_row3["AbsU"] = 0;
            dr_row3["AbsT"] = 0;
            dr_row3["ADA"] = 0;
            dr_row3["PercentAtt"] = 0;
            dr_row3["ADM"] = 0;

            t1.Rows.Add(dr_row1);
            t1.Rows.Add(dr_row2);
            t1.Rows.Add(dr_row3);

            // With no result rows, the else branch leaves every total at zero.
            if (t.Rows.Count > 0)
            {
                // A gender's totals are computed only when that gender has at least one row.
                // Otherwise its row stays at zero.
                DataRow[] dr_check_male = t.Select("Gender='M'");
                DataRow[] dr_check_female = t.Select("Gender='F'");

                if (dr_check_male.Length != 0)
                {
                    t1.Rows[0]["Count"] = t.Compute("SUM(count)", "Gender='M'");
                    t1.Rows[0]["Member"] = t.Compute("SUM(Member)", "Gender='M'");
                    t1.Rows[0]["Attend"] = t.Compute("SUM(Attend)", "Gender='M'");
                    t1.Rows[0]["AbsE"] = t.Compute("SUM(AbsE)", "Gender='M'");
                    t1.Rows[0]["AbsU"] = t.Compute("SUM(AbsU)", "Gender='M'");
                    t1.Rows[0]["AbsT"] = t.Compute("SUM(AbsT)", "Gender='M'");

                    // Percent attendance is Attend divided by Member, times 100. For example, 170
                    // divided by 200 gives 85. A zero Member is replaced by 1 to avoid dividing by
                    // zero.
                    decimal t_member = Convert.ToDecimal(t.Compute("SUM(Member)", "Gender='M'"));
                    decimal t_attend = Convert.ToDecimal(t.Compute("SUM(Attend)", "Gender='M'"));
                    if (t_member == 0)
                        t_member = 1;

                    t1.Rows[0]["PercentAtt"] = t_attend / t_member * 100;

                    // ADA and ADM are summed only when every group covers the same number of days.
                    // Otherwise they are shown blank.
                    if (validADA)
                    {
                        t1.Rows[0]["ADA"] = t.Compute("SUM(ADA)", "Gender='M'");
                        t1.Rows[0]["ADM"] = t.Compute("SUM(ADM)", "Gender='M'");
                    }
                    else
                    {
                        t1.Rows[0]["ADA"] = "";
                        t1.Rows[0]["ADM"] = "";
                    }
                }
                if (dr_check_female.Length != 0)
                {
                    t1.Rows[1]["Count"] = t.Compute("SUM(count)", "Gender='F'");
                    t1.Rows[1]["Member"] = t.Compute("SUM(Member)", "Gender='F'");
                    t1.Rows[1]["Attend"] = t.Compute("SUM(Attend)", "Gender='F'");
                    t1.Rows[1]["AbsE"] = t.Compute("SUM(AbsE)", "Gender='F'");
                    t1.Rows[1]["AbsU"] = t.Compute("SUM(AbsU)", "Gender='F'");
                    t1.Rows[1]["AbsT"] = t.Compute("SUM(AbsT)", "Gender='F'");
                    decimal t_member = Convert.ToDecimal(t.Compute("SUM(Member)", "Gender='F'"));
                    decimal t_attend = Convert.ToDecimal(t.Compute("SUM(Attend)", "Gender='F'"));
                    if (t_member == 0)
                        t_member = 1;

                    t1.Rows[1]["PercentAtt"] = t_attend / t_member * 100;

                    if (validADA)
                    {
                        t1.Rows[1]["ADA"] = t.Compute("SUM(ADA)", "Gender='F'");
                        t1.Rows[1]["ADM"] = t.Compute("SUM(ADM)", "Gender='F'");
                    }
                    else
                    {
                        t1.Rows[1]["ADA"] = "";
                        t1.Rows[1]["ADM"] = "";
                    }
                }
                // Every group in t has exactly one Total row, so these sums count each group once.
                // Gender values other than M and F appear only in this overall row.
                t1.Rows[2]["Count"] = t.Compute("SUM(count)", "Gender='Total'");
                t1.Rows[2]["Member"] = t.Compute("SUM(Member)", "Gender='Total'");
                t1.Rows[2]["Attend"] = t.Compute("SUM(Attend)", "Gender='Total'");
                t1.Rows[2]["AbsE"] = t.Compute("SUM(AbsE)", "Gender='Total'");
                t1.Rows[2]["AbsU"] = t.Compute("SUM(AbsU)", "Gender='Total'");
                t1.Rows[2]["AbsT"] = t.Compute("SUM(AbsT)", "Gender='Total'");

                decimal t_member1 = Convert.ToDecimal(t.Compute("SUM(Member)", "Gender='Total'"));
                decimal t_attend1 = Convert.ToDecimal(t.Compute("SUM(Attend)", "Gender='Total'"));
                if (t_member1 == 0)
                    t_member1 = 1;

                t1.Rows[2]["PercentAtt"] = t_attend1 / t_member1 * 100;

                if (validADA)
                {
                    t1.Rows[2]["ADA"] = t.Compute("SUM(ADA)", "Gender='Total'");
                    t1.Rows[2]["ADM"] = t.Compute("SUM(ADM)", "Gender='Total'");
                }
                else
                {
                    t1.Rows[2]["ADA"] = "";
                    t1.Rows[2]["ADM"] = "";
                }

                // The totals go to the repeater that matches the layout chosen above, which may
                // have been switched to district by the building-count check.
                if (LoggedIntoDistrict)
                {
                    rpt_totals_district.DataSource = t1;
                    rpt_totals_district.DataBind();
                }
                else
                {
                    rpt_totals.DataSource = t1;
                    rpt_totals.DataBind();
                }
            }
            else
            {
                t1.Rows[0]["Count"] = 0;
                t1.Rows[0]["Member"] = 0;
                t1.Rows[0]["Attend"] = 0;
                t1.Rows[0]["AbsE"] = 0;
                t1.Rows[0]["AbsU"] = 0;
                t1.Rows[0]["AbsT"] = 0;
                t1.Rows[0]["ADA"] = 0;
                t1.Rows[0]["PercentAtt"] = 0;
                t1.Rows[0]["ADM"] = 0;
                t1.Rows[1]["Count"] = 0;
                t1.Rows[1]["Member"] = 0;
                t1.Rows[1]["Attend"] = 0;
                t1.Rows[1]["AbsE"] = 0;
                t1.Rows[1]["AbsU"] = 0;
                t1.Rows[1]["AbsT"] = 0;
                t1.Rows[1]["ADA"] = 0;
                t1.Rows[1]["PercentAtt"] = 0;
                t1.Rows[1]["ADM"] = 0;
                t1.Rows[2]["Count"] = 0;
                t1.Rows[2]["Member"] = 0;
                t1.Rows[2]["Attend"] = 0;
                t1.Rows[2]["AbsE"] = 0;
                t1.Rows[2]["AbsU"] = 0;
                t1.Rows[2]["AbsT"] = 0;
                t1.Rows[2]["ADA"] = 0;
                t1.Rows[2]["PercentAtt"] = 0;
                t1.Rows[2]["ADM"] = 0;

                if (LoggedIntoDistrict)
                {
                    rpt_totals_district.DataSource = t1;
                    rpt_totals_district.DataBind();
                }
                else
                {
                    rpt_totals.DataSource = t1;
                    rpt_totals.DataBind();
                }
            }

            // Printing becomes available and the header shows only after a search has filled the
            // report.
            btn_print.Enabled = true;
            ph_header.Visible = true;

            // Restores the range controls to match the checkbox after the search. When it is
            // unchecked, the typed ranges are kept for the next search.
            if (cb_all_codes_checked)
            {
                cb_all_codes.Checked = true;

                lbl_county_from.Enabled = false;
                txt_county_from.Enabled = false;
                lbl_county_to.Enabled = false;
                txt_county_to.Enabled = false;
                lbl_tran_from.Enabled = false;
                txt_tran_from.Enabled = false;
                lbl_tran_to.Enabled = false;
                txt_tran_to.Enabled = false;
                lbl_resident_from.Enabled = false;
                txt_resident_from.Enabled = false;
                lbl_resident_to.Enabled = false;
                txt_resident_to.Enabled = false;

                txt_county_from.Text = "";
                txt_county_to.Text = "";
                txt_tran_from.Text = "";
                txt_tran_to.Text = "";
                txt_resident_from.Text = "";
                txt_resident_to.Text = "";
            }
            else
            {
                cb_all_codes.Checked = false;

                lbl_county_from.Enabled = true;
                txt_county_from.Enabled = true;
                lbl_county_to.Enabled = true;
                txt_county_to.Enabled = true;
                lbl_tran_from.Enabled = true;
                txt_tran_from.Enabled = true;
                lbl_tran_to.Enabled = true;
                txt_tran_to.Enabled = true;
                lbl_resident_from.Enabled = true;
                txt_resident_from.Enabled = true;
                lbl_resident_to.Enabled = true;
                txt_resident_to.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the lunch status dropdown from the static table. It removes the item whose value
        /// is "A" and puts "All" first, which btn_search_Click treats as no lunch filter.
        /// </summary>
        protected void LoadLunchStatus()
        {
            string StaticLunchStatusTable = "static_lunchstatus";

            DataTable lunchStatusTable = DataAccess.RunSqlQuerywithDataTable("SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + StaticLunchStatusTable + ";");
            ddl_lunch_status.DataTextField = "text";
            ddl_lunch_status.DataValueField = "value";
            ddl_lunch_status.DataSource = lunchStatusTable;
            ddl_lunch_status.DataBind();

            ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));
            ddl_lunch_status.Items.Insert(0, new ListItem("All", "All"));
        }

        /// <summary>
        /// Maps a checkbox to the codes the search filters use: 2 when checked, 1 when unchecked. A
        /// field name outside the five ethnicity flags calls PromptProgrammer and returns 0, which
        /// adds no filter.
        /// </summary>
        protected Int16 Convert_MN_Boolean_To_SQL(Boolean checkBoxValue, string raceFieldName)
        {
            if (raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
            {
                if (checkBoxValue == true)
                    return 2;
                else if (checkBoxValue == false)
                    return 1;
                else
                    return 0;
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
                return 0;
            }
        }

        /// <summary>
        /// Parses the text as an invariant-culture integer and returns it in canonical digits, so
        /// only integer text reaches the range clauses. For example, "-5" stays "-5", while "",
        /// "abc" or a value beyond the int range give "0".
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            int number;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "0";
        }

        /// <summary>
        /// Hides all three program placeholders, then loads and shows the one for the building's
        /// state code. Each list gets an "All" item at index 0, the value btn_search_Click checks
        /// before adding a filter.
        /// </summary>
        protected void LoadIEPTypes()
        {
            string lic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            ph_iep_statusIA.Visible = false;
            ph_iep_statusMN.Visible = false;
            ph_iep_statusWI.Visible = false;
            DataTable iep_table;
            switch (lic_State)
            {
                case "IA":
                    iep_table = new DataTable();
                    // Before 2015, Iowa levels come from LoadIEPTypes with "Value" and "Text"
                    // columns; from 2015 on they come from LoadIepLevels with lowercase "value"
                    // and "text". The field names must match the column names the loader returns.
                    if (schoolSpecsYear < 2015) // 2014-2015 is when IowaCore was released
                    {
                        iep_table = NorleTro.Student.LoadIEPTypes();
                        ddl_iep_ia.DataValueField = "Value";
                        ddl_iep_ia.DataTextField = "Text";
                    }
                    else // Ignore student table, use new EnrollmentHistoryV3 table!
                    {
                        iep_table = NorleTro.Student.LoadIepLevels();
                        ddl_iep_ia.DataValueField = "value";
                        ddl_iep_ia.DataTextField = "text";
                    }
                    ddl_iep_ia.DataSource = iep_table;
                    ddl_iep_ia.DataBind();
                    ddl_iep_ia.Items.Insert(0, new ListItem("All", "All"));
                    ph_iep_statusIA.Visible = true;
                    break;
                case "MN":
                    // For MN the list is loaded and shown only when the session year is 2014 or
                    // later. Otherwise the placeholder stays hidden.
                    if (schoolSpecsYear >= 2014)
                    {
                        DataTable iep_statuses = NorleTro.Student.LoadIEPStatus();
                        ddl_iep_status.DataValueField = "Value";
                        ddl_iep_status.DataTextField = "Text";
                        ddl_iep_status.DataSource = iep_statuses;
                        ddl_iep_status.DataBind();
                        ddl_iep_status.Items.Insert(0, new ListItem("All", "All"));
                        ph_iep_statusMN.Visible = true;
                    }
                    break;
                // Wisconsin loads ELL and LEP values for its state code into the separate
                // ddl_ell_lep list.
                case "WI":
                    iep_table = NorleTro.Student.LoadEllLepByState(lic_State);
                    ddl_ell_lep.DataValueField = "Value";
                    ddl_ell_lep.DataTextField = "Text";
                    ddl_ell_lep.DataSource = iep_table;
                    ddl_ell_lep.DataBind();
                    ddl_ell_lep.Items.Insert(0, new ListItem("All", "All"));
                    ph_iep_statusWI.Visible = true;
                    break;
                default:
                    break;
            }
            // Refreshes the search panel so that placeholder visibility changes appear during a
            // partial postback.
            update_panel_search.Update();
        }

        /// <summary>
        /// Switching between regular and summer attendance reloads both day lists and resets their
        /// defaults. Results already shown came from the other mode, so they are hidden.
        /// </summary>
        protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDays();

            // Hide the results when switching attendance types
            ph_header.Visible = false;
            ph_repeater_building.Visible = false;
            ph_repeater_district.Visible = false;
        }
    }
}
