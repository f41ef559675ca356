// Stand-in for KellermanSoftware.NetSFtpLibrary: a directory listing entry and its sort columns.
using System;
using System.Collections.Generic;

namespace KellermanSoftware.NetSFtpLibrary
{
    public enum FtpSortColumn
    {
        FileName,
        Size,
        ModificationTime,
        Modified = ModificationTime,
        DateTime = ModificationTime
    }

    public class FTPFileInfo
    {
        internal FTPFileInfo(string fileName, long size, DateTime modificationTime, bool isDirectory)
        {
            FileName = fileName;
            Size = size;
            ModificationTime = modificationTime;
            IsDirectory = isDirectory;
        }

        public string FileName { get; private set; }
        internal long Size { get; private set; }
        internal DateTime ModificationTime { get; private set; }
        internal bool IsDirectory { get; private set; }

        internal static void Sort(List<FTPFileInfo> listing, bool directoriesFirst, FtpSortColumn column, bool ascending)
        {
            listing.Sort((a, b) =>
            {
                if (directoriesFirst && a.IsDirectory != b.IsDirectory)
                {
                    return a.IsDirectory ? -1 : 1;
                }
                int order;
                switch (column)
                {
                    case FtpSortColumn.Size:
                        order = a.Size.CompareTo(b.Size);
                        break;
                    case FtpSortColumn.ModificationTime:
                        order = a.ModificationTime.CompareTo(b.ModificationTime);
                        break;
                    default:
                        order = string.Compare(a.FileName, b.FileName, StringComparison.OrdinalIgnoreCase);
                        break;
                }
                return ascending ? order : -order;
            });
        }
    }
}
