/*
 * Builds a student lookup XML export from the student, contact, phone and lunch tables and hands
 * it to a shared text-file exporter. Export_XML runs one SQL query, then walks its rows and writes
 * the document one line at a time into a single-column DataTable. CreateStartStr, CreateValStr and
 * CreateEndStr produce the tags, and MassageStringForPermittedCharactersOnly filters and escapes
 * the free-text values. The finished table and the file settings are stored in Session before
 * ExportFile_To_Text is called. Page_Load only sets the starting panel state and registers the
 * capture button for full postbacks.
 */
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using TelmeLio;
using PrireTia;

public partial class rocketscan_student_file : System.Web.UI.Page
{
    //for file writing
    private const Int32 k_xml_permitted = 1;
    /// <summary>
    /// Selector values for MassageStringForPermittedCharactersOnly, each choosing one
    /// permitted-character list there. This one allows letters, hyphen, apostrophe and space, so
    /// digits in a name become spaces.
    /// </summary>
    private const Int32 k_alpha_dash_apostrophe = 2;
    /// <summary>
    /// Letters, digits and space only; any punctuation becomes a space.
    /// </summary>
    private const Int32 k_alphanumeric = 3;
    /// <summary>
    /// Digits only. Unlike the other selectors, other characters are dropped instead of replaced,
    /// so "(555) 123-4567" becomes "5551234567".
    /// </summary>
    private const Int32 k_numeric = 4;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering btn_capture as a postback control gives it a full page postback even inside
        // the UpdatePanel, which a response carrying a file download needs.
        ScriptManager thisScriptManager = ScriptManager.GetCurrent(Page);

        Int16 currentSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        thisScriptManager.RegisterPostBackControl(btn_capture);


