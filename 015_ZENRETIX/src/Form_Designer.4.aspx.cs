/*
 * Backs a report card form designer page: the form being edited is kept in session under
 * "CurrentForm" as an SnB_ReportCardForm, and every method here reads it from there, changes its
 * FormItems array and writes it back. Static page methods called from the browser add items,
 * delete items and attach tests, and they return each new item's control ID and rendered HTML so
 * the client can place it. Server-side button and grid handlers save the session form as XML,
 * create forms from a blank layout or a stored template, delete forms, and edit form descriptions
 * in the Templates_StandardsBenchmarkForms table. Static stacks of cloned snapshots support undo.
 * Session must hold a form before any page method runs, because each one casts and dereferences it
 * directly.
 */
using iTextSharp.text.pdf.qrcode;
using GalmeNia;
using TelmeLio;
using MelveTor;
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static Form_Designer;

public partial class Form_Designer : System.Web.UI.Page
{
    /// <summary>
    /// Response item for deleting a form item, which also carries the delete routine itself.
    /// </summary>
    public class DeleteItem
    {
        public string itemID { get; set; }

        /// <summary>
        /// Whatever DoDeleteFormItem reports, the list returned holds one entry that carries ItemID
        /// back to the caller.
        /// </summary>
        public List<Form_Designer.DeleteItem> DeleteFormItem(short FormIndex, string ItemID)
        {
            List<Form_Designer.DeleteItem> deleteResponse = new List<Form_Designer.DeleteItem>();
            if (DoDeleteFormItem(FormIndex, ItemID) == true)
            {

                deleteResponse.Add(new Form_Designer.DeleteItem()
                {
                    itemID = ItemID
                });
            }
            else
            {

                deleteResponse.Add(new Form_Designer.DeleteItem()
                {
                    itemID = ItemID
                });

            }
            // The removal works by position (FormIndex), so ItemID only identifies the result for
            // the client.
            return deleteResponse;
        }

        /// <summary>
        /// Removes the item at FormIndex from the session form and records an undo snapshot that is
        /// marked as a delete.
        /// </summary>
        protected bool DoDeleteFormItem(short FormIndex, string ItemID)
        {
            bool result = true;
            // Throws if the session holds no form, because FormItems is read without a check.
            MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            List<MelveTor.SnB_ReportCardFormFormItem> _FormItems = currForm.FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToList();

            // RemoveAt throws ArgumentOutOfRangeException when FormIndex is negative or not less
            // than the item count; for example, index 3 on a three-item form fails.
            _FormItems.RemoveAt(FormIndex);
            // FormItems is an array, so the edited list has to be turned back into an array and
            // assigned.
            currForm.FormItems = _FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToArray();
            HttpContext.Current.Session["CurrentForm"] = currForm;

            // The delete flag makes a later Undo save to the database, so a page reload shows the
            // restored item.
            InsertUndo(currForm, true);

            return result;
        }
    }

    public partial class AddFormItem
    {
        /// <summary>
        /// Client ID of the element made for the item; it is empty when the item type matches no
        /// branch in AddNewSBFormItem.
        /// </summary>
        public string itemID { get; set; }
        /// <summary>
        /// Rendered HTML of the new item's label, ready for the client to insert.
        /// </summary>
        public string itemhtml { get; set; }
    }

