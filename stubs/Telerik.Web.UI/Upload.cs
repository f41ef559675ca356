// Stand-in for the Telerik control library: file upload (RadAsyncUpload) over a plain file input.
// The files come with the form's postback; a handler named by HttpHandlerUrl processes each file
// with the control's UploadConfiguration before FileUploaded is raised.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A file posted with the request.</summary>
    public class UploadedFile
    {
        /// <summary>
        /// Imitates an upload control that takes files from the page's own multipart postback
        /// through a plain file input. ValidatingFile can drop each file, an optional handler built
        /// from HttpHandlerUrl processes the remaining files, and FileUploaded can then mark any of
        /// them invalid, which removes them from UploadedFiles.
        /// </summary>
        private readonly HttpPostedFile posted;
        internal UploadedFile(HttpPostedFile posted) { this.posted = posted; }

        public Stream InputStream => posted.InputStream;
        public string FileName => Path.GetFileName(posted.FileName);
        public string ContentType => posted.ContentType;
        public long ContentLength => posted.ContentLength;
        public string GetExtension() => Path.GetExtension(posted.FileName);
    }

    public class UploadedFileCollection : List<UploadedFile> { }

    public interface IAsyncUploadConfiguration { }

    /// <summary>Settings handed from the page to the upload handler; pages derive their own.</summary>
    public class AsyncUploadConfiguration : IAsyncUploadConfiguration { }

    public interface IAsyncUploadResult
    {
        string FileName { get; set; }
        string ContentType { get; set; }
        long ContentLength { get; set; }
    }

    /// <summary>What the upload handler reports about a file; pages derive their own.</summary>
    public class AsyncUploadResult : IAsyncUploadResult
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public long ContentLength { get; set; }
    }

    /// <summary>Handler processing one uploaded file; it may also be requested directly with a posted file.</summary>
    public abstract class AsyncUploadHandler : IHttpHandler
    {
        public bool IsReusable => false;

        protected abstract IAsyncUploadResult Process(UploadedFile file, HttpContext context, IAsyncUploadConfiguration configuration, string tempFileName);

        protected T CreateDefaultUploadResult<T>(UploadedFile file) where T : IAsyncUploadResult, new() =>
            new T { FileName = file.FileName, ContentType = file.ContentType, ContentLength = file.ContentLength };

        internal IAsyncUploadResult Run(UploadedFile file, HttpContext context, IAsyncUploadConfiguration configuration) =>
            Process(file, context, configuration, Path.GetTempFileName());

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            for (int i = 0; i < context.Request.Files.Count; i++)
            {
                var result = Run(new UploadedFile(context.Request.Files[i]), context, null);
                context.Response.Write(result?.FileName + "\n");
            }
        }
    }

    public class FileUploadedEventArgs : EventArgs
    {
        public FileUploadedEventArgs(UploadedFile file, IAsyncUploadResult result) { File = file; UploadResult = result; }
        public UploadedFile File { get; }
        public IAsyncUploadResult UploadResult { get; }
        public bool IsValid { get; set; } = true;
    }

    /// <summary>File input. UploadedFiles holds the files of this postback that passed validation.</summary>
    public class RadAsyncUpload : WebControl, IPostBackDataHandler
    {
        private readonly UploadedFileCollection uploadedFiles = new UploadedFileCollection();
        private bool filesPosted;

        public RadAsyncUpload() : base(HtmlTextWriterTag.Input) { }

        public UploadedFileCollection UploadedFiles => uploadedFiles;
        public IAsyncUploadConfiguration UploadConfiguration { get; set; }
        /// <summary>
        /// Never read in this stub, because files arrive with the postback itself; Telerik's
        /// control uploads them ahead of the postback into temporary files that expire after this
        /// span.
        /// </summary>
        public TimeSpan TemporaryFileExpiration { get; set; } = TimeSpan.FromHours(4);
        public string HttpHandlerUrl { get { return (string)ViewState["HttpHandlerUrl"] ?? ""; } set { ViewState["HttpHandlerUrl"] = value; } }

        public event EventHandler<FileUploadedEventArgs> FileUploaded;
        public event EventHandler<Telerik.Web.UI.Upload.ValidateFileEventArgs> ValidatingFile;

        public T CreateDefaultUploadConfiguration<T>() where T : IAsyncUploadConfiguration, new() => new T();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var files = Page.Request.Files;
            for (int i = 0; i < files.Count; i++)
            {
                if (files.GetKey(i) != UniqueID || files[i].ContentLength == 0) continue;
                var file = new UploadedFile(files[i]);
                bool valid = true;
                if (ValidatingFile != null)
                {
                    var v = new Telerik.Web.UI.Upload.ValidateFileEventArgs(file) { IsValid = valid };
                    ValidatingFile(this, v);
                    valid = v.IsValid;
                }
                if (valid) uploadedFiles.Add(file);
            }
            filesPosted = uploadedFiles.Count > 0;
            return filesPosted;
        }

        /// <summary>Runs the handler (if any) on each file, then raises FileUploaded; files marked invalid are dropped.</summary>
        public void RaisePostDataChangedEvent()
        {
            AsyncUploadHandler handler = null;
            if (HttpHandlerUrl.Length > 0)
                handler = BuildManager.CreateInstanceFromVirtualPath(HttpHandlerUrl, typeof(AsyncUploadHandler)) as AsyncUploadHandler;
            foreach (var file in uploadedFiles.ToArray())
            {
                file.InputStream.Position = 0;
                var result = handler?.Run(file, Context, UploadConfiguration);
                file.InputStream.Position = 0;
                var args = new FileUploadedEventArgs(file, result);
                FileUploaded?.Invoke(this, args);
                if (!args.IsValid) uploadedFiles.Remove(file);
                file.InputStream.Position = 0;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
        }
    }
}

namespace Telerik.Web.UI.Upload
{
    public class ValidateFileEventArgs : EventArgs
    {
        public ValidateFileEventArgs(UploadedFile file) { UploadedFile = file; }
        public UploadedFile UploadedFile { get; }
        public bool IsValid { get; set; } = true;
    }
}
