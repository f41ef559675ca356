using System;
using System.Data;
using System.Web.UI;
using TelmeLio;
using System.Drawing;
using System.Web.UI.WebControls;

public partial class health_history_flagged : System.Web.UI.Page {

  protected void Page_Load(object sender, EventArgs e) {

    if (!this.Page.IsPostBack) {

      CurrentUserSettings.GetCurrentUserPriv(5);
      LoadHistoryCodes();

      //use javascript to enable/disable search button.
      String lb_id = lbox_hcategories.ClientID.ToString();
      String btn_id = btn_search.ClientID.ToString();
      // The script toggles the search button in the browser as the selection changes, without a
      // postback.
      lbox_hcategories.Attributes.Add("onchange", "EnableSearchButton('" + lb_id + "','" + btn_id + "')");

    } else {

      // On postback the server reapplies the button state from the current selection, because the
      // client-side toggle is not kept in view state.
      if (lbox_hcategories.SelectedIndex == -1) {
        btn_search.Enabled = false;
        btn_print.Enabled = false;
        btn_search.ForeColor = Color.LightGray;
        btn_print.ForeColor = Color.LightGray;
      } else {
        btn_search.Enabled = true;
        btn_print.Enabled = true;
        btn_search.ForeColor = Color.Black;
        btn_print.ForeColor = Color.Black;
      }

    }

  }


  //PROCEDURES

    //load all the health history codes into the dropdown listbox

  protected void LoadHistoryCodes() {
    string source_health_codes = "static_healthhistorycodes";
    DataTable dt_hhist = DataAccess.RunSqlQuerywithDataTable("SELECT h.RecordType AS CodeID,  h.healthcodedescription AS Description  FROM " + source_health_codes + " h  WHERE RecordType>0  ORDER BY h.healthcodedescription");
    lbox_hcategories.DataTextField = "Description";
    lbox_hcategories.DataValueField = "CodeID";
    lbox_hcategories.DataSource = dt_hhist;
    lbox_hcategories.DataBind();
  }


