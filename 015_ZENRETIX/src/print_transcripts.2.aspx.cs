/*
 * The page builds student transcript exports for the current building. GetSQLFilter turns the
 * selection controls (student ID range, a hand-picked student list, grade range or homeroom range)
 * into a WHERE fragment and an ORDER BY clause. GetMasterSQLQuery appends these to a student query
 * joined to contact, advisor and language tables. btn_Export_Click runs that query, then for each
 * student fetches the transcript years and each year's course rows, and flattens them into a
 * fixed-column table. That table goes through SelectDistinct and is handed to the text export
 * through session entries. ResetPage shows one term-type radio list at a time, and CreateXML
 * passes the main content placeholder to a separate exporter.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;


public partial class print_transcripts : System.Web.UI.Page
  {
    /// <summary>
    /// Returns SQL text only; the caller runs it. The filter and ordering come from GetSQLFilter
    /// and are appended last. If no selection mode matches, both are empty and every student in the
    /// building with a used type-1 contact record is returned, unsorted.
    /// </summary>
    protected string GetMasterSQLQuery(bool is_daw_export)
    {

      string SQLFilter = string.Empty;
      string OrderBy = string.Empty;

      GetSQLFilter(is_daw_export, out SQLFilter, out OrderBy);
      // The state ID column expression is read from the session "Specs" array. It is spliced into
      // the select list as-is and aliased StateID.
      var StateID = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])(HttpContext.Current.Session["Specs"]));
      // Legal names are used only when both legal last and first names are non-empty. A missing
      // middle or suffix becomes an empty string, so the separating spaces stay: "Lee", "Ann", no
      // middle or suffix gives "Lee, Ann  ". The export later splits this string. The inner join
      // to the contact reference table drops students without a used type-1 record. A null
      // graduation date becomes eight spaces, and CurrAge truncates days divided by 365.25.
      string mysql = "SELECT scr.StuRefNum " +
                    ", scr.FamilyNumber " +
                    ", s.StudentID " +
                    ", (CASE WHEN s.LegalLastName IS NOT NULL AND s.LegalLastName != '' AND s.LegalFirstName IS NOT NULL AND s.LegalFirstName != '' " +
                    "   THEN CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) " +
                    "   ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) " +
                    "   END) AS FullName " +
                    ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
                    ", s.Grade " +
                    "," + StateID + " AS StateID " +
                    ", '' AS Marss " +
                    ", scro.BiliteracySeal2ndLanguage " +
                    ", l1.LanguageNameISO AS BiliteracySeal2ndLanguageName " +
                    ", scro.BiliteracySeal3rdLanguage " +
                    ", l2.LanguageNameISO AS BiliteracySeal3rdLanguageName " +
                    ", scro.CPRCourseCompletion " +
                    ", s.SocialSecurityNumber AS Social " +
                    ", s.IsRanked " +
                    ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
                    ", TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge" +
                    ", c.Address AS Address1 " +
                    ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS Address2 " +
                    ",IF(ISNULL(scro.GraduationDate), SPACE(8), DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y')) AS GraduationDate " +
                    ", t.Teacher AS AdvisorName " +
                    ", s.PhotoFilePath " +
                    "," + "LTRIM(s.IA_DiplomaCategory) AS IA_DiplomaCategory " +
                    "FROM " + this.studentsTable + " s " +
                    "LEFT JOIN " + studentContactRefOtherTable + " scro " +
                    "ON s.StuRefNum = scro.StuRefNum " +
                    "JOIN " + studentContactRefTable + " scr " +
                    "ON s.StuRefNum = scr.StuRefNum " +
                    "JOIN " + studentContactTable + " c " +
                    "ON scr.FamRefNum = c.FamRefNum " +
                    "LEFT JOIN " + this.teachersTable + " t " +
                    "ON t.TeacherNumber = s.Homeroom " +
                    "LEFT JOIN " + language_iso_table + " l1 " +
                    "ON scro.BiliteracySeal2ndLanguage = l1.LanguageCodeISO " +
                    "LEFT JOIN " + language_iso_table + " l2 " +
                    "ON scro.BiliteracySeal3rdLanguage = l2.LanguageCodeISO " +
                    "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                    "AND scr.RecordType = 1 " +
                    "AND scr.IsUsed = 1 " +
                    SQLFilter +
                    OrderBy;

      return mysql;
    }

    /// <summary>
    /// Runs the query at once and returns immunizations for students in the building who have
    /// non-empty first and last names, ordered by type, then date. The inner joins to the three
    /// lookup tables drop rows whose code has no match. immDate depends on DateType: 0 gives
    /// mm/dd/yy, 1 gives mm/yyyy, anything else gives the year only.
    /// </summary>
    protected DataTable GetImmunizationData()
    {

      DataTable DT_Immunization;

      var tableImmu = "static_immunizations";
      var tableImmuExemption = "static_immunizationexemptioncodes";
      var tableImmuDoze = "static_immunizationdosagecodes";

      DT_Immunization = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              "SELECT i.StuRefNum " +
            ", si.Abbreviation " +
            ", si.Description " +
            ", i.DateType " +
            ", " + "If(i.DateType" + "=0,DATE_FORMAT(i.Date" + ", '%m/%d/%y'),If(DateType" + "=1" + ",DATE_FORMAT(i.Date" + ", '%m/%Y'),DATE_FORMAT(i.Date" + ", '%Y'))) AS immDate " +
            ", i.Date " +
            ", sx.Abbreviation AS Exemption " +
            ", if" + "(i.IsAdministeredAtSchool" + "=0,'N','Y') AS AtSchool " +
            ", if" + "(i.IsValid" + "=0,'N','Y') AS Valid " +
            ", sd.Abbreviation AS DoseType " +
            ", i.Source " +
            ", i.Comment " +
            "FROM " + immunizationTable + " i " +
            "JOIN " + tableImmu + " si " +
            "ON i.Type = si.ImmunizationCode " +
            "JOIN " + tableImmuExemption + " sx " +
            "ON i.Exemption = sx.ExemptionID " +
            "JOIN " + tableImmuDoze + " sd " +
            "ON i.Dose = sd.DoseID " +
            "JOIN " + this.studentsTable + " s " +
            "ON i.StuRefNum = s.StuRefNum " +
            "WHERE s.LastName <> '' " +
            "AND s.FirstName <> '' " +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "ORDER BY i.Type, i.Date;"
            );
      return DT_Immunization;

    }

    /// <summary>
    /// A value that parses as a long is emitted bare, so "0012" becomes 12 and compares
    /// numerically. Anything else, including values too large for a long, is escaped and
    /// single-quoted, so "12A" becomes '12A'. Null becomes ''.
    /// </summary>
    private static string ToSqlValue(string value)
    {
      long number;
      if (long.TryParse(value, out number))
        return number.ToString();
      return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    protected void GetSQLFilter(bool is_daw_export, out string SQLFilter, out string OrderBy)
    {

      string FromGrade;
      string ToGrade;
      string FromStudent;
      string ToStudent;
      string FromAdvisor;
      string ToAdvisor;
      string sLBoxItem;
      string sIDs = "";
      string sInList = "";
      string SelectBy;







      FromGrade = this.ddl_grade_from.SelectedValue;
      ToGrade = this.ddl_grade_to.SelectedValue;
      FromStudent = this.txt_student_from.Text;
      ToStudent = this.txt_student_to.Text;
      FromAdvisor = this.txt_advisor_from.Text;
      ToAdvisor = this.txt_advisor_to.Text;
      // With an empty list nothing happens, and sIDs and sInList stay empty.
      if (this.lbox_student_sub.Items.Count <= 0)
        ;
      else
      {
        // Builds two comma-separated lists from the same items. sIDs holds raw values for
        // FIND_IN_SET and sInList holds SQL literals for IN. The items "101" and "A7" give
        // "101,A7" and "101,'A7'".
        for (int iListCount = 0; iListCount < this.lbox_student_sub.Items.Count; iListCount++)
        {
          sLBoxItem = this.lbox_student_sub.Items[iListCount].Value;
          sIDs = sIDs + sLBoxItem + ",";
          sInList = sInList + ToSqlValue(sLBoxItem) + ",";
        }

        // Drops the trailing comma. This branch runs only with at least one item, so each string
        // has at least one character.
        sIDs = sIDs.Remove(sIDs.Length - 1, 1);
        sInList = sInList.Remove(sInList.Length - 1, 1);
      }

      SelectBy = this.rbl_select.SelectedValue;
      SQLFilter = "";
      OrderBy = "";


      // A null selection is treated as empty, matches no case, and leaves the filter and ordering
      // empty.
      switch (SelectBy ?? "")
      {
        case "S":
          {
            SQLFilter = "AND s.StudentID BETWEEN " + ToSqlValue(FromStudent) + " AND " + ToSqlValue(ToStudent) + " AND s.IsMember = 1 ";
            // REPLACE strips apostrophes from the last name for sorting, so "O'Neil" sorts as
            // "ONeil". The doubled quotes in the C# string form a one-apostrophe SQL literal.
            OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            break;
          }

        case "R":
          {
            // Unlike the other modes, this one does not require IsMember = 1.
            SQLFilter = "AND s.StudentID IN (" + sInList + ") ";
            // FIND_IN_SET returns each ID's 1-based position in sIDs, so rows come back in list
            // order. The list is escaped so quotes in values cannot end the literal.
            OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySqlHelper.EscapeString(sIDs) + "');";
            break;
          }

        case "G":
          {
            SQLFilter = "AND s.Grade BETWEEN " + ToSqlValue(FromGrade) + " AND " + ToSqlValue(ToGrade) + "  AND s.IsMember = 1 ";
            OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            break;
          }

        case "A":
          {
            SQLFilter = "AND s.Homeroom BETWEEN " + ToSqlValue(FromAdvisor) + " AND " + ToSqlValue(ToAdvisor) + " AND s.IsMember = 1 ";
            OrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            break;
          }
      }

      // Added after the mode filter and before OrderBy is appended. It applies only to a DAW
      // export while the direct-admissions placeholder is visible, and it limits rows to grade 11
      // and above.
      SQLFilter += (is_daw_export == true && ph_direct_admissions_wi.Visible == true) ? "AND s.IsDirectAdmissions = 1 " + "AND s.IsOnTrackToGraduateDAW = 1 " + "AND s.Grade >= 11 " : "";





    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ResetPage();

    }


    /// <summary>
    /// Shows the radio list for the selected term type and hides the other four: 4 quarters, 2
    /// semesters, 8 trimesters, 11 weeks, 35 summer. Any other number leaves visibility as it was,
    /// and a non-numeric value makes Convert.ToInt32 throw.
    /// </summary>
    protected void ResetPage()
    {


      switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
      {
        case 4:
          {
            this.rbl_Quarters.Visible = true;
            this.rbl_Semesters.Visible = false;
            this.rbl_Trimesters.Visible = false;
            this.rbl_Weeks.Visible = false;
            this.rbl_Summer.Visible = false;
            break;
          }

        case 2:
          {
            this.rbl_Quarters.Visible = false;
            this.rbl_Semesters.Visible = true;
            this.rbl_Trimesters.Visible = false;
            this.rbl_Weeks.Visible = false;
            this.rbl_Summer.Visible = false;
            break;
          }

        case 8:
          {
            this.rbl_Quarters.Visible = false;
            this.rbl_Semesters.Visible = false;
            this.rbl_Trimesters.Visible = true;
            this.rbl_Weeks.Visible = false;
            this.rbl_Summer.Visible = false;
            break;
          }

        case 11:
          {
            this.rbl_Quarters.Visible = false;
            this.rbl_Semesters.Visible = false;
            this.rbl_Trimesters.Visible = false;
            this.rbl_Weeks.Visible = true;
            this.rbl_Summer.Visible = false;
            break;
          }

        case 35:
          {
            this.rbl_Quarters.Visible = false;
            this.rbl_Semesters.Visible = false;
            this.rbl_Trimesters.Visible = false;
            this.rbl_Weeks.Visible = false;
            this.rbl_Summer.Visible = true;
            break;
          }

      }

    }

    /// <summary>
    /// Passes the master page's main content placeholder to the exporter, which does all the work.
    /// </summary>
    protected void CreateXML(object sender, System.EventArgs e)
    {
      export_IA_E_Transcripts exp = new export_IA_E_Transcripts();
      
      exp.Do_export_IA_E_Transcripts((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));


    }

    protected void btn_Export_Click(object sender, System.EventArgs e)
    {


      // These session entries are set here and followed by the ExportFile_To_Text call at the end
      // of this method.
      Session["ExportFileName"] = "Student_Transcript.csv";
      Session["ExportFileDelimiter"] = ",";

      // Iowa buildings get an extra CPRCourseCompletion column.
      var is_IA = Lic_Specs.CurrentBuildingSpecs().lic_State == "IA";

      DataTable DT_Transcripts = new DataTable();

      DataColumn column;

      // Thirteen fixed string columns. Their names are used as keys when rows are filled and again
      // in the SelectDistinct column lists, so a rename must match in all three places.
      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "First Name";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Last Name";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Middle Name";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Student Number";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Birth Date";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "SSN";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Grade Level";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Year";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Term";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Course";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Grade";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Credit Earn";
      DT_Transcripts.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = "Comment";
      DT_Transcripts.Columns.Add(column);

      //Add Advisor header if checkbox is checked
      if (cb_advisor.Checked) {
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AdvisorName";
        DT_Transcripts.Columns.Add(column);
      }

      if (is_IA) {
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CPRCourseCompletion";
        DT_Transcripts.Columns.Add(column);
      }


      // Always false here, so the direct-admissions filter never applies to this export.
      var is_daw_export = false;

      DataTable myDt;

      //Load all the students you want to create a transcript for.
      myDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(GetMasterSQLQuery(is_daw_export));
      // The returned text is completed by appending a StuRefNum value, then a year condition and
      // ordering. It must therefore end where a value is expected.
      var MySQLSELECT = BuildSQLSelectForExport();

      DataRow DTRow;


      foreach (DataRow myDTR in myDt.Rows)
      {

        var sName = myDTR["FullName"].ToString();
        DataTable myDT3;
        // One query per student for the distinct years, then one query per year, so the number of
        // queries grows with students times years.
        var MySQLTransYear = "SELECT DISTINCT Year As theYear FROM " + transStudentsTable + " WHERE StuRefNum=(" + myDTR["StuRefNum"].ToString() + ") ORDER BY Year;";
        myDT3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(MySQLTransYear);
        foreach (DataRow myTyearDs in myDT3.Rows)
        {
          var intYear = myTyearDs["theYear"].ToString();
          DataTable myDTSub;
          // StuRefNum and the year are concatenated into the SQL unquoted. Rows come back ordered
          // by year, term and course.
          var MySQL = MySQLSELECT + myDTR["StuRefNum"].ToString() + @" And a.Year=" + intYear + @" ORDER BY a.Year, a.TermNumber, a.CourseNum;";
          myDTSub = TelmeLio.DataAccess.RunSqlQuerywithDataTable(MySQL);
          foreach (DataRow myDTSubR in myDTSub.Rows)
          {

            DTRow = DT_Transcripts.NewRow();

            // Splits FullName back into parts. "Lee, Ann Marie " gives Last "Lee", First "Ann",
            // Middle "Marie", and a suffix token is dropped. "Lee, Ann  " trims to "Ann" with no
            // space, so First Name gets the untrimmed " Ann  ". A name with no comma leaves all
            // three name columns blank.
            if (sName.Contains(","))
            {
              var LastName = sName.Split(',');
              DTRow["Last Name"] = LastName[0].ToString();
              if (LastName[1].Trim().Contains(" "))
              {
                var FirstMiddle = LastName[1].ToString().Trim().Split(' ');
                DTRow["First Name"] = FirstMiddle[0].ToString();
                DTRow["Middle Name"] = FirstMiddle[1].ToString();
              }
              else
              {
                DTRow["First Name"] = LastName[1].ToString();
              }
            }

            DTRow["Student Number"] = myDTR["StudentID"].ToString();
            DTRow["Birth Date"] = myDTR["DateOfBirth"].ToString();
            DTRow["SSN"] = myDTR["Social"].ToString();
            DTRow["Grade Level"] = myDTSubR["GradeLevel"].ToString();
            DTRow["Year"] = myDTSubR["Year"].ToString();
            DTRow["Term"] = myDTSubR["Term"].ToString();
            DTRow["Course"] = myDTSubR["CourseName"].ToString();
            DTRow["Grade"] = myDTSubR["GradeName"].ToString();
            // Credit counts only when the course and grade are both in GCR, the course gives
            // credit, and the weight is non-zero. A positive override is shown with three decimals
            // and an asterisk, so 0.5 becomes "0.500*". Otherwise the stored course weight is
            // shown. Rows that fail the test get "0".
            if (Convert.ToBoolean(myDTSubR["IsCourseInGCR"]) == true && Convert.ToBoolean(myDTSubR["IsGradeInGCR"]) == true && Convert.ToBoolean(myDTSubR["IsCredit"]) == true && Convert.ToDouble(myDTSubR["CourseWeight"]) != 0)
            {
              var dbl_Credits = Convert.ToDouble(myDTSubR["CreditsEarnedOverride"]);
              if (dbl_Credits > 0)
                DTRow["Credit Earn"] = dbl_Credits.ToString("N3") + "*";
              else
                DTRow["Credit Earn"] = myDTSubR["CourseWeight"].ToString();
            }
            else
            {
              DTRow["Credit Earn"] = "0";
            }

            DTRow["Comment"] = myDTSubR["Comment"].ToString();


            if (cb_advisor.Checked)
            {
              DTRow["AdvisorName"] = myDTR["AdvisorName"].ToString();
            }

            if (is_IA)
            {
              // Read from the per-year transcript row, not the student row, so the export SELECT
              // must return this column.
              DTRow["CPRCourseCompletion"] = myDTSubR["CPRCourseCompletion"].ToString();
            }

            DT_Transcripts.Rows.Add(DTRow);
          }
        }
      }

      DataTable newTable = new DataTable();


      // Picks the column list that matches the columns actually added above, because
      // SelectDistinct is given column names and all four combinations of the two flags must line
      // up.
      if (cb_advisor.Checked & is_IA)
      {
        newTable = GalmeNia.Common_thread_safe.SelectDistinct(DT_Transcripts, "First Name", "Last Name", "Middle Name", "Student Number", "Birth Date", "SSN", "Grade Level", "Year", "Term", "Course", "Grade", "Credit Earn", "Comment", "AdvisorName", "CPRCourseCompletion");
      }
      else if (!cb_advisor.Checked & is_IA)
      {
        newTable = GalmeNia.Common_thread_safe.SelectDistinct(DT_Transcripts, "First Name", "Last Name", "Middle Name", "Student Number", "Birth Date", "SSN", "Grade Level", "Year", "Term", "Course", "Grade", "Credit Earn", "Comment", "CPRCourseCompletion");
      }
      else if (cb_advisor.Checked)
      {
        newTable = GalmeNia.Common_thread_safe.SelectDistinct(DT_Transcripts, "First Name", "Last Name", "Middle Name", "Student Number", "Birth Date", "SSN", "Grade Level", "Year", "Term", "Course", "Grade", "Credit Earn", "Comment", "AdvisorName");
      }
      else
      {
        newTable = GalmeNia.Common_thread_safe.SelectDistinct(DT_Transcripts, "First Name", "Last Name", "Middle Name", "Student Number", "Birth Date", "SSN", "Grade Level", "Year", "Term", "Course", "Grade", "Credit Earn", "Comment");
      }


      // A header row count of "0" is passed along with the table.
      Session["ExportFileDataTable"] = newTable;
      Session["ExportFileHeaderRowCount"] = "0";

      PrireTia.Common.ExportFile_To_Text();

    }

  }
