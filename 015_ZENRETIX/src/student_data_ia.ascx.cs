/*
 * Loads the lookup dropdowns and in-memory tables behind a student data user control. These cover
 * grade filters, message-center languages, school grade placement, student grade levels,
 * kindergarten groups, bus information for three location types, and contact slots. Bus and
 * contact rows are read by the student reference number in pStuRefNum and reshaped into
 * dt_BusInfoTable and dt_ContactTable. Each table is assigned to a session property and bound to a
 * dropdown. LoadBusInfo reads dt_BusInfoTable, and LoadSchoolData reads the kindergarten dropdown,
 * so LoadStudentBusInfo and LoadKindergartenCodes must run before them.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TelmeLio;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    //---------------------- Load methods ---------------------------//


    protected void LoadGrades()
    {

        DataTable grades;
        DataTable adult_grades;
        // Passed unchanged to both the district and the building grade loaders.
        bool pIsGKinUsed = true;

        // The login scope picks the source: district-wide loaders when logged into the district,
        // building loaders otherwise. The grade list and the adult-grade check always come from
        // the same scope.
        if (Lic_Specs.LoggedIntoDistrict())
        {

            grades = NorleTro.Student.LoadGradesAllDistrict(pIsGKinUsed);
            adult_grades = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {

            grades = NorleTro.Student.LoadGradesAllBuilding(pIsGKinUsed);
            adult_grades = NorleTro.Student.LoadAdultGradeBuilding();
        }

        // Text shows the Grade column; the value of each item is its GradeNumber.
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = grades;
        ddl_grades.DataBind();

        // Now add the selection items.
        ddl_grades.Items.Insert(0, "All Active");
        // These inserts run after DataBind, so the three fixed filters occupy indexes 0 to 2 above
        // the bound grades. Inserting a bare string gives an item whose value equals its text, for
        // example "All Inactive".
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        // Add an "Adults" entry.
        int b = ddl_grades.Items.Count;

        // Inserting at index b, the current item count, appends "Adults" as the last entry. It is
        // added only when the adult grade query returned at least one row.
        if (adult_grades.Rows.Count > 0)
        {
            // We have an 'adult' grade level, and it needs to be different from the rest.
            ddl_grades.Items.Insert(b, "Adults");
        }
    }

    //---------------------------------------------------------------------------

    // Message Center language dropdown.

    protected void LoadMessageCenterLangs()
    {
        // Set langs static table.
        string static_message_center_langs = "static_message_center_languages";

        // Run query.
        String message_lang_query = "SELECT TwilioLangCode , LanguageName FROM " + static_message_center_langs + " ORDER BY `LanguageName`;";
        // Languages come back sorted by LanguageName, so both dropdowns list them alphabetically.
        DataTable mess_center_langs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(message_lang_query);

        // Set datasource.
        this.ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        // Each item's value is the language code column, and its text is the language name.
        this.ddl_MSG_Lang.DataTextField = "LanguageName";
        this.ddl_MSG_Lang.DataSource = mess_center_langs;
        this.ddl_MSG_Lang.DataBind();

        // Set datasource for shadow dropdown for changes.
        this.ddl_MSG_Langc.DataValueField = "TwilioLangCode";
        // The same DataTable is bound a second time to the companion dropdown, so both lists hold
        // identical items in identical order.
        this.ddl_MSG_Langc.DataTextField = "LanguageName";
        this.ddl_MSG_Langc.DataSource = mess_center_langs;
        this.ddl_MSG_Langc.DataBind();
    }

    // Load IA School Data.
    protected void LoadSchoolData()
    {
        // Get Building Number.
        int zenretix_building_number = System.Convert.ToInt32(this.ddl_zenretix_building_number.SelectedValue);

        // Create school data table name.
        String pSchoolYearDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", zenretix_building_number);
        // The placement-code table name is fixed, while the school data table name is derived from
        // the selected building number.
        String pGradeLevelPlacementCodesTable = "Static_GradeLevelPlacementCodes_IA";

        // Get data from school data.
        DataTable pSchoolCodeLevelTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                                            "s.LineNumber , " +
                                                                                            "s.GradeLevel , " +
                                                                                            "s.SchoolGradeData01 , " +
                                                                                            "s.SchoolGradeData02 , " +
                                                                                            "sg.GradeID , " +
                                                                                            "sg.GradeDescription " +
                                                                                      "FROM " +
                                                                                            pSchoolYearDataTableName + " s " +
                                                                                      "LEFT JOIN " +
                                                                                            pGradeLevelPlacementCodesTable + " sg ON sg.GradeCode = s.SchoolGradeData01 " +
                                                                                      "ORDER BY " +
                                                                                            "s.LineNumber;");

        // Convert.ToInt32 throws on a non-numeric SelectedValue, both here and for the building
        // number above.
        int ddl_selectedValue = System.Convert.ToInt32(this.ddl_kindergarten_group.SelectedValue);

        // The selected kindergarten value is used as a row position in the LineNumber-ordered
        // result, not matched against LineNumber. A value of 0 reads the first row and 2 reads the
        // third. A position past the last row, or a null SchoolGradeData01 from the left join,
        // makes this line throw.
        int grade_level_placement = System.Convert.ToInt32(pSchoolCodeLevelTable.Rows[ddl_selectedValue]["SchoolGradeData01"]);

        // The placement code is kept in a hidden field as its string form.
        this.hdn_grade_level_placement.Value = grade_level_placement.ToString();
    }

    protected void LoadStudentGradeLevels()
    {
        // Grade levels are bound with GradeLevelDescription as the text and GradeLevel as the
        // value.
        DataTable grading_levels = NorleTro.Student.LoadGradeLevels();

        this.ddl_student_grade.DataTextField = "GradeLevelDescription";
        this.ddl_student_grade.DataValueField = "GradeLevel";
        this.ddl_student_grade.DataSource = grading_levels;
        this.ddl_student_grade.DataBind();
    }

    // Load Bus Info.
    // Need to preload bus info, including description to LocationType.
    protected void LoadStudentBusInfo()
    {
        // Get bus info table name.
        string pBusInfoTableName = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        // The location-type table has a fixed name, while the bus info table name is
        // year-specific.
        string pBusInfoLocationTypeTable = "static_buslocationtypes";

        long stuRefNum;
        // When pStuRefNum is not a number, TryParse leaves stuRefNum at 0, and the query below
        // then filters on StuRefNum = 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        // Get data.
        DataTable pBusInfoTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                            "bus.StuRefNum , " +
                                                                            "bus.LocationType , " +
                                                                            "bus.Description , " +
                                                                            "bus.RouteBusNumber , " +
                                                                            "bus.RouteBusDriver , " +
                                                                            "bus.ShuttleBus , " +
                                                                            "bus.ShuttleBusDriver , " +
                                                                            "bus.AuthorizedBy , " +
                                                                            "bus.DateAuthorized , " +
                                                                            "bus.RouteBusPickupTimeAM , " +
                                                                            "bus.RouteBusPickupLocationAM , " +
                                                                            "bus.RouteBusPickupTimePM , " +
                                                                            "bus.RouteBusPickupLocationPM , " +
                                                                            "bus.HardSurfacePickupTimeAM , " +
                                                                            "bus.HardSurfacePickupLocationAM , " +
                                                                            "bus.HardSurfacePickupTimePM , " +
                                                                            "bus.HardSurfacePickupLocationPM , " +
                                                                            "bus.BusNote , " +
                                                                            "DATE_FORMAT(bus.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                        "FROM " +
                                                                            pBusInfoTableName + " bus " +
                                                                        " LEFT JOIN " +
                                                                            pBusInfoLocationTypeTable + " blt " +
                                                                        " ON " +
                                                                            "bus.LocationType = blt.LocationType " +
                                                                        "WHERE StuRefNum = " + stuRefNum.ToString() + ";");
        // Location types are queried on their own so that all three descriptions are available
        // even when the student has no bus rows.
        DataTable pBusInfoLocationTypeTable1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                                            "LocationType , " +
                                                                                            "LocationDescription " +
                                                                                      "FROM " +
                                                                                            pBusInfoLocationTypeTable + ";");

        // Clearing first keeps repeated loads from stacking extra rows onto the shared table.
        dt_BusInfoTable.Clear();
        DataRow dr;

        // Exactly three rows are built, for location types 0, 1 and 2, whatever the student has
        // stored.
        for (int j = 0; j < 3;j++)
        {
            dr = dt_BusInfoTable.NewRow();
            // The raw pStuRefNum string is stored here, not the parsed number.
            dr["StuRefNum"] = pStuRefNum;
            dr["LocationType"] = j;

            // Description needs to always be loaded, even if returning empty.
            dr["LocationDescription"] = pBusInfoLocationTypeTable1.Rows[j]["LocationDescription"];
            // Every freshly loaded row starts with IsDirty false.
            dr["IsDirty"] = false;

            // Build query.
            string selectStr = "LocationType = " + j.ToString();
            // Finds the student's stored row for this location type. When several match, only the
            // first is copied.
            DataRow[] results = pBusInfoTable.Select(selectStr);

            // Load existing data.
            if(results.Length != 0)
            {
                dr["Description"] = results[0]["Description"];
                dr["RouteBusNumber"] = results[0]["RouteBusNumber"];
                dr["RouteBusDriver"] = results[0]["RouteBusDriver"];
                dr["ShuttleBus"] = results[0]["ShuttleBus"];
                dr["ShuttleBusDriver"] = results[0]["ShuttleBusDriver"];
                dr["AuthorizedBy"] = results[0]["AuthorizedBy"];
                dr["DateAuthorized"] = results[0]["DateAuthorized"];
                dr["RouteBusPickupTimeAM"] = results[0]["RouteBusPickupTimeAM"];
                dr["RouteBusPickupLocationAM"] = results[0]["RouteBusPickupLocationAM"];
                dr["RouteBusPickupTimePM"] = results[0]["RouteBusPickupTimePM"];
                dr["RouteBusPickupLocationPM"] = results[0]["RouteBusPickupLocationPM"];
                dr["HardSurfacePickupTimeAM"] = results[0]["HardSurfacePickupTimeAM"];
                dr["HardSurfacePickupLocationAM"] = results[0]["HardSurfacePickupLocationAM"];
                dr["HardSurfacePickupTimePM"] = results[0]["HardSurfacePickupTimePM"];
                dr["HardSurfacePickupLocationPM"] = results[0]["HardSurfacePickupLocationPM"];
                dr["BusNote"] = results[0]["BusNote"];
            }
            else
            {
                // With no stored row for this type, every detail column is given null, so the slot
                // still appears in the dropdown and the table always holds three rows.
                dr["Description"] = null;
                dr["RouteBusNumber"] = null;
                dr["RouteBusDriver"] = null;
                dr["ShuttleBus"] = null;
                dr["ShuttleBusDriver"] = null;
                dr["AuthorizedBy"] = null;
                dr["DateAuthorized"] = null;
                dr["RouteBusPickupTimeAM"] = null;
                dr["RouteBusPickupLocationAM"] = null;
                dr["RouteBusPickupTimePM"] = null;
                dr["RouteBusPickupLocationPM"] = null;
                dr["HardSurfacePickupTimeAM"] = null;
                dr["HardSurfacePickupLocationAM"] = null;
                dr["HardSurfacePickupTimePM"] = null;
                dr["HardSurfacePickupLocationPM"] = null;
                dr["BusNote"] = null;
            }
            // Rows are added in order 0, 1, 2, which is also the dropdown order.
            dt_BusInfoTable.Rows.Add(dr);
        }

        // Save to session.
        SessionBusInfoTable = dt_BusInfoTable;

        // Set datasource.
        ddl_location_type.DataValueField = "LocationType";
        // The dropdown value is the location type 0 to 2, which LoadBusInfo later uses to filter
        // dt_BusInfoTable.
        ddl_location_type.DataTextField = "LocationDescription";
        ddl_location_type.DataSource = dt_BusInfoTable;
        ddl_location_type.DataBind();
    }

    protected void LoadStudentContacts()
    {
        long stuRefNum;
        // When pStuRefNum is not a number, the queries below filter on StuRefNum 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        //Get contact data.
        string contactQuery;
        // When Lic_Fees() returns false, contact references with RecordType 8 or 9 are left out.
        // Otherwise the query is the same and returns every record type.
        if(Lic_Specs.Lic_Fees() == false) {
            // Inner joins drop any reference without a matching contact or contact type. CONCAT
            // yields NULL when any of its parts is NULL, so CSZ is NULL if city, state or zip is
            // missing. Results are sorted by FamilyNumber, and the gap check below depends on that
            // ascending order.
            contactQuery = ("SELECT " +
                           "scr.StuRefNum , " +
                           "scr.FamilyNumber , " +
                           "scr.FamRefNum , " +
                           "scr.IsUsed , " +
                           "scr.IsIncludeInReports , " +
                           "scr.IsIncludeInMailings , " +
                           "scr.HasLunchAccess , " +
                           "scr.HasFeesAccess , " +
                           "scr.HasIepAccess , " +
                           "scr.RecordType , " +
                           "scr.Description , " +
                           "CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , " +
                           "(CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , " +
                           "c.FirstName , " +
                           "c.LastName , " +
                           "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, " +
                           "c.Address , " +
                           "c.Address2 , " +
                           "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, " +
                           "c.Email , " +
                           "c.UserName , " +
                           "c.ParentPassword , " +
                           "scr.UpdateDate " +
                        "FROM " +
                           student_contact_ref_table_name + " scr " +
                        "JOIN " +
                            contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum " +
                        "JOIN " +
                            static_contact_types_table_name + " x ON scr.RecordType = x.ContactType " +
                        "WHERE " +
                            "scr.StuRefNum = " + stuRefNum.ToString() + " AND scr.RecordType NOT IN (8, 9) " +
                        "ORDER BY " +
                            "scr.FamilyNumber;");
        } else {
            contactQuery = ("SELECT " +
                           "scr.StuRefNum , " +
                           "scr.FamilyNumber , " +
                           "scr.FamRefNum , " +
                           "scr.IsUsed , " +
                           "scr.IsIncludeInReports , " +
                           "scr.IsIncludeInMailings , " +
                           "scr.HasLunchAccess , " +
                           "scr.HasFeesAccess , " +
                           "scr.HasIepAccess , " +
                           "scr.RecordType , " +
                           "scr.Description , " +
                           "CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , " +
                           "(CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , " +
                           "c.FirstName , " +
                           "c.LastName , " +
                           "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, " +
                           "c.Address , " +
                           "c.Address2 , " +
                           "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, " +
                           "c.Email , " +
                           "c.UserName , " +
                           "c.ParentPassword , " +
                           "scr.UpdateDate " +
                        "FROM " +
                           student_contact_ref_table_name + " scr " +
                        "JOIN " +
                            contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum " +
                        "JOIN " +
                            static_contact_types_table_name + " x ON scr.RecordType = x.ContactType " +
                        "WHERE " +
                            "scr.StuRefNum = " + stuRefNum.ToString() + " " +
                        "ORDER BY " +
                            "scr.FamilyNumber;");
        }

        DataTable pCurrentContactTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(contactQuery);

        // Clearing the shared table first means it ends up holding only this student's rows plus
        // the placeholders added below.
        dt_ContactTable.Clear();
        DataRow dr;
        int currentCount;
        int newRowCount;
        DataRow emptyRow;

        if(pCurrentContactTable.Rows.Count > 0)
        {
            // Check for multiple primary addresses.
            string selectStr = "RecordType = 1";
            // Counts primary contacts, RecordType 1, to decide whether they need numbering.
            int results = pCurrentContactTable.Select(selectStr).Length;
            int pmCounter = 1;

            // Go through all current rows.
            for(int i = 0; i < pCurrentContactTable.Rows.Count; i++)
            {
                dr = dt_ContactTable.NewRow();
                dr["StuRefNum"] = pCurrentContactTable.Rows[i]["StuRefNum"];
                dr["FamilyNumber"] = pCurrentContactTable.Rows[i]["FamilyNumber"];
                dr["FamRefNum"] = pCurrentContactTable.Rows[i]["FamRefNum"];
                dr["IsUsed"] = pCurrentContactTable.Rows[i]["IsUsed"];
                dr["IsIncludeInReports"] = pCurrentContactTable.Rows[i]["IsIncludeInReports"];
                dr["IsIncludeInMailings"] = pCurrentContactTable.Rows[i]["IsIncludeInMailings"];
                dr["HasLunchAccess"] = pCurrentContactTable.Rows[i]["HasLunchAccess"];
                dr["HasFeesAccess"] = pCurrentContactTable.Rows[i]["HasFeesAccess"];
                dr["HasIepAccess"] = pCurrentContactTable.Rows[i]["HasIepAccess"];
                dr["RecordType"] = pCurrentContactTable.Rows[i]["RecordType"];

                // Since this is the FULL description and not just the description, default to the full description.
                // But if it's a primary contact, then set it to 'primary (x/y)', with the decriptor after it.
                if(Convert.ToInt16(dr["RecordType"]) == 1 && results > 1)
                {
                    dr["RecordTypeDescription"] = "Primary (" + pmCounter.ToString() + "/" + results.ToString() + ")";
                
                    // Only add description if there is something in the contact table.
                    if (!string.IsNullOrEmpty(pCurrentContactTable.Rows[i]["Description"].ToString()))
                    {
                        // A non-empty Description is appended after " - ", for example "Primary
                        // (1/2) - Mother".
                        dr["RecordTypeDescription"] += " - " + pCurrentContactTable.Rows[i]["Description"].ToString();
                    }
                    
                    pmCounter++;
                }
                else
                {
                    dr["RecordTypeDescription"] = pCurrentContactTable.Rows[i]["FullDescription"];
                }
                // The dropdown key joins record type and family number, so RecordType 1 with
                // FamilyNumber 3 gives "1x3". Placeholder slots use "0x" followed by the family
                // number.
                dr["RecordTypePlusFamilyNumber"] = pCurrentContactTable.Rows[i]["RecordType"] + "x" + pCurrentContactTable.Rows[i]["FamilyNumber"];

                dr["Description"] = pCurrentContactTable.Rows[i]["Description"];
                dr["ContactName"] = pCurrentContactTable.Rows[i]["ContactName"];
                dr["Address"] = pCurrentContactTable.Rows[i]["Address"];
                dr["Address2"] = pCurrentContactTable.Rows[i]["Address2"];
                dr["CSZ"] = pCurrentContactTable.Rows[i]["CSZ"];
                dr["Email"] = pCurrentContactTable.Rows[i]["Email"];
                dr["UserName"] = pCurrentContactTable.Rows[i]["UserName"];
                dr["ParentPassword"] = pCurrentContactTable.Rows[i]["ParentPassword"];
                // Loaded rows start with IsDirty false.
                dr["IsDirty"] = false;

                dt_ContactTable.Rows.Add(dr);
            }
        }

        // Save to session.
        SessionContactTable = dt_ContactTable;

        // Check for empty rows.
        currentCount = 0;
        // Fills gaps in the FamilyNumber sequence while walking a table that grows as it goes.
        // With family numbers 1, 2 and 4, the row at index 2 has 4, not 3, so "Empty Contact 3"
        // keyed "0x3" is inserted there. Row 4 then moves to index 3 and matches. This assumes
        // ascending, unique family numbers.
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            currentCount = i + 1;

            // Check if this contact number is missing.
            if(Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != currentCount)
            {
                emptyRow = dt_ContactTable.NewRow();
                emptyRow["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                emptyRow["FamilyNumber"] = currentCount;
                emptyRow["RecordTypeDescription"] = "Empty Contact " + currentCount.ToString();
                emptyRow["RecordTypePlusFamilyNumber"] = "0x" + currentCount.ToString();
                // The inserted placeholder has no FamRefNum, which LoadStudentContactTypes later
                // uses to recognise empty slots.
                dt_ContactTable.Rows.InsertAt(emptyRow, i);
            }
        }

        // Check for too few rows.
        const int MAX_NUM_CONTACTS = 10;

        // Pads the table up to ten rows. With four rows, placeholders for family numbers 5 through
        // 10 are appended, because InsertAt at an index equal to the row count adds at the end. A
        // table already holding ten or more rows gets nothing.
        for (int i = dt_ContactTable.Rows.Count; i < MAX_NUM_CONTACTS; i++)
        {
            newRowCount = i + 1;
            emptyRow = dt_ContactTable.NewRow();
            emptyRow["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            emptyRow["FamilyNumber"] = newRowCount;
            emptyRow["RecordTypeDescription"] = "Empty Contact " + newRowCount.ToString();
            emptyRow["RecordTypePlusFamilyNumber"] = "0x" + newRowCount.ToString();
            dt_ContactTable.Rows.InsertAt(emptyRow, i);
        }

        // Set datasource.
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        // The dropdown shows the record type description, and its value is the "type x family
        // number" key.
        ddl_contact.DataTextField = "RecordTypeDescription";
        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        // Update the panel (so far, just the label control).
        this.update_panel_contact.Update();
    }

    /// <summary>
    /// Rebinds the contact dropdown from the current dt_ContactTable without querying. It repeats
    /// the gap-filling and padding of LoadStudentContacts, then moves the selection to the first
    /// empty slot.
    /// </summary>
    protected void LoadStudentContactTypes()
    {
        // Load Dropdown
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";

        // Check for missing contacts on the off chance.
        DataRow emptyRow;
        int currentCount;
        int newRowCount;

        // This is the same gap fill as in LoadStudentContacts: any position whose FamilyNumber is
        // not index + 1 gets an "Empty Contact" row inserted in front of it.
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            currentCount = i + 1;

            // Check if this contact number is missing.
            if (Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != currentCount)
            {
                emptyRow = dt_ContactTable.NewRow();
                emptyRow["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                emptyRow["FamilyNumber"] = currentCount;
                emptyRow["RecordTypeDescription"] = "Empty Contact " + currentCount.ToString();
                emptyRow["RecordTypePlusFamilyNumber"] = "0x" + currentCount.ToString();
                dt_ContactTable.Rows.InsertAt(emptyRow, i);
            }
        }

        // Check for too few rows.
        const int MAX_NUM_CONTACTS = 10;
        // This is the same padding to ten rows as in LoadStudentContacts.
        for (int i = dt_ContactTable.Rows.Count; i < MAX_NUM_CONTACTS; i++)
        {
            newRowCount = i + 1;
            emptyRow = dt_ContactTable.NewRow();
            emptyRow["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            emptyRow["FamilyNumber"] = newRowCount;
            emptyRow["RecordTypeDescription"] = "Empty Contact " + newRowCount.ToString();
            emptyRow["RecordTypePlusFamilyNumber"] = "0x" + newRowCount.ToString();
            dt_ContactTable.Rows.InsertAt(emptyRow, i);
        }

        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        // Select the first empty one.
        int foundZero = 0;
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            // Placeholder rows never set FamRefNum, so the null value reads as "" here. The first
            // such row is treated as the first free slot.
            if (dt_ContactTable.Rows[i]["FamRefNum"].ToString() == "")
            {
                foundZero = i;
                break;
            }
        }
        // When no empty slot is found, foundZero stays 0 and the first contact is selected.
        ddl_contact.SelectedIndex = foundZero;

        // The displayed number is the slot position plus one. With contacts 1 to 3 filled,
        // foundZero is 3 and the label reads 4, which matches that slot's FamilyNumber when the
        // rows run 1, 2, 3 in order.
        int new_fam_num_to_display = foundZero + 1;

        this.lbl_contact_family_number.Text = new_fam_num_to_display.ToString();

        // Update the panel (so far, just the label control).
        this.update_panel_contact.Update();
    }

    /// <summary>
    /// Restores dt_ContactTable from the session property and rebinds it as stored, without gap
    /// filling or padding. It then selects the given dropdown position.
    /// </summary>
    protected void LoadStudentContactTypes(short ddl_Selected_index)
    {
        // Load Dropdown.
        this.dt_ContactTable = this.SessionContactTable;
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";
        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        ddl_contact.SelectedIndex = ddl_Selected_index;
    }

    protected void LoadKindergartenCodes()
    {
        // The bound table must supply columns named Text and Value. The selected Value is later
        // read by LoadSchoolData as a row position.
        ddl_kindergarten_group.DataTextField = "Text";
        ddl_kindergarten_group.DataValueField = "Value";

        DataTable kindergarten_codes = NorleTro.Student.LoadKindergartenGroups();

        ddl_kindergarten_group.DataSource = kindergarten_codes;
        ddl_kindergarten_group.DataBind();
    }

    protected void LoadBusInfo()
    {
        // Select current dropdown.
        string selectedDDL = this.ddl_location_type.SelectedValue;
        // The selected position is kept in a hidden field alongside the location type used for
        // filtering.
        this.hdn_bus_info_location_index.Value = this.ddl_location_type.SelectedIndex.ToString();

        // Load only filtered data.
        string selectStr = "LocationType = " + selectedDDL;
        // Filters the three-row table built by LoadStudentBusInfo on the selected location type.
        DataRow[] results = dt_BusInfoTable.Select(selectStr);

        // Load data if we have it.
        if(results.Length != 0)
        {
            // Columns that LoadStudentBusInfo left unset read as "" through ToString, so those
            // boxes show empty.
            this.txt_bus_location_description.Text = results[0]["Description"].ToString();
            this.txt_route_bus_num.Text = results[0]["RouteBusNumber"].ToString();
            this.txt_route_bus_driver.Text = results[0]["RouteBusDriver"].ToString();
            this.txt_shuttle_bus.Text = results[0]["ShuttleBus"].ToString();
            this.txt_shuttle_bus_driver.Text = results[0]["ShuttleBusDriver"].ToString();
            this.txt_authorized_by.Text = results[0]["AuthorizedBy"].ToString();
            this.txt_date_authorized.Text = results[0]["DateAuthorized"].ToString();
            this.txt_bus_note.Text = results[0]["BusNote"].ToString();
            this.txt_route_bus_pickup_time_am.Text = results[0]["RouteBusPickupTimeAM"].ToString();
            this.txt_route_bus_pickup_location_am.Text = results[0]["RouteBusPickupLocationAM"].ToString();
            this.txt_route_bus_pickup_time_pm.Text = results[0]["RouteBusPickupTimePM"].ToString();
            this.txt_route_bus_pickup_location_pm.Text = results[0]["RouteBusPickupLocationPM"].ToString();
            this.txt_hard_surface_pickup_time_am.Text = results[0]["HardSurfacePickupTimeAM"].ToString();
            this.txt_hard_surface_pickup_location_am.Text = results[0]["HardSurfacePickupLocationAM"].ToString();
            this.txt_hard_surface_pickup_time_pm.Text = results[0]["HardSurfacePickupTimePM"].ToString();
            this.txt_hard_surface_pickup_location_pm.Text = results[0]["HardSurfacePickupLocationPM"].ToString();

            // Change main tab header if any fields are entered.
            if (!(
                (this.txt_bus_location_description.Text == "") &&
                (this.txt_route_bus_num.Text == "") &&
                (this.txt_route_bus_driver.Text == "") &&
                (this.txt_shuttle_bus.Text == "") &&
                (this.txt_shuttle_bus_driver.Text == "") &&
                (this.txt_authorized_by.Text == "") &&
                (this.txt_date_authorized.Text == "") &&
                (this.txt_bus_note.Text == "") &&
                (this.txt_route_bus_pickup_time_am.Text == "") &&
                (this.txt_route_bus_pickup_location_am.Text == "") &&
                (this.txt_route_bus_pickup_time_pm.Text == "") &&
                (this.txt_route_bus_pickup_location_pm.Text == "") &&
                (this.txt_hard_surface_pickup_time_am.Text == "") &&
                (this.txt_hard_surface_pickup_location_am.Text == "") &&
                (this.txt_hard_surface_pickup_time_pm.Text == "") &&
                (this.txt_hard_surface_pickup_location_pm.Text == "")
                ))
            {
                // The highlight is an inline cyan background on a span inside the header div.
                this.div_bus_tab_header.InnerHtml = "<span style='background:#00FFFF'>Bus</span>";
            }
            else
            {
                // Clear out background colors.
                this.div_bus_tab_header.Style.Clear();
                this.div_bus_tab_header.InnerHtml = "Bus";
            }
        }
        else
        {
            // With no row for the selected type, every box is cleared, and the tab header is left
            // as it was.
            this.txt_bus_location_description.Text = null;
            this.txt_route_bus_num.Text = null;
            this.txt_route_bus_driver.Text = null;
            this.txt_shuttle_bus.Text = null;
            this.txt_shuttle_bus_driver.Text = null;
            this.txt_authorized_by.Text = null;
            this.txt_date_authorized.Text = null;
            this.txt_bus_note.Text = null;
            this.txt_route_bus_pickup_time_am.Text = null;
            this.txt_route_bus_pickup_location_am.Text = null;
            this.txt_route_bus_pickup_time_pm.Text = null;
            this.txt_route_bus_pickup_location_pm.Text = null;
            this.txt_hard_surface_pickup_time_am.Text = null;
            this.txt_hard_surface_pickup_location_am.Text = null;
            this.txt_hard_surface_pickup_time_pm.Text = null;
            this.txt_hard_surface_pickup_location_pm.Text = null;
        }
    }
}