  //triggered by the search button
  protected void btn_search_Click(object sender, EventArgs e) {

    var stu_t = SqlTableDefinitions.GetAYearTablename("Students");
    string s_table_healthhist = "HealthHistory";
    string s_table_healthhist_codes = "static_healthhistorycodes";
    string s_table_hhist_sel = "static_healthhistorysubselections";

    // The whole subselection table is loaded once, so that each row's code lookup is done in
    // memory instead of by a query per row.
    DataTable dt_hhist_subsel_names = DataAccess.RunSqlQuerywithDataTable("SELECT * from " + s_table_hhist_sel);

    //build the query that will retrieve the data
    String strWhere = " WHERE h.Flag<>0 ";
    string criteria = "";
    bool needparen = false;

    //chose which hhist category codes to search for
    foreach (ListItem li in lbox_hcategories.Items) {
      if (li.Selected) {
        if (needparen) {
          // With two selections this builds "h.RecordType=21 OR h.RecordType=23". The caller wraps
          // it in parentheses so the OR does not escape the AND filters.
          criteria += " OR ";
        } else {
          needparen = true;
        }
        criteria += "h.RecordType=" + li.Value;
      }
    }
      

    //filter students pulled by "active" student status, as selected
    if (chk_active.Checked == false) {
      strWhere += " AND s.IsMember<>0 ";
    }
    
    //filter by building number if level is building
    Int16 lic_num = Convert.ToInt16( Lic_Specs.CurrentBuildingSpecs().lic_Number );
    if (Lic_Specs.LoggedIntoDistrict() == false) {
      strWhere += " AND s.DbBuildingNumber=" + lic_num + " ";
    }

    // An empty criteria string means no category is selected. Then no RecordType filter is added,
    // and every flagged entry is returned.
    if (criteria.Length > 1) {
      strWhere += "AND (" + criteria + ")";
    }


    //get the requested student information & history info
    String cSQL = "SELECT CONCAT(TRIM(s.LastName),', ',TRIM(s.FirstName)) AS StudentName,  s.StuRefNum,  s.StudentID,  DATE_FORMAT(s.DateOfBirth, '%m/%d/%y') AS DateOfBirth,  s.Grade,  TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge,  h.RecordType AS xrecordtype,  DATE_FORMAT(h.Date, '%m/%d/%y') AS hcDate,  h.fieldA,  h.fieldB,  h.Comment  FROM " + s_table_healthhist + " h  LEFT JOIN " + stu_t + " s  ON h.StuRefNum=s.StuRefNum " + strWhere + " ORDER BY h.RecordType, s.LastName, s.FirstName, s.MiddleName;";

    //get history categories
    String cSQL_hHist = "SELECT h.RecordType AS hrecordtype,  h.healthcodedescription,  hhc.HealthLabel1Description,  hhc.HealthLabel2Description  FROM " +  s_table_healthhist_codes + " h  LEFT JOIN " + s_table_healthhist_codes + " hhc  ON h.RecordType=hhc.RecordType ";
    // This uses the same criteria as the entry query, so only the selected categories get
    // headings. With none selected, every category is listed.
    if (criteria.Length > 0) {
      cSQL_hHist += " WHERE " + criteria;
    }
    cSQL_hHist += " ORDER BY h.healthcodedescription";

    DataTable dt_studentsHist = DataAccess.RunSqlQuerywithDataTable(cSQL);
    DataTable dt_hHist= DataAccess.RunSqlQuerywithDataTable(cSQL_hHist);

    //if a hist record category stores subcategories in FieldA, replace FieldA's numeric code 
    //with the decription of that subcategory (example Vision, 02) in the datatable
    for (int ii = 0; ii < dt_studentsHist.Rows.Count; ii++) {

      string hcategory = dt_studentsHist.Rows[ii]["xrecordtype"].ToString();
      string fieldA_code = dt_studentsHist.Rows[ii]["fieldA"].ToString();
      string fieldB_code = dt_studentsHist.Rows[ii]["fieldB"].ToString();

      // Only categories 21, 22 and 23 have their FieldA codes translated. Other categories show
      // FieldA as stored.
      if (IsHealthHistoryCategoryThatStoresCodesInFieldA(hcategory) == true && fieldA_code != "") {
        string hhist_fieldA_description = GetHealthHistoryFieldADescription(dt_hhist_subsel_names, hcategory, fieldA_code);
        dt_studentsHist.Rows[ii]["fieldA"] = hhist_fieldA_description;
      }

      // fieldA_code is the raw code read before FieldA was replaced above, so the FieldB lookup
      // still matches on the numeric subcategory.
      if (IsHealthHistoryCategoryThatStoresCodesInFieldB(hcategory) == true && fieldA_code != "" && fieldB_code != "") {
        string hhist_fieldB_description = GetHealthHistoryFieldBDescription(dt_hhist_subsel_names, hcategory, fieldA_code, fieldB_code);
        dt_studentsHist.Rows[ii]["fieldB"] = hhist_fieldB_description;
      }

    }


    DataSet ds = new DataSet();
    // Order matters: Tables[0] is the parent (categories) and Tables[1] is the child (entries).
    // The relation and the repeater binding below use these indexes.
    ds.Tables.Add(dt_hHist);
    ds.Tables.Add(dt_studentsHist);

    // The relation adds a unique constraint on hrecordtype and a foreign key on xrecordtype, so a
    // duplicate code row or a history row whose RecordType is missing from the category table
    // would throw. Both queries apply the same criteria, which keeps every child type inside the
    // parent set.
    DataRelation dr = new DataRelation("dRecordType", ds.Tables[0].Columns["hrecordtype"], ds.Tables[1].Columns["xrecordtype"]);
    ds.Relations.Add(dr);

    rpt_category.DataSource = ds.Tables[0].DefaultView;
    rpt_category.DataBind();

    // Print is enabled only when the search returned at least one entry.
    if (dt_studentsHist.Rows.Count > 0) {
      btn_print.Enabled = true;
      btn_print.ForeColor = Color.Black;
    } else {
      btn_print.Enabled = false;
      btn_print.ForeColor = Color.LightGray;
    }


    // Both panels are refreshed so that the results and the print button state reach the browser
    // in the partial postback.
    update_panel_data.Update();
    update_panel_search.Update();
  }


