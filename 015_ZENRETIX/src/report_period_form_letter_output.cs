using System;
using System.Collections;
using System.Data;

public partial class report_period_form_letter_output : System.Web.UI.Page {
    /// <summary>
    /// Returns the same document it was given, after adding content to it. Positions come from node
    /// fields (Left, Top, Width, Height) in points measured from the top-left corner, so every
    /// vertical value goes through page.GetTop to become PDF's bottom-up coordinate.
    /// </summary>
    protected iTextSharp.text.Document CreatePDF(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter writer) {
        // PageSize supplies the reference frame: GetTop(m) is top minus m, GetBottom(m) is bottom
        // plus m, GetLeft(m) is left plus m, and GetRight(m) is right minus m.
        iTextSharp.text.Rectangle page = document.PageSize;
        // All lines, rectangles and ColumnText output go to this single content byte, so graphics
        // state set on it, such as line width, carries over to later drawing.
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        iTextSharp.text.pdf.ColumnText ct;
        // Leading multiplier: each column's leading is 1.2 times the element's point size, so 10
        // pt text gets 12 pt between baselines.
        float lineSpacing = 1.2f;
        // Registers every font file in the site's fonts folder, so that GetCurrentFont can resolve
        // family names such as Arial through FontFactory.
        iTextSharp.text.FontFactory.RegisterDirectory(System.Web.HttpContext.Current.Server.MapPath("fonts\\"));
        // Reused for every text element: it holds the font's descent for the lowercase alphabet at
        // the element's size, and it is subtracted from both vertical edges of a column box so
        // text sits consistently inside the box.
        float offsetDescender = 0;
        iTextSharp.text.Font currentFont;
        string displayText;
        // Horizontal inset in points, added to the left edge and taken from the right edge of
        // every text column so text does not touch a frame drawn on the exact box.
        int strOffset = 2;
        // Usable height for the detail tables: 11 pt below the page top. The overflow test later
        // compares row positions against this value minus 200.
        float workingSpace = page.GetTop(0) - 11;

        // Rectangles
        if (arrRectangles.Count > 0) {
            // Each rectangle is outlined, not filled. The x origin is shifted 1 pt left of Left,
            // while the width and height come out equal to the node's Width and Height after the
            // GetTop conversion.
            foreach (VelleLor.Rectangles thisRect in arrRectangles) {
                // The y argument is the converted bottom edge (Top + Height), because PDF
                // rectangles grow upward from their lower-left corner. GetTop(Top) minus
                // GetTop(Top + Height) reduces to Height.
                cb.Rectangle((float)thisRect.Left - 1, page.GetTop((float)(thisRect.Top + thisRect.Height)), (float)(thisRect.Left + thisRect.Width) - (float)thisRect.Left, page.GetTop((float)thisRect.Top) - page.GetTop((float)(thisRect.Top + thisRect.Height)));
                // Stroke paints only the outline of the rectangle path just built.
                cb.Stroke();
            }
        }

        //  Lines  
        if (arrLines.Count > 0) {
            // Lines are drawn as thin rectangles that are both filled and stroked, so the node's
            // Height sets the bar thickness.
            foreach (VelleLor.Lines thisLine in arrLines) {
                // Height minus 1 is used for the bar, so a node with Height 2 yields a 1 pt tall
                // rectangle whose bottom sits at the converted Top + Height.
                cb.Rectangle((float)thisLine.Left, page.GetTop((float)(thisLine.Top + thisLine.Height)), (float)thisLine.Width, (float)(thisLine.Height - 1));
                // FillStroke fills the bar with the current fill colour and outlines it with the
                // current stroke colour.
                cb.FillStroke();
            }
        }

        // Text nodes can be either images or text. The Type string decides which, and only the two
        // image markers below take the image path.
        if (arrText.Count > 0) {
            // Text nodes are drawn in list order, so later nodes paint over earlier ones where
            // boxes overlap.
            foreach (VelleLor.TextNodes thisText in arrText) {
                String typeString = thisText.Type.ToString();
                // Both the generic image marker and the student photo marker are loaded through
                // LoadImage. Any other Type is drawn as text.
                if (typeString.Equals("<<Image>>") || typeString.Equals("<<Student Photo>>")) {
                    // LoadImage resolves the image for this node. The image is then sized and
                    // placed absolutely rather than flowed by the document.
                    iTextSharp.text.Image currentImage = LoadImage(thisText);

                    // ScaleToFit keeps the aspect ratio, so an image is shrunk or grown until it
                    // fits inside Width by Height without distortion.
                    currentImage.ScaleToFit((float)thisText.Width, (float)thisText.Height);
                    // The lower-left corner is set at the node's converted bottom edge, shifted
                    // right by strOffset to match the text inset.
                    currentImage.SetAbsolutePosition((float)thisText.Left + strOffset, page.GetTop((float)(thisText.Top + thisText.Height)));

                    // Because an absolute position was set, document.Add places the image at that
                    // point instead of in the flowing text.
                    document.Add(currentImage);
                } else {
                    // Text nodes print their stored DisplayText as is. Student info nodes further
                    // down get their text from GetDisplayText instead.
                    displayText = thisText.DisplayText;

                    // A fresh ColumnText per node keeps one node's leftover text or position from
                    // affecting the next.
                    ct = new iTextSharp.text.pdf.ColumnText(cb);

                    // GetCurrentFont turns the node's family, size and bold/italic/underline flags
                    // into an iTextSharp Font.
                    currentFont = GetCurrentFont(thisText.FontFamily, thisText.FontPtSize, thisText.FontStyleBold, thisText.FontStyleItalic, thisText.FontStyleUnderline);

                    // The descent is measured on the full lowercase alphabet, so letters with
                    // descenders such as g, j, p, q and y set the offset for this size.
                    offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)thisText.FontPtSize);
                    // Column box runs from Left + 2 to Left + Width − 2 horizontally, and from the
                    // converted Top + Height up to the converted Top vertically, both shifted by
                    // the descent. Leading is 1.2 × point size, and GetElementAlignment maps the
                    // node's alignment name. Text that does not fit the box is not drawn.
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)thisText.Left + strOffset, page.GetTop((float)(thisText.Top + thisText.Height)) - offsetDescender, (float)(thisText.Left + thisText.Width) - strOffset, page.GetTop((float)thisText.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(thisText.FontPtSize), GetElementAlignment(thisText.FontAlignment));
                    // Go lays the phrase out into the column box and writes it to the content
                    // byte.
                    ct.Go();
                    // Frame "Y" adds an outline on the exact node box, without the 2 pt inset, so
                    // the text sits just inside it.
                    if (thisText.Frame == "Y") {
                        cb.Rectangle((float)thisText.Left, page.GetTop((float)(thisText.Top + thisText.Height)), (float)thisText.Width, (float)thisText.Height);
                        cb.Stroke();
                    }
                }
            }
        }

        // Student info nodes share the text node layout, but their text comes from GetDisplayText
        // keyed on the node's Type.
        if (arrStuInfo.Count > 0) {
            foreach (VelleLor.StuInfoNodes thisInfo in arrStuInfo) {
                // The Type value selects which student field is printed.
                displayText = GetDisplayText(thisInfo.Type);

                ct = new iTextSharp.text.pdf.ColumnText(cb);

                // Font, descent and column box are computed exactly as for text nodes, so both
                // kinds line up when given the same coordinates.
                currentFont = GetCurrentFont(thisInfo.FontFamily, thisInfo.FontPtSize, thisInfo.FontStyleBold, thisInfo.FontStyleItalic, thisInfo.FontStyleUnderline);

                offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)thisInfo.FontPtSize);
                // Same box rule as text nodes: 2 pt side inset, descent shift, and leading of 1.2
                // × point size.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)thisInfo.Left + strOffset, page.GetTop((float)(thisInfo.Top + thisInfo.Height)) - offsetDescender, (float)(thisInfo.Left + thisInfo.Width) - strOffset, page.GetTop((float)thisInfo.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(thisInfo.FontPtSize), GetElementAlignment(thisInfo.FontAlignment));
                ct.Go();
                // Optional frame around the unshifted node box, drawn after the text.
                if (thisInfo.Frame == "Y") {
                    cb.Rectangle((float)thisInfo.Left, page.GetTop((float)(thisInfo.Top + thisInfo.Height)), (float)thisInfo.Width, (float)thisInfo.Height);
                    cb.Stroke();
                }
            }
        }

        // Contacts
        //  Creating pages for contact stuff.  
        if (arrContacts.Count > 0) {
            // The guard checks arrContacts, but the loop runs over arrContactTypes. Each contact
            // type fills its own grid of repeated boxes, and nodes are tied to a type through
            // GroupID.
            foreach (VelleLor.ContactTypes currentContact in arrContactTypes) {
                // so we need to put the right amount of contacts on
                // grab the contact type we are going to include for this page
                VelleLor.ContactBox boxPackage = GetNumberAllowedContactsInBox(currentContact);
                // GetNumberAllowedContactsInBox gives the grid size and the step between cells.
                // The student's contacts for this type are requested with a cap of yNumAllowed ×
                // xNumAllowed, so a 2 by 3 grid asks for at most 6.
                ArrayList stuContactData = GetCurrentStudentContacts(currentContact, (boxPackage.yNumAllowed * boxPackage.xNumAllowed));

                // Index into stuContactData. It advances once per grid cell, row by row, so cell
                // (y, x) uses entry y × xNumAllowed + x.
                int pointerIntoStuContact = 0;

                // The outer loop walks grid rows. Each row moves the layout down by yOffset, which
                // grows as row number × the box's yOffset.
                for (int y = 0; y < boxPackage.yNumAllowed; y++) {
                    // For example, with a yOffset step of 150 the third row (y = 2) is drawn 300
                    // pt below the template position.
                    double yOffset = boxPackage.yOffset * y;

                    // The inner loop walks cells across the row, shifting right by x × xOffset.
                    for (int x = 0; x < boxPackage.xNumAllowed; x++) {
                        double xOffset = boxPackage.xOffset * x;

                        // Ok then we need to go through and print up all the standard crap
                        foreach (VelleLor.ContactNodes thisContactNode in arrContacts) {
                            // Only nodes whose GroupID matches the current contact type belong to
                            // this grid. All others are skipped for this type.
                            if (thisContactNode.GroupID == currentContact.GroupID) {
                                // This first pass draws the fixed template parts of the cell
                                // (boxes, labels, rules) whether or not a contact exists for it.
                                switch (thisContactNode.TypeDescription) {
                                    // BOX uses the node's own coordinates without xOffset or
                                    // yOffset, so every cell of the grid redraws it at the same
                                    // spot.
                                    case "BOX": {
                                            if (thisContactNode.Frame == "Y") {
                                                // Same outline geometry as the page rectangles,
                                                // including the 1 pt shift to the left.
                                                cb.Rectangle((float)thisContactNode.Left, page.GetTop((float)(thisContactNode.Top + thisContactNode.Height)), (float)(thisContactNode.Left + thisContactNode.Width) - (float)thisContactNode.Left, page.GetTop((float)thisContactNode.Top) - page.GetTop((float)(thisContactNode.Top + thisContactNode.Height)));
                                                // The 0.5 pt line width stays in the content byte's
                                                // graphics state, so later strokes on this page also
                                                // use it unless changed.
                                                cb.SetLineWidth(0.5f);
                                                cb.Stroke();
                                            }
                                        }
                                        break;
                                    // TXT nodes are static labels. Their text is stored on the
                                    // node, and their box is shifted by the cell's x and y
                                    // offsets.
                                    case "TXT": {
                                            displayText = thisContactNode.DisplayText;

                                            ct = new iTextSharp.text.pdf.ColumnText(cb);

                                            currentFont = GetCurrentFont(thisContactNode.FontFamily, thisContactNode.FontPtSize, thisContactNode.FontStyleBold, thisContactNode.FontStyleItalic, thisContactNode.FontStyleUnderline);

                                            offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)thisContactNode.FontPtSize);
                                            // Box edges add xOffset horizontally and yOffset
                                            // before the GetTop conversion. A yOffset of 300
                                            // therefore moves the label 300 pt lower on the page.
                                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)(thisContactNode.Left + xOffset) + strOffset, page.GetTop((float)(thisContactNode.Top + thisContactNode.Height + yOffset)) - offsetDescender, (float)(thisContactNode.Left + thisContactNode.Width + xOffset) - strOffset, page.GetTop((float)(thisContactNode.Top + yOffset)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(thisContactNode.FontPtSize), GetElementAlignment(thisContactNode.FontAlignment));
                                            ct.Go();
                                        }
                                        break;
                                    // LINE draws a single horizontal rule at the node's Top across
                                    // its Width, shifted into the current cell.
                                    case "LINE": {
                                            // Start and end points share the same converted y, so
                                            // the rule is exactly horizontal.
                                            cb.MoveTo((float)(thisContactNode.Left + xOffset), page.GetTop((float)(thisContactNode.Top + yOffset)));
                                            cb.LineTo((float)(thisContactNode.Left + xOffset + thisContactNode.Width), page.GetTop((float)(thisContactNode.Top + yOffset)));
                                            cb.Stroke();
                                        }
                                        break;
                                }
                            }
                        }

                        // now fill up with all the contact junk if we have any for this one spot
                        if (pointerIntoStuContact < stuContactData.Count) {
                            // Cells past the end of the returned contacts get only the template
                            // from the first pass. This branch fills in data for cells that have a
                            // contact record.
                            VelleLor.StudentContactData STUConData = (VelleLor.StudentContactData)stuContactData[pointerIntoStuContact];

                            // The second pass walks the same group's nodes again, now to print the
                            // contact's data fields.
                            foreach (VelleLor.ContactNodes thisContactNode in arrContacts) {
                                if (thisContactNode.GroupID == currentContact.GroupID) {
                                    // A node applies when its Type matches the contact record's
                                    // Type, or when its Type is 0, which matches any record.
                                    if ((thisContactNode.Type == STUConData.Type) || (thisContactNode.Type == 0)) {
                                        // The BOX, TXT and LINE cases are empty here because the
                                        // first pass already drew them. Only data field
                                        // descriptions fall to default.
                                        switch (thisContactNode.TypeDescription) {
                                            case "BOX": {
                                                }
                                                break;
                                            case "TXT": {
                                                }
                                                break;
                                            case "LINE": {
                                                }
                                                break;
                                            // Any other TypeDescription names a contact data
                                            // field. Its value is taken from the current record.
                                            default: {
                                                    // GetContactDisplayText picks the value matching the
                                                    // node's TypeDescription out of STUConData.
                                                    displayText = GetContactDisplayText(thisContactNode.TypeDescription, STUConData);

                                                    ct = new iTextSharp.text.pdf.ColumnText(cb);

                                                    currentFont = GetCurrentFont(thisContactNode.FontFamily, thisContactNode.FontPtSize, thisContactNode.FontStyleBold, thisContactNode.FontStyleItalic, thisContactNode.FontStyleUnderline);

                                                    offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)thisContactNode.FontPtSize);

                                                    // DrawStuContactData receives the cell offsets and
                                                    // does the placement itself, so the offset
                                                    // arithmetic for data fields lives there rather than
                                                    // inline.
                                                    DrawStuContactData(displayText, ct, currentFont, offsetDescender, lineSpacing * (float)Convert.ToDouble(thisContactNode.FontPtSize), page, thisContactNode, strOffset, xOffset, yOffset);
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        // The pointer advances even for cells with no data, keeping the
                        // cell-to-record mapping fixed as row × xNumAllowed + column.
                        pointerIntoStuContact = pointerIntoStuContact + 1;
                    }
                }
            }

        }

        // Mailing Label
        if (arrMailingLabel.Count > 0) {
            // Each mailing label node is filled only when _famRefNum is non-empty. When it is
            // empty, nothing is drawn for the label, not even an empty column.
            foreach (VelleLor.MailingLabel thisLabel in arrMailingLabel) {
                // myText starts empty and gets name, address and city line chunks only if a
                // matching family row is found.
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                iTextSharp.text.Phrase myText = new iTextSharp.text.Phrase();

                // One font is used for all three lines of the label.
                currentFont = GetCurrentFont(thisLabel.FontFamily, thisLabel.FontPtSize, thisLabel.FontStyleBold, thisLabel.FontStyleItalic, thisLabel.FontStyleUnderline);

                offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)thisLabel.FontPtSize);
                // Empty _famRefNum skips the lookup entirely.
                if(_famRefNum != "") {
                    // The filter value is appended without quotes. The filter also stays set on
                    // Tables[1].DefaultView after this call, for any later reader of that view.
                    _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;
                    // ToTable copies just the filtered rows, so later indexing works on the
                    // matches only.
                    System.Data.DataTable TB_Tmp = _dsContacts.Tables[1].DefaultView.ToTable();

                    // With no matching family row, myText stays empty and the column below draws
                    // nothing visible.
                    if (TB_Tmp.Rows.Count > 0) {
                        System.Data.DataRow dr_Tmp;
                        // Only the first matching row is printed, even when several rows share the
                        // FamRefNum.
                        dr_Tmp = TB_Tmp.Rows[0];
                        // The name line is FirstName, a space, then LastName.
                        string NAME = dr_Tmp["FirstName"].ToString() + " " + dr_Tmp["LastName"].ToString();
                        string ADDRESS = dr_Tmp["Address"].ToString();
                        string ADDRESS2 = dr_Tmp["Address2"].ToString();
                        // City, state and zip are joined as "City, State Zip", so City X, State Y,
                        // Zip Z prints "X, Y Z".
                        string CITYSTATEZIP = dr_Tmp["City"].ToString() + ", " + dr_Tmp["State"].ToString() + " " + dr_Tmp["Zip"].ToString();

                        // Each line becomes a chunk in the label font, and the chunks are joined
                        // with NEWLINE chunks into one phrase.
                        iTextSharp.text.Chunk NAMEchunk = new iTextSharp.text.Chunk(NAME, currentFont);
                        iTextSharp.text.Chunk ADDRESSchunk = new iTextSharp.text.Chunk(ADDRESS, currentFont);
                        iTextSharp.text.Chunk CITYSTATEZIPchunk = new iTextSharp.text.Chunk(CITYSTATEZIP, currentFont);

                        // Order is name, newline, address, newline, city line, which gives three
                        // lines in the label box.
                        myText.Add(NAMEchunk);
                        myText.Add(iTextSharp.text.Chunk.NEWLINE);
                        myText.Add(ADDRESSchunk);
                        myText.Add(iTextSharp.text.Chunk.NEWLINE);
                        myText.Add(CITYSTATEZIPchunk);
                    }

                    // The label box follows the same rules as the text nodes: 2 pt inset, descent
                    // shift, and leading of 1.2 × the label's point size.
                    ct.SetSimpleColumn(myText, (float)thisLabel.Left + strOffset, page.GetTop((float)(thisLabel.Top + thisLabel.Height)) - offsetDescender, (float)(thisLabel.Left + thisLabel.Width) - strOffset, page.GetTop((float)thisLabel.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(thisLabel.FontPtSize), GetElementAlignment(thisLabel.FontAlignment));
                    ct.Go();
                }
            }
        }

        // Ends the letter page. The attendance sections below start on a fresh page.
        document.NewPage();            
        //---------------------------- Period Abs ------------------------------
        string beDate, enDate;
        // Both dates stay empty unless one of the three flags is set. The empty strings then
        // appear as is in every summary title.
        beDate = "";
        enDate = "";

        // The flags are checked in order absence, tardy, combined, and only the first true one
        // supplies the date range. That range is then shared by all three sections' summary lines.
        if (_isAbsence) {
            // GetDateForDayNum turns the element's BeginDay and EndDay day numbers, passed as
            // strings, into printable dates.
            beDate = GetDateForDayNum(_absences.BeginDay.ToString());
            enDate = GetDateForDayNum(_absences.EndDay.ToString());
        } else if (_isTardy) {
            beDate = GetDateForDayNum(_tardies.BeginDay.ToString());
            enDate = GetDateForDayNum(_tardies.EndDay.ToString());
        } else if (_isAbsTardy) {
            // Used only when both _isAbsence and _isTardy are false.
            beDate = GetDateForDayNum(_absTardies.BeginDay.ToString());
            enDate = GetDateForDayNum(_absTardies.EndDay.ToString());
        }

        // The absences section runs only when the absence element's Type holds this exact marker,
        // regardless of the flags above. _absences must be non-null, since it is read here
        // unconditionally.
        if (_absences.Type == "<<Per Attend - Absences>>") {
            // One column per period, counting period zero. Tables[1] must have at least one row
            // with SchoolPeriods. SchoolPeriods 7 gives columns 0 through 7, so dayCols is 8.
            int dayCols = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) + 1;
            // For the client whose number is checked here, a 10-column day (periods 0 through 9)
            // is cut to 9 columns. No other count is changed.
            if (Lic_Specs.GetClientNumAsLong() == 2692) { // this client follows local period rules.
                if (dayCols==10) {dayCols=9;}
            }
            // Vertical step between rows of the summary and detail tables, in points. Every row
            // position below is a multiple of this.
            double dayRow = 12;
            // The element width is split into dayCols + 4 slots: the period columns, then "Tot" at
            // slot dayCols, then "Days" or "Date" at slot dayCols + 1. Width 540 with 8 columns
            // gives 45 pt per slot, putting Tot at 360 and Days at 405.
            double xSpace = (_absences.Width) / (dayCols + 4);

            // One ColumnText is reused for the whole section. Each SetSimpleColumn call resets its
            // box before the next Go.
            ct = new iTextSharp.text.pdf.ColumnText(cb);
            // The section font from the element is used here only to compute the descent. Later
            // text in this section is set with the Arial fonts chosen below.
            currentFont = GetCurrentFont(_absences.FontFamily, _absences.FontPtSize, _absences.FontStyleBold, _absences.FontStyleItalic, _absences.FontStyleUnderline);

            // This descent, taken from the element font, stays in use for the whole section,
            // including the Arial header lines and the 6 pt reasons text.
            offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absences.FontPtSize);

            ArrayList PerAttendData = new ArrayList();
            // GetAbsenceArray returns one entry per reported day for the student. Each entry
            // carries per-period codes and reasons, plus a day label.
            PerAttendData = GetAbsenceArray(_stuRefNum);
            PeriodSums sumPerData = new PeriodSums();
            // GetPeriodAbsencesCount totals the day entries into per-period counts, plus two
            // totals: one including period zero and one excluding it.
            sumPerData = GetPeriodAbsencesCount(PerAttendData);

            // Header lines
            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // Header text is fixed at Arial 10 bold, independent of the element's font settings.
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            // Building name in a box 20 to 220 pt from the left edge and 20 to 32 pt below the
            // top.
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(20) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            // lic_yearAsOfFall is stored as a two-digit offset from 2000, so a value of 15 prints
            // "2015-2016".
            int yearAsOf = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int yearOf = yearAsOf + 1;
            displayText = yearAsOf.ToString() + "-" + yearOf.ToString();
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            // School year at the top right, in a box from 120 to 20 pt inside the right edge.
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(120) + strOffset, page.GetTop(20) - offsetDescender, page.GetRight(20) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string theFilter;                  
            
            // The student is found by StuRefNum in _dtStudents. The value is placed in the filter
            // without quotes.
            theFilter = "StuRefNum = " + _stuRefNum;
            DataRow[] foundRows;

            // Select needs at least one matching row. foundRows[0] below fails if the student is
            // missing from _dtStudents.
            foundRows = _dtStudents.Select(theFilter);

            // Only the first matching row is used, for name, ID, grade and advisor.
            string stuLFN = foundRows[0]["LFName"].ToString();
            string stuID = foundRows[0]["StudentID"].ToString();
            string stuGrade = foundRows[0]["Grade"].ToString();
            string stuAdvisor = foundRows[0]["Advisor"].ToString();

            // The student line alternates bold labels with regular values, all in a band 44 to 56
            // pt below the top.
            displayText = "Student: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            // Labels are right-aligned so they end just before their value, which starts a few
            // points further right.
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(70) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuLFN;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            // The name value runs from 74 to 220 pt from the left, just after its label box ends
            // at 70.
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(74) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            // The remaining label and value pairs are placed from the right edge, so they keep
            // their spacing on any page width.
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(405) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(345) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuID;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(341) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(305) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(285) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(245) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuGrade;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(241) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(225) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(205) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(145) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuAdvisor;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(141) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(25) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            // The summary block is drawn only when IncludeSummary is "Y". Its title uses the
            // element's own box.
            if (_absences.IncludeSummary == "Y") {
                // currentFont still holds the Arial 9 regular font set for the advisor value, so
                // the summary and detail text use that font rather than the element's.
                displayText = "Period Attendance Summary: " + _absences.ExcusedChoice + " Day - " + beDate + " through Day - " + enDate;
                // Title row sits in the element box: Top to Top + Height, shifted by the descent.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absences.Left + strOffset, page.GetTop((float)(_absences.Top + _absences.Height)) - offsetDescender, (float)(_absences.Left + _absences.Width) - strOffset, page.GetTop((float)_absences.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                // Period numbers 0 to dayCols − 1 are printed one row (12 pt) below the title,
                // each in its own slot.
                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    // Each cell box starts at Left + p × xSpace but keeps the full element Width,
                    // so the cell's start position controls placement, not its right edge.
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absences.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                    ct.Go();
                }

                // "Tot" sits in the slot right after the last period column.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Tot", currentFont), (float)(_absences.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                // "Days" takes the next slot and is right-aligned within its wide box.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Days", currentFont), (float)(_absences.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
                ct.Go();

                // A rule across the element width, two rows (24 pt) below Top, separates the
                // headings from the counts.
                cb.MoveTo((float)_absences.Left, page.GetTop((float)(_absences.Top + 2.0 * dayRow)));
                cb.LineTo((float)(_absences.Left + _absences.Width), page.GetTop((float)(_absences.Top + 2.0 * dayRow)));
                cb.Stroke();

                string dataElement;
                dataElement = "";
                // The counts row is printed at 2.3 rows (27.6 pt) below Top, just under the rule,
                // one value per period column.
                for (int cLoop = 0; cLoop < dayCols; cLoop++) {
                    // GetPeriodText picks the count for period cLoop out of sumPerData as display
                    // text.
                    dataElement = GetPeriodText(cLoop, sumPerData);
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(dataElement, currentFont), (float)(_absences.Left + (cLoop * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (cLoop * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                }
                // Under "Tot": the total that counts period zero too.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(sumPerData.PerTotal_includesPeriodZero.ToString(), currentFont), (float)(_absences.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                string dayTot;

                // Under "Days": PerTotal divided by dayCols − 1, which is the period count without
                // period zero, formatted with one decimal. For example, 14 with dayCols 8 gives 14
                // / 7 = "2.0".
                dayTot = (sumPerData.PerTotal / (dayCols - 1)).ToString("N1");
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(dayTot, currentFont), (float)(_absences.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
            }

            // The detail table is drawn only when IncludeDetail is "Y". It lists each reported day
            // with a code per period.
            if (_absences.IncludeDetail == "Y") {
                displayText = "Period Attendance Detail";
                // Detail title sits four rows (48 pt) below the element's Top.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absences.Left + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 4.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width) - strOffset, page.GetTop((float)(_absences.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                // Period number headings at five rows (60 pt) below Top, in the same slots as the
                // summary columns.
                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absences.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 5 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                }

                // The day label column is headed "Date" in slot dayCols + 1. The "Tot" slot is
                // left empty in the detail table.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_absences.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                // Rule at six rows (72 pt) below Top. Detail rows start right under it.
                cb.MoveTo((float)_absences.Left, page.GetTop((float)(_absences.Top + 6.0 * dayRow)));
                cb.LineTo((float)(_absences.Left + _absences.Width), page.GetTop((float)(_absences.Top + 6.0 * dayRow)));
                cb.Stroke();

                // Set once the first page break happens. From then on the row counter is managed
                // by hand instead of following cLoop.
                bool isOverflow = false;
                // Row index within the current page. It is −1 before the loop and is set to cLoop
                // on the first page, so day 0 lands on row 6 + 0.
                int totalRows = -1;
                // One table row per reported day, in the order the array holds them.
                for (int cLoop = 0; cLoop < PerAttendData.Count; cLoop++) {
                    // On continuation pages the counter steps by one per day instead of copying
                    // cLoop.
                    if (isOverflow) {
                        // After a break totalRows was reset to 0, so the first day on the new page
                        // gets 1 and lands on row 7, leaving row 6 free.
                        totalRows = totalRows + 1;
                        // totalRows equals 1 only on the first day after each break, so the title,
                        // headings and rule are redrawn once per continuation page.
                        if (totalRows == 1) {
                            // A "Continued from previous page" note is written near the top before
                            // the headings are repeated.
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Continued from previous page", currentFont), page.GetLeft(200) + strOffset, page.GetTop(2000) - offsetDescender, page.GetLeft(380) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("right"));
                            ct.Go();

                            displayText = "Period Attendance Detail";
                            // The same title, period headings, Date heading and rule as the first
                            // page, at the same offsets from the element's Top.
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absences.Left + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 4.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width) - strOffset, page.GetTop((float)(_absences.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                            ct.Go();

                            // Period headings repeated for the continuation page.
                            for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                                ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absences.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                                ct.Go();
                            }

                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_absences.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                            ct.Go();
                            cb.MoveTo((float)_absences.Left, page.GetTop((float)(_absences.Top + 6.0 * dayRow)));
                            cb.LineTo((float)(_absences.Left + _absences.Width), page.GetTop((float)(_absences.Top + 6.0 * dayRow)));
                            cb.Stroke();
                        }

                    } else {
                        // Before any break, the row index simply follows the day index.
                        totalRows = cLoop;
                    }

                    // Entries are cast to PeriodAttendanceData, so PerAttendData must hold only
                    // that type.
                    VelleLor.PeriodAttendanceData Current = (VelleLor.PeriodAttendanceData)PerAttendData[cLoop];

                    // One cell per period column for this day.
                    for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                        // Cells default to "-". That stays for any period whose code is "PR", and
                        // for any pLoop above 9, since the switch only covers periods 0 to 9.
                        string thisCode = "-";
                        // Maps the column index to the matching P0 to P9 code and reason pair.
                        switch (pLoop) {
                            case 0:
                                // A period whose code is not "PR" shows the code, a space, and the
                                // reason. For example, code A with reason 3 prints "A 3".
                                if (Current.P0Code != "PR") { thisCode = Current.P0Code + " " + Current.P0Reason.ToString(); }
                                break;
                            case 1:
                                if (Current.P1Code != "PR") { thisCode = Current.P1Code + " " + Current.P1Reason.ToString(); }
                                break;
                            case 2:
                                if (Current.P2Code != "PR") { thisCode = Current.P2Code + " " + Current.P2Reason.ToString(); }
                                break;
                            case 3:
                                if (Current.P3Code != "PR") { thisCode = Current.P3Code + " " + Current.P3Reason.ToString(); }
                                break;
                            case 4:
                                if (Current.P4Code != "PR") { thisCode = Current.P4Code + " " + Current.P4Reason.ToString(); }
                                break;
                            case 5:
                                if (Current.P5Code != "PR") { thisCode = Current.P5Code + " " + Current.P5Reason.ToString(); }
                                break;
                            case 6:
                                if (Current.P6Code != "PR") { thisCode = Current.P6Code + " " + Current.P6Reason.ToString(); }
                                break;
                            case 7:
                                if (Current.P7Code != "PR") { thisCode = Current.P7Code + " " + Current.P7Reason.ToString(); }
                                break;
                            case 8:
                                if (Current.P8Code != "PR") { thisCode = Current.P8Code + " " + Current.P8Reason.ToString(); }
                                break;
                            case 9:
                                if (Current.P9Code != "PR") { thisCode = Current.P9Code + " " + Current.P9Reason.ToString(); }
                                break;
                        }
                        // The row's vertical place is (6 + totalRows) × 12 pt below Top. Row index
                        // 2 therefore sits 96 pt below the element's Top.
                        ct.SetSimpleColumn(new iTextSharp.text.Phrase(thisCode, currentFont), (float)(_absences.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                        ct.Go();
                    }

                    // The day label goes in the Date slot at dayCols + 1 on the same row.
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(Current.DetailDayText, currentFont), (float)(_absences.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absences.Top + _absences.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_absences.Left + _absences.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absences.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                    // Page break test after drawing the row: when (6 + totalRows) × 12 reaches
                    // workingSpace − 200, the next row moves to a new page. On a page whose top is
                    // at 792, the limit is 581, reached at totalRows 43 (49 × 12 = 588).
                    if (((6 + totalRows) * dayRow) >= workingSpace - 200) {
                        // Switches the loop to counting rows per page.
                        isOverflow = true;
                        // Reset to 0 so the next day's increment gives 1, which triggers the
                        // repeated headings.
                        totalRows = 0;
                        // The break happens even after the last day, in which case the reasons
                        // block lands on the new page.
                        document.NewPage();
                    }
                }

                // Legend of reason codes, drawn in a small band near the bottom of the page where
                // the detail table ended.
                displayText = "Reasons";
                currentFont = GetCurrentFont("Arial", 6, true, false, false);
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                // The "Reasons" label sits 51 to 150 pt from the left and 110 to 120 pt above the
                // bottom, in 6 pt bold with 7.2 pt leading.
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(51) + strOffset, page.GetBottom(110) - offsetDescender, page.GetLeft(150) - strOffset, page.GetBottom(120) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                ct.Go();

                DataTable TB_Reasons;
                // LoadReasons returns a table whose ReasonsDisplay column holds each legend
                // entry's text.
                TB_Reasons = LoadReasons();

                // Row step for the legend: each new row sits 10 pt lower than the one above.
                int reasColWidth = 10;
                // Vertical shift of the current legend row. It becomes more negative by 10 each
                // time a row fills.
                int reasMarX = 0;
                // Width of each legend entry, in points.
                int reasColWidth2 = 100;
                // Horizontal shift of the current entry within its row, growing by 100 per entry.
                int reasMarX2 = 0;
                // Entries placed on the current row. After five, the row wraps.
                int reasColCount = 0;
                // Base height of the first legend row, 100 pt above the page bottom.
                double reasMarY = 100;
                // Base left position of the first entry, 50 pt from the page's left edge.
                double reasMarY2 = 50;                    

                currentFont = GetCurrentFont("Arial", 6, false, false, false);
                // Every reason row is printed, starting at index 0.
                for (int looper = 0; looper < TB_Reasons.Rows.Count; looper++) {
                    displayText = TB_Reasons.Rows[looper]["ReasonsDisplay"].ToString();
                    // After five entries the row wraps: the horizontal shift returns to 0 and the
                    // row drops 10 pt. The sixth entry therefore starts at x 50 and height 90 to
                    // 100.
                    if (reasColCount > 4) {
                        // Restarts the per-row count for the new row.
                        reasColCount = 0;
                        reasMarX2 = 0;
                        reasMarX -= reasColWidth;
                    }
                    // Despite the variable names, top and right hold horizontal positions, and
                    // left and bottom hold vertical ones, as their use in SetSimpleColumn shows.
                    float top = (float)(reasMarY2 + reasMarX2) + strOffset;
                    // Lower edge of the entry before conversion: the base of 100 plus the row
                    // shift, less the descent.
                    float left = (float)(reasMarY + reasMarX) - offsetDescender;
                    // Right edge: the entry's start plus its 100 pt width, less the 2 pt inset.
                    // The first entry spans about 52 to 148 pt before SetSimpleColumn adds its own
                    // inset.
                    float right = (float)(reasMarY2 + reasMarX2) + reasColWidth2 - strOffset;
                    // Upper edge is 10 pt above the lower edge, one 6 pt line with its 7.2 pt
                    // leading.
                    float bottom = (float)(reasMarY + reasMarX + reasColWidth) - offsetDescender;

                    // Edges are converted with GetLeft and GetBottom, so the legend is anchored to
                    // the bottom-left corner. The inset and descent are applied a second time
                    // here.
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(top) + strOffset, page.GetBottom(left) - offsetDescender, page.GetLeft(right) - strOffset, page.GetBottom(bottom) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                    ct.Go();

                    // Moves the next entry 100 pt to the right. The second entry starts at 150.
                    reasMarX2 += reasColWidth2;
                    reasColCount++;
                }
            }

            // Ends the absences section's page, so the next section starts on its own page.
            document.NewPage();




        }//end absences  
        
        // The tardies section repeats the absences layout exactly, with _tardies supplying the
        // box, fonts and options. It runs only when that element's Type holds its marker.
        if (_tardies.Type == "<<Per Attend - Tardies>>") {
            // Same column count rule as the absences section: SchoolPeriods plus period zero.
            int dayCols = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) + 1;
            // Same client-specific cut from 10 columns to 9.
            if (Lic_Specs.GetClientNumAsLong() == 2692) { // this client follows local period rules.
                if (dayCols==10) {dayCols=9;}
            }
            double dayRow = 12;
            // Slot width from the tardy element's own Width, again split into dayCols + 4 slots.
            double xSpace = (_tardies.Width) / (dayCols + 4);

            ct = new iTextSharp.text.pdf.ColumnText(cb);
            // The tardy element's font supplies only the descent. Visible text uses the fixed
            // Arial fonts below.
            currentFont = GetCurrentFont(_tardies.FontFamily, _tardies.FontPtSize, _tardies.FontStyleBold, _tardies.FontStyleItalic, _tardies.FontStyleUnderline);

            // Descent from the tardy element's font, kept for the whole section.
            offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_tardies.FontPtSize);

            ArrayList PerAttendData = new ArrayList();
            // Day entries come from GetTardyArray instead of the absence source, but have the same
            // shape: per-period codes plus a day label.
            PerAttendData = GetTardyArray(_stuRefNum);
            PeriodSums sumPerData = new PeriodSums();
            // Per-period totals for tardies, with the same fields the absences summary reads.
            sumPerData = GetPeriodTardiesCount(PerAttendData);

            // Header lines
            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(20) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            // Same school-year label: stored two-digit year plus 2000, then that year plus one.
            int yearAsOf = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int yearOf = yearAsOf + 1;
            displayText = yearAsOf.ToString() + "-" + yearOf.ToString();
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(120) + strOffset, page.GetTop(20) - offsetDescender, page.GetRight(20) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string theFilter;                  
            
            // The student lookup repeats for this section and has the same need for a matching row
            // in _dtStudents.
            theFilter = "StuRefNum = " + _stuRefNum;
            DataRow[] foundRows;

            // A missing student makes foundRows empty, and indexing foundRows[0] below then fails.
            foundRows = _dtStudents.Select(theFilter);

            string stuLFN = foundRows[0]["LFName"].ToString();
            string stuID = foundRows[0]["StudentID"].ToString();
            string stuGrade = foundRows[0]["Grade"].ToString();
            string stuAdvisor = foundRows[0]["Advisor"].ToString();

            displayText = "Student: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(70) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuLFN;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(74) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(405) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(345) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuID;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(341) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(305) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(285) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(245) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuGrade;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(241) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(225) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(205) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(145) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuAdvisor;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(141) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(25) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            // Summary drawn only when the tardy element's IncludeSummary is "Y".
            if (_tardies.IncludeSummary == "Y") {
                // The date range is the one chosen earlier from the three flags, not one specific
                // to tardies.
                displayText = "Period Attendance Summary: " + _tardies.ExcusedChoice + " Day - " + beDate + " through Day - " + enDate;
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_tardies.Left + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height)) - offsetDescender, (float)(_tardies.Left + _tardies.Width) - strOffset, page.GetTop((float)_tardies.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_tardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                    ct.Go();
                }

                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Tot", currentFont), (float)(_tardies.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Days", currentFont), (float)(_tardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
                ct.Go();

                cb.MoveTo((float)_tardies.Left, page.GetTop((float)(_tardies.Top + 2.0 * dayRow)));
                cb.LineTo((float)(_tardies.Left + _tardies.Width), page.GetTop((float)(_tardies.Top + 2.0 * dayRow)));
                cb.Stroke();

                string dataElement;
                dataElement = "";
                // Counts per period from the tardy totals, at 2.3 rows below the element's Top.
                for (int cLoop = 0; cLoop < dayCols; cLoop++) {
                    dataElement = GetPeriodText(cLoop, sumPerData);
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(dataElement, currentFont), (float)(_tardies.Left + (cLoop * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (cLoop * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                }
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(sumPerData.PerTotal_includesPeriodZero.ToString(), currentFont), (float)(_tardies.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                string dayTot;

                // Days value is the tardy PerTotal divided by dayCols − 1, to one decimal.
                dayTot = (sumPerData.PerTotal / (dayCols - 1)).ToString("N1");
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(dayTot, currentFont), (float)(_tardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
            }

            // Detail table, page breaks and repeated headings work exactly as in the absences
            // section, using the tardy element's Top and Width.
            if (_tardies.IncludeDetail == "Y") {
                displayText = "Period Attendance Detail";
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_tardies.Left + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 4.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width) - strOffset, page.GetTop((float)(_tardies.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_tardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 5 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                }

                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_tardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                cb.MoveTo((float)_tardies.Left, page.GetTop((float)(_tardies.Top + 6.0 * dayRow)));
                cb.LineTo((float)(_tardies.Left + _tardies.Width), page.GetTop((float)(_tardies.Top + 6.0 * dayRow)));
                cb.Stroke();

                // Page break state is local to this section, so tardy detail rows always start at
                // row 6 on this section's first page.
                bool isOverflow = false;
                int totalRows = -1;
                // One row per tardy day entry, with the same "PR" masking and "-" default per
                // cell.
                for (int cLoop = 0; cLoop < PerAttendData.Count; cLoop++) {
                    if (isOverflow) {
                        totalRows = totalRows + 1;
                        if (totalRows == 1) {
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Continued from previous page", currentFont), page.GetLeft(200) + strOffset, page.GetTop(2000) - offsetDescender, page.GetLeft(380) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("right"));
                            ct.Go();

                            displayText = "Period Attendance Detail";
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_tardies.Left + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 4.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width) - strOffset, page.GetTop((float)(_tardies.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                            ct.Go();

                            for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                                ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_tardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                                ct.Go();
                            }

                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_tardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                            ct.Go();
                            cb.MoveTo((float)_tardies.Left, page.GetTop((float)(_tardies.Top + 6.0 * dayRow)));
                            cb.LineTo((float)(_tardies.Left + _tardies.Width), page.GetTop((float)(_tardies.Top + 6.0 * dayRow)));
                            cb.Stroke();
                        }

                    } else {
                        totalRows = cLoop;
                    }

                    VelleLor.PeriodAttendanceData Current = (VelleLor.PeriodAttendanceData)PerAttendData[cLoop];

                    for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                        string thisCode = "-";
                        switch (pLoop) {
                            case 0:
                                if (Current.P0Code != "PR") { thisCode = Current.P0Code + " " + Current.P0Reason.ToString(); }
                                break;
                            case 1:
                                if (Current.P1Code != "PR") { thisCode = Current.P1Code + " " + Current.P1Reason.ToString(); }
                                break;
                            case 2:
                                if (Current.P2Code != "PR") { thisCode = Current.P2Code + " " + Current.P2Reason.ToString(); }
                                break;
                            case 3:
                                if (Current.P3Code != "PR") { thisCode = Current.P3Code + " " + Current.P3Reason.ToString(); }
                                break;
                            case 4:
                                if (Current.P4Code != "PR") { thisCode = Current.P4Code + " " + Current.P4Reason.ToString(); }
                                break;
                            case 5:
                                if (Current.P5Code != "PR") { thisCode = Current.P5Code + " " + Current.P5Reason.ToString(); }
                                break;
                            case 6:
                                if (Current.P6Code != "PR") { thisCode = Current.P6Code + " " + Current.P6Reason.ToString(); }
                                break;
                            case 7:
                                if (Current.P7Code != "PR") { thisCode = Current.P7Code + " " + Current.P7Reason.ToString(); }
                                break;
                            case 8:
                                if (Current.P8Code != "PR") { thisCode = Current.P8Code + " " + Current.P8Reason.ToString(); }
                                break;
                            case 9:
                                if (Current.P9Code != "PR") { thisCode = Current.P9Code + " " + Current.P9Reason.ToString(); }
                                break;
                        }
                        ct.SetSimpleColumn(new iTextSharp.text.Phrase(thisCode, currentFont), (float)(_tardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                        ct.Go();
                    }

                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(Current.DetailDayText, currentFont), (float)(_tardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_tardies.Top + _tardies.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_tardies.Left + _tardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_tardies.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                    // Same break test: the row position against workingSpace − 200.
                    if (((6 + totalRows) * dayRow) >= workingSpace - 200) {
                        isOverflow = true;
                        totalRows = 0;
                        // New page for the remaining tardy rows. The headings are redrawn on the
                        // next day when totalRows reaches 1.
                        document.NewPage();
                    }
                }

                // Reasons legend for tardies, using the same layout as the absences legend.
                displayText = "Reasons";
                currentFont = GetCurrentFont("Arial", 6, true, false, false);
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(51) + strOffset, page.GetBottom(110) - offsetDescender, page.GetLeft(150) - strOffset, page.GetBottom(120) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                ct.Go();

                DataTable TB_Reasons;
                // The same LoadReasons table as the other sections.
                TB_Reasons = LoadReasons();

                int reasColWidth = 10;
                int reasMarX = 0;
                int reasColWidth2 = 100;
                int reasMarX2 = 0;
                int reasColCount = 0;
                double reasMarY = 100;
                double reasMarY2 = 50;                    

                // Legend entries in Arial 6 regular, five per row.
                currentFont = GetCurrentFont("Arial", 6, false, false, false);
                // Starts at row 0, so every reason row is printed.
                for (int looper = 0; looper < TB_Reasons.Rows.Count; looper++) {
                    displayText = TB_Reasons.Rows[looper]["ReasonsDisplay"].ToString();
                    if (reasColCount > 4) {
                        reasColCount = 0;
                        reasMarX2 = 0;
                        reasMarX -= reasColWidth;
                    }
                    float top = (float)(reasMarY2 + reasMarX2) + strOffset;
                    float left = (float)(reasMarY + reasMarX) - offsetDescender;
                    float right = (float)(reasMarY2 + reasMarX2) + reasColWidth2 - strOffset;
                    float bottom = (float)(reasMarY + reasMarX + reasColWidth) - offsetDescender;

                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(top) + strOffset, page.GetBottom(left) - offsetDescender, page.GetLeft(right) - strOffset, page.GetBottom(bottom) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                    ct.Go();

                    reasMarX2 += reasColWidth2;
                    reasColCount++;
                }
            }

            // Ends the tardies page, so the combined section begins on a fresh page.
            document.NewPage();




        }//end tardies              
        
        
        // The combined absences/tardies section is a third copy of the same layout, driven by
        // _absTardies and its own marker string.
        if (_absTardies.Type == "<<Per Attend - Abs/Tdy>>") {
            // Same column count rule, SchoolPeriods + 1.
            int dayCols = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]) + 1;
            if (Lic_Specs.GetClientNumAsLong() == 2692) { // this client follows local period rules.
                if (dayCols==10) {dayCols=9;}
            }
            double dayRow = 12;
            // Slot width from the combined element's Width.
            double xSpace = (_absTardies.Width) / (dayCols + 4);

            ct = new iTextSharp.text.pdf.ColumnText(cb);
            currentFont = GetCurrentFont(_absTardies.FontFamily, _absTardies.FontPtSize, _absTardies.FontStyleBold, _absTardies.FontStyleItalic, _absTardies.FontStyleUnderline);

            offsetDescender = currentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absTardies.FontPtSize);

            ArrayList PerAttendData = new ArrayList();
            // Day entries for the combined report come from GetAbsTardyArray.
            PerAttendData = GetAbsTardyArray(_stuRefNum);
            PeriodSums sumPerData = new PeriodSums();
            // Totals from GetPeriodAbsTardiesCount feed the summary row and Days value.
            sumPerData = GetPeriodAbsTardiesCount(PerAttendData);

            // Header lines
            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(20) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            // Same two-digit-year conversion as the other headers.
            int yearAsOf = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int yearOf = yearAsOf + 1;
            displayText = yearAsOf.ToString() + "-" + yearOf.ToString();
            currentFont = GetCurrentFont("Arial", 10, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(120) + strOffset, page.GetTop(20) - offsetDescender, page.GetRight(20) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string theFilter;                  
            
            theFilter = "StuRefNum = " + _stuRefNum;
            DataRow[] foundRows;

            // The student lookup repeats a third time, with the same requirement of a matching
            // StuRefNum row.
            foundRows = _dtStudents.Select(theFilter);

            string stuLFN = foundRows[0]["LFName"].ToString();
            string stuID = foundRows[0]["StudentID"].ToString();
            string stuGrade = foundRows[0]["Grade"].ToString();
            string stuAdvisor = foundRows[0]["Advisor"].ToString();

            displayText = "Student: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(20) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(70) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuLFN;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(74) + strOffset, page.GetTop(44) - offsetDescender, page.GetLeft(220) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(405) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(345) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuID;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(341) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(305) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(285) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(245) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuGrade;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(241) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(225) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            currentFont = GetCurrentFont("Arial", 9, true, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(205) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(145) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();

            displayText = stuAdvisor;
            currentFont = GetCurrentFont("Arial", 9, false, false, false);
            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetRight(141) + strOffset, page.GetTop(44) - offsetDescender, page.GetRight(25) - strOffset, page.GetTop(56) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            // Summary only when the combined element's IncludeSummary is "Y".
            if (_absTardies.IncludeSummary == "Y") {
                // The title uses the shared beDate/enDate picked at the start of the attendance
                // pages.
                displayText = "Period Attendance Summary: " + _absTardies.ExcusedChoice + " Day - " + beDate + " through Day - " + enDate;
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absTardies.Left + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width) - strOffset, page.GetTop((float)_absTardies.Top) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absTardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                    ct.Go();
                }

                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Tot", currentFont), (float)(_absTardies.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Days", currentFont), (float)(_absTardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
                ct.Go();

                cb.MoveTo((float)_absTardies.Left, page.GetTop((float)(_absTardies.Top + 2.0 * dayRow)));
                cb.LineTo((float)(_absTardies.Left + _absTardies.Width), page.GetTop((float)(_absTardies.Top + 2.0 * dayRow)));
                cb.Stroke();

                string dataElement;
                dataElement = "";
                // Per-period counts from the combined totals.
                for (int cLoop = 0; cLoop < dayCols; cLoop++) {
                    dataElement = GetPeriodText(cLoop, sumPerData);
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(dataElement, currentFont), (float)(_absTardies.Left + (cLoop * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (cLoop * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                }
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(sumPerData.PerTotal_includesPeriodZero.ToString(), currentFont), (float)(_absTardies.Left + (dayCols * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (dayCols * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                string dayTot;

                // Days value from the combined PerTotal over dayCols − 1, to one decimal.
                dayTot = (sumPerData.PerTotal / (dayCols - 1)).ToString("N1");
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(dayTot, currentFont), (float)(_absTardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 2.3 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 2.3 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
            }

            // Detail table for combined entries, with the same row spacing, "PR" masking and page
            // break handling.
            if (_absTardies.IncludeDetail == "Y") {
                displayText = "Period Attendance Detail";
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absTardies.Left + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 4.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width) - strOffset, page.GetTop((float)(_absTardies.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absTardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 5 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                }

                ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_absTardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                cb.MoveTo((float)_absTardies.Left, page.GetTop((float)(_absTardies.Top + 6.0 * dayRow)));
                cb.LineTo((float)(_absTardies.Left + _absTardies.Width), page.GetTop((float)(_absTardies.Top + 6.0 * dayRow)));
                cb.Stroke();

                // Fresh break state for this section, so its first row again lands at row 6.
                bool isOverflow = false;
                int totalRows = -1;
                // One row per combined day entry.
                for (int cLoop = 0; cLoop < PerAttendData.Count; cLoop++) {
                    if (isOverflow) {
                        totalRows = totalRows + 1;
                        if (totalRows == 1) {
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Continued from previous page", currentFont), page.GetLeft(200) + strOffset, page.GetTop(2000) - offsetDescender, page.GetLeft(380) - strOffset, page.GetTop(32) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("right"));
                            ct.Go();

                            displayText = "Period Attendance Detail";
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), (float)_absTardies.Left + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 4.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width) - strOffset, page.GetTop((float)(_absTardies.Top + 4.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                            ct.Go();

                            for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                                ct.SetSimpleColumn(new iTextSharp.text.Phrase(pLoop.ToString(), currentFont), (float)(_absTardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                                ct.Go();
                            }

                            ct.SetSimpleColumn(new iTextSharp.text.Phrase("Date", currentFont), (float)(_absTardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + 5.0 * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + 5.0 * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                            ct.Go();
                            cb.MoveTo((float)_absTardies.Left, page.GetTop((float)(_absTardies.Top + 6.0 * dayRow)));
                            cb.LineTo((float)(_absTardies.Left + _absTardies.Width), page.GetTop((float)(_absTardies.Top + 6.0 * dayRow)));
                            cb.Stroke();
                        }

                    } else {
                        totalRows = cLoop;
                    }

                    VelleLor.PeriodAttendanceData Current = (VelleLor.PeriodAttendanceData)PerAttendData[cLoop];

                    for (int pLoop = 0; pLoop < dayCols; pLoop++) {
                        string thisCode = "-";
                        switch (pLoop) {
                            case 0:
                                if (Current.P0Code != "PR") { thisCode = Current.P0Code + " " + Current.P0Reason.ToString(); }
                                break;
                            case 1:
                                if (Current.P1Code != "PR") { thisCode = Current.P1Code + " " + Current.P1Reason.ToString(); }
                                break;
                            case 2:
                                if (Current.P2Code != "PR") { thisCode = Current.P2Code + " " + Current.P2Reason.ToString(); }
                                break;
                            case 3:
                                if (Current.P3Code != "PR") { thisCode = Current.P3Code + " " + Current.P3Reason.ToString(); }
                                break;
                            case 4:
                                if (Current.P4Code != "PR") { thisCode = Current.P4Code + " " + Current.P4Reason.ToString(); }
                                break;
                            case 5:
                                if (Current.P5Code != "PR") { thisCode = Current.P5Code + " " + Current.P5Reason.ToString(); }
                                break;
                            case 6:
                                if (Current.P6Code != "PR") { thisCode = Current.P6Code + " " + Current.P6Reason.ToString(); }
                                break;
                            case 7:
                                if (Current.P7Code != "PR") { thisCode = Current.P7Code + " " + Current.P7Reason.ToString(); }
                                break;
                            case 8:
                                if (Current.P8Code != "PR") { thisCode = Current.P8Code + " " + Current.P8Reason.ToString(); }
                                break;
                            case 9:
                                if (Current.P9Code != "PR") { thisCode = Current.P9Code + " " + Current.P9Reason.ToString(); }
                                break;
                        }
                        ct.SetSimpleColumn(new iTextSharp.text.Phrase(thisCode, currentFont), (float)(_absTardies.Left + (pLoop * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + (pLoop * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                        ct.Go();
                    }

                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(Current.DetailDayText, currentFont), (float)(_absTardies.Left + ((dayCols + 1) * xSpace)) + strOffset, page.GetTop((float)(_absTardies.Top + _absTardies.Height + (6 + totalRows) * dayRow)) - offsetDescender, (float)(_absTardies.Left + _absTardies.Width + ((dayCols + 1) * xSpace)) - strOffset, page.GetTop((float)(_absTardies.Top + (6 + totalRows) * dayRow)) - offsetDescender, lineSpacing * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                    // Same overflow threshold as the other two detail tables.
                    if (((6 + totalRows) * dayRow) >= workingSpace - 200) {
                        isOverflow = true;
                        totalRows = 0;
                        // Continues on a new page. The next day redraws the headings.
                        document.NewPage();
                    }
                }

                // Reasons legend for the combined section.
                displayText = "Reasons";
                currentFont = GetCurrentFont("Arial", 6, true, false, false);
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(51) + strOffset, page.GetBottom(110) - offsetDescender, page.GetLeft(150) - strOffset, page.GetBottom(120) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                ct.Go();

                DataTable TB_Reasons;
                // Same reasons table as the other sections.
                TB_Reasons = LoadReasons();

                int reasColWidth = 10;
                int reasMarX = 0;
                int reasColWidth2 = 100;
                int reasMarX2 = 0;
                int reasColCount = 0;
                double reasMarY = 100;
                double reasMarY2 = 50;                    

                // Legend text in Arial 6 regular.
                currentFont = GetCurrentFont("Arial", 6, false, false, false);
                // This loop starts at index 1, so the first row of the reasons table is not
                // printed in this legend, while the absences and tardies legends start at 0.
                for (int looper = 1; looper < TB_Reasons.Rows.Count; looper++) {
                    // Entries are placed five per row in 100 pt slots, as in the other legends,
                    // beginning with the table's second row.
                    displayText = TB_Reasons.Rows[looper]["ReasonsDisplay"].ToString();
                    // Wraps after five printed entries. Because printing starts at index 1, the
                    // first wrap comes after table rows 1 to 5.
                    if (reasColCount > 4) {
                        reasColCount = 0;
                        reasMarX2 = 0;
                        reasMarX -= reasColWidth;
                    }
                    float top = (float)(reasMarY2 + reasMarX2) + strOffset;
                    float left = (float)(reasMarY + reasMarX) - offsetDescender;
                    float right = (float)(reasMarY2 + reasMarX2) + reasColWidth2 - strOffset;
                    float bottom = (float)(reasMarY + reasMarX + reasColWidth) - offsetDescender;

                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(displayText, currentFont), page.GetLeft(top) + strOffset, page.GetBottom(left) - offsetDescender, page.GetLeft(right) - strOffset, page.GetBottom(bottom) - offsetDescender, lineSpacing * (float)Convert.ToDouble(6), GetElementAlignment("Default"));
                    ct.Go();

                    reasMarX2 += reasColWidth2;
                    reasColCount++;
                }
            }

            // Ends the combined section's page.
            document.NewPage();




        }//end abs/tardies 
        //---------------------------- Period Abs End --------------------------

        document.NewPage();  
      // Hands back the same document instance that was passed in, now holding the letter page and
      // any attendance pages.
      return document;
    }   
}
