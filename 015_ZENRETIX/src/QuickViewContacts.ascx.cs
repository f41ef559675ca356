/*
 * Shows the contacts linked to the student whose reference number is in session, unless the user's
 * general-data privilege hides them. LoadGeneralData loads the student's general data, picks the
 * building numbers to search, runs one contact query per building and merges the results. It links
 * students and contacts through a StuRefNum relation and masks passwords when the password
 * privilege requires it. Only the contact table is bound to the repeater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using MySql.Data.MySqlClient;

using PrireTia;
using BririVio;
using TelmeLio;
using NorleTro;

using RalraTo;

public partial class controls_QuickViewContacts : System.Web.UI.UserControl
{
    /// <summary>
    /// ViewState-backed, returning an empty string when unset so callers never see null.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string text = (string)ViewState["StuRefNum"];
            if (text != null)
            {
                return text;
            }
            return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// A privilege level of 3 shows the no-access placeholder and skips the session read and all
    /// queries.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        #region User Privileges
        if (CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv == 3)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            return;
        }
        #endregion

        // The session entry must exist, or ToString throws. The text is used unchanged in several
        // SQL strings.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        LoadGeneralData(pStuRefNum);
    }

    protected void LoadGeneralData(string StuRefNum)
    {
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");

        string tbl_Contacts = "Contacts";
        string tbl_StuContactRef = "StuContactRef";
        string tbl_static_contacttypes = "static_contacttypes";
        string tbl_ContactsPhones = "ContactsPhones";
        string tbl_static_phonetypes = "static_phonetypes";

        string tbl_static_buildings = SqlTableDefinitions.GetAYearTablename("static_buildings");

        long dist_Number = Lic_Specs.GetClientNumAsLong();
        string bldg_name = Lic_Specs.CurrentBuildingSpecs().BuildingName;
        string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());

        string dbYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The student table from this helper becomes the parent in the relation and must contain
        // StudentPassword for the masking step.
        DataTable dt_students = NorleTro.Student.LoadStudentGeneralData(
            StuRefNum,
            dbYear,
            DBconn);

        string where_conditionStuRefNum = "AND s.StuRefNum = " + StuRefNum + " ";

        string sqlQueryBuilding;

        // A district login searches every building when the reference is "0", or otherwise the
        // student's own building. A building login searches only its own building, returned as a
        // one-row constant SELECT.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            if (StuRefNum == "0")
            {
                sqlQueryBuilding = "SELECT BuildingNumber FROM " + tbl_static_buildings + ";";
            }
            else
            {
                sqlQueryBuilding = "SELECT DbBuildingNumber AS BuildingNumber FROM " + tbl_Students + " WHERE StuRefNum=" + StuRefNum + ";";
            }
        }
        else
        {
            sqlQueryBuilding = "SELECT " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AS BuildingNumber;";
        }

        DataTable dt_buildingList = DataAccess.RunSqlQuerywithDataTable(sqlQueryBuilding);

        // It starts empty, and Merge adds the missing columns from the first result, so the schema
        // comes from the query.
        DataTable dt_contacts = new DataTable();

        foreach (DataRow dr in dt_buildingList.Rows)
        {
            int dbBldNumState = Convert.ToInt32(dr["BuildingNumber"].ToString());

            // The eight phone slots come from separate LEFT JOINs on id 1 to 8. Address2, when
            // present, is appended after a line break tag. The two include flags become Y or N.
            string sqlQueryContact = "SELECT s.StuRefNum , scr.FamRefNum , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , (CASE WHEN c.Address2 IS NULL THEN c.Address ELSE CONCAT(c.Address,'<br/>',c.Address2) END) AS Address , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ , c.Email AS Email1 , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , c.ParentPassword , (CASE WHEN scr.IsIncludeInReports = 1 THEN 'Y' ELSE 'N' END) AS IsIncludeInReports , (CASE WHEN scr.IsIncludeInMailings = 1 THEN 'Y' ELSE 'N' END) AS IsIncludeInMailings , x.ContactTypeDescription , CONCAT(x1.PhoneTypeDescription, ':  ', (CASE WHEN cp1.Description <> '' THEN CONCAT(cp1.Number, ' (', cp1.Description, ')') ELSE cp1.Number END)) AS Phone1 , CONCAT(x2.PhoneTypeDescription, ':  ', (CASE WHEN cp2.Description <> '' THEN CONCAT(cp2.Number, ' (', cp2.Description, ')') ELSE cp2.Number END)) AS Phone2 , CONCAT(x3.PhoneTypeDescription, ':  ', (CASE WHEN cp3.Description <> '' THEN CONCAT(cp3.Number, ' (', cp3.Description, ')') ELSE cp3.Number END)) AS Phone3 , CONCAT(x4.PhoneTypeDescription, ':  ', (CASE WHEN cp4.Description <> '' THEN CONCAT(cp4.Number, ' (', cp4.Description, ')') ELSE cp4.Number END)) AS Phone4 , CONCAT(x5.PhoneTypeDescription, ':  ', (CASE WHEN cp5.Description <> '' THEN CONCAT(cp5.Number, ' (', cp5.Description, ')') ELSE cp5.Number END)) AS Phone5 , CONCAT(x6.PhoneTypeDescription, ':  ', (CASE WHEN cp6.Description <> '' THEN CONCAT(cp6.Number, ' (', cp6.Description, ')') ELSE cp6.Number END)) AS Phone6 , CONCAT(x7.PhoneTypeDescription, ':  ', (CASE WHEN cp7.Description <> '' THEN CONCAT(cp7.Number, ' (', cp7.Description, ')') ELSE cp7.Number END)) AS Phone7 , CONCAT(x8.PhoneTypeDescription, ':  ', (CASE WHEN cp8.Description <> '' THEN CONCAT(cp8.Number, ' (', cp8.Description, ')') ELSE cp8.Number END)) AS Phone8 , scr.Description FROM " + tbl_Students + " s JOIN " + tbl_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tbl_Contacts + " c ON c.FamRefNum = scr.FamRefNum LEFT JOIN " + tbl_static_contacttypes + " x ON scr.RecordType = x.ContactType LEFT JOIN " + tbl_ContactsPhones + " cp1 ON scr.FamRefNum = cp1.FamRefNum AND cp1.id = 1 LEFT JOIN " + tbl_static_phonetypes + " x1 ON cp1.type = x1.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp2 ON scr.FamRefNum = cp2.FamRefNum AND cp2.id = 2 LEFT JOIN " + tbl_static_phonetypes + " x2 ON cp2.type = x2.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp3 ON scr.FamRefNum = cp3.FamRefNum AND cp3.id = 3 LEFT JOIN " + tbl_static_phonetypes + " x3 ON cp3.type = x3.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp4 ON scr.FamRefNum = cp4.FamRefNum AND cp4.id = 4 LEFT JOIN " + tbl_static_phonetypes + " x4 ON cp4.type = x4.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp5 ON scr.FamRefNum = cp5.FamRefNum AND cp5.id = 5 LEFT JOIN " + tbl_static_phonetypes + " x5 ON cp5.type = x5.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp6 ON scr.FamRefNum = cp6.FamRefNum AND cp6.id = 6 LEFT JOIN " + tbl_static_phonetypes + " x6 ON cp6.type = x6.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp7 ON scr.FamRefNum = cp7.FamRefNum AND cp7.id = 7 LEFT JOIN " + tbl_static_phonetypes + " x7 ON cp7.type = x7.phonetype LEFT JOIN " + tbl_ContactsPhones + " cp8 ON scr.FamRefNum = cp8.FamRefNum AND cp8.id = 8 LEFT JOIN " + tbl_static_phonetypes + " x8 ON cp8.type = x8.phonetype WHERE s.DbBuildingNumber = " + dbBldNumState + " " + where_conditionStuRefNum + ";";

            dt_contacts.Merge(DataAccess.RunSqlQuerywithDataTable(sqlQueryContact));
        }

        DataSet ds = new DataSet();
        ds.Tables.Add(dt_students);
        ds.Tables[0].TableName = "Student";
        ds.Tables.Add(dt_contacts);
        ds.Tables[1].TableName = "Contact";

        // With default constraints, every contact StuRefNum must exist in the student table, or
        // Relations.Add throws.
        DataRelation relation_STU_CONTACT_REF = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);

        ds.Relations.Add(relation_STU_CONTACT_REF);

        #region User Privileges
        // Passwords are overwritten before binding, so at level 3 the repeater only ever receives
        // the masked text.
        if (CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv == 3)
        {
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ds.Tables[0].Rows[i]["StudentPassword"] = "XXXX";
            }

            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                ds.Tables[1].Rows[i]["ParentPassword"] = "XXXX";
            }
        }
        #endregion

        // Contacts are bound directly, one repeater item per contact row and phone combination
        // returned by the query.
        rpt_contacts.DataSource = ds.Tables[1].DefaultView;
        rpt_contacts.DataBind();
    }

    /// <summary>
    /// Binds the nested contacts repeater of each data item through the "StuRefNum" relation built
    /// in LoadGeneralData. Header and footer items are skipped because they carry no DataItem.
    /// </summary>
    protected void rpt_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        string dataVal = Request.QueryString["dataVal"];
        Lic_Specs.CurrentBuildingSpecs();

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_contacts_nested = (Repeater)e.Item.FindControl("rpt_contacts");
            DataRowView data_row = (DataRowView)e.Item.DataItem;
            rpt_contacts_nested.DataSource = data_row.CreateChildView("StuRefNum");
            rpt_contacts_nested.DataBind();
        }
    }
}