    /// <summary>
    /// Builds a new form item from the client's raw string values, renders a label for it, and
    /// appends the item to the end of the session form. The current item count becomes the new
    /// item's index, so the label is built before the Add. Parsing errors in the size or position
    /// values throw before the form is touched.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewSBFormItem(string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, string TopPos, string LeftPos, string Width, string Height, string subject_area_id, string standard_id, string benchmark_group_id, string benchmarkid, string BenchmarkInstanceID, string term, string style)
    {
        List<AddFormItem> return_response = new List<AddFormItem>();
        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        MelveTor.SnB_ReportCardForm newForm = new MelveTor.SnB_ReportCardForm();

        List<MelveTor.SnB_ReportCardFormFormItem> _newFormItems = new List<MelveTor.SnB_ReportCardFormFormItem>();
        var _currFormItems = currForm.FormItems;

        // Working copy of the items; it is assigned back to currForm.FormItems after the Add.
        List<MelveTor.SnB_ReportCardFormFormItem> _FormItems = currForm.FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToList();
        MelveTor.SnB_ReportCardFormFormItem formItem = new MelveTor.SnB_ReportCardFormFormItem();

        //build a temp formItem
        formItem.fontFamily = FontFamily.Replace("'", "");
        // Font size arrives with a CSS unit, so "14px" becomes 14; a value with any other unit or
        // with decimals makes Int16.Parse throw.
        formItem.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
        formItem.fontStyleBold = Bold;
        formItem.fontStyleItalic = Italic;
        formItem.fontStyleUnderline = Underline;
        formItem.fontAlignment = Align;
        formItem.frame = Frame;
        // The type arrives HTML-encoded, so "&lt;&lt;Benchmark&gt;&gt;" decodes to
        // "<<Benchmark>>", which is the form the branches below compare against.
        formItem.type = HttpUtility.HtmlDecode(ItemType);
        // Convert.ToInt16 gives 0 for a null string, throws FormatException for text such as
        // "10.5", and throws OverflowException above 32767.
        formItem.top = Convert.ToInt16(TopPos);
        formItem.left = Convert.ToInt16(LeftPos);
        formItem.width = Convert.ToInt16(Width);
        formItem.height = Convert.ToInt16(Height);

        Form_Designer myForm = new Form_Designer();

        //Reference all Methods here from the Form_Designer Class
        string myHTML = "";
        string myID = "";

        // Each branch copies the IDs that apply to its type onto the item and sets the matching
        // Specified flags; it then builds, prefixes and renders a label. If the type matches none
        // of the six branches, the item is still appended but the ID and HTML returned are empty.
        if (formItem.type.Equals("<<Benchmark>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            formItem.BenchmarkGroupID = benchmark_group_id;
            formItem.BenchmarkGroupIDSpecified = true;
            formItem.BenchmarkID = benchmarkid;
            Label benchmarkitem = new Label();
            // The current count is passed as the index because the item will be appended at that
            // position.
            benchmarkitem = myForm.BuildBenchmarkItem(formItem, _FormItems.Count());
            // Each branch puts the same prefix in front of the ID the build method assigned, and
            // that prefixed value is the ID sent back.
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);

        }
        else if (formItem.type.Equals("<<Benchmark Result>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            formItem.BenchmarkGroupID = benchmark_group_id;
            formItem.BenchmarkGroupIDSpecified = true;
            formItem.BenchmarkID = benchmarkid;
            // The client sends the literal "undefined" when no instance was chosen, and that value
            // is stored as "Any". The Comment branch below stores the value unchanged.
            if (BenchmarkInstanceID.Equals("undefined"))
            {
                BenchmarkInstanceID = "Any";
            }
            formItem.BenchmarkInstanceID = BenchmarkInstanceID;
            formItem.Term = term;
            formItem.Style = style;
            Label benchmarkitem = new Label();
            benchmarkitem = myForm.BuildBenchmarkResultItem(formItem, _FormItems.Count());
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);

        }
        else if (formItem.type.Equals("<<Benchmark Comment>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            formItem.BenchmarkGroupID = benchmark_group_id;
            formItem.BenchmarkGroupIDSpecified = true;
            formItem.BenchmarkID = benchmarkid;
            formItem.BenchmarkInstanceID = BenchmarkInstanceID;
            formItem.Term = term;
            formItem.Style = style;
            Label benchmarkitem = new Label();
            benchmarkitem = myForm.BuildBenchmarkCommentItem(formItem, _FormItems.Count());
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);
        }
        else if (formItem.type.Equals("<<Standard>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            // Standard items set BenchmarkGroupIDSpecified but leave BenchmarkGroupID unset.
            formItem.BenchmarkGroupIDSpecified = true;
            Label benchmarkitem = new Label();
            benchmarkitem = myForm.BuildStandardItem(formItem, _FormItems.Count());
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);

        }
        else if (formItem.type.Equals("<<Standard Result>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            formItem.BenchmarkGroupIDSpecified = true;
            // Standard result and comment items take their instance from the BenchmarkInstanceID
            // parameter.
            formItem.StandardInstanceID = BenchmarkInstanceID;
            formItem.Term = term;
            formItem.Style = style;
            Label benchmarkitem = new Label();
            benchmarkitem = myForm.BuildStandardResultItem(formItem, _FormItems.Count());
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);
        }
        else if (formItem.type.Equals("<<Standard Comment>>"))
        {
            formItem.SubjectAreaID = subject_area_id;
            formItem.SubjectAreaIDSpecified = true;
            formItem.StandardID = standard_id;
            formItem.StandardIDSpecified = true;
            formItem.BenchmarkGroupIDSpecified = true;
            formItem.StandardInstanceID = BenchmarkInstanceID;
            formItem.Term = term;
            formItem.Style = style;
            Label benchmarkitem = new Label();
            benchmarkitem = myForm.BuildStandardCommentItem(formItem, _FormItems.Count());
            benchmarkitem.ID = "ctl00_ContentPlaceHolder_main_" + benchmarkitem.ID.ToString();
            myID = benchmarkitem.ID.ToString();
            myHTML = myForm.RenderControl(benchmarkitem);
        }

        // The Add happens after the label is built, which keeps the index passed above equal to
        // the item's final position.
        _FormItems.Add(formItem);

        currForm.FormItems = _FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = currForm;
        return_response.Add(new AddFormItem() { itemID = myID, itemhtml = myHTML });
        return return_response;
    }

