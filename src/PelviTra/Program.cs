/*
 * Converts a PowerPoint file between ppt and pptx with Aspose.Slides and reports the result as the
 * process exit code. Main checks the argument count and both file extensions, loads the input,
 * saves it in the format picked by the output extension, and maps each failure to its own code.
 */
using System;
using System.Runtime.InteropServices;

namespace PelviTra
{    
class Program
    { 
 
        public const Boolean bSendConvertEvent = false;
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern int PostMessage(int hwnd, int wMsg, int wParam, int lParam);
        static int Main(string[] args)
        {
            string exe_ppt = "ppt";
            string exe_pptx = "pptx";

            // Three arguments are needed: a number, then the input path, then the output path; any
            // other count exits with 1.
            if (args.Length != 3)
            {
                return (1);
            }

            int nX = int.Parse(args[0]);

            string infile = args[1];
            string outfile = args[2];

            string sInFileName = infile;
            string sOutFileName = outfile;

            // The extension is the text after the last dot, so "a.b.PPTX" yields "pptx" after
            // lowercasing; a name with no dot exits with -1.
            int nPos = sOutFileName.LastIndexOf('.');
            if (nPos == -1)
            {
                return (-1);
            }
            string sExtOut = sOutFileName.Substring(nPos + 1).ToLower();

            int nInPos = sInFileName.LastIndexOf('.');
            if (nInPos == -1)
            {
                return (-2);
            }
            string sExtIn = sInFileName.Substring(nInPos + 1);

            // The input extension is lowercased only here, so "PPT" and "Pptx" are accepted.
            if ((sExtIn.ToLower().CompareTo(exe_ppt) == 0 ) || (sExtIn.ToLower().CompareTo(exe_pptx) == 0))
            {
                try
                {
                    // 1. 加载pptx文件到Presentation类的实例
                    Aspose.Slides.Presentation pr = new Aspose.Slides.Presentation(sInFileName);
                    if(sExtOut=="ppt")
                    {
                        // 2. 保存文件
                        pr.Save(sOutFileName, Aspose.Slides.Export.SaveFormat.Ppt);
                    }
                    else if(sExtOut=="pptx")
                    {
                        // 2. 保存文件
                        pr.Save(sOutFileName, Aspose.Slides.Export.SaveFormat.Pptx);
                    }
                    else
                    {
                        // An unsupported output extension shares -6 with an unsupported input
                        // extension, so the caller cannot tell the two apart.
                        return (-6);
                    }
                    
                }
                catch (Exception)
                {
                    // Any exception from loading or saving collapses into -5.
                    return (-5);
                }
            }
            else
            {
                return (-6);
            }

            return (0);
        }
    }
}
