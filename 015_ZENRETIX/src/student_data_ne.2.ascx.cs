/*
 * Fills the lookup dropdowns and the bus and contact sections of a student-record user control,
 * using Student loader methods and SQL queries run through DataAccess. LoadStudentBusInfo builds
 * dt_BusInfoTable with one row per bus location type for the student in pStuRefNum, stores it in
 * SessionBusInfoTable and binds the location dropdown. LoadBusInfo then copies the chosen row into
 * the bus text boxes. LoadStudentContacts builds dt_ContactTable from the student's contacts,
 * stores it in SessionContactTable and pads it to ten family slots for the contact dropdown. The
 * LoadStudentContactTypes overloads rebind that dropdown later: one re-pads the current table and
 * selects the first empty slot, the other restores the session table at a given index. The
 * remaining methods bind the grade, language, grade-level, kindergarten and post-graduation
 * dropdowns from Student loaders or a single query.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using Telerik.Web.UI;
using NorleTro;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{

    #region validate

    /// <summary>
    /// Chooses the district-wide or building-level loaders based on Lic_Specs.LoggedIntoDistrict()
    /// and binds the grades. It then puts three fixed choices above them and an optional Adults
    /// choice below. AllowAdultStudents is always true here, so both grade loaders are always asked
    /// to include adult grades.
    /// </summary>
    protected void LoadGrades()
    {

        DataTable dt_grades;
        DataTable dt_adult_grade;
        Boolean AllowAdultStudents = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Student.LoadGradesAllDistrict(AllowAdultStudents);
            dt_adult_grade = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dt_grades = Student.LoadGradesAllBuilding(AllowAdultStudents);
            dt_adult_grade = Student.LoadAdultGradeBuilding();
        }
        //build dropdown
        // bind and build dropdown list...
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt_grades;
        ddl_grades.DataBind();
        // The fixed entries are inserted as plain strings, so each one's value equals its text.
        // With 12 bound grades the list becomes All Active, All Inactive and All, followed by the
        // grades at indexes 3 to 14.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        //now insert the Adults if any showing
        int AdultInsertPos = ddl_grades.Items.Count;
        // AdultInsertPos equals Items.Count, so this insert appends Adults as the last item. It
        // happens only when the adult-grade query returned at least one row; in the example above
        // it lands at index 15.
        if (dt_adult_grade.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(AdultInsertPos, "Adults");
        }
    }//end function

    /// <summary>
    /// Runs one query for the message-center language list, sorted by LanguageName. The same
    /// DataTable is bound to both language dropdowns, so they offer identical items with the
    /// language code as the value.
    /// </summary>
    protected void LoadMessageCenterLangs()
    {
        string szMessageCenterLanguagesTableName = "static_message_center_languages";
        
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT TwilioLangCode " +
             " , LanguageName " +
            " FROM " + szMessageCenterLanguagesTableName +
            @" ORDER BY `LanguageName`;"
        );

        ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        ddl_MSG_Lang.DataTextField = "LanguageName";
        ddl_MSG_Lang.DataSource = dt;
        ddl_MSG_Lang.DataBind();

        ddl_MSG_Langc.DataValueField = "TwilioLangCode";
        ddl_MSG_Langc.DataTextField = "LanguageName";
        ddl_MSG_Langc.DataSource = dt;
        ddl_MSG_Langc.DataBind();
    }

    /// <summary>
    /// Binds the student grade dropdown to Student.LoadGradeLevels, showing GradeLevelDescription
    /// and posting GradeLevel.
    /// </summary>
    protected void LoadStudentGradeLevels()
    {

        DataTable dt_grade_levels = Student.LoadGradeLevels();

        //build dropdown
        // bind and build dropdown list...
        ddl_student_grade.DataTextField = "GradeLevelDescription";
        ddl_student_grade.DataValueField = "GradeLevel";
        ddl_student_grade.DataSource = dt_grade_levels;
        ddl_student_grade.DataBind();
    }

    /// <summary>
    /// Builds dt_BusInfoTable with exactly one row for each location type 0, 1 and 2, filling each
    /// row from the student's saved bus record when one exists. It then stores the table in
    /// SessionBusInfoTable and binds the location-type dropdown to it. A location type with no
    /// saved record still gets a row holding only the key, the description and IsDirty, so the
    /// dropdown always lists three entries.
    /// </summary>
    protected void LoadStudentBusInfo()
    {
        // The table read here is whatever name SqlTableDefinitions.GetAYearTablename returns for
        // 'studentbusinfo'.
        string definedStudentBusInfoTable = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string szBusLocationTypesTableName = "static_buslocationtypes";
        long stuRefNum;
        // If pStuRefNum does not parse, TryParse leaves stuRefNum at 0 and the query asks for
        // StuRefNum = 0.
        long.TryParse(pStuRefNum, out stuRefNum);
        DataTable dtStuBusInfo = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT bus.StuRefNum " +
                " , bus.LocationType" +
                " , bus.Description" +
                " , bus.RouteBusNumber" +
                " , bus.RouteBusDriver" +
                " , bus.ShuttleBus" +
                " , bus.ShuttleBusDriver" +
                " , bus.AuthorizedBy" +
                " , bus.DateAuthorized" +
                " , bus.RouteBusPickupTimeAM" +
                " , bus.RouteBusPickupLocationAM" +
                " , bus.RouteBusPickupTimePM" +
                " , bus.RouteBusPickupLocationPM" +
                " , bus.HardSurfacePickupTimeAM" +
                " , bus.HardSurfacePickupLocationAM" +
                " , bus.HardSurfacePickupTimePM" +
                " , bus.HardSurfacePickupLocationPM" +
                " , bus.BusNote" +
                " , DATE_FORMAT(bus.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
            @" FROM " + definedStudentBusInfoTable + " bus " +
             " LEFT JOIN " + szBusLocationTypesTableName + " blt " +
              " ON bus.LocationType = blt.LocationType" +
            @" WHERE StuRefNum = " + stuRefNum + ";"
        );
        //load student's bus info for each location type
        dt_BusInfoTable.Clear();
        DataRow dr;

        //get static bus location types
        DataTable dtStuBusLocationType = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT LocationType" +
                " , LocationDescription" +
            @" FROM " + szBusLocationTypesTableName + ";"
        );

        for (int i = 0; i < 3; i++)
        {
            dr = dt_BusInfoTable.NewRow();
            dr["StuRefNum"] = pStuRefNum;
            dr["LocationType"] = i;
            // The description is taken by row position i in the static location-type result, not
            // by matching LocationType. That query must therefore return at least three rows, or
            // Rows[i] throws.
            dr["LocationDescription"] = dtStuBusLocationType.Rows[i]["LocationDescription"];
            // Every row built here starts with IsDirty false.
            dr["IsDirty"] = false;

            // select data from DataTable and take first element where locationtype equals i
            string rowFilter = "LocationType=" + i;
            // Select returns every saved row with this LocationType, but only the first is copied,
            // so a second record for the same type is ignored.
            DataRow[] resultRows = dtStuBusInfo.Select(rowFilter);
            //If the resultRows array has an element, it means there's value in this location type
            if (resultRows.Length != 0)
            {
                dr["Description"] = resultRows[0]["Description"];
                dr["RouteBusNumber"] = resultRows[0]["RouteBusNumber"];
                dr["RouteBusDriver"] = resultRows[0]["RouteBusDriver"];
                dr["ShuttleBus"] = resultRows[0]["ShuttleBus"];
                dr["ShuttleBusDriver"] = resultRows[0]["ShuttleBusDriver"];
                dr["AuthorizedBy"] = resultRows[0]["AuthorizedBy"];
                dr["DateAuthorized"] = resultRows[0]["DateAuthorized"];
                dr["RouteBusPickupTimeAM"] = resultRows[0]["RouteBusPickupTimeAM"];
                dr["RouteBusPickupLocationAM"] = resultRows[0]["RouteBusPickupLocationAM"];
                dr["RouteBusPickupTimePM"] = resultRows[0]["RouteBusPickupTimePM"];
                dr["RouteBusPickupLocationPM"] = resultRows[0]["RouteBusPickupLocationPM"];
                dr["HardSurfacePickupTimeAM"] = resultRows[0]["HardSurfacePickupTimeAM"];
                dr["HardSurfacePickupLocationAM"] = resultRows[0]["HardSurfacePickupLocationAM"];
                dr["HardSurfacePickupTimePM"] = resultRows[0]["HardSurfacePickupTimePM"];
                dr["HardSurfacePickupLocationPM"] = resultRows[0]["HardSurfacePickupLocationPM"];
                dr["BusNote"] = resultRows[0]["BusNote"];
            }

            dt_BusInfoTable.Rows.Add(dr);
        }//end for

         // The table is stored in SessionBusInfoTable before the dropdown is bound, so later
         // requests can read these rows back through that property.
         SessionBusInfoTable = dt_BusInfoTable;

     // The values 0, 1 and 2 posted by this dropdown are what LoadBusInfo uses to filter
     // dt_BusInfoTable.
     ddl_location_type.DataValueField = "LocationType";
     ddl_location_type.DataTextField = "LocationDescription";
     ddl_location_type.DataSource = dt_BusInfoTable;
     ddl_location_type.DataBind();
 }

 /// <summary>
 /// Loads the student's contacts into dt_ContactTable with display labels and stores that table in
 /// SessionContactTable. It then pads the table with placeholder rows so the contact dropdown
 /// always has slots for family numbers 1 through 10, and binds the dropdown.
 /// </summary>
 protected void LoadStudentContacts()
 {

     string szSqlQuery;
     long stuRefNum;
     long.TryParse(pStuRefNum, out stuRefNum);

     // The two queries are the same except that contacts with RecordType 8 or 9 are left out when
     // Lic_Specs.Lic_Fees() returns false. Both queries order by FamilyNumber, and the Primary
     // numbering and the gap-filling loop below rely on that order.
     if (!Lic_Specs.Lic_Fees())
     {
         szSqlQuery = @"SELECT scr.StuRefNum,
                scr.FamilyNumber,
                scr.FamRefNum,
                scr.IsUsed,
                scr.IsIncludeInReports,
                scr.IsIncludeInMailings,
                scr.HasLunchAccess,
                scr.HasFeesAccess,
                scr.RecordType,
                scr.Description,
                CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber ,
                (CASE 
                    WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description)
                    ELSE x.ContactTypeDescription
                END) AS FullDescription,
                c.FirstName,
                c.LastName,
                CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName,
                c.Address,
                c.Address2,
                CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ,
                c.Email,
                c.UserName,
                c.ParentPassword,
                scr.UpdateDate 
             FROM " + student_contact_ref_table_name + @" scr 
             JOIN " + contacts_table_name + @" c ON c.FamRefNum = scr.FamRefNum 
             JOIN " + static_contact_types_table_name + @" x ON scr.RecordType = x.ContactType
             WHERE scr.StuRefNum = " + stuRefNum + @"
               AND scr.RecordType NOT IN (8, 9)
               ORDER BY scr.FamilyNumber;";
     }
     else
     {
         szSqlQuery = @"SELECT scr.StuRefNum,
                scr.FamilyNumber,
                scr.FamRefNum,
                scr.IsUsed,
                scr.IsIncludeInReports,
                scr.IsIncludeInMailings,
                scr.HasLunchAccess,
                scr.HasFeesAccess,
                scr.RecordType,
                scr.Description,
                CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber ,
                (CASE 
                    WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description)
                    ELSE x.ContactTypeDescription
                END) AS FullDescription,
                c.FirstName,
                c.LastName,
                CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName,
                c.Address,
                c.Address2,
                CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ,
                c.Email,
                c.UserName,
                c.ParentPassword,
                scr.UpdateDate 
             FROM " + student_contact_ref_table_name + @" scr 
             JOIN " + contacts_table_name + @" c ON c.FamRefNum = scr.FamRefNum 
             JOIN " + static_contact_types_table_name + @" x ON scr.RecordType = x.ContactType
             WHERE scr.StuRefNum = " + stuRefNum + "  ORDER BY scr.FamilyNumber;";
     }

     DataTable dt_Contact = DataAccess.RunSqlQuerywithDataTable(szSqlQuery);
     dt_ContactTable.Clear();
     //load contact types
     //takes work by
     //   adding 'Primary' without family number for each primary
     //   put (x/y) to show x in the y number of Primary contacts
     if (dt_Contact.Rows.Count > 0)
     {

         string rowFilter = "RecordType = 1";
         // PrimaryCount is the number of RecordType 1 rows, and PrimaryIter numbers those rows in
         // FamilyNumber order. With two primaries the labels become 'Primary (1/2)' and 'Primary
         // (2/2)'. With only one, that row falls through to FullDescription like any other type.
         int PrimaryCount = dt_Contact.Select(rowFilter).Length;
         int PrimaryIter = 1;

         DataRow dr;
         for (int i = 0; i < dt_Contact.Rows.Count; i++)
         {
             dr = dt_ContactTable.NewRow();
             dr["StuRefNum"] = dt_Contact.Rows[i]["StuRefNum"];
             dr["FamilyNumber"] = dt_Contact.Rows[i]["FamilyNumber"];
             dr["FamRefNum"] = dt_Contact.Rows[i]["FamRefNum"];
             dr["IsUsed"] = dt_Contact.Rows[i]["IsUsed"];
             dr["IsIncludeInReports"] = dt_Contact.Rows[i]["IsIncludeInReports"];
             dr["IsIncludeInMailings"] = dt_Contact.Rows[i]["IsIncludeInMailings"];
             dr["HasLunchAccess"] = dt_Contact.Rows[i]["HasLunchAccess"];
             dr["HasFeesAccess"] = dt_Contact.Rows[i]["HasFeesAccess"];
             dr["RecordType"] = dt_Contact.Rows[i]["RecordType"];

             //put Primary with index if Primary exists in record type and more than one Primary type
             if (Convert.ToInt16(dr["RecordType"]) == 1 && PrimaryCount > 1)
             {
                 dr["RecordTypeDescription"] = "Primary (" + PrimaryIter + "/" + PrimaryCount + ")";
                 //also put in the description if it exists for that record
                 if (!string.IsNullOrEmpty(dt_Contact.Rows[i]["Description"].ToString()))
                 {
                     // A non-empty Description is appended after ' - ', giving for example
                     // 'Primary (1/2) - Home'.
                     dr["RecordTypeDescription"] = dr["RecordTypeDescription"] + " - " + dt_Contact.Rows[i]["Description"];
                 }
                 PrimaryIter++;
             }
             else
             {
                 // FullDescription is built in SQL as the contact type description, with ' - ' and
                 // Description added when Description is not null.
                 dr["RecordTypeDescription"] = dt_Contact.Rows[i]["FullDescription"];
             }

             // This key is built in C# from RecordType and FamilyNumber; RecordType 1 with
             // FamilyNumber 3 gives '1x3'.
             dr["RecordTypePlusFamilyNumber"] = dt_Contact.Rows[i]["RecordType"] + "x" + dt_Contact.Rows[i]["FamilyNumber"];
             dr["Description"] = dt_Contact.Rows[i]["Description"];
             dr["ContactName"] = dt_Contact.Rows[i]["ContactName"];
             dr["Address"] = dt_Contact.Rows[i]["Address"];
             dr["Address2"] = dt_Contact.Rows[i]["Address2"];
             dr["CSZ"] = dt_Contact.Rows[i]["CSZ"];
             dr["Email"] = dt_Contact.Rows[i]["Email"];
             dr["UserName"] = dt_Contact.Rows[i]["UserName"];
             dr["ParentPassword"] = dt_Contact.Rows[i]["ParentPassword"];
             // Rows loaded from the database start with IsDirty false.
             dr["IsDirty"] = false;
             dt_ContactTable.Rows.Add(dr);
         }
     }


     //always make contacts 1-10 available in order, even if there were no contacts in the db to start
     SessionContactTable = dt_ContactTable;

     //add an blank contact for empty Family number.
     //it's just a trick to let the family count in drop down list always starts from 1 to 10.
     //when an empty contact is selected, it displays an 'Add' button to add a contact
     for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
     {
         //use (i + 1) because the index starts from 0
         int current = i + 1;
         // Walks the rows and inserts a placeholder wherever row i does not hold FamilyNumber i +
         // 1. Because Rows.Count grows with each insert, the loop goes on to check the shifted
         // rows. For saved family numbers 2 and 5, placeholders 1, 3 and 4 are inserted, giving 1
         // to 5 in order. This needs FamilyNumber values that are ascending, which the ORDER BY
         // supplies, and distinct.
         if (Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != current)
         {
             // Placeholder rows get no FamRefNum, which is how LoadStudentContactTypes later
             // recognises an empty slot. Their key starts with '0x' instead of a record type.
             DataRow dr = dt_ContactTable.NewRow();
             dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
             dr["FamilyNumber"] = current;
             dr["RecordTypeDescription"] = "Empty Contact " + current;
             dr["RecordTypePlusFamilyNumber"] = "0x" + current;
             dt_ContactTable.Rows.InsertAt(dr, i);
         }
     }
     // Pads the end of the table up to ten rows; InsertAt at index Rows.Count appends. An empty
     // table becomes Empty Contact 1 to Empty Contact 10, while a table already holding ten or
     // more rows is left as is.
     for (int i = dt_ContactTable.Rows.Count; i < 10; i++)
     {
         //use (i + 1) because the index starts from 0
         int current = i + 1;
         DataRow dr = dt_ContactTable.NewRow();
         dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
         dr["FamilyNumber"] = current;
         dr["RecordTypeDescription"] = "Empty Contact " + current;
         dr["RecordTypePlusFamilyNumber"] = "0x" + current;
         dt_ContactTable.Rows.InsertAt(dr, i);
     }
     ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
     ddl_contact.DataTextField = "RecordTypeDescription";
     ddl_contact.DataSource = dt_ContactTable;
     ddl_contact.DataBind();
     //refresh the contact panel
     update_panel_contact.Update();
 } //end LoadStudentContacts();

 /// <summary>
 /// Re-pads the in-memory dt_ContactTable to family numbers 1 through 10 with the same gap-filling
 /// steps as LoadStudentContacts, rebinds the contact dropdown and preselects the first empty slot.
 /// It works on whatever dt_ContactTable currently holds and neither queries the database nor reads
 /// SessionContactTable.
 /// </summary>
 protected void LoadStudentContactTypes()
 {
     DataRow dr;

     //load contact types
     ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
     ddl_contact.DataTextField = "RecordTypeDescription";

     //add an blank contact for empty Family number.
     //it's just a trick to let the family count in drop down list always starts from 1 to 10.
     //when an empty contact is selected, it displays an 'Add' button to add a contact
     for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
     {
         //use (i + 1) because the index starts from 0
         int current = i + 1;
         // As in LoadStudentContacts, FamilyNumber values must be ascending and distinct for the
         // inserted placeholders to line up with their positions.
         if (Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != current)
         {
             dr = dt_ContactTable.NewRow();
             dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
             dr["FamilyNumber"] = current;
             dr["RecordTypeDescription"] = "Empty Contact " + current;
             dr["RecordTypePlusFamilyNumber"] = "0x" + current;
             dt_ContactTable.Rows.InsertAt(dr, i);
         }
     }
     for (int i = dt_ContactTable.Rows.Count; i < 10; i++)
     {
         //use (i + 1) because the index starts from 0
         int current = i + 1;
         dr = dt_ContactTable.NewRow();
         dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
         dr["FamilyNumber"] = current;
         dr["RecordTypeDescription"] = "Empty Contact " + current;
         dr["RecordTypePlusFamilyNumber"] = "0x" + current;
         dt_ContactTable.Rows.InsertAt(dr, i);
     }
     ddl_contact.DataSource = dt_ContactTable;
     ddl_contact.DataBind();

     //update the select index and family number
     int defaultIndex = 0;
     // Finds the first row whose FamRefNum is empty; DBNull converts to an empty string, so
     // placeholder rows match. If every slot holds a contact, defaultIndex stays 0.
     for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
     {
         //FamRefNum equals null shows it's an empty contact
         if (dt_ContactTable.Rows[i]["FamRefNum"].ToString() == "")
         {
             defaultIndex = i;
             break;
         }
     }
     ddl_contact.SelectedIndex = defaultIndex;
     int current_family_number;
     // After padding, row i holds FamilyNumber i + 1, so the index plus one is the family number
     // shown. Selecting index 3 labels the contact as family number 4.
     current_family_number = defaultIndex + 1;
     lbl_contact_family_number.Text = current_family_number.ToString();
     // Update() re-renders the contact UpdatePanel so the new list and label reach the browser on
     // a partial postback.
     update_panel_contact.Update();
 }

 /// <summary>
 /// Restores dt_ContactTable from SessionContactTable, rebinds the contact dropdown and reselects
 /// the given index, with no padding. The index is a position in that session table, so it only
 /// points at the intended contact if the row order has not changed since the selection was made.
 /// </summary>
 protected void LoadStudentContactTypes(short ddl_Selected_index)
 {

     //load contact types
     dt_ContactTable = SessionContactTable;

     ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
     ddl_contact.DataTextField = "RecordTypeDescription";
     ddl_contact.DataSource = dt_ContactTable;
     ddl_contact.DataBind();

     //select the contact user selected previously
     ddl_contact.SelectedIndex = ddl_Selected_index;
 }

 /// <summary>
 /// Binds the kindergarten group dropdown to the Text and Value columns returned by
 /// NorleTro.Student.LoadKindergartenGroups.
 /// </summary>
 protected void LoadKindergartenCodes()
 {
     //build dropdown
     // bind and build dropdown list...
     ddl_kindergarten_group.DataTextField = "Text";
     ddl_kindergarten_group.DataValueField = "Value";
     DataTable dt_group_table = NorleTro.Student.LoadKindergartenGroups();
     ddl_kindergarten_group.DataSource = dt_group_table;
     ddl_kindergarten_group.DataBind();
 }

 /// <summary>
 /// Binds the post-graduation activity dropdown to the Text and Value columns of its Student
 /// loader.
 /// </summary>
 protected void LoadPostGraduateActivity()
 {
     //build dropdown
     // bind and build dropdown list...
     ddl_postgraduation_activity.DataTextField = "Text";
     ddl_postgraduation_activity.DataValueField = "Value";
     DataTable dt_postgraduation_activity_table = NorleTro.Student.LoadPostGraduateActivity();
     ddl_postgraduation_activity.DataSource = dt_postgraduation_activity_table;
     ddl_postgraduation_activity.DataBind();
 }

 /// <summary>
 /// Binds the post-graduation determination dropdown the same way, from its own Student loader.
 /// </summary>
 protected void LoadPostGraduateActivityDetermination()
 {
     //build dropdown
     // bind and build dropdown list...
     ddl_postgraduation_activity_determination.DataTextField = "Text";
     ddl_postgraduation_activity_determination.DataValueField = "Value";
     DataTable dt_postgraduation_activity_determination_table = NorleTro.Student.LoadPostGraduateActivityDetermination();
     ddl_postgraduation_activity_determination.DataSource = dt_postgraduation_activity_determination_table;
     ddl_postgraduation_activity_determination.DataBind();
 }

 /// <summary>
 /// Copies the bus details for the location type selected in ddl_location_type from dt_BusInfoTable
 /// into the sixteen bus text boxes. It also marks the Bus tab header when any of those boxes has
 /// text. The filter only finds a match when dt_BusInfoTable holds rows such as those built by
 /// LoadStudentBusInfo.
 /// </summary>
 protected void LoadBusInfo()
 {
     string szLocationType = ddl_location_type.SelectedValue;
     // The selected position is kept in a hidden field so that it travels to the browser with the
     // page.
     hdn_bus_info_location_index.Value = ddl_location_type.SelectedIndex.ToString();
     //find row data and load it to bus info section
     string rowFilter = "LocationType=" + szLocationType;
     DataRow[] resultRows = dt_BusInfoTable.Select(rowFilter);

     if (resultRows.Length != 0)
     {
         txt_bus_location_description.Text = resultRows[0]["Description"].ToString();
         txt_route_bus_num.Text = resultRows[0]["RouteBusNumber"].ToString();
         txt_route_bus_driver.Text = resultRows[0]["RouteBusDriver"].ToString();
         txt_shuttle_bus.Text = resultRows[0]["ShuttleBus"].ToString();
         txt_shuttle_bus_driver.Text = resultRows[0]["ShuttleBusDriver"].ToString();
         txt_authorized_by.Text = resultRows[0]["AuthorizedBy"].ToString();
         txt_date_authorized.Text = resultRows[0]["DateAuthorized"].ToString();
         txt_bus_note.Text = resultRows[0]["BusNote"].ToString();
         txt_route_bus_pickup_time_am.Text = resultRows[0]["RouteBusPickupTimeAM"].ToString();
         txt_route_bus_pickup_location_am.Text = resultRows[0]["RouteBusPickupLocationAM"].ToString();
         txt_route_bus_pickup_time_pm.Text = resultRows[0]["RouteBusPickupTimePM"].ToString();
         txt_route_bus_pickup_location_pm.Text = resultRows[0]["RouteBusPickupLocationPM"].ToString();
         txt_hard_surface_pickup_time_am.Text = resultRows[0]["HardSurfacePickupTimeAM"].ToString();
         txt_hard_surface_pickup_location_am.Text = resultRows[0]["HardSurfacePickupLocationAM"].ToString();
         txt_hard_surface_pickup_time_pm.Text = resultRows[0]["HardSurfacePickupTimePM"].ToString();
         txt_hard_surface_pickup_location_pm.Text = resultRows[0]["HardSurfacePickupLocationPM"].ToString();
         //we want to highlight the tab if any field has value
         if (txt_bus_location_description.Text != "" ||
             txt_route_bus_num.Text != "" ||
             txt_route_bus_driver.Text != "" ||
             txt_shuttle_bus.Text != "" ||
             txt_shuttle_bus_driver.Text != "" ||
             txt_authorized_by.Text != "" ||
             txt_date_authorized.Text != "" ||
             txt_bus_note.Text != "" ||
             txt_route_bus_pickup_time_am.Text != "" ||
             txt_route_bus_pickup_location_am.Text != "" ||
             txt_route_bus_pickup_time_pm.Text != "" ||
             txt_route_bus_pickup_location_pm.Text != "" ||
             txt_hard_surface_pickup_time_am.Text != "" ||
             txt_hard_surface_pickup_location_am.Text != "" ||
             txt_hard_surface_pickup_time_pm.Text != "" ||
             txt_hard_surface_pickup_location_pm.Text != "")
         {
             // This test runs after the boxes are filled, so it checks the values just copied,
             // where a DBNull column has become an empty string. Any non-empty field wraps the
             // header text in a highlighted span.
             div_bus_tab_header.InnerHtml = "<span style='background:#00FFFF'>Bus</span>";
         }
         else
         {
             // When every field is empty, inline styles on the header are cleared and the plain
             // 'Bus' text is restored.
             div_bus_tab_header.Style.Clear();
             div_bus_tab_header.InnerHtml = "Bus";
         }
     }
     else
     {
         // There is no row for the selected type, so every box is blanked; a null Text reads back
         // as an empty string. The tab header keeps whatever it showed before.
         txt_bus_location_description.Text = null;
         txt_route_bus_num.Text = null;
         txt_route_bus_driver.Text = null;
         txt_shuttle_bus.Text = null;
         txt_shuttle_bus_driver.Text = null;
         txt_authorized_by.Text = null;
         txt_date_authorized.Text = null;
         txt_bus_note.Text = null;
         txt_route_bus_pickup_time_am.Text = null;
         txt_route_bus_pickup_location_am.Text = null;
         txt_route_bus_pickup_time_pm.Text = null;
         txt_route_bus_pickup_location_pm.Text = null;
         txt_hard_surface_pickup_time_am.Text = null;
         txt_hard_surface_pickup_location_am.Text = null;
         txt_hard_surface_pickup_time_pm.Text = null;
         txt_hard_surface_pickup_location_pm.Text = null;
     }
 }

    #endregion
}
