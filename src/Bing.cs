/*
 * Coded steps for a WebAii test that closes a newly opened browser window. The first step records
 * how many browsers are open in the shared browserCount field. The second step waits until that
 * count changes and then closes the last browser in the collection. The first step must run before
 * the second, or the baseline stays zero.
 */
using System.Linq;
using System.Threading;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using TestProject110;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Win32;

namespace TestProject110
{
    public class Bing : BaseWebAiiTest
    {
        private Pages _pages;

        public Pages Pages
        {
            get
            {
                // Built on first access from Manager.Current and reused afterwards.
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }
        #region [ CodedSteps ]


        [CodedStep(@"Get Browser Count Before Click")]
        public void Bing_CodedStep()
        {
            browserCount = Manager.Browsers.Count;
            Log.WriteLine("Browser count before = " + browserCount);
        }
                [CodedStep(@"Close last opened browser window")]
        public void Bing_CodedStep1()
        {
            int i = 0;
            int countBefore = browserCount;
            // Exits once the count differs from the baseline in either direction, e.g. 1 before
            // and 2 after a popup opens.
            while (countBefore == browserCount)
            {
                Thread.Sleep(1000);
                // Ten refreshes one second apart; on the eleventh pass (i == 10) the assertion
                // fails the step, about 11 seconds after starting.
                if(i < 10)
                    browserCount = Manager.Browsers.Count;
                else
                    Assert.IsFalse(true, "Did not find new window");
                i++;
            }
            // Closes whichever browser is last in Manager.Browsers, taken as the new window.
            Manager.Browsers.Last().Close();
        }
        /// <summary>
        /// Shared between the two steps; zero until the count step runs.
        /// </summary>
        int browserCount = 0;
        #endregion
    }
}
