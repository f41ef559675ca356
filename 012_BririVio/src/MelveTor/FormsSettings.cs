/*
 * Loads one of three kinds of form template as XML and deserializes it into its typed form object,
 * and supplies the fixed lists that form editors offer: field items, font names and font sizes.
 * Each loader first reads the named template from its own database table and falls back to a REST
 * request only when that query returns no rows. The raw bytes from either source then go through
 * the same byte-to-string conversion, the XML helper and a write to the session. All three loaders
 * write to the same session key, so whichever form was loaded last, of any type, is the one stored
 * there. Determine_Font depends on GetAvailableFonts keeping the font name in its first column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using TelmeLio;
using MySql.Data.MySqlClient;
using RestSharp;

namespace MelveTor
{
    public class FormsSettings
    {
        #region Methods

        /// <summary>
        /// Given a form name, loads a Standards Benchmark form and stores it in the session.
        /// </summary>
        public static SnB_ReportCardForm LoadSBForm(string formName)
        {
            // Each loader differs from the others only in this table name, the form type enum
            // value sent to the REST service, and the class the XML is deserialized into.
            string formsTemplateTable = "Templates_StandardsBenchmarkForms";
            byte[] contentArray = new byte[0];

            // The name is escaped before being placed inside the quoted literal. A null name
            // becomes a null escape result, and string concatenation turns that into nothing, so
            // the query then looks for Name = ''.
            DataTable dt_Form = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum, Content FROM " + formsTemplateTable + " WHERE Name = '" + EscapeSqlValue(formName) + "';");

            // The content is taken from the first row only. If several rows share the same name,
            // the rest are ignored.
            if (dt_Form.Rows.Count > 0)
            {
                // The SELECT returns the column as Content. DataTable column lookup by name falls
                // back to a case-insensitive match, so "content" still finds it. The cast expects
                // the database to return the column as a byte array; any other type throws here,
                // outside the try block below.
                contentArray = (byte[])dt_Form.Rows[0]["content"];
            }
            else if (dt_Form.Rows.Count == 0)
            {
                //form set not found. The fallback is to synchronously download the master data from our REST API
                string API_URL = ("https://services.formsvendor.example/Web_Services/Forms_Templates_Service.asmx/LoadFormTemplate");
                // Both values are sent as URL segment parameters. The form type is the enum's
                // integer value converted to text, which tells the shared service which template
                // table to search.
                RestSharp.Parameter parameter_formName = new RestSharp.Parameter("formName", formName, ParameterType.UrlSegment, true);
                RestSharp.Parameter parameter_formType = new RestSharp.Parameter("formType", ((int)FormsTemplatesCommon.FormTypeList.StandardsBenchmark).ToString(), ParameterType.UrlSegment, true);
                List<RestSharp.Parameter> parameterList = new List<RestSharp.Parameter>();
                parameterList.Add(parameter_formName);
                parameterList.Add(parameter_formType);
                // The returned DataTable replaces the empty one from the database, so the row
                // check below applies only to the service's result.
                dt_Form = RESTAPI_Common.RestAPIRequestJson(API_URL, parameterList);

                if (dt_Form.Rows.Count > 0)
                {
                    // The service delivers the content as text. It is turned into UTF-8 bytes so
                    // that both sources reach the conversion step as a byte array. If the service
                    // also returns no rows, contentArray stays the empty array created at the top.
                    contentArray = System.Text.Encoding.UTF8.GetBytes(dt_Form.Rows[0]["content"].ToString());
                }
            }

            //convert values from their encodings into Unicode.
            string xmlForm = "";
            // The conversion reads each byte as an ISO-8859-1 character and re-encodes the result
            // as UTF-8 before decoding. The net effect is that each byte becomes the character
            // with the same code point: byte 0x41 gives 'A' and byte 0xE9 gives 'é'. An empty
            // array yields an empty string, and that empty string is what goes on to the
            // deserializer.
            try
            {
                byte[] windows1254Bytes = contentArray;
                Encoding utf8 = Encoding.GetEncoding("iso-8859-1");
                Encoding unicode = Encoding.UTF8;
                byte[] convertedBytes = Encoding.Convert(utf8, unicode, windows1254Bytes);
                xmlForm = Encoding.UTF8.GetString(convertedBytes);
            }
            catch (Exception exc)
            {
                // A failure is reported to the browser as an alert registered on the current page,
                // built from the exception message. The method then returns null and does not
                // touch the session, so callers must handle a null form.
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exc.Message + "'); </script>", false);
                return null;
            }

            SnB_ReportCardForm formSet = new SnB_ReportCardForm();
            // The instance created on the line above is replaced by whatever the XML helper
            // returns.
            formSet = RESTAPI_Common.XMLDeserializeToClass<SnB_ReportCardForm>(xmlForm);
            // The result is stored under "CurrentForm", the same key the other two loaders use. A
            // later load of any form type replaces this value in the user's session.
            HttpContext.Current.Session["CurrentForm"] = formSet;
            return formSet;
        }




        /// <summary>
        /// Loads a student information form template by name. It follows the same steps as
        /// LoadSBForm: read from the Templates_StudentInfoForms table, fall back to the service
        /// with the StudentInfo type, convert each byte to a character, deserialize, and store the
        /// result under the shared session key. It returns null only when the conversion step
        /// throws.
        /// </summary>
        public static StudentDesignForm LoadStuInfoForm(string formName)
        {
            string formsTemplateTable = "Templates_StudentInfoForms";
            byte[] contentArray = new byte[0];

            DataTable dt_Form = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum, Content FROM " + formsTemplateTable + " WHERE Name = '" + EscapeSqlValue(formName) + "';");

            if (dt_Form.Rows.Count > 0)
            {
                contentArray = (byte[])dt_Form.Rows[0]["content"];
            }
            else if (dt_Form.Rows.Count == 0)
            {
                //form set not found. The fallback is to synchronously download the master data from our REST API
                string API_URL = ("https://services.formsvendor.example/Web_Services/Forms_Templates_Service.asmx/LoadFormTemplate");
                RestSharp.Parameter parameter_formName = new RestSharp.Parameter("formName", formName, ParameterType.UrlSegment, true);
                // The StudentInfo enum value separates this request from the other loaders'
                // requests to the same service URL.
                RestSharp.Parameter parameter_formType = new RestSharp.Parameter("formType", ((int)FormsTemplatesCommon.FormTypeList.StudentInfo).ToString(), ParameterType.UrlSegment, true);
                List<RestSharp.Parameter> parameterList = new List<RestSharp.Parameter>();
                parameterList.Add(parameter_formName);
                parameterList.Add(parameter_formType);
                dt_Form = RESTAPI_Common.RestAPIRequestJson(API_URL, parameterList);

                if (dt_Form.Rows.Count > 0)
                {
                    contentArray = System.Text.Encoding.UTF8.GetBytes(dt_Form.Rows[0]["content"].ToString());
                }
            }

            //convert values from their encodings into Unicode.
            string xmlForm = "";
            try
            {
                byte[] windows1254Bytes = contentArray;
                Encoding utf8 = Encoding.GetEncoding("iso-8859-1");
                Encoding unicode = Encoding.UTF8;
                byte[] convertedBytes = Encoding.Convert(utf8, unicode, windows1254Bytes);
                xmlForm = Encoding.UTF8.GetString(convertedBytes);
            }
            catch (Exception exc)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exc.Message + "'); </script>", false);
                return null;
            }

            StudentDesignForm formSet = new StudentDesignForm();
            formSet = RESTAPI_Common.XMLDeserializeToClass<StudentDesignForm>(xmlForm);
            // This replaces any Standards Benchmark or report card form stored earlier under the
            // same key.
            HttpContext.Current.Session["CurrentForm"] = formSet;
            return formSet;
        }


        /// <summary>
        /// Loads a report card form template by name, using the Templates_ReportCardForms table and
        /// the ReportCard form type. The database lookup, service fallback, byte conversion,
        /// null-on-error return and session write all match the other two loaders.
        /// </summary>
        public static ReportCardForm LoadReportCardForm(string formName)
        {
            string formsTemplateTable = "Templates_ReportCardForms";
            byte[] contentArray = new byte[0];

            DataTable dt_Form = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum, Content FROM " + formsTemplateTable + " WHERE Name = '" + EscapeSqlValue(formName) + "';");

            if (dt_Form.Rows.Count > 0)
            {
                contentArray = (byte[])dt_Form.Rows[0]["content"];
            }
            else if (dt_Form.Rows.Count == 0)
            {
                //form set not found. The fallback is to synchronously download the master data from our REST API
                string API_URL = ("https://services.formsvendor.example/Web_Services/Forms_Templates_Service.asmx/LoadFormTemplate");
                RestSharp.Parameter parameter_formName = new RestSharp.Parameter("formName", formName, ParameterType.UrlSegment, true);
                RestSharp.Parameter parameter_formType = new RestSharp.Parameter("formType", ((int)FormsTemplatesCommon.FormTypeList.ReportCard).ToString(), ParameterType.UrlSegment, true);
                List<RestSharp.Parameter> parameterList = new List<RestSharp.Parameter>();
                parameterList.Add(parameter_formName);
                parameterList.Add(parameter_formType);
                dt_Form = RESTAPI_Common.RestAPIRequestJson(API_URL, parameterList);

                if (dt_Form.Rows.Count > 0)
                {
                    contentArray = System.Text.Encoding.UTF8.GetBytes(dt_Form.Rows[0]["content"].ToString());
                }
            }

            //convert values from their encodings into Unicode.
            string xmlForm = "";
            try
            {
                byte[] windows1254Bytes = contentArray;
                Encoding utf8 = Encoding.GetEncoding("iso-8859-1");
                Encoding unicode = Encoding.UTF8;
                byte[] convertedBytes = Encoding.Convert(utf8, unicode, windows1254Bytes);
                xmlForm = Encoding.UTF8.GetString(convertedBytes);
            }
            catch (Exception exc)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exc.Message + "'); </script>", false);
                return null;
            }

            ReportCardForm formSet = new ReportCardForm();
            formSet = RESTAPI_Common.XMLDeserializeToClass<ReportCardForm>(xmlForm);
            // A report card form stored here replaces whatever form was stored under "CurrentForm"
            // before it.
            HttpContext.Current.Session["CurrentForm"] = formSet;
            return formSet;
        }

        /// <summary>
        /// All three loaders use this to escape form names placed in their SQL text. It passes null
        /// through unchanged and otherwise returns MySqlHelper's escaped copy, in which quote and
        /// backslash characters are escaped.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Return string for the font selected. Checks against a list of allowable fonts, and defaults to Arial if not listed.
        /// </summary>
        public static string Determine_Font(string fontName)
        {
            // The input and each table entry are compared in upper case. The check asks whether
            // the table's font name contains the input, not the other way round. The first row in
            // table order that matches wins, and the caller gets the table's spelling back. For
            // example, "arial" returns "Arial" from the first row, "black" returns "Arial Black",
            // and "new" returns "Courier New" because it comes before "Times New Roman".
            bool fontExists = false;

            if (!String.IsNullOrEmpty(fontName))
            {
                foreach (DataRow dr in FormsSettings.GetAvailableFonts().Rows) // search all fonts
                {
                    // dr[0] is the FontName column, so this match depends on GetAvailableFonts
                    // keeping that column first. An input such as "Arial Black" does not match the
                    // "Arial" row, because "ARIAL" does not contain "ARIAL BLACK", and so it
                    // reaches the "Arial Black" row instead.
                    if (dr[0].ToString().ToUpper().Contains(fontName.ToUpper()))
                    {
                        fontName = dr[0].ToString();
                        fontExists = true;
                        break;
                    }
                }
            }

            if (fontExists)
            {
                return fontName;
            }
            else
            {
                // A null or empty name, or one that no table entry contains (such as "Garamond"),
                // falls back to this value, which is also the first entry in the font table.
                return "Arial"; //default font
            }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller can change its copy without affecting other
        /// callers. Entries are returned in the order added here. Most are wrapped in double angle
        /// brackets, while a few plain entries such as "Text", "Line", "Rectangle" and "Contact"
        /// are not.
        /// </summary>
        public static List<string> ReturnStudentInfoFormItems()
        {
            List<string> formItems = new List<string>();
            formItems.Add("Text");
            formItems.Add("Line");
            formItems.Add("Rectangle");
            formItems.Add("<<Image>>");
            formItems.Add("Contact");
            formItems.Add("<<Current Date>>");
            formItems.Add("<<School Year>>");
            formItems.Add("<<Student Photo>>");
            formItems.Add("<<Student ID>>");
            formItems.Add("<<Name (First Last)>>");
            formItems.Add("<<Name (First)>>");
            formItems.Add("<<Name (L,F)>>");
            formItems.Add("<<Name (L,FM)>>");
            formItems.Add("<<Name (Last)>>");
            formItems.Add("<<Name (Middle)>>");
            formItems.Add("<<Legal Name>>");
            formItems.Add("<<Grade>>");
            formItems.Add("<<Sex>>");
            formItems.Add("<<Locker>>");
            formItems.Add("<<Combination>>");
            formItems.Add("<<Bus #>>");
            formItems.Add("<<Birth Date>>");
            formItems.Add("<<Birthplace>>");
            formItems.Add("<<Birth Country>>");
            formItems.Add("<<Last Sch Attend>>");
            formItems.Add("<<Entry Date District>>");
            formItems.Add("<<Entry Date School>>");
            formItems.Add("<<Soc Sec #>>");
            formItems.Add("<<State ID>>");
            formItems.Add("<<Building #>>");
            formItems.Add("<<Resident Dist>>");
            formItems.Add("<<Advisor>>");
            formItems.Add("<<Advisor Email>>");
            formItems.Add("<<County>>");
            formItems.Add("<<Resident>>");
            formItems.Add("<<Transported>>");
            formItems.Add("<<Hispanic-Latino>>");
            formItems.Add("<<Am Indian - Alaskan>>");
            formItems.Add("<<Asian>>");
            formItems.Add("<<Black - Afr Am>>");
            formItems.Add("<<Hawaiian - Pacif Isl>>");
            formItems.Add("<<White>>");
            formItems.Add("<<Ethnicity>>");
            formItems.Add("<<Ethnicity Grid>>");
            formItems.Add("<<Home Lang (Num)>>");
            formItems.Add("<<Comment>>");
            formItems.Add("<<Student Email1>>");
            formItems.Add("<<Student Email2>>");
            formItems.Add("<<Username>>");
            formItems.Add("<<Password>>");
            formItems.Add("<<Graduation Date>>");
            formItems.Add("<<Lunch Status>>");
            formItems.Add("<<Economic Indicator>>");
            formItems.Add("<<Special Education>>");
            formItems.Add("<<504 Plan>>");
            formItems.Add("<<Siblings>>");
            formItems.Add("<<Last Physical Date>>");
            formItems.Add("<<Last Par Permission Date>>");
            formItems.Add("<<Health Hist - Conditions>>");
            formItems.Add("<<Health Hist - Insurance>>");
            formItems.Add("<<Health Hist - Med Em Plan>>");
            formItems.Add("<<Health Hist - Medicines>>");
            formItems.Add("<<Per Attend - Absences>>");
            formItems.Add("<<Per Attend - Tardies>>");
            formItems.Add("<<Per Attend - Abs/Tdy>>");
            formItems.Add("<<Per Attend - Reasons>>");
            formItems.Add("<<AM/PM Attend - Absences>>");
            formItems.Add("<<AM/PM Attend - Tardies>>");
            return formItems;
        }

        /// <summary>
        /// Returns a new list of the item names offered for this form kind, in the order added.
        /// Besides the shared name and ID fields, it includes benchmark, standard, attendance,
        /// course and test entries, and unbracketed grid entries split into quarter and trimester
        /// variants.
        /// </summary>
        public static List<string> ReturnFormItems()
        {
            List<string> formItems = new List<string>();
            formItems.Add("Text");
            formItems.Add("Line");
            formItems.Add("Rectangle");
            formItems.Add("<<Image>>");
            formItems.Add("<<School Year>>");
            formItems.Add("<<Student Photo>>");
            formItems.Add("<<Student ID>>");
            formItems.Add("<<Name (L,F)>>");
            formItems.Add("<<Name (L,FM)>>");
            formItems.Add("<<Legal Name>>");
            formItems.Add("<<Grade>>");
            formItems.Add("<<Sex>>");
            formItems.Add("<<Locker>>");
            formItems.Add("<<Bus #>>");
            formItems.Add("<<Birth Date>>");
            formItems.Add("<<Soc Sec #>>");
            formItems.Add("<<State ID>>");
            formItems.Add("<<Building #>>");
            formItems.Add("<<Resident Dist>>");
            formItems.Add("<<Height>>");
            formItems.Add("<<Weight>>");
            formItems.Add("<<Advisor>>");
            formItems.Add("<<Advisor Email>>");
            formItems.Add("<<Siblings>>");
            formItems.Add("<<Benchmark>>");
            formItems.Add("<<Benchmark Result>>");
            formItems.Add("<<Benchmark Comment>>");
            formItems.Add("Benchmark Grid Qtrs");
            formItems.Add("Benchmark Grid Tris");
            formItems.Add("<<Standard>>");
            formItems.Add("<<Standard Result>>");
            formItems.Add("<<Standard Comment>>");
            formItems.Add("<<Attendance>>");
            formItems.Add("Attendance Grid Qtrs");
            formItems.Add("Attendance Grid Tris");
            formItems.Add("<<Course Name>>");
            formItems.Add("<<Course Grade>>");
            formItems.Add("<<Course Teacher>>");
            formItems.Add("<<Course Comment>>");
            formItems.Add("<<Test Name>>");
            formItems.Add("<<Test Score>>");
            return formItems;
        }

        /// <summary>
        /// Returns a new ordered list for report card forms. The entries after "Class" are the ones
        /// marked as grid items, and unbracketed entries such as "Honor Roll Status" sit among the
        /// bracketed ones.
        /// </summary>
        public static List<string> ReturnReportCardFormItems()
        {
            List<string> formItems = new List<string>();
            formItems.Add("Text");
            formItems.Add("Line");
            formItems.Add("Rectangle");
            formItems.Add("<<Image>>");
            formItems.Add("<<Advisor>>");
            formItems.Add("<<Advisor Email>>");
            formItems.Add("<<Birth Date>>");
            formItems.Add("<<Birthplace>>");
            formItems.Add("<<Birth Country>>");
            formItems.Add("<<Building #>>");
            formItems.Add("<<Bus #>>");
            formItems.Add("<<County>>");
            formItems.Add("<<Ethnicity>>");
            formItems.Add("<<Grade Level>>");
            formItems.Add("<<Graduation Date>>");
            formItems.Add("<<Home Lang (Num)>>");
            formItems.Add("<<Locker>>");
            formItems.Add("<<Lunch Status>>");
            formItems.Add("<<Name (L,F)>>");
            formItems.Add("<<Name (L,FM)>>");            
            formItems.Add("<<Legal Name>>");
            formItems.Add("<<Resident>>");
            formItems.Add("<<Resident Dist>>");
            formItems.Add("<<Sex>>");
            formItems.Add("<<Soc Sec #>>");
            formItems.Add("<<Student ID>>");
            formItems.Add("<<State ID>>");
            formItems.Add("<<Student Comment>>");
            formItems.Add("<<Transported>>");
            formItems.Add("<<Current Date>>");
            formItems.Add("<<Current Term (Long)>>");
            formItems.Add("<<Current Term (Med)>>");
            formItems.Add("<<Current Term (Short)>>");
            formItems.Add("<<School Year>>");
            formItems.Add("<<Student Photo>>");
            formItems.Add("<<Cum Attempted Credit>>");
            formItems.Add("<<Cum GPA Hdr>>");
            formItems.Add("<<Cum GPA>>");
            formItems.Add("<<Cum Grade Points>>");
            formItems.Add("<<Grad Cr Hdr>>");
            formItems.Add("<<Grad Cr>>");
            formItems.Add("Honor Roll Status");
            formItems.Add("<<Messages>>");
            formItems.Add("<<Class Rank Hdr>>");
            formItems.Add("<<Class Rank>>");
            formItems.Add("<<Term GPA Hdr>>");
            formItems.Add("<<Term GPA>>");
            formItems.Add("<<Year GPA Hdr>>");
            formItems.Add("<<Year GPA>>");
            formItems.Add("Class"); //grid items follow
            formItems.Add("<<Class Separator>>");
            formItems.Add("<<Class Benchmark Result>>");
            formItems.Add("<<Class Benchmark Comment>>");
            formItems.Add("<<Class Standard Result>>");
            formItems.Add("<<Class Standard Comment>>");
            formItems.Add("<<Attendance>>");
            formItems.Add("Attendance Grid Qtrs");
            formItems.Add("Attendance Grid Tris");
            formItems.Add("<<Siblings>>");
            return formItems;
        }

        /// <summary>
        /// Builds a new two-column table on each call. FontName holds the display name. HtmlStyle
        /// holds the same name in lower case with spaces written as underscores, so "Times New
        /// Roman" gives "times_new_roman". Row order sets which font Determine_Font picks when
        /// several names contain the input.
        /// </summary>
        public static DataTable GetAvailableFonts()
        {
            DataTable dt = new DataTable();
            DataColumn dtCol_FontName = new DataColumn("FontName");
            DataColumn dtCol_HtmlName = new DataColumn("HtmlStyle");
            // Both columns are typed as strings, so each row stores the literal names assigned
            // below.
            dtCol_FontName.DataType = System.Type.GetType("System.String");
            dtCol_HtmlName.DataType = System.Type.GetType("System.String");
            dt.Columns.Add(dtCol_FontName);
            dt.Columns.Add(dtCol_HtmlName);

            // A single row variable is reused. Each NewRow call gives a fresh row, which Rows.Add
            // then takes into the table before the variable is reassigned.
            DataRow newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Arial";
            newRow[dtCol_HtmlName] = "Arial".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Arial Black";
            newRow[dtCol_HtmlName] = "Arial_Black".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Comic Sans MS";
            newRow[dtCol_HtmlName] = "Comic_Sans_MS".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Courier New";
            newRow[dtCol_HtmlName] = "Courier_New".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Georgia";
            newRow[dtCol_HtmlName] = "Georgia".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Impact";
            newRow[dtCol_HtmlName] = "Impact".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Lucida Grande";
            newRow[dtCol_HtmlName] = "Lucida_Grande".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Tahoma";
            newRow[dtCol_HtmlName] = "Tahoma".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Helvetica";
            newRow[dtCol_HtmlName] = "Helvetica".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Times New Roman";
            newRow[dtCol_HtmlName] = "Times_New_Roman".ToLower();
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow[dtCol_FontName] = "Verdana";
            newRow[dtCol_HtmlName] = "Verdana".ToLower();
            dt.Rows.Add(newRow);

            return dt;
        }

        /// <summary>
        /// Builds a new table of font size choices. Each row pairs the same number with a "pt"
        /// suffix in FontSize and a "px" suffix in HtmlSize.
        /// </summary>
        public static DataTable GetAvailableFontsSize()
        {
            DataTable dt = new DataTable();
            DataColumn dtCol_FontSize = new DataColumn("FontSize");
            DataColumn dtCol_HtmlSize = new DataColumn("HtmlSize");
            dtCol_FontSize.DataType = System.Type.GetType("System.String");
            dtCol_HtmlSize.DataType = System.Type.GetType("System.String");
            dt.Columns.Add(dtCol_FontSize);
            dt.Columns.Add(dtCol_HtmlSize);

            // The bounds cover 7 through 72 inclusive, giving 66 rows from "7pt"/"7px" to
            // "72pt"/"72px" in ascending order.
            for (int j = 7; j < 73; ++j)
            {
                DataRow newRow = dt.NewRow();
                newRow["FontSize"] = j.ToString() + "pt";
                newRow["HtmlSize"] = j.ToString() + "px";
                dt.Rows.Add(newRow);
            }
            return dt;
        }



        #endregion
    }
}
