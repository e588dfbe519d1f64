/*
 * Tests Common's size text, saved-setting round trip and message box titles; box tests close each
 * modal box from a timer to read its title unattended.
 */
using System;
using System.Windows.Forms;
using AK_PDF_Editor;
using Xunit;

public class CommonTests
{
    [Fact]
    public void FileSizeShowsEachUnit()
    {
        // Units are powers of 1024: 1610612736 is 1.5 times 1024 cubed, while 1536 bytes, 1.5 KB,
        // shows as whole kilobytes.
        Assert.Equal("1.5 GB", Common.FileSize(1610612736L));
        Assert.Equal("1.5 MB", Common.FileSize(1572864));
        Assert.Equal("2 KB", Common.FileSize(1536));
        // The string overload parses its text, so non-numeric input throws FormatException.
        Assert.Equal("12 Bytes", Common.FileSize("12"));
        Assert.Equal("Unknown Size", Common.FileSize(0));
        Assert.Throws<FormatException>(() => Common.FileSize("twelve"));
    }

    [Fact]
    public void SettingIsReadBackAndNeverSavedNameIsEmpty()
    {
        // A fresh GUID keeps a value left by an earlier run from passing.
        string value = Guid.NewGuid().ToString();
        Assert.True(Common.SetRegistry("LastFile", value));
        Assert.Equal(value, Common.GetRegistry("LastFile"));
        Assert.Equal(string.Empty, Common.GetRegistry("NeverSaved"));
    }

    static string TitleOfBox(Action show)
    {
        string title = null;
        Timer timer = new Timer { Interval = 100 };
        // The Forms timer ticks on this thread while the modal box pumps messages; show blocks
        // until Close ends the box.
        timer.Tick += (s, e) =>
        {
            if (Application.OpenForms.Count > 0)
            {
                timer.Stop();
                title = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            }
        };
        timer.Start();
        show();
        timer.Dispose();
        return title;
    }

    [Fact]
    public void ShowErrorTitlesBoxErrorOrGivenTitle()
    {
        Assert.Equal("Error", TitleOfBox(() => Common.ShowError("Failed")));
        Assert.Equal("Save", TitleOfBox(() => Common.ShowError("Failed", "Save")));
    }

    [Fact]
    public void ShowMsgTitlesBoxWithProductName()
    {
        // The test host has no entry assembly, so Mono takes the product name from the library.
        Assert.Equal("AK_PDF_Editor", TitleOfBox(() => Common.ShowMsg("Done")));
    }
}
