/*
 * Turns a saved report layout, read from XML into lists of positioned nodes, into drawn PDF
 * content for one page. Each Process method reads one XML element's attributes and children into a
 * node object and appends it to a shared list: lines, rectangles, text, student info, mailing
 * labels, contacts or contact types. CreatePDF draws from those lists, so it must run after they
 * are filled. Layout coordinates are measured from the top of the page, and every drawing call
 * converts them with the page's GetTop. Pictures come from database tables, and mailing addresses
 * come from a contacts data set filtered by the current family.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.Drawing.Imaging;
using Telerik.Web.UI;
using ZENRETIXClassLibrary;
using TelmeLio;
using VelleLor;

public partial class print_standards_benchmark_forms_output
{
    //  this function draws the report items that were read from the XML document
    //  the document has been created and then stored in the datatbase table when the user has saved
    //  a report.
    protected Document CreatePDF(Document document, PdfWriter writer)
    {
        // Page size supplies GetTop, which turns a distance from the top edge into PDF's bottom-up
        // y. On a 792-point-high page, a node at Top 100 with Height 20 spans y 672 to 692.
        Rectangle page = document.PageSize;

        // DirectContent draws at absolute positions, and later drawings paint over earlier ones.
        // That is why the order below is rectangles, lines, text and images, student fields, then
        // labels.
        PdfContentByte cb = writer.DirectContent;

        // Multiplied by each node's point size to get the column leading, so 10-point text gets 12
        // points between baselines.
        float leading = 1.2f;                // Line spacing for wrapped text fields

        ColumnText ct;

        // Registers every font file in the fonts folder beside the current request, so
        // GetCurrentFont can find fonts by family name. It runs on every call and needs an active
        // HttpContext.
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

        float desc;
        Font font;
        String currentText;

        // Horizontal padding in points kept between a text column or image and the left and right
        // edges of its box.
        int offset = 2;

        // draw rectangles
        if (arrRectangles.Count > 0)
        {
            foreach (Rectangles rectNode in arrRectangles)
            {
                // The left edge moves one point left while the width expression reduces to Width,
                // so the right edge moves left too. The height is the gap between the PDF y of the
                // top and bottom edges, which is Height. Only an outline is stroked.
                cb.Rectangle((float)rectNode.Left - 1, page.GetTop((float)(rectNode.Top + rectNode.Height)), (float)(rectNode.Left + rectNode.Width) - (float)rectNode.Left, page.GetTop((float)rectNode.Top) - page.GetTop((float)(rectNode.Top + rectNode.Height)));
                cb.Stroke();
            }
        }

        //  draw lines
        if (arrLines.Count > 0)
        {
            foreach (Lines lineNode in arrLines)
            {
                // Lines are drawn as filled rectangles one point shorter than their Height,
                // anchored at the bottom edge of the box. A line with Height 2 becomes a
                // 1-point-thick bar.
                cb.Rectangle((float)lineNode.Left, page.GetTop((float)(lineNode.Top + lineNode.Height)), (float)lineNode.Width, (float)(lineNode.Height - 1));
                cb.FillStroke();
            }
        }

        //  draw text and images
        if (arrText.Count > 0)
        {
            foreach (TextNodes node in arrText)
            {
                String nodeType = node.Type.ToString();

                // These two types are the only text nodes drawn as pictures; every other type
                // prints its DisplayText.
                if (nodeType.Equals("<<Image>>") || nodeType.Equals("<<Student Photo>>"))
                {
                    iTextSharp.text.Image imageFile = LoadImage(node);

                    // ScaleToFit keeps the aspect ratio, so an image smaller than its box sits at
                    // the box's lower-left corner plus the padding.
                    imageFile.ScaleToFit((float)node.Width, (float)node.Height);
                    imageFile.SetAbsolutePosition((float)node.Left + offset, page.GetTop((float)(node.Top + node.Height)));
                    document.Add(imageFile);
                }
                else
                {
                    currentText = node.DisplayText;

                    ct = new ColumnText(cb);


                    font = GetCurrentFont(node.FontFamily, (int)node.FontPtSize, node.FontStyleBold, node.FontStyleItalic, node.FontStyleUnderline);
                    // This is the descent of the lowercase alphabet at the node's size. Both
                    // vertical edges of the column are moved by this value.
                    desc = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)node.FontPtSize);

                    // The column spans the box minus the padding on each side. ColumnText leaves
                    // unwritten any text that does not fit the height, rather than moving it
                    // elsewhere.
                    ct.SetSimpleColumn(new Phrase(currentText, font), (float)node.Left + offset, page.GetTop((float)(node.Top + node.Height)) - desc,
                        (float)(node.Left + node.Width) - offset, page.GetTop((float)node.Top) - desc, (leading * Convert.ToSingle(node.FontPtSize)), GetElementAlignment(node.FontAlignment));

                    // A new ColumnText per node keeps each field's layout independent of the
                    // previous one.
                    ct.Go();

                    // draw frame if needed
                    if (node.Frame == "Y")
                    {
                        // Only the exact value "Y" draws a frame, and the frame uses the unpadded
                        // box.
                        cb.Rectangle((float)node.Left, page.GetTop((float)(node.Top + node.Height)), (float)node.Width, (float)node.Height);
                        cb.Stroke();
                    }
                }
            }
        }

        //  draw student information
        if (arrStuInfo.Count > 0)
        {
            foreach (SnBReportNodes node in arrStuInfo)
            {
                // Text for this field comes from GetDisplayText. In Checkbox style it is only
                // tested for being non-blank.
                currentText = GetDisplayText(node);

                ct = new ColumnText(cb);

                font = GetCurrentFont(node.FontFamily, (int)node.FontPtSize, node.FontStyleBold, node.FontStyleItalic, node.FontStyleUnderline);
                desc = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)node.FontPtSize);

                //  check the written style
                //  this style provides the ability to show checkboxes for a given benchmark
                //  if the student has passed a given standard/benchmark

                if (node.StdBenchStyle == "Checkbox")
                {
                    // Checkbox geometry comes from the font size. At 10 points the box side is 8
                    // (2 × sdx, with sdx 4), and it starts sdy = 2 points in from the left. cx = 5
                    // is the vertical centre of a 10-point row, measured from the node top.
                    float gridBoxSize = node.FontPtSize;
                    float checkBoxsize = gridBoxSize * 0.8F;
                    float sdx = checkBoxsize * 0.5F;
                    float sdy = checkBoxsize * 0.25F;
                    float cx = gridBoxSize / 2;

                    // The box is drawn only when the node is larger than sdy plus the box side in
                    // both directions. At 10 points, width and height must both exceed 10.
                    if ((node.Width > (sdy + (2 * sdx)) && node.Height > (sdy + (2 * sdx))))
                    {
                        // The square's lower edge sits at Top + cx + sdx from the page top and
                        // rises 2·sdx, so it is centred on Top + cx. Here desc is added, not
                        // subtracted as it is for text.
                        cb.Rectangle((float)(node.Left + sdy), page.GetTop((float)(node.Top + cx + sdx)) + desc, 2 * sdx, 2 * sdx); cb.Stroke();

                        // Any non-blank text, whatever it says, crosses the box; blank or
                        // whitespace-only text leaves it empty.
                        if (currentText.Trim() != "") // if the record is populated, cross the box out
                        {
                            // draw the X lines
                            cb.MoveTo((float)(node.Left + sdy), page.GetTop((float)((node.Top + cx) - sdx)) + desc);
                            cb.LineTo((float)(node.Left + sdy) + (2 * sdx), page.GetTop((float)(node.Top + cx + sdx)) + desc);

                            // The two diagonals join opposite corners of the square. The first
                            // runs from top-left to bottom-right, the second from bottom-left to
                            // top-right, and one Stroke draws both.
                            cb.MoveTo((float)(node.Left + sdy), page.GetTop((float)(node.Top + cx + sdx)) + desc);
                            cb.LineTo((float)(node.Left + sdy) + (2 * sdx), page.GetTop((float)((node.Top + cx) - sdx)) + desc);
                            cb.Stroke();
                        }
                    }
                }
                else //just put the display text in the column
                {
                    // Styles other than Checkbox print the text exactly as a free text node does.
                    ct.SetSimpleColumn(new Phrase(currentText, font), (float)node.Left + offset, page.GetTop((float)(node.Top + node.Height)) - desc,
                    (float)(node.Left + node.Width) - offset, page.GetTop((float)node.Top) - desc, (leading * Convert.ToSingle(node.FontPtSize)), GetElementAlignment(node.FontAlignment));
                    ct.Go();
                }

                // draw frame if needed
                if (node.Frame == "Y")
                {
                    // Frames are drawn for both styles, so a Checkbox field can get a frame even
                    // when its box was too small to draw.
                    cb.Rectangle((float)node.Left, page.GetTop((float)(node.Top + node.Height)), (float)node.Width, (float)node.Height);
                    cb.Stroke();
                }
            }
        }

        //  mailing label information is handled in this section

        if (arrMailingLabel.Count > 0)
        {
            foreach (MailingLabel mln in arrMailingLabel)
            {
                ct = new ColumnText(cb);

                // The label starts empty. If no contact row matches, the empty phrase is still
                // laid out and nothing visible prints.
                Phrase label = new Phrase();

                font = GetCurrentFont(mln.FontFamily, (int)mln.FontPtSize, mln.FontStyleBold, mln.FontStyleItalic, mln.FontStyleUnderline);
                desc = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)mln.FontPtSize);

                // Setting RowFilter on the DefaultView of table index 1 leaves that filter in
                // place for any later reader of the view. ToTable copies the matching rows, and
                // _famRefNum is inserted into the expression unquoted.
                _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;
                DataTable dt = _dsContacts.Tables[1].DefaultView.ToTable();

                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used, so a family with several contact rows
                    // prints whichever the view returns first.
                    DataRow row = dt.Rows[0];

                    String name = row["FirstName"].ToString() + " " + row["LastName"].ToString();
                    String address1 = row["Address"].ToString();
                    String address2 = row["Address2"].ToString();
                    // The third line joins city and state with ", " and state and zip with a
                    // space; empty fields still leave the separators.
                    String cszline = row["City"].ToString() + ", " + row["State"].ToString() + " " + row["Zip"].ToString();

                    Chunk chunkName = new Chunk(name, font);
                    Chunk chunkAddress1 = new Chunk(address1, font);
                    Chunk chunkCSZLine = new Chunk(cszline, font);

                    // The label holds three lines (name, first address line, city line), separated
                    // by Chunk.NEWLINE.
                    label.Add(chunkName);

                    label.Add(Chunk.NEWLINE);

                    label.Add(chunkAddress1);

                    label.Add(Chunk.NEWLINE);
                    label.Add(chunkCSZLine);
                }

                // Leading is 1.2 × the label's point size, so the box needs roughly 3.6 times the
                // point size in height to show all three lines.
                ct.SetSimpleColumn(label, (float)mln.Left + offset, page.GetTop((float)(mln.Top + mln.Height)) - desc,
                    (float)(mln.Left + mln.Width) - offset, page.GetTop((float)mln.Top) - desc, (leading * Convert.ToSingle(mln.FontPtSize)), GetElementAlignment(mln.FontAlignment));

                ct.Go();
            }
        }

        // NewPage closes the current page, so content drawn by the next call lands on a fresh
        // page.
        document.NewPage();

        return document;
    }

    /// <summary>
    /// Loads five tables in one DataAccess call. The table name array pairs with the query array by
    /// position: StuContactRef goes with the first query, Contacts with the second, and so on. Any
    /// reordering must change both arrays together.
    /// </summary>
    protected DataSet FillContactsDataSet()
    {
        String sql2 = "StuContactRef";
        String sql3 = "Contacts";
        String sql5 = "ContactsPhones";
        String sql9 = "static_phonetypes";
        String sql10 = "static_contacttypes";

        String sqlQuery = "SELECT * FROM " + sql2 + ";";
        String sqlQuery2 = "SELECT * FROM " + sql3 + ";";
        String sqlQuery5 = "SELECT * FROM " + sql10 + ";";
        // Phones come back in Rank order; the backtick quoting is MySQL syntax, matching the
        // MySqlHelper escaping used elsewhere.
        String sqlQuery6 = "SELECT * FROM " + sql5 + " ORDER BY `Rank`;";

        String sqlQuery9 = "SELECT * FROM " + sql9 + ";";

        String[] arrSQLQueryStrings = new String[] { sqlQuery, sqlQuery2, sqlQuery5, sqlQuery6, sqlQuery9 };
        String[] arrTableNames = new String[] { sql2, sql3, sql10, sql5, sql9 };

        DataSet ds = new DataSet("tableNames");

        ds = DataAccess.RunSqlQuerywithDataSet(arrSQLQueryStrings, arrTableNames);

        return ds;
    }

    /// <summary>
    /// Returns the library picture for an "&lt;&lt;Image&gt;&gt;" node and the student photo for
    /// any other type. It falls back to the no-image placeholder whenever a name is empty or no row
    /// matches.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(TextNodes node)
    {
        // The placeholder is loaded first so that every path returns a usable image.
        iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(new Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));

        if (node.Type == "<<Image>>")
        {
            //  we are loading an image from the imagelibfile
            //  record it was not found toward the top of the routine

            if (node.DisplayText.ToString().Length > 0)
            {
                string imgFilePath = string.Empty;

                // Library images are looked up by exact file name, escaped for MySQL. Only
                // FileContent is used, as raw bytes for iText, and the first row wins if several
                // share a name.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';");

                if (dt.Rows.Count > 0)
                {
                    imageFile = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            //  load the student photo of the student being processed.
            //  this section of the code gets the photofilepath from the Students datatable
            //  the photofilepath has all the parameters to retrieve the photo

            string img = "";

            // With no _stuRefNum, img stays empty and the placeholder is returned.
            if (_stuRefNum != null)
            {
                // A separate DataView leaves the default view of _dtStudents untouched. The filter
                // inserts _stuRefNum unquoted.
                DataView dv = new DataView(_dtStudents);

                // dataview filter not allowing me to quote the value of the FilerExp...
                dv.RowFilter = "StuRefNum=" + _stuRefNum;

                if (dv.Count > 0)
                {
                    // Every matching row overwrites img, so the last row's PhotoFilePath wins.
                    foreach (DataRowView drv in dv)
                    {
                        img = drv.Row["PhotoFilePath"].ToString();
                    }
                }
            }

            if (img.Length > 0)
            {
                // Every "~" is removed and GetSiteRoot is prefixed, giving an absolute Uri. It is
                // used only to parse the query string; nothing is requested.
                string imgPath = img.Replace("~", "");
                Uri Uri = new Uri(GetSiteRoot() + imgPath);

                // Get the parameters:
                string sy = HttpUtility.ParseQueryString(Uri.Query).Get("SchoolYear");
                // SchoolYear, building and image are read from the query; a parameter that is
                // absent comes back null.
                string bld = HttpUtility.ParseQueryString(Uri.Query).Get("building");
                string imgName = HttpUtility.ParseQueryString(Uri.Query).Get("image");

                string imgFilePath = string.Empty;

                //build the tabkename, since the student photos table
                //name is yet another year specific table name

                string photoTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", sy, Convert.ToInt16(bld));

                // The photo table name depends on school year and building number, so it is built
                // per photo. A null image name is escaped as an empty string, so it matches only a
                // row whose FileName is empty.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + photoTableName + " WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(imgName ?? "") + "';");

                if (dt.Rows.Count > 0)
                {
                    System.Drawing.Image tmpImg;
                    // The stored bytes are decoded with System.Drawing and re-saved as JPEG, so
                    // any format System.Drawing can read reaches iText as JPEG. Bytes it cannot
                    // decode throw here.
                    tmpImg = System.Drawing.Image.FromStream(new MemoryStream((byte[])dt.Rows[0]["PictureData"]));

                    byte[] bytImg;

                    using (MemoryStream m = new MemoryStream())
                    {
                        tmpImg.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                        bytImg = m.ToArray();
                    }

                    imageFile = iTextSharp.text.Image.GetInstance(bytImg);
                }
            }
        }

        return imageFile;
    }

    /// <summary>
    /// Rebuilds the site's base address from server variables. SERVER_PORT_SECURE of "0" or missing
    /// means http, and the host comes from SERVER_NAME. A port is appended only when it is not 80
    /// or 443, and the application path follows.
    /// </summary>
    private static string GetSiteRoot()
    {
        string port = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        string protocol = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        string sOut = protocol + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + System.Web.HttpContext.Current.Request.ApplicationPath;

        // Drops one trailing slash, so an application at the root ("/") yields just protocol and
        // host, and a path appended afterwards does not start with a doubled slash.
        if (sOut.EndsWith("/"))
        {
            sOut = sOut.Substring(0, sOut.Length - 1);
        }

        return sOut;
    }

    /// <summary>
    /// Combines the three flags into iText's style bitmask; bold plus italic gives BOLD | ITALIC.
    /// The size is a whole number of points.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        iTextSharp.text.Font font = FontFactory.GetFont(currentFontName);
        font.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0) | (italic ? iTextSharp.text.Font.ITALIC : 0) | (underline ? iTextSharp.text.Font.UNDERLINE : 0));
        font.Size = currentFontSize;
        return font;
    }

    /// <summary>
    /// Returns AMPMShortDesc from the row of table index 4 in _dsAttendence whose AmPmCode equals
    /// attCode. If several rows match the last wins, and an empty string means none did.
    /// </summary>
    protected string GetPeriodAttCode(int attCode)
    {
        string strAttCode = "";

        foreach (DataRow dr in _dsAttendence.Tables[4].Rows)
        {
            if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
            {
                strAttCode = dr["AMPMShortDesc"].ToString();
            }
        }

        return strAttCode;
    }

    /// <summary>
    /// Lays out text for a contact node shifted by xPos and yPos, so one layout node can be drawn
    /// at several offsets. hPad narrows the column on both sides, and leading is passed in absolute
    /// points rather than as a factor.
    /// </summary>
    protected void DrawStuContactData(String theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent,
       (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));

        ct.Go();
    }

    /// <summary>
    /// Same placement rule as DrawStuContactData, applied to a class grade node.
    /// </summary>
    protected void DrawClassGradeData(String theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, ClassNodes clsNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad, pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent,
       (float)(clsNode.Left + clsNode.Width + xPos) - hPad, pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, leading, GetElementAlignment(clsNode.FontAlignment));

        ct.Go();
    }

    //  translate the element alignment text to an integer
    //  the integer code is used by the ColumnText class
    protected int GetElementAlignment(string fontAlignment)
    {
        int outVal = 0;

        // Matching ignores case, and a null alignment throws on ToLower. The results are iText's
        // Element codes: 0 left, 1 center, 2 right. Any other text, such as "justify", falls back
        // to left.
        switch (fontAlignment.ToLower())
        {
            case "right":
                outVal = 2;
                break;
            case "center":
                outVal = 1;
                break;
            default:
                outVal = 0;  // default to left
                break;
        }

        return outVal;
    }

    /// <summary>
    /// Copies a line element's attributes into a Lines node and appends it to arrLines. Unknown
    /// attributes are ignored, and font attributes are stored although CreatePDF uses none of them
    /// for lines.
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        Lines lineNode = new Lines();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    // Numbers parse with the current culture, and malformed text throws out of
                    // this method before anything is appended.
                    lineNode.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    lineNode.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    lineNode.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    lineNode.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    lineNode.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    lineNode.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    lineNode.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    // Point size must be whole-number text within Int16 range; "10.5" throws.
                    lineNode.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    // Only an exact "N" means false; "Y", "n" or any other text means true. A
                    // missing attribute leaves the default.
                    lineNode.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    lineNode.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    lineNode.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        arrLines.Add(lineNode);
    }

    /// <summary>
    /// Same attribute mapping as ProcessLine, appending to arrRectangles instead.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        Rectangles rNode = new Rectangles();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    rNode.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    rNode.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    rNode.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    rNode.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    rNode.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    rNode.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    rNode.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    rNode.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    rNode.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    rNode.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    rNode.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        arrRectangles.Add(rNode);
    }

    /// <summary>
    /// Same mapping for mailing-label boxes. The address itself is not in the XML; CreatePDF fills
    /// it from the contacts data at draw time.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        MailingLabel mln = new MailingLabel();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "top":
                    mln.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    mln.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    mln.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    mln.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    mln.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    mln.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    mln.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    mln.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    mln.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    mln.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    mln.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        arrMailingLabel.Add(mln);
    }

    /// <summary>
    /// Text nodes carry a type attribute, so "&lt;&lt;Image&gt;&gt;" and "&lt;&lt;Student
    /// Photo&gt;&gt;" nodes are parsed here too and drawn as pictures later.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        TextNodes textNode = new TextNodes();
        XmlNode cNode;

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    textNode.Type = attribute.Value.ToString();
                    break;
                case "top":
                    textNode.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    textNode.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    textNode.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    textNode.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    textNode.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    textNode.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    textNode.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    textNode.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    textNode.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    textNode.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    textNode.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        // The first child holds the content. An element with no children is never added to
        // arrText, so it is not drawn.
        cNode = node.FirstChild;

        if (cNode != null)
        {
            textNode.DisplayText = cNode.InnerText;

            //  my solution here is to substitute the encoded \r\n with a new line.
            textNode.DisplayText = textNode.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");

            // Literal "&nbsp;" text becomes a plain space. Together with the line above,
            // "A&#x0D;&#x0A;B" prints on two lines.
            textNode.DisplayText = textNode.DisplayText.ToString().Replace("&nbsp;", " ");

            arrText.Add(textNode);
        }
    }

    /// <summary>
    /// Parses a student-information element: shared attributes first, then type-specific children.
    /// The node is appended to arrStuInfo whatever its type.
    /// </summary>
    protected void ProcessSnBInfoNodes(XmlNode node)
    {
        String strOut = "";

        SnBReportNodes snBNode = new SnBReportNodes();

        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    snBNode.Type = attribute.Value;
                    break;
                case "top":
                    snBNode.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    snBNode.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    snBNode.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    snBNode.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    snBNode.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    snBNode.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    snBNode.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    snBNode.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    snBNode.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    snBNode.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    snBNode.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        if (snBNode.Type == "Honor Roll Status")
        {
            // Honor roll nodes keep their whole inner text as Template.
            snBNode.Template = node.InnerText;
        }

        if (snBNode.Type == "<<Attendance>>")
        {
            // Attendance children set the absence choice, the excused choice and the term; any
            // other child is ignored.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "AbsenceChoice":
                        snBNode.AttAbsChoice = childNode.InnerText;
                        break;
                    case "ExcusedChoice":
                        snBNode.AttExcChoice = childNode.InnerText;
                        break;
                    case "Term":
                        snBNode.AttTerm = childNode.InnerText;
                        break;
                }
            }
        }

        if (snBNode.Type == "<<Course Name>>" || snBNode.Type == "<<Course Grade>>" || snBNode.Type == "<<Course Teacher>>" || snBNode.Type == "<<Course Comment>>")
        {
            strOut = "";

            //  handle the course grade information

            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Term":
                        snBNode.Term = childNode.InnerText;
                        break;
                    case "CourseNums":
                        foreach (XmlNode childNode2 in childNode.ChildNodes)
                        {
                            switch (childNode2.Name)
                            {
                                case "CourseNum":
                                    // Course numbers are joined with a trailing comma: CourseNum
                                    // 101 then 205 gives "101,205,". With no course numbers,
                                    // DisplayText becomes an empty string.
                                    strOut = strOut + childNode2.InnerText + ",";
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }

            snBNode.DisplayText = strOut;
        }

        //  handle the benchmark and benchmark results

        if (snBNode.Type == "<<Benchmark>>" || snBNode.Type == "<<Benchmark Result>>" || snBNode.Type == "<<Benchmark Comment>>")
        {
            // Benchmark and standard types share one parser. It fills IDs, term and the Style that
            // decides checkbox drawing in CreatePDF.
            ProcessStdBenchmarkNode(snBNode, node);
        }

        if (snBNode.Type == "<<Standard>>" || snBNode.Type == "<<Standard Result>>" || snBNode.Type == "<<Standard Comment>>")
        {
            ProcessStdBenchmarkNode(snBNode, node);
        }

        //  new section to process test score data

        if (snBNode.Type == "<<Test Name>>" || snBNode.Type == "<<Test Score>>")
        {
            ProcessTestNode(snBNode, node);
        }

        arrStuInfo.Add(snBNode);
    }

    /// <summary>
    /// Every child overwrites TestID: a TestID element sets its text and any other child sets "0",
    /// so the last child decides the value. With no children, TestID is left unchanged.
    /// </summary>
    protected void ProcessTestNode(SnBReportNodes cn, XmlNode xn)
    {
        //   TestID

        foreach (XmlNode childNode in xn.ChildNodes)
        {
            if (childNode.Name == "TestID")
            {
                cn.TestID = childNode.InnerText;
            }
            else
            {
                cn.TestID = "0";
            }
        }
    }

    /// <summary>
    /// Fills IDs, term and display style from child elements. An unrecognised child, including a
    /// text node whose Name is "#text", sets DisplayText to that name, and later children overwrite
    /// earlier ones.
    /// </summary>
    protected void ProcessStdBenchmarkNode(SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode childNode in xn.ChildNodes)
        {
            switch (childNode.Name)
            {
                case "SubjectAreaID":
                    cn.SubjectAreaID = childNode.InnerText;
                    break;
                case "StandardID":
                    cn.StandardID = childNode.InnerText;
                    break;
                case "BenchmarkGroupID":
                    cn.BenchmarkGroupID = childNode.InnerText;
                    break;
                case "BenchmarkID":
                    cn.BenchmarkID = childNode.InnerText;
                    break;
                case "BenchmarkInstanceID":
                    cn.BenchmarkInstanceID = childNode.InnerText;
                    break;
                case "Term":
                    cn.Term = childNode.InnerText;
                    break;
                case "Style":
                    cn.StdBenchStyle = childNode.InnerText;
                    break;
                case "StandardInstanceID":
                    cn.StandardInstanceID = childNode.InnerText;
                    break;
                default:
                    cn.DisplayText = childNode.Name;
                    break;
            }
        }
    }

    /// <summary>
    /// Reads one contact group wrapper whose group ID and type are copied to each of its items. One
    /// ContactTypes entry is added per wrapper, even when it has no items.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        ContactNodes cn = new ContactNodes();
        ContactTypes ct = new ContactTypes();

        //  picking up the group and type from the wrapper
        //  loop through the node

        foreach (XmlNode innNode in node.ChildNodes)
        {
            String strName = innNode.Name;

            switch (strName)
            {
                case "ContactGroupID":
                    cn.GroupID = Convert.ToInt16(innNode.InnerText);
                    ct.GroupID = Convert.ToInt16(innNode.InnerText);
                    break;
                case "ContactType":
                    cn.Type = Convert.ToInt16(innNode.InnerText);
                    ct.Type = Convert.ToInt16(innNode.InnerText);
                    break;
                case "ContactItems":
                    foreach (XmlNode child in innNode.ChildNodes)
                    {
                        ContactNodes cnn = new ContactNodes();
                        // Children are read in document order, so ContactGroupID and ContactType
                        // must come before ContactItems for their values to reach the items.
                        // Otherwise the items keep the defaults.
                        cnn = ProcessContactChildeNodes(child);

                        //  the type and groupid are not coming in correctly
                        //  so they need to be set the values we have previously set
                        //  set them, then add the contact to the contact array
                        cnn.GroupID = cn.GroupID;
                        cnn.Type = cn.Type;
                        arrContacts.Add(cnn);
                    }
                    break;
            }
        }

        arrContactTypes.Add(ct);
    }

    /// <summary>
    /// Builds one contact item from its attributes. The type attribute sets TypeDescription and,
    /// for "TXT", also DisplayText.
    /// </summary>
    protected ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        ContactNodes cn = new ContactNodes();

        foreach (XmlAttribute attribute in xmlNode.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    // this field comes in with the contact type description
                    // if this node type is TXT then, set the field to the innter text of the node

                    if (attribute.Value == "TXT")
                    {
                        // A TXT item must have a child node; its inner text becomes the printed
                        // text.
                        XmlNode childNode = xmlNode.FirstChild;
                        cn.DisplayText = childNode.InnerText;
                    }

                    // TXT, LINE and BOX are stored as given. Any other type is a contact-type
                    // label cleaned by GetContactTypeValue.
                    if (attribute.Value != "TXT" && attribute.Value != "LINE" && attribute.Value != "BOX")
                    {
                        cn.TypeDescription = GetContactTypeValue(attribute.Value);
                    }
                    else
                    {
                        cn.TypeDescription = attribute.Value;
                    }

                    break;
                case "top":
                    cn.Top = Convert.ToDouble(attribute.Value);
                    break;
                case "left":
                    cn.Left = Convert.ToDouble(attribute.Value);
                    break;
                case "height":
                    cn.Height = Convert.ToDouble(attribute.Value);
                    break;
                case "width":
                    cn.Width = Convert.ToDouble(attribute.Value);
                    break;
                case "fontAlignment":
                    cn.FontAlignment = attribute.Value;
                    break;
                case "frame":
                    cn.Frame = attribute.Value;
                    break;
                case "fontFamily":
                    cn.FontFamily = attribute.Value;
                    break;
                case "fontPtSize":
                    cn.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;
                case "fontStyleBold":
                    cn.FontStyleBold = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    cn.FontStyleItalic = (attribute.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    cn.FontStyleUnderline = (attribute.Value == "N" ? false : true);
                    break;
                default:
                    break;
            }
        }

        return cn;
    }

    protected string GetContactTypeValue(string cv)
    {

        // Keeps the text before the first "(" and trims it, so "Guardian (Primary)" becomes
        // "Guardian". Text without "(" is only trimmed.
        return cv.Split('(')[0].Trim();
    }

}
