/*
 * For one form chosen in a drop-down, lists every contact assigned that form with a signature
 * image if one exists, and under each contact lists their students. It also exports the same data
 * to CSV with one row per student. LoadForms fills the drop-down, and LoadFormData reads its
 * selected value together with the sort radio list, so LoadForms must run first. Changing either
 * control reruns LoadFormData and refreshes the update panel. Contacts and students go into two
 * tables related by FamRefNum, and the repeater's ItemDataBound handler renders each signature and
 * binds the nested students.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using TelmeLio;
using System.Data;
using PrireTia;
using GalmeNia;

public partial class contact_forms_signatures : System.Web.UI.Page
{
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request so the export button always does a full postback, which a
        // file download needs.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        
        if (!(Page.IsPostBack))
        {
            // logged into parent portal or district, unauthorized user
            if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 3)
            {
                // Response.Redirect with one argument ends the request, so the loads below do not
                // run for a redirected user.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // sort repeater by contact name
            rbl_sort.SelectedValue = "C";

            // LoadFormData reads ddl_forms.SelectedValue, so the drop-down must be filled first.
            // With forms ordered by name, the first name alphabetically is selected by default.
            LoadForms();
            LoadFormData();
            update_panel_main.Update();

        }
    }

    #endregion

    #region Methods
    protected void LoadForms()
    {
        string contactFormsTablename = SqlTableDefinitions.GetAYearTablename("ContactForms");

        // get all forms that were uploaded for families to sign
        System.Data.DataTable dt = new System.Data.DataTable();
        // The alias keeps the column name FormID, which matches the DataValueField set below.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormID AS FormID , FormName FROM " + contactFormsTablename + " ORDER BY FormName ");
        ddl_forms.DataValueField = "FormID";
        ddl_forms.DataTextField = "FormName";
        ddl_forms.DataSource = dt;
        ddl_forms.DataBind();
    }

    /// <summary>
    /// Reloads the contacts and students for the selected form in the chosen order. If the selected
    /// value is not an integer, for example when there are no forms, nothing is queried and the
    /// repeater is not rebound.
    /// </summary>
    protected void LoadFormData()
    {
        string contactFormsTablename = SqlTableDefinitions.GetAYearTablename("ContactForms");
        string contactFormsSignaturesTablename = SqlTableDefinitions.GetAYearTablename("ContactFormSignatures");
        string contactFormsContactsTablename = SqlTableDefinitions.GetAYearTablename("ContactFormsContacts");
        string contactTablename = "Contacts";
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefTablename = "StuContactRef";

        string formID = ddl_forms.SelectedValue;
        string sortColumn = rbl_sort.SelectedValue;

        // determine sorting
        string orderBy = "";
        // "S" puts signature order ahead of name order. In MySQL, NULLs sort last under DESC, so
        // signed contacts come before unsigned ones. FormID DESC has no effect because only one
        // form is selected.
        switch (sortColumn)
        {
            case "C":
                orderBy = "ORDER BY cc.FormID DESC , ContactName ASC , s.Signature DESC ";
                break;
            case "S":
                orderBy = "ORDER BY cc.FormID DESC , s.Signature DESC , ContactName ASC ";
                break;
            default:
                orderBy = "ORDER BY cc.FormID DESC , ContactName ASC , s.Signature DESC ";
                break;
        }

        System.Data.DataTable dtFormContactInfo = new System.Data.DataTable();
        System.Data.DataTable dtFormStudentInfo = new System.Data.DataTable();
        System.Data.DataSet dsMyDataSet = new System.Data.DataSet();

        int iFormId;
        if (int.TryParse(formID, out iFormId))
        {
            // all contacts with this form, even if they did not fill in form
            string selectString = "";
            // The LEFT JOIN keeps contacts who have not signed; their SignatureDate and Signature
            // come back NULL. For the relation below to be added, each FamRefNum may appear only
            // once in this result.
            selectString = "SELECT DISTINCT cc.FormID , "
                    + "DATE_FORMAT(s.SignatureDate, '%m/%d/%Y') AS SignatureDate , "
                    + "s.Signature AS Signature , "
                    + "(CASE WHEN IsSignatureRequired = 1 THEN 'Yes' ELSE 'No' END) AS IsSignatureRequired , "
                    + "DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , "
                    + "cc.FamRefNum , "
                    + "CONCAT(c.Lastname, ', ', c.FirstName) AS ContactName "
                    + "FROM " + contactTablename + " c "
                    + "        JOIN " + contactFormsContactsTablename + " cc ON c.FamRefNum = cc.FamRefNum "
                    + "        JOIN " + contactFormsTablename + " f on f.FormID = cc.FormID "
                    + "        LEFT JOIN " + contactFormsSignaturesTablename + " s ON s.FormID = cc.FormID "
                    + "                                         AND s.FamRefNum = cc.FamRefNum "
                    + "WHERE cc.FormID = " + iFormId + " " + orderBy + "";
            dtFormContactInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);

            // all students of the contacts with this form
            selectString = "SELECT DISTINCT cc.FamRefNum , "
                    + "st.StuRefNum , "
                    + "CONCAT(st.Lastname, ', ', st.FirstName, ' - Grade:  ', st.Grade) AS StudentNameGrade "
                    + "FROM    " + studentTablename + " st "
                    + "        INNER JOIN " + stuContactRefTablename + " scr ON st.StuRefNum = scr.StuRefNum "
                    + "        INNER JOIN " + contactTablename + " c ON c.FamRefNum = scr.FamRefNum "
                    + "        INNER JOIN " + contactFormsContactsTablename + " cc ON c.FamRefNum = cc.FamRefNum "
                    + "        INNER JOIN " + contactFormsTablename + " f ON f.FormID = cc.FormID "
                    + "        LEFT JOIN " + contactFormsSignaturesTablename + " s ON s.FormID = cc.FormID "
                    + "                                         AND s.FamRefNum = cc.FamRefNum "
                    + "WHERE cc.FormID = " + iFormId + " "
                    + "        AND scr.RecordType = 1 "
                    + "        AND scr.IsIncludeInReports = 1 "
                    + "        AND st.IsMember = 1 "
                    + "ORDER BY st.Grade DESC , st.LastName , st.FirstName ";
            dtFormStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);

            //Create the DataSet and add the tables and relationships
            dsMyDataSet.Tables.Add(dtFormContactInfo);
            dsMyDataSet.Tables.Add(dtFormStudentInfo);

            // Besides linking the tables, the constructor adds a unique constraint on the
            // contacts' FamRefNum and a foreign key on the students' FamRefNum. A duplicate
            // contact row makes Relations.Add throw.
            System.Data.DataRelation myDataRelation1 = new System.Data.DataRelation("FamRefNum1", dsMyDataSet.Tables[0].Columns["FamRefNum"], dsMyDataSet.Tables[1].Columns["FamRefNum"]);
            dsMyDataSet.Relations.Add(myDataRelation1);

            rpt_contacts.DataSource = dsMyDataSet.Tables[0].DefaultView;
            rpt_contacts.DataBind();
        }
    }
    #endregion

    #region Repeater Events
    /// <summary>
    /// Shows a signature only when the bound date label holds text. A row with a date must also
    /// carry Signature bytes, or the cast to byte[] fails. Those bytes are treated as base64 text
    /// for a PNG data URL, converted from ISO-8859-1 to UTF-8 before decoding; base64 characters
    /// are ASCII, so the conversion leaves them unchanged.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater r = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // get signature
            string stSignatureDate = ((Label)e.Item.FindControl("lbl_signature_date")).Text;
            System.Web.UI.WebControls.Image image_signature = (System.Web.UI.WebControls.Image)e.Item.FindControl("image_signature");
            if (stSignatureDate != "")
            {
                byte[] bytes = (byte[])((DataRowView)e.Item.DataItem)["Signature"];
                bytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytes);

                image_signature.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(bytes);
                image_signature.Visible = true;
            }
            else
            {
                image_signature.Visible = false;
            }

            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
            // The child view holds the students whose FamRefNum matches this contact, through
            // relation "FamRefNum1".
            rpt_students.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
            rpt_students.DataBind();
        }

        // Items holds only data items, and the footer is bound after all of them. So when the
        // footer is bound with zero items, the no-data label is shown.
        if (r.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }
        }
    }

    #endregion

    #region Button Events
    protected void ddl_forms_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the form sets the sort back to contact name before reloading.
        rbl_sort.SelectedValue = "C";

        LoadFormData();
        update_panel_main.Update();
    }

    /// <summary>
    /// Exports one row per student of each contact assigned the selected form. If the selected
    /// value is not an integer, iFormId stays 0. The signature bytes are replaced by "SIGNED" or an
    /// empty string, and signed rows sort ahead of unsigned ones within the form.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string contactFormsTablename = SqlTableDefinitions.GetAYearTablename("ContactForms");
        string contactFormsSignaturesTablename = SqlTableDefinitions.GetAYearTablename("ContactFormSignatures");
        string contactFormsContactsTablename = SqlTableDefinitions.GetAYearTablename("ContactFormsContacts");
        string contactTablename = "Contacts";
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefTablename = "StuContactRef";

        string formID = ddl_forms.SelectedValue;
        int iFormId;
        int.TryParse(formID, out iFormId);

        System.Data.DataTable dt = new System.Data.DataTable();

        string selectString = "";
        selectString = "SELECT DISTINCT "
            + "f.FormName , "
            + "c.Lastname AS ContactLastName , "
            + "c.FirstName AS ContactFirstName , "
            + "st.LastName AS StudentLastName, "
            + "st.FirstName AS StudentFirstName, "
            + "st.Grade AS StudentGrade , "
            + "DATE_FORMAT(s.SignatureDate, '%m/%d/%Y') AS SignatureDate , "
            + "(CASE WHEN s.Signature IS NOT NULL THEN 'SIGNED' ELSE '' END) AS Signature , "
            + "(CASE WHEN IsSignatureRequired = 1 THEN 'Yes' ELSE 'No' END) AS IsSignatureRequired , "
            + "DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate "
            + "FROM    " + studentTablename + " st "
                    + "        INNER JOIN " + stuContactRefTablename + " scr ON st.StuRefNum = scr.StuRefNum "
                    + "        INNER JOIN " + contactTablename + " c ON c.FamRefNum = scr.FamRefNum "
                    + "        INNER JOIN " + contactFormsContactsTablename + " cc ON c.FamRefNum = cc.FamRefNum "
                    + "        INNER JOIN " + contactFormsTablename + " f ON f.FormID = cc.FormID "
                    + "        LEFT JOIN " + contactFormsSignaturesTablename + " s ON s.FormID = cc.FormID "
                    + "                                         AND s.FamRefNum = cc.FamRefNum "
                    + "WHERE   cc.FormID = " + iFormId + " "
                    + "        AND scr.RecordType = 1 "
                    + "        AND scr.IsIncludeInReports = 1 "
                    + "        AND st.IsMember = 1 "
                    + "ORDER BY FormName , "
                    + "s.Signature DESC , "
                    + "ContactLastName , "
                    + "ContactFirstName , "
                    + "StudentGrade DESC , "
                    + "StudentLastName , "
                    + "StudentFirstName ";

        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);

        // add list to session and export it
        Session["ExportFileName"] = "ContactFormsSignatures.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Session["ExportFileDataTable"] = dt;
        // Called last, after the file name, delimiter, header-row count and table have all been
        // stored in the session.
        PrireTia.Common.ExportFile_To_Text();
    }

    protected void rbl_sort_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Re-sorting rebuilds both tables through LoadFormData, since the order comes from the SQL
        // ORDER BY.
        LoadFormData();
        update_panel_main.Update();
    }
    #endregion

}
