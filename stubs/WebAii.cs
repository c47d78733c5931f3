// Stand-in for the ArtOfTest.WebAii testing framework: only the members this project calls, handing
// the browser work to Selenium WebDriver with Debian's headless chromium and chromedriver.
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace ArtOfTest.WebAii.TestTemplates { }
namespace ArtOfTest.WebAii.ObjectModel { }
namespace ArtOfTest.WebAii.Design.Execution { }
namespace ArtOfTest.WebAii.Win32 { }

namespace ArtOfTest.WebAii.Core
{
    public class Manager : IDisposable
    {
        private readonly List<string> _handles = new List<string>();
        internal readonly ChromeDriver Driver;

        public static Manager Current { get; private set; }

        public Manager()
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--no-first-run", "--disable-background-networking");
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.SuppressInitialDiagnosticInformation = true;
            Driver = new ChromeDriver(service, options);
            Current = this;
        }

        /// <summary>
        /// The open windows, in the order they were first seen.
        /// </summary>
        public List<Browser> Browsers
        {
            get
            {
                var open = Driver.WindowHandles;
                _handles.RemoveAll(handle => !open.Contains(handle));
                _handles.AddRange(open.Except(_handles));
                return _handles.Select(handle => new Browser(this, handle)).ToList();
            }
        }

        public Browser ActiveBrowser
        {
            get { return new Browser(this, Driver.CurrentWindowHandle); }
        }

        public void Dispose()
        {
            Driver.Quit();
        }
    }

    public class Browser
    {
        internal readonly Manager Manager;
        internal readonly string Handle;

        internal Browser(Manager manager, string handle)
        {
            Manager = manager;
            Handle = handle;
        }

        public Find Find
        {
            get { return new Find(this); }
        }

        internal IWebDriver Activate()
        {
            return Manager.Driver.SwitchTo().Window(Handle);
        }

        public void NavigateTo(string url)
        {
            Activate().Navigate().GoToUrl(url);
        }

        public void Close()
        {
            string back = Manager.Driver.CurrentWindowHandle;
            Activate().Close();
            var open = Manager.Driver.WindowHandles;
            if (open.Count > 0)
                Manager.Driver.SwitchTo().Window(open.Contains(back) ? back : open[0]);
        }
    }

    public class Find
    {
        private readonly Browser _browser;

        internal Find(Browser browser)
        {
            _browser = browser;
        }

        /// <summary>
        /// The first element of the window matching every clause, or null.
        /// </summary>
        public IWebElement ByExpression(HtmlFindExpression expression)
        {
            string tag = "*", attributes = "";
            // Each clause is split at its first '=' and becomes an exact CSS attribute match, with
            // tagname choosing the element, so tagname=a and id=x give a[id="x"]. WebAii's own
            // expressions also accept operators such as =~ for a partial match, which this stub
            // would instead read as a literal value starting with ~.
            foreach (var pair in expression.Clauses.Select(clause => clause.Split('=', 2)))
            {
                if (pair[0] == "tagname")
                    tag = pair[1];
                else
                    attributes += "[" + pair[0] + "=\"" + pair[1] + "\"]";
            }
            return _browser.Activate().FindElements(By.CssSelector(tag + attributes)).FirstOrDefault();
        }
    }

    public class HtmlFindExpression
    {
        public readonly string[] Clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            Clauses = clauses;
        }
    }

    public class Log
    {
        public void WriteLine(string text)
        {
            Console.WriteLine(text);
        }
    }

    public class BaseWebAiiTest
    {
        public Manager Manager
        {
            get { return Manager.Current; }
        }

        public Log Log { get; } = new Log();
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    using ArtOfTest.WebAii.Core;

    public class HtmlControl
    {
        internal IWebElement Element;

        public void Click()
        {
            Element.Click();
        }
    }

    public class HtmlAnchor : HtmlControl { }

    public class HtmlPage
    {
        private readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        protected T Get<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            var element = _find.ByExpression(expression);
            return element == null ? null : new T { Element = element };
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description) { }
    }
}

namespace ArtOfTest.Common.UnitTesting
{
    public static class Assert
    {
        public static void IsFalse(bool condition, string message)
        {
            if (condition)
                throw new Exception(message);
        }
    }
}
