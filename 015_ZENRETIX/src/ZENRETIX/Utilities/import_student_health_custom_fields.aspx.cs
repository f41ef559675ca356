/*
 * Lets a user copy student health custom-field values from one building's last-year field set into
 * another building's current-year fields, field by field and for a single target grade. The first
 * load fills the grade and building lists, then both health-field lists, and then decides whether
 * the import button may be used. Binding the source-field grid raises a row event that loads the
 * target health fields again for every row. That event pre-selects a matching target field in each
 * row's drop-down. The import handler reads those per-row choices to insert missing values into
 * the target building's health data table and, if asked, update existing ones. After the imported
 * rows are processed it reports a total in a browser alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

namespace ZENRETIX.Utilities
{
    /// <summary>
    /// Keeps no state of its own beyond its controls, so view state is what carries the building,
    /// grade and per-row field choices from one postback to the next.
    /// </summary>
    public class import_student_health_custom_fields : System.Web.UI.Page
    {
        /// <summary>
        /// Every handler that reloads lists ends by calling Update on this panel, so its content is
        /// re-rendered in the partial postback.
        /// </summary>
        protected UpdatePanel update_panel_custom_fields;
        protected Label lbl_school_year_from;
        protected Label lbl_school_year_from_data;
        protected Label lbl_school_year_to;
        protected Label lbl_school_year_to_data;
        protected Label lbl_grade_from;
        protected DropDownList ddl_student_grade_from;
        protected Label lbl_grade_to;
        protected DropDownList ddl_student_grade_to;
        protected Label lbl_building_from;
        protected DropDownList ddl_building_from;
        protected Label lbl_building_to;
        protected DropDownList ddl_building_to;
        /// <summary>
        /// Holds one row per source health field, and each row carries the controls
        /// hdn_from_CustomFieldNum and ddl_custom_Field_match, which ManageImport and
        /// btn_import_Click look up by ID.
        /// </summary>
        protected GridView gv_custom_fields_import;
        protected Label lbl_custom_fields_from;
        protected ListBox lbox_custom_fields_from;
        protected Label lbl_custom_fields_to;
        protected ListBox lbox_custom_fields_to;
        /// <summary>
        /// When checked, the import also rewrites target health values that already exist, not only
        /// values that are missing.
        /// </summary>
        protected CheckBox cb_Overwite_Data;
        protected Button btn_import;

        /// <summary>
        /// Loads everything only on the first request; postbacks rely on view state, and the change
        /// handlers refresh only the parts they affect.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The page is served only when the current user ID equals -1; any other ID is sent to
            // the not-authorised page.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
            {
                if (Page.IsPostBack != true)
                {
                    // The order matters: grades must be bound before the field loaders pick a
                    // grade, and buildings must be listed before the loaders read the selected
                    // building numbers.
                    LoadStudentGradeLevels();
                    LoadBuildings();
                    LoadCustomFieldsFROM();
                    LoadCustomFieldsTO();
                    // Runs last, once both building lists, both grades and the grid drop-downs
                    // hold their first values.
                    this.ManageImport();
                    update_panel_custom_fields.Update();
                }
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

        /// <summary>
        /// Choosing a source building reloads the source health fields, which also rebinds the grid
        /// and its target drop-downs, and then checks again whether an import is allowed.
        /// </summary>
        protected void ddl_building_from_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadCustomFieldsFROM();
            this.ManageImport();
            this.update_panel_custom_fields.Update();
        }

        /// <summary>
        /// Reloads only the target list box and the target grade; the drop-downs already in the
        /// grid keep the items they were given when the grid was last bound.
        /// </summary>
        protected void ddl_building_to_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadCustomFieldsTO();
            this.ManageImport();
            this.update_panel_custom_fields.Update();
        }

        protected void ListBox_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManageImport();
            this.update_panel_custom_fields.Update();
        }

        /// <summary>
        /// Both grade lists share one table, so they show the same values and can be compared as
        /// numbers in ManageImport.
        /// </summary>
        protected void LoadStudentGradeLevels()
        {
            DataTable dt_gradeLevels = NorleTro.Student.LoadGradeLevels();
            ddl_student_grade_from.DataTextField = "GradeLevelDescription";
            ddl_student_grade_from.DataValueField = "GradeLevel";
            ddl_student_grade_from.DataSource = dt_gradeLevels;
            ddl_student_grade_from.DataBind();

            ddl_student_grade_to.DataTextField = "GradeLevelDescription";
            ddl_student_grade_to.DataValueField = "GradeLevel";
            ddl_student_grade_to.DataSource = dt_gradeLevels;
            ddl_student_grade_to.DataBind();
        }

        /// <summary>
        /// Builds the from and to building lists from the licence specs, using the building number
        /// as the value and "number - name" as the text.
        /// </summary>
        protected void LoadBuildings()
        {
            // The session value is unboxed straight to Int16, so it has to have been stored as an
            // Int16.
            Int16 buildingCounter = (Int16)Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < buildingCounter; i++)
            {
                ddl_building_from.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.ToString() + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.ToString()));
                ddl_building_to.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.ToString() + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.ToString()));
            }
            // The building whose value is "000" is removed from both lists, which leaves it out as
            // a source and as a target.
            ddl_building_from.Items.Remove(ddl_building_from.Items.FindByValue("000"));
            ddl_building_to.Items.Remove(ddl_building_to.Items.FindByValue("000"));

            // Both lists start on the same building, so ManageImport keeps the button disabled
            // until one of them is changed.
            ddl_building_from.SelectedIndex = 0;
            ddl_building_to.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the source building's health-field definitions for last school year and binds them
        /// to the source list box and the grid.
        /// </summary>
        protected void LoadCustomFieldsFROM()
        {
            // Building numbers are checked to be all digits and then padded to three places, so
            // building 7 reads "007_HealthCustomFields_TableDescriptions".
            string strBuildingPrefix = BuildingNumber(ddl_building_from.SelectedValue).PadLeft(3, '0');
            string strBuildingDDRefTable = strBuildingPrefix + "_HealthCustomFields_TableDescriptions";
            // The source side uses last year's students table, while the target and the import use
            // the current-year table.
            string tbl_studentInfoTable = SqlTableDefinitions.GetALastYearTablename("Students");

            DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(Grade) AS MaxGrade FROM " + tbl_studentInfoTable + " WHERE Grade <> 98 AND DbBuildingNumber = " + BuildingNumber(ddl_building_from.SelectedValue) + ";");
            // Sets the source grade to the highest grade found in the source building, leaving out
            // grade 98. This value must exist among the bound grade levels.
            ddl_student_grade_from.SelectedValue = dt_students.Rows[0]["MaxGrade"].ToString();

            // Uses the year before the session year, so a session year of N gives N-1 and the
            // label "N-1-N".
            int yearSelected = Convert.ToInt32(Session["schoolSpecsYear"]) - 1;
            lbl_school_year_from_data.Text = yearSelected.ToString() + "-" + (yearSelected + 1).ToString();

            // Combines the fields defined for that year with Permanence 1 and the Year 0 fields
            // with Permanence 2. UNION drops rows that are exact duplicates, and the result is
            // sorted by column name.
            DataTable dt_availableFields =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " + strBuildingDDRefTable +
                                                    " WHERE Year = " + yearSelected + " AND Permanence = 1 " +                            // Year
                                                    "UNION SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " + strBuildingDDRefTable +
                                                    " WHERE Year = 0 AND Permanence = 2 ORDER BY ColumnName;"); //Perminance

            lbox_custom_fields_from.DataValueField = "CustomFieldNum";
            lbox_custom_fields_from.DataTextField = "ColumnNumberName";
            lbox_custom_fields_from.DataSource = dt_availableFields;
            lbox_custom_fields_from.DataBind();

            // Binding the grid fires gv_custom_fields_import_RowDataBound once for each field, so
            // the target building must already be listed before this runs.
            gv_custom_fields_import.DataSource = dt_availableFields;
            gv_custom_fields_import.DataBind();
            gv_custom_fields_import.Visible = true;
        }

        /// <summary>
        /// Loads the target building's current-year health fields into the target list box, sets
        /// the target grade to the lowest grade there, and returns the table for each grid row's
        /// drop-down.
        /// </summary>
        protected DataTable LoadCustomFieldsTO()
        {
            string strBuildingPrefix = BuildingNumber(this.ddl_building_to.SelectedValue).PadLeft(3, '0');
            string strBuildingTable = strBuildingPrefix + "_CustomFields_StudentData";
            string strBuildingDDRefTable = strBuildingPrefix + "_HealthCustomFields_TableDescriptions";
            string tbl_studentInfoTable = SqlTableDefinitions.GetAYearTablename("Students");

            // the lowest grade present in the target building

            DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MIN(Grade) AS MinGrade , COUNT(*) AS TotalStudents FROM " + tbl_studentInfoTable + " WHERE Grade <> 98 AND DbBuildingNumber = " + BuildingNumber(ddl_building_to.SelectedValue) + ";");
            Int32 totalStudents = Convert.ToInt32(dt_students.Rows[0]["TotalStudents"]);
            Int32 minGrade = Convert.ToInt32(dt_students.Rows[0]["MinGrade"]);
            // Picks the lowest grade in the target building, excluding grade 98, and it must exist
            // among the bound grade levels.
            ddl_student_grade_to.SelectedValue = minGrade.ToString();

            // The target side uses the session year itself, with no offset, unlike the source
            // side.
            int yearSelected = Convert.ToInt32(Session["schoolSpecsYear"]);
            lbl_school_year_to_data.Text = yearSelected.ToString() + "-" + (yearSelected + 1).ToString();

            DataTable dt_availableFields =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " + strBuildingDDRefTable +
                                                    " WHERE Year = " + yearSelected + " AND Permanence = 1 " +                              //Year
                                                    "UNION SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " + strBuildingDDRefTable +
                                                    " WHERE Year = 0 AND Permanence = 2 ORDER BY ColumnName;"); //Perminance

            lbox_custom_fields_to.DataValueField = "CustomFieldNum";
            lbox_custom_fields_to.DataTextField = "ColumnNumberName";
            lbox_custom_fields_to.DataSource = dt_availableFields;
            lbox_custom_fields_to.DataBind();

            // The returned table is the one the row binder passes to HeaderFieldFuzzyMatch, so
            // drop-down items and matched rows come from the same query.
            return dt_availableFields;
        }

        /// <summary>
        /// Enables the import button only when the buildings differ, the source grade is lower than
        /// the target grade, and at least one grid row has a target field chosen.
        /// </summary>
        protected void ManageImport ()
        {
            // Starts from disabled so that every early return below leaves the button off.
            btn_import.Enabled = false; //disable by default

            if (ddl_building_from.SelectedValue == ddl_building_to.SelectedValue) // can't import from the same school
            {
                btn_import.Enabled = false;
                return;
            }

            Int16 grade_from = Convert.ToInt16(ddl_student_grade_from.SelectedValue);
            Int16 grade_to = Convert.ToInt16(ddl_student_grade_to.SelectedValue);

            // For example, from grade 5 to grade 6 passes this check, while 6 to 6 or 6 to 5
            // returns with the button still disabled.
            if (grade_from >= grade_to) // can't go backwards/remain the same
            {
                btn_import.Enabled = false;
                return;
            }

            foreach (GridViewRow dgii in gv_custom_fields_import.Rows)
            {
                DropDownList ddl_custom_Field_match = (DropDownList)dgii.FindControl("ddl_custom_Field_match");
                // A value of 0 is the "-" placeholder added in the row binder, so any other value
                // counts as a chosen target field.
                if (Convert.ToInt16(ddl_custom_Field_match.SelectedValue) != 0) // there are valid fields to import
                {
                    btn_import.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// For each grid row with a target field chosen, copies the source health field's values
        /// for students now in the target grade. It then removes the used fields from both list
        /// boxes and shows a running total.
        /// </summary>
        protected void btn_import_Click(object sender, EventArgs e)
        {
            int iCurrentImportCount = 0;
            // pull from SELECTED building by SELECTED grade
            //      all Custom Field customfield#_studentdata data member from SELECTED customfield#_FROM
            //      to  Custom Field customfield#_studentdata SELECTED customfield#_TO

            string strGradeFrom = ddl_student_grade_from.SelectedValue;
            // The grade is parsed to an integer and then turned back into a string, so only a
            // number reaches the SQL text.
            string strGradeTo = Convert.ToInt32(ddl_student_grade_to.SelectedValue).ToString();
            bool overwrite = cb_Overwite_Data.Checked;

            foreach (GridViewRow dgii in this.gv_custom_fields_import.Rows)
            {
                HiddenField hdn_from_CustomFieldNum = (HiddenField)dgii.FindControl("hdn_from_CustomFieldNum");
                DropDownList ddl_custom_Field_match = (DropDownList)dgii.FindControl("ddl_custom_Field_match");

                // Rows left on "-" (value 0) are skipped.
                if (Convert.ToInt32(ddl_custom_Field_match.SelectedValue) > 0) // existing custom field in target selected
                {
                    int iCustomFieldNum_From;
                    // If the hidden field does not parse, TryParse leaves 0, so source field
                    // number 0 is queried.
                    int.TryParse(hdn_from_CustomFieldNum.Value, out iCustomFieldNum_From);
                    string strCustomFieldNum_From = iCustomFieldNum_From.ToString();
                    string strCustomFieldNum_To = Convert.ToInt32(ddl_custom_Field_match.SelectedValue).ToString();

                    // The building numbers pass the digit check again before they become
                    // table-name prefixes.
                    string strBuildingFrom = BuildingNumber(ddl_building_from.SelectedValue).PadLeft(3, '0');
                    string strBuildingTo = BuildingNumber(ddl_building_to.SelectedValue).PadLeft(3, '0');

                    // The import reads and writes the health data tables, so building 7 as the
                    // source reads "007_HealthCustomFields_StudentData".
                    string strBuildingTableFrom = strBuildingFrom + "_HealthCustomFields_StudentData";
                    string strBuildingTableTo = strBuildingTo + "_HealthCustomFields_StudentData";

                    // Students are matched through the current-year table by grade only, so the
                    // grade filter applies to where students are now.
                    string tbl_studentInfoTable = SqlTableDefinitions.GetAYearTablename("Students");

                    // where grade selected and no pre-existing data in pre-existing custom field
                    DataTable dt_newImportData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT cf.CustomFieldNum, cf.StuRefNum, cf.DataField, cf.UpdateDate FROM " + tbl_studentInfoTable +
                        " s JOIN " + strBuildingTableFrom + " cf ON s.StuRefNum = cf.StuRefNum WHERE s.Grade = " + strGradeTo + " AND cf.CustomFieldNum = "+ strCustomFieldNum_From+
                        " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM "+ strBuildingTableTo+" WHERE CustomFieldNum = "+ strCustomFieldNum_To +");");
                    // Counting must come before the INSERT, because afterwards these same students
                    // would already be in the target and the NOT IN test would exclude them.
                    iCurrentImportCount = iCurrentImportCount + dt_newImportData.Rows.Count;

                    // insert into custom field where grade selected
                    string strQuery = "INSERT INTO " + strBuildingTableTo + " (CustomFieldNum, StuRefNum, DataField, UpdateDate) " +
                                      "SELECT " + strCustomFieldNum_To + ", cf.StuRefNum, cf.DataField, NOW() FROM " + tbl_studentInfoTable + 
                                      " s JOIN " + strBuildingTableFrom + " cf ON s.StuRefNum = cf.StuRefNum WHERE s.Grade = " + strGradeTo + " AND cf.CustomFieldNum = " + strCustomFieldNum_From + 
                                      " AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + strBuildingTableTo + " WHERE CustomFieldNum = " + strCustomFieldNum_To +  ");";

                    // Inserts only students who have no row for the target field yet, stamps the
                    // current time, and takes the field number from the target choice.
                    TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);

                    // With overwrite on, existing target rows get the source values as well.
                    if (overwrite)
                    {
                        string buildQuery = "";

                        // This runs after the INSERT above, so its IN set also covers the students
                        // inserted just before it.
                        DataTable dt_existImportData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT cf.CustomFieldNum, cf.StuRefNum, cf.DataField, cf.UpdateDate FROM " + tbl_studentInfoTable +
                            " s JOIN " + strBuildingTableFrom + " cf ON s.StuRefNum = cf.StuRefNum WHERE s.Grade = " + strGradeTo + " AND cf.CustomFieldNum = " + strCustomFieldNum_From +
                            " AND s.StuRefNum IN (SELECT StuRefNum FROM " + strBuildingTableTo + " WHERE CustomFieldNum = " + strCustomFieldNum_To + ");");                                            

                        iCurrentImportCount = iCurrentImportCount + dt_existImportData.Rows.Count;

                        foreach (DataRow dri in dt_existImportData.Rows)
                        {
                            // Each value goes through StringCleaner before it is placed between
                            // single quotes; all updates are joined into one batch.
                            buildQuery += "UPDATE " + strBuildingTableTo + " SET DataField='" + GalmeNia.Common_thread_safe.StringCleaner(dri["DataField"].ToString()) + "', UpdateDate=NOW() WHERE CustomFieldNum=" + strCustomFieldNum_To + " AND StuRefNum=" + dri["StuRefNum"] + "; ";
                        }

                        // The whole batch of updates is sent in a single transaction call.
                        TelmeLio.DataAccess.RunNonQueryTransaction(buildQuery);
                    }

                    // Removing the used fields from the list boxes shows what was handled in this
                    // pass; the grid rows stay as they are.
                    lbox_custom_fields_from.Items.Remove(lbox_custom_fields_from.Items.FindByValue(strCustomFieldNum_From));
                    lbox_custom_fields_to.Items.Remove(lbox_custom_fields_to.Items.FindByValue(strCustomFieldNum_To));

                    // Disabled after any imported row; only a later ManageImport call turns it
                    // back on.
                    btn_import.Enabled = false;
                }
            }
            // Shows the total in a browser alert, with both building names taken from the display
            // text of the lists.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>alert('" + iCurrentImportCount.ToString() + " Student Custom Field records imported from:  " + ddl_building_from.SelectedItem.Text + " to:  " + ddl_building_to.SelectedItem.Text + ".');</script>", false);
        }

        /// <summary>
        /// For every data row, fills the target drop-down with the target building's health fields
        /// and pre-selects a likely match for the source field's name.
        /// </summary>
        protected void gv_custom_fields_import_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lbl_incoming_field_name = (Label)e.Row.FindControl("lbl_incoming_field_name");
                // Calls LoadCustomFieldsTO once per row, which also rebinds the target list box
                // and resets the target grade each time.
                DataTable dt_availableFields = this.LoadCustomFieldsTO();

                DropDownList ddl_custom_Field_match = (DropDownList)e.Row.FindControl("ddl_custom_Field_match");
                ddl_custom_Field_match.DataValueField = "CustomFieldNum";
                ddl_custom_Field_match.DataTextField = "ColumnName";
                ddl_custom_Field_match.DataSource = dt_availableFields;
                ddl_custom_Field_match.DataBind();

                // Puts "-" with value 0 at index 0. That shifts every field down by one index, and
                // it is the "no match" choice that ManageImport and the import handler skip.
                ddl_custom_Field_match.Items.Insert(0, new ListItem("-", "0"));

                // A result of 0 selects "-".
                ddl_custom_Field_match.SelectedIndex = HeaderFieldFuzzyMatch(ddl_custom_Field_match, lbl_incoming_field_name.Text, dt_availableFields);
            }
        }

        /// <summary>
        /// Returns the drop-down index of the first target field whose name fuzzy-matches the
        /// header, or 0 if none does.
        /// </summary>
        protected static Int16 HeaderFieldFuzzyMatch(DropDownList ddl, string headerItem, DataTable dt_availableFields)
        {
            Int16 ret = 0;

            foreach (DataRow dri in dt_availableFields.Rows)
            {
                string ORIGINAL_ColumnName = dri["ColumnName"].ToString();
                // Whitespace is removed and the result upper-cased, so "Blood Type" is compared as
                // "BLOODTYPE".
                string ColumnName = new string(dri["ColumnName"].ToString().Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();
                // The header is normalised again on each pass; the second pass leaves it
                // unchanged.
                headerItem = new string(headerItem.Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();

                if (ValdaTo.Import_Utilities.FuzzyMatch(headerItem, ColumnName))
                {
                    // The item is found again by its original, un-normalised text, so the index
                    // returned takes the "-" entry at 0 into account.
                    return Convert.ToInt16(ddl.Items.IndexOf(ddl.Items.FindByText(ORIGINAL_ColumnName)));
                }
            }

            return ret;
        }

        /// <summary>
        /// Accepts only non-empty strings made of ASCII digits, so "12" passes, while "12a" or ""
        /// throws FormatException. Callers pad the result themselves.
        /// </summary>
        private static string BuildingNumber(string value)
        {
            if (string.IsNullOrEmpty(value) || !value.All(c => c >= '0' && c <= '9'))
            {
                throw new FormatException("Invalid building number.");
            }
            return value;
        }

        /// <summary>
        /// Changing either grade only re-checks whether the import is allowed; no list is reloaded.
        /// </summary>
        protected void ddl_student_grade_from_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManageImport();
        }

        protected void ddl_student_grade_to_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManageImport();
        }
    }
}
