using System.IO;
using System.IO.Compression;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Runs the program's entry point in-process; Main must return int for this cast.
    /// </summary>
    static int Run(params string[] args) =>
        (int)Assembly.Load("PelviTra").EntryPoint.Invoke(null, new object[] { args });

    [Fact]
    public void ConvertsPptxToPptAndBack()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string ppt = Path.Combine(dir, "deck.PPT"), pptx = Path.Combine(dir, "deck.pptx");
        Assert.Equal(0, Run("0", "deck.pptx", ppt));
        // Checks the OLE compound-file signature that binary .ppt files begin with.
        Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(ppt)[..4]);
        Assert.Equal(0, Run("0", ppt, pptx));
        using ZipArchive zip = ZipFile.OpenRead(pptx);
        Assert.Contains("Second slide", new StreamReader(zip.GetEntry("ppt/slides/slide2.xml").Open()).ReadToEnd());
    }

    [Fact]
    public void BadCallsReturnErrorCodes()
    {
        // A plain-text file with a .pptx name, for the -5 case below.
        File.WriteAllText("text.pptx", "text");
        Assert.Equal(1, Run("0", "deck.pptx"));
        Assert.Equal(-1, Run("0", "deck.pptx", "out"));
        Assert.Equal(-2, Run("0", "deck", "out.ppt"));
        Assert.Equal(-6, Run("0", "deck.txt", "out.ppt"));
        Assert.Equal(-6, Run("0", "deck.pptx", "out.pdf"));
        Assert.Equal(-5, Run("0", "text.pptx", "out.ppt"));
    }
}
