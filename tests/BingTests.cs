/*
 * Runs the Bing test's two coded steps on a page whose link opens a blank window, expecting one
 * window left afterwards with the link still found. Without that click, the second step must throw
 * "Did not find new window".
 */
using System;
using ArtOfTest.WebAii.Core;
using TestProject110;
using Xunit;

public class BingTests
{
    [Fact]
    public void StepsCloseTheWindowTheClickOpened()
    {
        using var manager = new Manager();
        manager.ActiveBrowser.NavigateTo("data:text/html,<a id=scpl3 href=about:blank target=_blank>new</a>");
        var test = new Bing();
        test.Bing_CodedStep();
        test.Pages.Bing.Scpl3Link.Click();
        test.Bing_CodedStep1();
        Assert.Single(manager.Browsers);
        Assert.NotNull(test.Pages.Bing.Scpl3Link);
    }

    [Fact]
    public void CloseStepFailsWithoutNewWindow()
    {
        using var manager = new Manager();
        var test = new Bing();
        test.Bing_CodedStep();
        var error = Assert.Throws<Exception>(test.Bing_CodedStep1);
        Assert.Equal("Did not find new window", error.Message);
    }
}