  //bound when data is found, to show corresponding entries
  protected void rpt_category_ItemDataBound(object sender, RepeaterItemEventArgs e) {

    if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
     Repeater rpt = (Repeater)e.Item.FindControl("rpt_entries");
     // Child rows come from the dRecordType relation, so each category shows only its own entries.
     rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("dRecordType");
     rpt.DataBind();
    }

 }


  //bound to show "no data found" once there's no entries
  protected void rpt_entries_ItemDataBound(object sender, RepeaterItemEventArgs e) {
    // The footer is bound after all items, so Items.Count is final here. Zero means the category
    // had no entries.
    if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer)) {
       Label lbl_no_data_a = ((Label)e.Item.FindControl("lbl_no_data_a")); 
       lbl_no_data_a.Visible = true;
    }
  }



  //return TRUE if the category stores its chosen codes in Field A (example Vision, whose subcategories are in subcat table)
  protected bool IsHealthHistoryCategoryThatStoresCodesInFieldA(string hhist_category_code) {
    if (hhist_category_code == "21" || hhist_category_code == "22" || hhist_category_code == "23") { //vision, hearing, ht/wt
      return true;
    }
    return false;
  }


  //return TRUE if the category stores its chosen codes in Field B (example Ht/Wt, which require the FieldA value to pull FieldB description)
  protected bool IsHealthHistoryCategoryThatStoresCodesInFieldB(string hhist_category_code) {
    if (hhist_category_code == "21") { //height weight
      return true;
    }
    return false;
  }


  //find the code selection name using the category code (RecordType) and subcategory code (FieldA)
  protected string GetHealthHistoryFieldADescription(DataTable dt_health_history_subcategories, string category, string subcategory) {
    string ret_a = "";

    string selectcriteria = "RecordType = '" + EscapeFilterValue(category) + "' AND FieldCode = '" + EscapeFilterValue(subcategory) + "'";
    DataRow[] foundrow;
    foundrow = dt_health_history_subcategories.Select(selectcriteria);
    // Only an exact single match is used. No match or duplicate matches leave an empty string,
    // which then blanks the field in the row.
    if (foundrow.Length == 1) {
      ret_a = foundrow[0]["SelectionName"].ToString();
    }

    return ret_a;
  }


  //find the code selection name using the category code (RecordType), subcategory code (FieldA), and fieldcode (FieldB)
  protected string GetHealthHistoryFieldBDescription(DataTable dt_health_history_subcategories, string category, string subcategory, string fieldcode) {
    string ret_a = "";

    string selectcriteria = "RecordType = '" + EscapeFilterValue(category) + "' AND HealthSubCategory = '" + EscapeFilterValue(subcategory) + "' AND FieldCode = '" + EscapeFilterValue(fieldcode) + "'";
    DataRow[] foundrow;
    foundrow = dt_health_history_subcategories.Select(selectcriteria);
    if (foundrow.Length == 1) {
      ret_a = foundrow[0]["SelectionName"].ToString();
    }

    return ret_a;
  }


  //double single quotes so a value can sit inside a quoted filter literal
  static string EscapeFilterValue(string value) {
    // A null value becomes an empty string, so the filter then matches only rows whose column is
    // empty.
    return value == null ? "" : value.Replace("'", "''");
  }



}
