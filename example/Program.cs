// Does the test runner's part: opens the page and clicks the link between the Bing test's coded steps.
using System;
using System.IO;
using ArtOfTest.WebAii.Core;
using TestProject110;

using var manager = new Manager();
manager.ActiveBrowser.NavigateTo(new Uri(Path.GetFullPath("stubs/bing.html")).AbsoluteUri);
var test = new Bing();
test.Bing_CodedStep();
test.Pages.Bing.Scpl3Link.Click();
test.Bing_CodedStep1();
Console.WriteLine("Browser windows open: " + manager.Browsers.Count);
