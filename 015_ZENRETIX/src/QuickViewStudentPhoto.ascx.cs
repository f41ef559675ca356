/*
 * Shows a student's photo in a grid bound to the student's PhotoFilePath and DbBuildingNumber, or
 * a no-access placeholder when the general student data privilege is 3. The student reference
 * comes from session and passes through SqlNumber, so text that does not parse looks up reference
 * 0.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

public partial class controls_QuickViewStudentPhoto : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        CurrentUserSettings currentUserSetting = CurrentUserSettings.GetCurrentUserSettings();

        if (currentUserSetting.StuGenDataPriv == 3)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            return;
        }

        string stu_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");

        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        string stu_photo = "SELECT PhotoFilePath , DbBuildingNumber FROM " + stu_tbl_name +
                        " WHERE StuRefNum = " + SqlNumber(pStuRefNum) + ";";
        DataTable dtStuPhoto = DataAccess.RunSqlQuerywithDataTable(stu_photo);

        // Rows[0] requires the student row to exist, and a null photo path binds no data, so the
        // grid renders empty.
        if (Convert.IsDBNull(dtStuPhoto.Rows[0]["PhotoFilePath"]))
            gv_photo.DataSource = null;
        else
            gv_photo.DataSource = dtStuPhoto;


        gv_photo.DataBind();
    }

    /// <summary>
    /// Text that does not parse becomes "0".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    // page-level variables
    public string pStuRefNum
    {
        set { ViewState["StuRefNum"] = value; }
        get { return (ViewState["StuRefNum"] != null) ? ViewState["StuRefNum"].ToString() : String.Empty; }
    }
}
