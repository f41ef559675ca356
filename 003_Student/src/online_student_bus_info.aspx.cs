/*
 * Shows a logged-in student's bus routing details on the first, non-postback request, when the
 * session flag allows it. Page_Load takes the student table from the session and keeps it and the
 * reference number in ViewState. LoadBusInfo returns a DataSet of one student table and one
 * bus-info table linked by StuRefNum. The outer repeater binds the student rows, and its
 * ItemDataBound handler binds a nested repeater to each student's bus rows, whose footer shows a
 * no-data message when there are none.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;

public partial class online_student_bus_info : System.Web.UI.Page
{
    /// <summary>
    /// Reference number kept in ViewState; it is an empty string, never null, when unset.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            string str_value = (string)ViewState["str_StuRefNum"];
            if (str_value != null)
                return str_value;
            else
                return string.Empty;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Session student table cached in ViewState; only its first row is read.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable dt_value = (DataTable)ViewState["OnlineStudentDT"];
            if (dt_value != null)
                return dt_value;
            else
                return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }

    #region Page

    /// <summary>
    /// The master page must be chosen in PreInit; mobile clients get the mobile layout.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing flag converts to false and leads to the no-access placeholder.
            bool b_IsStudentBusInfoCheck = Convert.ToBoolean(Session["IsStudentBusInfoCheck"]);
            if (b_IsStudentBusInfoCheck == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                //CHECKING SESSION
                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                // A null table means the session has expired, so the user goes to the time-out
                // page.
                if (p_studentDt != null)
                {

                    //GET VARS
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    Int16 stuBuilding = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    //LOAD BUS INFO
                    DataSet return_ds = new DataSet();
                    DataSet ds_result = LoadBusInfo(str_StuRefNum, Convert.ToString(stuBuilding));
                    // Merge copies the tables and the relation into return_ds, so the child views
                    // used by the nested repeater still resolve.
                    return_ds.Merge(ds_result);
                    rpt_student.DataSource = return_ds.Tables[0].DefaultView;
                    rpt_student.DataBind();

                }
                else
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                if (b_IsStudentBusInfoCheck == false)
                {
                    lbl_no_access.Text = "Bus information is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
        }
    }

    /// <summary>
    /// Queries the student row and all bus-info rows for stu_ref and links them by StuRefNum.
    /// </summary>
    protected DataSet LoadBusInfo(string stu_ref, string stuBuilding)
    {
 

        //TABLE NAMES
        string s_students_ayear = SqlTableDefinitions.GetAYearTablename("Students");
        string s_studentbusinfo_ayear = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

        string s_paraddrs_year_building = "StuContactRef";

        string s_kindergarten_ayear = "static_kindergartengroups";

         // The inner join on the contact reference with RecordType 1 means a student without such
         // a record yields no row, and so no output. Grade shows the kindergarten group
         // description for grade 0 and is cast to text so both branches share one type.
         DataTable dt_result_student = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID "
                    + ", s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                    + ", CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade "
                    + ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth "
                    + "FROM " + s_students_ayear + " s JOIN " + s_paraddrs_year_building + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
                    + "LEFT JOIN " + s_kindergarten_ayear + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup "
                    + "WHERE s.StuRefnum = '" + MySqlHelper.EscapeString(stu_ref) + "';");

            // The inner join keeps only students that have bus rows; one student may have several.
            DataTable dt_result_busInfo = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , b.LocationType , b.Description "
                        + ", b.RouteBusNumber , b.RouteBusDriver , b.ShuttleBus , b.ShuttleBusDriver , b.AuthorizedBy "
                        + ", DATE_FORMAT(b.DateAuthorized, '%m/%d/%Y') AS DateAuthorized , b.RouteBusPickupTimeAM "
                        + ", b.RouteBusPickupLocationAM , b.RouteBusPickupTimePM , b.RouteBusPickupLocationPM "
                        + ", b.HardSurfacePickupTimeAM , b.HardSurfacePickupLocationAM , b.HardSurfacePickupTimePM "
                        + ", b.HardSurfacePickupLocationPM , b.BusNote "
                        + "FROM " + s_students_ayear + " s JOIN " + s_studentbusinfo_ayear + " b ON s.StuRefNum = b.StuRefNum "
                        + "WHERE s.StuRefnum = '" + MySqlHelper.EscapeString(stu_ref) + "';");

        DataSet ds_1 = new DataSet();
        ds_1.Tables.Add(dt_result_student);
        ds_1.Tables[0].TableName = "Students";

        ds_1.Tables.Add(dt_result_busInfo);
        ds_1.Tables[1].TableName = "BusInfo";

        // No constraints are created, so a bus row without a matching student row does not throw.
        DataRelation student_businfo = new DataRelation("StuRefNum", ds_1.Tables[0].Columns["StuRefNum"], ds_1.Tables[1].Columns["StuRefNum"], false);

        ds_1.Relations.Add(student_businfo);

        return ds_1;

    }

    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
                Repeater rpt_bus_info = (Repeater)e.Item.FindControl("rpt_bus_info");
                // Binds the nested repeater to this student's bus rows through the StuRefNum
                // relation.
                rpt_bus_info.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
                rpt_bus_info.DataBind();
        }
    }

    protected void rpt_bus_info_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Runs only when the nested repeater bound no rows; the footer comes after all items, so
        // the count is final.
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // The listed client numbers get a replacement message in the label; any other
                // client sees the label with its own markup text.
                switch (Lic_Specs.GetClientNumAsLong())
                {
                    case 219:
                    case 1204:
                    case 1480:
                    case 1742:
                    case 2469:
                    case 2828:
                    case 2829:
                    case 2840:

                        Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                        lbl_no_data.Visible = true;
                        lbl_no_data.Text = "There is currently no routing information for this student. Please call the Example District Office for more information 555.010.0100";

                        break;


                    default:
                        Label lbl_no_data1 = (Label)e.Item.FindControl("lbl_no_data");
                        lbl_no_data1.Visible = true;
                        break;
                }

            }
        }
    }

    #endregion
}
