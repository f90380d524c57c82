/*
 * Drives App through Application.Run with scripted input lines, then checks the printed text
 * blocks and the error report.
 */
using System;
using System.IO;
using System.Windows.Controls;
using Bridezo.Silverlight.ScrollDataGridExample;
using Xunit;

public class PageTests
{
    [Fact]
    public void ButtonsMoveTheChosenWay()
    {
        StringWriter output = new StringWriter();
        App.Run(new App(), new StringReader("Horizontal\nGo to end\nSave position\nGo to start\n"
            + "Reload position\nVertical\nGo to end\nReload position"), output);
        // Each input prints two lines, vertical then horizontal. Under the stub grid, 21700 = 1000
        // × 22 − 300 and 50 = 3 × 150 − 400. The vertical position was never saved, so it reloads
        // to 0.
        Assert.Equal("\n\n\n50 / 50\n\n50 / 50\n\n0 / 50\n\n50 / 50\n\n50 / 50\n21700 / 21700\n50 / 50\n0 / 21700\n50 / 50\n", output.ToString());
    }

    [Fact]
    public void ClickErrorIsReported()
    {
        App app = new App();
        app.Startup += (s, e) => ((StackPanel)((UserControl)app.RootVisual).Content).Children.Add(
            new Button { Content = "Throw", Click = delegate { throw new Exception("a\"b\\c\r\nd"); } });
        StringWriter error = new StringWriter();
        // The stub's Eval writes to standard error, so capturing it collects the report.
        Console.SetError(error);
        App.Run(app, new StringReader("Throw"), TextWriter.Null);
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a'b\\\\c\\nd", error.ToString());
    }
}
