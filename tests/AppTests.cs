/*
 * Runs the app and checks what it writes: the header of group DocNum 122 with its four aggregates
 * on standard output, each custom sum counting only its own type and quantity field, and an
 * exception thrown during startup reported as a script error on standard error.
 */
using System;
using System.IO;
using CustomAggregateFunctionSL;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartingAppShowsTheGroupWithItsAggregates()
    {
        var output = new StringWriter();
        // Run writes the root visual's text to standard output, so capturing it is what makes the
        // grid's grouped rows checkable.
        Console.SetOut(output);
        new App().Run();
        Assert.Contains("DocNum: 122  MP for P: 12  T for P: 12  MP for R: 0  T for R: 12", output.ToString());
    }

    [Fact]
    public void SumsCountOnlyTheirTypeAndField()
    {
        // The quantities are distinct powers of two, so each total shows exactly which rows were
        // summed; for example, 4 can only come from the "P" row, not the "IP" row.
        var items = new[]
        {
            new MainPage.Item { Type = "IP", QTY_MP = 1, QTY_T = 2 },
            new MainPage.Item { Type = "P", QTY_MP = 4, QTY_T = 8 },
            new MainPage.Item { Type = "IR", QTY_MP = 16, QTY_T = 32 },
            new MainPage.Item { Type = "R", QTY_MP = 64, QTY_T = 128 },
        };
        Assert.Equal(4, MyAggregates.MP_For_P<MainPage.Item>(items));
        Assert.Equal(8, MyAggregates.T_For_P<MainPage.Item>(items));
        Assert.Equal(64, MyAggregates.MP_For_R<MainPage.Item>(items));
        Assert.Equal(128, MyAggregates.T_For_R<MainPage.Item>(items));
    }

    [Fact]
    public void AnErrorWhileStartingIsReportedToThePage()
    {
        var errors = new StringWriter();
        Console.SetError(errors);
        var app = new App();
        app.Startup += (sender, e) => throw new InvalidOperationException("bad \"value\"\r\nnext");
        app.Run();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nnext", errors.ToString());
    }
}
