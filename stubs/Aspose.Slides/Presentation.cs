// Stands in for the paid Aspose.Slides: hands the conversion to LibreOffice.
using System.Diagnostics;
using System.IO;

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Ppt, Pptx }
}

namespace Aspose.Slides
{
    public class Presentation
    {
        private readonly string path;

        public Presentation(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(path);
            this.path = path;
        }

        /// <summary>
        /// Unlike Aspose.Slides, converting here needs soffice on the PATH.
        /// </summary>
        public void Save(string fname, Export.SaveFormat format)
        {
            string ext = format.ToString().ToLower();
            string dir = Directory.CreateTempSubdirectory().FullName;
            try
            {
                string[] args = { "-env:UserInstallation=file://" + dir, "--headless", "--convert-to", ext, "--outdir", dir, path };
                using (Process p = Process.Start("soffice", args)) p.WaitForExit();
                // soffice exits 0 even when it writes nothing
                File.Move(Path.Combine(dir, Path.GetFileNameWithoutExtension(path) + "." + ext), fname, true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
