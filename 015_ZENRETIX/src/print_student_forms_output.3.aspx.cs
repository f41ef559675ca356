using DALProvider;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BririVio;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class print_student_forms_output : System.Web.UI.Page
    {

    #region PDF Page Element Rendering

    /// <summary>
    /// Draws one page for the current student onto the document and ends the page with NewPage, so
    /// each call's output lands on its own page. All layout comes from the class fields
    /// (arrRectangles, arrLines, arrText, arrStuInfo, arrContactTypes, arrContacts, the three
    /// attendance nodes and arrMailingLabel), which must be filled before the call. It returns the
    /// same document instance it was given.
    /// </summary>
    protected Document CreatePDF(Document document, PdfWriter writer)
        {
        // All coordinates in the form data are measured down from the top of the page, but PDF
        // space starts at the lower left corner, so every vertical value passes through
        // page.GetTop. For example, on a 792 point tall page a field with Top 100 and Height 20
        // spans PDF y 672 to 692.
        Rectangle page = document.PageSize;

        // direct content for working with the PDF
        PdfContentByte cb = writer.DirectContent;

        // create a new ColumnText
        ColumnText ct;
        // Leading factor for every text column. The line spacing is 1.2 times the point size, so
        // 10 point text uses 12 point leading.
        float mult = 1.2F;
        // The fonts folder is registered on each call so that GetCurrentFont can find those fonts
        // by family name.
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

        // baseHeight holds the font's descent, which is usually negative or zero. Subtracting it
        // from both the bottom and top of a text box raises the box by the descender depth, so
        // letters like g and y stay inside the drawn frame.
        float baseHeight;
        Font mFont;
        string msg;

        // Create offset to shift the left amount so test will fit
        int offSet = 2;

        #region Rectangles
        // Outlines are stroked before any text or images, so later content is painted on top of
        // them.
        if(arrRectangles.Count > 0)
            {
            foreach(VelleLor.Rectangles qry in arrRectangles)
                {
                // enter rectangle code, 0, 0 is lower left hand corner of form
                cb.Rectangle((float)qry.Left - 1, page.GetTop((float)(qry.Top + qry.Height)), (float)(qry.Left + qry.Width) - (float)qry.Left, page.GetTop((float)qry.Top) - (page.GetTop((float)(qry.Top + qry.Height))));
                cb.Stroke();
                }
            }
        #endregion

        #region Lines
        if(arrLines.Count > 0)
            {
            foreach(VelleLor.Lines qry in arrLines)
                {
                // enter the line code, 0, 0 lower left hand corner of form
                cb.Rectangle((float)qry.Left, page.GetTop((float)(qry.Top + qry.Height)), (float)qry.Width, (float)(qry.Height - 1));
                cb.FillStroke();
                }
            }

        #endregion

        #region Info Text
        if(arrText.Count > 0)
            {
            foreach(VelleLor.TextNodes qry in arrText)
                {
                string str = qry.Type.ToString();
                // Type selects between an image placeholder and plain text. Only these two exact
                // tokens are treated as images, and any other Type value is drawn as DisplayText.
                if(str.Equals("<<Image>>") || str.Equals("<<Student Photo>>"))
                    {
                    var image = LoadImage(qry);

                    // Scale the image to fit in a box
                    image.ScaleToFit((float)qry.Width, (float)qry.Height);

                    // Set the position for the original image (no resizing)
                    // Offset took care of adjusting the left placement
                    image.SetAbsolutePosition((float)qry.Left + offSet, page.GetTop((float)(qry.Top + qry.Height)));

                    // Add the pictures to the document
                    document.Add(image);
                    }
                else
                    {
                    // Create a string, the data to be placed on the template
                    msg = qry.DisplayText;

                    // Create a new column for the text
                    ct = new ColumnText(cb);

                    // Create the font object based on the font attributes in the field properties
                    mFont = GetCurrentFont(qry.FontFamily, qry.FontPtSize, qry.FontStyleBold, qry.FontStyleItalic, qry.FontStyleUnderline);

                    // Get descent line after font size, bottom of text
                    baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)qry.FontPtSize);

                    // Create a box for the text to be included
                    // Enter the text, shift left using offset where x1 and x2 move together
                    // 0, 0 is lower left hand corner of form
                    // multiple by 1.2 to get the correct font height
                    ct.SetSimpleColumn(new Phrase(msg, mFont), (float)qry.Left + offSet, page.GetTop((float)(qry.Top + qry.Height)) - baseHeight, (float)(qry.Left + qry.Width) - offSet, page.GetTop((float)qry.Top) - baseHeight, (mult * (Convert.ToSingle(qry.FontPtSize))), GetElementAlignment(qry.FontAlignment));

                    // Do the render
                    ct.Go();

                    // Check to see if the text needs a frame
                    if(qry.Frame == "Y")
                        {
                        // The frame uses the raw field rectangle without offSet or baseHeight, so
                        // it encloses the inset, raised text box.
                        cb.Rectangle((float)qry.Left, page.GetTop((float)(qry.Top + qry.Height)), (float)qry.Width, (float)qry.Height);
                        cb.Stroke();
                        }
                    }
                }
            }
        #endregion

        #region Student Info
        // This block is the same as the Info Text block, except that the printed value comes from
        // GetDisplayText for the field's Type rather than from the stored DisplayText.
        if(arrStuInfo.Count > 0)
            {
            foreach(VelleLor.StuInfoNodes qry in arrStuInfo)
                {
                // Based on type option, get the current data to be printed
                msg = GetDisplayText(qry.Type);

                // Create a new column for the text
                ct = new ColumnText(cb);

                // Create the font object based on the font attributes in the field properties
                mFont = GetCurrentFont(qry.FontFamily, qry.FontPtSize, qry.FontStyleBold, qry.FontStyleItalic, qry.FontStyleUnderline);

                // Get descent line after font size, bottom of text
                baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)qry.FontPtSize);

                // Create a box for the text to be included
                // Enter the text, shift left using offset where x1 and x2 move together
                // 0, 0 is lower left hand corner of form
                // multiple by 1.2 to get the correct font height
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)qry.Left + offSet, page.GetTop((float)(qry.Top + qry.Height)) - baseHeight, (float)(qry.Left + qry.Width) - offSet, page.GetTop((float)qry.Top) - baseHeight, (mult * (Convert.ToSingle(qry.FontPtSize))), GetElementAlignment(qry.FontAlignment));

                // Do the render
                ct.Go();

                // Check to see if the text needs a frame
                if(qry.Frame == "Y")
                    {
                    cb.Rectangle((float)qry.Left, page.GetTop((float)(qry.Top + qry.Height)), (float)qry.Width, (float)qry.Height);
                    cb.Stroke();
                    }
                }
            }
        #endregion

        #region Contacts
        // Contact blocks are processed only when at least one contact node exists. Each contact
        // type is then laid out as a grid of repeated cells.
        if(arrContacts.Count > 0)
            {

            // Each contact type is one block on the form. Its nodes are linked to it by GroupID.
            foreach(VelleLor.ContactTypes aContact in arrContactTypes)
                {
                // Check to see if field can hold info
                VelleLor.ContactBox contactBox = GetNumberAllowedContactsInBox(aContact);
                // The grid capacity is rows times columns, and that limit is passed to
                // GetCurrentStudentContacts. For example, xNumAllowed 2 and yNumAllowed 3 give 6
                // cells.
                ArrayList currentStudentContacts = GetCurrentStudentContacts(aContact, (contactBox.yNumAllowed * contactBox.xNumAllowed));

                // cntLine is the index of the current cell, and it advances once per cell in
                // row-major order. Cell (x, y) therefore shows contact y * xNumAllowed + x. With 2
                // columns, the cell at x 1, y 2 shows contact 5.
                int cntLine = 0;
                // Index through all the available contacts id and print the associated text
                for(int y = 0; y < contactBox.yNumAllowed; y++)
                    {
                    // This is the vertical shift for the current grid row. With yOffset 40, row 2
                    // is drawn 80 points lower on the form.
                    double yOff = (contactBox.yOffset * y);

                    for(int x = 0; x < contactBox.xNumAllowed; x++)
                        {
                        // This is the horizontal shift for the current grid column. With xOffset
                        // 250, column 1 is drawn 250 points to the right.
                        double xOff = (contactBox.xOffset * x);

                        #region Contact Text
                        // Loop through the text node fields to see which should be on this contact
                        foreach(VelleLor.ContactNodes nodeText in arrContacts)
                            {
                            // Check to see if the node text is associated with the contact field
                            if(nodeText.GroupID == aContact.GroupID)
                                {
                                // This first pass draws the static layout of the cell, which is
                                // its box, captions and rules. It runs for every cell, including
                                // cells that have no contact to fill them.
                                switch(nodeText.TypeDescription)
                                    {
                                    // Check to see if the node text is a box
                                    case "BOX":
                                        // enter box code, 0, 0 is lower left hand corner of form
                                        if(nodeText.Frame == "Y")
                                            {
                                            // The BOX frame is placed at the node's own
                                            // coordinates, with no xOff or yOff applied. It is
                                            // therefore stroked again at the same spot for every
                                            // cell.
                                            cb.Rectangle((float)nodeText.Left, page.GetTop((float)(nodeText.Top + nodeText.Height)), (float)(nodeText.Left + nodeText.Width) - (float)nodeText.Left, page.GetTop((float)nodeText.Top) - (page.GetTop((float)(nodeText.Top + nodeText.Height))));
                                            // The line width is part of the graphics state and
                                            // stays at 0.5 for every later stroke on this page,
                                            // including the contact lines, attendance separators
                                            // and text frames drawn after this point.
                                            cb.SetLineWidth(0.5f);
                                            cb.Stroke();
                                            }
                                        break;
                                    // Check to see if the node text is TXT for adding attribute
                                    case "TXT":
                                        // Enter the txt
                                        msg = nodeText.DisplayText;

                                        // Create a new column for the text
                                        ct = new ColumnText(cb);

                                        // Create the font object based on the font attributes in the field properties
                                        mFont = GetCurrentFont(nodeText.FontFamily, nodeText.FontPtSize, nodeText.FontStyleBold, nodeText.FontStyleItalic, nodeText.FontStyleUnderline);

                                        // Get descent line after font size, bottom of text
                                        baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)nodeText.FontPtSize);

                                        // Create a box for the text to be included
                                        // Enter the text, 0, 0 is lower left hand corner of form x and y both need to be shifted
                                        // Multipled by 1.2 to get the correct font height
                                        ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(nodeText.Left + xOff) + offSet, page.GetTop((float)(nodeText.Top + nodeText.Height + yOff)) - baseHeight, (float)(nodeText.Left + nodeText.Width + xOff) - offSet, page.GetTop((float)(nodeText.Top + yOff)) - baseHeight, (mult * (Convert.ToSingle(nodeText.FontPtSize))), GetElementAlignment(nodeText.FontAlignment));

                                        // Do the render
                                        ct.Go();
                                        break;
                                    // Check to see if the node text is LINE, use a line plus the Y offset
                                    case "LINE":
                                        // enter the line code, 0, 0 lower left hand corner of form
                                        cb.MoveTo((float)(nodeText.Left + xOff), page.GetTop((float)(nodeText.Top + yOff)));
                                        // A rule is drawn at the node's top edge across Width
                                        // points, shifted by the cell offsets. The node's Height
                                        // is not used here.
                                        cb.LineTo((float)(nodeText.Left + xOff + nodeText.Width), page.GetTop((float)(nodeText.Top + yOff)));
                                        cb.Stroke();
                                        break;
                                    }
                                }
                            }
                        #endregion

                        #region Student Data

                        // Check to see if there are more contacts
                        if(cntLine < currentStudentContacts.Count)
                            {
                            // Get the contact object based on cntline
                            VelleLor.StudentContactData aStudentContact = (VelleLor.StudentContactData)currentStudentContacts[cntLine];

                            // Loop through the text nodes to determine what is associated with the conact block id
                            foreach(VelleLor.ContactNodes text in arrContacts)
                                {
                                // Check to see if the contact is associated with the block
                                if(text.GroupID == aContact.GroupID)
                                    {
                                    // Ensure the item is in the right type
                                    if(text.Type == aStudentContact.Type || text.Type == 0)
                                        {
                                        switch(text.TypeDescription)
                                            {
                                            // BOX, TXT and LINE nodes were already drawn in the
                                            // layout pass above, so they are skipped here. Only
                                            // data field nodes reach the default branch.
                                            case "BOX":

                                                break;
                                            case "TXT":

                                                break;
                                            case "LINE":

                                                break;
                                            default:
                                                // Based on typeDescription, get the current student contact and text attribute
                                                msg = GetContactDisplayText(text.TypeDescription, aStudentContact);

                                                // Create a new column for the text
                                                ct = new ColumnText(cb);

                                                // Create the font object based on the font attributes in the field properties
                                                mFont = GetCurrentFont(text.FontFamily, text.FontPtSize, text.FontStyleBold, text.FontStyleItalic, text.FontStyleUnderline);

                                                // Get descent line after font size, bottom of text
                                                baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)text.FontPtSize);

                                                // The cell offsets are passed along so that the data
                                                // field lands inside the same grid cell as its
                                                // captions.
                                                DrawStuContactData(msg, ct, mFont, baseHeight, (mult * (Convert.ToSingle(text.FontPtSize))), page, text, offSet, xOff, yOff);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        #endregion
                        // The counter advances even when the cell had no contact. This keeps cell
                        // positions and contact indexes aligned.
                        cntLine++;  //Increase count for anticipated number of contact data
                        }
                    }
                }
            }
        #endregion

        #region Absences
        // The attendance blocks below run only when the node's Type matches the exact token. The
        // tardy and combined blocks follow the same layout with their own node and data.
        if(_absences.Type == "<<Per Attend - Absences>>")
            {
            // Get the number of periods
            int numberOfPeriods = Convert.ToInt32(_dsAttendance.Tables[1].Select("BuildingNumber = " + _dbBuildingNumber)[0]["SchoolPeriods"]) + 1; // Include the 0 period

            // Set the line ht
            double lineHeight = 12d;

            // figure the x range based on the number of periods plus 4 items to add 1 each for per #, Tot, Days, and part of the period
            double xRange = _absences.Width / (numberOfPeriods + 4);

            // Create a new column variable
            ct = new ColumnText(cb);

            // Create a font object
            mFont = GetCurrentFont(_absences.FontFamily, _absences.FontPtSize, _absences.FontStyleBold, _absences.FontStyleItalic, _absences.FontStyleUnderline);

            // Get descent line after font size, bottom of text
            baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absences.FontPtSize);

            // Get the absence array
            ArrayList absenceArray = GetAbsenceArray(_stuRefNum);

            // Determine the periodAbsence statistics
            PeriodSums mysPeriod = GetPeriodAbsencesCount(absenceArray);

            // Summary rows are placed relative to Top as follows: the title at row 0, the period
            // numbers at 1 line, the separator at 2 lines and the counts at 2.3 lines.
            if(_absences.IncludeSummary == "Y")
                {
                // Setup the summary text
                msg = "Period Attendance Summary: " + _absences.ExcusedChoice + " Day " + _absences.BeginDay + " - " + _absences.EndDay;
                // The title box covers the node's full rectangle. Its first line sits at the
                // node's top edge.
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_absences.Left + offSet, page.GetTop((float)(_absences.Top + _absences.Height)) - baseHeight, (float)(_absences.Left + _absences.Width) - offSet, page.GetTop((float)_absences.Top) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_absences.Left + (item * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + lineHeight)) - baseHeight, (float)(_absences.Left + _absences.Width + (item * xRange)) - offSet, page.GetTop((float)(_absences.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));

                    // Do the render
                    ct.Go();
                    }
                // Print the total and days columns
                ct.SetSimpleColumn(new Phrase("Tot", mFont), (float)(_absences.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + lineHeight)) - baseHeight, (float)(_absences.Left + _absences.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_absences.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("Days", mFont), (float)(_absences.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + lineHeight)) - baseHeight, (float)(_absences.Left + _absences.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absences.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                ct.Go();


                // Draw a separating line between text lines
                cb.MoveTo((float)_absences.Left, page.GetTop((float)(_absences.Top + (2 * lineHeight))));
                cb.LineTo((float)(_absences.Left + _absences.Width), page.GetTop((float)(_absences.Top + (2 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Get the msg based on which period number
                    msg = GetPeriodText(item, mysPeriod);

                    // Do the text render
                    ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_absences.Left + (item * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + (item * xRange)) - offSet, page.GetTop((float)(_absences.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                    }
                // Print the period totals for 0 to each period
                ct.SetSimpleColumn(new Phrase(mysPeriod.PerTotal.ToString(), mFont), (float)(_absences.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_absences.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                // Calculate the average period absent per day
                msg = (mysPeriod.PerTotal / (numberOfPeriods - 1)).ToString("N1");
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_absences.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absences.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                }

            // Check to see if the attendance detail needs to be included
            if(_absences.IncludeDetail == "Y")
                {
                // Setup the detail summary text
                msg = "Period Attendance Detail";
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_absences.Left + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (4 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width) - offSet, page.GetTop((float)(_absences.Top + (4 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header for detail
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_absences.Left + (item * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (5 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + (item * xRange)) - offSet, page.GetTop((float)(_absences.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));

                    // Do the render
                    ct.Go();
                    }

                // Print the date column
                ct.SetSimpleColumn(new Phrase("Date", mFont), (float)(_absences.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + (5 * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absences.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                // Draw a separating line between text lines
                cb.MoveTo((float)_absences.Left, page.GetTop((float)(_absences.Top + (6 * lineHeight))));
                cb.LineTo((float)(_absences.Left + _absences.Width), page.GetTop((float)(_absences.Top + (6 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int day = 0; day < absenceArray.Count; day++)
                    {
                    // Get the current attendance object
                    VelleLor.PeriodAttendanceData dayAttendance = (VelleLor.PeriodAttendanceData)absenceArray[day];

                    // Based on number of columns print top line of text
                    for(int period = 0; period < numberOfPeriods; period++)
                        {
                        // enter a dash for every unless there is a code to print
                        string dailyPeriod = "-";

                        // Get the desired daily period text
                        switch(period)
                            {
                            case 0:
                                // Every code other than PR is printed with its reason after a
                                // space. If the reason is empty, the cell shows the code followed
                                // by a trailing space.
                                if(dayAttendance.P0Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P0Code + " " + dayAttendance.P0Reason;
                                    }
                                break;
                            case 1:
                                if(dayAttendance.P1Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P1Code + " " + dayAttendance.P1Reason;
                                    }
                                break;
                            case 2:
                                if(dayAttendance.P2Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P2Code + " " + dayAttendance.P2Reason;
                                    }
                                break;
                            case 3:
                                if(dayAttendance.P3Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P3Code + " " + dayAttendance.P3Reason;
                                    }
                                break;
                            case 4:
                                if(dayAttendance.P4Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P4Code + " " + dayAttendance.P4Reason;
                                    }
                                break;
                            case 5:
                                if(dayAttendance.P5Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P5Code + " " + dayAttendance.P5Reason;
                                    }
                                break;
                            case 6:
                                if(dayAttendance.P6Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P6Code + " " + dayAttendance.P6Reason;
                                    }
                                break;
                            case 7:
                                if(dayAttendance.P7Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P7Code + " " + dayAttendance.P7Reason;
                                    }
                                break;
                            case 8:
                                if(dayAttendance.P8Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P8Code + " " + dayAttendance.P8Reason;
                                    }
                                break;
                            case 9:
                                if(dayAttendance.P9Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P9Code + " " + dayAttendance.P9Reason;
                                    }
                                break;

                            }

                        // Based on number of columns print top line of text
                        ct.SetSimpleColumn(new Phrase(dailyPeriod, mFont), (float)(_absences.Left + (period * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + (period * xRange)) - offSet, page.GetTop((float)(_absences.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));

                        // Do the render
                        ct.Go();
                        }

                    // Print the date for the row
                    ct.SetSimpleColumn(new Phrase(dayAttendance.DetailDayText, mFont), (float)(_absences.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absences.Top + _absences.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_absences.Left + _absences.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absences.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absences.FontPtSize))), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();


                    }
                }
            }
        #endregion

        #region Tardies
        // This block has the same layout as the absence block but uses _tardies and the tardy
        // records. If several attendance nodes are enabled, their positions come only from each
        // node's Top and Left.
        if(_tardies.Type == "<<Per Attend - Tardies>>")
            {
            // Get the number of periods
            int numberOfPeriods = Convert.ToInt32(_dsAttendance.Tables[1].Select("BuildingNumber = " + _dbBuildingNumber)[0]["SchoolPeriods"]) + 1; // Include the 0 period

            // Set the line ht
            double lineHeight = 12d;

            // figure the x range based on the number of periods plus 4 items to add 1 each for per #, Tot, Days, and part of the period
            double xRange = _tardies.Width / (numberOfPeriods + 4);

            // Create a new column variable
            ct = new ColumnText(cb);

            // Create a font object
            mFont = GetCurrentFont(_tardies.FontFamily, _tardies.FontPtSize, _tardies.FontStyleBold, _tardies.FontStyleItalic, _tardies.FontStyleUnderline);

            // Get descent line after font size, bottom of text
            baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_tardies.FontPtSize);

            // Get the Tardies array
            ArrayList tardiesArray = GetTardyArray(_stuRefNum);

            // Determine the periodTardies statistics
            PeriodSums mysPeriod = GetPeriodTardiesCount(tardiesArray);

            if(_tardies.IncludeSummary == "Y")
                {
                // Setup the summary text
                msg = "Period Attendance Summary: " + _tardies.ExcusedChoice + " Day " + _tardies.BeginDay + " - " + _tardies.EndDay;
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_tardies.Left + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height)) - baseHeight, (float)(_tardies.Left + _tardies.Width) - offSet, page.GetTop((float)_tardies.Top) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_tardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + lineHeight)) - baseHeight, (float)(_tardies.Left + _tardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_tardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));

                    // Do the render
                    ct.Go();
                    }
                // Print the total and days columns
                ct.SetSimpleColumn(new Phrase("Tot", mFont), (float)(_tardies.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + lineHeight)) - baseHeight, (float)(_tardies.Left + _tardies.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_tardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("Days", mFont), (float)(_tardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + lineHeight)) - baseHeight, (float)(_tardies.Left + _tardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_tardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();


                // Draw a separating line between text lines
                cb.MoveTo((float)_tardies.Left, page.GetTop((float)(_tardies.Top + (2 * lineHeight))));
                cb.LineTo((float)(_tardies.Left + _tardies.Width), page.GetTop((float)(_tardies.Top + (2 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Get the msg based on which period number
                    msg = GetPeriodText(item, mysPeriod);

                    // Do the text render
                    ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_tardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_tardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                    }
                // Print the period totals for 0 to each period
                ct.SetSimpleColumn(new Phrase(mysPeriod.PerTotal.ToString(), mFont), (float)(_tardies.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_tardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                // Calculate the average period tardy per day
                msg = (mysPeriod.PerTotal / (numberOfPeriods - 1)).ToString("N1");
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_tardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_tardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                }

            // Check to see if the attendance detail needs to be included
            if(_tardies.IncludeDetail == "Y")
                {
                // Setup the detail summary text
                msg = "Period Attendance Detail";
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_tardies.Left + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (4 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width) - offSet, page.GetTop((float)(_tardies.Top + (4 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header for detail
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_tardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (5 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_tardies.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));

                    // Do the render
                    ct.Go();
                    }

                // Print the date column
                ct.SetSimpleColumn(new Phrase("Date", mFont), (float)(_tardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + (5 * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_tardies.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                // Draw a separating line between text lines
                cb.MoveTo((float)_tardies.Left, page.GetTop((float)(_tardies.Top + (6 * lineHeight))));
                cb.LineTo((float)(_tardies.Left + _tardies.Width), page.GetTop((float)(_tardies.Top + (6 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int day = 0; day < tardiesArray.Count; day++)
                    {
                    // Get the current attendance object
                    VelleLor.PeriodAttendanceData dayAttendance = (VelleLor.PeriodAttendanceData)tardiesArray[day];

                    // Based on number of columns print top line of text
                    for(int period = 0; period < numberOfPeriods; period++)
                        {
                        // enter a dash for every unless there is a code to print
                        string dailyPeriod = "-";

                        // Get the desired daily period text
                        switch(period)
                            {
                            case 0:
                                if(dayAttendance.P0Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P0Code + " " + dayAttendance.P0Reason;
                                    }
                                break;
                            case 1:
                                if(dayAttendance.P1Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P1Code + " " + dayAttendance.P1Reason;
                                    }
                                break;
                            case 2:
                                if(dayAttendance.P2Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P2Code + " " + dayAttendance.P2Reason;
                                    }
                                break;
                            case 3:
                                if(dayAttendance.P3Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P3Code + " " + dayAttendance.P3Reason;
                                    }
                                break;
                            case 4:
                                if(dayAttendance.P4Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P4Code + " " + dayAttendance.P4Reason;
                                    }
                                break;
                            case 5:
                                if(dayAttendance.P5Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P5Code + " " + dayAttendance.P5Reason;
                                    }
                                break;
                            case 6:
                                if(dayAttendance.P6Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P6Code + " " + dayAttendance.P6Reason;
                                    }
                                break;
                            case 7:
                                if(dayAttendance.P7Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P7Code + " " + dayAttendance.P7Reason;
                                    }
                                break;
                            case 8:
                                if(dayAttendance.P8Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P8Code + " " + dayAttendance.P8Reason;
                                    }
                                break;
                            case 9:
                                if(dayAttendance.P9Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P9Code + " " + dayAttendance.P9Reason;
                                    }
                                break;

                            }

                        // Based on number of columns print top line of text
                        ct.SetSimpleColumn(new Phrase(dailyPeriod, mFont), (float)(_tardies.Left + (period * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + (period * xRange)) - offSet, page.GetTop((float)(_tardies.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));

                        // Do the render
                        ct.Go();
                        }

                    // Print the date for the row
                    ct.SetSimpleColumn(new Phrase(dayAttendance.DetailDayText, mFont), (float)(_tardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_tardies.Top + _tardies.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_tardies.Left + _tardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_tardies.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_tardies.FontPtSize))), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();


                    }
                }
            }
        #endregion

        #region Abs/Tardies
        // This block has the same layout again, using _absTardies and the records from
        // GetAbsTardyArray.
        if(_absTardies.Type == "<<Per Attend - Abs/Tdy>>")
            {
            // Get the number of periods
            int numberOfPeriods = Convert.ToInt32(_dsAttendance.Tables[1].Select("BuildingNumber = " + _dbBuildingNumber)[0]["SchoolPeriods"]) + 1; // Include the 0 period

            // Set the line ht
            double lineHeight = 12d;

            // figure the x range based on the number of periods plus 4 items to add 1 each for per #, Tot, Days, and part of the period
            double xRange = _absTardies.Width / (numberOfPeriods + 4);

            // Create a new column variable
            ct = new ColumnText(cb);

            // Create a font object
            mFont = GetCurrentFont(_absTardies.FontFamily, _absTardies.FontPtSize, _absTardies.FontStyleBold, _absTardies.FontStyleItalic, _absTardies.FontStyleUnderline);

            // Get descent line after font size, bottom of text
            baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absTardies.FontPtSize);

            // Get the absence and tardy array
            ArrayList absTardyArray = GetAbsTardyArray(_stuRefNum);

            // Determine the periodAbsTardy statistics
            PeriodSums mysPeriod = GetPeriodAbsTardiesCount(absTardyArray);

            if(_absTardies.IncludeSummary == "Y")
                {
                // Setup the summary text
                msg = "Period Attendance Summary: " + _absTardies.ExcusedChoice + " Day " + _absTardies.BeginDay + " - " + _absTardies.EndDay;
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_absTardies.Left + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height)) - baseHeight, (float)(_absTardies.Left + _absTardies.Width) - offSet, page.GetTop((float)_absTardies.Top) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_absTardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + lineHeight)) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));

                    // Do the render
                    ct.Go();
                    }
                // Print the total and days columns
                ct.SetSimpleColumn(new Phrase("Tot", mFont), (float)(_absTardies.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + lineHeight)) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("Days", mFont), (float)(_absTardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + lineHeight)) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + lineHeight)) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();


                // Draw a separating line between text lines
                cb.MoveTo((float)_absTardies.Left, page.GetTop((float)(_absTardies.Top + (2 * lineHeight))));
                cb.LineTo((float)(_absTardies.Left + _absTardies.Width), page.GetTop((float)(_absTardies.Top + (2 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Get the msg based on which period number
                    msg = GetPeriodText(item, mysPeriod);

                    // Do the text render
                    ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_absTardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                    }
                // Print the period totals for 0 to each period
                ct.SetSimpleColumn(new Phrase(mysPeriod.PerTotal.ToString(), mFont), (float)(_absTardies.Left + (numberOfPeriods * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (numberOfPeriods * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                // Calculate the average period absent or tardy per day
                msg = (mysPeriod.PerTotal / (numberOfPeriods - 1)).ToString("N1");
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)(_absTardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + (2.3 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                }

            // Check to see if the attendance detail needs to be included
            if(_absTardies.IncludeDetail == "Y")
                {
                // Setup the detail summary text
                msg = "Period Attendance Detail";
                ct.SetSimpleColumn(new Phrase(msg, mFont), (float)_absTardies.Left + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (4 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width) - offSet, page.GetTop((float)(_absTardies.Top + (4 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));

                // Do the render
                ct.Go();

                // Print the column header for detail
                for(int item = 0; item < numberOfPeriods; item++)
                    {
                    // Based on number of columns print top line of text
                    ct.SetSimpleColumn(new Phrase(item.ToString(), mFont), (float)(_absTardies.Left + (item * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (5 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (item * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));

                    // Do the render
                    ct.Go();
                    }

                // Print the date column
                ct.SetSimpleColumn(new Phrase("Date", mFont), (float)(_absTardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (5 * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + (5 * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                // Draw a separating line between text lines
                cb.MoveTo((float)_absTardies.Left, page.GetTop((float)(_absTardies.Top + (6 * lineHeight))));
                cb.LineTo((float)(_absTardies.Left + _absTardies.Width), page.GetTop((float)(_absTardies.Top + (6 * lineHeight))));
                cb.Stroke();

                // Print the actual period data by changing the line by lineheight
                for(int day = 0; day < absTardyArray.Count; day++)
                    {
                    // Get the current attendance object
                    VelleLor.PeriodAttendanceData dayAttendance = (VelleLor.PeriodAttendanceData)absTardyArray[day];

                    // Based on number of columns print top line of text
                    for(int period = 0; period < numberOfPeriods; period++)
                        {
                        // enter a dash for every unless there is a code to print
                        string dailyPeriod = "-";

                        // Get the desired daily period text
                        switch(period)
                            {
                            case 0:
                                if(dayAttendance.P0Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P0Code + " " + dayAttendance.P0Reason;
                                    }
                                break;
                            case 1:
                                if(dayAttendance.P1Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P1Code + " " + dayAttendance.P1Reason;
                                    }
                                break;
                            case 2:
                                if(dayAttendance.P2Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P2Code + " " + dayAttendance.P2Reason;
                                    }
                                break;
                            case 3:
                                if(dayAttendance.P3Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P3Code + " " + dayAttendance.P3Reason;
                                    }
                                break;
                            case 4:
                                if(dayAttendance.P4Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P4Code + " " + dayAttendance.P4Reason;
                                    }
                                break;
                            case 5:
                                if(dayAttendance.P5Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P5Code + " " + dayAttendance.P5Reason;
                                    }
                                break;
                            case 6:
                                if(dayAttendance.P6Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P6Code + " " + dayAttendance.P6Reason;
                                    }
                                break;
                            case 7:
                                if(dayAttendance.P7Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P7Code + " " + dayAttendance.P7Reason;
                                    }
                                break;
                            case 8:
                                if(dayAttendance.P8Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P8Code + " " + dayAttendance.P8Reason;
                                    }
                                break;
                            case 9:
                                if(dayAttendance.P9Code != "PR")
                                    {
                                    dailyPeriod = dayAttendance.P9Code + " " + dayAttendance.P9Reason;
                                    }
                                break;

                            }

                        // Based on number of columns print top line of text
                        ct.SetSimpleColumn(new Phrase(dailyPeriod, mFont), (float)(_absTardies.Left + (period * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + (period * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));

                        // Do the render
                        ct.Go();
                        }

                    // Print the date for the row
                    ct.SetSimpleColumn(new Phrase(dayAttendance.DetailDayText, mFont), (float)(_absTardies.Left + ((numberOfPeriods + 1) * xRange)) + offSet, page.GetTop((float)(_absTardies.Top + _absTardies.Height + ((6 + day) * lineHeight))) - baseHeight, (float)(_absTardies.Left + _absTardies.Width + ((numberOfPeriods + 1) * xRange)) - offSet, page.GetTop((float)(_absTardies.Top + ((6 + day) * lineHeight))) - baseHeight, (mult * (Convert.ToSingle(_absTardies.FontPtSize))), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();


                    }
                }
            }
        #endregion

        #region Mailing Label
        // One address block is drawn per label node. Every label on the page shows the same family
        // address.
        if(arrMailingLabel.Count > 0)
            {
            foreach(VelleLor.MailingLabel aLabel in arrMailingLabel)
                {
                // Create a new column for the text
                ct = new ColumnText(cb);
                // If no address row is found, this phrase stays empty and the label area is left
                // blank.
                Phrase mAddress = new Phrase();

                // Create the font object based on the font attributes in the field properties
                mFont = GetCurrentFont(aLabel.FontFamily, aLabel.FontPtSize, aLabel.FontStyleBold, aLabel.FontStyleItalic, aLabel.FontStyleUnderline);

                // Get descent line after font size, bottom of text
                baseHeight = mFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)aLabel.FontPtSize);

                // Get Name and Address
                _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;
                DataTable filteredAddressList = _dsContacts.Tables[1].DefaultView.ToTable();
                if(filteredAddressList.Rows.Count > 0)
                    {
                    // Only the first matching row is used, even when the family has several
                    // address rows.
                    DataRow addresses = filteredAddressList.Rows[0];
                    string str1 = addresses["FirstName"].ToString() + " " + addresses["LastName"].ToString();
                    string str2 = addresses["Address"].ToString();
                    string str3 = addresses["Address2"].ToString();
                    string str4 = addresses["City"].ToString() + ", " + addresses["State"].ToString() + " " + addresses["Zip"].ToString();

                    Chunk chunk1 = new Chunk(str1, mFont);
                    Chunk chunk2 = new Chunk(str2, mFont);
                    // The label has three lines: name, street address, and city, state and zip.
                    // Address2 is read into str3 but is not added to the label.
                    Chunk chunk3 = new Chunk(str4, mFont);

                    mAddress.Add(chunk1);
                    mAddress.Add(Chunk.NEWLINE);
                    mAddress.Add(chunk2);
                    mAddress.Add(Chunk.NEWLINE);
                    mAddress.Add(chunk3);
                    }

                // Create a box for the text to be included
                // Enter the text, shift left using offset where x1 and x2 move together
                // 0, 0 is lower left hand corner of form
                // multiple by 1.2 to get the correct font height
                ct.SetSimpleColumn(mAddress, (float)aLabel.Left + offSet, page.GetTop((float)(aLabel.Top + aLabel.Height)) - baseHeight, (float)(aLabel.Left + aLabel.Width) - offSet, page.GetTop((float)aLabel.Top) - baseHeight, (mult * (Convert.ToSingle(aLabel.FontPtSize))), GetElementAlignment(aLabel.FontAlignment));

                // Do the render
                ct.Go();
                }
            }
        #endregion

        // Start a new page
        document.NewPage();

        return document;
        }
    #endregion

    }
