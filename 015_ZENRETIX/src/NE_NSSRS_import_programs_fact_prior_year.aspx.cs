using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Data.Odbc;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class NE_NSSRS_import_programs_fact_prior_year : System.Web.UI.Page
{
   private string todays_date = System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Year.ToString();

   protected void Page_Load(object sender, EventArgs e) // This is the default when page is initially rendered.  If need different on back or PostBack then scope appropriately
   {
      if (!Page.IsPostBack)
      {
         // This code checks to see if the user is logged into district. If not then it shortcircuits the rest of the code and merely informs the user to select the 
         // district first.  Show relevant pnl
         if (!Lic_Specs.LoggedIntoDistrict()) // Equivalent to above
         {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
         }
         else
         {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            // This code checks to see if the user has the required privilege. If not then it redirects to NotAuth.aspx
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
               HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string table_prefix = "2";

            // lic_yearAsOfFall is padded to three digits after a leading "2". With a value of 24,
            // productYear is "2024/2025" and prefix (the prior year) is "2023/2024". These strings
            // only feed the messages shown to the user.
            string productYear = table_prefix + (TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall).ToString().PadLeft(3, '0');
            productYear += "/2" + (TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(3, '0');
            string prefix = "2" + (TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall - 1).ToString().PadLeft(3, '0');
            prefix += "/2" + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(3, '0');


            string initial_message = "This process updates the " + productYear + " Programs Fact for each student with the information from the " + prefix + " school year. Proceed?";

            string tableName = TelmeLio.SqlTableDefinitions.GetAYearTablename("ProgramsFact");
            this.lbl_date_description.Visible = false;
            this.lbl_prerun_check.Text = "";
            this.lbl_prerun_check.Visible = false;
            // This only counts rows for the message. It does not block the import when the new
            // year already has data.
            DataTable dtAllRecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableName + ";");

            //Record count and initial message.
            if (dtAllRecords.Rows.Count > 0)
            {
               this.lbl_initial_message.Text = dtAllRecords.Rows.Count.ToString() + " Programs Fact records exist for the year " + productYear + ". " + initial_message;
               this.lbl_initial_message.Visible = true;
            }
            else
            {
               this.lbl_initial_message.Text = initial_message;
               this.lbl_initial_message.Visible = true;
            }

            //We don't allow re-run if data is already in the new year table.
            this.btn_import.Enabled = true;
            this.btn_import.ForeColor = Color.Black;

            // The import button is disabled when a last-year table is missing. The check runs only
            // on the first load of the page.
            if (!DataReadyForImport(ref this.lbl_prerun_check))
            {
               this.lbl_prerun_check.Visible = true;
               this.btn_import.Enabled = false;
               this.btn_import.ForeColor = Color.Gray;
            }
         } // if user logged into district, check auth and set input fields if they are in district and allowed.
      } // if not postback .. i.e. first time page is hit
   }

   /// <summary>
   /// Writes the reason into the given label and returns false at the first missing table. The
   /// Students table is checked before ProgramsFact, so only one message ever shows.
   /// </summary>
   protected bool DataReadyForImport(ref System.Web.UI.WebControls.Label errorMessage)
   {
      string last_year_table = TelmeLio.SqlTableDefinitions.GetALastYearTablename("Students");
      string prior_year_table = TelmeLio.SqlTableDefinitions.GetALastYearTablename("ProgramsFact");

      //first check if our table even exists if we are logged into district
      if (!TelmeLio.SqlGenericFunctions.TableExists(last_year_table))  //called from Client Edit page, so under all circumstances the table should exist
      {
         errorMessage.Text = "Unable to import Programs Fact because there is no Student data for last year.";
         return false;
      }

      if (!TelmeLio.SqlGenericFunctions.TableExists(prior_year_table))
      {
         errorMessage.Text = "Unable to import Programs Fact because there is no Programs Fact data for last year.";
         return false;
      }

      return true;
   }

   protected void e_UpdateTable(object sender, EventArgs e)  // If we call this from multiple tables, reuse this whole method
   {
      long counter_records_existed = 0;
      long counter_records_created = 0;
      long counter_records_total = 0;

      // Column used to restrict students to the building of the current license.
      string tag_name_sql = "DbBuildingNumber";

      // Get this year's student table name.
      string tableName = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
      string tableNameLast = TelmeLio.SqlTableDefinitions.GetALastYearTablename("Students");

      //Get new programs fact table name.
      string programsFactTableNew = TelmeLio.SqlTableDefinitions.GetAYearTablename("ProgramsFact");

      //Get field values from the interface, validate their existence.
      //Effective Date:
      //First check, if effective date has information
      string pEffectiveDate = this.txt_effective_date.Text.ToString();
      string pEffectiveDateSql = "";

      if (pEffectiveDate != "" && pEffectiveDate != null)
      {
         this.lbl_no_date_set.Text = "";
         // Clears a warning left by an earlier attempt. The partial update pushes that change to
         // the page.
         this.update_panel_import.Update();
         //User enters date in m/d/yyyy format. Convert to yyyy-mm-dd that SQL DATE type wants.
         //declare where forward slashes are at.
         int sloc = pEffectiveDate.IndexOf('/');
         int eloc = pEffectiveDate.LastIndexOf('/');

         string sYear = pEffectiveDate.Substring(eloc + 1);
         string sDay = pEffectiveDate.Substring(sloc + 1, eloc - (sloc + 1));
         string sMonth = pEffectiveDate.Substring(0, sloc);

         // Converts m/d/yyyy to yyyy-mm-dd using the first and last slash. For example, "3/5/2024"
         // gives sloc=1 and eloc=3, so the result is "2024-03-05". Month and day are zero-padded,
         // and the year is copied exactly as typed.
         pEffectiveDateSql = sYear.ToString() + "-" + sMonth.ToString().PadLeft(2, '0') + "-" + sDay.ToString().PadLeft(2, '0');
      }
      else
      {
         this.lbl_no_date_set.Text = "Please specify the effective date for these new Programs Fact records.";
         this.update_panel_import.Update();
         // Stops before any query or insert, so nothing is written without an effective date.
         return;
      }

      //End Date:
      //First check, if end date has information
      string pEndDate = this.txt_end_date.Text.ToString();
      string pEndDateSql = "";

      if (pEndDate != "" && pEndDate != null)
      {
         //User enters date in m/d/yyyy format. Convert to yyyy-mm-dd that SQL DATE type wants.
         //declare where forward slashes are at.
         int sloc = pEndDate.IndexOf('/');
         int eloc = pEndDate.LastIndexOf('/');

         string sYear = pEndDate.Substring(eloc + 1);
         string sDay = pEndDate.Substring(sloc + 1, eloc - (sloc + 1));
         string sMonth = pEndDate.Substring(0, sloc);

         // Same conversion as the effective date. It only runs when an end date was entered, so
         // pEndDateSql stays "" otherwise.
         pEndDateSql = sYear.ToString() + "-" + sMonth.ToString().PadLeft(2, '0') + "-" + sDay.ToString().PadLeft(2, '0');
      }

      //Let's get a datatable for this year's students. This might get updated using last year's data
      //  where possible.
      DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
         "SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +
         " FROM " + tableName +
         " WHERE " + tag_name_sql + " = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND IsIncludeInStateReporting = 1" +
         " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName"
      );

      //Let's get a datatable for this year's programs fact record. We don't overwrite records that exist in new year.
      DataTable dtProgramsFactNew = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
         "SELECT pf.StuRefNum, pf.SequenceID, pf.Type, pf.Participation, pf.TechSkill, " +
         "Date_Format(pf.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(pf.EndDate, '%m/%d/%Y') AS EndDate , pf.SchoolCode, " +
         "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
         " FROM " + programsFactTableNew + " pf " +
         " LEFT JOIN " + tableName + " s " +
         " ON s.StuRefNum = pf.StuRefNum " +
         " ORDER BY pf.StuRefNum, pf.SequenceID DESC;"
      );

      //Let's get a datatable for populating from last year's programs fact.
      string programsFactTableNameLast = TelmeLio.SqlTableDefinitions.GetALastYearTablename("ProgramsFact");

      //Let's get a datatable for last year's programs fact record.
      //Decide which types to be imported, and construct WHERE clause for select statement.
      string staticTypesTable = "static_ProgramsFactCodes_ne";

      string whereClauseTypes = "";
      if (cb_career_education.Checked || cb_early_childhood.Checked || cb_homeless.Checked || cb_rule_18.Checked)
      {
         whereClauseTypes = " WHERE pfp.Type IN (";

         //Add types to where clause if they are checked.
         if (cb_career_education.Checked)
         {
            whereClauseTypes += "101,102,103,104,105,106,107,108,109,110,111,112,113,114,115,116,117,";
         }
         if (cb_early_childhood.Checked)
         {
            whereClauseTypes += "201,202,";
         }
         if (cb_homeless.Checked)
         {
            whereClauseTypes += "301,";
         }
         if (cb_rule_18.Checked)
         {
            whereClauseTypes += "401,";
         }
      }

      //Close WHERE clause at appropriate time.
      if (whereClauseTypes != "")
      {
         // Drops the trailing comma and closes the list. For example, " WHERE pfp.Type IN
         // (201,202,301," becomes " WHERE pfp.Type IN (201,202,301) ". If no checkbox is set,
         // whereClauseTypes stays empty and last year's rows are read with no Type filter.
         whereClauseTypes = whereClauseTypes.Substring(0, whereClauseTypes.Length - 1) + ") ";
      }

      //These systems should be available to NE schools, and be limited to implemted types.
      //They must match.
      short productYearNE = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

      DataTable dtProgramsFactLast = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
         "SELECT pfp.StuRefNum, pfp.SequenceID, pfp.Type, pfp.Participation, pfp.TechSkill, " +
         "Date_Format(pfp.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(pfp.EndDate, '%m/%d/%Y') AS EndDate , pfp.SchoolCode, " +
         "pfc.description " +
         " FROM " + programsFactTableNameLast + " pfp " +
         " LEFT JOIN " + staticTypesTable + " pfc " +
         " ON pfp.type = pfc.code " +
         " AND (pfc.StartYearAsOfFall IS NULL OR pfc.StartYearAsOfFall <= " + productYearNE.ToString() + ") " +
         " AND (pfc.EndYearAsOfFall IS NULL OR pfc.EndYearAsOfFall >= " + productYearNE.ToString() + ") " +
         whereClauseTypes +
         " ORDER BY pfp.StuRefNum, pfp.SequenceID DESC;"
      );

      DataTable dtAddNewRecords = new DataTable();
      DataColumn dataCol = new DataColumn();

      dataCol = new DataColumn();
      dataCol.DataType = System.Type.GetType("System.String");
      dataCol.ColumnName = "FULL_NAME";
      dtAddNewRecords.Columns.Add(dataCol);

      dataCol = new DataColumn();
      dataCol.DataType = System.Type.GetType("System.String");
      dataCol.ColumnName = "CHANGED";
      dtAddNewRecords.Columns.Add(dataCol);

      DataTable dtExistRecords = new DataTable();
      dataCol = new DataColumn();
      dataCol.DataType = System.Type.GetType("System.String");
      dataCol.ColumnName = "FULL_NAME";
      dtExistRecords.Columns.Add(dataCol);

      dataCol = new DataColumn();
      dataCol.DataType = System.Type.GetType("System.String");
      dataCol.ColumnName = "CHANGED";
      dtExistRecords.Columns.Add(dataCol);

      string SQLStudents = "", sqlPfp = "", sqlPfpNew = "";
      string stuRefNum = "", studentNameFull = "";
      string typeDescription = "";
      int idx2;

      for (int idx = 0; idx < dtStudents.Rows.Count; idx++)
      {
         counter_records_total += 1;
         //idx indexes through students.
         stuRefNum = dtStudents.Rows[idx]["StuRefNum"].ToString();
         studentNameFull = dtStudents.Rows[idx]["FullNameLF"].ToString();

         // This filter is used with DataTable.Select on tables that were already loaded, not sent
         // to the database.
         SQLStudents = "StuRefNum = " + stuRefNum;

         //Now select from programs fact last year and update pf for the student.
         DataRow[] select_pfp_lt = dtProgramsFactLast.Select(SQLStudents);

         for (idx2 = 0; idx2 < select_pfp_lt.Length; idx2++)
         {
            int pfpId = Convert.ToInt32(select_pfp_lt[idx2]["SequenceID"]);
            string pfpType = select_pfp_lt[idx2]["Type"].ToString();
            string pfpParticipation = select_pfp_lt[idx2]["Participation"].ToString();
            string pfpTechSkill = select_pfp_lt[idx2]["TechSkill"].ToString();
            string pfpSchoolCode = select_pfp_lt[idx2]["SchoolCode"].ToString();
            typeDescription = select_pfp_lt[idx2]["description"].ToString();

            sqlPfp = SQLStudents + " AND Type = " + pfpType;
            DataRow[] select_pfp_nt = dtProgramsFactNew.Select(sqlPfp);

            // A last-year row counts as already present when the new year has any row for the same
            // student and Type. SequenceID and dates are not compared. dtProgramsFactNew is read
            // once before the loop.
            if (select_pfp_nt.Length == 0)
            {
               //New record, so insert it in programs fact new year table.
               DataTable dtPfpMaxSeq = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                  "SELECT MAX(SequenceID) FROM " + programsFactTableNew + " WHERE StuRefNum = " + stuRefNum + ";"
               );

               int seqIdNew = 1;
               string strSeqId = dtPfpMaxSeq.Rows[0][0].ToString();
               if (strSeqId != "")
               {
                  seqIdNew = Convert.ToInt32(strSeqId) + 1;
               }
               counter_records_created += 1;
               //Now insert into programs fact new.
               sqlPfpNew =
                  "INSERT INTO " + programsFactTableNew +
                  " SET " +
                  " SequenceID = " + seqIdNew.ToString() +
                  ", StuRefNum = " + stuRefNum +
                  ", Type = " + pfpType +
                  ", Participation = '" + MySqlHelper.EscapeString(pfpParticipation) + "'" +
                  ", TechSkill = '" + MySqlHelper.EscapeString(pfpTechSkill) + "'" +
                  ", SchoolCode = '" + MySqlHelper.EscapeString(pfpSchoolCode) + "'" +
                  ", BeginDate = '" + MySqlHelper.EscapeString(pEffectiveDateSql) + "'" +
                  ", IsUsed = 1";

               if (pEndDateSql != "")
               {
                  // EndDate is only set when the user entered one. Otherwise the column is left
                  // out of the INSERT.
                  sqlPfpNew = sqlPfpNew + ", EndDate = '" + MySqlHelper.EscapeString(pEndDateSql) + "'";
               }
               sqlPfpNew += ", UpdateDate = Now();";

               // Each row is written in its own call. A failure partway through leaves the rows
               // inserted before it in place.
               TelmeLio.DataAccess.RunNonQueryTransaction(sqlPfpNew);

               // Insert in Added records:
               DataRow drCreated = dtAddNewRecords.NewRow();
               drCreated["FULL_NAME"] = studentNameFull;
               // typeDescription comes from the left join and is empty when the code had no valid
               // description.
               drCreated["CHANGED"] = typeDescription;
               dtAddNewRecords.Rows.Add(drCreated);
            }
            else
            {
               //Record exists, update the dt tables for reporting purposes in table.
               counter_records_existed += 1;

               // Insert in records that could have been imported, but exist already:
               DataRow drExisted = dtExistRecords.NewRow();
               drExisted["FULL_NAME"] = studentNameFull;
               drExisted["CHANGED"] = typeDescription;
               dtExistRecords.Rows.Add(drExisted);
            }
         } // Loop through pfc's in last year.
      } // Loop through students

      //Final report:
      //Summary attribute is a label.
      string strRecordCreated = "Programs Fact records added: " + counter_records_created.ToString();
      this.lbl_programs_fact_record_created.Text = strRecordCreated;

      string strEffectiveDate = "Effective Date specified for Programs Fact records: " + pEffectiveDateSql;
      this.lbl_effective_date_in_summary.Text = strEffectiveDate;

      //Record types specified:
      string strTypes = "";
      if (cb_career_education.Checked || cb_early_childhood.Checked || cb_homeless.Checked || cb_rule_18.Checked)
      {
         if (cb_career_education.Checked)
         {
            strTypes += " Career Education,";
         }
         if (cb_early_childhood.Checked)
         {
            strTypes += " Early Childhood,";
         }
         if (cb_homeless.Checked)
         {
            strTypes += " Homeless,";
         }
         if (cb_rule_18.Checked)
         {
            strTypes += " Rule 18,";
         }
      }

      // This tests whereClauseTypes, which is non-empty exactly when at least one checkbox is set.
      // In that case strTypes always ends with a comma to trim.
      if (whereClauseTypes == "")
      {
         strTypes = "None specified";
      }
      else
      {
         // Removes the trailing comma. For example, " Homeless, Rule 18," becomes " Homeless, Rule
         // 18".
         strTypes = strTypes.Substring(0, strTypes.Length - 1);
      }

      string strRecordTypesAffected = "Record Types Specified for Import: " + strTypes;
      this.lbl_record_types_specified.Text = strRecordTypesAffected;

      string strRecordExists = "Programs Fact records that already existed (not imported): " + counter_records_existed.ToString();
      this.lbl_programs_fact_record_existed.Text = strRecordExists;

      //Show created and existing students.
      //label for created attribute
      this.rpt_records_created.DataSource = dtAddNewRecords;
      this.rpt_records_created.DataBind();
      this.rpt_records_existed.DataSource = dtExistRecords;
      this.rpt_records_existed.DataBind();

      // The summary panel replaces the import panel only when at least one matching last-year row
      // was found. Otherwise the import controls stay visible and show the no-change message.
      if (counter_records_created > 0 || counter_records_existed > 0)
      {
         //If either updated or existing records exist, show summary.
         this.ph_summary.Visible = true;
         this.ph_import.Visible = false;

         //Either created or existing records only have a heading if they exist.
         this.lbl_records_created.Visible = counter_records_created != 0;
         this.rpt_records_created.Visible = counter_records_created != 0;
         this.lbl_records_existed.Visible = counter_records_existed != 0;
         this.rpt_records_existed.Visible = counter_records_existed != 0;
      }
      else
      {
         lbl_summary_no_records_changed.Text = "No records required updating.";
         this.lbl_initial_message.Visible = false;
      }
   }

   /// <summary>
   /// Returns from the summary to the import panel. The labels set by the last run keep their
   /// values.
   /// </summary>
   protected void btn_cancel_summary_Click(object sender, EventArgs e)
   {
      this.ph_import.Visible = true;
      this.ph_summary.Visible = false;
   }
}
