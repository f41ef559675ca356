/*
 * Reads a form layout from XML, loads student, contact and photo data from MySQL, and supplies
 * helpers that draw that data into positioned PDF columns with iTextSharp. Each Process* method
 * reads one XML element's attributes, and for some its child elements, into a VelleLor node object
 * and appends it to a shared list such as arrText, arrStuInfo, arrContacts or arrContactTypes.
 * GetMasterStudentTable builds one student query whose closing filter and ordering come from
 * GetSQLFilter, which reads the chosen student IDs from page controls. LoadImage uses the shared
 * _stuRefNum and _dtStudents to find a student photo, and falls back to ~/images/no-Image.jpg. The
 * drawing helpers turn top-based node boxes into PDF coordinates and map alignment names to
 * iTextSharp constants.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;

public partial class print_Student_standards_benchmark_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Loads five contact-related tables in one call and returns them as a DataSet whose tables are
    /// named after the source tables.
    /// </summary>
    protected DataSet FillContactsDataSet()
    {
        // These constants serve both as SQL table names and as the names of the DataTables in the
        // returned set.
        const string STR_SqlQuery_StuContactRef = "StuContactRef";
        const string STR_SqlQuery_Contacts = "Contacts";
        const string STR_SqlQuery_ContactsPhones = "ContactsPhones";
        const string STR_SqlQuery_Static_Phone_Types = "static_phonetypes";
        const string STR_SqlQuery_Static_Contact_Types = "static_contacttypes";

        string strSqlQuery_StuContactRef = "SELECT * FROM " + STR_SqlQuery_StuContactRef + ";";
        string strSqlQuery_Contacts = "SELECT * FROM " + STR_SqlQuery_Contacts + ";";
        string strSqlQuery_StaticContactTypes = "SELECT * FROM " + STR_SqlQuery_Static_Contact_Types + ";";
        // Phone rows come back sorted by Rank. The backticks make MySQL read Rank as a column
        // identifier.
        string strSqlQuery_ContactsPhones = "SELECT * FROM " + STR_SqlQuery_ContactsPhones + " ORDER BY `Rank`;";
        string strSqlQuery_StaticPhonesTypes = "SELECT * FROM " + STR_SqlQuery_Static_Phone_Types + ";";

        // RunSqlQuerywithDataSet pairs queries and names by index, so this array and strTableNames
        // must list the tables in the same order. Both put static contact types third and phones
        // fourth.
        string[] strSqlQueries = new string[5] { strSqlQuery_StuContactRef, strSqlQuery_Contacts, strSqlQuery_StaticContactTypes, strSqlQuery_ContactsPhones, strSqlQuery_StaticPhonesTypes };
        string[] strTableNames = new string[5] { STR_SqlQuery_StuContactRef, STR_SqlQuery_Contacts, STR_SqlQuery_Static_Contact_Types, STR_SqlQuery_ContactsPhones, STR_SqlQuery_Static_Phone_Types };

        DataSet msTestDataSet = new DataSet();
        return TelmeLio.DataAccess.RunSqlQuerywithDataSet(strSqlQueries, strTableNames);
    }

    /// <summary>
    /// Returns an iTextSharp image for a layout node. "&lt;&lt;Image&gt;&gt;" nodes are looked up
    /// by file name in imagelibfiles; every other node type gets the current student's photo.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(VelleLor.TextNodes node)
    {
        // images/no-Image.jpg
        iTextSharp.text.Image noImage = iTextSharp.text.Image.GetInstance(new Uri(System.Web.Hosting.HostingEnvironment.MapPath("~/images/no-Image.jpg")));
        // The Type comparison is exact and case-sensitive, so any other spelling goes to the
        // student-photo branch.
        if (node.Type == "<<Image>>")
        {
            if (node.DisplayText.ToString().Length > 0)
            {
                string ImgUrl = string.Empty;
                // The node's display text is the file name to match. It is escaped with
                // MySqlHelper.EscapeString before being placed inside the quotes.
                string sqlQry = "SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';";
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQry);
                // Only the first matching row is used. With no match, the placeholder image set
                // above is returned.
                if (dt.Rows.Count > 0)
                {
                    noImage = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            string ImgUrl = "";
            // No photo is looked up when _stuRefNum is null. ImgUrl then stays empty and the
            // placeholder is returned.
            if (_stuRefNum != null)
            {
                DataView msDvStuRecords = new DataView(_dtStudents);
                // This builds a DataView filter expression such as StuRefNum=1234 over
                // _dtStudents.
                msDvStuRecords.RowFilter = "StuRefNum=" + _stuRefNum;
                if (msDvStuRecords.Count > 0)
                {
                    // When several rows match, each one overwrites ImgUrl, so the last row's
                    // PhotoFilePath is the one used.
                    foreach (DataRowView drvStudent in msDvStuRecords)
                    {
                        ImgUrl = drvStudent.Row["PhotoFilePath"].ToString();
                    }
                }
            }
            if (ImgUrl.Length > 0)
            {
                // Should be in the format: ~/b####/SchoolYear/StudentPhoto/FileName
                string imgIUrl = ImgUrl.Replace("~", "");
                // The URI is built only so that its Query part can be parsed. The year, building
                // and file name are read from query parameters, not from path segments.
                System.Uri imgIUri = new System.Uri(GetSiteRoot() + imgIUrl);
                string fSchoolYear = System.Web.HttpUtility.ParseQueryString(imgIUri.Query).Get("SchoolYear");
                string fBuilding = System.Web.HttpUtility.ParseQueryString(imgIUri.Query).Get("building");
                string fImage = System.Web.HttpUtility.ParseQueryString(imgIUri.Query).Get("image");
                string ImgUrlSql = string.Empty;
                // A missing building parameter gives a null string, and Convert.ToInt16 turns null
                // into 0. A non-numeric value throws FormatException.
                string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", fSchoolYear, Convert.ToInt16(fBuilding));
                // A missing image parameter is replaced with an empty string before escaping, so
                // the query still runs and simply matches that file name.
                string sqlQry = "SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = '" + MySqlHelper.EscapeString(fImage ?? "") + "';";
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQry);
                if (dt.Rows.Count > 0)
                {
                    // The stored bytes are decoded with System.Drawing and saved again as JPEG.
                    // iTextSharp therefore always receives JPEG data, whatever format
                    // System.Drawing decoded.
                    MemoryStream ms = new MemoryStream((byte[])dt.Rows[0]["PictureData"]);
                    System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                    byte[] records_img;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        records_img = stream.ToArray();
                    }
                    noImage = iTextSharp.text.Image.GetInstance(records_img);
                }
            }
        }
        return noImage;
    }
    /// <summary>
    /// Rebuilds the application's base URL from the current request's server variables, with no
    /// trailing slash.
    /// </summary>
    private static string GetSiteRoot()
    {
        string port = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        // Ports 80 and 443 are left out of the URL; any other port is kept. For example,
        // SERVER_PORT "8080" becomes ":8080".
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        string protocol = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        // A missing SERVER_PORT_SECURE or a value of "0" means http; any other value means https.
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        string sOut = protocol + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + System.Web.HttpContext.Current.Request.ApplicationPath;

        // Trimming the slash means callers can append paths that start with "/" without producing
        // "//". ApplicationPath "/app" gives ".../app", which has nothing to trim.
        if (sOut.EndsWith("/"))
            sOut = sOut.Substring(0, sOut.Length - 1);

        return sOut;
    }
    /// <summary>
    /// Resolves the font name through MelveTor.FormsSettings.Determine_Font, fetches that font from
    /// FontFactory, and applies the style flags and point size.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        currentFontName = MelveTor.FormsSettings.Determine_Font(currentFontName);
        iTextSharp.text.Font currentFont = FontFactory.GetFont(currentFontName);
        // Style bits are ORed together. For example, bold with underline gives Font.BOLD |
        // Font.UNDERLINE, and all three flags false gives 0, a normal style.
        currentFont.SetStyle((bold ? (int)iTextSharp.text.Font.BOLD : 0) | (italic ? (int)iTextSharp.text.Font.ITALIC : 0) | (underline ? (int)iTextSharp.text.Font.UNDERLINE : 0));
        currentFont.Size = currentFontSize;

        return currentFont;
    }

    /// <summary>
    /// Looks up the short description for an AM/PM attendance code in table index 4 of
    /// _dsAttendence. It returns "" when no row matches, and the last matching row's text when
    /// several do.
    /// </summary>
    protected string GetPeriodAttCode(int attCode)
    {
        string fixCode = "";
        foreach (DataRow dr in _dsAttendence.Tables[4].Rows)
        {
            // Each row's AmPmCode goes through Convert.ToInt16, so a value outside the Int16
            // range, or one that is not numeric, throws.
            if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
            {
                fixCode = dr["AMPMShortDesc"].ToString();
            }
        }
        return fixCode;
    }

    /// <summary>
    /// Lays out one text item inside a contact node's box, shifted by xPos and yPos. hPad is taken
    /// off both the left and right edges before ColumnText.Go renders the text.
    /// </summary>
    protected void DrawStuContactData(string theText, ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        // The node boxes are measured down from the page top, so GetTop(y) converts y to PDF
        // coordinates. For example, with a page top of 792, Top 100, Height 20 and yPos 0, the
        // column runs from 672 to 692, each minus descent. With Left 50, Width 200 and hPad 2, it
        // runs from x 52 to x 248.
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent, (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }

    /// <summary>
    /// Same layout as DrawStuContactData, but it takes its box and alignment from a class node.
    /// </summary>
    protected void DrawClassGradeData(string theText, ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ClassNodes clsNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad, pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent, (float)(clsNode.Left + clsNode.Width + xPos) - hPad, pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, leading, GetElementAlignment(clsNode.FontAlignment));
        ct.Go();
    }

    /// <summary>
    /// Maps an alignment name to an iTextSharp Element constant, ignoring case. "right" and
    /// "center" are recognised; anything else, including "left" or "justify", gives left alignment.
    /// A null argument throws on ToLower.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int align = 0;
        switch (fontAlignment.ToLower())
        {
            case "right":
                align = Element.ALIGN_RIGHT;
                break;
            case "center":
                align = Element.ALIGN_CENTER;
                break;
            default:
                align = Element.ALIGN_LEFT;
                break;
        }
        return align;
    }

    /// <summary>
    /// Reads a line element's position, size, frame and font attributes into a VelleLor.Lines
    /// object and appends it to arrLines.
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        VelleLor.Lines nodeLine = new VelleLor.Lines();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    nodeLine.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    nodeLine.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    nodeLine.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    nodeLine.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    nodeLine.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    nodeLine.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    nodeLine.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    // fontPtSize must be a whole number that fits in Int16. A value like "10.5"
                    // throws FormatException, and one above 32767 throws OverflowException.
                    nodeLine.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" turns the style off. "Y", "n", "" or anything else
                    // turns it on.
                    nodeLine.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    nodeLine.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    nodeLine.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }

        arrLines.Add(nodeLine);
    }

    /// <summary>
    /// Reads a rectangle element in the same way, using the same attribute rules as ProcessLine,
    /// and appends it to arrRectangles.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        VelleLor.Rectangles nodeText = new VelleLor.Rectangles();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    nodeText.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    nodeText.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    nodeText.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    nodeText.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    nodeText.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    nodeText.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    nodeText.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    nodeText.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    nodeText.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    nodeText.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    nodeText.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }

        arrRectangles.Add(nodeText);
    }

    /// <summary>
    /// Reads a mailing-label element with the same attribute rules and appends it to
    /// arrMailingLabel.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        VelleLor.MailingLabel nodeText = new VelleLor.MailingLabel();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    nodeText.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    nodeText.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    nodeText.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    nodeText.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    nodeText.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    nodeText.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    nodeText.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    nodeText.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    nodeText.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    nodeText.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    nodeText.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }

        arrMailingLabel.Add(nodeText);
    }

    /// <summary>
    /// Reads a text element, including its type attribute, and takes its display text from the
    /// first child node's InnerText. The element is added to arrText only when it has a child.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        VelleLor.TextNodes nodeText = new VelleLor.TextNodes();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    nodeText.Type = attribute.Value.ToString();
                    break;
                case "top":
                    nodeText.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    nodeText.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    nodeText.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    nodeText.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    nodeText.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    nodeText.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    nodeText.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    nodeText.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    nodeText.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    nodeText.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    nodeText.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }

        // An element with no child at all is dropped, so it never reaches arrText.
        XmlNode cn = node.FirstChild;
        if (cn != null)
        {
            nodeText.DisplayText = cn.InnerText;
            // InnerText is already entity-decoded, so these checks only match the sequences left
            // as literal text, such as a template that stores "&amp;#x0D;&amp;#x0A;".
            if (nodeText.DisplayText.ToString().Contains("&#x0D;&#x0A;"))
            {
                // A literal CR/LF entity sequence becomes a single "\n", and a literal "&nbsp;"
                // becomes a plain space.
                nodeText.DisplayText = nodeText.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");
            }
            if (nodeText.DisplayText.ToString().Contains("&nbsp;"))
            {
                nodeText.DisplayText = nodeText.DisplayText.ToString().Replace("&nbsp;", " ");
            }
            // Add Node to Array
            arrText.Add(nodeText);
        }
    }

    /// <summary>
    /// Builds one VelleLor.SnBReportNodes object from an element's attributes. It then fills in
    /// extra fields according to the Type value and appends the node to arrStuInfo, whatever its
    /// type.
    /// </summary>
    protected void ProcessSnBInfoNodes(XmlNode node)
    {
        string classes = "";
        VelleLor.SnBReportNodes nodeName = new VelleLor.SnBReportNodes();
        // create temporary object to hold data
        // attributes first in either info or a grade
        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    nodeName.Type = attribute.Value;
                    break;
                case "top":
                    nodeName.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    nodeName.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    nodeName.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    nodeName.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    nodeName.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    nodeName.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    nodeName.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    nodeName.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    nodeName.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    nodeName.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    nodeName.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }
        // These Type checks are exact, case-sensitive string matches, so an unrecognised type
        // keeps only its attribute data.
        if (nodeName.Type == "Honor Roll Status")
        {
            // InnerText joins the text of all descendants, so the whole element's text becomes the
            // template.
            nodeName.Template = node.InnerText;
        }
        if (nodeName.Type == "<<Attendance>>")
        {
            // Child elements other than the three named ones are ignored. If a name repeats, the
            // later element's text replaces the earlier one.
            foreach (XmlNode nn in node.ChildNodes)
            {
                switch (nn.Name)
                {
                    case "AbsenceChoice":
                        nodeName.AttAbsChoice = nn.InnerText;
                        break;
                    case "ExcusedChoice":
                        nodeName.AttExcChoice = nn.InnerText;
                        break;
                    case "Term":
                        nodeName.AttTerm = nn.InnerText;
                        break;
                }
            }
        }
        if (nodeName.Type == "<<Course Name>>" || nodeName.Type == "<<Course Grade>>" || nodeName.Type == "<<Course Teacher>>" || nodeName.Type == "<<Course Comment>>")
        {
            classes = "";
            // Each CourseNum inside CourseNums is appended with a trailing comma. For example,
            // course numbers 101 and 205 give DisplayText "101,205,".
            foreach (XmlNode nn in node.ChildNodes)
            {
                switch (nn.Name)
                {
                    case "Term":
                        nodeName.Term = nn.InnerText;
                        break;
                    case "CourseNums":
                        foreach (XmlNode cn in nn.ChildNodes)
                        {
                            if (cn.Name == "CourseNum")
                            {
                                classes = classes + cn.InnerText + ",";
                            }
                        }
                        break;
                }
            }
            nodeName.DisplayText = classes;
        }
        if (nodeName.Type == "<<Benchmark>>" || nodeName.Type == "<<Benchmark Result>>" || nodeName.Type == "<<Benchmark Comment>>")
        {
            // Benchmark and Standard node types share one parser, which reads their ID, term and
            // style children.
            ProcessStdBenchmarkNode(nodeName, node);
        }
        if (nodeName.Type == "<<Standard>>" || nodeName.Type == "<<Standard Result>>" || nodeName.Type == "<<Standard Comment>>")
        {
            ProcessStdBenchmarkNode(nodeName, node);
        }
        if (nodeName.Type == "<<Test Name>>" || nodeName.Type == "<<Test Score>>")
        {
            ProcessTestNode(nodeName, node);
        }
        // Add Node to Array
        arrStuInfo.Add(nodeName);
    }

    /// <summary>
    /// Sets TestID from the element's children. Each child overwrites it, so the final value comes
    /// from the last child: its text if that child is named TestID, otherwise "0". An element with
    /// no children leaves TestID unchanged.
    /// </summary>
    protected void ProcessTestNode(VelleLor.SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode nn in xn.ChildNodes)
        {
            if (nn.Name == "TestID")
            {
                cn.TestID = nn.InnerText;
            }
            else
            {
                cn.TestID = "0";
            }
        }
    }

    /// <summary>
    /// Copies recognised child elements into the node's ID, term and style fields. For any other
    /// child, its element name becomes DisplayText, and a later such child replaces an earlier one.
    /// </summary>
    protected void ProcessStdBenchmarkNode(VelleLor.SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode nn in xn.ChildNodes)
        {
            switch (nn.Name)
            {
                case "SubjectAreaID":
                    cn.SubjectAreaID = nn.InnerText;
                    break;
                case "StandardID":
                    cn.StandardID = nn.InnerText;
                    break;
                case "BenchmarkGroupID":
                    cn.BenchmarkGroupID = nn.InnerText;
                    break;
                case "BenchmarkID":
                    cn.BenchmarkID = nn.InnerText;
                    break;
                case "BenchmarkInstanceID":
                    cn.BenchmarkInstanceID = nn.InnerText;
                    break;
                case "Term":
                    cn.Term = nn.InnerText;
                    break;
                case "Style":
                    cn.StdBenchStyle = nn.InnerText;
                    break;
                case "StandardInstanceID":
                    cn.StandardInstanceID = nn.InnerText;
                    break;
                default:
                    // A text child's Name is "#text", so text placed directly inside the element
                    // would set DisplayText to that value.
                    cn.DisplayText = nn.Name;
                    break;
            }
        }
    }

    /// <summary>
    /// Reads a contact group element. Its group ID and type are copied into one ContactTypes entry,
    /// added to arrContactTypes, and stamped onto every contact item parsed from ContactItems, each
    /// added to arrContacts.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        VelleLor.ContactNodes cnn = new VelleLor.ContactNodes();
        VelleLor.ContactTypes ctn = new VelleLor.ContactTypes();
        // loop through child elements
        foreach (XmlNode nn in node.ChildNodes)
        {
            string nName = nn.Name;
            switch (nName)
            {
                // ContactGroupID and ContactType must be integers that fit in Int16, or
                // Convert.ToInt16 throws.
                case "ContactGroupID":
                    cnn.GroupID = Convert.ToInt16(nn.InnerText);
                    ctn.GroupID = Convert.ToInt16(nn.InnerText);
                    break;
                case "ContactType":
                    cnn.Type = Convert.ToInt16(nn.InnerText);
                    ctn.Type = Convert.ToInt16(nn.InnerText);
                    break;
                // Items take the group ID and type read so far. If ContactItems comes before
                // ContactGroupID or ContactType in the XML, its items keep the default values.
                case "ContactItems":
                    foreach (XmlNode cn in nn.ChildNodes)
                    {
                        VelleLor.ContactNodes ccn = new VelleLor.ContactNodes();
                        ccn = ProcessContactChildeNodes(cn);
                        ccn.GroupID = cnn.GroupID;
                        ccn.Type = cnn.Type;
                        arrContacts.Add(ccn);
                    }
                    break;
            }
        }
        arrContactTypes.Add(ctn);
    }

    /// <summary>
    /// Parses one contact item's attributes into a new ContactNodes object. Position, size and font
    /// values follow the same rules as the other Process methods.
    /// </summary>
    protected VelleLor.ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        VelleLor.ContactNodes ct = new VelleLor.ContactNodes();
        // process attributes
        foreach (XmlAttribute attribute in xmlNode.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    // A "TXT" item takes its text from the first child node. A TXT item with no
                    // child throws NullReferenceException here.
                    if (attribute.Value == "TXT")
                    {
                        XmlNode xn = xmlNode.FirstChild;
                        ct.DisplayText = xn.InnerText;
                    }
                    // TXT, LINE and BOX keep their type as written. Any other value is cut down by
                    // GetContactTypeValue to the part before its first "(".
                    if (attribute.Value != "TXT" && attribute.Value != "LINE" && attribute.Value != "BOX")
                    {
                        ct.TypeDescription = GetContactTypeValue(attribute.Value);
                    }
                    else
                    {
                        ct.TypeDescription = attribute.Value;
                    }
                    break;
                case "top":
                    ct.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    ct.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    ct.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    ct.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    ct.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    ct.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    ct.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    ct.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    ct.FontStyleBold = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    ct.FontStyleItalic = attribute.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    ct.FontStyleUnderline = attribute.Value == "N" ? false : true;
                    break;
            }
        }
        return ct;
    }

    /// <summary>
    /// Returns the trimmed text before the first "(". For example, "Abc (2)" gives "Abc", a value
    /// without "(" comes back trimmed, and "(x)" gives "". Split always returns at least one
    /// element, so reading index 0 cannot fail.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        string[] val = cv.Split('(');
        return val[0].Trim();
    }

    /// <summary>
    /// Builds and runs one query that returns a row of display fields for each selected student in
    /// the current building. The selection and ordering come from GetSQLFilter.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        const string STR_SqlTable_Students = "Students";
        const string STR_SqlTable_KindergartenGroups = "static_kindergartengroups";
        const string STR_SqlTable_Teachers = "SysInfo_Teachers";
        const string STR_SqlTable_Languages_NCES = "static_languages_nces";
        const string STR_SqlTable_Languages_ISO = "static_languages_iso";
        const string STR_SqlTable_StuContactRefOther = "StuContactRefOther";
        const string STR_SqlTable_StudentLunch = "StudentLunch";
        const string STR_SqlTable_StuContactRef = "StuContactRef";

        // Students, teachers and lunch tables are year-specific, so their names come from
        // SqlTableDefinitions.GetAYearTablename. The other tables use fixed names.
        string tableStudents = SqlTableDefinitions.GetAYearTablename(STR_SqlTable_Students);
        string tableKindergartenGroups = STR_SqlTable_KindergartenGroups;
        string tableTeachers = SqlTableDefinitions.GetAYearTablename(STR_SqlTable_Teachers);
        string tableLanguages = STR_SqlTable_Languages_NCES;
        string tableLanguagesISO = STR_SqlTable_Languages_ISO;
        string tableStuContactRefOther = STR_SqlTable_StuContactRefOther;
        string tableStudentLunch = SqlTableDefinitions.GetAYearTablename(STR_SqlTable_StudentLunch);
        string tableStuContactRef = STR_SqlTable_StuContactRef;

        string _TempSQLFilter = "";
        string orderby = "";
        // GetSQLFilter returns a filter that starts with "AND" and an ORDER BY clause ending in
        // ";". Both are appended after the building condition below, so they must come last in the
        // query.
        GetSQLFilter(out _TempSQLFilter, out orderby);

        string languages = "";
        string langvars = "";
        // Buildings licensed in state "IA" join the ISO language table; all others join the NCES
        // table. Both branches alias the columns as PriL_Num and PriL_Txt, so the result has the
        // same columns either way.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // The trailing space in this join text separates it from the "LEFT JOIN" that follows
            // in queryString, which has no leading space of its own.
            languages = " LEFT JOIN " + tableLanguagesISO + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
            langvars = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
        }
        else
        {
            languages = " LEFT JOIN " + tableLanguages + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
            langvars = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
        }

        // The subquery keeps only contact references flagged for mailings, with RecordType 1 and
        // marked used. Because it is LEFT JOINed, students without such a row still appear with
        // null family fields. A student with several qualifying rows appears once per row.
        string qryGuardians =
            "SELECT scr2.StuRefNum" +
            " , scr2.FamRefNum" +
            " , scr2.FamilyNumber" +
            " , scr2.IsIncludeInMailings" +
            " , scr2.RecordType" +
            " , scr2.IsUsed" +
            " FROM " + tableStudents + " s2" +
            " JOIN " + tableStuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum" +
            " WHERE scr2.IsIncludeInMailings = 1" +
            " AND scr2.RecordType = 1" +
            " AND scr2.IsUsed = 1" +
            " ";

        string ssnStateID = "";
        // Ralsavio buildings take StateID from MarssAlternateID; all others take it from
        // GeneralStateID.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            ssnStateID = ", scro.MarssAlternateID AS StateID";
        }
        else
        {
            ssnStateID = ", s.GeneralStateID AS StateID";
        }

        // Several columns are derived in SQL. Grade 0 shows the kindergarten group description,
        // ethnicity flag 2 shows 'Y' and 1 shows 'N', and a missing or unrecognised lunch status
        // shows 'Paid'.
        string queryString =
            "SELECT scr.FamRefNum" +
            " , scr.FamilyNumber" +
            " , s.StuRefNum" +
            " , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
            " , s.BuildingNumber AS Building" +
            " , s.BusNumber AS Bus" +
            " , s.LockerNumber as Locker" +
            " , s.LockerCombination AS Combination" +
            " , s.Grade" +
            " , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName" +
            " , CONCAT(s.LastName, ', ', s.FirstName) AS LFName" +
            " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName" +
            " , CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName" +
            " , scro.MarssAlternateID AS ID" +
            " , s.StudentID AS StudentID" +
            " , s.ResidentStatus AS ResidentStatus" +
            " , s.Gender AS Sex" +
            " , s.Transported AS Transported" +
            ssnStateID +
            " , s.Race AS Ethnicity" +
            " , s.County" +
            " , s.ResidentDistrict AS ResidentDist" +
            " , t.Teacher AS Advisor" +
            " , t.Email AS AdvisorEmail" +
            " , s.IsMember" +
            langvars +
            " , scro.Comments AS Comment" +
            " , DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate" +
            " , scro.BirthCountry AS BirthCountry" +
            " , scro.Birthplace AS Birthplace" +
            " , DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist" +
            " , DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch" +
            " , scro.LastSchoolAttended AS LastSchAttend" +
            " , (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd" +
            " , (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian" +
            " , (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black" +
            " , (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl" +
            " , (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp" +
            " , (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White" +
            " , (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus" +
            " , (CASE WHEN s.PhotoFilePath IS NULL THEN '' ELSE s.PhotoFilePath END) AS PhotoFilePath" +
            " FROM " + tableStudents + " s" +
            " LEFT JOIN " + tableTeachers + " t ON s.Homeroom = t.TeacherNumber" +
            " " + languages +
            "LEFT JOIN " + tableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum" +
            " LEFT JOIN " + tableKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup" +
            " LEFT JOIN " + tableStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
            " LEFT JOIN (" + qryGuardians + ") scr ON s.StuRefNum = scr.StuRefNum" +
            " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            _TempSQLFilter + orderby;
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);
    }
    /// <summary>
    /// Wraps a value in single quotes after escaping it with MySqlHelper.EscapeString. A null value
    /// becomes ''.
    /// </summary>
    private static string QuoteSqlValue(string value)
    {
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }
    /// <summary>
    /// Produces the extra WHERE condition and the ORDER BY clause for GetMasterStudentTable. Both
    /// out values start as "" so the caller gets empty strings if no case matches.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        // The value held in students picks the switch case. With "R", the filter is built from the
        // values in the lbox_student_sub list box.
        string students = "R";
        SQLFilter = "";
        OrderBy = "";
        switch (students)
        {
            case "S":
                string fromStudent = (((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim());
                string toStudent = (((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim());
                SQLFilter = ("AND s.StudentID BETWEEN " + QuoteSqlValue(fromStudent) + " AND " + QuoteSqlValue(toStudent) + " ");
                OrderBy = (" ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                break;
            case "R":
                string studentsIDS = "";
                string studentsValues = "";
                string studentsID = "";
                ListBox listStudentIDs = (ListBox)cph.FindControl("lbox_student_sub");
                if (listStudentIDs.Items.Count > 0)
                {
                    // Each list item's value is added twice: unquoted for the FIND_IN_SET list and
                    // quoted for the IN list. Both strings get a trailing comma that is removed
                    // below.
                    for (int i = 0; i < listStudentIDs.Items.Count; i++)
                    {
                        studentsID = listStudentIDs.Items[i].Value;
                        studentsIDS = studentsIDS + studentsID + ",";
                        studentsValues = studentsValues + QuoteSqlValue(studentsID) + ",";
                    }
                }
                // This needs at least one list item. With an empty list the string is empty, and
                // Remove(-1, 1) throws ArgumentOutOfRangeException.
                studentsIDS = studentsIDS.Remove(studentsIDS.Length - 1, 1);
                studentsValues = studentsValues.Remove(studentsValues.Length - 1, 1);
                SQLFilter = ("AND s.StudentID IN (" + studentsValues + ") ");
                // For example, items "12" and "7" give the filter "AND s.StudentID IN ('12','7') "
                // and the clause "ORDER BY FIND_IN_SET(s.StudentID, '12,7');". Rows therefore come
                // back in list-box order, and FIND_IN_SET finds the positions because IDs are
                // separated by commas with no spaces.
                OrderBy = ("ORDER BY FIND_IN_SET(s.StudentID, " + QuoteSqlValue(studentsIDS) + ");");
                break;
            case "G":
                string fromGrade = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                string toGrade = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
                SQLFilter = ("AND s.Grade BETWEEN " + QuoteSqlValue(fromGrade) + " AND " + QuoteSqlValue(toGrade) + " ");
                OrderBy = (" ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                break;
            case "A":
                string fromAdvisor = (((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim());
                string toAdvisor = (((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim());
                SQLFilter = ("AND s.Homeroom BETWEEN " + QuoteSqlValue(fromAdvisor) + " AND " + QuoteSqlValue(toAdvisor) + " ");
                OrderBy = (" ORDER BY t.Teacher, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                break;
        }
    }
}
