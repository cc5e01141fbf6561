// Stand-in helper shared by the stand-ins in stubs/: serves the DejaVu Sans font
// (Debian package fonts-dejavu-core) to PDFsharp, which has no system fonts on Mono.
using System.IO;
using PdfSharp.Fonts;

namespace PdfFonts
{
    internal sealed class DejaVuFontResolver : IFontResolver
    {
        public const string FamilyName = "DejaVu Sans";

        private const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        public static void Register()
        {
            lock (typeof(GlobalFontSettings))
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(FamilyName);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(FontFile);
        }
    }
}