        // On first load only, the not-in-district panel is shown and the in-district panel hidden;
        // later postbacks do not reset them.
        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            //Security
            CurrentUserSettings.GetCurrentUserPriv(9);
        }
    }

    //file structure functions, features
    protected string CreateStartStr(string begin_str)
    {
        // Wraps the name in angle brackets and ends with a carriage return, so each record row is
        // one line. Passing "?xml version=... ?" yields the XML declaration.
        begin_str = "<" + begin_str + ">\r";

        return begin_str;
    }

    protected string CreateEndStr(string end_str)
    {
        end_str = "</" + end_str + ">\r";

        return end_str;
    }

    protected string CreateValStr(String variable_str, string val_str)
    {
        // An empty value gives an empty string, not an empty element: ("Grade","") returns ""
        // while ("Grade","5") returns "<Grade>5</Grade>\r". The value goes in as is, so free text
        // must be escaped beforehand.
        if (val_str.Length > 0)
        {
            variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">\r";
        }
        else
        {
            variable_str = "";
        }

        return variable_str;
    }

    protected string checkBool(string boolVal)
    {
        // Only the exact strings "False" and "0" map to "false". Anything else, including "false",
        // "no" or an empty string, yields "true".
        string retStr = "true";
        if (boolVal == "False" || boolVal == "0")
        {
            retStr = "false";
        }

        return retStr;
    }

    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, Int32 whichString)
    {
        // massage string for only permitted characters

        string listStr1 = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";

        // listStr1, used for k_xml_permitted and for any unknown selector, keeps printable ASCII
        // punctuation, including the quote, ampersand, apostrophe and angle brackets that the
        // second loop escapes. Tabs, line breaks and non-ASCII letters are not in it and become
        // spaces.
        string listStr2 = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";

        string listStr3 = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";

        string listStr4 = "0123456789";


        string permittedStr = "";

        // This switch only picks the list. An unknown selector falls back to listStr1 here but
        // matches no case in the filtering switch below, so its characters are only escaped.
        switch (whichString)
        {
            case k_xml_permitted:
                permittedStr = listStr1;
                break;
            case k_alpha_dash_apostrophe:
                permittedStr = listStr2;
                break;
            case k_alphanumeric:
                permittedStr = listStr3;
                break;
            case k_numeric:
                permittedStr = listStr4;
                break;
            default:
                permittedStr = listStr1;
                break;
        }

        {
            // Trimming happens before filtering, so a disallowed character at either end becomes a
            // space that stays: "Ann!" with the name selector gives "Ann ".
            String tempStr = TempStr_str.Trim();
            char[] charctSplit;
            charctSplit = tempStr.ToCharArray();
            string tempStr2 = "";

            for (int v = 0; v < charctSplit.Length; v++)
            {
                Boolean isPermitted = permittedStr.Contains(charctSplit[v].ToString());
                switch (whichString)
                {
                    case k_xml_permitted:
                    case k_alpha_dash_apostrophe:
                    case k_alphanumeric:
                        if (!isPermitted)
                        {
                            // Replacing in place keeps the array length, whereas numeric mode
                            // below builds a new, shorter string from the digits it keeps.
                            charctSplit[v] = (char)32;
                        }
                        break;
                    case k_numeric:
                        if (isPermitted)
                        {
                            tempStr2 += charctSplit[v].ToString();
                        }
                        break;
                }
            }

            if (whichString == k_numeric)
            {
                // The filtered digits replace the array so the escaping loop sees only them; input
                // with no digits ends as an empty string.
                charctSplit = tempStr2.ToCharArray();
            }


            tempStr = "";

            // For the four known selectors every remaining character is ASCII, so each maps to one
            // byte and bytes[v] lines up with charctSplit[v]. The values tested below are the
            // ASCII codes of double quote, ampersand, apostrophe, less-than and greater-than.
            byte[] bytes = Encoding.ASCII.GetBytes(charctSplit);

            for (int v = 0; v < charctSplit.Length; v++)
            {
                // Each XML-special character becomes its predefined entity. With the name
                // selector, O'Neil becomes O&apos;Neil; with k_xml_permitted, "A&B" becomes
                // A&amp;B.
                if (bytes[v] == 34)
                {
                    tempStr += "&quot;";
                }
                else if (bytes[v] == 38)
                {
                    tempStr += "&amp;";
                }
                else if (bytes[v] == 39)
                {
                    tempStr += "&apos;";
                }
                else if (bytes[v] == 60)
                {
                    tempStr += "&lt;";
                }
                else if (bytes[v] == 62)
                {
                    tempStr += "&gt;";
                }
                else
                {
                    tempStr += charctSplit[v].ToString();
                }
            }

            return tempStr;
        }
    }

    protected void Export_XML(object sender, EventArgs e)
    {
        // export file
        String studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // The student and lunch table names come from GetAYearTablename, while the contact and
        // phone tables below use fixed names.
        String studentLunchTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        String studentLunchTransactionsTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        String studentLunchTransactionsDetailTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        String StuContactRefOtherTableName = "StuContactRefOther";
        String StuContactRefTableName = "StuContactRef";
        String ContactsTableName = "Contacts";
        String ContactsPhonesTableName = "ContactsPhones";

        // licenseState goes to getStateIDColumn, whose result is spliced into both SELECT lists
        // just before AS StateID.
        string licenseState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, Convert.ToChar("0"));
        Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, Convert.ToChar("0"));
        Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, Convert.ToChar("0"));
        String licYearAsOfFall = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, Convert.ToChar("0"));

        int currentSchoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        {
            String TempStr_str = DateTime.Now.Date.Year.ToString().PadLeft(4, Convert.ToChar("0")) + DateTime.Now.Date.Month.ToString().PadLeft(2, Convert.ToChar("0")) + DateTime.Now.Date.Day.ToString().PadLeft(2, Convert.ToChar("0"));
            String fileName_str = "StudentLookup";

            DataTable TempDataTable = new DataTable();

            DataColumn TempColumn = new DataColumn();
            TempColumn.DataType = System.Type.GetType("System.String");
            TempColumn.ColumnName = "Record";
            TempDataTable.Columns.Add(TempColumn);

            // Two SELECTs joined by UNION cover students outside grade 98 who have a
            // StuContactRefOther row. The first pairs each student with contacts linked by record
            // type 7. The second covers students with no type 7 link and uses type 1 contacts
            // flagged for mailings, taken from their lowest FamilyNumber. A student with neither
            // kind of link is absent. MealStatus maps P to 0, F to 1, R to 2, and anything else,
            // or no lunch row, to 0. Rows sort by last name with apostrophes ignored, then by
            // first name.
            string select_str = "SELECT " +
                "  s.LastName " +
                ", s.FirstName " +
                ", s.Grade " +
                ", s.BuildingNumber AS SchoolID" +
                ", s.StudentID" +
                DalmeVia.Utilities.getStateIDColumn(licenseState) + " AS StateID" +
                ", Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " +
                ", (CASE WHEN sl.LunchStatus = 'P' THEN '0' WHEN sl.LunchStatus = 'R' THEN '2' WHEN sl.LunchStatus = 'F' THEN '1' ELSE '0' END) AS MealStatus " +
                ", sltd.ApplicationID AS POSAppID" +
                ", (CASE WHEN slt2.StuRefNum IS NULL THEN '0' ELSE '1' END) AS DirectCert" +
                ", c.FamRefNum AS HouseholdID" +
                ", c.firstname AS ContactFirstName" +
                ", c.lastname AS ContactLastName" +
                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName" +
                ", c.Address" +
                ", c.Address2" +
                ", c.City" +
                ", c.State" +
                ", c.Zip" +
                ", (CASE WHEN scr.Description IS NOT NULL THEN scr.Description ELSE '' END) AS Relation" +
                ", (CASE WHEN p1.number IS NOT NULL THEN p1.number ELSE '' END) AS Phone1" +
                ", (CASE WHEN p2.number IS NOT NULL THEN p2.number ELSE '' END) AS Phone2" +
                ", (CASE WHEN c.email IS NOT NULL THEN c.email ELSE '' END) AS Email " +
                "FROM " + studentTableName + " s " +
                "JOIN " + StuContactRefOtherTableName + " scro ON scro.sturefnum=s.sturefnum " +
                "JOIN " + StuContactRefTableName + " scr ON s.sturefnum=scr.sturefnum AND scr.recordtype=7 " +
                "JOIN " + ContactsTableName + " c ON scr.famrefnum=c.famrefnum " +
                "LEFT JOIN " + studentLunchTableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                "LEFT JOIN " + ContactsPhonesTableName + " p1 ON " +
                    "p1.famrefnum=c.famrefnum AND " +
                    "p1.id=(SELECT " +
                        "id " +
                        "FROM " + ContactsPhonesTableName + " " +
                        "WHERE famrefnum=c.famrefnum " +
                        "ORDER BY " +
                            "`Rank`," +
                            "id " +
                        "LIMIT 0,1) " +
                "LEFT JOIN " + ContactsPhonesTableName + " p2 ON " +
                    "p2.famrefnum=c.famrefnum AND " +
                    "p2.id=(SELECT " +
                        "id " +
                        "FROM " + ContactsPhonesTableName + " " +
                        "WHERE famrefnum=c.famrefnum " +
                        "ORDER BY " +
                            "`Rank`," +
                            "id " +
                        "LIMIT 1,1) " +
                "LEFT JOIN " + studentLunchTransactionsTableName + " slt ON slt.StuRefNum = s.StuRefNum AND slt.AutoSequenceID = (SELECT AutoSequenceID FROM " + studentLunchTransactionsTableName + " WHERE StuRefNum = s.StuRefNum AND TransactionType IN(4, 5, 6) AND DetailID IS NOT NULL ORDER BY TransactionDate DESC,AutoSequenceID DESC LIMIT 1) " +
                "LEFT JOIN " + studentLunchTransactionsDetailTableName + " sltd ON sltd.DetailID = slt.DetailID " +
                "LEFT JOIN " + studentLunchTransactionsTableName + " slt2 ON slt2.StuRefNum = s.StuRefNum AND slt2.TransactionType IN (10, 13) " +
                "WHERE s.Grade!=98 " +
                "GROUP BY s.StuRefNum, c.FamRefNum " +
                "UNION " +
                "SELECT " +
                "  s.LastName " +
                ", s.FirstName " +
                ", s.Grade " +
                ", s.BuildingNumber AS SchoolID" +
                ", s.StudentID" +
                DalmeVia.Utilities.getStateIDColumn(licenseState) + " AS StateID" +
                ", Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " +
                ", (CASE WHEN sl.LunchStatus = 'P' THEN '0' WHEN sl.LunchStatus = 'R' THEN '2' WHEN sl.LunchStatus = 'F' THEN '1' ELSE '0' END) AS MealStatus " +
                ", sltd.ApplicationID AS POSAppID" +
                ", (CASE WHEN slt2.StuRefNum IS NULL THEN '0' ELSE '1' END) AS DirectCert" +
                ", c.FamRefNum AS HouseholdID" +
                ", c.firstname AS ContactFirstName" +
                ", c.lastname AS ContactLastName" +
                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName" +
                ", c.Address" +
                ", c.Address2" +
                ", c.City" +
                ", c.State" +
                ", c.Zip" +
                ", (CASE WHEN scr.Description IS NOT NULL THEN scr.Description ELSE '' END) AS Relation" +
                ", (CASE WHEN p1.number IS NOT NULL THEN p1.number ELSE '' END) AS Phone1" +
                ", (CASE WHEN p2.number IS NOT NULL THEN p2.number ELSE '' END) AS Phone2" +
                ", (CASE WHEN c.email IS NOT NULL THEN c.email ELSE '' END) AS Email " +
                "FROM " + studentTableName + " s " +
                "JOIN " + StuContactRefOtherTableName + " scro ON scro.sturefnum=s.sturefnum " +
                "JOIN " + StuContactRefTableName + " scr ON s.sturefnum=scr.sturefnum AND scr.recordtype=1 AND scr.isincludeinmailings=1 AND scr.FamilyNumber=(SELECT FamilyNumber FROM " + StuContactRefTableName + " WHERE StuRefNum=s.StuRefNum ORDER BY FamilyNumber LIMIT 1) " +
                "JOIN " + ContactsTableName + " c ON scr.famrefnum=c.famrefnum " +
                "LEFT JOIN " + studentLunchTableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                "LEFT JOIN " + ContactsPhonesTableName + " p1 ON " +
                    "p1.famrefnum=c.famrefnum AND " +
                    "p1.id=(SELECT " +
                        "id " +
                        "FROM " + ContactsPhonesTableName + " " +
                        "WHERE famrefnum=c.famrefnum " +
                        "ORDER BY " +
                            "`Rank`," +
                            "id " +
                        "LIMIT 0,1) " +
                "LEFT JOIN " + ContactsPhonesTableName + " p2 ON " +
                    "p2.famrefnum=c.famrefnum AND " +
                    "p2.id=(SELECT " +
                        "id " +
                        "FROM " + ContactsPhonesTableName + " " +
                        "WHERE famrefnum=c.famrefnum " +
                        "ORDER BY " +
                            "`Rank`," +
                            "id " +
                        "LIMIT 1,1) " +
                "LEFT JOIN " + studentLunchTransactionsTableName + " slt ON slt.StuRefNum = s.StuRefNum AND slt.AutoSequenceID = (SELECT AutoSequenceID FROM " + studentLunchTransactionsTableName + " WHERE StuRefNum = s.StuRefNum AND TransactionType IN(4, 5, 6) AND DetailID IS NOT NULL ORDER BY TransactionDate DESC,AutoSequenceID DESC LIMIT 1) " +
                "LEFT JOIN " + studentLunchTransactionsDetailTableName + " sltd ON sltd.DetailID = slt.DetailID " +
                "LEFT JOIN " + studentLunchTransactionsTableName + " slt2 ON slt2.StuRefNum = s.StuRefNum AND slt2.TransactionType IN (10, 13) " +
                "WHERE s.Grade!=98 AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + StuContactRefTableName + " WHERE RecordType = 7) " +
                "GROUP BY s.StuRefNum, c.FamRefNum " +
                "ORDER BY " +
                    "REPLACE(LastName, '''', '')," +
                    "FirstName;";

            DataTable TempDT2 = new DataTable();
            // Phone1 and Phone2 are the contact's first and second phones ordered by Rank, then id
            // (LIMIT 0,1 and 1,1). POSAppID comes from the newest type 4, 5 or 6 transaction that
            // has a DetailID. DirectCert is 1 when any type 10 or 13 transaction exists. GROUP BY
            // StuRefNum, FamRefNum keeps one row per student and contact, so a student with two
            // linked contacts yields two Student elements.
            TempDT2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_str);

            DataRow TempDR = TempDataTable.NewRow();

            string startStr = "?xml version=\"1.0\" encoding=\"utf-8\"?";

            // CreateStartStr adds the surrounding angle brackets, so the declaration text here
            // carries none of its own.
            TempDR["Record"] = CreateStartStr(startStr);
            TempDataTable.Rows.Add(TempDR);

            TempDR = TempDataTable.NewRow();
            // StudentLookup is the root element. Its closing tag is written after the loop, so
            // every Student element is nested inside it.
            TempDR["Record"] = CreateStartStr("StudentLookup");
            TempDataTable.Rows.Add(TempDR);
            string studentNumber_str = "";
            string lastName_str = "";
            string firstName_str = "";
            string birthDate_str = "";
            string grade_str = "";
            string mealStatus_str = "";
            string pos_str = "";
            string directCert_str = "";
            string household_str = "";
            string building_str = "";


            for (int i = 0; i < TempDT2.Rows.Count; i++)
            {
                // Each result row becomes one Student element, and the order of its children here
                // is their order in the file.
                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateStartStr("Student");
                TempDataTable.Rows.Add(TempDR);

                studentNumber_str = TempDT2.Rows[i]["StudentID"].ToString();

                TempDR = TempDataTable.NewRow();
                // StudentNumber and the other database codes written below are neither filtered
                // nor escaped, unlike names and guardian fields. When a code is empty, the row is
                // still added and holds an empty string.
                TempDR["Record"] = CreateValStr("StudentNumber", studentNumber_str);
                TempDataTable.Rows.Add(TempDR);


                // last name
                lastName_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["LastName"].ToString(), k_alpha_dash_apostrophe);

                // Names use the letters, hyphen and apostrophe filter, so digits and other
                // punctuation turn into spaces.
                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("LastName", lastName_str);
                TempDataTable.Rows.Add(TempDR);

                // first name
                firstName_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["FirstName"].ToString(), k_alpha_dash_apostrophe);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("FirstName", firstName_str);
                TempDataTable.Rows.Add(TempDR);

                // date of birth
                birthDate_str = TempDT2.Rows[i]["BirthDate"].ToString();

                // BirthDate is left out entirely when empty. Date_Format gives NULL for a missing
                // birth date, and ToString turns that into an empty string.
                if (birthDate_str.Length > 0)
                {
                    TempDR = TempDataTable.NewRow();
                    TempDR["Record"] = CreateValStr("BirthDate", birthDate_str);
                    TempDataTable.Rows.Add(TempDR);
                }

                // grade
                grade_str = TempDT2.Rows[i]["Grade"].ToString();

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("Grade", grade_str);
                TempDataTable.Rows.Add(TempDR);

                // directCert
                directCert_str = TempDT2.Rows[i]["DirectCert"].ToString();

                // The query's CASE always yields "0" or "1", so this element is always present.
                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("DirectCert", directCert_str);
                TempDataTable.Rows.Add(TempDR);

                // pos_str
                pos_str = TempDT2.Rows[i]["POSAppID"].ToString();

                // POSAppID is NULL when no qualifying transaction exists. Unlike BirthDate, a row
                // is still added, holding an empty string.
                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("POSAppID", pos_str);
                TempDataTable.Rows.Add(TempDR);

                // household_str
                household_str = TempDT2.Rows[i]["HouseholdID"].ToString();

                // HouseholdID is the contact's FamRefNum, so a student with two contacts carries a
                // different value in each of its Student elements.
                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("HouseholdID", household_str);
                TempDataTable.Rows.Add(TempDR);

                // building_str
                building_str = TempDT2.Rows[i]["SchoolID"].ToString();

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("SchoolID", building_str);
                TempDataTable.Rows.Add(TempDR);

                // mealtStatus_str
                mealStatus_str = TempDT2.Rows[i]["MealStatus"].ToString();

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("MealStatus", mealStatus_str);
                TempDataTable.Rows.Add(TempDR);


                string guarAdd1_str = "";
                // Guardian fields use the widest filter, which keeps characters such as # and
                // comma in addresses and escapes XML-special ones.
                guarAdd1_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["Address"].ToString(), k_xml_permitted);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("GuardianAddress", guarAdd1_str);
                TempDataTable.Rows.Add(TempDR);

                string guarCity_str = "";
                guarCity_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["City"].ToString(), k_xml_permitted);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("GuardianCity", guarCity_str);
                TempDataTable.Rows.Add(TempDR);

                string guarState_str = "";
                guarState_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["State"].ToString(), k_xml_permitted);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("GuardianState", guarState_str);
                TempDataTable.Rows.Add(TempDR);

                string guarZip_str = "";
                guarZip_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["Zip"].ToString(), k_xml_permitted);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("GuardianZip", guarZip_str);
                TempDataTable.Rows.Add(TempDR);



                string guarEmail_str = "";
                // Email keeps @ and dots under this filter. The element is omitted when the
                // query's CASE returned an empty string for a missing email.
                guarEmail_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["Email"].ToString(), k_xml_permitted);

                if (guarEmail_str.Length > 0)
                {
                    TempDR = TempDataTable.NewRow();
                    TempDR["Record"] = CreateValStr("GuardianEmail", guarEmail_str);
                    TempDataTable.Rows.Add(TempDR);
                }

                string guarPhone1_str = "";
                // The query returns an empty string when the contact has fewer phones. Phone1
                // always gets a row, while Phone2 gets one only when present.
                guarPhone1_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["Phone1"].ToString(), k_xml_permitted);

                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateValStr("GuardianPhone1", guarPhone1_str);
                TempDataTable.Rows.Add(TempDR);

                string guarPhone2_str = "";
                guarPhone2_str = MassageStringForPermittedCharactersOnly(TempDT2.Rows[i]["Phone2"].ToString(), k_xml_permitted);

                if (guarPhone2_str.Length > 0)
                {
                    TempDR = TempDataTable.NewRow();
                    TempDR["Record"] = CreateValStr("GuardianPhone2", guarPhone2_str);
                    TempDataTable.Rows.Add(TempDR);
                }


                TempDR = TempDataTable.NewRow();
                TempDR["Record"] = CreateEndStr("Student");
                TempDataTable.Rows.Add(TempDR);
            }

            TempDR = TempDataTable.NewRow();
            TempDR["Record"] = CreateEndStr("StudentLookup");
            TempDataTable.Rows.Add(TempDR);


            // ExportFile_To_Text takes only two flags, so the file name, an empty delimiter, zero
            // header rows and the table of lines are placed in Session before it is called.
            Session["ExportFileName"] = fileName_str + ".xml";
            Session["ExportFileDelimiter"] = "";
            Session["ExportFileHeaderRowCount"] = "0";
            Session["ExportFileDataTable"] = TempDataTable;

            PrireTia.Common.ExportFile_To_Text(false, false);
        }
    }
}