    /// <summary>
    /// Row shape returned by LoadTests; only TestID and TestName are filled.
    /// </summary>
    public class Tests
    {
        public string TestCategoryNum { get; set; }
        public string TestCategoryName { get; set; }
        public string TestID { get; set; }
        public string TestName { get; set; }
    }

    /// <summary>
    /// Returns the tests in one test category, sorted by name, for the client's test picker.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<Tests> LoadTests(string TestCategoryNum)
    {
        string tablename = "Static_TestCodes";
        Tests tests = new Tests();
        List<Tests> testList = new List<Tests>();
        string Year = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        // Convert.ToInt32 makes the category a number before it is put into the SQL, and
        // non-numeric input throws FormatException. The name is built as "TestName - Description",
        // so "Reading" and "Fall" give "Reading - Fall".
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(tc.TestName, ' - ', Description) as TestName, tc.TestID, tc.RecordType FROM " + tablename + " tc WHERE tc.CategoryNumber=" + Convert.ToInt32(TestCategoryNum) + " ORDER BY tc.TestName;");

        foreach (DataRow row in dt.Rows)
        {
            testList.Add(new Tests()
            {
                TestID = row["TestID"].ToString(),
                TestName = row["TestName"].ToString()

            });
        }
        return testList;
    }

    /// <summary>
    /// Attaches a test category and test to the existing item at FormIndex, then re-renders it and
    /// returns the new ID and HTML. An undo snapshot is recorded that is not marked as a delete.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveTest(string FormIndex, string ItemType, string TestCategoryNum, string TestID)
    {
        short _FormIndex = Convert.ToInt16(FormIndex);

        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        Form_Designer myForm = new Form_Designer();
        string myHTML = "";
        string myID = "";
        // The item is read straight from the session form's array; an index past the end throws
        // IndexOutOfRangeException.
        MelveTor.SnB_ReportCardFormFormItem formItem = currForm.FormItems[_FormIndex];
        formItem.TestCategoryNum = TestCategoryNum;
        formItem.TestID = TestID;
        // Only test name and test score items get HTML back. For other types the test fields are
        // still set and the snapshot is still pushed, but the ID and HTML returned are empty.
        if (formItem.type.Equals("<<Test Name>>"))
        {
            Label testlable = new Label();
            testlable = myForm.BuildTestNameItem(formItem, _FormIndex);
            testlable.ID = "ctl00_ContentPlaceHolder_main_" + testlable.ID.ToString();
            myID = testlable.ID.ToString();
            myHTML = myForm.RenderControl(testlable);
        }
        else if (formItem.type.Equals("<<Test Score>>"))
        {
            Label testlable = new Label();
            // Score items are built with the same routine as name items, and only the text differs
            // when no test is set.
            testlable = myForm.BuildTestNameItem(formItem, _FormIndex);
            if (formItem.TestID != null)
            {
                testlable.Text = testlable.Text;
            }
            else
            {
                // With no TestID the label shows the encoded placeholder text and carries empty
                // test attributes.
                testlable.Text = HttpUtility.HtmlEncode("<<Test Score>>");
                testlable.Attributes.Add("TestID", "");
                testlable.Attributes.Add("TestCategoryNum", "");
            }
            testlable.ID = "ctl00_ContentPlaceHolder_main_" + testlable.ID.ToString();
            myID = testlable.ID.ToString();
            myHTML = myForm.RenderControl(testlable);
        }
        // Written back so the test fields set on the item stay with the session form.
        HttpContext.Current.Session["CurrentForm"] = currForm;
        Form_Designer.InsertUndo(currForm, false);
        List<AddFormItem> return_response = new List<AddFormItem>();
        return_response.Add(new AddFormItem() { itemID = myID, itemhtml = myHTML });
        return return_response;
    }

