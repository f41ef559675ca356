// Shim for iTextSharp 5 names on the iTextSharp.LGPLv2.Core 3.8.1 package: the upper-case
// constants PageSize.LETTER/LEGAL and Chunk.NEWLINE, which the port spells Letter, Legal and
// Newline. They are static extension members (C# 14) that hand back the port's own values. The
// class sits in the global namespace so that they are found in every file, also where the code
// names iTextSharp.text.PageSize in full without importing the namespace.
using iTextSharp.text;

public static class ITextSharpLegacyNames
{
    extension(PageSize)
    {
        public static Rectangle LETTER => PageSize.Letter;
        public static Rectangle LEGAL => PageSize.Legal;
    }

    extension(Chunk)
    {
        public static Chunk NEWLINE => Chunk.Newline;
    }
}
