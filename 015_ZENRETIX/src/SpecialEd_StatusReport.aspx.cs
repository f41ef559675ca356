/*
 * Lists the students who are in special education on one chosen date of the session's school year,
 * either in a grid or as a comma-delimited export. Query and btn_export_Click follow the same
 * path. They load one row per student and every history record for the fall year, then stamp a day
 * calendar that starts on July 1 with the record in force on each day. Students with no record on
 * the chosen day are dropped, and the rest get that record's details. Page_Load sets defaults on
 * the first request and runs Query, and the search button and a date change run it again.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;

public partial class SpecialEdHistory_Status_Report : System.Web.UI.Page
{
    /// <summary>
    /// Built when the page object is created, so once per request, as month/day/year without zero
    /// padding: month 3, day 7 of 2024 gives "3/7/2024". It only seeds txt_date and hdn_DefaultDate
    /// on the first load; Query and the export parse whatever the textbox holds and pad it again,
    /// so this unpadded form only needs to be readable by DateTime.Parse.
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + '/' + DateTime.Now.Date.Day.ToString() + '/' + DateTime.Now.Date.Year.ToString();

    /// <summary>
    /// Runs on every request. Only the first request fills defaults, sets grid column visibility
    /// and calls Query; on postbacks the textbox, checkbox and column settings come back with the
    /// postback, and the handler of the clicked control calls Query or builds the export itself.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes btn_export cause a full-page postback instead of an asynchronous partial-page one.
        // It sits outside the IsPostBack check because a ScriptManager registration applies to the
        // current request only and must be repeated on each one.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // State reporting code of the current building. The values 5 and 6 are the two codes this
        // page treats specially (the comments below mark them WI and NE); any other value hides
        // both sets of state-only columns in the grid.
        short state_reporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(1);

            // The sort checkbox starts disabled and unticked, so the first listing is always
            // ordered by name; Query enables it once more than one student is listed.
            cb_sort_by_grade.Enabled = false;
            cb_sort_by_grade.Checked = false;

            // Default report date is the request date; Query reads it back through DateTime.Parse,
            // so any other default format must still parse under the server's culture.
            txt_date.Text = todays_date;

            string txt_date_client_id = txt_date.ClientID.ToString();

            // The client-side ValidateDate check is given the rendered ClientID rather than the
            // server ID, because the id attribute in the HTML differs from the server ID when the
            // textbox sits inside a naming container; the onblur handler returns whatever
            // ValidateDate returns.
            txt_date.Attributes.Add("onblur", "return ValidateDate('" + txt_date_client_id + "');");

            // School year as of fall, read from session. Convert.ToInt16 turns a missing session
            // value into 0, and throws on text that is not a number or on a number that does not
            // fit in a short.
            short schoolYearAsOfFall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // The fall year, the spring year and the default date are written to hidden fields so
            // they are sent to the browser with the page; nothing in this code-behind reads them
            // back.
            hdn_SchoolYearAsOfFall.Value = schoolYearAsOfFall.ToString();

            // Spring year is the fall year plus one, for example 2023 gives 2024; the Convert is
            // needed because adding a short and an int yields an int in C#.
            short schoolYearAsOfSpring = Convert.ToInt16(schoolYearAsOfFall + 1);

            hdn_SchoolYearAsOfSpring.Value = schoolYearAsOfSpring.ToString();

            hdn_DefaultDate.Value = todays_date;

            //WI
            gv_special_ed.Columns[6].Visible = (state_reporting == 5 ? true : false);
            //NE
            gv_special_ed.Columns[7].Visible = (state_reporting == 6 ? true : false);

            //WI Only
            gv_special_ed.Columns[10].Visible = (state_reporting == 5 ? true : false);
            // Column 6 and columns 10 through 19 show only under code 5; columns not named here
            // keep their markup setting. These lines run on the first request only, and the grid
            // keeps each column's Visible value in view state across postbacks, so a change here
            // is seen on a fresh load of the page.
            gv_special_ed.Columns[11].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[12].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[13].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[14].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[15].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[16].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[17].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[18].Visible = (state_reporting == 5 ? true : false);
            gv_special_ed.Columns[19].Visible = (state_reporting == 5 ? true : false);

            //NE Only
            gv_special_ed.Columns[20].Visible = (state_reporting == 6 ? true : false);
            // Column 7 and columns 20 through 26 show only under code 6. The indexes follow the
            // order of the columns declared for gv_special_ed, so adding or moving a grid column
            // shifts every index in both blocks.
            gv_special_ed.Columns[21].Visible = (state_reporting == 6 ? true : false);
            gv_special_ed.Columns[22].Visible = (state_reporting == 6 ? true : false);
            gv_special_ed.Columns[23].Visible = (state_reporting == 6 ? true : false);
            gv_special_ed.Columns[24].Visible = (state_reporting == 6 ? true : false);
            gv_special_ed.Columns[25].Visible = (state_reporting == 6 ? true : false);
            gv_special_ed.Columns[26].Visible = (state_reporting == 6 ? true : false);

            // The first listing uses the defaults just set: the request date, name ordering and
            // the fall year from session.
            Query();
        }
    }

    /// <summary>
    /// Rebuilds the listing with the current textbox date and checkbox state; rows are fetched from
    /// the database again on each click, nothing is kept between postbacks.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        Query();
    }

    protected void txt_date_OnTextChanged(object sender, EventArgs e)
    {
        // The hidden default date follows the date the user entered before the listing is rebuilt
        // for that date.
        hdn_DefaultDate.Value = txt_date.Text;
        
        Query();
    }

    /// <summary>
    /// Builds the same in-force listing as Query, but selects a state ID and separate first, middle
    /// and last names instead of the combined name. It then renames headers, drops the columns of
    /// the state code that does not apply, and hands the table to the shared text export through
    /// session.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Only the students table name depends on the session's year, through GetAYearTablename;
        // the lookup and history table names are fixed. Each name is spliced into both queries
        // below, and Query repeats the same list, so a table rename has to be made in both
        // methods.
        string tmpStudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string tmpSpecialEdHistoryTableName = "SpecialEdHistory";
        string tmpEducationalEnviromentTableName = "static_educationalenvironment_wi";
        string tmpDistrictCodeTableName = "static_SpecialEdSettings_RalvoBex";
        string tmpStateDistrictCodeTableName = "static_primarydisCodes_WI";
        string tmpDistrictCodeNEBSSSTableName = "static_primarydisCodes_NE";
        string tmpStateCodeTableName = "static_SpecialEdReasonExited_RalvoBex_WI";
        string tmpDistributedCodeTableName = "static_specialedexitreasons_ne";
        string tmpSpecEdPlacementDACC = "static_specialEdPlacementType_ne";
        string tmpSpecProgramParticipaionLevel = "static_SpecialEdProgramLevel_RalvoBex";
        string tmpSpecServices = "static_SpecialEdServices_RalvoBex";

        // Year-specific admin info table, requested with building number 0; its
        // LastSchoolDayNumber value sets how many calendar days, counted from July 1, the status
        // calendar below covers.
        string admin_info_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        string qry_sql = "SELECT LastSchoolDayNumber FROM " + admin_info_table_name + ";";

        DataTable dt_last_day = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry_sql);

        // Rows[0] throws IndexOutOfRangeException when the admin table is empty, and
        // Convert.ToInt32 throws InvalidCastException on a DBNull value, so the export cannot run
        // without this setting.
        int end_day = Convert.ToInt32(dt_last_day.Rows[0]["LastSchoolDayNumber"]);

        string date = txt_date.Text;

        DateTime todays_date = DateTime.Parse(date);

        // DateTime.Parse uses the server's culture and throws FormatException on text it cannot
        // read. The result is rewritten with two-digit month and day, so "3/7/2024" becomes
        // "03/07/2024", the same shape as the calendar's DayName values; without the padding the
        // lookup of the chosen day would find nothing.
        date = todays_date.Month.ToString().PadLeft(2, '0') + "/" + todays_date.Day.ToString().PadLeft(2, '0') + "/" + todays_date.Year.ToString();


        bool sort_by_grade = cb_sort_by_grade.Checked;

        string order_by = "";

        // Grade is added as the first sort key only when the box is ticked. REPLACE with ''''
        // strips apostrophes from last names before sorting, since a doubled quote inside a SQL
        // string literal is one apostrophe, so O'Neil sorts as ONeil. The semicolon closes the
        // statement because this text is appended last, right after GROUP BY.
        if (sort_by_grade)
        {
            order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        }
        else
        {
            // The order chosen here is the order of the output, because the student loop below
            // only updates or deletes rows in place and never reorders them.
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        }

        //get the current school year as of fall
        short schoolYearAsOfFall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //building selection
        string check_building = "";

        // At district level the queries cover every building; otherwise both WHERE clauses gain a
        // building filter, for example building 3 adds " AND s.DbBuildingNumber = 3 ". The leading
        // space matters because the text is appended straight after the year number.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            check_building = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // getStateIDColumn returns the SQL expression for the state ID and, through the ref
        // argument, a join clause that is placed right after the students alias in both FROM
        // clauses; the expression may refer to that joined table, so the two values must always be
        // used together.
        string state_id_join = "";
        // Both queries below join each student to the history table for the fall year and LEFT
        // JOIN the lookup tables for descriptions, so an unmatched code leaves its description
        // NULL instead of dropping the record. Joins that test StartYearAsOfFall and
        // EndYearAsOfFall only match code rows valid in the fall year, with NULL meaning no limit:
        // for fall 2023 a code row from 2018 with a NULL end matches, one ending in 2020 does not.
        string state_id_column = DalmeVia.Utilities.getStateIDColumn(System.Web.HttpContext.Current.Session, ref state_id_join);

        //grab the first students
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                                                     ", s.StuRefNum " +
                                                                                     ", " + state_id_column + " As StateID " +
                                                                                     ", s.FirstName " +
                                                                                     ", s.MiddleName " +
                                                                                     ", s.LastName " +
                                                                                     ", Grade " +
                                                                                     ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                                                     ", s.DbBuildingNumber " +
                                                                                     ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +

                                                                                     ", Date_Format(h.SpecialEdBeginDate, '%m/%d/%Y') AS SpEdBeginDate " +
                                                                                     ", Date_Format(h.SpecialEdEndDate, '%m/%d/%Y') AS SpEdEndDate " +
                                                                                     ", Date_Format(h.IepBeginDate, '%m/%d/%Y') AS IepBeginDate " +
                                                                                     ", Date_Format(h.IepEndDate, '%m/%d/%Y') AS IepEndDate " +
                                                                                     ", h.ReasonExited " +
                                                                                     ", reason_wi.ReasonShortDescription AS ReasonExited_WI " +
                                                                                     ", reason_ne.description AS ReasonExited_NE " +
                                                                                     ", Date_Format(h.LastEvaluationDate, '%m/%d/%Y') AS LastEvaluationDate " +
                                                                                     ", h.Percentage " +
                                                                                     ", (CASE WHEN h.IsTakingAlternateTest = 0 THEN 'N' ELSE 'Y' END) AS AlternateTest " +
                                                                                     ", h.ProgramParticipationLevel " +
                                                                                     ", prog.LevelDescription AS ProgramParticipation " +
                                                                                     ", h.Service AS ServiceCode" +
                                                                                     ", serv.ServiceDescription AS Service " +
                                                                                     ", h.PlacementType AS PlacementTypeCode" +
                                                                                     ", place.PlacementDescription AS PlacementType " +
                                                                                     
                                                                                     //Primary Disability
                                                                                     ", h.PrimaryDisability " +
                                                                                     ", dis_wi.DisabilityDescriptor as PrimaryDisability_WI " +
                                                                                     ", dis_ne.DisabilityDesc as VerifiedDisability " +
                                                                                     
                                                                                     //Secondary Disability1
                                                                                     ", sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                                                                                     //Secondary Disability2
                                                                                     ", sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                                                                                     //Secondary Disability3
                                                                                     ", sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                                                                                     //Secondary Disability4
                                                                                     ", sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                                                                                     //Secondary Disability5
                                                                                     ", sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +

                                                                                     ", h.Setting " +
                                                                                     ", setting_wi.EnvironmentCodeDesc AS Setting_WI " +
                                                                                     ", setting_ne.SettingDescription AS Setting_NE " +

                                                                                     ", (CASE WHEN h.ParentallyPlacedPrivate = 0 THEN 'N' ELSE 'Y' END) AS ParentPlacedPrivate " +

                                                                                     ", h.FapeResponsibleSchool " +

                                                                              " FROM " + tmpStudentTableName + " s " + state_id_join +

                                                                              " JOIN " + tmpSpecialEdHistoryTableName + " h " +
                                                                              " ON s.StuRefNum = h.StuRefNum " +

                                                                              " LEFT JOIN " + tmpEducationalEnviromentTableName + " setting_wi " +
                                                                              " ON setting_wi.EnvironmentCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpDistrictCodeTableName + " setting_ne " +
                                                                              " ON setting_ne.SettingCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpStateCodeTableName + " reason_wi " +
                                                                              " ON reason_wi.ReasonCode = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpDistributedCodeTableName + " reason_ne " +
                                                                              " ON reason_ne.code = h.ReasonExited " +
                                                                              " AND (reason_ne.StartYearAsOfFall IS NULL OR " +
                                                                                          " reason_ne.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (reason_ne.EndYearAsOfFall IS NULL OR " +
                                                                                          " reason_ne.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecEdPlacementDACC + " place " +
                                                                              " ON h.PlacementType = place.PlacementType " +
                                                                              " AND (place.StartYearAsOfFall IS NULL OR " +
                                                                                          " place.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (place.EndYearAsOfFall IS NULL OR " +
                                                                                          " place.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecProgramParticipaionLevel + " prog " +
                                                                              " ON h.ProgramParticipationLevel = prog.LevelCode " +

                                                                              " LEFT JOIN " + tmpSpecServices + " serv " +
                                                                              " ON h.Service = serv.ServiceCode " +

                                                                              //Prmary Disability
                                                                              " LEFT JOIN " + tmpDistrictCodeNEBSSSTableName + " dis_ne " +
                                                                              " ON h.PrimaryDisability = dis_ne.CodeID " +

                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " dis_wi " +
                                                                              " ON h.PrimaryDisability = dis_wi.CodeID " +
                                                                              " AND (dis_wi.StartYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (dis_wi.EndYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              //Secondary Disability1
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis1 " +
                                                                              " ON h.SecondaryDisability1 = sdis1.CodeID " +
                                                                              " AND (sdis1.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis1.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability2
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis2 " +
                                                                              " ON h.SecondaryDisability2 = sdis2.CodeID " +
                                                                              " AND (sdis2.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis2.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability3
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis3 " +
                                                                              " ON h.SecondaryDisability3 = sdis3.CodeID " +
                                                                              " AND (sdis3.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis3.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability4
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis4 " +
                                                                              " ON h.SecondaryDisability4 = sdis4.CodeID " +
                                                                              " AND (sdis4.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis4.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability5
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis5 " +
                                                                              " ON h.SecondaryDisability5 = sdis5.CodeID " +
                                                                              " AND (sdis5.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis5.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " WHERE h.YearAsOfFall = " + schoolYearAsOfFall.ToString() + check_building +
                                                                              " GROUP BY s.StuRefNum " +
                                                                              order_by);


        //grab all the spec_ed records of the sutdents
        DataTable dr_special_ed = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                                                    ", s.StuRefNum " +
                                                                                    ", " + state_id_column + " As StateID " +
                                                                                    ", s.FirstName " +
                                                                                    ", s.MiddleName " +
                                                                                    ", s.LastName " +
                                                                                    ", h.AutoSequenceID " +
                                                                                    ", Date_Format(h.SpecialEdBeginDate, '%Y/%m/%d') AS SpEdBeginDateSort " +
                                                                                    ", Date_Format(h.SpecialEdBeginDate, '%m/%d/%Y') AS SpEdBeginDate " +
                                                                                    ", Date_Format(h.SpecialEdEndDate, '%m/%d/%Y') AS SpEdEndDate " +
                                                                                    ", Date_Format(h.IepBeginDate, '%m/%d/%Y') AS IepBeginDate " +
                                                                                    ", Date_Format(h.IepEndDate, '%m/%d/%Y') AS IepEndDate " +
                                                                                    ", h.ReasonExited " +
                                                                                    ", reason_wi.ReasonShortDescription AS ReasonExited_WI " +
                                                                                    ", reason_ne.description AS ReasonExited_NE " +
                                                                                    ", Date_Format(h.LastEvaluationDate, '%m/%d/%Y') AS LastEvaluationDate " +
                                                                                    ", h.Percentage " +
                                                                                    ", (CASE WHEN h.IsTakingAlternateTest = 0 THEN 'N' ELSE 'Y' END) AS AlternateTest " +
                                                                                    ", h.ProgramParticipationLevel " +
                                                                                    ", prog.LevelDescription AS ProgramParticipation " +
                                                                                    ", h.Service AS ServiceCode" +
                                                                                    ", serv.ServiceDescription AS Service " +
                                                                                    ", h.PlacementType AS PlacementTypeCode" +
                                                                                    ", place.PlacementDescription AS PlacementType " +

                                                                                    //Primary Disability
                                                                                    ", dis_wi.DisabilityDescriptor as PrimaryDisability_WI " +
                                                                                    ", dis_ne.DisabilityDesc as VerifiedDisability " +

                                                                                    //Secondary Disability1
                                                                                    ", sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                                                                                    //Secondary Disability2
                                                                                    ", sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                                                                                    //Secondary Disability3
                                                                                    ", sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                                                                                    //Secondary Disability4
                                                                                    ", sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                                                                                    //Secondary Disability5
                                                                                    ", sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +

                                                                                    ", h.Setting " +
                                                                                    ", setting_wi.EnvironmentCodeDesc AS Setting_WI " +
                                                                                    ", setting_ne.SettingDescription AS Setting_NE " +

                                                                                    ", (CASE WHEN h.ParentallyPlacedPrivate = 0 THEN 'N' ELSE 'Y' END) AS ParentPlacedPrivate " +

                                                                                    ", h.FapeResponsibleSchool " +

                                                                              " FROM " + tmpStudentTableName + " s " + state_id_join +

                                                                              " JOIN " + tmpSpecialEdHistoryTableName + " h " +
                                                                              " ON s.StuRefNum = h.StuRefNum " +

                                                                              " LEFT JOIN " + tmpEducationalEnviromentTableName + " setting_wi " +
                                                                              " ON setting_wi.EnvironmentCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpDistrictCodeTableName + " setting_ne " +
                                                                              " ON setting_ne.SettingCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpStateCodeTableName + " reason_wi " +
                                                                              " ON reason_wi.ReasonCode = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpDistributedCodeTableName + " reason_ne " +
                                                                              " ON reason_ne.code = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpSpecEdPlacementDACC + " place " +
                                                                              " ON h.PlacementType = place.PlacementType " +
                                                                              " AND (place.StartYearAsOfFall IS NULL OR " +
                                                                                          " place.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (place.EndYearAsOfFall IS NULL " +
                                                                                          " OR place.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecProgramParticipaionLevel + " prog " +
                                                                              " ON h.ProgramParticipationLevel = prog.LevelCode" +

                                                                              " LEFT JOIN " + tmpSpecServices + " serv " +
                                                                              " ON h.Service = serv.ServiceCode " +

                                                                              //Prmary Disability
                                                                              " LEFT JOIN " + tmpDistrictCodeNEBSSSTableName + " dis_ne " +
                                                                              " ON h.PrimaryDisability = dis_ne.CodeID " +

                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " dis_wi " +
                                                                              " ON h.PrimaryDisability = dis_wi.CodeID " +
                                                                              " AND (dis_wi.StartYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (dis_wi.EndYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              //Secondary Disability1
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis1 " +
                                                                              " ON h.SecondaryDisability1 = sdis1.CodeID " +
                                                                              " AND (sdis1.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis1.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability2
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis2 " +
                                                                              " ON h.SecondaryDisability2 = sdis2.CodeID " +
                                                                              " AND (sdis2.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis2.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability3
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis3 " +
                                                                              " ON h.SecondaryDisability3 = sdis3.CodeID " +
                                                                              " AND (sdis3.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis3.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability4
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis4 " +
                                                                              " ON h.SecondaryDisability4 = sdis4.CodeID " +
                                                                              " AND (sdis4.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis4.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability5
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis5 " +
                                                                              " ON h.SecondaryDisability5 = sdis5.CodeID " +
                                                                              " AND (sdis5.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis5.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " WHERE h.YearAsOfFall = " + schoolYearAsOfFall.ToString() + check_building +
                                                                              " ORDER BY SpEdBeginDate ASC;");


        // dt_students above holds one row per student through GROUP BY s.StuRefNum; which of a
        // student's records fills the history columns is not fixed by the query, and the loop
        // below replaces those values with the record in force on the chosen day. dr_special_ed
        // holds every record of the year, keyed by AutoSequenceID. tmp_ds, built next, is a
        // scratch calendar with one row per day that is reused and reset for each student.
        DataTable tmp_ds = new DataTable();

        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        // DayNumber is 1-based and stored as Int16, matching the Convert.ToInt16 calls that read
        // it back; a calendar longer than 32767 days would not fit.
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "DayNumber";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // DayName is the MM/DD/YYYY text every lookup compares against; it has to match MySQL's
        // DATE_FORMAT '%m/%d/%Y' output, which is also zero-padded.
        dc.ColumnName = "DayName";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "DayDate";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // Status holds "N" for a day with no record in force, or, as text, the AutoSequenceID of
        // the record that covers the day.
        dc.ColumnName = "Status";
        tmp_ds.Columns.Add(dc);

        // Day 1 is July 1 of the fall year; DateTime.Parse reads "07/01/2023" as July 1 only under
        // a month-first culture such as en-US.
        string date_start = "07/01/" + schoolYearAsOfFall.ToString();

        DateTime tmpStartDate = new DateTime();

        tmpStartDate = System.DateTime.Parse(date_start);

        string current_valid_date = "";

        // Adds end_day rows, counting calendar days rather than school days. With fall year 2023,
        // day 1 is 07/01/2023, day 184 is 12/31/2023, day 185 is 01/01/2024 and day 366 is
        // 06/30/2024.
        for (int i = 0; i < end_day; i++)
        {
            DataRow dataRow = tmp_ds.NewRow();

            // Day 67 of fall 2023 gets DayName "09/05/2023": 31 July days plus 31 August days plus
            // 5.
            current_valid_date = tmpStartDate.Month.ToString().PadLeft(2, '0') + "/" + tmpStartDate.Day.ToString().PadLeft(2, '0') + "/" + tmpStartDate.Year.ToString();

            dataRow["DayNumber"] = i + 1;
            dataRow["DayName"] = current_valid_date;
            dataRow["DayDate"] = tmpStartDate;
            dataRow["Status"] = "N";  //N for Not - N for No
            tmp_ds.Rows.Add(dataRow);

            // AddDays carries across month and year ends and leap days, so 12/31/2023 is followed
            // by 01/01/2024 and 02/28/2024 by 02/29/2024.
            tmpStartDate = tmpStartDate.AddDays(1);
        }



        // Rows.Count is read on each pass. Delete on a row that was not newly added to the table
        // only marks it, so the count and the index ctr_s stay lined up with the same students
        // throughout this loop; the AcceptChanges after the loop removes the marked rows.
        for (int ctr_s = 0; ctr_s < dt_students.Rows.Count; ctr_s++)
        {
            string student_refnum = dt_students.Rows[ctr_s]["StuRefNum"].ToString();

            // Sorting on the year-first SpEdBeginDateSort text puts records in date order, which
            // the month-first text would not: "01/10/2024" sorts before "09/05/2023", while
            // "2023/09/05" correctly sorts before "2024/01/10".
            DataRow[] sped_rows_list = dr_special_ed.Select("StuRefNum = " + student_refnum, "SpEdBeginDateSort ASC");

            if (sped_rows_list.Length != 0)
            {


                // Records are applied in begin-date order, so a later-starting record overwrites
                // the days it shares with earlier ones, and the value left on a day comes from the
                // latest-starting record covering it, subject to the reset after each record's
                // end.
                foreach (DataRow my_row in sped_rows_list)
                {
                    string tmp_sped_begin_date = my_row["SpEdBeginDate"].ToString();

                    // A record without a begin date is skipped and marks no day; DATE_FORMAT of
                    // NULL is NULL, and DBNull.ToString gives an empty string.
                    if (tmp_sped_begin_date != "")
                    {
                        string tmp_sped_end_date = my_row["SpEdEndDate"].ToString();
                        string tmp_auto_sequence_ID = my_row["AutoSequenceID"].ToString();
                        // Defaults let a record reach the edges of the calendar when its dates are
                        // not found in it. A begin date before July 1 of the fall year, such as
                        // 03/15/2023 for fall 2023, is not in the calendar, so the record starts
                        // at day 1.
                        int tmp_day_start = 1;
                        int tmp_day_end = end_day;

                        // Exact text match of the begin date against DayName; both sides are
                        // zero-padded month/day/year, so a match means the date lies inside the
                        // calendar.
                        DataRow[] filteredRows_begin = tmp_ds.Select("DayName = '" + tmp_sped_begin_date + "'");

                        if (filteredRows_begin.Length != 0)
                        {
                            tmp_day_start = Convert.ToInt16(filteredRows_begin[0]["DayNumber"]);
                        }

                        // An empty end date means an open record, which keeps tmp_day_end at
                        // end_day; an end date past the last calendar day does the same.
                        if (tmp_sped_end_date != "")
                        {
                            DataRow[] filteredRows_end = tmp_ds.Select("DayName = '" + tmp_sped_end_date + "'");

                            if (filteredRows_end.Length != 0)
                            {
                                tmp_day_end = Convert.ToInt16(filteredRows_end[0]["DayNumber"]);
                            }
                        }

                        // Marks days tmp_day_start through tmp_day_end inclusive, turning 1-based
                        // day numbers into 0-based row indexes. A record opened 09/05/2023 with no
                        // end date, in a 366-day calendar for fall 2023, marks rows 66 to 365
                        // (days 67 to 366) with its AutoSequenceID.
                        for (int ctr_tmp_ds = tmp_day_start - 1; ctr_tmp_ds <= tmp_day_end - 1; ctr_tmp_ds++)
                        {
                            tmp_ds.Rows[ctr_tmp_ds]["Status"] = tmp_auto_sequence_ID.ToString();
                        }

                        // Every day after this record's end goes back to N, clearing days that
                        // earlier records had marked. Example: record 11 opens on day 67 with no
                        // end, then record 12 runs 01/10/2024 (day 194) to 03/01/2024 (day 245);
                        // days 194 to 245 read 12, days 246 to 366 read N, so a chosen date of
                        // 04/15/2024 finds no record for the student.
                        for (int ctr_tmp_ds = tmp_day_end; ctr_tmp_ds < tmp_ds.Rows.Count; ctr_tmp_ds++)
                        {
                            tmp_ds.Rows[ctr_tmp_ds]["Status"] = "N";  //have to make it N of all, doesn't matter begin date is greater than end date
                        }

                    }
                }

                tmp_ds.AcceptChanges();

                // Looks up the chosen day, which was padded above to match DayName.
                DataRow[] filteredRows = tmp_ds.Select("DayName = '" + date + "'");

                // When the chosen date lies outside the calendar no day matches, and the student's
                // row is neither deleted nor updated, keeping the values the grouped query gave
                // it.
                if (filteredRows.Length != 0)
                {
                    string the_sql_status = filteredRows[0]["Status"].ToString();

                    // N on the chosen day means no record covered it, so the student is left out
                    // of the file.
                    if (the_sql_status == "N")
                    {
                        //Not a SpecialEd Student
                        dt_students.Rows[ctr_s].Delete();
                    }
                    else
                    {
                        string i_status = the_sql_status;

                        // Status carries the AutoSequenceID as text, for example "12", giving the
                        // filter "AutoSequenceID = 12"; only the first matching record is used.
                        DataRow[] sepd_auto_row = dr_special_ed.Select("AutoSequenceID = " + i_status);

                        if (sepd_auto_row.Length != 0)
                        {
                            // Copies the in-force record's dates and descriptions over the grouped
                            // row's values. Each target name must exist in dt_students, since the
                            // DataRow indexer throws ArgumentException for an unknown column; both
                            // queries select these under the same aliases.
                            dt_students.Rows[ctr_s]["SpEdBeginDate"] = sepd_auto_row[0]["SpEdBeginDate"];
                            dt_students.Rows[ctr_s]["SpEdEndDate"] = sepd_auto_row[0]["SpEdEndDate"];
                            dt_students.Rows[ctr_s]["IepBeginDate"] = sepd_auto_row[0]["IepBeginDate"];
                            dt_students.Rows[ctr_s]["IepEndDate"] = sepd_auto_row[0]["IepEndDate"];

                            dt_students.Rows[ctr_s]["Setting_WI"] = sepd_auto_row[0]["Setting_WI"];
                            dt_students.Rows[ctr_s]["ParentPlacedPrivate"] = sepd_auto_row[0]["ParentPlacedPrivate"];

                            dt_students.Rows[ctr_s]["FapeResponsibleSchool"] = sepd_auto_row[0]["FapeResponsibleSchool"];

                            dt_students.Rows[ctr_s]["LastEvaluationDate"] = sepd_auto_row[0]["LastEvaluationDate"];

                            // Both the WI and NE reason descriptions are copied whatever the
                            // building's code; the columns for the code that does not apply are
                            // removed from the table after the loop.
                            dt_students.Rows[ctr_s]["ReasonExited_WI"] = sepd_auto_row[0]["ReasonExited_WI"];
                            dt_students.Rows[ctr_s]["ReasonExited_NE"] = sepd_auto_row[0]["ReasonExited_NE"];

                            dt_students.Rows[ctr_s]["Percentage"] = sepd_auto_row[0]["Percentage"];
                            dt_students.Rows[ctr_s]["AlternateTest"] = sepd_auto_row[0]["AlternateTest"];

                            dt_students.Rows[ctr_s]["VerifiedDisability"] = sepd_auto_row[0]["VerifiedDisability"];
                        
                            dt_students.Rows[ctr_s]["Setting_NE"] = sepd_auto_row[0]["Setting_NE"];

                            dt_students.Rows[ctr_s]["ProgramParticipation"] = sepd_auto_row[0]["ProgramParticipation"];

                            dt_students.Rows[ctr_s]["Service"] = sepd_auto_row[0]["Service"];

                            dt_students.Rows[ctr_s]["PlacementType"] = sepd_auto_row[0]["PlacementType"];

                            dt_students.Rows[ctr_s]["PrimaryDisability_WI"] = sepd_auto_row[0]["PrimaryDisability_WI"];

                            // The first query of this method selects no secondary disability
                            // codes, only these descriptions, so the descriptions are what is
                            // copied here.
                            dt_students.Rows[ctr_s]["SecondaryDisability1Desc"] = sepd_auto_row[0]["SecondaryDisability1Desc"];
                            dt_students.Rows[ctr_s]["SecondaryDisability2Desc"] = sepd_auto_row[0]["SecondaryDisability2Desc"];
                            dt_students.Rows[ctr_s]["SecondaryDisability3Desc"] = sepd_auto_row[0]["SecondaryDisability3Desc"];
                            dt_students.Rows[ctr_s]["SecondaryDisability4Desc"] = sepd_auto_row[0]["SecondaryDisability4Desc"];
                            dt_students.Rows[ctr_s]["SecondaryDisability5Desc"] = sepd_auto_row[0]["SecondaryDisability5Desc"];
                        }
                    }
                }

            }
            //not a special ed student, delete the row
            else
            {
                // No record of this student was found in dr_special_ed, so the row is marked for
                // removal the same way as an N status.
                dt_students.Rows[ctr_s].Delete();
            }

            // Resets the whole calendar to N before the next student. Without it, days before the
            // next student's first begin date would keep this student's IDs: if this student
            // marked days 10 to 366 and the next one begins on day 100, days 10 to 99 would still
            // show this student's record.
            for (int ctr_ds = 0; ctr_ds < tmp_ds.Rows.Count; ctr_ds++)
            {
                tmp_ds.Rows[ctr_ds]["Status"] = "N";
            }

            tmp_ds.AcceptChanges();
        }//student dataset rows loop



        // Commits the pending Delete calls, leaving only students with a record on the chosen day,
        // in the SQL order.
        dt_students.AcceptChanges();


        // File name and delimiter go into session first; the header row count and the table follow
        // just before the export call.
        Session["ExportFileName"] = "SpecialEdStatus.csv";
        Session["ExportFileDelimiter"] = ",";
        // Sets the file's header names. The removal lists below look columns up by the names set
        // here, so a header rename must be copied into those lists.
        dt_students.Columns["LastName"].ColumnName = "Last Name";
        dt_students.Columns["FirstName"].ColumnName = "First Name";
        dt_students.Columns["MiddleName"].ColumnName = "Middle Name";
        dt_students.Columns["StudentID"].ColumnName = "Student ID";
        dt_students.Columns["StateID"].ColumnName = "State ID";
        dt_students.Columns["Grade"].ColumnName = "Grade";
        dt_students.Columns["BirthDate"].ColumnName = "Birth Date";
        dt_students.Columns["SpEdBeginDate"].ColumnName = "SpEd Begin Date";
        dt_students.Columns["SpEdEndDate"].ColumnName = "SpEd End Date";
        dt_students.Columns["IepBeginDate"].ColumnName = "Iep Begin Date";
        dt_students.Columns["IepEndDate"].ColumnName = "Iep End Date";
        dt_students.Columns["Setting_WI"].ColumnName = "Setting_WI";
        dt_students.Columns["ParentPlacedPrivate"].ColumnName = "ParentPlacedPrivate";
        dt_students.Columns["FapeResponsibleSchool"].ColumnName = "FapeResponsibleSchool";
        dt_students.Columns["LastEvaluationDate"].ColumnName = "LastEvaluationDate";
        dt_students.Columns["ReasonExited_WI"].ColumnName = "ReasonExited_WI";
        dt_students.Columns["ReasonExited_NE"].ColumnName = "ReasonExited_NE";
        dt_students.Columns["Percentage"].ColumnName = "Percentage";
        dt_students.Columns["AlternateTest"].ColumnName = "AlternateTest";
        dt_students.Columns["VerifiedDisability"].ColumnName = "VerifiedDisability";
        dt_students.Columns["Setting_NE"].ColumnName = "Setting_NE";
        dt_students.Columns["ProgramParticipation"].ColumnName = "ProgramParticipation";
        dt_students.Columns["Service"].ColumnName = "Service";
        dt_students.Columns["PlacementType"].ColumnName = "PlacementType";
        dt_students.Columns["PrimaryDisability_WI"].ColumnName = "PrimaryDisability_WI";
        dt_students.Columns["SecondaryDisability1Desc"].ColumnName = "SecondaryDisability1Desc";
        dt_students.Columns["SecondaryDisability2Desc"].ColumnName = "SecondaryDisability2Desc";
        dt_students.Columns["SecondaryDisability3Desc"].ColumnName = "SecondaryDisability3Desc";
        dt_students.Columns["SecondaryDisability4Desc"].ColumnName = "SecondaryDisability4Desc";
        dt_students.Columns["SecondaryDisability5Desc"].ColumnName = "SecondaryDisability5Desc";

        // Read again because this handler runs on a postback, where the value Page_Load read is
        // local to that method.
        short state_reporting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;


        // Any code other than 5 drops the code-5 columns. DataColumnCollection.Remove throws
        // ArgumentException for a name not in the table, so every name here must stay in the first
        // query's select list and keep the header set above.
        if (state_reporting != 5) //WI
        {
            dt_students.Columns.Remove("ReasonExited_WI");
            dt_students.Columns.Remove("Setting_WI");
            dt_students.Columns.Remove("ParentPlacedPrivate");
            dt_students.Columns.Remove("FapeResponsibleSchool");
            dt_students.Columns.Remove("LastEvaluationDate");
            dt_students.Columns.Remove("PrimaryDisability_WI");
            dt_students.Columns.Remove("SecondaryDisability1Desc");
            dt_students.Columns.Remove("SecondaryDisability2Desc");
            dt_students.Columns.Remove("SecondaryDisability3Desc");
            dt_students.Columns.Remove("SecondaryDisability4Desc");
            dt_students.Columns.Remove("SecondaryDisability5Desc");
        }

        // Any code other than 6 drops the code-6 columns, including the raw level, service and
        // placement codes. Under a third code both lists run, and only the shared columns such as
        // IDs, names, grade, birth date and the special education and IEP dates remain.
        if (state_reporting != 6) //NE
        {
            dt_students.Columns.Remove("ReasonExited_NE");
            dt_students.Columns.Remove("Percentage");
            dt_students.Columns.Remove("AlternateTest");
            dt_students.Columns.Remove("VerifiedDisability");
            dt_students.Columns.Remove("Setting_NE");
            dt_students.Columns.Remove("ProgramParticipation");
            dt_students.Columns.Remove("ProgramParticipationLevel");
            dt_students.Columns.Remove("Service");
            dt_students.Columns.Remove("ServiceCode");
            dt_students.Columns.Remove("PlacementType");
            dt_students.Columns.Remove("PlacementTypeCode");
        }

        Session["ExportFileHeaderRowCount"] = "0";
        // The table in session is the renamed and trimmed dt_students, set after all other export
        // values.
        Session["ExportFileDataTable"] = dt_students;

        // Runs the shared text export only after every ExportFile session value is in place.
        PrireTia.Common.ExportFile_To_Text();
    }


    /// <summary>
    /// Rebuilds the grid for the date in txt_date with the same two queries and per-day calendar as
    /// btn_export_Click. It skips the state ID join, builds a combined FullNameLF name and selects
    /// the raw disability codes. It then binds the result and enables or disables the print, export
    /// and sort controls by row count. It is called on the first load, from the search button and
    /// after a date change.
    /// </summary>
    protected void Query()
    {
        string tmpStudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string tmpSpecialEdHistoryTableName = "SpecialEdHistory";
        string tmpEducationalEnviromentTableName = "static_educationalenvironment_wi";
        string tmpDistrictCodeTableName = "static_SpecialEdSettings_RalvoBex";
        string tmpStateDistrictCodeTableName = "static_primarydisCodes_WI";
        string tmpDistrictCodeNEBSSSTableName = "static_primarydisCodes_NE";
        string tmpStateCodeTableName = "static_SpecialEdReasonExited_RalvoBex_WI";
        string tmpDistributedCodeTableName = "static_specialedexitreasons_ne";
        string tmpSpecEdPlacementDACC = "static_specialEdPlacementType_ne";
        string tmpSpecProgramParticipaionLevel = "static_SpecialEdProgramLevel_RalvoBex";
        string tmpSpecServices = "static_SpecialEdServices_RalvoBex";

        // LastSchoolDayNumber again sets the calendar length; an empty admin table makes Rows[0]
        // throw, so even the first load of the page fails without this row.
        string admin_info_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        string qry_sql = "SELECT LastSchoolDayNumber FROM " + admin_info_table_name + ";";

        DataTable dt_last_day = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry_sql);

        int end_day = Convert.ToInt32(dt_last_day.Rows[0]["LastSchoolDayNumber"]);

        string date = txt_date.Text;

        DateTime todays_date = DateTime.Parse(date);

        // Padded to match DayName text; the same string is shown in the heading label, for example
        // "03/07/2024".
        date = todays_date.Month.ToString().PadLeft(2, '0') + "/" + todays_date.Day.ToString().PadLeft(2, '0') + "/" + todays_date.Year.ToString();


        bool sort_by_grade = cb_sort_by_grade.Checked;

        string order_by = "";

        // Grade ordering applies only when the box is ticked; Page_Load leaves it unticked and
        // disabled on the first load, so the first listing is by name.
        if (sort_by_grade)
        {
            order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        }
        else
        {
            order_by = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        }

        //get the current school year as of fall
        short schoolYearAsOfFall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //building selection
        string check_building = "";

        // Same building rule as the export: every building at district level, otherwise only the
        // current building's number.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            check_building = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        //grab the first students
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                                                     ", s.StuRefNum " +
                                                                                     ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                                                     ", Grade " +
                                                                                     ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                                                                     ", s.DbBuildingNumber " +
                                                                                     ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +

                                                                                     ", Date_Format(h.SpecialEdBeginDate, '%m/%d/%Y') AS SpEdBeginDate " +
                                                                                     ", Date_Format(h.SpecialEdEndDate, '%m/%d/%Y') AS SpEdEndDate " +
                                                                                     ", Date_Format(h.IepBeginDate, '%m/%d/%Y') AS IepBeginDate " +
                                                                                     ", Date_Format(h.IepEndDate, '%m/%d/%Y') AS IepEndDate " +
                                                                                     ", h.ReasonExited " +
                                                                                     ", reason_wi.ReasonShortDescription AS ReasonExited_WI " +
                                                                                     ", reason_ne.description AS ReasonExited_NE " +
                                                                                     ", Date_Format(h.LastEvaluationDate, '%m/%d/%Y') AS LastEvaluationDate " +
                                                                                     ", h.Percentage " +
                                                                                     ", (CASE WHEN h.IsTakingAlternateTest = 0 THEN 'N' ELSE 'Y' END) AS AlternateTest " +
                                                                                     ", h.ProgramParticipationLevel " +
                                                                                     ", prog.LevelDescription AS ProgramParticipation " +
                                                                                     ", h.Service AS ServiceCode" +
                                                                                     ", serv.ServiceDescription AS Service " +
                                                                                     ", h.PlacementType AS PlacementTypeCode" +
                                                                                     ", place.PlacementDescription AS PlacementType " +

                                                                                     //Primary Disability
                                                                                     ", h.PrimaryDisability " +
                                                                                     ", dis_wi.DisabilityDescriptor as PrimaryDisability_WI " +
                                                                                     ", dis_ne.DisabilityDesc as VerifiedDisability " +

                                                                                     //Secondary Disability1
                                                                                     ",h.SecondaryDisability1 " +
                                                                                     ", sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                                                                                     //Secondary Disability2
                                                                                     ", h.SecondaryDisability2 " +
                                                                                     ", sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                                                                                     //Secondary Disability3
                                                                                     ", h.SecondaryDisability3 " +
                                                                                     ", sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                                                                                     //Secondary Disability4
                                                                                     ", h.SecondaryDisability4 " +
                                                                                     ", sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                                                                                     //Secondary Disability5
                                                                                     ", h.SecondaryDisability5 " +
                                                                                     ", sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +

                                                                                     ", h.Setting " +
                                                                                     ", setting_wi.EnvironmentCodeDesc AS Setting_WI " +
                                                                                     ", setting_ne.SettingDescription AS Setting_NE " +

                                                                                     ", (CASE WHEN h.ParentallyPlacedPrivate = 0 THEN 'N' ELSE 'Y' END) AS ParentPlacedPrivate " +

                                                                                     ", h.FapeResponsibleSchool " +

                                                                              " FROM " + tmpStudentTableName + " s " +

                                                                              " JOIN " + tmpSpecialEdHistoryTableName + " h " +
                                                                              " ON s.StuRefNum = h.StuRefNum " +

                                                                              " LEFT JOIN " + tmpEducationalEnviromentTableName + " setting_wi " +
                                                                              " ON setting_wi.EnvironmentCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpDistrictCodeTableName + " setting_ne " +
                                                                              " ON setting_ne.SettingCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpStateCodeTableName + " reason_wi " +
                                                                              " ON reason_wi.ReasonCode = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpDistributedCodeTableName + " reason_ne " +
                                                                              " ON reason_ne.code = h.ReasonExited " +
                                                                              " AND (reason_ne.StartYearAsOfFall IS NULL OR " +
                                                                                          " reason_ne.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (reason_ne.EndYearAsOfFall IS NULL OR " +
                                                                                          " reason_ne.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecEdPlacementDACC + " place " +
                                                                              " ON h.PlacementType = place.PlacementType " +
                                                                              " AND (place.StartYearAsOfFall IS NULL OR " +
                                                                                          " place.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (place.EndYearAsOfFall IS NULL OR " +
                                                                                          " place.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecProgramParticipaionLevel + " prog " +
                                                                              " ON h.ProgramParticipationLevel = prog.LevelCode " +

                                                                              " LEFT JOIN " + tmpSpecServices + " serv " +
                                                                              " ON h.Service = serv.ServiceCode " +

                                                                              //Prmary Disability
                                                                              " LEFT JOIN " + tmpDistrictCodeNEBSSSTableName + " dis_ne " +
                                                                              " ON h.PrimaryDisability = dis_ne.CodeID " +

                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " dis_wi " +
                                                                              " ON h.PrimaryDisability = dis_wi.CodeID " +
                                                                              " AND (dis_wi.StartYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (dis_wi.EndYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              //Secondary Disability1
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis1 " +
                                                                              " ON h.SecondaryDisability1 = sdis1.CodeID " +
                                                                              " AND (sdis1.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis1.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability2
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis2 " +
                                                                              " ON h.SecondaryDisability2 = sdis2.CodeID " +
                                                                              " AND (sdis2.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis2.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability3
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis3 " +
                                                                              " ON h.SecondaryDisability3 = sdis3.CodeID " +
                                                                              " AND (sdis3.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis3.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability4
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis4 " +
                                                                              " ON h.SecondaryDisability4 = sdis4.CodeID " +
                                                                              " AND (sdis4.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis4.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability5
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis5 " +
                                                                              " ON h.SecondaryDisability5 = sdis5.CodeID " +
                                                                              " AND (sdis5.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis5.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " WHERE h.YearAsOfFall = " + schoolYearAsOfFall.ToString() + check_building +
                                                                              " GROUP BY s.StuRefNum " +
                                                                              order_by);


        //grab all the spec_ed records of the sutdents
        DataTable dr_special_ed = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                                                    ", s.StuRefNum " +
                                                                                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                                                                    ", h.AutoSequenceID " +
                                                                                    ", Date_Format(h.SpecialEdBeginDate, '%Y/%m/%d') AS SpEdBeginDateSort " +
                                                                                    ", Date_Format(h.SpecialEdBeginDate, '%m/%d/%Y') AS SpEdBeginDate " +
                                                                                    ", Date_Format(h.SpecialEdEndDate, '%m/%d/%Y') AS SpEdEndDate " +
                                                                                    ", Date_Format(h.IepBeginDate, '%m/%d/%Y') AS IepBeginDate " +
                                                                                    ", Date_Format(h.IepEndDate, '%m/%d/%Y') AS IepEndDate " +
                                                                                    ", h.ReasonExited " +
                                                                                    ", reason_wi.ReasonShortDescription AS ReasonExited_WI " +
                                                                                    ", reason_ne.description AS ReasonExited_NE " +
                                                                                    ", Date_Format(h.LastEvaluationDate, '%m/%d/%Y') AS LastEvaluationDate " +
                                                                                    ", h.Percentage " +
                                                                                    ", (CASE WHEN h.IsTakingAlternateTest = 0 THEN 'N' ELSE 'Y' END) AS AlternateTest " +
                                                                                    ", h.ProgramParticipationLevel " +
                                                                                    ", prog.LevelDescription AS ProgramParticipation " +
                                                                                    ", h.Service AS ServiceCode" +
                                                                                    ", serv.ServiceDescription AS Service " +
                                                                                    ", h.PlacementType AS PlacementTypeCode" +
                                                                                    ", place.PlacementDescription AS PlacementType " +

                                                                                    //Primary Disability
                                                                                    ", h.PrimaryDisability " +
                                                                                    ", dis_wi.DisabilityDescriptor as PrimaryDisability_WI " +
                                                                                    ", dis_ne.DisabilityDesc as VerifiedDisability " +

                                                                                    //Secondary Disability1
                                                                                    ",h.SecondaryDisability1 " +
                                                                                    ", sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                                                                                    //Secondary Disability2
                                                                                    ", h.SecondaryDisability2 " +
                                                                                    ", sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                                                                                    //Secondary Disability3
                                                                                    ", h.SecondaryDisability3 " +
                                                                                    ", sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                                                                                    //Secondary Disability4
                                                                                    ", h.SecondaryDisability4 " +
                                                                                    ", sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                                                                                    //Secondary Disability5
                                                                                    ", h.SecondaryDisability5 " +
                                                                                    ", sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +

                                                                                    ", h.Setting " +
                                                                                    ", setting_wi.EnvironmentCodeDesc AS Setting_WI " +
                                                                                    ", setting_ne.SettingDescription AS Setting_NE " +

                                                                                    ", (CASE WHEN h.ParentallyPlacedPrivate = 0 THEN 'N' ELSE 'Y' END) AS ParentPlacedPrivate " +

                                                                                    ", h.FapeResponsibleSchool " +

                                                                              " FROM " + tmpStudentTableName + " s " +

                                                                              " JOIN " + tmpSpecialEdHistoryTableName + " h " +
                                                                              " ON s.StuRefNum = h.StuRefNum " +

                                                                              " LEFT JOIN " + tmpEducationalEnviromentTableName + " setting_wi " +
                                                                              " ON setting_wi.EnvironmentCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpDistrictCodeTableName + " setting_ne " +
                                                                              " ON setting_ne.SettingCode = h.Setting " +

                                                                              " LEFT JOIN " + tmpStateCodeTableName + " reason_wi " +
                                                                              " ON reason_wi.ReasonCode = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpDistributedCodeTableName + " reason_ne " +
                                                                              " ON reason_ne.code = h.ReasonExited " +

                                                                              " LEFT JOIN " + tmpSpecEdPlacementDACC + " place " +
                                                                              " ON h.PlacementType = place.PlacementType " +
                                                                              " AND (place.StartYearAsOfFall IS NULL OR " +
                                                                                          " place.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (place.EndYearAsOfFall IS NULL " +
                                                                                          " OR place.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " LEFT JOIN " + tmpSpecProgramParticipaionLevel + " prog " +
                                                                              " ON h.ProgramParticipationLevel = prog.LevelCode" +

                                                                              " LEFT JOIN " + tmpSpecServices + " serv " +
                                                                              " ON h.Service = serv.ServiceCode " +

                                                                              //Prmary Disability
                                                                              " LEFT JOIN " + tmpDistrictCodeNEBSSSTableName + " dis_ne " +
                                                                              " ON h.PrimaryDisability = dis_ne.CodeID " +

                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " dis_wi " +
                                                                              " ON h.PrimaryDisability = dis_wi.CodeID " +
                                                                              " AND (dis_wi.StartYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (dis_wi.EndYearAsOfFall IS NULL OR " +
                                                                                          " dis_wi.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              //Secondary Disability1
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis1 " +
                                                                              " ON h.SecondaryDisability1 = sdis1.CodeID " +
                                                                              " AND (sdis1.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis1.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis1.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability2
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis2 " +
                                                                              " ON h.SecondaryDisability2 = sdis2.CodeID " +
                                                                              " AND (sdis2.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis2.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis2.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability3
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis3 " +
                                                                              " ON h.SecondaryDisability3 = sdis3.CodeID " +
                                                                              " AND (sdis3.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis3.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis3.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability4
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis4 " +
                                                                              " ON h.SecondaryDisability4 = sdis4.CodeID " +
                                                                              " AND (sdis4.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis4.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis4.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              //Secondary Disability5
                                                                              " LEFT JOIN " + tmpStateDistrictCodeTableName + " sdis5 " +
                                                                              " ON h.SecondaryDisability5 = sdis5.CodeID " +
                                                                              " AND (sdis5.StartYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.StartYearAsOfFall <= " + schoolYearAsOfFall.ToString() + ") " +
                                                                              " AND (sdis5.EndYearAsOfFall IS NULL OR " +
                                                                                          " sdis5.EndYearAsOfFall >= " + schoolYearAsOfFall.ToString() + ") " +

                                                                              " WHERE h.YearAsOfFall = " + schoolYearAsOfFall.ToString() + check_building +
                                                                              " ORDER BY SpEdBeginDate ASC;");


        // FullNameLF is built with MySQL CONCAT, which yields NULL if any part is NULL; IFNULL
        // guards the middle name, so a student without one gets "Last, First " with a trailing
        // space. As in the export, the grouped query leaves open which record fills the history
        // columns, and the loop below replaces them.
        DataTable tmp_ds = new DataTable();

        // tmp_ds is created fresh on each call, so no day marks carry over from one postback to
        // the next.
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "DayNumber";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DayName";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "DayDate";
        tmp_ds.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Status";
        tmp_ds.Columns.Add(dc);

        // Counting starts on July 1: with fall year 2024, day 1 is 07/01/2024 and day 185 is
        // 01/01/2025, since July through December always hold 184 days.
        string date_start = "07/01/" + schoolYearAsOfFall.ToString();

        DateTime tmpStartDate = new DateTime();

        tmpStartDate = System.DateTime.Parse(date_start);

        string current_valid_date = "";

        // If end_day is 0 or less, no day row is added, every lookup of the chosen day misses, and
        // every student keeps the values from the grouped query.
        for (int i = 0; i < end_day; i++)
        {
            DataRow dataRow = tmp_ds.NewRow();

            current_valid_date = tmpStartDate.Month.ToString().PadLeft(2, '0') + "/" + tmpStartDate.Day.ToString().PadLeft(2, '0') + "/" + tmpStartDate.Year.ToString();

            // The marking loops subtract 1 from these 1-based numbers to reach row indexes.
            dataRow["DayNumber"] = i + 1;
            dataRow["DayName"] = current_valid_date;
            dataRow["DayDate"] = tmpStartDate;
            dataRow["Status"] = "N";
            tmp_ds.Rows.Add(dataRow);

            tmpStartDate = tmpStartDate.AddDays(1);
        }



        // The outer loop visits students in SQL order; rows marked deleted keep their slot until
        // the AcceptChanges after the loop, so ctr_s never skips a student.
        for (int ctr_s = 0; ctr_s < dt_students.Rows.Count; ctr_s++)
        {
            string student_refnum = dt_students.Rows[ctr_s]["StuRefNum"].ToString();

            // A student with StuRefNum 40 gives the filter "StuRefNum = 40"; the records come back
            // oldest begin date first.
            DataRow[] sped_rows_list = dr_special_ed.Select("StuRefNum = " + student_refnum, "SpEdBeginDateSort ASC");

            if (sped_rows_list.Length != 0)
            {


                foreach (DataRow my_row in sped_rows_list)
                {
                    string tmp_sped_begin_date = my_row["SpEdBeginDate"].ToString();

                    // A record with only an end date never marks days, because the begin date is
                    // what admits a record here.
                    if (tmp_sped_begin_date != "")
                    {
                        // AutoSequenceID is kept as text because it is written into the string
                        // Status column and later spliced into a Select filter.
                        string tmp_sped_end_date = my_row["SpEdEndDate"].ToString();
                        string tmp_auto_sequence_ID = my_row["AutoSequenceID"].ToString();
                        // An unmatched date widens the span to the calendar's edge: a record from
                        // 10/01/2024 (day 93 of fall 2024) to a date past the last calendar day
                        // keeps tmp_day_end at end_day.
                        int tmp_day_start = 1;
                        int tmp_day_end = end_day;

                        DataRow[] filteredRows_begin = tmp_ds.Select("DayName = '" + tmp_sped_begin_date + "'");

                        if (filteredRows_begin.Length != 0)
                        {
                            tmp_day_start = Convert.ToInt16(filteredRows_begin[0]["DayNumber"]);
                        }

                        if (tmp_sped_end_date != "")
                        {
                            DataRow[] filteredRows_end = tmp_ds.Select("DayName = '" + tmp_sped_end_date + "'");

                            if (filteredRows_end.Length != 0)
                            {
                                tmp_day_end = Convert.ToInt16(filteredRows_end[0]["DayNumber"]);
                            }
                        }

                        // Inclusive span in row indexes: a record covering days 93 to 120 marks
                        // rows 92 to 119.
                        for (int ctr_tmp_ds = tmp_day_start - 1; ctr_tmp_ds <= tmp_day_end - 1; ctr_tmp_ds++)
                        {
                            tmp_ds.Rows[ctr_tmp_ds]["Status"] = tmp_auto_sequence_ID.ToString();
                        }

                        // With an end on day 120, rows 120 onward (days 121 and later) become N,
                        // so a later-starting record that ends earlier cuts off an earlier open
                        // record.
                        for (int ctr_tmp_ds = tmp_day_end; ctr_tmp_ds < tmp_ds.Rows.Count; ctr_tmp_ds++)
                        {
                            tmp_ds.Rows[ctr_tmp_ds]["Status"] = "N";  //have to make it N of all, doesn't matter begin date is greater than end date
                        }

                    }
                }

                tmp_ds.AcceptChanges();

                // The status found on the chosen day decides whether the student stays in the
                // grid.
                DataRow[] filteredRows = tmp_ds.Select("DayName = '" + date + "'");

                if (filteredRows.Length != 0)
                {
                    // The value is either "N" or the AutoSequenceID text of the record in force
                    // that day.
                    string the_sql_status = filteredRows[0]["Status"].ToString();

                    if (the_sql_status == "N")
                    {
                        //Not a SpecialEd Student
                        dt_students.Rows[ctr_s].Delete();
                    }
                    else
                    {
                        string i_status = the_sql_status;

                        // Fetches the full record behind that ID from the second query's result.
                        DataRow[] sepd_auto_row = dr_special_ed.Select("AutoSequenceID = " + i_status);

                        if (sepd_auto_row.Length != 0)
                        {
                            // Copies the in-force record's dates, both state variants of the
                            // descriptions and, further down, the raw disability codes; the grid
                            // hides columns by index in Page_Load, not by these names.
                            dt_students.Rows[ctr_s]["SpEdBeginDate"] = sepd_auto_row[0]["SpEdBeginDate"];
                            dt_students.Rows[ctr_s]["SpEdEndDate"] = sepd_auto_row[0]["SpEdEndDate"];
                            dt_students.Rows[ctr_s]["IepBeginDate"] = sepd_auto_row[0]["IepBeginDate"];
                            dt_students.Rows[ctr_s]["IepEndDate"] = sepd_auto_row[0]["IepEndDate"];
                            dt_students.Rows[ctr_s]["LastEvaluationDate"] = sepd_auto_row[0]["LastEvaluationDate"];

                            dt_students.Rows[ctr_s]["Setting_WI"] = sepd_auto_row[0]["Setting_WI"];
                            dt_students.Rows[ctr_s]["ParentPlacedPrivate"] = sepd_auto_row[0]["ParentPlacedPrivate"];

                            dt_students.Rows[ctr_s]["FapeResponsibleSchool"] = sepd_auto_row[0]["FapeResponsibleSchool"];

                            dt_students.Rows[ctr_s]["LastEvaluationDate"] = sepd_auto_row[0]["LastEvaluationDate"];

                            dt_students.Rows[ctr_s]["ReasonExited_WI"] = sepd_auto_row[0]["ReasonExited_WI"];
                            dt_students.Rows[ctr_s]["ReasonExited_NE"] = sepd_auto_row[0]["ReasonExited_NE"];

                            dt_students.Rows[ctr_s]["Percentage"] = sepd_auto_row[0]["Percentage"];
                            dt_students.Rows[ctr_s]["AlternateTest"] = sepd_auto_row[0]["AlternateTest"];

                            dt_students.Rows[ctr_s]["Setting_NE"] = sepd_auto_row[0]["Setting_NE"];

                            dt_students.Rows[ctr_s]["ProgramParticipation"] = sepd_auto_row[0]["ProgramParticipation"];

                            dt_students.Rows[ctr_s]["Service"] = sepd_auto_row[0]["Service"];

                            dt_students.Rows[ctr_s]["PlacementType"] = sepd_auto_row[0]["PlacementType"];

                            dt_students.Rows[ctr_s]["VerifiedDisability"] = sepd_auto_row[0]["VerifiedDisability"];
                            // These code columns exist in dt_students only because this method's
                            // first query selects h.PrimaryDisability and h.SecondaryDisability1
                            // to 5; removing them from that select list would make these
                            // assignments throw.
                            dt_students.Rows[ctr_s]["PrimaryDisability"] = sepd_auto_row[0]["PrimaryDisability"];
                            dt_students.Rows[ctr_s]["SecondaryDisability1"] = sepd_auto_row[0]["SecondaryDisability1"];
                            dt_students.Rows[ctr_s]["SecondaryDisability2"] = sepd_auto_row[0]["SecondaryDisability2"];
                            dt_students.Rows[ctr_s]["SecondaryDisability3"] = sepd_auto_row[0]["SecondaryDisability3"];
                            dt_students.Rows[ctr_s]["SecondaryDisability4"] = sepd_auto_row[0]["SecondaryDisability4"];
                            dt_students.Rows[ctr_s]["SecondaryDisability5"] = sepd_auto_row[0]["SecondaryDisability5"];
                        }
                    }
                }

            }
            //not a special ed student, delete the row
            else
            {
                dt_students.Rows[ctr_s].Delete();
            }

            // Clears every day back to N so the next student's marks start from a blank calendar.
            for (int ctr_ds = 0; ctr_ds < tmp_ds.Rows.Count; ctr_ds++)
            {
                tmp_ds.Rows[ctr_ds]["Status"] = "N";
            }

            tmp_ds.AcceptChanges();
        }//student dataset rows loop



        // Removes the rows marked deleted, so the Rows.Count checks below count only students in
        // special education on the chosen day.
        dt_students.AcceptChanges();

        // Print and export are available only when at least one student is listed.
        if (dt_students.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            btn_export.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
            btn_export.Enabled = false;
        }

        // The heading shows the padded chosen date, for example "Special Ed Students (Special Ed
        // History) As Of Day # 03/07/2024".
        lbl_day_from_a.Text = "Special Ed Students (Special Ed History) As Of Day # " + date;

        // Binds the filtered table; rows dropped above are already gone, so the grid shows only
        // in-force students.
        gv_special_ed.DataSource = dt_students;
        gv_special_ed.DataBind();

        // Grade ordering matters only with two or more rows; with one or none the box is disabled
        // and cleared, so the next run orders by name.
        if (dt_students.Rows.Count > 1)
        {
            cb_sort_by_grade.Enabled = true;

            if (cb_sort_by_grade.Checked) { cb_sort_by_grade.Checked = true; } else { cb_sort_by_grade.Checked = false; }
        }
        else
        {
            cb_sort_by_grade.Enabled = false;
            cb_sort_by_grade.Checked = false;
        }

        // Asks the UpdatePanel to re-render so the grid, label and buttons refresh on a partial
        // postback; UpdatePanel.Update throws InvalidOperationException when the panel's
        // UpdateMode is Always, so the panel must use Conditional.
        update_panel_main.Update();
    }
}
