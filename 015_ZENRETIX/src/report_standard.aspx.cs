/*
 * Builds a standards-results report page: dropdowns pick a subject area, a standard and a standard
 * instance, plus a cutoff date and demographic filters, and a search or export turns those choices
 * into MySQL queries over year- and building-specific tables. LoadTables is the hub: it calls the
 * two WHERE builders, counts results per instance through LoadRow, formats the counts into
 * "n/total  p % " text with loadTotals, passes calculated rows through getResultIDs, and binds the
 * report, composite and student grids. btn_export_Click reruns LoadTables and reparses those
 * formatted cells into CSV rows, which reach the export routine through session keys. The dropdown
 * handlers keep the standard list, the instance list and the student-list checkbox consistent, and
 * first-load setup must fill the lists before any handler or search runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Services;
using PribevanUtility;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using ZENRETIXSecurity;
using PrireTia;
using GalmeNia;
using System.Linq;
using CommonSpecs;

public partial class report_standard : System.Web.UI.Page {

    /// <summary>
    /// Evaluated when each page instance is created, so it holds the server's date for that
    /// request. Month, day and year are joined with slashes and have no zero padding. Page_Load
    /// copies it into the cutoff box on first load, and both WHERE builders later split that text
    /// at its first and last slash.
    /// </summary>
    string todays_date =  DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();    
    /// <summary>
    /// Runs on every request. The export registration applies on postbacks too, while the privilege
    /// check, label text, defaults and list filling happen only on the first request; after that,
    /// view state carries the controls' values.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {


        // Registering btn_export as a postback control makes that button do a full postback even
        // inside an update panel, so the export runs in a full page request rather than a partial
        // update.
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_export);


        if (!Page.IsPostBack) {
            CurrentUserSettings.GetCurrentUserPriv(13);

            // The building spec at index 0 is read here and again in
            // buildBMInstanceQueryWhereString. When its lic_State is "IA", this label reads "Sex:"
            // and that builder filters on scro.BirthSex instead of stu.Gender, so the label and
            // the filtered column change together.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
                lbl_gender.Text = "Sex:";
            else
                lbl_gender.Text = "Gender:";

            // The cutoff box starts at today's date in the unpadded month/day/year form. The WHERE
            // builders parse it by slash position, so text typed in another layout makes them
            // throw.
            txt_cutoff_date.Text = todays_date;
            // Both boxes start checked. LoadTables reads the composite box to decide whether the
            // composite grid is shown, and the inactive-student box to set the header label.
            cb_include_composite.Checked = true;
            cb_include_inactive_students.Checked = true;
            // The report header placeholder stays hidden until LoadTables fills its labels and
            // sets it visible.
            ph_header.Visible = false;

            // LoadSelectionInfo fills the subject area, standard and instance lists and calls
            // reload_instance. LoadDemographicFilter fills the filter lists. Both must finish
            // before the instance count below is read.
            LoadSelectionInfo();
            LoadDemographicFilter();

            // reload_instance always inserts an ALL item, so the instance list is empty only when
            // neither subject areas nor instance rows were found. In that case every action button
            // is disabled, which keeps LoadTables from running against empty lists.
            if(ddl_instance.Items.Count > 0) { 
                        
                btn_ok.Enabled = true;
                btn_export.Enabled = true;
                btn_print.Enabled = true;
                btn_demographic_filter.Enabled = true;

            } else {
                 btn_ok.Enabled = false;
                btn_export.Enabled = false;
                btn_print.Enabled = false;
                btn_demographic_filter.Enabled = false;
            }

        }

    }

    /// <summary>
    /// Handles a change of subject area. It rebuilds one table of standards per subject area, binds
    /// the standard list from the table at the subject area list's selected index, and then reloads
    /// the instance list so all three lists agree.
    /// </summary>
    protected void cb_reload_ddl(object sender, EventArgs e) {

        string _standardsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string _subjectAreaTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        // The grids show results for the previous selection, so the student, demographic and
        // composite grids are hidden until the next search.
        gv_student_list.Visible = false;
        gv_demographic.Visible = false;
        gv_composite.Visible = false;

        // dt_subjectAreas is read from the table resolved for SB_SubjectAreas and dt_standards
        // from the one for SB_Standards, each ordered by ID. The subject area order here must
        // match the order LoadSelectionInfo used to fill ddl_subject_area.
        DataTable dt_subjectAreas = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _standardsTablename + " ORDER BY ID;");
        DataTable dt_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _subjectAreaTablename + " ORDER BY ID;");


        // One standards table is built per subject area row. An empty subject area table leaves
        // the arrays empty, and the index lookup below then throws.
        int templateCountInt = dt_subjectAreas.Rows.Count;

        DataTable[] dt_row_subjectAreas = new DataTable[templateCountInt];
        string[] subjectAreaStrArr = new string[templateCountInt];
        DataRow[][] drArray = new DataRow[templateCountInt][];
        
        for (int i = 0; i < templateCountInt; i++) {
            string subjectAreaStr = Convert.ToString(dt_subjectAreas.Rows[i][0]);

            // The subject area ID from column 0 is escaped for DataTable.Select syntax and quoted.
            // The resulting SubjectAreaID equality expression picks that area's standards out of
            // dt_standards.
            subjectAreaStrArr[i] = "SubjectAreaID = '" + Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaStr) + "' ";
            
            //get ammount of subjectAreaID instances
            drArray[i] = dt_standards.Select(subjectAreaStrArr[i]);

            //initilize
            dt_row_subjectAreas[i] = dt_standards.Clone();

            // For each matching standard, a row is appended to the clone and then overwritten
            // column by column. Rows are appended in order, so Rows[r] is always the row just
            // added.
            for (int r = 0, count = drArray[i].Length; r < count; r++) {

                DataRow newRow = dt_row_subjectAreas[i].NewRow();

                // These literal values are replaced by the column copy below, which writes every
                // column of dt_standards into the new row.
                newRow["SubjectAreaID"] = "test";
                newRow["ID"] = "3007";
                newRow["Name"] = "test";

                //add new row to default datatable ( blank row )
                dt_row_subjectAreas[i].Rows.Add(newRow);

                for (int c = dt_standards.Columns.Count, c_index = 0; c_index < c; c_index++) {
                    dt_row_subjectAreas[i].Rows[r][c_index] = drArray[i][r][c_index];
                }//end for
            }//end for each row
        }//end for each subtest

        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        // The selected list index picks the table. This relies on ddl_subject_area listing subject
        // areas in the same ID order as the rows of dt_subjectAreas.
        ddl_standard.DataSource = dt_row_subjectAreas[ddl_subject_area.SelectedIndex];
        ddl_standard.DataBind();
        // ALL is inserted after binding so it sits at index 0. The WHERE builders and
        // reload_instance treat the value "ALL" as "no standard filter".
        ddl_standard.Items.Insert(0, new ListItem("ALL", "ALL"));
        // reload_instance reads ddl_standard, so it must run after the standard list is rebound.
        // The instance list then starts on its ALL item.
        reload_instance();
        ddl_instance.SelectedIndex = 0;


    }//cb_reload_ddl



    /// <summary>
    /// Returns a WHERE clause over alias s for the caller's query, and rebinds gv_demographic with
    /// a table describing any demographic filters it added. stID narrows the result to one standard
    /// and st_instanceID to one instance. useBM selects instance-table columns (s.StandardID plus
    /// instance filtering) rather than standards-table columns (s.ID as the standard). Demographic
    /// filters apply only when an instance ID is given, useBM is true and hasStudent is false.
    /// Example: with stID empty, the standard list on ALL and useBM false, the result is only the
    /// subject area condition.
    /// </summary>
    protected string buildBMInstanceQueryWhereString(string stID, string st_instanceID, bool useBM, bool hasStudent) {

        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        bool useDemographicFilter = false;

        // The demographic conditions reference the stu, stl and scro aliases, which only some
        // callers join. The flag is derived purely from the three arguments.
        if (st_instanceID.Length > 0 && useBM && !hasStudent) {
            useDemographicFilter = true;
        }//end if

        // Each demographic condition added below also gets a Filter/FilterValue row here, giving
        // gv_demographic a readable list of the filters in force.
        DataTable dt_demographic = new DataTable();
        DataColumn demographicColumn = new DataColumn("Filter");

        demographicColumn.DataType = System.Type.GetType("System.String");
        dt_demographic.Columns.Add(demographicColumn);
        DataColumn demographicValue = new DataColumn("FilterValue");
        demographicColumn.DataType = System.Type.GetType("System.String");
        dt_demographic.Columns.Add(demographicValue);

        //get cutoff date
        string td = txt_cutoff_date.Text;

        // The cutoff text is split at its first and last slash: month before the first, day
        // between the two, year after the last. With fewer than two slashes the day length comes
        // out as -1 and Substring throws. Non-numeric parts make Convert.ToInt16 throw.
        int fst_slash = td.IndexOf('/');
        int snd_slash = td.LastIndexOf('/');
        string yr = td.Substring(snd_slash + 1);
        string dy = td.Substring(fst_slash + 1, snd_slash - (fst_slash + 1));
        string mt = td.Substring(0, fst_slash);

        // Constructing the DateTime throws on impossible dates, such as month 13 or day 31 in a
        // 30-day month, so a bad cutoff aborts the whole LoadTables call.
        DateTime dt = new DateTime(Convert.ToInt16(yr), Convert.ToInt16(mt), Convert.ToInt16(dy));
        MySqlDateTime myDate = new MySqlDateTime(dt);
        string filter_date = yr + "-" + mt + "-" + dy;

        // Dropdown values pass through StringCleaner before being placed inside quoted SQL
        // literals.
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value);

        stID = Common_thread_safe.StringCleaner(stID);

        // Default clause: the subject area plus the given standard ID. The branches below replace
        // it only when stID is empty.
        string query_string = "WHERE s.SubjectAreaID = '" + subject_area + "' AND s.StandardID = '" + stID + "' ";

        //default
        if (standard.Trim() == "ALL" && stID.Length < 1)
            query_string = " WHERE s.SubjectAreaID = '" + subject_area + "' ";
        else if (stID.Length < 1) {
            // With stID empty and a specific standard chosen, useBM decides which column carries
            // the standard. It is s.StandardID when s is the instance table, and s.ID when the
            // caller aliases the standards table itself as s.
            if (useBM)
                query_string = "WHERE s.SubjectAreaID = '" + subject_area + "' AND s.StandardID = '" + standard + "' ";
            else
                query_string = "WHERE s.SubjectAreaID = '" + subject_area + "' AND s.ID = '" + standard + "' ";
        }


        //filter by standards instance
        if (st_instanceID.Length > 0 & useBM) {
            // An explicit instance ID takes precedence over the instance list. The list adds a
            // condition only when it is not on ALL. Both paths need useBM, so standards-table
            // callers never get an instance condition on s.ID.
            query_string += " AND s.ID = '" + st_instanceID + "' ";
        } else if (ddl_instance.SelectedValue != "ALL" & useBM) {
            query_string += " AND s.ID = '" + Common_thread_safe.StringCleaner(ddl_instance.SelectedValue) + "' ";
        }//end if selction index not = ALL




        // Demographic block: every chosen filter both narrows the SQL and records a description
        // row.
        if (useDemographicFilter) {


            // With the student list unchecked, only students whose IncludeInAttendance is 1 are
            // kept.
            if (!cb_include_students_list.Checked) { 
                query_string = query_string +  " AND stu.IncludeInAttendance = 1 ";
            }

            //filter by other stuff
            string gender = Common_thread_safe.StringCleaner(this.ddl_gender.SelectedValue);
            // "N" is the All choice of ddl_gender, so it adds no condition. Otherwise the column
            // filtered depends on the licensed state code read at the top.
            if (gender != "N") {
                if (state == "IA")
                    query_string = query_string + " AND scro.BirthSex = '" + gender + "' ";
                else
                    query_string = query_string + " AND stu.Gender = '" + gender + "' ";

                DataRow dr2 = dt_demographic.NewRow();

                dr2["Filter"] = "Gender";
                dr2["FilterValue"] = ddl_gender.SelectedItem.Text;
                dt_demographic.Rows.Add(dr2);
            }//end if


            string lunch_status = this.ddl_lunch_status.SelectedValue;
            // Lunch status "FR" accepts F or R, "P" accepts P or a null status, and "N" adds
            // nothing. In MySQL's default mode, || is logical OR.
            switch (lunch_status) {
                case "FR":
                    query_string = query_string + " AND (stl.LunchStatus = 'F' || stl.LunchStatus = 'R') ";
                    DataRow dr3 = dt_demographic.NewRow();
                    dr3["Filter"] = "Lunch Type";
                    dr3["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr3);
                    break;
                case "P":
                    // The IS NULL test keeps students whose LEFT JOIN to the lunch table found no
                    // row, counting them with the full-pay group.
                    query_string = query_string + " AND (stl.LunchStatus IS NULL || stl.LunchStatus = 'P') ";
                    DataRow dr4 = dt_demographic.NewRow();
                    dr4["Filter"] = "Lunch Type";
                    dr4["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr4);
                    break;
                case "N":
                    break;
            }//end switch

            string special_ed = this.ddl_special_ed.SelectedValue;
            // Special education values "0" and "1" compare stu.IsSpecialEducation to that exact
            // text; "N" leaves it unfiltered.
            switch (special_ed) {
                case "0":
                    query_string = query_string + " AND stu.IsSpecialEducation = '0' ";
                    DataRow dr5 = dt_demographic.NewRow();
                    dr5["Filter"] = "Special Education";
                    dr5["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr5);
                    break;
                case "1":
                    query_string = query_string + " AND stu.IsSpecialEducation = '1' ";
                    DataRow dr6 = dt_demographic.NewRow();
                    dr6["Filter"] = "Special Education";
                    dr6["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr6);
                    break;
                case "N":
                    break;
            }//end switch

            string ell = this.ddl_ell.SelectedValue;
            switch (ell) {
                case "0":
                    query_string = query_string + " AND stu.LepProgram = '0' ";
                    DataRow dr7 = dt_demographic.NewRow();
                    dr7["Filter"] = "Lep/ELL Program";
                    dr7["FilterValue"] = ddl_ell.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr7);
                    break;
                case "1":
                    // The ELL choice "1" matches any LepProgram other than '0', so every nonzero
                    // program code counts as ELL.
                    query_string = query_string + " AND stu.LepProgram <> '0' ";
                    DataRow dr8 = dt_demographic.NewRow();
                    dr8["Filter"] = "Lep/ELL Program";
                    dr8["FilterValue"] = ddl_ell.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr8);
                    break;
                case "N":
                    break;
            }//end switch

            string migrant = this.ddl_migrant.SelectedValue;
            // Migrant values "1" and "2" test scro.Migrant against '0' in opposite directions.
            // ddl_migrant's All item has value "0", which matches no case, so like "N" it adds no
            // condition.
            switch (migrant) {
                case "N":
                    break;

                case "1":
                    query_string = query_string + " AND scro.Migrant <> '0' ";
                    DataRow dr9 = dt_demographic.NewRow();
                    dr9["Filter"] = "Migrant";
                    dr9["FilterValue"] = ddl_migrant.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr9);
                    break;
                case "2":
                    query_string = query_string + " AND scro.Migrant = '0' ";
                    DataRow dr10 = dt_demographic.NewRow();
                    dr10["Filter"] = "Migrant";
                    dr10["FilterValue"] = ddl_migrant.SelectedItem.Text;
                    dt_demographic.Rows.Add(dr10);
                    break;
            }//end switch
        }//end if use standards instence


        // Every call rebinds gv_demographic. After LoadTables the grid shows the table from the
        // last builder call, which is buildQueryWhereString.
        gv_demographic.DataSource = dt_demographic;
        gv_demographic.DataBind();

        return query_string;

    }//buildBMInstanceQueryWhereString

    /// <summary>
    /// Runs the report. It reads the result definitions, counts results per standard instance,
    /// formats the counts, loads the detail rows, binds all report grids and header labels, and
    /// returns {per-instance totals, composite totals, raw detail rows or null, calculated rows}.
    /// Slot 2 is filled only when the student list box is checked. In the unchecked case it issues
    /// several queries per instance, so the cost grows with the number of instances in the subject
    /// area.
    /// </summary>
    protected DataTable[] LoadTables() {

            DataTable[] dtArray = new DataTable[4];
            DataTable dt_raw = new DataTable();

            // Table names come from SqlTableDefinitions: the student and lunch tables are per
            // year, the rest per year and building. The contact table name is fixed.
            string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string strndTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
            string subjTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
            string benchmarkGroup = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
            string lunchTablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string benchmarkTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
            string resultTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            string resultTablenameCalc = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
            string standardsBM_instance_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
            string contactTablename = "StuContactRefOther";
            string resultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
            string courseName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

            string query_string = "";
            string result_list_string = "";

            DataTable dt_temp_results = new DataTable();
                        
            // The school year comes from session. Convert.ToInt16 turns a missing (null) value
            // into 0, which selects the older course-number rule in every query below.
            short activeYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            string eduLevel = "";
            int rowCount = 0;

            //result id cutoff
            DataTable dt_result_def = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + resultDefs + " WHERE SubjectAreaID = '" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' ORDER BY Cutoff DESC;");
            // rowCount is the number of result definitions for the subject area. loadTotals later
            // treats exactly this many trailing columns as counts.
            rowCount = dt_result_def.Rows.Count;

            // dt_header holds two label columns, Instance then Standard, followed by one column
            // per result definition. The totals tables cloned from it share this layout, which
            // btn_export_Click relies on when it skips the first two columns.
            DataTable dt_header = new DataTable();
            DataColumn header_column_standard = new DataColumn("Instance");
            header_column_standard.DataType = System.Type.GetType("System.String");
            DataColumn header_column_standard_instance = new DataColumn("Standard");
            header_column_standard_instance.DataType = System.Type.GetType("System.String");

            dt_header.Columns.Add(header_column_standard);
            dt_header.Columns.Add(header_column_standard_instance);

        //create header for result columns
        for (int i = 0; i < rowCount; i++) {
                // Each result definition ID becomes a column name, in descending cutoff order.
                // DefaultValue "0" lets LoadRow call Convert.ToInt32 on a cell it has never
                // written.
                DataColumn header_column = new DataColumn(dt_result_def.Rows[i]["ID"].ToString());
                header_column.DataType = System.Type.GetType("System.String");
                header_column.DefaultValue = "0";
                dt_header.Columns.Add(header_column);
            }//end fo

            // Clone copies the columns and their defaults but no rows. dt_totals gets one row per
            // instance from LoadRow, while dt_header is passed as LoadRow's composite table and
            // ends with a single row summing every instance.
            DataTable dt_totals = dt_header.Clone();
            DataTable dt_totals_final = new DataTable();

            // This call passes useBM false, so no instance or demographic conditions are added.
            // The clause keeps the subject area and the literal standard ID passed in.
            eduLevel = buildBMInstanceQueryWhereString("1000", "10000",false,true);
        //get query
        query_string = "SELECT c.CourseName "
            + ", si.Date , s.StandardID "
            + ", s.ID AS StandardInstanceID "
            + ", CAST(si.ResultID AS CHAR) AS ResultID "
            + ", 1000 AS ResultPercent "
                + ", si.Teacher , si.Comment , si.Term "
                + ", si.GradeLevel , si.Year , si.StuRefNum "
                + ", s.SubjectAreaID  "
                + ", stu.StuRefNum AS stuNumb "
                    + "FROM " + standardsBM_instance_name + " s LEFT JOIN "
                            + resultTablename + " si ON si.StandardInstanceID = s.ID  "
                                                    + " AND si.StandardID = s.StandardID "
                                                    + " AND si.SubjectAreaID = s.SubjectAreaID "
                                                    + " AND si.StandardInstanceID = '10000' "
                                                    + "LEFT JOIN " + courseName + " c ";

                    // From the threshold year on, the course number is the four characters after
                    // the first character of the instance ID; before it, three characters. The
                    // same switch recurs in every query that joins Courses.
                    if (activeYear >= 2021) {
                        query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                    } else {
                        query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                    }

                    query_string += "LEFT JOIN " + lunchTablename + " stl "
                                                                + " ON si.StuRefNum = stl.StuRefNum "
                                                                + "LEFT JOIN " + studentTablename + " stu ON si.StuRefNum = stu.StuRefNum " +
                                                                "LEFT JOIN " + contactTablename + " scro ON scro.StuRefNum = stu.StuRefNum "
                                                                + eduLevel + " ORDER BY s.SubjectAreaID, s.StandardID;";
            // dt_raw holds these rows only until the branch below replaces or extends it.
            dt_raw = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

            string standard = ddl_standard.SelectedValue;
            // With useBM false, s is the standards table here. A specific standard becomes an s.ID
            // condition, and ALL leaves only the subject area.
            eduLevel = buildBMInstanceQueryWhereString("", "",false,false);

            //need to get list of students and all other filters, for each instance load total
            string query_string_temp = "SELECT "
                    + " s.SubjectAreaID "
                    + ", s.ID AS StandardID "
                    + ", s.Name AS stName "
                    + ", sa.Name AS saName "
                    + " FROM " + strndTablename + " s LEFT JOIN "
                                + subjTablename + " sa "
                                                + "ON s.SubjectAreaID = sa.ID "
                                                + " " + eduLevel
                                                + " GROUP BY s.SubjectAreaID, s.ID "
                                                + " ORDER BY s.SubjectAreaID, s.ID;";

            //standards that needs to be totaled
            DataTable totals_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string_temp);

            // For the totals queries, the clause carries the chosen standard (when not ALL) and,
            // through the instance list, the chosen instance.
            if (standard != "ALL") {
                eduLevel = buildBMInstanceQueryWhereString(standard, "",true,true);
            } else {
                eduLevel = buildBMInstanceQueryWhereString("", "",true,true);

            }//end else
                        
            // Checked box: one query counts the results of the selected standard and instance in a
            // single pass. cb_enable_cb enables the box only when both the standard and the
            // instance are specific values.
            if (cb_include_students_list.Checked) {

                // The selected item texts are inlined as constant columns, so every returned row
                // carries the labels the user saw in the lists.
                query_string = "SELECT c.CourseName , '" + Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Text) + "' AS stName "
                                        + ", s.StandardID , '" + Common_thread_safe.StringCleaner(ddl_instance.SelectedItem.Text) + "' AS StandardInstanceName "
                                        + ", s.ID AS StandardInstanceID "
                                        + ", b.Date , CAST(b.ResultID AS CHAR) AS ResultID , 1000 AS ResultPercent "
                    + ", b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year , b.StuRefNum , s.SubjectAreaID "
                    + ", stu.StuRefNum AS stuNumb"
                                        + " FROM " + standardsBM_instance_name + " s LEFT JOIN " + resultTablename + " b "
                                                                                               + "ON b.StandardInstanceID = s.ID "
                                                                                            + " AND b.StandardID = s.StandardID "
                                                                                               + " AND b.SubjectAreaID = s.SubjectAreaID "
                                                                                               + " AND b.StandardID  = '" + Common_thread_safe.StringCleaner(ddl_standard.SelectedValue) + "' "
                                                                                               + " AND b.StandardInstanceID = '" + Common_thread_safe.StringCleaner(ddl_instance.SelectedValue) + "' LEFT JOIN " + courseName + " c ";

                if (activeYear >= 2021) {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                } else {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                }

                query_string += "LEFT JOIN " + lunchTablename + " stl ON b.StuRefNum = stl.StuRefNum " +
                                                           "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum " +
                                                           "LEFT JOIN " + contactTablename + " scro ON scro.StuRefNum = stu.StuRefNum "
                                                           + eduLevel + " ORDER BY s.SubjectAreaID, s.StandardID;";

                dt_raw = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

                // The LEFT JOIN starts from the instance table, so every instance passing the
                // WHERE clause yields at least one row. The count is zero only when no instance
                // matched, and then no totals row is added.
                if (dt_raw.Rows.Count > 0) {

                    //add results that only have one standards instance ( student list is impty
                    DataTable[] dt_totals_and_raw = LoadRow(dt_header, dt_totals, dt_raw);
                    // LoadRow updates both tables in place and hands them back, so these
                    // assignments keep the same objects.
                    dt_totals = dt_totals_and_raw[0];
                    dt_header = dt_totals_and_raw[1];
                }//end if

                // loadTotals rewrites count cells as text, so each table is formatted exactly once
                // and only after all LoadRow calls. dt_totals is then reassigned to the formatted
                // composite table.
                dt_totals_final = loadTotals(dt_totals, rowCount);
                dt_totals = loadTotals(dt_header, rowCount);


            } else { //cb_student_list unchecked

                // Unchecked box: every standard in the subject area (or the chosen one) is walked,
                // then every instance of that standard, adding one totals row per instance.
                for (int i = 0; i < totals_list.Rows.Count; i++) {

                    string c_standard = totals_list.Rows[i]["StandardID"].ToString();

                    // This clause uses the loop's standard ID and, when the instance list is not
                    // on ALL, the selected instance.
                    eduLevel = buildBMInstanceQueryWhereString(c_standard, "",true,false);
                    
                    
                    //get list standards to be totaled
                    query_string = "SELECT s.ID AS InstanceID "
                        + ", s.SubjectAreaID , s.StandardID "
                        + ", c.CourseName , st.Name AS stName , sa.Name AS saName "
                                                            + " FROM " + standardsBM_instance_name + " s  LEFT JOIN "
                                                                    + strndTablename + " st ON s.StandardID = st.ID LEFT JOIN " + courseName + " c ";

                    if (activeYear >= 2021) {
                        query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                    } else {
                        query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                    }

                    query_string += "LEFT JOIN " + subjTablename + " sa "
                                                                    + "ON s.SubjectAreaID = sa.ID "
                                                                    + " " + eduLevel
                                                                    + " GROUP BY s.SubjectAreaID, s.StandardID, s.ID "
                                                                    + " ORDER BY s.SubjectAreaID, s.StandardID;";


                    // One row per instance of the current standard, with its course, standard and
                    // subject area names.
                    DataTable totals_instance_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

                    for (int ii = 0; ii < totals_instance_list.Rows.Count; ii++) {
                        string instanceID = totals_instance_list.Rows[ii]["InstanceID"].ToString();
                        string stName = totals_instance_list.Rows[ii]["stName"].ToString();


                        // Passing the instance ID with hasStudent true narrows the query to this
                        // instance and keeps the demographic conditions off.
                        eduLevel = buildBMInstanceQueryWhereString("", instanceID,true, true);

                        //add results that only have one standards instance ( student list is impty
                        query_string = "SELECT c.CourseName , '" + Common_thread_safe.StringCleaner(stName) + "' AS stName , s.StandardID , s.ID AS StandardInstanceID "
                                       + ", b.Date , CAST(b.ResultID AS CHAR) AS ResultID , 1000 AS ResultPercent , b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year , b.StuRefNum , s.SubjectAreaID"
                            + ", stu.StuRefNum AS stuNumb "
                                    + " FROM " + standardsBM_instance_name + " s LEFT JOIN " + resultTablename + " b "
                                                                            + "ON b.StandardInstanceID = s.ID "
                                                                                + "AND b.StandardID = s.StandardID "
                                                                                + "AND b.SubjectAreaID = s.SubjectAreaID LEFT JOIN " + courseName + " c ";

                        if (activeYear >= 2021) {
                            query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                        } else {
                            query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                        }

                        query_string += "LEFT JOIN " + lunchTablename + " stl ON b.StuRefNum = stl.StuRefNum " +
                                                           "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum " +
                                                           "LEFT JOIN " + contactTablename + " scro ON scro.StuRefNum = stu.StuRefNum "
                                                           + eduLevel + " ORDER BY s.SubjectAreaID, s.StandardID;";


                        DataTable dt_raw_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

                        // LoadRow takes its labels from the first row and counts ResultID values
                        // over all rows. Rows with an empty ResultID, such as an instance without
                        // results, match no column and are not counted.
                        if (dt_raw_temp.Rows.Count > 0) {

                            //add results that only have one standards instance ( student list is impty
                            DataTable[] dt_totals_and_raw = LoadRow(dt_header, dt_totals, dt_raw_temp);
                            dt_totals = dt_totals_and_raw[0];
                            dt_header = dt_totals_and_raw[1];
                        }//end if
                        


                        // Reads the calculated results for the instance, one row per
                        // StandardInstanceID because of the GROUP BY, with ResultID set to the
                        // literal '10000'.
                        result_list_string = "SELECT DISTINCT b.Date "
                            + ", '10000' AS ResultID "
                            + ", b.ResultPercent , b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year , b.StuRefNum , s.SubjectAreaID , s.StandardID , s.ID AS StandardInstanceID , c.CourseName "
                                            +", st.Name AS stName , st.ID AS stID , sa.Name AS saName "
                                            + " FROM " + resultTablenameCalc + " b LEFT JOIN "
                                                        + standardsBM_instance_name + " s ON b.StandardInstanceID = s.ID "
                                                                            + " LEFT JOIN " + strndTablename + " st "
                                                                                    + "ON s.StandardID = st.ID "
                                                                                        + "AND b.SubjectAreaID = st.SubjectAreaID "
                                                                            + "LEFT JOIN " + subjTablename + " sa ON s.SubjectAreaID = sa.ID"
                                                                            + " LEFT JOIN " + courseName + " c ";

                        if (activeYear >= 2021) {
                            result_list_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                        } else {
                            result_list_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                        }

                        result_list_string += "LEFT JOIN " + lunchTablename + " stl ON b.StuRefNum = stl.StuRefNum " +
                                        "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum " +
                                        "LEFT JOIN " + contactTablename + " scro ON scro.StuRefNum = stu.StuRefNum "
                                        + eduLevel + " GROUP BY b.StandardInstanceID ORDER BY b.Date;";


                        DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(result_list_string);
                        
                        int res_row_count = dt_results.Rows.Count;
                        int res_column_count = dt_results.Columns.Count;
                        

                        for (int rr = 0; rr < res_row_count; rr++) {
                            dt_temp_results.ImportRow(dt_results.Rows[rr]);
                        }//end for each row


                        //add the array in the irder
                        for(int e = 0; e < dt_raw_temp.Rows.Count; e++) {
                            if (dt_raw_temp.Rows[e]["ResultID"].ToString().Length < 1)
                                dt_raw_temp.Rows[e]["ResultID"] = "1000";

                            try {
                                dt_raw.ImportRow(dt_raw_temp.Rows[e]);
                            } catch (Exception ex) {
                                
                            }
                        }
                    }
                }

                // As in the other branch, formatting runs once, after every instance has been
                // counted.
                dt_totals_final = loadTotals(dt_totals, rowCount);
                dt_totals = loadTotals(dt_header, rowCount);
            }//end else


            string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
            eduLevel = "";

            // buildQueryWhereString targets alias b (the result tables) and the joined student
            // table. It adds the cutoff date and demographic filters used by the detail queries
            // below.
            eduLevel = buildQueryWhereString();
            
            string name = ddl_instance.SelectedValue + "  " + ddl_instance.SelectedItem.Text;

            DataTable dt_final = new DataTable();

            //Get final list of all results
            if (cb_include_students_list.Checked) {
                // Detail query over raw results, one row per standard and date after the GROUP BY.
                // Year1 shows the year and the next year as two-digit zero-padded text joined by a
                // hyphen: Year 5 gives 05-06.
                query_string = "SELECT DISTINCT b.StuRefNum " +
                                                " , CONCAT(stu.LastName, ', ', stu.FirstName, ' ', IFNULL(stu.MiddleName, '')) AS FullNameLF "
                                                + ", stu.IsMember AS IsActive "
                                                + ", stu.Grade"
                                                + ", b.SubjectAreaID "
                                                + ", b.StandardID "
                                                + ", b.StandardInstanceID "
                                                + ", b.Date "
                                                + ", b.ResultID "
                                                + ", b.Teacher "
                                                + ", b.Comment "
                                                + ", b.Term "
                                                + ", b.GradeLevel "
                                                + ", b.Year"
                                                + ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS Year1 " +
                                                ", c.CourseName "
                                                + ", st.Name AS stName"
                                                + ", sa.Name AS saName "
                                                + " , '00000' AS ResultPercent "
                                                + ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate "
                                                    + "FROM " + resultTablename + " b LEFT JOIN "
                                                                + standardsBM_instance_name + " s ON b.StandardInstanceID = s.ID "
                                                                                    + "AND s.SubjectAreaID = b.SubjectAreaID "
                                                                                    + "AND s.StandardID = b.StandardID "
                                                    + "LEFT JOIN " + strndTablename + " st "
                                                                    + "ON b.StandardID = st.ID "
                                                    + " LEFT JOIN " + subjTablename + " sa "
                                                                    + "ON b.SubjectAreaID = sa.ID"
                                                    + " LEFT JOIN " + courseName + " c ";

                if (activeYear >= 2021) {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                } else {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                }

                query_string += "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum " +  eduLevel
                                                                + " GROUP BY b.StandardID, b.Date "
                                                                + " ORDER BY b.Date;";
                dt_final = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

                // Only the checked branch stores its detail table for export. Otherwise slot 2
                // stays null, and btn_export_Click reads it only when the box is checked.
                dtArray[2] = dt_final;

            } else {
                // Same twenty columns in a different order, used when the student list is
                // unchecked.
                query_string = "SELECT DISTINCT CONCAT(stu.LastName, ', ', stu.FirstName, ' ', IFNULL(stu.MiddleName, '')) AS FullNameLF "
                                    + ", b.SubjectAreaID , b.StandardID , stu.IsMember AS IsActive"
                                    + ", b.StandardInstanceID "
                                    + ", b.Date , b.ResultID "
                                    + ", b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year"
                                    + ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS Year1"
                                    + ", b.StuRefNum "
                                    + ", c.CourseName "
                                    + ", st.Name AS stName"
                                    + ", sa.Name AS saName"
                                    + ", stu.Grade"
                                    + ", '00000' AS ResultPercent "
                                    + ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate "
                                        + "FROM " + resultTablename + " b LEFT JOIN "
                                        + standardsBM_instance_name + " s ON b.StandardInstanceID = s.ID "
                                                                                        + "AND s.SubjectAreaID = b.SubjectAreaID "
                                                                                        + "AND s.StandardID = b.StandardID "
                                                                        + "LEFT JOIN " + strndTablename + " st "
                                                                                        + "ON b.StandardID = st.ID "
                                                                        + "LEFT JOIN " + subjTablename + " sa "
                                                                                        + "ON b.SubjectAreaID = sa.ID"
                                                                                        + " LEFT JOIN " + courseName + " c ";

                if (activeYear >= 2021) {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
                } else {
                    query_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
                }

                query_string += "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum " + eduLevel
                                                                + " GROUP BY b.StandardID, b.Date "
                                                                + " ORDER BY b.Date;";

                dt_final = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);


            }//end cb not checked

            

            // get result num for results
            result_list_string = "SELECT DISTINCT CONCAT(stu.LastName, ', ', stu.FirstName, ' ', IFNULL(stu.MiddleName, '')) AS FullNameLF "
                                            + ", stu.Grade"
                                            + ", stu.StuRefNum"
                                            + ", b.SubjectAreaID , b.StandardID"
                                            + ", stu.IsMember AS IsActive "
                                            + ", b.StandardInstanceID , b.Date , '00000' AS ResultID"
                                            + ", b.Teacher , b.Comment , b.Term, b.GradeLevel , b.Year"
                                            + ", CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS Year1"
                                            + ", c.CourseName "
                                            + ", st.Name AS stName"
                                            + ", sa.Name AS saName"
                                            + ", CAST(b.ResultPercent AS CHAR) AS ResultPercent"
                                            + ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate "
                                            + "FROM " + resultTablenameCalc + " b "
                                            + "LEFT JOIN " + standardsBM_instance_name + " s ON b.StandardInstanceID = s.ID "
                                                                            + "AND s.SubjectAreaID = b.SubjectAreaID "
                                                                            + "AND s.StandardID = b.StandardID "
                                            + "LEFT JOIN " + strndTablename + " st "
                                                                + "ON b.StandardID = st.ID "
                                            + "LEFT JOIN " + subjTablename + " sa "
                                                                + "ON b.SubjectAreaID = sa.ID "
                                            + "LEFT JOIN " + courseName + " c ";

            if (activeYear >= 2021) {
                result_list_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 4) ";
            } else {
                result_list_string += "ON c.CourseNum = SUBSTRING(s.ID, 2, 3) ";
            }

            // The calculated-results query has the same twenty column names as dt_final. ResultID
            // is fixed to '00000', and ResultPercent comes from the calculated table.
            result_list_string += "LEFT JOIN " + studentTablename + " stu ON b.StuRefNum = stu.StuRefNum "
                                                            + eduLevel
                                                            + " GROUP BY b.StandardID, b.Date "
                                                            + " ORDER BY b.Date;";


            DataTable result_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(result_list_string);

            // getResultIDs receives the calculated rows and returns the same table after its
            // per-row cutoff lookup. Rows whose lookup throws keep their queried values.
            DataTable dt_result_list = getResultIDs(result_list);

            dtArray[3] = dt_result_list;

            //create datatable from results and name from above ( formating stuff
            int row_count = dt_result_list.Rows.Count;
            int c_count = dt_result_list.Columns.Count;

            string columnName = "";

            // Each calculated row is appended to dt_final, so the student grid and the export list
            // raw and calculated results together. Values are copied by column name because
            // dt_final and dt_result_list hold the same twenty names in different orders.
            for (int i = 0; i < row_count; i++) {
                DataRow newRow_fake = dt_final.NewRow();
                // These starting values are overwritten by the name copy below, which covers every
                // column of dt_final.
                newRow_fake[0] = "00";
                newRow_fake[1] = "00";

                if (cb_include_students_list.Checked) {
                    newRow_fake[2] = true;
                } else {
                    newRow_fake[2] = "00";
                }

                for (int r = 0; r < c_count; r++) {

                    columnName = Convert.ToString(dt_final.Columns[r]);

                    newRow_fake[columnName] = dt_result_list.Rows[i][columnName];
                }

                dt_final.Rows.Add(newRow_fake);
            }


            // dt_list is another reference to dt_final, not a copy.
            DataTable dt_list = dt_final;

            //now load data tables
            if (dt_list.Rows.Count > 0) {
                //get list of standards to build
                DataTable dt_standards_build_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + resultDefs + " WHERE SubjectAreaID = '" + subject_area + "' ORDER BY Cutoff DESC;");

                // gv_symbols shows the subject area's result definitions, highest cutoff first,
                // matching the order of the result columns in the report.
                gv_symbols.DataSource = dt_standards_build_list;
                gv_symbols.DataBind();

                gv_standards_report.DataSource = null;

                int i = dt_totals_final.Columns.Count;
                //build report

                if (gv_standards_report.Columns.Count < i - 2) {
                    // Bound fields are created from column index 4 of the formatted totals table
                    // onward, each 90 wide and centred.
                    for (int c = 4; c < i; c++) {
                        DataColumn column = dt_totals_final.Columns[c];
                        BoundField boundField = new BoundField();
                        boundField.DataField = column.ColumnName.Trim();
                        boundField.HeaderText = column.ColumnName.Trim();

                        if (cb_include_composite.Checked) {
                            gv_composite.Columns.Add(boundField);
                        };
                        gv_standards_report.Columns.Add(boundField);

                        boundField.ItemStyle.Width = 90;
                        boundField.ItemStyle.HorizontalAlign = HorizontalAlign.Center;

                    }//end for each column
                }
            }//end list cont has rows

            // The student grid is shown only with the box checked; otherwise it keeps whatever
            // visibility the dropdown handlers set.
            if (cb_include_students_list.Checked) {
                gv_student_list.Visible = true;
                gv_student_list.DataSource = dt_list;
                gv_student_list.DataBind();
            }


            dtArray[0] = dt_totals_final;
            dtArray[1] = dt_totals;

            //build header
            string header;

            // The header labels echo the subject area and the standard as value followed by text,
            // plus the cutoff date text as typed.
            header = " SUBJECT : " + this.ddl_subject_area.SelectedValue + "  " + ddl_subject_area.SelectedItem.Text;
            this.lbl_subject_header.Text = header;

            lbl_date_header.Text = "Cutoff Date : " + txt_cutoff_date.Text;
            lbl_include_students_header.Text = "Inactive Students NOT included";
            lbl_standard_header.Text = " STANDARD : " + ddl_standard.SelectedValue + " " + ddl_standard.SelectedItem.Text;

            // The inactive-student line follows cb_include_inactive_students.
            if (cb_include_inactive_students.Checked)
                lbl_include_students_header.Text = "Inactive Students included";


            // The per-instance table is bound here; its cells now hold the formatted n/total text
            // or "*".
            this.gv_standards_report.DataSource = dt_totals_final;
            this.gv_standards_report.DataBind();

            ph_header.Visible = true;



            // Composite grid: bound to the single-row table that sums all instances, and shown
            // only when the composite box is checked.
            int tc = dt_totals_final.Columns.Count;
            if (cb_include_composite.Checked) {
                if (gv_standards_report.Columns.Count < tc - 2) {
                    for (int c = 4; c < tc; c++) {
                        DataColumn column = dt_totals_final.Columns[c];
                        BoundField boundField = new BoundField();
                        boundField.DataField = column.ColumnName.Trim();
                        boundField.HeaderText = column.ColumnName.Trim();

                        if (cb_include_composite.Checked) {
                            gv_composite.Columns.Add(boundField);
                        };

                        boundField.ItemStyle.Width = 90;
                        boundField.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                    }
                }

                gv_composite.Visible = true;

                gv_composite.DataSource = dt_totals;
                gv_composite.DataBind();

                // When all instances are listed, the report panel gets a fixed height of 600.
                if (ddl_instance.SelectedValue == "ALL") {
                    pnl_standards_report.Height = 600;
                }

            } else {
                gv_composite.Visible = false;
            }

            return dtArray;

    }//end LoadTables()

    /// <summary>
    /// Turns count cells into display text in place. For each row, the last count columns are
    /// summed, then each count becomes "n/total  p % " and each zero becomes "*". Example: counts
    /// 3, 1 and 0 give a total of 4 and the cells "3/4  75 % ", "1/4  25 % " and "*". The cells
    /// must still hold integers, so a table can pass through only once.
    /// </summary>
    protected DataTable loadTotals(DataTable dt_input, int count) {
        
        int rowcount = dt_input.Rows.Count;
        int totalPos = 0;
        int totalColumn = dt_input.Columns.Count;

        for (int r = 0; r < dt_input.Rows.Count; r++) {
            totalPos = 0;

            // First pass: sum the row's counts. count must equal the number of trailing result
            // columns.
            for (int x = totalColumn - count; x < totalColumn; x++) {
                totalPos += Convert.ToInt32(dt_input.Rows[r][x]);                    
            }//end load totals

            for (int x = totalColumn - count; x < totalColumn; x++) {
                int num = Convert.ToInt32(dt_input.Rows[r][x]);

                if (num > 0) {
                    // A zero total occurs only when every count is zero, and those cells take the
                    // "*" branch, so there is no division by zero. Convert.ToInt32 rounds halves
                    // to even: 1 of 8 is 12.5 and shows as 12.
                    double numD = (Convert.ToDouble(dt_input.Rows[r][x]) / totalPos) * 100;
                    dt_input.Rows[r][x] = (num.ToString() + "/" + totalPos.ToString()) + "  " + (Convert.ToInt32(numD).ToString()) + " % ";
                } else {
                    dt_input.Rows[r][x] = "*";
                }//end else
            }//end for columns total column index to end of datatable
        }//end for each row

        return dt_input;
    }

    /// <summary>
    /// Summarises one instance's result rows into a new row of dt_record, counting each ResultID
    /// under the column of that name. It adds the same counts to row 0 of dt_total, creating that
    /// row if needed. Both tables are changed in place and returned as {dt_record, dt_total}.
    /// Example: three rows with result IDs X, X and Y add 2 under X and 1 under Y.
    /// </summary>
    protected DataTable[] LoadRow(DataTable dt_total, DataTable dt_record, DataTable dt_input) {
        if (dt_input.Rows.Count > 0) {
            DataRow newRow = dt_record.NewRow();
            string courseName, stName, standardID, instanceID, resultInstanceName;

            // The composite table starts empty, so the first call adds its single row; its cells
            // start at the column default "0".
            if (dt_total.Rows.Count < 1) {
                DataRow newRow_header = dt_total.NewRow();
                dt_total.Rows.Add(newRow_header);
            }
            
            // Labels come from the first input row only. The callers pass rows for a single
            // instance, so these values are shared by all rows.
            courseName = Convert.ToString(dt_input.Rows[0]["CourseName"]);
            stName = Convert.ToString(dt_input.Rows[0]["stName"]);
            standardID = Convert.ToString(dt_input.Rows[0]["StandardID"]);
            instanceID = Convert.ToString(dt_input.Rows[0]["StandardInstanceID"]);
            resultInstanceName = Convert.ToString(dt_input.Rows[0]["CourseName"]);

            //for each row of raw data
            for (int i = 0; i < dt_input.Rows.Count; i++) {

                // ResultID is trimmed before being compared with column names, which are the
                // result definition IDs.
                string resultID = dt_input.Rows[i]["ResultID"].ToString().Trim();

                //for each available result that is ~ 12
                for (int c = 0; c < dt_record.Columns.Count; c++) {

                    string columnName = dt_record.Columns[c].ToString().Trim();
                    // The first column with that name gets the increment and the loop stops. An ID
                    // with no matching column is ignored.
                    if (columnName == resultID) {
                        int currentIndex = Convert.ToInt32(newRow[columnName]);
                        newRow[columnName] = (currentIndex + 1).ToString();

                        int currentTotalIndex = Convert.ToInt32(dt_total.Rows[0][columnName]);
                        dt_total.Rows[0][columnName] = (currentTotalIndex + 1).ToString();
                        break;
                    }//end if result id matches row cell id
                }//end loop for each cell for result

            }//end for n

            // The Instance and Standard cells join an ID and a name with two spaces.
            // btn_export_Click later splits the Instance cell at its first space.
            newRow["Instance"] = (instanceID + "  " + courseName);
            newRow["Standard"] = (standardID + "  " + stName);

            dt_record.Rows.Add(newRow);
        }//end if

        return new DataTable[] { dt_record, dt_total };

            

    }//end LoadRow


    /// <summary>
    /// Builds the CSV export. It reruns LoadTables, then writes metadata and composite rows, one
    /// row per result for each instance, and optionally student rows, into a seven-column table
    /// handed to the export routine.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e) {

        DataTable[] dtArray = LoadTables();

        DataTable dt_totals_final = dtArray[0];
        DataTable dt_compoite_final = dtArray[1];
        DataTable dt_list = dtArray[2];
        DataTable dt_result_list = dtArray[3];

        // The first two columns of each totals table are labels, so this is the number of result
        // columns.
        int columnAmount = dt_totals_final.Columns.Count - 2;

        // dt_exp is written by position in the header and student sections, so the order of these
        // seven columns matters.
        DataTable dt_exp = new DataTable();
        DataColumn xStandard = new DataColumn("Standard");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xStandard);

        DataColumn xID = new DataColumn("Instance_ID");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xID);

        DataColumn xType = new DataColumn("Instance_Type");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xType);

        DataColumn xResult = new DataColumn("Result");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xResult);

        DataColumn xNumber = new DataColumn("Number");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xNumber);

        DataColumn xTotal = new DataColumn("Total");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xTotal);

        DataColumn xPercent = new DataColumn("Percent");
        xStandard.DataType = System.Type.GetType("System.String");
        dt_exp.Columns.Add(xPercent);

        string ss;

        if (cb_include_composite.Checked) {

            // Rows[0] exists only after LoadRow has created the composite row. If no instance
            // returned rows, this read throws.
            ss = dt_compoite_final.Rows[0]["Standard"].ToString();

            //create top data
            DataRow nrc1 = dt_exp.NewRow();
            nrc1[0] = "Subject Area:";
            nrc1[1] = ddl_subject_area.SelectedItem.Text;
            dt_exp.Rows.Add(nrc1);

            DataRow nrc2 = dt_exp.NewRow();
            // The second metadata row names the results mode chosen in rbl_results_query by its
            // display text.
            string results_type = rbl_results_query.SelectedItem.Text;
            nrc2[0] = results_type + " Results Used";
            dt_exp.Rows.Add(nrc2);

            DataRow nrc3 = dt_exp.NewRow();
            dt_exp.Rows.Add(nrc3);

            string inactiveStuText = " Inactive Students Included ";
            if (!cb_include_students_list.Checked) {
                inactiveStuText = "Inactive Students Excluded ";
            }

            DataRow nrc4 = dt_exp.NewRow();
            nrc4[0] = inactiveStuText;
            dt_exp.Rows.Add(nrc4);

            //create headers
            DataRow newRow = dt_exp.NewRow();
            newRow[0] = "Composite";
            dt_exp.Rows.Add(newRow);

            DataRow newRow2 = dt_exp.NewRow();
            newRow2[0] = "Result";
            newRow2[1] = "Number";
            newRow2[2] = "Total";
            newRow2[3] = "Percent";
            dt_exp.Rows.Add(newRow2);

            //add totals row
            string total_count_string = "0";

            // The total is read from the first cell that is not "*". For "12/40  30 % ", q_index
            // is 2, s_index is 5 and a_index is 12 - 5 - 4 = 3, so Substring(3, 2) yields "40". If
            // every cell is "*", the total stays "0".
            for (int c = 0; c < columnAmount; c++) {
                string totalCountStr = dt_compoite_final.Rows[0][c + 2].ToString();
                if (totalCountStr != "*") {
                    int q_index = totalCountStr.IndexOf('/');
                    int s_index = totalCountStr.IndexOf(' ');
                    int a_index = totalCountStr.Length - s_index - 4;

                    if (total_count_string == "0") {
                        total_count_string = totalCountStr.Substring(q_index + 1, a_index - 1);
                    }

                }//end if
            }//end if


            for (int c = 0; c < columnAmount; c++) {

                DataRow newRow_c = dt_exp.NewRow();

                string c_number = "";
                string c_percent = "";

                // Result column names are result definition IDs, so each export row is labelled
                // with its ID.
                newRow_c[0] = dt_compoite_final.Columns[c + 2].ColumnName;

                string resCol = dt_compoite_final.Rows[0][c + 2].ToString();

                // A "*" cell means a zero count; it is exported as 0 with the shared total.
                if (resCol == "*") {
                    newRow_c[1] = "0";
                    newRow_c[2] = total_count_string;
                    newRow_c[3] = "0";

                } else {
                    // The count is the text before the slash.
                    int q_index = resCol.IndexOf('/');
                    c_number = resCol.Substring(0, q_index);

                    int s_index = resCol.IndexOf(' ');
                    int a_index = resCol.Length - s_index - 4;

                    c_percent = resCol.Substring(a_index + 2);

                    newRow_c[1] = c_number;
                    newRow_c[2] = total_count_string;
                    newRow_c[3] = c_percent.Substring(0, c_percent.Length - 2);
                }//end else

                dt_exp.Rows.Add(newRow_c);
            }//end for each composite result column
        }//end composite

        //list headers / total rows
        for (int l_row = 0; l_row < dt_totals_final.Rows.Count; l_row++) {

            // One block of rows per instance in the totals table, in the order LoadRow added them.
            DataRow dr = dt_totals_final.Rows[l_row];
            string c_name = dr["Instance"].ToString();
            string s_name = dr["Standard"].ToString();

            string number = "";

            // Instance cells hold the instance ID, two spaces, then the course name. This takes
            // the ID without its first character, up to the first space: for "C0042  Algebra" it
            // gives "0042", and the first character "C" sets the type to Course.
            number = c_name.Substring(1, c_name.IndexOf(' ') - 1);

            string ss2 = dr["Standard"].ToString();
            if (ss2.Length > 1)
                s_name = ss2;

            string instType = c_name.Substring(0, 1);
            string instanceType = "Course";

            // this is not a course, leave sace as grade number
            if (instType != "C") {
                instanceType = "Grade";
            }

            int s_index = s_name.IndexOf(" ");
            c_name.Substring(1, s_index - 1);

            string total_count_string = "0";

            // Same total scan as the composite section, done per instance row.
            for (int c = 0; c < columnAmount; c++) {

                string totalCountStr = dr[c + 2].ToString();
                if (totalCountStr != "*") {
                    int q_index = totalCountStr.IndexOf('/');
                    int s_index_z = totalCountStr.IndexOf(' ');
                    int a_index = totalCountStr.Length - s_index_z - 4;

                    if (total_count_string == "0") {
                        total_count_string = totalCountStr.Substring(q_index + 1, a_index - 1);
                    }

                }//end if
            }//end if

            for (int c = 0; c < columnAmount; c++) {

                DataRow newRow_c = dt_exp.NewRow();

                string c_number = "";
                string c_percent = "";

                // Each result column of the instance becomes one export row carrying the standard,
                // the instance number and the instance type.
                newRow_c["Standard"] = s_name;
                newRow_c["Instance_ID"] = number;
                newRow_c["Instance_Type"] = instanceType;
                newRow_c["Result"] = dt_totals_final.Columns[c + 2].ColumnName;

                string resCol = dr[c + 2].ToString();

                if (resCol == "*") {
                    newRow_c["Number"] = "0";
                    newRow_c["Total"] = total_count_string;
                    newRow_c["Percent"] = "0";

                } else {
                    int q_index = resCol.IndexOf('/');
                    c_number = resCol.Substring(0, q_index);

                    int s_index_d = resCol.IndexOf(' ');
                    int a_index = resCol.Length - s_index_d - 4;

                    c_percent = resCol.Substring(a_index);

                    newRow_c["Number"] = c_number;
                    newRow_c["Total"] = total_count_string;
                    newRow_c["Percent"] = c_percent.Substring(0, c_percent.Length - 2);
                }//end else

                dt_exp.Rows.Add(newRow_c);
            }//end for i 

        }//end for row

        // The student header row is written as an ordinary data row; ExportFileHeaderRowCount is
        // set to "0" below.
        if (cb_include_students_list.Checked) {
            DataRow studentRow = dt_exp.NewRow();
            studentRow[0] = "Student_Name";
            studentRow[1] = "Grade_Level";
            studentRow[2] = "Active_Status";
            studentRow[3] = "Result";
            studentRow[4] = "Calculated";
            studentRow[5] = "Percent";
            studentRow[6] = "Date";
            dt_exp.Rows.Add(studentRow);

            // Raw results are exported with Calculated "N" and an empty percent.
            for (int i = 0; i < dt_list.Rows.Count; i++) {
                string name = dt_list.Rows[i]["FullNameLF"].ToString();
                string grade = dt_list.Rows[i]["GradeLevel"].ToString();
                string isActive = dt_list.Rows[i]["IsActive"].ToString();

                if (isActive == "True") {
                    isActive = "A";
                } else {
                    isActive = "I";
                }

                string resID = dt_list.Rows[i]["ResultID"].ToString();

                string calculated = "N";
                string resultPCt = "";
                string resultDate = dt_list.Rows[i]["Date"].ToString();

                DataRow newRow_c = dt_exp.NewRow();
                newRow_c[0] = name;
                newRow_c[1] = grade;
                newRow_c[2] = isActive;
                newRow_c[3] = resID;
                newRow_c[4] = calculated;
                newRow_c[5] = resultPCt;
                newRow_c[6] = resultDate;

                dt_exp.Rows.Add(newRow_c);
            }



            // Calculated results are exported with Calculated "Y", their percent and an empty
            // result.
            for (int i = 0; i < dt_result_list.Rows.Count; i++) {
                string name = dt_result_list.Rows[i]["FullNameLF"].ToString();
                string grade = dt_result_list.Rows[i]["GradeLevel"].ToString();
                string isActive = dt_result_list.Rows[i]["IsActive"].ToString();

                if (isActive == "True") {
                    isActive = "A";
                } else {
                    isActive = "I";
                }

                string resID = "";
                string calculated = "Y";
                string resultPCt = dt_result_list.Rows[i]["ResultPercent"].ToString();
                string resultDate = dt_result_list.Rows[i]["Date"].ToString();

                DataRow newRow_c = dt_exp.NewRow();
                newRow_c[0] = name;
                newRow_c[1] = grade;
                newRow_c[2] = isActive;
                newRow_c[3] = resID;
                newRow_c[4] = calculated;
                newRow_c[5] = resultPCt;
                newRow_c[6] = resultDate;

                dt_exp.Rows.Add(newRow_c);
            }

        }
        // The export call takes no arguments. The file name, delimiter, header row count and table
        // are placed in session just before it.
        Session["ExportFileName"] = "Standard_Query.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_exp;
        PrireTia.Common.ExportFile_To_Text();


    }//end btn_export_Click

    /// <summary>
    /// Refills the instance list for the selected subject area, and for the selected standard
    /// unless it is ALL. For newer years, course-based instance IDs are reformatted in the query.
    /// With ALL standards, the text shows standard, ID and course name, and the student-list box is
    /// turned off.
    /// </summary>
    protected void reload_instance() {
        string standardsBM_instance_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string courseName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string query_string = "";
        // A missing session year converts to 0, which selects the older query form.
        short activeYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        

        if (ddl_standard.SelectedValue == "ALL") {

            if (activeYear >= 2021) {
                // For IDs starting with C, the listed ID becomes C plus the course's UserCourseID
                // left-padded with zeros to 11 characters: UserCourseID 42 gives C00000000042.
                // Other IDs pass through unchanged.
                query_string = "SELECT s.SubjectAreaId, s.StandardID, (CASE WHEN s.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0)) ELSE s.ID END) AS ID, s.Text, (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE NULL END) AS CourseName "
                + "FROM " + standardsBM_instance_name + " s LEFT JOIN " + courseName + " c ON c.CourseNum = SUBSTRING(s.ID, 2, 4) WHERE s.SubjectAreaID = '" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' ORDER BY s.StandardID, ID;";
            } else {
                query_string = "SELECT s.SubjectAreaId, s.StandardID, s.ID, s.Text, (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE NULL END) AS CourseName "
                + "FROM " + standardsBM_instance_name + " s LEFT JOIN " + courseName + " c ON c.CourseNum = SUBSTRING(s.ID, 2, 3) WHERE s.SubjectAreaID = '" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' ORDER BY s.StandardID, s.ID;";
            }//end else
        } else {
            
            if (activeYear >= 2021) {
                query_string = "SELECT s.SubjectAreaId, s.StandardID, (CASE WHEN s.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0)) ELSE s.ID END) AS ID, s.Text, (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE NULL END) AS CourseName "
                + "FROM " + standardsBM_instance_name + " s LEFT JOIN " + courseName + " c ON c.CourseNum = SUBSTRING(s.ID, 2, 4) WHERE s.SubjectAreaID = '" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' AND s.StandardID = '" + Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value) + "' ORDER BY ID;";
            } else {
                query_string = "SELECT s.SubjectAreaId, s.StandardID, s.ID, s.Text, (CASE WHEN SUBSTRING(s.ID, 1, 1) = 'C' THEN c.CourseName ELSE NULL END) AS CourseName "
                + "FROM " + standardsBM_instance_name + " s LEFT JOIN " + courseName + " c ON c.CourseNum = SUBSTRING(s.ID, 2, 3) WHERE s.SubjectAreaID = '" + Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue) + "' AND s.StandardID = '" + Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value) + "' ORDER BY s.ID;";
            }//ends else
        }        
        
        DataTable dt_ii = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);

        // Value and text are both the ID at first; with ALL standards, the list is bound again
        // below with composed text.
        ddl_instance.DataValueField = "ID";
        ddl_instance.DataTextField = "ID";
        ddl_instance.DataSource = dt_ii;
        ddl_instance.DataBind();
        ddl_instance.Items.Insert(0, new ListItem("ALL", "ALL"));

        int rrr = dt_ii.Rows.Count;
        int ccc = dt_ii.Columns.Count;

        if(ddl_standard.SelectedValue == "ALL") {

            DataTable dt_temp = dt_ii.Clone();

            for (int i = 0; i < rrr; i++) {
                string standardID = Convert.ToString(dt_ii.Rows[i]["StandardID"]);
                // The text is StandardID, ID and course name joined by two spaces. Non-course
                // instances have a null CourseName, which Convert.ToString turns into an empty
                // string.
                standardID = standardID + "  " + Convert.ToString(dt_ii.Rows[i]["ID"]);
                standardID = standardID + "  " + Convert.ToString(dt_ii.Rows[i]["CourseName"]);

                dt_ii.Rows[i]["Text"] = standardID;
            }

            ddl_instance.DataValueField = "ID";
            ddl_instance.DataTextField = "Text";
            ddl_instance.DataSource = dt_ii;
            ddl_instance.DataBind();
            ddl_instance.Items.Insert(0, new ListItem("ALL", "ALL"));

            // A per-student list needs a single standard, so the box is unchecked, disabled, and
            // its grid hidden.
            cb_include_students_list.Checked = false;
            cb_include_students_list.Enabled = false;
            gv_student_list.Visible = false;

        }//end if

    }//end reload_instance

    /// <summary>
    /// Handles a standard change. The student list is switched off before the instance list is
    /// rebuilt; cb_enable_cb turns it back on once both lists hold specific values.
    /// </summary>
    protected void cb_reload_instance_ddl(object sender, EventArgs e) {
        cb_include_students_list.Enabled = false;
        cb_include_students_list.Checked = false;
        gv_student_list.Visible = false;

 
        this.reload_instance();

    }
    /// <summary>
    /// Enables the student list only when both the standard and the instance are specific values;
    /// otherwise it clears and hides it.
    /// </summary>
    protected void cb_enable_cb(object sender, EventArgs e) {
        if(ddl_instance.SelectedValue != "ALL" && ddl_standard.SelectedValue != "ALL") {
            cb_include_students_list.Enabled = true;
        } else {
            cb_include_students_list.Checked = false;
            cb_include_students_list.Enabled = false;
            gv_student_list.Visible = false;
        }
    }

    /// <summary>
    /// Returns the WHERE clause for queries over result tables aliased b joined to stu. It covers
    /// the subject area, the cutoff date, the instance and standard when not ALL, the attendance
    /// flag, and demographic filters on unqualified columns. It also rebinds gv_demographic with
    /// the filters it added.
    /// </summary>
    protected string buildQueryWhereString() {

        DataTable dt_demographic = new DataTable();
        DataColumn demographicColumn = new DataColumn("Filter");
        demographicColumn.DataType = System.Type.GetType("System.String");
        dt_demographic.Columns.Add(demographicColumn);
        DataColumn demographicValue = new DataColumn("FilterValue");
        demographicColumn.DataType = System.Type.GetType("System.String");
        dt_demographic.Columns.Add(demographicValue);

        //get cutoff date
        string td = txt_cutoff_date.Text;
        string filter_date = "";

        int fst_slash = td.IndexOf('/');
        int snd_slash = td.LastIndexOf('/');
        string yr = td.Substring(snd_slash + 1);
        string dy = td.Substring(fst_slash + 1, snd_slash - (fst_slash + 1));
        string mt = td.Substring(0, fst_slash);

        DateTime dt = new DateTime(Convert.ToInt16(yr), Convert.ToInt16(mt), Convert.ToInt16(dy));
        MySqlDateTime myDate = new MySqlDateTime(dt);
        // The parts are joined unpadded with hyphens in year-month-day order. As in
        // buildBMInstanceQueryWhereString, text without two slashes, or an impossible date, throws
        // above.
        filter_date = yr + "-" + mt + "-" + dy; //used to compare to ZENRETIX date

        string subject_area = Common_thread_safe.StringCleaner(this.ddl_subject_area.SelectedValue);
        string standard = Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value);

        // b.Date <= cutoff keeps results dated on or before the cutoff.
        string eduLevel = " WHERE b.SubjectAreaID = '" + subject_area + "' "
                                + "AND b.Date <= '" + filter_date + "' ";

        //filter by standards instance
        if (ddl_instance.SelectedValue != "ALL") {
            eduLevel += " AND  b.StandardInstanceID = '" + Common_thread_safe.StringCleaner(ddl_instance.SelectedValue) + "' ";
        }//end if selction index not = ALL

        if (ddl_standard.SelectedValue != "ALL") {
            eduLevel += " AND  b.StandardID = '" + standard + "' ";
        }//end if standard selection is not ALL

        // With the student list unchecked, the condition added is IncludeInAttendance = 0.
        if (!cb_include_students_list.Checked) {
            eduLevel = eduLevel + " AND stu.IncludeInAttendance = 0 ";
        }


        //filter by other stuff
        string gender = Common_thread_safe.StringCleaner(this.ddl_gender.SelectedValue);
        // The demographic columns here are unqualified, so MySQL resolves each name among the
        // joined tables.
        if (gender != "N") {
            eduLevel = eduLevel + " AND Gender = '" + gender + "' ";

            DataRow dr2 = dt_demographic.NewRow();

            dr2["Filter"] = "Gender";
            dr2["FilterValue"] = ddl_gender.SelectedItem.Text;
            dt_demographic.Rows.Add(dr2);
        }//end if


        string lunch_status = this.ddl_lunch_status.SelectedValue;
        switch (lunch_status) {
            case "FR":
                eduLevel = eduLevel + " AND (LunchStatus = 'F' || LunchStatus = 'R') ";
                DataRow dr3 = dt_demographic.NewRow();
                dr3["Filter"] = "Lunch Type";
                dr3["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                dt_demographic.Rows.Add(dr3);
                break;
            case "P":
                eduLevel = eduLevel + " AND (LunchStatus IS  null || LunchStatus = 'P') ";
                DataRow dr4 = dt_demographic.NewRow();
                dr4["Filter"] = "Lunch Type";
                dr4["FilterValue"] = ddl_lunch_status.SelectedItem.Text;
                dt_demographic.Rows.Add(dr4);
                break;
            case "N":
                break;
        }//end switch

        string special_ed = this.ddl_special_ed.SelectedValue;
        switch (special_ed) {
            case "0":
                eduLevel = eduLevel + " AND IsSpecialEducation = '0' ";
                DataRow dr5 = dt_demographic.NewRow();
                dr5["Filter"] = "Special Education";
                dr5["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                dt_demographic.Rows.Add(dr5);
                break;
            case "1":
                eduLevel = eduLevel + " AND IsSpecialEducation = '1' ";
                DataRow dr6 = dt_demographic.NewRow();
                dr6["Filter"] = "Special Education";
                dr6["FilterValue"] = ddl_special_ed.SelectedItem.Text;
                dt_demographic.Rows.Add(dr6);
                break;
            case "N":
                break;
        }//end switch

        string ell = this.ddl_ell.SelectedValue;
        switch (ell) {
            case "0":
                eduLevel = eduLevel + " AND LepProgram = '0' ";
                DataRow dr7 = dt_demographic.NewRow();
                dr7["Filter"] = "Lep/ELL Program";
                dr7["FilterValue"] = ddl_ell.SelectedItem.Text;
                dt_demographic.Rows.Add(dr7);
                break;
            case "1":
                eduLevel = eduLevel + " AND LepProgram <> '0' ";
                DataRow dr8 = dt_demographic.NewRow();
                dr8["Filter"] = "Lep/ELL Program";
                dr8["FilterValue"] = ddl_ell.SelectedItem.Text;
                dt_demographic.Rows.Add(dr8);
                break;
            case "N":
                break;
        }//end switch

        string migrant = this.ddl_migrant.SelectedValue;
        // As in the other builder, ddl_migrant's All value "0" matches no case and adds nothing.
        switch (migrant) {
            case "1":
                eduLevel = eduLevel + " AND Migrant <> '0' ";
                DataRow dr9 = dt_demographic.NewRow();
                dr9["Filter"] = "Migrant";
                dr9["FilterValue"] = ddl_migrant.SelectedItem.Text;
                dt_demographic.Rows.Add(dr9);
                break;
            case "2":
                eduLevel = eduLevel + " AND Migrant = '0' ";
                DataRow dr10 = dt_demographic.NewRow();
                dr10["Filter"] = "Migrant";
                dr10["FilterValue"] = ddl_migrant.SelectedItem.Text;
                dt_demographic.Rows.Add(dr10);
                break;
            case "N":
                break;
        }//end switch

        gv_demographic.DataSource = dt_demographic;
        gv_demographic.DataBind();

        return eduLevel;

    }//END BUILD QUERY STRING

    /// <summary>
    /// Only reveals gv_demographic; its rows were bound by the last WHERE builder call in
    /// LoadTables.
    /// </summary>
    protected void btn_demographic(object sender, EventArgs e) {
        gv_demographic.Visible = true;
    }

    /// <summary>
    /// LoadTables binds every grid itself. The update panel is refreshed so the partial postback
    /// shows them, and the returned array is not needed here.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e) {

        DataTable[] dtArray = LoadTables();
        update_panel_standards_report.Update();
    }

    /// <summary>
    /// For each row, converts ResultPercent into a level and sets ResultID to the first result
    /// definition, in descending Cutoff order, whose Cutoff is at or below that level. Example:
    /// 84.96 becomes 849.6, rounds to 850, back to 85.0, divided by ten gives 8.5, and rounds away
    /// from zero to 9; with cutoffs 8, 6 and 0, the definition with cutoff 8 is chosen. The row
    /// needs a Cutoff column; a failing row is skipped by the empty catch and keeps its values.
    /// </summary>
    protected DataTable getResultIDs(DataTable dt_raw) {

        string subject_area = Common_thread_safe.StringCleaner(this.ddl_subject_area.SelectedValue);
        string resultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string stdsInstanceTName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");

        DataTable dt_resultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + resultDefs + " WHERE SubjectAreaID = '" + subject_area + "' ORDER BY Cutoff DESC;");
        int resultDefCount = dt_resultDefs.Rows.Count;
        int resultRowCount = dt_raw.Rows.Count;
        for (int i = 0; i < resultRowCount; i++) {
            try {
                double compLevel = 0;
                double percent = Convert.ToDouble(dt_raw.Rows[i]["ResultPercent"]);

                percent = percent * 10;

                compLevel = Math.Round(percent,0,System.MidpointRounding.AwayFromZero);

                compLevel = compLevel / 10;


                percent = compLevel / 10;

                // Negative levels are clamped to zero before the final rounding.
                if (percent < 0) {
                    percent = 0;
                }

                compLevel = Math.Round(percent,0,System.MidpointRounding.AwayFromZero);
                                
                dt_raw.Rows[i]["Cutoff"] = compLevel;

                for (int ii = 0; ii < resultDefCount; ii++) {

                    double cutoff = Convert.ToDouble(dt_resultDefs.Rows[ii]["Cutoff"]);

                    // Cutoffs are sorted high to low, so the first match is the highest cutoff the
                    // level reaches. A level below every cutoff leaves ResultID unchanged.
                    if (compLevel >= cutoff) {
                        dt_raw.Rows[i]["ResultID"] = dt_resultDefs.Rows[ii]["ID"];
                        break;
                    }
                }
            }catch (Exception ex) { }//end try
        }//end for row count and calc decile

        return dt_raw;


    }//getResultIDs

    /// <summary>
    /// Returns the rows of dt_raw (only the selected instance unless ALL) with duplicates removed.
    /// Rows count as duplicates when both CourseName and StandardID match an earlier kept row; the
    /// first occurrence wins.
    /// </summary>
    protected DataTable getFilteredNamesDataTable(DataTable dt_raw) {

        DataTable dt_filter = dt_raw.Clone();

        if (ddl_instance.SelectedValue != "ALL") {
            // The instance value is placed in a DataTable.Select expression as a quoted string.
            string filterString = " StandardInstanceID = '" + ddl_instance.SelectedValue + "'";
            DataRow[] rowArray = dt_raw.Select(filterString);
            int rowCount = rowArray.Length;
            DataRow[] rowArrayOne = new DataRow[rowCount];

            for (int i = 0; i < rowCount; i++) {
                rowArrayOne[i] = rowArray[i];

                DataRow dr = dt_filter.NewRow();
                for (int c = dr.ItemArray.Length, c_index = 0; c_index < c; c_index++) {
                    dr[c_index] = rowArray[i][c_index];
                }//end for

                dt_filter.Rows.Add(dr);
            }//end for each row

        } else {
            // With ALL, the input table itself is used, but rows are still copied into the new
            // dt_one, so dt_raw is not changed.
            dt_filter = dt_raw;
        }//end else

        DataTable dt_one = dt_filter.Clone();
        
        int rowCount_two = dt_filter.Rows.Count;

        string CN_one = "";
        string CN_two = "";

        string SN_one = "";
        string SN_two = "";

        bool isDuplicate = false;
        
        int columnCount = dt_filter.Columns.Count;

        //set to higher number then selected results
        DataRow[] rowArray_one = new DataRow[dt_filter.Rows.Count];

        int d_index = 0;
        for (int i = 0; i < rowCount_two; i++) {
            isDuplicate = false;
            CN_one = Convert.ToString(dt_filter.Rows[i]["CourseName"]);
            SN_one = Convert.ToString(dt_filter.Rows[i]["StandardID"]);


            // Each candidate is compared with every row kept so far, so the cost grows with the
            // square of the row count.
            for (int r = dt_one.Rows.Count, r_index = 0; r_index < r; r_index++) {
                CN_two = Convert.ToString(dt_one.Rows[r_index]["CourseName"]);
                SN_two = Convert.ToString(dt_one.Rows[r_index]["StandardID"]);

                if(CN_one == CN_two && SN_one == SN_two) {
                    isDuplicate = true;
                }//end 
            }//end for each row

            if (!isDuplicate ) {
                rowArray_one[d_index] = dt_one.NewRow();
                
                for ( int r_ = 0; r_ < columnCount; r_++) {
                    rowArray_one[d_index][r_] = dt_filter.Rows[i][r_];
                                        
                }//emd for each column

                dt_one.Rows.Add(rowArray_one[d_index]);

                d_index++;

            }//end if
            
        }//end for each row

        return dt_one;

    }//getFilteredNamesDataTable

    /// <summary>
    /// Runs getResultIDs on dt_raw, then, for each StuRefNum in dt_refNum, selects that student's
    /// rows by the results mode in rbl_results_query. "A" keeps all rows, "B" keeps the
    /// highest-Cutoff row per distinct value of column 2, and "MR" keeps the most recent row per
    /// that value. Rows are copied into a clone of the input's schema.
    /// </summary>
    protected DataTable getFilteredDataTable(DataTable dt_raw, DataTable dt_refNum) {

        string b = "";
        int rowCount = dt_refNum.Rows.Count;

        DataTable dt_final = dt_raw.Clone();

        dt_raw = getResultIDs(dt_raw);

        for (int cou = 0; cou < rowCount; cou++) {
            b = Convert.ToString(dt_refNum.Rows[cou]["StuRefNum"]);


            if (rbl_results_query.SelectedValue == "A") {

                if (ddl_instance.SelectedValue != "ALL") {
                    string sortString = "FullNameLF DESC";
                    // StuRefNum is compared unquoted, as a number, in the Select expression.
                    string filterString = " StuRefNum = " + b;

                    // The instance condition is added only when a specific standard is chosen.
                    if (ddl_standard.SelectedValue != "ALL") {
                        filterString = filterString + " AND StandardInstanceID = '" + ddl_instance.SelectedValue + "'";
                    }

                    DataRow[] rowArray = dt_raw.Select(filterString, sortString);
                    int rc = rowArray.Length;

                    DataRow[] rowArrayOne = new DataRow[rc];

                    for (int i = 0; i < rc; i++) {
                        rowArrayOne[i] = rowArray[i];


                        DataRow dr = dt_final.NewRow();
                        for (int c = dr.ItemArray.Length, c_index = 0; c_index < c; c_index++) {
                            dr[c_index] = rowArray[i][c_index];
                        }//end for

                        dt_final.Rows.Add(dr);
                    }//end for each row               

                } else {
                    // With mode A and the instance list on ALL, the whole processed table is
                    // returned on the first student, without visiting the remaining students.
                    return dt_raw;
                }

            }

            if (rbl_results_query.SelectedValue == "B") {

                // Sorting by CutOff descending puts each student's highest-cutoff rows first, so
                // the first row kept for each column-2 value is the highest one.
                string sortString = "CutOff DESC";
                string filterString = " StuRefNum = " + b;

                if (ddl_standard.SelectedValue != "ALL") {
                    filterString = filterString + " AND StandardInstanceID = '" + ddl_instance.SelectedValue + "'";
                }


                DataRow[] rowArray = dt_raw.Select(filterString, sortString);
                int rc = rowArray.Length;

                DataRow[] rowArrayOne = new DataRow[rc];

                for (int i = 0; i < rc; i++) {

                    bool isDifferent = false;

                    //for each row in new datatable
                    for (int c = 0; c < rowArrayOne.Length; c++) {

                        //if checking already found row
                        if (rowArrayOne[c] == null) {
                            // The scan walks rowArrayOne from the start and stops at the first
                            // empty slot. A matching column-2 value found before that slot drops
                            // the row.
                            break;
                        }
                        string results = Convert.ToString(rowArrayOne[c][2]);
                        string results2 = Convert.ToString(rowArray[i][2]);

                        if (results == results2) {
                            isDifferent = true;
                            break;
                        }

                    }//end for indexroe

                    if (!isDifferent) {
                        // A kept row is stored at its own index i and copied field by field into a
                        // new row of dt_final.
                        rowArrayOne[i] = rowArray[i];

                        DataRow dr = dt_final.NewRow();
                        for (int c = dr.ItemArray.Length, c_index = 0; c_index < c; c_index++) {
                            dr[c_index] = rowArray[i][c_index];
                        }//end for

                        dt_final.Rows.Add(dr);
                    }//end if result id not the same


                }//end for

            }
            //most recient result only
            if (rbl_results_query.SelectedValue == "MR") {
                // Sorting by Date descending makes the first row kept for each column-2 value the
                // student's most recent one.
                string sortString = "Date DESC";
                string filterString = "StuRefNum = " + b;

                if (ddl_standard.SelectedValue != "ALL") {
                    filterString = filterString + " AND StandardInstanceID = '" + ddl_instance.SelectedValue + "'";
                }

                DataRow[] rowArray = dt_raw.Select(filterString, sortString);
                int rc = rowArray.Length;

                DataRow[] rowArrayOne = new DataRow[rc];

                for (int i = 0; i < rc; i++) {

                    bool isDifferent = false;

                    //for each row in new datatable
                    for (int c = 0; c < rowArrayOne.Length; c++) {

                        //if checking already found row
                        if (rowArrayOne[c] == null)
                            break;

                        string results = Convert.ToString(rowArrayOne[c][2]);
                        string results2 = Convert.ToString(rowArray[i][2]);

                        if (results == results2) {
                            isDifferent = true;
                            break;
                        }

                    }//end for 


                    if (!isDifferent) {
                        rowArrayOne[i] = rowArray[i];

                        DataRow dr = dt_final.NewRow();
                        for (int c = dr.ItemArray.Length, c_index = 0; c_index < c; c_index++) {
                            dr[c_index] = rowArray[i][c_index];
                        }//end for

                        dt_final.Rows.Add(dr);
                    }

                }//end for
            }//end most reacent
        }//end for each row refnum

        return dt_final;

    }//end getFilteredData

    


    
    /// <summary>
    /// First-load setup. It reads standards, subject areas and all instances, builds
    /// per-subject-area standard tables as cb_reload_ddl does, and binds the instance, subject area
    /// and standard lists. It selects the first subject area and standard ALL, reloads the
    /// instances to match, and adds the sort order choices last.
    /// </summary>
    protected void LoadSelectionInfo() {

        string standardsTname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        DataTable dt_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + standardsTname + " ORDER BY ID;");

        string subjectAreaTname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");


        DataTable dt_subject_areas = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + subjectAreaTname + " ORDER BY ID;");
        string standardsBM_instance_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");


        DataTable dt_instance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + standardsBM_instance_name + "  ORDER BY ID;");


        // Built exactly as in cb_reload_ddl; index 0 below matches the subject area list's
        // selected index 0.
        int templateCountInt = dt_subject_areas.Rows.Count;

        DataTable[] dt_row_subjectAreas = new DataTable[templateCountInt];
        string[] subjectAreaStrArr = new string[templateCountInt];
        DataRow[][] drArray = new DataRow[templateCountInt][];

        for (int i = 0; i < templateCountInt; i++) {
            string subjectAreaStr = Convert.ToString(dt_subject_areas.Rows[i][0]);

            subjectAreaStrArr[i] = "SubjectAreaID = '" + Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaStr) + "' ";

            //get ammount of subjectAreaID instances
            drArray[i] = dt_standards.Select(subjectAreaStrArr[i]);

            //initilize
            dt_row_subjectAreas[i] = dt_standards.Clone();

            for (int r = 0, count = drArray[i].Length; r < count; r++) {

                DataRow newRow = dt_row_subjectAreas[i].NewRow();

                newRow["SubjectAreaID"] = "test";
                // Replaced by the full-column copy that follows.
                newRow["ID"] = "2007";
                newRow["Name"] = "test";

                //add new row to default datatable ( blank row )
                dt_row_subjectAreas[i].Rows.Add(newRow);

                for (int c = dt_standards.Columns.Count, c_index = 0; c_index < c; c_index++) {
                    dt_row_subjectAreas[i].Rows[r][c_index] = drArray[i][r][c_index];
                }//end for

            }//end for each row

        }//end for each subtest


        // This binding of every instance is replaced by reload_instance whenever at least one
        // subject area exists.
        ddl_instance.DataValueField = "ID";
        ddl_instance.DataTextField = "ID";
        ddl_instance.DataSource = dt_instance;
        ddl_instance.DataBind();
        // ALL is added only when instances exist, so Page_Load can find the instance list empty.
        if (dt_instance.Rows.Count > 0)
            ddl_instance.Items.Insert(0, new ListItem("ALL", "ALL"));


        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dt_subject_areas;
        ddl_subject_area.DataBind();
        ddl_subject_area.SelectedIndex = 0;

        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        // With no subject areas, the standard list stays empty and reload_instance is skipped.
        if (dt_row_subjectAreas.Length != 0) {
            ddl_standard.DataSource = dt_row_subjectAreas[0];
            ddl_standard.DataBind();
            ddl_standard.Items.Insert(0, new ListItem("ALL", "ALL"));
            ddl_standard.SelectedIndex = 0;

            this.reload_instance();
        }

        // Each insert goes to index 0, so the final order is Instance then Standard, and index 0
        // selects Instance.
        ddl_sort_order.Items.Insert(0, new ListItem("Standard", "S"));
        ddl_sort_order.Items.Insert(0, new ListItem("Instance", "I"));
        ddl_sort_order.SelectedIndex = 0;


    }//end LoadSelectionInfo

    /// <summary>
    /// Fills the five demographic lists with fixed choices. Items are appended, so it runs only in
    /// Page_Load's first-load branch. "N" means All in every list except ddl_migrant, whose All
    /// value is "0".
    /// </summary>
    protected void LoadDemographicFilter() {

        ddl_gender.Items.Add(new ListItem("All", "N"));
        ddl_gender.Items.Add(new ListItem("FEMALE", "F"));
        ddl_gender.Items.Add(new ListItem("MALE", "M"));

        ddl_migrant.Items.Add(new ListItem("All", "0"));
        ddl_migrant.Items.Add(new ListItem("Migrant", "1"));
        ddl_migrant.Items.Add(new ListItem("Non - Migrant", "2"));

        ddl_special_ed.Items.Add(new ListItem("All", "N"));
        ddl_special_ed.Items.Add(new ListItem("Special Education", "1"));
        ddl_special_ed.Items.Add(new ListItem("Non - Special Education", "0"));

        ddl_lunch_status.Items.Add(new ListItem("All", "N"));
        ddl_lunch_status.Items.Add(new ListItem("Free / Reduced", "FR"));
        ddl_lunch_status.Items.Add(new ListItem("Full Pay", "P"));

        ddl_ell.Items.Add(new ListItem("All", "N"));
        ddl_ell.Items.Add(new ListItem("ELL", "1"));
        ddl_ell.Items.Add(new ListItem("Non - ELL", "0"));


    }


  
}
