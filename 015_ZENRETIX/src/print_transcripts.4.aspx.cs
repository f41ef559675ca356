/*
 * Lays out PDF pages for student records: transcript page headers with school, student and
 * optional identity lines, heading rows for two-column transcript listings, a signature footer,
 * and headers for credential and immunization pages. All placement relies on a shared vertical
 * cursor, currPos, measured downward from the top of the page, plus a column counter, colNum. The
 * page-start methods reset currPos to just below their header, DrawTranscriptHeaders and
 * AddToCurrentPosition move it down, and CheckPageBottom tests it before more rows are written.
 * Rectangles are given as top-based offsets and turned into PDF coordinates through
 * pageSize.GetTop. Logos and photos are read as image bytes from database tables and re-encoded as
 * JPEG, with a placeholder image when none is found.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text.pdf;
using iTextSharp.text;
using TelmeLio;
using PrireTia;
using GalmeNia;
using System.Drawing.Imaging;
using System.Web.Hosting;
using System.Drawing.Drawing2D;
using Image = iTextSharp.text.Image;

public partial class print_transcripts : System.Web.UI.Page
{
    #region Protected Methods
    /// <summary>
    /// Reports whether a block of AmtNeeded points starting at the shared cursor would reach or
    /// pass BottomOfCol; landing exactly on the bottom also counts as full. Example: currPos 700,
    /// AmtNeeded 15, BottomOfCol 710 gives 715 &gt;= 710, so true. It only tests and never moves
    /// currPos.
    /// </summary>
    protected bool CheckPageBottom(int AmtNeeded, int BottomOfCol)
    {
        if (currPos + AmtNeeded >= BottomOfCol)
        {
            return true;
        }
        else { return false;}
    }
    /// <summary>
    /// Moves the shared cursor down and handles overflow into the next column or page. It returns 0
    /// when the cursor stays in its column, 1 when it was reset to TopOfColumn in the next column,
    /// and 2 when colNum went past 2 and wrapped back to 1, which the caller must treat as a page
    /// break. Example: currPos 700, colNum 2, AmtToAdd 12, BottomOfCol 710 gives 712, so the cursor
    /// resets, colNum becomes 3 and then 1, and the result is 2.
    /// </summary>
    protected int AddToCurrentPosition(int AmtToAdd, int BottomOfCol, int TopOfColumn)
    {
        int returnval = 0;
        currPos += AmtToAdd;
        // On overflow the excess is dropped: the cursor lands exactly on TopOfColumn, not
        // TopOfColumn plus the overshoot.
        if (currPos >= BottomOfCol)
        {
            currPos = TopOfColumn;
            colNum = colNum + 1;
            returnval = 1;
        }
        // This runs after the column step, so a result of 2 replaces the 1 set above; with two
        // columns per page, a third column means a new page.
        if (colNum > 2)
        {
            colNum = 1;
            returnval = 2;
        }
        return returnval;
    }
    /// <summary>
    /// Draws the heading labels for one transcript column whose left edge is colLeftFloat. Each
    /// label box runs from currPos+12 to currPos+23 at a fixed offset from that edge, so a full set
    /// spans about 252 points across. Afterwards currPos moves down so the first row starts below
    /// the labels.
    /// </summary>
    protected void DrawTranscriptHeaders(PdfContentByte canvas, Rectangle pageSize, float colLeftFloat)
    {
        Rectangle recPage;
        string theText;
        float leading = 1.1f;
 
        // The float edge is converted to an int so every label box uses whole-point offsets.
        int colLeftInt = Convert.ToInt32(colLeftFloat);

        {
            theText = "Year";

            // Offsets are relative to the column edge, so the same heading row can be drawn at
            // either column's left position.
            recPage = new Rectangle(colLeftInt + 5, currPos + 12, colLeftInt + 35, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Left");
        }

        {
            theText = "Term";

            recPage = new Rectangle(colLeftInt + 35, currPos + 12, colLeftInt + 65, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Left");
        }

        {
            theText = "Course";

            recPage = new Rectangle(colLeftInt + 58, currPos + 12, colLeftInt + 125, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Left");
        }
        {
            theText = "Grade";

            recPage = new Rectangle(colLeftInt + 152, currPos + 12, colLeftInt + 190, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Left");
        }

        {
            theText = "Credit";

            recPage = new Rectangle(colLeftInt + 180, currPos + 12, colLeftInt + 215, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Right");
        }

        {
            // The last two labels are centered in narrow boxes of about 20 points each.
            theText = "Cm";

            recPage = new Rectangle(colLeftInt + 215, currPos + 12, colLeftInt + 236, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Center");
        }

        {
            theText = "Tr";

            recPage = new Rectangle(colLeftInt + 233, currPos + 12, colLeftInt + 252, currPos + 23);

            DrawData(theText, canvas, ulFont, leading, pageSize, hPad, recPage, "Center");
        }
        // 26 points covers the 12-point gap above the labels, the 11-point label band and 3 points
        // of spacing.
        currPos += 26;
    }
    /// <summary>
    /// Draws the footer: a full-width rule, then a short line with the graduation date and its
    /// caption on the left half, and a second short line with a signature caption on the right
    /// half. Every position is pageSize.Height minus an offset, so the footer keeps the same
    /// distance from the bottom on any page height. After DrawLine's GetTop conversion the full
    /// rule sits about 59 points above the bottom edge and the short lines about 34 points above
    /// it.
    /// </summary>
    protected void PrintSignatureLine(PdfContentByte canvas, Rectangle pageSize, DataRow dr_student)
    {
        Rectangle recPage;
        string theText;
        float leading = 1.1f;

        // The rule runs from 35 points in on the left to 30 points short of the right edge, the
        // same margins as the header rules.
        recPage = new Rectangle(35, (int)pageSize.Height - 61, (int)pageSize.Width - 30, (int)pageSize.Height - 60);
        DrawLine(canvas, pageSize, recPage);

        recPage = new Rectangle(40, (int)pageSize.Height - 36, 250, (int)pageSize.Height - 35);
        DrawLine(canvas, pageSize, recPage);

        // The graduation date prints as whatever ToString gives for the stored value, centered
        // over the left line.
        theText = dr_student["GraduationDate"].ToString();
        recPage = new Rectangle(40, (int)pageSize.Height - 33, 250, (int)pageSize.Height - 44);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

        theText = "Graduation Date";
        recPage = new Rectangle(55, (int)pageSize.Height - 22, (int)pageSize.Width / 2, (int)pageSize.Height - 33);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
        
        // The right line starts 40 points past the page midpoint and is 210 points long, the same
        // length as the 40-to-250 line on the left.
        recPage = new Rectangle((int)pageSize.Width / 2 + 40, (int)pageSize.Height - 36, (int)pageSize.Width / 2 + 250, (int)pageSize.Height - 35);
        DrawLine(canvas, pageSize, recPage);

        theText = "Official Signature";
        recPage = new Rectangle((int)pageSize.Width / 2 + 55, (int)pageSize.Height - 22, (int)pageSize.Width - 30, (int)pageSize.Height - 33);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");        
    }
    /// <summary>
    /// Draws the top block of a transcript page for one student and leaves currPos just below the
    /// closing rule. When newPage is true it first moves to a new PDF page; otherwise it draws on
    /// the current one. Client number 2858 gets an extra bold first line that pushes the school
    /// name and address down 11 points; other clients may get a diploma type line instead. Both
    /// branches place the same student fields and end with the same rule.
    /// </summary>
    protected void StartNewPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students, bool newPage)
    {
        // Builds the print date as month/day/year with no zero padding; for example month 3 and
        // day 7 give "3/7/" followed by the four-digit year.
        string[] DtoPrint = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string BldgAndDateLine = String.Concat(DtoPrint);

        Rectangle recPage;
        string theText;
        float leading = 1.1f;

        if (newPage)
        {
            // NewPage is called on the document behind the canvas, so everything drawn after it
            // lands on the new page.
            canvas.PdfDocument.NewPage();

            recPage = new Rectangle(0, 14, (int)pageSize.Width, 25);
            // A single space goes into the top band right after the break; the header text below
            // reuses the same band.
            DrawData(" ", canvas, baseFont, leading, pageSize, hPad, recPage, "Right");

        }

        if (Lic_Specs.GetClientNumAsLong() == 2858)
        {
            /*Logo*/
            if (cb_printSchoolLogo.Checked)
            {
                var buildingLogo = LoadBuildingLogo();
                // The logo is placed 90 points right of center with its bottom 48 points below the
                // page top.
                buildingLogo.SetAbsolutePosition((int)pageSize.Width / 2 + 90, pageSize.GetTop(48));
                canvas.AddImage(buildingLogo);
            }

            /*Student Image*/
            if (cb_printStudentPhoto.Checked)
            {
                var imgstudentimage = LoadStudentPhoto(dr_students);
                // The photo is fitted into 41 by 55 points and placed at the left margin, 55
                // points below the top.
                imgstudentimage.ScaleToFit(41, 55);
                imgstudentimage.SetAbsolutePosition(45, pageSize.GetTop(55));
                canvas.AddImage(imgstudentimage);
            }

            /*Header*/
            theText = "Harbor Vale Schools";
            // In this branch the centered title rows are 14-25, 25-36, 36-47 and 47-58, one row
            // lower than in the other branch because of the fixed first line.
            recPage = new Rectangle(0, 14, (int)pageSize.Width, 25);
            DrawData(theText, canvas, boldFont, leading, pageSize, hPad, recPage, "Center");

            theText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            recPage = new Rectangle(0, 25, (int)pageSize.Width, 36);
            DrawData(theText, canvas, boldFont, leading, pageSize, hPad, recPage, "Center");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_Address;
            recPage = new Rectangle(0, 36, (int)pageSize.Width, 47);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " +
                Lic_Specs.CurrentBuildingSpecs().lic_State + " " +
                Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            recPage = new Rectangle(0, 47, (int)pageSize.Width, 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");


            /*Sub Header*/
            theText = "Printed On:  " + BldgAndDateLine;
            // Printed On shares the 14-25 row with the first centered title but is right-aligned
            // 30 points in from the right edge, so both fit on the same row.
            recPage = new Rectangle(0, 14, (int)pageSize.Width - 30, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Right");

            if (cb_advisor.Checked)
            {
                // The advisor line is optional and goes in the second row, right-aligned under the
                // print date.
                theText = "Advisor:  " + dr_students["AdvisorName"].ToString();
                recPage = new Rectangle(0, 25, (int)pageSize.Width - 30, 36);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Right");
            }


            /*Sub Header 2*/
            theText = "Name - " + dr_students["FullName"].ToString();
            // The name takes the left half and the birth date only the left quarter, leaving the
            // area right of the quarter line for the identity lines.
            recPage = new Rectangle(45, 58, (int)pageSize.Width / 2 - 30, 69);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Birth - " + dr_students["DateOfBirth"].ToString();
            recPage = new Rectangle(45, 69, (int)pageSize.Width / 4 - 15, 80);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
            // From here currPos tracks the identity lines, which start on the birth date row; each
            // optional line takes 11 points.
            currPos = 69;

            if (cb_social.Checked)
            {
                currPos = 69;

                theText = "Social Security # - " + dr_students["Social"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 4 + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

                currPos += 11;
            }
            if (cb_state_id.Checked)
            {
                // The label for the state identifier depends on the building's state code: MN and
                // WI each have their own label, and every other state gets the generic one.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") { theText = "MARSS # - " + dr_students["StateID"].ToString(); }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI") { theText = "WISEid - " + dr_students["StateID"].ToString(); }
                else { theText = "State ID - " + dr_students["StateID"].ToString(); }

                recPage = new Rectangle((int)pageSize.Width / 4 + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
                currPos += 11;
            }
            // The mailing address is printed only when the eliminate-duplicates box is unchecked.
            // It sits in the right half on rows 48-59 and 59-70 and does not move currPos.
            if (!cb_eliminate_duplicates.Checked)
            {
                theText = "Address - " + dr_students["Address1"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 2 + 40, 48, (int)pageSize.Width, 59);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

                theText = dr_students["Address2"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 2 + 85, 59, (int)pageSize.Width, 70);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
            }
            /*Set Last Line*/
            recPage = new Rectangle(35, 89, (int)pageSize.Width - 30, 90);
            DrawLine(canvas, pageSize, recPage);
            // currPos ends at 69, plus 11 for each identity line printed, plus 22: 91 with
            // neither, 102 with one, 113 with both.
            currPos += 22;
        }

        else
        {
            /*Logo*/
            if (cb_printSchoolLogo.Checked)
            {
                var buildingLogo = LoadBuildingLogo();
                buildingLogo.SetAbsolutePosition((int)pageSize.Width / 2 + 90, pageSize.GetTop(48));
                canvas.AddImage(buildingLogo);
            }

            /*Student Image*/
            if (cb_printStudentPhoto.Checked)
            {
                var imgstudentimage = LoadStudentPhoto(dr_students);
                imgstudentimage.ScaleToFit(41, 55);
                imgstudentimage.SetAbsolutePosition(45, pageSize.GetTop(55));
                canvas.AddImage(imgstudentimage);
            }

            /*Header*/
            theText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            recPage = new Rectangle(0, 14, (int)pageSize.Width, 25);
            DrawData(theText, canvas, boldFont, leading, pageSize, hPad, recPage, "Center");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_Address;
            recPage = new Rectangle(0, 25, (int)pageSize.Width, 36);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " +
                Lic_Specs.CurrentBuildingSpecs().lic_State + " " +
                Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            recPage = new Rectangle(0, 36, (int)pageSize.Width, 47);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");


            /*Sub Header*/
            theText = "Printed On:  " + BldgAndDateLine;
            recPage = new Rectangle(0, 14, (int)pageSize.Width - 30, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Right");

            if(cb_advisor.Checked)
            {
                theText = "Advisor:  " + dr_students["AdvisorName"].ToString();
                recPage = new Rectangle(0, 25, (int)pageSize.Width - 30, 36);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Right");
            }


            /*Sub Header 2*/
            theText = "Name - " + dr_students["FullName"].ToString();
            recPage = new Rectangle(45, 58, (int)pageSize.Width / 2 - 30, 69);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Birth - " + dr_students["DateOfBirth"].ToString();
            recPage = new Rectangle(45, 69, (int)pageSize.Width / 4 - 15, 80);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
            currPos = 69;

            if (cb_social.Checked)
            {
                currPos = 69;

                theText = "Social Security # - " + dr_students["Social"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 4 + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

                currPos += 11;
            }
            if (cb_state_id.Checked)
            {
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN") { theText = "MARSS # - " + dr_students["StateID"].ToString(); }
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI") { theText = "WISEid - " + dr_students["StateID"].ToString(); }
                else { theText = "State ID - " + dr_students["StateID"].ToString(); }

                recPage = new Rectangle((int)pageSize.Width / 4 + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
                currPos += 11;
            }
            if (!cb_eliminate_duplicates.Checked)
            {
                theText = "Address - " + dr_students["Address1"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 2 + 40, 48, (int)pageSize.Width, 59);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

                theText = dr_students["Address2"].ToString();
                recPage = new Rectangle((int)pageSize.Width / 2 + 85, 59, (int)pageSize.Width, 70);
                DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
            }

            // Adding Diploma Type
            {
                // The session year is converted to a 16-bit integer. The diploma line appears only
                // for client number 1212 from year 2020 on, only when the diploma category is
                // non-empty, and it does not move currPos.
                int theYear = Convert.ToInt16(Session["schoolSpecsYear"]);
                if ((Lic_Specs.GetClientNumAsLong() == 1212) && (theYear >= 2020))
                {
                    string diploma_type = dr_students["IA_DiplomaCategory"].ToString();
                    if (!string.IsNullOrEmpty(diploma_type))
                    {
                        theText = "Diploma Type - " + diploma_type;
                        recPage = new Rectangle((int)pageSize.Width / 3 + 30, 105, (int)pageSize.Width, 75);
                        DrawData(theText, canvas, boldFont, leading, pageSize, hPad, recPage, "Left");
                    }
                }
            }
            /*Set Last Line*/
            recPage = new Rectangle(35, 89, (int)pageSize.Width - 30, 90);
            DrawLine(canvas, pageSize, recPage);
            // currPos ends at the same values as in the other branch: 91, 102 or 113.
            currPos += 22;
        }
    }
    /// <summary>
    /// Returns the header logo read from the current year-and-building admin table. A non-null
    /// BuildingLogo in the first row is decoded through System.Drawing and saved again as JPEG, so
    /// iText always gets JPEG bytes whatever format was stored. A null logo triggers a second
    /// lookup in the table named with 0 as a second argument. If that also finds nothing, or the
    /// first query returns no rows, the placeholder stays. The result, placeholder included, is set
    /// to 300 dpi and fitted into 74 by 38 points.
    /// </summary>
    protected Image LoadBuildingLogo()
    {
        // Starts from the placeholder in the site's images folder so the method always has an
        // image to return.
        var buildingLogo = Image.GetInstance(new System.Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));

        string theFile = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string select = "SELECT BuildingLogo FROM " + theFile + ";";

        DataTable dt_logo = DataAccess.RunSqlQuerywithDataTable(select);

        if (dt_logo.Rows.Count > 0)
        {
            // Only the first row is read; any further rows are ignored.
            if (dt_logo.Rows[0]["BuildingLogo"] != System.DBNull.Value)
            {
                var image = System.Drawing.Image.FromStream(
                    new MemoryStream((byte[])dt_logo.Rows[0]["BuildingLogo"]));

                byte[] b;

                using (var ms = new MemoryStream())
                {
                    // Saving through a MemoryStream gives iText a plain byte array in one known
                    // format.
                    image.Save(ms, ImageFormat.Jpeg);
                    b = ms.ToArray();
                }

                buildingLogo = Image.GetInstance(b);

            }
            else
            {
                // The fallback table name uses the same prefix with 0 passed as a second argument.
                string theFile2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
                string select2 = "SELECT BuildingLogo FROM " + theFile2 + ";";
                dt_logo = DataAccess.RunSqlQuerywithDataTable(select2);
                if (dt_logo.Rows.Count > 0 && dt_logo.Rows[0]["BuildingLogo"] != System.DBNull.Value)
                {
                    var image = System.Drawing.Image.FromStream(
                        new MemoryStream((byte[])dt_logo.Rows[0]["BuildingLogo"]));

                    byte[] b;

                    using (var ms = new MemoryStream())
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                        b = ms.ToArray();
                    }

                    buildingLogo = Image.GetInstance(b);
                }
            }
        }

        // The DPI is set first, then the image is scaled to fit the 74 by 38 point box with its
        // aspect ratio kept.
        buildingLogo.SetDpi(300, 300);
        buildingLogo.ScaleToFit(74, 38);

        return buildingLogo;
    }
    /// <summary>
    /// Returns the student's photo, or the placeholder when PhotoFilePath is empty or no stored
    /// picture matches. The stored path is made into an absolute URI only so its query string can
    /// be parsed. The SchoolYear, building and image parameters choose the year-and-building photo
    /// table and the file name to look up. The first matching PictureData is decoded and re-saved
    /// as JPEG, as for the logo.
    /// </summary>
    protected Image LoadStudentPhoto(DataRow dr_students)
    {
        var imgstudentimage = Image.GetInstance(new System.Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));

        string imageDir;
        {
            imageDir = "";
            imageDir = dr_students["PhotoFilePath"].ToString();
        }

        if (imageDir.Length > 0)
        {
            // Every tilde is removed, and the rest of the path is appended to the site root from
            // GetSiteRoot.
            string goodDir = imageDir.Replace("~", "");
            var uri = new Uri(GetSiteRoot() + goodDir);
            {
                string theYear = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("SchoolYear");
                string theBuild = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("building");
                // The parameters are parsed separately by name; a missing parameter gives null.
                string theFile = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("image");

                var tableprefix = "StudentPhotos";
                // The building parameter is converted to a 16-bit integer before the table name is
                // built.
                string archivetablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(tableprefix, theYear, Convert.ToInt16(theBuild));
                // The file name goes through MySqlHelper.EscapeString inside a quoted literal; a
                // null name becomes an empty string first.
                string select2 = "SELECT PictureData, FileType FROM " + archivetablename + " WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(theFile ?? "") + "';";
                DataTable dt_table = DataAccess.RunSqlQuerywithDataTable(select2);

                if (dt_table.Rows.Count > 0)
                {
                    var image = System.Drawing.Image.FromStream(new MemoryStream((byte[])dt_table.Rows[0]["PictureData"]));

                    byte[] b;

                    using (var ms = new MemoryStream())
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                        b = ms.ToArray();
                    }

                    imgstudentimage = Image.GetInstance(b);
                }
            }
        }
        return imgstudentimage;
    }
    private static string GetSiteRoot()
    {
        String port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        String protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        String sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;
        // Trimming the slash means that appending a path that begins with a slash does not create
        // a double slash.
        if (sOut.EndsWith("/"))
        {
            sOut = sOut.Substring(0, sOut.Length - 1);
        }
        return sOut;

    }
    /// <summary>
    /// Always starts a new PDF page and draws the header of a credential listing for one student:
    /// school name, city line, school year range, student name and number, birth date with age and
    /// grade, then four column headings over a rule. It sets currPos to 100, the first row below
    /// that rule, whatever its earlier value was.
    /// </summary>
    protected void StartNewIRCPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students)
    {
        Rectangle recPage;
        string theText;
        float leading = 1.1f;

        canvas.PdfDocument.NewPage();



        /*Header*/
        theText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
        recPage = new Rectangle(35, 14, (int)pageSize.Width / 2, 25);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

        theText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " +
            Lic_Specs.CurrentBuildingSpecs().lic_State + " " +
            Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        recPage = new Rectangle((int)pageSize.Width / 4, 14, (int)pageSize.Width / 2, 25);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

        // The range is the building's fall year and the next year, so a fall year N prints as N, a
        // hyphen, then N+1.
        int IRC_yearAsOfFall = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall);
        int IRC_nextYear = IRC_yearAsOfFall + 1;
        theText = IRC_yearAsOfFall.ToString() + "-" + IRC_nextYear.ToString();
        // The city line, the year range and the school name all sit in the 14-25 row and differ
        // only in their boxes and alignment.
        recPage = new Rectangle((int)pageSize.Width / 10, 14, (int)pageSize.Width, 25);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");


        /*Sub Header*/
        theText = "Industry-Recognized Credentials for " + dr_students["FullName"].ToString();
        recPage = new Rectangle(35, 47, (int)pageSize.Width / 2, 58);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

        theText = "Stu Num: " + dr_students["StudentID"].ToString();
        recPage = new Rectangle((int)pageSize.Width / 2, 47, ((int)pageSize.Width * 2 /3), 58);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

        // Calculating age by date of birth:
        string age_calc;
        // The age is computed only when DateOfBirth is not a database null; for a null, the age is
        // blank and the birth date part prints as an empty string.
        if (Convert.IsDBNull(dr_students["DateOfBirth"]))
        {
            age_calc = "";
        }
        else
        {
            // The date is turned into text and parsed back with Convert.ToDateTime, which reads it
            // using the server's current culture.
            age_calc = Common_thread_safe.CalculateAge(Convert.ToDateTime(dr_students["DateOfBirth"].ToString())).ToString();
        }

        theText = "Birth date " + dr_students["DateOfBirth"].ToString() + "  Age " + age_calc + "  Grade " + dr_students["Grade"].ToString();
        recPage = new Rectangle((int)pageSize.Width * 2 / 3, 47, (int)pageSize.Width - 30, 58);
        DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");


        /*Column headers*/
        theText = "";
        // The first heading box gets an empty string, so the 35-105 band above the first column
        // stays blank.
        recPage = new Rectangle(35, 81, 105, 92);
        DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

        theText = "Category";
        recPage = new Rectangle(105, 81, 300, 92);
        DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

        theText = "Credential";
        recPage = new Rectangle(310, 81, 545, 92);
        DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

        theText = "Year";
        recPage = new Rectangle(545, 81, pageSize.Width - 30, 92);
        DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

        // The rule covers 92-93 and is drawn 94 points below the top edge, so rows that start at
        // currPos 100 sit just under it.
        recPage = new Rectangle(35, 92, (int)pageSize.Width - 30, 93);
        DrawLine(canvas, pageSize, recPage);

        /*Sub Header 2*/
        currPos = 100;
    }
    /// <summary>
    /// Works like StartNewIRCPage but for immunizations: it always moves to a new page, draws the
    /// school and student lines, then column headings over a rule, and sets currPos to 100. Client
    /// number 2858 adds a fixed first label and shifts the school name, city and year boxes. The
    /// student row and heading rows are the same in both branches.
    /// </summary>
    protected void StartNewImmPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students)
    {
        Rectangle recPage;
        string theText;
        float leading = 1.1f;

        canvas.PdfDocument.NewPage();



        /*Header*/
        if (Lic_Specs.GetClientNumAsLong() == 2858)
        {
            /*Header*/
            theText = "Harbor Vale Schools";
            recPage = new Rectangle(35, 14, (int)pageSize.Width / 2, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            recPage = new Rectangle((int)pageSize.Width / 4, 14, (int)pageSize.Width / 2, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " +
                Lic_Specs.CurrentBuildingSpecs().lic_State + " " +
                Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            recPage = new Rectangle((int)pageSize.Width / 10 - 60, 14, (int)pageSize.Width, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

            int IRC_yearAsOfFall = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall);
            int IRC_nextYear = IRC_yearAsOfFall + 1;
            theText = IRC_yearAsOfFall.ToString() + "-" + IRC_nextYear.ToString();
            // Here the year range is right-aligned in a box ending 215 points before the right
            // edge, not centered as in the other branch.
            recPage = new Rectangle(0, 14, (int)pageSize.Width - 215, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Right");


            /*Sub Header*/
            theText = "Immunizations for " + dr_students["FullName"].ToString();
            recPage = new Rectangle(35, 47, (int)pageSize.Width / 2, 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Stu Num: " + dr_students["StudentID"].ToString();
            recPage = new Rectangle((int)pageSize.Width / 2, 47, ((int)pageSize.Width * 2 / 3), 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            // Calculating age by date of birth:
            string age_calc;
            if (Convert.IsDBNull(dr_students["DateOfBirth"]))
            {
                age_calc = "";
            }
            else
            {
                age_calc = Common_thread_safe.CalculateAge(Convert.ToDateTime(dr_students["DateOfBirth"].ToString())).ToString();
            }

            theText = "Birth date " + dr_students["DateOfBirth"].ToString() + "  Age " + age_calc + "  Grade " + dr_students["Grade"].ToString();
            recPage = new Rectangle((int)pageSize.Width * 2 / 3, 47, (int)pageSize.Width - 30, 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");


            /*Column headers*/
            theText = "Type";
            // Headings are in the small font on rows 81-92, directly above the rule at 92-93.
            recPage = new Rectangle(35, 81, 95, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Date";
            recPage = new Rectangle(210, 81, 252, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Ex";
            recPage = new Rectangle(252, 81, 262, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");
            // Sch and Dose sit one row higher, at 70-81, above Ex and Val, which makes two-line
            // headings over those narrow columns.
            theText = "Sch";
            recPage = new Rectangle(260, 70, 275, 81);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");

            theText = "Val";
            recPage = new Rectangle(270, 81, 285, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");
            theText = "Dose";
            recPage = new Rectangle(275, 70, 315, 81);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");

            theText = "Source";
            recPage = new Rectangle(305, 81, 430, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Comment";
            recPage = new Rectangle(430, 81, pageSize.Width - 30, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            recPage = new Rectangle(35, 92, (int)pageSize.Width - 30, 93);
            DrawLine(canvas, pageSize, recPage);

            /*Sub Header 2*/
            currPos = 100;
        }

        else
        {
            theText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            recPage = new Rectangle(35, 14, (int)pageSize.Width / 2, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " +
                Lic_Specs.CurrentBuildingSpecs().lic_State + " " +
                Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            recPage = new Rectangle((int)pageSize.Width / 4, 14, (int)pageSize.Width / 2, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");

            int IRC_yearAsOfFall = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall);
            int IRC_nextYear = IRC_yearAsOfFall + 1;
            theText = IRC_yearAsOfFall.ToString() + "-" + IRC_nextYear.ToString();
            recPage = new Rectangle((int)pageSize.Width / 10, 14, (int)pageSize.Width, 25);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Center");


            /*Sub Header*/
            theText = "Immunizations for " + dr_students["FullName"].ToString();
            recPage = new Rectangle(35, 47, (int)pageSize.Width / 2, 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Stu Num: " + dr_students["StudentID"].ToString();
            recPage = new Rectangle((int)pageSize.Width / 2, 47, ((int)pageSize.Width * 2 / 3), 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");
            
            // Calculating age by date of birth:
            string age_calc;
            if (Convert.IsDBNull(dr_students["DateOfBirth"]))
            {
                age_calc = "";
            }
            else
            {
                age_calc = Common_thread_safe.CalculateAge(Convert.ToDateTime(dr_students["DateOfBirth"].ToString())).ToString();
            }

            theText = "Birth date " + dr_students["DateOfBirth"].ToString() + "  Age " + age_calc + "  Grade " + dr_students["Grade"].ToString();
            recPage = new Rectangle((int)pageSize.Width * 2 / 3, 47, (int)pageSize.Width - 30, 58);
            DrawData(theText, canvas, baseFont, leading, pageSize, hPad, recPage, "Left");


            /*Column headers*/
            theText = "Type";
            recPage = new Rectangle(35, 81, 95, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Date";
            recPage = new Rectangle(210, 81, 252, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Ex";
            recPage = new Rectangle(252, 81, 262, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");
            theText = "Sch";
            recPage = new Rectangle(260, 70, 275, 81);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");

            theText = "Val";
            recPage = new Rectangle(270, 81, 285, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");
            theText = "Dose";
            recPage = new Rectangle(275, 70, 315, 81);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Center");

            theText = "Source";
            recPage = new Rectangle(305, 81, 430, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            theText = "Comment";
            recPage = new Rectangle(430, 81, pageSize.Width - 30, 92);
            DrawData(theText, canvas, smallFont, leading, pageSize, hPad, recPage, "Left");

            recPage = new Rectangle(35, 92, (int)pageSize.Width - 30, 93);
            DrawLine(canvas, pageSize, recPage);

            /*Sub Header 2*/
            currPos = 100;
        }
    }
    /// <summary>
    /// Draws a horizontal rule from a rectangle given in top-based offsets. The top is converted
    /// with GetTop(line.Top + line.Height) and the drawn height is line.Height - 1, so a 1-point
    /// band such as 89-90 becomes a zero-height box 91 points below the top edge, which FillStroke
    /// shows as a stroked line.
    /// </summary>
    protected void DrawLine(PdfContentByte canvas, Rectangle pageSize, Rectangle line)
    {
        canvas.Rectangle(line.Left, pageSize.GetTop(line.Top + line.Height), line.Width, line.Height - 1);
        canvas.FillStroke();
    }
    #endregion


    /// <summary>
    /// Measures how much extra height the text needs without drawing it, because Go(true) only
    /// simulates the layout. While the text does not fit, the vertical span of the box grows by
    /// testmove and the simulation runs again, until Go reports NO_MORE_TEXT. The result is the
    /// total added, or 0 when the text fits at once. testmove has to be positive for the loop to
    /// reach a size that fits. Example: with testmove 11, text that fits after the second
    /// enlargement returns 22.
    /// </summary>
    protected int DrawDataTest(string theText, PdfContentByte canvas, iTextSharp.text.Font font, float leading, Rectangle pageSize, int hPad, iTextSharp.text.Rectangle textArea, string fontAlign, int testmove)
    {
        int retVal = 0;
        int moveCounter = 0;
        iTextSharp.text.pdf.ColumnText ct = new ColumnText(canvas);
        // The descent of the lowercase alphabet at the font's size is the amount both edges of the
        // box are shifted by.
        float fDescent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        ct.SetSimpleColumn(
            phrase:new Phrase(theText, font),
            llx: textArea.Left + hPad,
            lly: pageSize.GetTop(textArea.Top) + textArea.Height - fDescent, //We need the fDescent here because we want to align the text with the left point of the line.
            urx: textArea.Left + textArea.Width - hPad,
            ury: pageSize.GetTop(textArea.Top) - fDescent, //We need the fDescent here because we want to align the text with the left point of the line.
            leading: leading * font.Size,
            alignment: GetElementAlignment(fontAlign));
        // In simulation mode the canvas is left unchanged; only the return status is used.
        retVal = ct.Go(true);
        while (retVal != ColumnText.NO_MORE_TEXT)
        {
            moveCounter += testmove;
            // A new ColumnText is built for each try so every try lays out the whole phrase from
            // the start in the enlarged box.
            iTextSharp.text.pdf.ColumnText ct2 = new ColumnText(canvas);
            ct2.SetSimpleColumn(
                phrase:new Phrase(theText, font),
                llx: textArea.Left + hPad,
                lly: pageSize.GetTop(textArea.Top) + textArea.Height + moveCounter - fDescent, //We need the fDescent here because we want to align the text with the left point of the line.
                urx: textArea.Left + textArea.Width - hPad,
                ury: pageSize.GetTop(textArea.Top) - fDescent, //We need the fDescent here because we want to align the text with the left point of the line.
                leading: leading * font.Size,
                alignment: GetElementAlignment(fontAlign));
            retVal = ct2.Go(true);
        }
        return moveCounter;
    }
}
