/*
 * Shows a parent one student's profile and bus routing details. On first load the parent's
 * students are bound to a dropdown whose values join a student reference and a building number
 * with a hyphen, and the helpers split that value. CheckAccess reads the building's admin
 * settings, switches between the access and no-access placeholders, and enables or disables
 * printing. Only when it passes does LoadBusInfo run two MySQL queries, fill the profile labels
 * and bind both repeaters to the same bus table. The family reference and the student list are
 * kept in ViewState across postbacks, and Spanish labels are applied after everything else has
 * loaded.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using PrireTia;
using TelmeLio;
using Telerik.Web.UI;
using BririVio;
using LantaVo;
using MySql.Data.MySqlClient;
/// <summary>
/// Displays bus route information for the current student.
/// </summary>
public class online_parent_bus_info : System.Web.UI.Page
{
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected DropDownList ddl_student_names;
    protected Button btn_print;
    protected PlaceHolder ph_access;
    protected Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected Label lbl_student;
    protected Label lbl_student_data;
    protected Label lbl_studentid;
    protected Label lbl_studentid_data;
    protected Label lbl_grade;
    protected Label lbl_grade_data;
    protected Label lbl_dob;
    protected Label lbl_dob_data;
    protected Label lbl_contact;
    protected Label lbl_contact_data;
    protected Label lbl_phone;
    protected Label lbl_phone_data;
    protected PlaceHolder ph_no_hard_surface_info;
    protected Repeater rpt_no_hard_surface_info;
    protected PlaceHolder ph_hard_surface_info;
    protected Repeater rpt_hard_surface_bus_info;
    protected PlaceHolder ph_no_access;
    protected Panel pnl_no_access;
    protected Label lbl_no_access;

    #region General Properties

    private bool hardsurface
    {
        get;
        set;
    }

    /// <summary>
    /// The language used by the parent. See GetDefaultLanguage() in Language.cs.
    /// </summary>
    public string parent_language
    {
        // Returns an empty string when nothing has been stored, so callers can compare it to "en"
        // without a null check.
        get { return (string)ViewState["parent_language"] ?? string.Empty; }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// The FamRefNum of the current parent user. See GetOnlineParentRefNum() in Parent.cs.
    /// </summary>
    public string pFamRefNum
    {
        get { return (string)ViewState["FamRefNum"] ?? string.Empty; }
        set { ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// A list of students associated with the current parent.
    /// </summary>
    public DataTable studentsOfParent
    {
        // Null until LoadStudents has stored the table on the first request.
        get { return (DataTable)ViewState["studentsOfParent"] ?? null; }
        set { ViewState["studentsOfParent"] = value; }
    }

    #endregion

    /// <summary>
    /// Used to set the parent master page.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The master page can only be changed during PreInit or earlier, which is why this is not
        // done in Page_Load.
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }


    /// <summary>
    /// Runs on Page_Load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Students must be bound first, because GetStuRefNum reads the dropdown's selected
            // value; with no students that value is empty and no bus data loads.
            LoadStudents();

            // This must be set before LoadBusInfo, because the student query filters contacts by
            // this family reference.
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            string stu_ref = GetStuRefNum();

            // Defaults to the access view; CheckAccess may switch it to the no-access view.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // Short-circuiting matters here: with an empty reference CheckAccess never runs, so
            // GetStuBuildingNum never indexes a missing second part of the value.
            if (stu_ref.Length > 0 && CheckAccess())
            {
                LoadBusInfo(GetStuRefNum());
            }

            // Translation runs after CheckAccess so that the Spanish no-access text replaces the
            // English text set there.
            parent_language = LantaVo.Language.GetDefaultLanguage();

            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            // Explicitly refreshes the main update panel so the changes render on partial
            // postbacks.
            update_panel_main.Update();
        }
    }

    protected bool CheckAccess()
    {
        // Only the first row is read; if the building returns no admin row, Rows[0] throws.
        DataTable dtAdmin = LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum());
        bool IsBusInfoOkay = Convert.ToBoolean(dtAdmin.Rows[0]["IsBusInfoCheck"]);

        if (IsBusInfoOkay)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;

            // English text; TranslateLanguage overwrites it for Spanish because both callers
            // translate after this check.
            lbl_no_access.Text = "Bus information is currently disabled at this student's building.";

            btn_print.Enabled = false;
        }

        return IsBusInfoOkay;
    }

    /// <summary>
    /// Gets the students of the current parent.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        // The value field is expected to be "reference-building", which GetStuRefNum and
        // GetStuBuildingNum split on the hyphen.
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }


    /// <summary>
    /// When the result of ddl_student_names changes.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Repeats the first-load sequence for the newly selected student; the student list and
        // family reference come back from ViewState instead of being reloaded.
        if (GetStuRefNum().Length > 0 && CheckAccess())
        {
            LoadBusInfo(GetStuRefNum());
        }

        if (parent_language != "en")
        {
            TranslateLanguage();
        }

        update_panel_main.Update();
    }

    protected void LoadBusInfo(string stu_ref)
    {
        #region SQL Queries

        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string bus_info_table = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string contacts_table = "Contacts";
        string stu_con_ref_table = "StuContactRef";
        string contacts_phones_table = "ContactsPhones";
        string kindergarten_groups_table = "static_kindergartengroups";

        // EscapeString escapes quote and backslash characters, so the value stays inside the
        // single-quoted literal it is concatenated into.
        string safe_stu_ref = "'" + MySqlHelper.EscapeString(stu_ref) + "'";
        string safe_fam_ref = "'" + MySqlHelper.EscapeString(pFamRefNum) + "'";

        // Rows come back only if the student is linked to this family through a RecordType 1
        // contact reference. Grade 0 is replaced by the kindergarten group description, and CAST
        // to CHAR gives both branches one type. The subquery keeps one phone per family, lowest
        // Rank then lowest ID; for example, Rank 2/ID 5 and Rank 1/ID 9 yield ID 9.
        string select_all_student_fields =
           @"SELECT 
                s.StudentID
                , s.StuRefNum
                , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName
                , CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade
                , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth
                , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName
                , c.Address
                , c.Address2
                , CONCAT(c.City,', ',c.State,'  ',c.Zip) AS 'City State Zip'
                , cph.Number AS Phone
            FROM " + students_table + @" s
            JOIN " + stu_con_ref_table + @" scr
            ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1
            JOIN " + contacts_table + @" c
            ON scr.FamRefNum = c.FamRefNum
            LEFT JOIN " + kindergarten_groups_table + @" s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup
            LEFT JOIN " + contacts_phones_table + @" cph
                ON cph.FamRefNum = c.FamRefNum
                AND cph.ID = (SELECT ID FROM " + contacts_phones_table + @" WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,ID LIMIT 1)
            WHERE s.StuRefnum = " + safe_stu_ref + " AND c.FamRefNum = " + safe_fam_ref + ";";

        // Not filtered by family; it can return zero, one or several bus records for the student,
        // one row each.
        string select_transfy_student_fields =
           @"SELECT 
                s.StuRefNum
                , b.LocationType
                , b.Description
                , b.RouteBusNumber
                , b.RouteBusDriver
                , b.ShuttleBus
                , b.ShuttleBusDriver
                , b.AuthorizedBy
                , DATE_FORMAT(b.DateAuthorized, '%m/%d/%Y') AS DateAuthorized
                , b.RouteBusPickupTimeAM
                , b.RouteBusPickupLocationAM
                , b.RouteBusPickupTimePM
                , b.RouteBusPickupLocationPM
                , b.HardSurfacePickupTimeAM
                , b.HardSurfacePickupLocationAM
                , b.HardSurfacePickupTimePM
                , b.HardSurfacePickupLocationPM
                , b.BusNote
            FROM " + students_table + @" s
            JOIN " + bus_info_table + @" b
            ON s.StuRefNum = b.StuRefNum
            WHERE s.StuRefnum = " + safe_stu_ref + ";";

        #endregion

        DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable(select_all_student_fields);

        // Only the first row is shown; an empty result throws here, after the access check has
        // already passed.
        lbl_student_data.Text = dt_stu.Rows[0]["StudentName"].ToString();
        lbl_studentid_data.Text = dt_stu.Rows[0]["StudentID"].ToString();
        lbl_grade_data.Text = dt_stu.Rows[0]["Grade"].ToString();
        lbl_dob_data.Text = dt_stu.Rows[0]["DateOfBirth"].ToString();
        lbl_contact_data.Text = dt_stu.Rows[0]["ContactName"].ToString();
        lbl_phone_data.Text = dt_stu.Rows[0]["Phone"].ToString();

        DataTable dt_busInfo = DataAccess.RunSqlQuerywithDataTable(select_transfy_student_fields);

        // Each row starts as false through the default and is set to true below when any
        // hard-surface field has text.
        DataColumn hardSurfaceColumn = new DataColumn("HardSurfaceBool", typeof(System.Boolean));
        hardSurfaceColumn.DefaultValue = false;

        dt_busInfo.Columns.Add(hardSurfaceColumn);

        bool validId = false;

        foreach (DataRow row in dt_busInfo.Rows)
        {
            // A DBNull field's ToString() is an empty string, so null columns count as empty; a
            // row with only HardSurfacePickupTimePM filled is still flagged.
            if (!row["HardSurfacePickupTimeAM"].ToString().Equals("") || !row["HardSurfacePickupLocationAM"].ToString().Equals("")
            || !row["HardSurfacePickupTimePM"].ToString().Equals("") || !row["HardSurfacePickupLocationPM"].ToString().Equals(""))
            {
                validId = true;
                row["HardSurfaceBool"] = true;
            }
        }
        // One flagged row is enough to show the hard-surface layout for the whole student instead
        // of the plain one.
        if (validId)
        {
            ph_hard_surface_info.Visible = true;
            ph_no_hard_surface_info.Visible = false;
        }
        else
        {
            ph_hard_surface_info.Visible = false;
            ph_no_hard_surface_info.Visible = true;
        }
        // Both repeaters are always bound to the same table; only the placeholder visibility above
        // decides which one the parent sees.
        rpt_no_hard_surface_info.DataSource = dt_busInfo;
        rpt_no_hard_surface_info.DataBind();
        rpt_hard_surface_bus_info.DataSource = dt_busInfo;
        rpt_hard_surface_bus_info.DataBind();
    }

    protected void rpt_bus_info_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item)
        {
            HiddenField hardSurfaceBool = (HiddenField)e.Item.FindControl("hd_hard_surface_bool");
            PlaceHolder hardSurfacePlaceholder = (PlaceHolder)e.Item.FindControl("ph_hard_surface_info");
        }

        // Items holds only data rows, and the footer binds after all of them, so a count of zero
        // here means the table had no rows.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
                // Listed client numbers get a specific no-data message; any other client keeps the
                // label's existing text.
                switch (Lic_Specs.GetClientNumAsLong())
                {
                    case 219:
                    case 1204:
                    case 1480:
                    case 1742:
                    case 2469:
                    case 2828:
                    case 2829:
                        lbl_no_data.Text = "There is currently no routing information for this student. Please call the Lakeside Schools District Office for more information 555.010.0100";
                        break;
                }
            }
        }
    }
    protected void rpt_bus_no_hard_surface_info_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item)
        {
            HiddenField hardSurfaceBool = (HiddenField)e.Item.FindControl("hd_hard_surface_bool");
            PlaceHolder hardSurfacePlaceholder = (PlaceHolder)e.Item.FindControl("ph_hard_surface_info");
        }

        // Same empty-result footer handling as rpt_bus_info_ItemDataBound, for the repeater used
        // when there is no hard-surface data.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
                switch (Lic_Specs.GetClientNumAsLong())
                {
                    case 219:
                    case 1204:
                    case 1480:
                    case 1742:
                    case 2469:
                    case 2828:
                    case 2829:
                        lbl_no_data.Text = "There is currently no routing information for this student. Please call the Lakeside Schools District Office for more information 555.010.0100";
                        break;
                }
            }
        }
    }
    #region Helpers
    protected string GetStuRefNum()
    {
        // For a value such as "12345-7" this returns "12345"; an empty selected value returns an
        // empty string.
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }
    protected string GetStuBuildingNum()
    {
        // For "12345-7" this returns "007"; a value without a hyphen makes index 1 throw.
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }

    protected string StudentName()
    {
        return ddl_student_names.SelectedItem.Text.ToString();
    }
    #endregion

    #region Translation
    /// <summary>
    /// Converts text to the user's preferred language.
    /// </summary>
    protected void TranslateLanguage()
    {
        // Only Spanish is handled and only two controls change; any other non-English language
        // keeps the English text.
        if (parent_language == "es")
        {
            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }
    #endregion
}
