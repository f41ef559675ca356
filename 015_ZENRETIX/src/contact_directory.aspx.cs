/*
 * Builds an on-screen directory of the contacts of one chosen contact type, and a CSV export of
 * the same people. On the first request it loads the user's privileges and fills the contact-type
 * drop-down. The search button runs three queries (contacts, their students, their phones), links
 * them by FamRefNum in a DataSet and binds the contacts to an outer repeater. That repeater's
 * ItemDataBound handler then binds the nested student and phone repeaters from the two relations.
 * The export button runs one flattened query instead, puts each stored password through
 * DecryptPassword and hands the table to a shared exporter through session values. Both paths
 * limit rows to the current building unless the user is logged into the district.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelmeLio;
using System.Data;
using Telerik.Web.UI;
using System.Net.Mail;
using BririVio;
using NorleTro;

public partial class contact_directory : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A control registered with RegisterPostBackControl does a full postback even inside an
        // update panel, and the export needs that to send a file in the response. It is registered
        // on every request, not only the first.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!(Page.IsPostBack))
        {
            int building_number = 8;
            // Privileges are loaded only on the first request, before the drop-down is filled. The
            // fixed number passed in is used as it stands.
            CurrentUserSettings.GetCurrentUserPriv(building_number);
            // The drop-down is filled only on the first request, so later postbacks depend on the
            // control keeping its items and its selection between requests.
            LoadContactTypes();
        }
    }

    protected void LoadContactTypes()
    {
        // The data source must supply columns named "Text" and "Value", and these field names must
        // be set before DataBind.
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";

        DataTable contactTypes = Student.LoadContactTypes();
        ddl_contact_type.DataSource = contactTypes;
        ddl_contact_type.DataBind();

        // The two items are dropped only when Lic_Fees returns false. They are removed after
        // binding, so the removal has to follow DataBind.
        if (!Lic_Specs.Lic_Fees())
        {
            // Remove SchoolPay, SchoolPay Billing contact types
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
        }
    }

    #region Gridview Events
    /// <summary>
    /// Runs three queries that share the same FROM, join and WHERE shape, so every student row and
    /// phone row carries a FamRefNum that also appears in the contacts result. It then builds the
    /// DataSet the repeaters read through the relations.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string str_sql = "";

        // table names
        string st_table = SqlTableDefinitions.GetAYearTablename("Students");
        // Only the students table name goes through GetAYearTablename. The contact, phone and
        // lookup tables use fixed names.
        string ct_table = "StuContactRef";
        string con_table = "Contacts";
        string cp_table = "ContactsPhones";
        string ptypes_table = "static_phonetypes";
        string sc_ct_table = "StuContactRefOther";
        string kg_table = "static_kindergartengroups";

        // Convert.ToInt16 throws a FormatException when the selected value is empty or not
        // numeric. The resulting number is written straight into each join condition below.
        int contact_type = Convert.ToInt16(ddl_contact_type.SelectedValue);

        // The null-conditional operator keeps this from throwing when nothing is selected; the
        // title then reads "Directory of  Contacts".
        lbl_report_title.Text = "Directory of " + ddl_contact_type.SelectedItem?.ToString() + " Contacts";

        string district_restrictions = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // The restriction is appended after the parenthesised membership test, so it is ANDed
            // with the whole OR. For example, a lic_Number of 12 adds "AND s.DbBuildingNumber =
            // 12".
            district_restrictions = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        #region create Contacts sql select

        // DISTINCT collapses the repeats that come from one contact being linked to several
        // students. TRIM only strips the edges, so a missing Title gives "Ann Lee" rather than "
        // Ann Lee", while a missing FirstName still leaves two spaces in the middle. IFNULL keeps
        // CONCAT from returning NULL when one part is missing.
        str_sql = "SELECT DISTINCT "
                            + "c.FamRefNum , "
                            + "TRIM(CONCAT(IFNULL(c.Title, ''),' ',IFNULL(c.FirstName, ''),' ',IFNULL(c.LastName, ''))) AS ContactName , "
                            + "c.Address , c.Address2 , "
                            + "CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ , "
                            + "c.Email  AS ContactEmail1 , "
                            + "c.Email2 AS ContactEmail2 , "
                            + "c.Email3 AS ContactEmail3 , "
                            + "c.Email4 AS ContactEmail4 , "
                            + "c.Email5 AS ContactEmail5 , "
                            + "c.Email6 AS ContactEmail6 , "
                            + "c.Email7 AS ContactEmail7 , "
                            + "c.Email8 AS ContactEmail8 ";
        // The parentheses around "IsMember = 1 OR Grade = 98" make the building filter apply to
        // both cases. REPLACE removes apostrophes only for sorting, so "O'Neil" sorts as "ONeil".
        // In SQL, '''' is a single apostrophe.
        str_sql += "FROM " + st_table + " s "
                        + "        INNER JOIN " + ct_table + " scr ON s.StuRefNum = scr.StuRefNum "
                        + "                                        AND scr.RecordType = " + contact_type + " "
                        + "        INNER JOIN " + con_table + " c ON scr.FamRefNum = c.FamRefNum "
                        + "WHERE    (s.IsMember = 1 "
                        + "         OR s.Grade = 98) " + district_restrictions + " "
                        + "ORDER BY REPLACE(c.LastName, '''', ''), "
                        + "        c.FirstName;";

        #endregion

        System.Data.DataTable dtContacts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);
        // The table names identify the tables inside the DataSet, but the relations and the
        // binding below refer to the tables by index.
        dtContacts.TableName = "contacts";

        #region create students sql select

        // There is no DISTINCT here, and the inner join to StuContactRefOther drops any student
        // without a row in it. Grade becomes "Grade: Adult" for 98, "Grade: 0 (description)" for 0
        // and "Grade: 7" for 7. When no kindergarten group row matches a grade-0 student, MySQL's
        // CONCAT receives NULL and the whole Grade value is NULL. Missing middle or suffix names
        // leave trailing spaces in Name.
        str_sql = "SELECT    scr.FamRefNum , "
                        + "CONCAT(IFNULL(s.LastName, ''), ', ', IFNULL(s.FirstName, ''), ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS Name , "
                        + "CONCAT('Grade: ', (CASE WHEN s.Grade = 98 THEN 'Adult' WHEN s.Grade = 0 THEN CAST((CONCAT(s.Grade, ' (', kg.KindergartenGroupTypeDescription, ')')) AS CHAR) ELSE CAST(s.Grade AS CHAR) END)) AS Grade , "
                        + "scro.CellPhoneNumber , "
                        + "scro.EmailAddress AS StudentEmail1 , "
                        + "scro.EmailAddress2 AS StudentEmail2 ";
        str_sql += "FROM        " + st_table + " s "
                        + "        INNER JOIN " + ct_table + " scr ON s.StuRefNum = scr.StuRefNum "
                        + "                                        AND scr.RecordType = " + contact_type + " "
                        + "        INNER JOIN " + con_table + " c ON scr.FamRefNum = c.FamRefNum "
                        + "        INNER JOIN " + sc_ct_table + " scro ON s.StuRefNum = scro.StuRefNum "
                        + "        LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE       (s.IsMember = 1 "
                        + "             OR s.Grade = 98) " + district_restrictions + " "
                        + "ORDER BY s.Grade DESC, "
                        + "REPLACE(s.LastName, '''', ''), "
                        + "s.FirstName, "
                        + "s.MiddleName;";
        #endregion

        System.Data.DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);
        dtStudents.TableName = "students";

        #region create phones sql select
        // The LEFT JOIN keeps contacts that have no phones. They produce one row with NULL phone
        // fields, because FamRefNum still comes from the contact. DISTINCT removes the repeats
        // caused by multiple students, and rows come back in phone Rank order.
        str_sql = "SELECT DISTINCT "
                        + "c.FamRefNum , "
                        + "p.Number AS Phone , "
                        + "x.PhoneTypeDescription , "
                        + "p.Description ";
        str_sql += "FROM " + st_table + " s "
                    + "        INNER JOIN " + ct_table + " scr ON s.StuRefNum = scr.StuRefNum "
                    + "                                        AND scr.RecordType = " + contact_type + " "
                    + "        INNER JOIN " + con_table + " c ON scr.FamRefNum = c.FamRefNum "
                    + "        LEFT JOIN " + cp_table + " p ON p.FamRefNum = c.FamRefNum "
                    + "        LEFT JOIN " + ptypes_table + " x ON x.PhoneType = p.Type "
                    + "WHERE    (s.IsMember = 1 "
                    + "         OR s.Grade = 98) " + district_restrictions + " "
                    + "ORDER BY p.`Rank`;";
        #endregion

        System.Data.DataTable dtPhones = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);
        dtPhones.TableName = "phones";

        //Create the DataSet and add the tables and relationships
        System.Data.DataSet myDataSet = new System.Data.DataSet();
        // Tables are added in this order because the relations and the binding refer to indexes 0
        // (contacts), 1 (students) and 2 (phones).
        myDataSet.Tables.Add(dtContacts);
        myDataSet.Tables.Add(dtStudents);
        myDataSet.Tables.Add(dtPhones);

        // This DataRelation constructor also creates a unique constraint on the contacts'
        // FamRefNum and foreign-key constraints on the child tables. Relations.Add therefore
        // throws if a FamRefNum appears twice among the contacts, or if a child row has no parent
        // row. The relation names must match those used in rpt_contacts_ItemDataBound.
        System.Data.DataRelation myDataRelation1 = new System.Data.DataRelation("FamRefNum1", myDataSet.Tables[0].Columns["FamRefNum"], myDataSet.Tables[1].Columns["FamRefNum"]);
        System.Data.DataRelation myDataRelation2 = new System.Data.DataRelation("FamRefNum2", myDataSet.Tables[0].Columns["FamRefNum"], myDataSet.Tables[2].Columns["FamRefNum"]);
        myDataSet.Relations.Add(myDataRelation1);
        myDataSet.Relations.Add(myDataRelation2);

        // The repeater is bound to the DefaultView so that each item's DataItem is a DataRowView,
        // which the ItemDataBound handler needs in order to call CreateChildView.
        rpt_contacts.DataSource = myDataSet.Tables[0].DefaultView;
        rpt_contacts.DataBind();

        // Print becomes available only after a search has filled the report.
        this.btn_print.Enabled = true;
    }

    /// <summary>
    /// Header, footer and separator items have no DataItem, so only data items are handled. By the
    /// time this event is raised, the item's own data-binding expressions have already run, so
    /// lbl_ContactAddress2 already holds the bound Address2 text. A blank or whitespace-only
    /// address hides its placeholder.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt = (Repeater)e.Item.FindControl("rpt_students");
            // The students and phones of this contact are found through the relation names
            // "FamRefNum1" and "FamRefNum2".
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            rpt.DataBind();

            rpt = (Repeater)e.Item.FindControl("rpt_phones");
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
            rpt.DataBind();

            Label lbl_ContactAddress2 = (Label)e.Item.FindControl("lbl_ContactAddress2");
            PlaceHolder ph_ContactAddress2 = (PlaceHolder)e.Item.FindControl("ph_ContactAddress2");
            if (lbl_ContactAddress2.Text.Trim().Length == 0)
            {
                ph_ContactAddress2.Visible = false;
            }
        }
    }

    /// <summary>
    /// Produces one flat table with a row for every combination of contact, phone and student. A
    /// contact with 2 phones and 3 students therefore gives 6 rows, each repeating the contact
    /// columns. The rows are then written out through the session-based exporter.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string str_sql = "";

        // table names
        string st_table = SqlTableDefinitions.GetAYearTablename("Students");
        string ct_table = "StuContactRef";
        string con_table = "Contacts";
        string cp_table = "ContactsPhones";
        string ptypes_table = "static_phonetypes";
        string sc_ct_table = "StuContactRefOther";
        string kg_table = "static_kindergartengroups";

        // The building number is converted here even for district users, but it is used only when
        // the district restriction is applied.
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int contact_type = Convert.ToInt16(ddl_contact_type.SelectedValue);

        lbl_report_title.Text = "Directory of " + ddl_contact_type.SelectedItem?.ToString() + " Contacts";

        string district_restrictions = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            district_restrictions = "AND s.DbBuildingNumber = " + building_number + " ";
        }

        str_sql = "SELECT DISTINCT "
                        + "c.FamRefNum , "
                        + "TRIM(CONCAT(IFNULL(c.Title, ''),' ',IFNULL(c.FirstName, ''),' ',IFNULL(c.LastName, ''))) AS ContactName , "
                        + "c.Address , c.Address2 , "
                        + "CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ , "
                        + "p.Number AS Phone , "
                        + "x.PhoneTypeDescription , "
                        + "p.Description , "
                        + "c.Email  AS ContactEmail1 , "
                        + "c.Email2 AS ContactEmail2 , "
                        + "c.Email3 AS ContactEmail3 , "
                        + "c.Email4 AS ContactEmail4 , "
                        + "c.Email5 AS ContactEmail5 , "
                        + "c.Email6 AS ContactEmail6 , "
                        + "c.Email7 AS ContactEmail7 , "
                        + "c.Email8 AS ContactEmail8 , "
                        + "c.UserName , "
                        + "c.ParentPassword AS Password , "
                        + "s.LastName , "
                        + "s.FirstName , "
                        + "(CASE WHEN s.Grade = 98 THEN 'Adult' WHEN s.Grade = 0 THEN CAST((CONCAT(s.Grade, ' (', kg.KindergartenGroupTypeDescription, ')')) AS CHAR) ELSE CAST(s.Grade AS CHAR) END) AS Grade , "
                        + "scro.CellPhoneNumber , "
                        + "scro.EmailAddress AS StudentEmail1 , "
                        + "scro.EmailAddress2 AS StudentEmail2 ";
        // Here the RecordType test sits in the ON clause of the StuContactRefOther join. Because
        // every join in the chain is INNER, it filters rows the same way a WHERE condition would.
        str_sql += "FROM " + st_table + " s "
                        + "        INNER JOIN " + ct_table + " scr ON s.StuRefNum = scr.StuRefNum "
                        + "        INNER JOIN " + sc_ct_table + " scro ON s.StuRefNum = scro.StuRefNum "
                        + "                                        AND scr.RecordType = " + contact_type + " "
                        + "        INNER JOIN " + con_table + " c ON scr.FamRefNum = c.FamRefNum "
                        + "        LEFT JOIN " + cp_table + " p ON p.FamRefNum = c.FamRefNum "
                        + "        LEFT JOIN " + ptypes_table + " x ON x.PhoneType = p.Type "
                        + "        LEFT JOIN " + kg_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                        + "WHERE    (s.IsMember = 1 "
                        + "         OR s.Grade = 98) " + district_restrictions + " "
                        + "ORDER BY REPLACE(c.LastName, '''', ''), "
                        + "        c.FirstName, "
                        + "        p.`Rank`, "
                        + "s.Grade DESC, "
                        + "REPLACE(s.LastName, '''', ''), "
                        + "s.FirstName, "
                        + "s.MiddleName;";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        // A NULL password becomes "" through ToString, so both NULL and empty values skip
        // decryption and are written back as "". Every other value is replaced in the table with
        // the output of DecryptPassword before export.
        foreach (DataRow dr in dt.Rows)
        {
            string sEncryptedPassword = dr["Password"].ToString();
            string sDecryptedPassword = "";
            if (sEncryptedPassword != "")
            {
                sDecryptedPassword = AESEncryption.DecryptPassword(sEncryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.STUDENT_SIDE_LOGIN_PASSWORD));
            }
            dr["Password"] = sDecryptedPassword;
        }

        // add list to session and export it
        Session["ExportFileName"] = "Contacts.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Session["ExportFileDataTable"] = dt;
        // Called last, after the file name, delimiter, header-row count and table have all been
        // placed in the session.
        PrireTia.Common.ExportFile_To_Text();

    }

    #endregion
}
