/*
 * Builds a fixed-width text export of test records for the current building and sends it to the
 * browser as a file download. ExportGRRFile hands control to do_the_work, which queries test
 * scores joined to student and test-code data and writes one record per row to a temporary file.
 * Name fields are cleaned by MassageStringForPermittedCharactersOnly, and
 * Is_Reimbursable_GRR_Record supplies the last character of each record. The session school year
 * picks which test types are queried, how the test-type field is filled, and whether an extra flag
 * column is written.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Mail;
using System.Net.Mail;
using System.Data.SqlClient;
using Telerik.Web.UI;
using TelmeLio;
using System.Text;
using System.IO;
using PrireTia;
public partial class marss_grr_file : System.Web.UI.Page
{
    /// <summary>
    /// Selectors for the whichString argument of MassageStringForPermittedCharactersOnly; each
    /// picks a whitelist and a way of dropping or blanking characters.
    /// </summary>
    private const int k_xml_permitted = 1;
    private const int k_alpha_dash_apostrophe = 2;
    private const int k_alphanumeric = 3;
    private const int k_numeric = 4;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {

            // The privilege check runs only on the first request, not on postbacks.
            bool isSuper = CurrentUserSettings.GetCurrentUserPriv(7);
        }

    }

    /// <summary>
    /// Trims the input, filters it against the chosen whitelist, then escapes the five XML-special
    /// characters as entities. For selectors 1–3, rejected characters become spaces, so the length
    /// is kept. For selector 4, only digits are kept, so the result can be shorter. Example with
    /// selector 2: "O'Brien" is allowed as is, then the apostrophe is escaped, giving
    /// "O&amp;apos;Brien" (12 characters). "José" becomes "Jos " because the trim runs before the
    /// filter. An unknown selector takes the XML whitelist, but the per-character switch leaves
    /// every character unchanged.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString) 
    {
      // This function takes a string and replaces all characters NOT on the 'allowed' list with a space (32 in ASCII)
      //    or for the 'XML Forbidden chars" replaces the key characters(34, 38, 39, 60, 62)with the
      //    XML chears equilant
      //
      // First, we define the valid and invalid chars
      string XMLCharsPermittedStr = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
      string AlphaDashApostrophe_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
      string AlphaNumeric_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
      string Numeric_str = "0123456789";
      string TempStr2_str = "";

      switch (whichString)
      {
         case k_xml_permitted:
            TempStr2_str = XMLCharsPermittedStr;
            break;
         case k_alpha_dash_apostrophe:
            TempStr2_str = AlphaDashApostrophe_str;
            break;
         case k_alphanumeric:
            TempStr2_str = AlphaNumeric_str;
            break;
         case k_numeric:
            TempStr2_str = Numeric_str;
            break;
         default:
            TempStr2_str = XMLCharsPermittedStr;
            break;
      }

      // no we remove any leading or trailing spaces
      TempStr_str = TempStr_str.Trim();
      // Filtering writes into this array in place for selectors 1–3; for selector 4, it builds
      // TempStr3_str instead.
      char[] char_arr = TempStr_str.ToCharArray();
      string TempStr3_str = "";
      for (int cnt = 0; cnt <char_arr.Length; cnt++)
      {
         //In this first test, we take out the invalid characters that we find
         //  by replacing then with as 'space'.
         bool contains_bool = TempStr2_str.Contains(char_arr[cnt].ToString());
         switch (whichString)
         {
            case k_xml_permitted:
            case k_alpha_dash_apostrophe:
            case k_alphanumeric:
               if (!contains_bool)
               {
                  char_arr[cnt] = ' ';
               }
               break;
            case k_numeric:
               if (contains_bool)
               {
                  TempStr3_str = TempStr3_str + char_arr[cnt].ToString();
               }
               break;
            default:
               break;
         }
      }

      // Only the numeric path swaps in the shortened digit-only string; the other paths keep the
      // space-substituted array.
      if (whichString == k_numeric)
      {
         char_arr = TempStr3_str.ToCharArray();
      }

      // now, some chars, while approved in XML files cannot show in the XML file as they #
      //  mean something different to the XML parser. We'll replace them with the proper
      //  XML language-equilants
      string retString_str = "";
      // ASCII encoding gives one byte per character here, so byte_arr[cnt2] lines up with
      // char_arr[cnt2]. The bytes are only compared against the five special codes. The character
      // appended is always taken from char_arr.
      byte[] byte_arr = System.Text.Encoding.ASCII.GetBytes(char_arr);
      for (int cnt2 = 0; cnt2 < char_arr.Length; cnt2++)
      {
         if (byte_arr[cnt2] == 34)           // double quote
         {
            retString_str = retString_str + "&quot;";
         }
         else if (byte_arr[cnt2] == 38)      // ampersand
         {
            retString_str = retString_str + "&amp;";
         }
         else if (byte_arr[cnt2] == 39)      // single quote (aostrophe)
         {
            retString_str = retString_str + "&apos;";
         }
         else if (byte_arr[cnt2] == 60)      // less than
         {
            retString_str = retString_str + "&lt;";
         }
         else if (byte_arr[cnt2] == 62)      // greater than
         {
            retString_str = retString_str + "&gt;";
         }
         else
         {
            retString_str = retString_str + char_arr[cnt2].ToString();
         }
      }

      return retString_str;
   }

   /// <summary>
   /// Button handler that hands control to do_the_work, which writes the download and ends the
   /// response.
   /// </summary>
   protected void ExportGRRFile(object sender, System.EventArgs e)
    {
            do_the_work();
    }

   /// <summary>
   /// Returns a one-character flag, "Y" for the eleven IDs in the middle group and a space for
   /// every other value, including IDs not listed.
   /// </summary>
   protected string Is_Reimbursable_GRR_Record_pre2122(string test_id)
   {
      string return_str = " ";               // space = not reimbursable, Y = reimbursable
      switch (test_id)
      {
         case "99889901":
         case "99889991":
         case "99889902":
         case "99889992":
         case "99889922":
         case "99889903":
         case "99889993":
         case "99889923":
         case "99889904":
         case "99889924":
         case "99889905":
         case "99889906":
         case "99889907":
            return_str = " ";
            break;
         case "99889911":
         case "99889912":
         case "99889913":
         case "99889914":
         case "99889915":
         case "99889916":
         case "99889917":
         case "99889908":
         case "99889918":
         case "99889909":
         case "99889910":
            return_str = "Y";
            break;
         case "99889921":
         case "99889919":
         case "99889920":
            return_str = " ";
            break;
         default:
            return_str = " ";
            break;
      }
      return return_str;
   }

   /// <summary>
   /// Gives the last field of each exported record. Only the five IDs 99889931–99889935 yield "Y".
   /// Every listed group and the default yield a space, so any other ID, including an empty string,
   /// counts as not reimbursable.
   /// </summary>
   protected string Is_Reimbursable_GRR_Record(string test_id)
   {
      // takes a test_id and retuns if the test should be counted as reimbursable
      string return_str = " ";               // space = not reimbursable, Y = reimbursable

      switch (test_id)
      {
         case "99889931":
         case "99889932":
         case "99889933":
         case "99889934":
         case "99889935":
            return_str = "Y";
            break;

         case "99889901":
         case "99889991":
         case "99889902":
         case "99889992":
         case "99889922":
         case "99889903":
         case "99889993":
         case "99889923":
         case "99889904":
         case "99889924":
         case "99889905":
         case "99889906":
         case "99889907":
         case "99889913":
         case "99889914":
         case "99889915":
         case "99889916":
         case "99889917":
         case "99889918":
            return_str = " ";
            break;

         case "99889911":
         case "99889912":
         case "99889908":
         case "99889909":
         case "99889910":
            return_str = " ";
            break;

         case "99889921":
         case "99889919":
         case "99889920":
            return_str = " ";
            break;

         // default to Unreimbursable
         default:
            return_str = " ";
            break;

      }
      return return_str;
   }

   protected void do_the_work()
    {
      string schoolYearTablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        // Building, district number and district type are zero-padded to 3, 4 and 2 characters for
        // the download file name. PadLeft never cuts longer values.
        string marss_sch_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string marss_sch_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string marss_sch_dist_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        // The year part is the license's fall year plus one. A value of 23 gives "24", making a
        // name such as GRR_00120100524.txt for district 12, type 1, building 5.
        string school_year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
      int sch_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

      string marssTestTypes = "0001,0004,0006,0007,0008,0009,0010,0011,0012,0013,0014,0015,0016";
      // From 2022 on, a different set of test types is queried. The same threshold later changes
      // how the test-type field is derived and drops the extra flag column.
      if (sch_year >= 2022)
      {
         marssTestTypes = "0017,0020,0021,0022,0023";
      }

      string marss_GRR_filename = "";
      string marss_GRR_filename_full = "";

      marss_GRR_filename = "GRR_" + marss_sch_dist_num + marss_sch_dist_type + marss_sch_num + school_year + ".txt";
      // The data is written to a system temp file under a generated name; the friendly name above
      // is only sent in the download header.
      marss_GRR_filename_full = Path.GetTempFileName();

      FileStream marss_GRR_fs = new FileStream(marss_GRR_filename_full, FileMode.Create);
      StreamWriter marss_GRR_sw = new StreamWriter(marss_GRR_fs);
      // Because the WHERE clause tests columns of s and tc, rows with no matching student or test
      // code are excluded even though those joins are LEFT JOINs. Sorting ignores apostrophes in
      // last names, then uses first and middle names.
      DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT "
            + "s.StuRefNum, "
            + "s.LastName, "
            + "s.FirstName, "
            + "s.MiddleName, "
            + "s.SuffixName, "
            + "s.Gender, "
            + "Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate, "
            + "s.StudentID , "
            + "scro.MarssAlternateID as StateID , "
            + "s.Grade , "
            + "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , "
            + "Date_Format(t.Date, '%Y%m%d') AS StatusDate , "
            + "t.TestID , "
            + "t.TestScoresComment , "
            + "tc.TestType as GRR_Code , "
            + "tc.SubjectArea , "
            + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
            + "FROM " + "TestScores" + " t "
            + " LEFT JOIN " + schoolYearTablenameStudents + " s "
            + " ON s.StuRefNum = t.StuRefNum "
            + " JOIN " + "StuContactRefOther" + " scro "
               + " ON s.StuRefNum = scro.StuRefNum "
            + " LEFT JOIN " + "Static_TestCodes" + " tc "
            + " ON tc.testid = t.testid "
            + " WHERE tc.TestType in ("
                + marssTestTypes
      + ")"
            + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
            + " AND s.IncludeInAttendance = 1"
            + " AND s.IsIncludeInStateReporting = 1"
            + " AND s.grade >= 10 "
            + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ");

      // These header values are the same on every record; the building and district fields use the
      // same padding as the file name.
      string operation_code = "03";               // File code
      string record_type = "GRR";
      string school_building_number = (Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()).PadLeft(3, '0');
      string school_district_number = (Lic_Specs.CurrentBuildingSpecs().lic_DistNum.ToString()).PadLeft(4, '0');
      string school_district_type = (Lic_Specs.CurrentBuildingSpecs().lic_DistType.ToString()).PadLeft(2, '0');

        StreamWriter sw = marss_GRR_sw;

        for (int cnt = 0; cnt < dt.Rows.Count; cnt++)  // step though each test score (plus student demographic data
        {
            string testID = dt.Rows[cnt]["TestID"].ToString();
            // The state ID is zero-filled to 13 characters. The local ID is right-aligned with
            // spaces in 10 characters.
            string stateID = dt.Rows[cnt]["StateID"].ToString().PadLeft(13, '0');
            string studentID = dt.Rows[cnt]["StudentID"].ToString().PadLeft(10, ' ');
            string lastNameX = dt.Rows[cnt]["LastName"].ToString();
          lastNameX = MassageStringForPermittedCharactersOnly(lastNameX, k_alpha_dash_apostrophe);
          
          // PadRight only fills up to 40 characters. A longer name, including one made longer by
          // &apos; escaping, keeps its full length and pushes every later field to the right.
          lastNameX = lastNameX.PadRight(40, ' ');       // Last name

          string firstNameX = dt.Rows[cnt]["FirstName"].ToString();
          firstNameX = MassageStringForPermittedCharactersOnly(firstNameX, k_alpha_dash_apostrophe);
          
          firstNameX = firstNameX.PadRight(40, ' ');

          string middleNameX = dt.Rows[cnt]["MiddleName"].ToString();
          middleNameX = MassageStringForPermittedCharactersOnly(middleNameX, k_alpha_dash_apostrophe);
          
          middleNameX = middleNameX.PadRight(40, ' ');

          string suffixX = dt.Rows[cnt]["SuffixName"].ToString();
          suffixX = MassageStringForPermittedCharactersOnly(suffixX, k_alpha_dash_apostrophe);
          suffixX = suffixX.PadRight(5, ' ');

            string studentGender = dt.Rows[cnt]["Gender"].ToString();
            // Any value other than "M", including an empty one, is written as "F".
            if (studentGender != "M")
            {
               studentGender = "F";
            }
            string studentBirthdate = dt.Rows[cnt]["BirthDate"].ToString();
            string grrCode = dt.Rows[cnt]["GRR_Code"].ToString();
            // This constant "Y" is written only for years before 2022 (see the write block below).
            // The last field of the record comes from Is_Reimbursable_GRR_Record instead.
            string reimburseBool = "Y";
            string statusDate = dt.Rows[cnt]["StatusDate"].ToString();

            string Comments2 = dt.Rows[cnt]["TestScoresComment"].ToString();
            // The comment field is always exactly 1000 characters: longer text is cut and shorter
            // text is padded with spaces.
            if (Comments2.Length > 1000)
            {
               Comments2 = (Comments2.Substring(0, 1000));
            }
            else
            {
               Comments2 = Comments2.PadRight(1000, ' ');
            }
            string Reimbursable = Is_Reimbursable_GRR_Record(dt.Rows[cnt]["TestID"].ToString());

            string subjArea = dt.Rows[cnt]["SubjectArea"].ToString();
            string marssTestType = "";
            // Before 2022, the test-type field comes from the subject area (M, R, W). From 2022
            // on, it comes from the test ID. In both cases, an unmatched value leaves the field
            // empty, so it takes zero width in the record.
            if (sch_year < 2022)
            {
               switch (subjArea)
               {
                  case "M":
                     marssTestType = "0101";
                     break;
                  case "R":
                     marssTestType = "0102";
                     break;
                  case "W":
                     marssTestType = "0103";
                     break;
                  default:
                     break;
               }
            }
            else
            {
               switch (testID)
               {
                  case "99889932":
                  case "99889934":
                     marssTestType = "0104";
                     break;
                  case "99889933":
                  case "99889935":
                     marssTestType = "0105";
                     break;
                  case "99889931":
                     marssTestType = "0104";
                     break;
               }
            }

            // Field order here sets the record layout; any change shifts every later field for the
            // program reading the file.
            sw.Write(record_type);
            sw.Write(operation_code);                   // new/changed/deleted/file code
            sw.Write(school_district_number);           // CENSUS DISTRICT_NUMBER
            sw.Write(school_district_type);             // CENSUS DISTRICT_TYPE
            sw.Write(school_building_number);           // CENSUS BUILDING_NUMBER
            sw.Write(lastNameX);
            sw.Write(firstNameX);
            sw.Write(middleNameX);
            sw.Write(suffixX);
            sw.Write(stateID);
            sw.Write(studentBirthdate);
            sw.Write(studentGender);
            sw.Write(studentID);
            sw.Write(marssTestType);
            sw.Write(grrCode);
            if (sch_year < 2022)
            {
               sw.Write(reimburseBool);
            }
            sw.Write(statusDate);    // status date
            sw.Write(Comments2);
            sw.Write(Reimbursable);

            // Each record ends with an explicit CRLF, whatever the server's newline setting.
            sw.Write("\r\n");
         }
        // Closing the writer also closes its FileStream and flushes buffered text, so the file is
        // complete before it is read back into the response.
        sw.Close();
        FileInfo marss_gfi = new FileInfo(marss_GRR_filename_full);

        // Clear drops any page output already buffered, so the download holds only the file
        // contents.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + marss_GRR_filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(marss_gfi.FullName);
        Response.AddHeader("count", "1");
        // The file contents are flushed to the client before the temp file is deleted; End then
        // stops further page processing so no page markup follows the data.
        Response.Flush();

        marss_gfi.Delete();
        Response.End();
    }
}