    /// <summary>
    /// Removes every "Benchmark Grid Qtrs" and "Benchmark Grid Tris" item from the session form.
    /// </summary>
    public void RemoveGridItems()
    {
        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        List<MelveTor.SnB_ReportCardFormFormItem> _FormItems = currForm.FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToList();
        if (currForm.FormItems != null)
        {
            List<int> it = new List<int>();
            // The first pass only collects indexes, so the list is not changed while it is being
            // walked.
            for (int i = 0; i < _FormItems.Count; i++)
            {
                MelveTor.SnB_ReportCardFormFormItem item = _FormItems[i];

                if (item.type.Equals("Benchmark Grid Qtrs") || item.type.Equals("Benchmark Grid Tris"))
                {
                    it.Add(i);
                }
            }

            // Removal goes from the highest index down so earlier indexes stay valid; with grids
            // at 1 and 3, index 3 is removed first, then 1.
            it.Reverse();
            foreach (int index in it)
            {
                _FormItems.RemoveAt(index);
            }
        }
        currForm.FormItems = _FormItems.Cast<MelveTor.SnB_ReportCardFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = currForm;
    }

    /// <summary>
    /// Serializes the session form to XML, cleans up escaped markup, and stores it with UpDateForm.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        //there should be no grids unless we want their own columns which need to be made dynamically so make list remove items then save
        RemoveGridItems();
        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];
        string XmlString = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(currForm);

        // An escaped <br> from edited text becomes an encoded CR LF reference, so "a&lt;br&gt;b"
        // is stored as "a&#x0D;&#x0A;b" and reads back as two lines.
        XmlString = XmlString.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XmlString = XmlString.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        // CR LF references that were escaped a second time are reduced to plain references.
        XmlString = XmlString.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        XmlString = XmlString.Replace("&nbsp;", " ");
        // Doubly escaped << and >> markers are reduced to single escaping, so they parse back as
        // the literal << and >> placeholders.
        XmlString = XmlString.Replace("&amp;lt;&amp;lt;", "&lt;&lt;");
        XmlString = XmlString.Replace("&amp;gt;&amp;gt;", "&gt;&gt;");



        UpDateForm(XmlString);
        update_panel_DropArea.Update();
    }

    /// <summary>
    /// Creates a form from either a blank layout or the chosen template, inserts it under the name
    /// in hdn_formName, and selects it in the form list.
    /// </summary>
    protected void btn_New_Click(object sender, EventArgs e)
    {
        MelveTor.SnB_ReportCardForm form = new MelveTor.SnB_ReportCardForm();
        string formstring = String.Empty;

        // "Blank Form" is the fixed template value for an empty form, which starts as Letter size
        // in Portrait orientation.
        if (hdn_fromTempate.Value == "Blank Form")
        {
            form = new MelveTor.SnB_ReportCardForm();
            rbl_Orientation.SelectedValue = "Portrait";
            rlb_FormSize.SelectedValue = "Letter";
            droptarget.Attributes.Remove("class");
            droptarget.Attributes.Add("class", "droptargetLetter");
            // 792 and 612 are the height and width of a Letter page in points (11 and 8.5 inches
            // at 72 per inch). Each is multiplied by km, and 1.5 is added.
            droptarget.Style.Add("Height", Convert.ToString((792 * km) + 1.5) + "px");
            droptarget.Style.Add("width", Convert.ToString((612 * km) + 1.5) + "px");
            form.FormSize = rlb_FormSize.SelectedValue.ToString();
            form.PageOrientation = rbl_Orientation.SelectedValue.ToString();
            List<MelveTor.SnB_ReportCardFormFormItem> formItemsList = new List<MelveTor.SnB_ReportCardFormFormItem>();


            form.FormItems = formItemsList.Cast<SnB_ReportCardFormFormItem>().ToArray();

            formstring = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(form);
            formstring = formstring.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        }
        else
        {
            //load form from template page
            form = MelveTor.FormsSettings.LoadSBForm(Common_thread_safe.StringCleaner(hdn_fromTempate.Value));
            formstring = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(form);
            formstring = formstring.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
            // Template content also has bare newlines turned into CR LF references, so the stored
            // XML matches what a save produces.
            formstring = formstring.Replace("\n", "&#x0D;&#x0A;");
        }
        // The form is stored in session before the insert, because InsertNameForm and the rebuild
        // it triggers work from the stored form.
        if (form != null)
        {
            HttpContext.Current.Session["CurrentForm"] = form;
            // An empty name still inserts a row, but nothing is selected in the list afterward.
            pForm = hdn_formName.Value;
            InsertNameForm(formstring, pForm);
            LoadForms();
            if (pForm.Length > 0)
            {
                lbox_DesignForms.SelectedValue = pForm;
            }
        }

        // The editing controls are enabled only once at least one form exists.
        if (lbox_DesignForms.Items.Count > 0)
        {
            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;
        }

        update_formsettings.Update();
        update_panel_DropArea.Update();
    }

    /// <summary>
    /// Sets the course text color and, when the item is framed, adds an outline in the same color.
    /// </summary>
    protected Label BuildCourseColors(Label textLbl, SnB_ReportCardFormFormItem item)
    {
        // A frame is drawn only for the exact value "Y". The inset 1px box-shadow draws the
        // outline inside the label, so its size and position don't change.
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #8E44AD");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #8E44AD");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #8E44AD");
        }
        textLbl.Style.Add("color", "#8E44AD");
        return textLbl;
    }

    /// <summary>
    /// Same pattern as BuildCourseColors, with the benchmark color.
    /// </summary>
    protected Label BuildBenchmarkColors(Label textLbl, SnB_ReportCardFormFormItem item)
    {
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #0000FF");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #0000FF");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #0000FF");
        }
        textLbl.Style.Add("color", "#0000FF");
        return textLbl;
    }

    /// <summary>
    /// Same pattern as BuildCourseColors, with the standard color.
    /// </summary>
    protected Label BuildStandardColors(Label textLbl, SnB_ReportCardFormFormItem item)
    {
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #008000");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #008000");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #008000");
        }
        textLbl.Style.Add("color", "#008000");
        return textLbl;
    }

    /// <summary>
    /// Inserts a named form with its XML content for the current building, then reloads it from
    /// storage, rebuilds the designer and refreshes the description grid.
    /// </summary>
    protected void InsertNameForm(string XMLData, string formName)
    {
        string tablename = "Templates_StandardsBenchmarkForms";
        string licnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];

        formName = Common_thread_safe.StringCleaner(formName);
        string jmcuser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        MySqlCommand command = new MySqlCommand();
        // Values go in as parameters; only the table name is put into the SQL text.
        command.CommandText = "INSERT INTO " + tablename + " (Name, BuildingNum, Content, ZENRETIXUser, UpdateDate) VALUES (@Name, @BuildingNum, @XMLData, @ZENRETIXUser, NOW())";
        command.Parameters.AddWithValue("@Name", formName);
        command.Parameters.AddWithValue("@BuildingNum", licnum);
        command.Parameters.AddWithValue("@ZENRETIXUser", jmcuser);

        //Delectare a encoding format
        System.Text.Encoding x = System.Text.Encoding.GetEncoding("iso-8859-1");
        //Get the Bytes of a string
        byte[] encodedBytes = x.GetBytes(XMLData);
        // Content is stored as ISO-8859-1 bytes. Characters outside that set are replaced by the
        // encoder's fallback character instead of being kept.
        command.Parameters.AddWithValue("@XMLData", encodedBytes);

        // The rebuild happens only when at least one row was inserted. It loads the form back by
        // the cleaned name, so what is shown is what was stored.
        if (DataAccess.SendMySQLCommand(command) > 0)
        {
            BuildForm(MelveTor.FormsSettings.LoadSBForm(formName));
            Load_Form_Descriptions();
        }
    }

    /// <summary>
    /// Deletes the named form for the current building and reloads the list. If forms remain, it
    /// shows the selected one; otherwise it reloads the page.
    /// </summary>
    protected void DeleteNameForm(string formName)
    {
        string tablename = "Templates_StandardsBenchmarkForms";
        string licnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        MelveTor.SnB_ReportCardForm currForm = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];
        // Both values are cleaned and escaped because they are put into the SQL text directly.
        string query = "DELETE FROM " + tablename + " WHERE Name ='" + MySqlHelper.EscapeString(Common_thread_safe.StringCleaner(formName)) + "' AND BuildingNum = '" + MySqlHelper.EscapeString(licnum) + "';";
        DataAccess.RunNonQueryTransaction(query);
        Load_Form_Descriptions();
        pForm = string.Empty;
        LoadForms();

        // SelectedItem is read here, so the list reload must leave an item selected whenever the
        // list has items.
        if (lbox_DesignForms.Items.Count > 0)
        {
            BuildForm(MelveTor.FormsSettings.LoadSBForm(Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value)));
            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;
            return;
        }

        // With no forms left, the page is requested again from its own URL so it starts with no
        // form loaded.
        Response.Redirect(Request.RawUrl);
        chk_IncludeMailing.Enabled = false;
        rbl_Orientation.Enabled = false;
        rlb_FormSize.Enabled = false;
        btn_Undo.Enabled = false;
        btn_Save.Enabled = false;
        btn_Delete.Enabled = false;
        update_formsettings.Update();
        update_panel_DropArea.Update();
    }

    /// <summary>
    /// Creates an empty two-column table (Form_ID, TheForm), stores it in session under
    /// "dt_formChanges", and returns it.
    /// </summary>
    public System.Data.DataTable Init_dt_formChanges()
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add(new System.Data.DataColumn("Form_ID"));
        dt.Columns.Add(new System.Data.DataColumn("TheForm"));
        Session["dt_formChanges"] = dt;
        return dt;
    }

    /// <summary>
    /// Deletes the selected template only when it is not the blank layout and no rows in this
    /// year's student form table use its name; otherwise it shows an alert.
    /// </summary>
    protected void btn_DeleteForm_Click(object sender, EventArgs e)
    {
        string selectedFormName = Common_thread_safe.StringCleaner(hdn_fromTempate.Value);
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        // Any matching row counts as use; the rows are only counted.
        bool HasUsedForms = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, FormName " +
                            " FROM " + tablename +
                            " WHERE FormName = '" + MySqlHelper.EscapeString(selectedFormName) + "' " +
                            " ORDER BY AutoSequenceID").Rows.Count > 0;

        if (selectedFormName != "Blank Form" && !HasUsedForms)
        {
            DeleteNameForm(hdn_fromTempate.Value);
        }
        else
        {
            // The alert is also shown for "Blank Form", even though that choice has no student
            // data.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('There is student data attached to this form. It must be removed before you can delete it.');</script>", false);
        }
    }

    //Undo Methods
    public void Undo()
    {
        // The top snapshot is the current state, so at least two are needed to step back. With
        // snapshots A, B, C (C on top), Undo removes C and restores B, and a second Undo restores
        // A. With only A left, Undo does nothing.
        if (_UndoFormCollection == null || _UndoFormCollection.Count <= 1)
            return;

        //Undoes Last Form Update.
        _UndoFormCollection.Pop();

        // Marks are pushed together with snapshots, so the mark popped here belongs to the
        // snapshot just removed.
        bool isDeleteMark = false;
        if (_UndoDeleteMarks != null && _UndoDeleteMarks.Count > 0)
            isDeleteMark = _UndoDeleteMarks.Pop();

        //Clone Last good state
        MelveTor.SnB_ReportCardForm dcObj = _UndoFormCollection.Peek().Clone();
        HttpContext.Current.Session["CurrentForm"] = dcObj;

        BuildForm((MelveTor.SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"]);
        update_panel_DropArea.Update();

        //If the last undo was a deleted form item, then we must save that state, so a user's reload will be that state
        if (isDeleteMark)
            btn_Save_Click(this, EventArgs.Empty);
    }

    /// <summary>
    /// Undo button handler.
    /// </summary>
    protected void btn_Undo_Click(object sender, EventArgs e)
    {
        Undo();//Event Handlers call methods
    }

    /// <summary>
    /// Pushes a clone of the form and its delete mark onto the two undo stacks. The stacks are
    /// static, so they are shared by all requests in the application, and both are created on first
    /// use.
    /// </summary>
    public static void InsertUndo(MelveTor.SnB_ReportCardForm dataobject, bool isDelete = false)
    {
        // The clone means later edits to the session form don't change this snapshot.
        MelveTor.SnB_ReportCardForm dcObj = dataobject.Clone();
        if (_UndoFormCollection == null)
            _UndoFormCollection = new Stack<MelveTor.SnB_ReportCardForm>();
        _UndoFormCollection.Push(dcObj);

        if (_UndoDeleteMarks == null)
            _UndoDeleteMarks = new Stack<bool>();
        // Both stacks are pushed on every call, which keeps them the same length for Undo.
        _UndoDeleteMarks.Push(isDelete);
    }

    //builds the table that houses the form descriptions and allows the user to update them
    protected void Load_Form_Descriptions()
    {
        // Loads every form name and description, sorted by name descending, into the grid and
        // leaves no row in edit mode.
        string tablename = "Templates_StandardsBenchmarkForms";
        string licNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Name, Description FROM " + tablename + " ORDER BY Name DESC;");
        this.gv_form_descriptions.DataSource = dt;
        gv_form_descriptions.DataBind();
        // Edit indexes are cleared before the rebind so a row that was being edited comes back in
        // read mode.
        gv_form_descriptions.EditIndexes.Clear();
        gv_form_descriptions.Rebind();
    }

    /// <summary>
    /// Routes the grid's Edit, Update and Cancel commands; other commands are ignored.
    /// </summary>
    protected void gv_form_descriptions_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // The edit column is hidden while a row is in edit mode, so only one row can be opened at
        // a time.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            Load_Form_Descriptions();
            gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            gv_form_descriptions.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();
        }
        // The update handler itself saves the row, reloads the grid and shows the edit column
        // again.
        if (e.CommandName.ToString().Equals("Update"))
        {
            gv_form_descriptions_ItemUpdated(e, e.Item);
        }
        // Cancel reloads the grid to drop the edit state and shows the edit column again.
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            Load_Form_Descriptions();
            gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Saves the edited description for one form row, stamps the user and time on it, then reloads
    /// the grid in read mode.
    /// </summary>
    protected void gv_form_descriptions_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        //save
        string tablename = "Templates_StandardsBenchmarkForms";
        // The form name comes from the grid's data keys, so "Name" must be one of the grid's key
        // fields.
        string formName = ((Hashtable)itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex])["Name"].ToString();
        string txtDescription = Common_thread_safe.StringCleaner(((TextBox)(object)itemRow.FindControl("txt_FormDescription")).Text.Trim());
        string jmcuser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The update matches on Name only, so every row with that name gets the new description.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET Description = '" + MySqlHelper.EscapeString(txtDescription) + "' , ZENRETIXUser = '" + MySqlHelper.EscapeString(jmcuser) + "' , UpdateDate = Now() WHERE Name = '" + MySqlHelper.EscapeString(formName) + "';");
        Load_Form_Descriptions();
        gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        gv_form_descriptions.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
        gv_form_descriptions.MasterTableView.Rebind();
        gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        // The description grid sits in its own update panel, which is refreshed here so the saved
        // text shows after the partial postback.
        udp_form_Descriptions.Update();
    }
}
