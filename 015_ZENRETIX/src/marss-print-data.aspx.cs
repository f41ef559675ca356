/*
 * Builds a list of MARSS data for the students of the current building, shows it in one of two
 * grids and can export it as a comma-separated file. The search and export buttons both call
 * LoadStudentData. It reads the report mode ("G" for the general list, anything else for the
 * status list) and the student filter, runs a matching SQL query and creates a 43-column table.
 * LoadActiveStudents then turns each raw row into formatted values, and the table is bound to the
 * grid for that mode. Export reloads the same table, renames and drops columns for the mode, and
 * passes it on through Session keys.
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
using System.Data.SqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using NorleTro;
using Telerik.Web.UI;

public partial class marss_print_data : System.Web.UI.Page
{
    #region Page Methods and Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button as a full postback control stops it from posting back
        // asynchronously inside an update panel, so its response can carry a downloaded file
        // instead of a partial page update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);
        // Everything in this block runs only on the first request. Later postbacks keep the panel,
        // button and placeholder states from view state.
        if (Page.IsPostBack == false)
        {
            // When the user is not logged into a district, only the not-in-district panel is shown
            // and the setup below still runs.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                // This return ends the first-load setup here for a district login, so the
                // privilege call and the resets below run only on the not-in-district path.
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(7); // building exports

            // Printing stays disabled until a search returns at least one row. LoadStudentData
            // sets this flag again on each load.
            this.btn_print.Enabled = false;
            // All twelve header placeholders start hidden. LoadStudentData shows at most one,
            // matching the mode and the filter.
            this.ph_header_marss_data_list_general_everyone.Visible = false;
            this.ph_header_marss_data_list_general_nonresident.Visible = false;
            this.ph_header_marss_data_list_general_special_education.Visible = false;
            this.ph_header_marss_data_list_general_post_secondary.Visible = false;
            this.ph_header_marss_data_list_general_state_aid_category_nonzero.Visible = false;
            this.ph_header_marss_data_list_general_percent_enrolled_other_than_one_hundred.Visible = false;

            this.ph_header_marss_data_list_status_everyone.Visible = false;
            this.ph_header_marss_data_list_status_nonresident.Visible = false;
            this.ph_header_marss_data_list_status_special_education.Visible = false;
            this.ph_header_marss_data_list_status_post_secondary.Visible = false;
            this.ph_header_marss_data_list_status_state_aid_category_nonzero.Visible = false;
            this.ph_header_marss_data_list_status_percent_enrolled_other_than_one_hundred.Visible = false;
        }
    }
    /// <summary>
    /// Rebuilds the same table the grid shows and writes it out as text. Columns that belong to the
    /// other mode are removed, and internal names are replaced by the export headers.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // This reload also rebinds the visible grid and re-shows a header placeholder, using
        // whatever the controls hold at the moment of the click.
        DataTable dt_students = LoadStudentData();

        // Both modes keep the local ID and the full name, so these two are renamed before the
        // branch.
        dt_students.Columns["LOCAL_ID"].ColumnName = "zenretix #";
        dt_students.Columns["FULL_NAME"].ColumnName = "Student Name";

        // General mode keeps 18 columns: identity, grade, MARSS alternate ID, the six ethnicity
        // flags, race, language, economic indicator, gifted, LEP, LEP start date, PSEO concurrent
        // and ward.
        if (this.rbl_select.SelectedValue == "G")
        {
            dt_students.Columns["GRADE"].ColumnName = "Grade";
            dt_students.Columns["MARSS_ALT_ID"].ColumnName = "MARSS #";
            dt_students.Columns["HISPANIC_LATINO"].ColumnName = "Hispanic";
            dt_students.Columns["AMERICAN_IND"].ColumnName = "AmIndianOrAlaskan";
            dt_students.Columns["ASIAN"].ColumnName = "Asian";
            dt_students.Columns["AFROAMERICAN"].ColumnName = "BlackAfrAmer";
            dt_students.Columns["HAWAII_PI"].ColumnName = "HawaiianPacIsland";
            dt_students.Columns["WHITE"].ColumnName = "White";
            dt_students.Columns["RACE"].ColumnName = "Race";
            dt_students.Columns["HOME_LANG"].ColumnName = "Language";
            dt_students.Columns["ECONOMIC_IND"].ColumnName = "Eco";
            dt_students.Columns["GIFTED"].ColumnName = "Gifted";
            dt_students.Columns["LEP_PART"].ColumnName = "LEP";
            dt_students.Columns["IS_PSEO_CONCURRENT"].ColumnName = "PSEO Concurrent";
            dt_students.Columns["ELL_PLACEMENT_DATE"].ColumnName = "LEP Start Date";
            dt_students.Columns["WARD_OF_STATE"].ColumnName = "Ward";

            // DataColumnCollection.Remove(string) throws when the name is absent. Every name here
            // must match a column created in LoadStudentData and must not already have been
            // renamed above.
            dt_students.Columns.Remove("MARSS_GRADE");
            dt_students.Columns.Remove("RES_DIST");
            dt_students.Columns.Remove("DIST_TYPE");
            dt_students.Columns.Remove("PERCENTENROLLED");
            dt_students.Columns.Remove("MINUTES_PER_DAY");
            dt_students.Columns.Remove("MEMBERSHIP_DAYS");
            dt_students.Columns.Remove("DAYS_ATTENDED");
            dt_students.Columns.Remove("PSEO_HOURS");
            dt_students.Columns.Remove("STATUS_START_DATE");
            dt_students.Columns.Remove("STATUS_END_DATE");
            dt_students.Columns.Remove("STATE_AID_CATEGORY");

            dt_students.Columns.Remove("LAST_LOCATION_OF_ATT");
            dt_students.Columns.Remove("STATUS_END_CODE");
            dt_students.Columns.Remove("SPECIAL_ED_EVAL_STAUS");
            dt_students.Columns.Remove("IS_HOME_BOUND");
            dt_students.Columns.Remove("INDEPENDENT_STUDY");
            dt_students.Columns.Remove("SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT");
            dt_students.Columns.Remove("SPECIAL_ED_INSTR_SETTING");
            dt_students.Columns.Remove("IS_PSEO_PARTICIPANT");
            dt_students.Columns.Remove("SPECIAL_ED_SRV_HOURS");
            dt_students.Columns.Remove("TITLE_I_PARTICIPATION");
            dt_students.Columns.Remove("PRIMARY_DISABILITY");
            dt_students.Columns.Remove("TRANSPORTING_DIST_NUM");
            dt_students.Columns.Remove("TRANSPORTING_DIST_TYPE");
            dt_students.Columns.Remove("TRANSPORTATION_CODE");
        }
        else
        {
            // Status mode keeps the two identity columns plus all 25 status columns, so 27 columns
            // in all. Only these eight get new headers; the rest keep their internal names in the
            // file.
            dt_students.Columns["MARSS_GRADE"].ColumnName = "Marss_Grade";
            dt_students.Columns["TITLE_I_PARTICIPATION"].ColumnName = "Title1";
            dt_students.Columns["TRANSPORTING_DIST_NUM"].ColumnName = "Tran Dist";
            dt_students.Columns["TRANSPORTING_DIST_TYPE"].ColumnName = "Tran Type";
            dt_students.Columns["TRANSPORTATION_CODE"].ColumnName = "Tran Code";
            dt_students.Columns["PRIMARY_DISABILITY"].ColumnName = "Prim Dis";
            dt_students.Columns["INDEPENDENT_STUDY"].ColumnName = "IS";
            dt_students.Columns["SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT"].ColumnName = "Special Pupil for Care & Treatment";

            // These 16 removals leave exactly the status columns. Renaming any of these columns
            // first would make its Remove call throw.
            dt_students.Columns.Remove("GRADE");
            dt_students.Columns.Remove("MARSS_ALT_ID");
            dt_students.Columns.Remove("HISPANIC_LATINO");
            dt_students.Columns.Remove("AMERICAN_IND");
            dt_students.Columns.Remove("ASIAN");
            dt_students.Columns.Remove("AFROAMERICAN");
            dt_students.Columns.Remove("HAWAII_PI");
            dt_students.Columns.Remove("WHITE");
            dt_students.Columns.Remove("RACE");
            dt_students.Columns.Remove("HOME_LANG");
            dt_students.Columns.Remove("ECONOMIC_IND");
            dt_students.Columns.Remove("GIFTED");
            dt_students.Columns.Remove("LEP_PART");
            dt_students.Columns.Remove("ELL_PLACEMENT_DATE");
            dt_students.Columns.Remove("IS_PSEO_CONCURRENT");
            dt_students.Columns.Remove("WARD_OF_STATE");
        }

        // The export call takes no arguments. File name, delimiter, header row count and the table
        // are all placed in Session before it runs.
        Session["ExportFileName"] = "MARSS_TEXT_output.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_students;
        
        Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Runs a new search with the current mode, filter and sort choices.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Every header is hidden first, because LoadStudentData only turns one on and never hides
        // the others. Without this, a header from an earlier search would stay visible.
        this.ph_header_marss_data_list_general_everyone.Visible = false;
        this.ph_header_marss_data_list_general_nonresident.Visible = false;
        this.ph_header_marss_data_list_general_special_education.Visible = false;
        this.ph_header_marss_data_list_general_post_secondary.Visible = false;
        this.ph_header_marss_data_list_general_state_aid_category_nonzero.Visible = false;
        this.ph_header_marss_data_list_general_percent_enrolled_other_than_one_hundred.Visible = false;

        this.ph_header_marss_data_list_status_everyone.Visible = false;
        this.ph_header_marss_data_list_status_nonresident.Visible = false;
        this.ph_header_marss_data_list_status_special_education.Visible = false;
        this.ph_header_marss_data_list_status_post_secondary.Visible = false;
        this.ph_header_marss_data_list_status_state_aid_category_nonzero.Visible = false;
        this.ph_header_marss_data_list_status_percent_enrolled_other_than_one_hundred.Visible = false;

        // The returned table is not needed here. The effect of this call is the grid binding and
        // the update panel refresh.
        LoadStudentData();
    }

    #endregion

    #region Worker Methods
    /// <summary>
    /// Converts each query row in dt_temp into one formatted row of dt_student, whose columns
    /// LoadStudentData has already created. Fields the current mode does not query keep their
    /// defaults, so both modes fill every column.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {
        // Maps the numeric MARSS grade to a two-character code by position. For example, 0 gives
        // "KG", 7 gives " 1", 10 gives " 4", 18 gives "12" and 19 gives "21". Single digits carry
        // a leading space to keep the width at two.
        string[] sa_grades = new string[] { "KG", "KA", "KB", "KC", "KD", "EC", "HK", " 1", " 2", " 3", " 4", " 5", " 6", " 7", " 8", " 9", "10", "11", "12", "21"};

        // The full day calendar is loaded once and searched for each student's status start and
        // end dates.
        DataTable dt_days = Common.LoadDaysAll();

        // add the student's info
        for (int a = 0; a < dt_temp.Rows.Count; a++)
        {
            // The new row takes the schema of dt_student and is appended only after all of its
            // fields are set.
            DataRow dr_student = dt_student.NewRow();

            // basic data
            string s_schnum = Convert.ToString(dt_temp.Rows[a]["DBBuildingNumber"]).PadLeft(3, '0');
            string s_lname = dt_temp.Rows[a]["LastName"].ToString();
            string s_fname = dt_temp.Rows[a]["FirstName"].ToString();            
            string s_mname = dt_temp.Rows[a]["MiddleName"].ToString();
                        
            string s_localid = dt_temp.Rows[a]["StudentID"].ToString();
            string s_grade = dt_temp.Rows[a]["Grade"].ToString();

            string s_gifted = "N";
            // Convert.ToBoolean throws on a database null, so a missing IsGifted value stops the
            // whole load.
            if (Convert.ToBoolean(dt_temp.Rows[a]["IsGifted"]) == true)
            {
                s_gifted = "Y";
            }

            string s_lepind = dt_temp.Rows[a]["LepPart"].ToString();
            // Only the exact text "0" means no. Any other value, including the empty string from a
            // database null, becomes "Y".
            if (s_lepind == "0")
            {
                s_lepind = "N";
            }
            else
            {
                s_lepind = "Y";
            }

            string s_wardOfState = dt_temp.Rows[a]["MN_WardOfState"].ToString();
            // Same rule as LEP: only "0" gives "N".
            if (s_wardOfState == "0")
            {
                s_wardOfState = "N";
            }
            else
            {
                s_wardOfState = "Y";
            }

            string s_race = dt_temp.Rows[a]["Race"].ToString();

            string s_econind = dt_temp.Rows[a]["MN_EconomicIndicator"].ToString();

            // Converted like IsGifted, so a null value here also throws.
            string s_PseoConcurrent = "N";
            if (Convert.ToBoolean(dt_temp.Rows[a]["IsPseoConcurrent"]) == true)
            {
                s_PseoConcurrent = "Y";
            }

            string s_HomeLanguage = dt_temp.Rows[a]["LanguageMn"].ToString();

            string s_marssaltid = dt_temp.Rows[a]["MarssAlternateID"].ToString();

            string s_EllPlacementDate = dt_temp.Rows[a]["EllPlacementDate"].ToString();

            // default student data
            string s_minpday = "";
            // These defaults are what general mode writes into the status columns. The export
            // drops those columns in that mode.
            string s_membershipdays = "";
            string s_enddate = "";
            string s_startdate = "";
            string s_distTypefull = "";
            
            string s_percentenrolled = "";
            double d_daysattend = 0.00;
            string s_pseo_hours = "";
                        
            
            string s_stateaidcat = "";
            string s_localdis = "";
            string s_mgradefull = "";
            string s_sped_eval = "";

            string s_last_loc_of_attendance = "";
            string s_end_code_action_code = "";
            string s_home_bound = "";
            string s_independent_study = "";
            

            string s_special_ed_settings = "";
            string s_isPseoParticipation = "N";
            double d_special_ed_srv_hours = 0.00;

            string s_transportationDistNum = "";
            string s_transportationDistType = "";
            string s_transportCode = "";

            string s_title1_participation = "";

            string s_primary_disability = "";
            string s_special_pupil_for_care_and_treatment = "";

            int int_grade = Convert.ToInt32(dt_temp.Rows[a]["Grade"]);
            int int_kgGroup = Convert.ToInt32(dt_temp.Rows[a]["KindergartenGroup"]);
            string s_title1_participation_YN = "N";

         

            // Only the status query selects the Marss columns, so this block must stay guarded.
            // Reading those fields from a general-mode row would throw a missing-column error.
            if (this.rbl_select.SelectedValue != "G")
            {
                // Padded to two digits for display, then parsed for the range checks. "5" becomes
                // "05" and then 5, and an empty value becomes "00" and then 0.
                s_stateaidcat = dt_temp.Rows[a]["StateAidCategory"].ToString().PadLeft(2, '0');
                int int_stateaidcat = Convert.ToInt32(s_stateaidcat);


                s_primary_disability = dt_temp.Rows[a]["PrimaryDisability"].ToString();

                // bool.ToString gives "False" or "True", so only a stored false gives "N". A null
                // reads as an empty string and gives "Y".
                s_special_pupil_for_care_and_treatment = "Y";
                if (dt_temp.Rows[a]["IsSpecialPupilForCareAndTreatment"].ToString() == "False")
                {
                    s_special_pupil_for_care_and_treatment = "N";
                }


                s_percentenrolled = dt_temp.Rows[a]["PercentEnrolled"].ToString();
                s_minpday = dt_temp.Rows[a]["MinutesPerDay"].ToString();
                s_membershipdays = dt_temp.Rows[a]["MembershipDays"].ToString();
                // The stored value is in tenths of a day, so 1735 becomes 173.5. Convert.ToInt16
                // throws on values above 32767 and on nulls.
                d_daysattend = Convert.ToInt16(dt_temp.Rows[a]["DaysAttended"]) / 10.0;
                s_pseo_hours = dt_temp.Rows[a]["PSEOHours"].ToString();
                s_startdate = dt_temp.Rows[a]["StatusStartDate"].ToString();
                
                // find the actual starting day of this calendar entry's starting date; exclude state dates like 1995
                for (int b = 0; b < dt_days.Rows.Count; b++)
                {
                    // Replaces the status start day number with the text date of the first
                    // calendar day whose number matches and which DoesDayHaveADate accepts. If
                    // nothing matches, the raw day number stays.
                    if (dt_days.Rows[b]["DayNumber"].ToString() == s_startdate && Common_thread_safe.DoesDayHaveADate(dt_days.Rows[b]["DayName"].ToString()) == true)
                    {
                        int int_index = dt_days.Rows[b]["DayName"].ToString().LastIndexOf("/");
                        // The name is cut four characters past its last slash, which keeps the
                        // year. A name such as "9/3/2019 Tue" has its last slash at index 3 and
                        // becomes "9/3/2019". A name with fewer than four characters after the
                        // slash would throw.
                        s_startdate = dt_days.Rows[b]["DayName"].ToString().Substring(0, int_index + 5);
                        break;
                    }
                }


                // The end date is resolved the same way as the start date, against the same
                // calendar table.
                s_enddate = dt_temp.Rows[a]["StatusEndDate"].ToString();
                // find the actual ending day of this calendar entry's ending date; exclude state dates like 1995
                for (int b = 0; b < dt_days.Rows.Count; b++)
                {
                    if (dt_days.Rows[b]["DayNumber"].ToString() == s_enddate && Common_thread_safe.DoesDayHaveADate(dt_days.Rows[b]["DayName"].ToString()) == true)
                    {
                        int int_index = dt_days.Rows[b]["DayName"].ToString().LastIndexOf("/");
                        s_enddate = dt_days.Rows[b]["DayName"].ToString().Substring(0, int_index + 5);
                        break;
                    }
                }

                // The district type is left-padded to two digits, so 1 becomes "01".
                s_distTypefull = dt_temp.Rows[a]["DistrictType"].ToString().PadLeft(2, '0');

                int int_mgrade;
                // State aid categories 41 to 45 show the grade as "PS" and skip the lookup table,
                // so their stored MARSS grade is never used as an index.
                if ((int_stateaidcat > 40) && (int_stateaidcat < 46)) //post-secondary
                {
                    s_mgradefull = "PS";
                }
                else
                {

                    // A MARSS grade outside 0 to 19 is past the end of sa_grades and throws.
                    int_mgrade = Convert.ToInt16(dt_temp.Rows[a]["Marss_Grade"]);
                    s_mgradefull = sa_grades[int_mgrade].ToString();
                }

                s_last_loc_of_attendance = dt_temp.Rows[a]["LastLocationOfAttendance"].ToString();
                // The end code is padded to two digits like the state aid category, so "7" becomes
                // "07".
                s_end_code_action_code = dt_temp.Rows[a]["StatusEndCode"].ToString().PadLeft(2, '0');
                s_sped_eval = dt_temp.Rows[a]["SpecialEdEvalStatus"].ToString();

                // Home bound, independent study, PSEO participation and care-and-treatment all
                // follow the same rule: only the text "False" gives "N".
                s_home_bound = "Y";
                if (dt_temp.Rows[a]["IsHomeBound"].ToString() == "False")
                {
                    s_home_bound = "N";
                }

                s_independent_study = "Y";
                if (dt_temp.Rows[a]["IsIndependentStudy"].ToString() == "False")
                {
                    s_independent_study = "N";
                }

                
                s_special_ed_settings = dt_temp.Rows[a]["SpecialEdInstrSetting"].ToString();

                s_isPseoParticipation = "Y";
                if (dt_temp.Rows[a]["IsPSEOParticipation"].ToString() == "False")
                {
                    s_isPseoParticipation = "N";
                }

                // Stored in tenths of an hour, so 125 becomes 12.5 service hours.
                d_special_ed_srv_hours = Convert.ToInt32(dt_temp.Rows[a]["SpecialEdServHours"]) / 10.0;

                s_localdis = dt_temp.Rows[a]["ResidentDistrictNumber"].ToString();


                s_transportationDistNum = dt_temp.Rows[a]["TransportingDistNum"].ToString();
                s_transportationDistType = dt_temp.Rows[a]["TransportingDistType"].ToString();
                s_transportCode = dt_temp.Rows[a]["TransportationCode"].ToString();

                s_title1_participation = dt_temp.Rows[a]["MN_TitleOneParticipation"].ToString();
                //use the state aid category special logic too
                if (Student.StateAidCategoryIntercept(int_stateaidcat))
                {
                    s_title1_participation = "0";
                }
                else
                {
                    // The school number here is DBBuildingNumber left-padded to three digits, so
                    // building 5 is passed as "005". Indicator "A" forces non-participation and
                    // "C" forces participation. Any other result keeps the stored value.
                    switch (Student.GetSchoolTitleOneIndicator(int_grade, int_kgGroup, s_schnum))
                    {
                        case "A":
                            s_title1_participation = "0";
                            break;
                        case "C":
                            s_title1_participation = "1";
                            break;
                        default:
                            break;

                    }

                }
                

                // Only a final value of "1" shows as "Y", whatever the stored value was.
                if (s_title1_participation == "1")
                {
                    s_title1_participation_YN = "Y";
                }
                else
                {
                    s_title1_participation_YN = "N";
                }
            }
            // Every ethnicity flag defaults to "N". In status mode they stay that way, and the
            // export drops them in that mode.
            string s_HispanicLatino = "N";
            string s_AmericanInd = "N";
            string s_Asian = "N";
            string s_Afroamerican = "N";
            string s_HawaiiPi = "N";
            string s_White = "N";

            // Only the general query selects the Ethnicity columns from the contact reference
            // table, so reading them in status mode would throw.
            if (this.rbl_select.SelectedValue == "G")
            {
                // Each flag becomes "Y" only when its stored value is the text "2". Any other
                // value, or null, leaves "N".
                if (Convert.ToString(dt_temp.Rows[a]["EthnicityHispanic"]) == "2")
                {
                    s_HispanicLatino = "Y";
                }

                if (Convert.ToString(dt_temp.Rows[a]["EthnicityIndian"]) == "2")
                {
                    s_AmericanInd = "Y";
                }

                if (Convert.ToString(dt_temp.Rows[a]["EthnicityAsian"]) == "2")
                {
                    s_Asian = "Y";
                }

                if (Convert.ToString(dt_temp.Rows[a]["EthnicityBlack"]) == "2")
                {
                    s_Afroamerican = "Y";
                }

                if (Convert.ToString(dt_temp.Rows[a]["EthnicityPacificIslander"]) == "2")
                {
                    s_HawaiiPi = "Y";
                }

                if (Convert.ToString(dt_temp.Rows[a]["EthnicityWhite"]) == "2")
                {
                    s_White = "Y";
                }

                
            }

            // Every column created in LoadStudentData is assigned on every row, in both modes. A
            // renamed column there must be renamed here and in btn_export_Click too.
            dr_student["LOCAL_ID"] = s_localid;
            // The name is built as last name, a comma with no space, first name, a space, then
            // middle name. An empty middle name leaves a trailing space.
            dr_student["FULL_NAME"] = s_lname + "," + s_fname + " " + s_mname;
            dr_student["GRADE"] = s_grade;
            dr_student["HISPANIC_LATINO"] = s_HispanicLatino;
            dr_student["AMERICAN_IND"] = s_AmericanInd;
            dr_student["ASIAN"] = s_Asian;
            dr_student["AFROAMERICAN"] = s_Afroamerican;
            dr_student["HAWAII_PI"] = s_HawaiiPi;
            dr_student["WHITE"] = s_White;
            dr_student["GIFTED"] = s_gifted;
            dr_student["LEP_PART"] = s_lepind;
            dr_student["WARD_OF_STATE"] = s_wardOfState;
            dr_student["RACE"] = s_race;
            dr_student["ECONOMIC_IND"] = s_econind;
            dr_student["IS_PSEO_CONCURRENT"] = s_PseoConcurrent;
            dr_student["HOME_LANG"] = s_HomeLanguage;
            dr_student["MARSS_ALT_ID"] = s_marssaltid;
            dr_student["ELL_PLACEMENT_DATE"] = s_EllPlacementDate;

            // basic data
            dr_student["STATUS_START_DATE"] = s_startdate;         
            // In general mode these status fields carry the empty or zero defaults set above.
            dr_student["MARSS_GRADE"] = s_mgradefull;
            dr_student["RES_DIST"] = s_localdis;
            dr_student["DIST_TYPE"] = s_distTypefull;
            dr_student["PERCENTENROLLED"] = s_percentenrolled;
            dr_student["MINUTES_PER_DAY"] = s_minpday;
            dr_student["STATE_AID_CATEGORY"] = s_stateaidcat;
            dr_student["SPECIAL_ED_EVAL_STAUS"] = s_sped_eval;

            dr_student["LAST_LOCATION_OF_ATT"] = s_last_loc_of_attendance;
            dr_student["STATUS_END_CODE"] = s_end_code_action_code;
            dr_student["STATUS_END_DATE"] = s_enddate;
            // DAYS_ATTENDED is the only Double column in the table, so the tenths value is stored
            // as a number.
            dr_student["DAYS_ATTENDED"] = d_daysattend;
            dr_student["MEMBERSHIP_DAYS"] = s_membershipdays;

            dr_student["IS_PSEO_PARTICIPANT"] = s_isPseoParticipation;

            dr_student["PSEO_HOURS"] = s_pseo_hours;
            dr_student["IS_HOME_BOUND"] = s_home_bound;
            dr_student["INDEPENDENT_STUDY"] = s_independent_study;
            dr_student["SPECIAL_ED_INSTR_SETTING"] = s_special_ed_settings;
            dr_student["SPECIAL_ED_SRV_HOURS"] = d_special_ed_srv_hours;

            // Stores the Y/N result, not the 0/1 code it was derived from. In general mode the Y/N
            // stays "N".
            dr_student["TITLE_I_PARTICIPATION"] = s_title1_participation_YN;

            dr_student["TRANSPORTING_DIST_NUM"] = s_transportationDistNum;
            dr_student["TRANSPORTING_DIST_TYPE"] = s_transportationDistType;
            dr_student["TRANSPORTATION_CODE"] = s_transportCode;
            dr_student["PRIMARY_DISABILITY"] = s_primary_disability;
            dr_student["SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT"] = s_special_pupil_for_care_and_treatment;   
                    
            dt_student.Rows.Add(dr_student);
        }
    }

    /// <summary>
    /// Builds and runs the query for the current mode, filter and sort, then shapes the rows
    /// through LoadActiveStudents. It binds the grid for the mode, updates the print button and the
    /// update panel, and returns the table so the export can reuse it.
    /// </summary>
    protected DataTable LoadStudentData()
    {
        // The student and Marss table names come from GetAYearTablename. The contact reference
        // table name is fixed.
        string s_stu_table = SqlTableDefinitions.GetAYearTablename("Students");
        string s_stu_ref_other_table = "StuContactRefOther";
        string s_marss_table = SqlTableDefinitions.GetAYearTablename("Marss");
        // The district number is used only by the non-resident filter below.
        string s_local_dis = PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

        string s_sort_by = "";
        // The grade sort puts Grade before the name keys. Otherwise the list is sorted by name
        // alone.
        if (this.cb_sort_by_grade.Checked)
        {
            // REPLACE strips apostrophes from the last name before sorting, so a name like O'Brien
            // sorts as OBrien. Inside the SQL literal, '''' is one quote character.
            s_sort_by = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
            s_sort_by = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        // Each filter text starts with "AND " and ends with a space. That way it fits between the
        // building test and the fixed "AND s.LastName" tail of either query.
        string s_where_clause = "";
        string s_selection = this.rbl_student_select.SelectedValue;
        // For each filter choice, the code adds an optional condition on the Marss table and shows
        // the header placeholder for that filter and mode. E adds no condition. NR keeps students
        // whose resident district differs from the current one. SE keeps evaluation status above
        // 3. PS keeps PSEO participants. SA keeps a nonzero state aid category. PE keeps
        // enrollment other than 100 percent.
        switch (s_selection)
        {
            case "E":
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_everyone.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_everyone.Visible = true;
                }
                break;

            case "NR":
                s_where_clause = "AND m.ResidentDistrictNumber <> " + s_local_dis + " ";
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_nonresident.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_nonresident.Visible = true;
                }
                break;

            case "SE":
                s_where_clause = "AND m.SpecialEdEvalStatus > 3 ";
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_special_education.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_special_education.Visible = true;
                }
                break;

            case "PS":
                s_where_clause = "AND m.IsPSEOParticipation = 1 ";
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_post_secondary.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_post_secondary.Visible = true;
                }
                break;

            case "SA":
                s_where_clause = "AND m.StateAidCategory <> 0 ";
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_state_aid_category_nonzero.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_state_aid_category_nonzero.Visible = true;
                }
                break;

            case "PE":
                s_where_clause = "AND m.PercentEnrolled <> 100 ";
                if (this.rbl_select.SelectedValue == "G")
                {
                    this.ph_header_marss_data_list_general_percent_enrolled_other_than_one_hundred.Visible = true;
                }
                else
                {
                    this.ph_header_marss_data_list_status_percent_enrolled_other_than_one_hundred.Visible = true;
                }
                break;

            // An unknown filter value adds no condition and shows no header.
            default:
                break;
                
        }

        // student data variables
        string s_sql = "";



        // General mode inner-joins Marss only so the m. filters can apply. DISTINCT merges the
        // repeated rows that appear when a student has several matching Marss rows, because no
        // Marss column is selected.
        if (this.rbl_select.SelectedValue == "G")
        {
            s_sql = "SELECT DISTINCT s.StuRefNum , s.DBBuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , s.Grade , scr.MarssAlternateID , s.IsGifted , s.LepPart , s.Race , s.LanguageMn , s.TransportationDistrictType , s.MN_WardOfState , s.MN_TitleOneParticipation , s.IsPseoConcurrent , s.EllPlacementDate , s.MN_EconomicIndicator , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite FROM " + s_stu_table + " s JOIN " + s_stu_ref_other_table + " scr ON s.StuRefNum = scr.StuRefNum INNER JOIN " + s_marss_table + " m ON m.StuRefNum = s.StuRefNum WHERE s.DBBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + s_where_clause + "AND s.LastName <> '' AND s.Grade <> 98 AND s.IsIncludeInStateReporting = 1 " + s_sort_by;
        }
        else
        {
            // Status mode starts from Marss, so each matching Marss row gives its own output row.
            // The WHERE tests on student columns drop any Marss row without a student row.
            s_sql = "SELECT s.StuRefNum , s.DBBuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , s.Grade , scr.MarssAlternateID , s.IsGifted , s.LepPart , s.Race , s.LanguageMn , s.TransportationDistrictType , s.MN_WardOfState , s.MN_TitleOneParticipation , s.IsPseoConcurrent , s.EllPlacementDate , s.MN_EconomicIndicator , m.Grade as Marss_Grade, m.ResidentDistrictNumber , m.PercentEnrolled , m.MinutesPerDay , m.MembershipDays  , m.DaysAttended , m.PSEOHours , m.StatusStartDate , m.StatusEndDate , m.DistrictType , m.StateAidCategory , m.LastLocationOfAttendance , m.StatusEndCode , m.SpecialEdEvalStatus , m.IsHomeBound , m.IsIndependentStudy , m.SpecialEdInstrSetting , m.IsPSEOParticipation , m.SpecialEdServHours , m.TransportingDistNum , m.TransportingDistType, m.TransportationCode , m.PrimaryDisability , m.IsSpecialPupilForCareAndTreatment FROM " + s_marss_table + " m LEFT JOIN " + s_stu_table + " s ON s.StuRefNum = m.StuRefNum LEFT JOIN " + s_stu_ref_other_table + " scr ON s.StuRefNum = scr.StuRefNum WHERE s.DBBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + s_where_clause + "AND s.LastName <> '' AND s.Grade <> 98 AND s.IsIncludeInStateReporting = 1 " + s_sort_by;
        }
        // Both queries also require a non-empty last name, a grade other than 98 and state
        // reporting turned on.
        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable(s_sql);

        // The output table is built with a fixed schema instead of reusing the query result. That
        // gives both modes the same 43 columns, whichever fields were queried.
        DataTable dt_student = new DataTable();

        #region create student data table
        // This first DataColumn is replaced by a new one before each Add, so each column is a
        // separate object.
        DataColumn dc_col = new DataColumn();

        // localid
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "LOCAL_ID";
        dt_student.Columns.Add(dc_col);

        // full name
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "FULL_NAME";
        dt_student.Columns.Add(dc_col);

        // grade
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "GRADE";
        dt_student.Columns.Add(dc_col);

        // marss alt id
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "MARSS_ALT_ID";
        dt_student.Columns.Add(dc_col);

        // hispanic
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "HISPANIC_LATINO";
        dt_student.Columns.Add(dc_col);

        // am_indian
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "AMERICAN_IND";
        dt_student.Columns.Add(dc_col);

        // asian
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "ASIAN";
        dt_student.Columns.Add(dc_col);

        // african_am
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "AFROAMERICAN";
        dt_student.Columns.Add(dc_col);

        // hawaii_pi
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "HAWAII_PI";
        dt_student.Columns.Add(dc_col);

        // white
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "WHITE";
        dt_student.Columns.Add(dc_col);

        // race
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "RACE";
        dt_student.Columns.Add(dc_col);

        // lang
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "HOME_LANG";
        dt_student.Columns.Add(dc_col);

        // econind
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "ECONOMIC_IND";
        dt_student.Columns.Add(dc_col);

        // gifted
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "GIFTED";
        dt_student.Columns.Add(dc_col);

        // lepind
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "LEP_PART";
        dt_student.Columns.Add(dc_col);

        // ell placement date
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "ELL_PLACEMENT_DATE";
        dt_student.Columns.Add(dc_col);

        // is_pseo_concurrent
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "IS_PSEO_CONCURRENT";
        dt_student.Columns.Add(dc_col);

        // ward of state
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "WARD_OF_STATE";
        dt_student.Columns.Add(dc_col);

        // start date
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "STATUS_START_DATE";
        dt_student.Columns.Add(dc_col);

        // marss grade
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "MARSS_GRADE";
        dt_student.Columns.Add(dc_col);

        // localdis
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "RES_DIST";
        dt_student.Columns.Add(dc_col);

        // disttype
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "DIST_TYPE";
        dt_student.Columns.Add(dc_col);

        // percentenrolled
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "PERCENTENROLLED";
        dt_student.Columns.Add(dc_col);

        // minandday
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "MINUTES_PER_DAY";
        dt_student.Columns.Add(dc_col);

        // state aid cat.
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "STATE_AID_CATEGORY";
        dt_student.Columns.Add(dc_col);

        // is_sped_eval
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "SPECIAL_ED_EVAL_STAUS";
        dt_student.Columns.Add(dc_col);

        // last_location_of_attendance
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "LAST_LOCATION_OF_ATT";
        dt_student.Columns.Add(dc_col);

        // end_code_action_code
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "STATUS_END_CODE";
        dt_student.Columns.Add(dc_col);

        // enddate
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "STATUS_END_DATE";
        dt_student.Columns.Add(dc_col);

        // days present
        dc_col = new DataColumn();
        // Every column is text except this one, which holds the tenths-converted Double from
        // LoadActiveStudents.
        dc_col.DataType = System.Type.GetType("System.Double");
        dc_col.ColumnName = "DAYS_ATTENDED";
        dt_student.Columns.Add(dc_col);

        // membershipdays
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "MEMBERSHIP_DAYS";
        dt_student.Columns.Add(dc_col);

        // is_pseo_participation
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "IS_PSEO_PARTICIPANT";
        dt_student.Columns.Add(dc_col);

        // pseo_hours
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "PSEO_HOURS";
        dt_student.Columns.Add(dc_col);

        // is_home_bound
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "IS_HOME_BOUND";
        dt_student.Columns.Add(dc_col);

        // independent_study
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "INDEPENDENT_STUDY";
        dt_student.Columns.Add(dc_col);

        // special_ed_settings
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "SPECIAL_ED_INSTR_SETTING";
        dt_student.Columns.Add(dc_col);

        // sped_srv_hours
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "SPECIAL_ED_SRV_HOURS";
        dt_student.Columns.Add(dc_col);

        // title 1
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "TITLE_I_PARTICIPATION";
        dt_student.Columns.Add(dc_col);

        // transordist
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "TRANSPORTING_DIST_NUM";
        dt_student.Columns.Add(dc_col);

        // tranordisttype
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "TRANSPORTING_DIST_TYPE";
        dt_student.Columns.Add(dc_col);

        // transcode
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "TRANSPORTATION_CODE";
        dt_student.Columns.Add(dc_col);

        // primary_disability
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "PRIMARY_DISABILITY";
        dt_student.Columns.Add(dc_col);

        // special_pupil_for_care_and_treatment
        dc_col = new DataColumn();
        dc_col.DataType = System.Type.GetType("System.String");
        dc_col.ColumnName = "SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT";
        dt_student.Columns.Add(dc_col);



        #endregion
                       

        // The schema must be complete before this call, because each row is assigned by column
        // name.
        LoadActiveStudents(dt_temp, dt_student);

        this.gv_student_status.Visible = false;

        // Only the grid for the current mode is shown, enabled and bound to the table. The other
        // grid is hidden and disabled, so results from an earlier mode do not stay on the page.
        if (this.rbl_select.SelectedValue == "G")
        {
            this.gv_student.Enabled = true;
            this.gv_student.Visible = true;
            this.gv_student.DataSource = dt_student;
            this.gv_student.DataBind();
            this.gv_student_status.Visible = false;
            this.gv_student_status.Enabled = false; 
        }
        else
        {            
            
            this.gv_student.Visible = false;
            this.gv_student.Enabled = false;

            this.gv_student_status.Enabled = true;
            this.gv_student_status.Visible = true;
            this.gv_student_status.DataSource = dt_student;
            this.gv_student_status.DataBind();
        }



        // Convert.ToInt16 returns 0 when the Session key is missing. That year counts as before
        // 2015.
        Int16 int_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Status grid column 25 is shown for school years 2015 and later, and general grid column
        // 17 only before 2015. These are positional indexes into the grid columns, so inserting a
        // grid column shifts them.
        this.gv_student_status.Columns[25].Visible = int_schoolYear >= 2015;
        this.gv_student.Columns[17].Visible = int_schoolYear < 2015;
        
        // enable the print button only when there are students listed

        if (dt_student.Rows.Count > 0)
        {
            // Printing is allowed only when the query produced at least one row.
            this.btn_print.Enabled = true;
        }
        else
        {
            this.btn_print.Enabled = false;
        }

        // The student update panel is refreshed explicitly so that the grid, headers and print
        // button are sent back on asynchronous postbacks.
        this.update_panel_student.Update();
        // The returned table still has its internal column names. btn_export_Click renames and
        // trims it.
        return dt_student;
    }

    #endregion
}
