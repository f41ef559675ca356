using System;
using System.IO;

public partial class combine_barcode_files_output : System.Web.UI.Page
{
	//--------------------------------------------------------------------------
	/// <summary>
	/// Handle the Page Load event
	/// </summary>
	//--------------------------------------------------------------------------
	protected void Page_Load(object sender, EventArgs e)
	{
		CurrentUserSettings.GetCurrentUserPriv(7);

		// Without a cross-page post there is no form to read from, so send the user back to the
		// upload page.
		if( this.Page.PreviousPage == null)
		{
			System.Web.HttpContext.Current.Response.Redirect("~/combine_barcode_files.aspx");
		}

		// Get a pointer to the content place holder on the 
		// previous page.
		System.Web.UI.WebControls.ContentPlaceHolder cph = (System.Web.UI.WebControls.ContentPlaceHolder)
					this.Page.PreviousPage.Master.FindControl("contentplaceholder_main");

		String sSaveName = "";

		// We are going to write the file through manually
		string tempFileName;
		BinaryWriter bwOut;
		tempFileName = Path.GetTempFileName();
		bwOut = new BinaryWriter(new FileStream(tempFileName, FileMode.Create));
		bool firstHeader = false;

		// Process all upload boxes
		for (int i = 1; i <= 8; i++)
		{
			System.Web.UI.WebControls.FileUpload upload = 
				(System.Web.UI.WebControls.FileUpload)
				cph.FindControl("FileUpload" + i.ToString());

			// See if a file was found
			if (upload.HasFile)
			{
				//Get the length of the uploaded file
				int len = upload.PostedFile.ContentLength;

				//Create a buffer with the size of the file
				Byte[] buf = new Byte[len];

				//Read in the file
				upload.FileContent.Read(buf, 0, len);

				// If this is the first one, write it
				if (!firstHeader)
				{
					// The first uploaded file keeps its header line, so the merged output has
					// exactly one header.
					bwOut.Write(buf, 0, len);
					firstHeader = true;
				}
				else
				{
					// Throw away the header line

					// Find the end of the header, marked by /r/n
					int headerEndPosition = 0;
					// Scans for the first CR LF pair; if none exists, the loop ends at len-1 and
					// only the final byte is written, so a file without a line break loses almost
					// everything.
					for (; headerEndPosition < (len-1);headerEndPosition++)
					{
						if (buf[headerEndPosition] == 13
							&& buf[headerEndPosition+1] == 10)
						{
							// Skip past the CR LF so the data written starts on the line after the
							// header.
							headerEndPosition += 2;
							break;
						}
					}

					// Write out the rest of the file
					bwOut.Write(buf, headerEndPosition, (len-headerEndPosition));
				}

				// The download is named after the first uploaded file; with no uploads it is just
				// ".txt".
				if (sSaveName == "")
				{
					sSaveName = Path.GetFileNameWithoutExtension(upload.PostedFile.FileName);
				}
			}
		}

		// Close the file
		bwOut.Close();

		FileInfo fileout = new FileInfo(tempFileName);

		// Write it to the output
		Response.Clear();
		Response.AppendHeader("content-disposition", 
								"attachment;filename=" + sSaveName + ".txt");
		Response.ContentType = "application/octet-stream";
		Response.WriteFile(fileout.FullName);
		Response.Flush();

		// Delete the temp file, done with it
		fileout.Delete();

		// Ends the response so nothing else is appended to the file download.
		Response.End(); 
	}

}
