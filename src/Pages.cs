/*
 * Page-object definitions for the test. Pages hands out a fresh page object on each property read,
 * built with the URL and the Find of the Manager's active browser at that moment. BingPage finds
 * an anchor by id and tag name, and ExpressionDefinitions holds the same find expression as a
 * field.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Controls.HtmlControls;

namespace TestProject110
{
    public class Pages
    {
        private Manager _manager;
        public Pages(Manager manager)
        {
            _manager = manager;
        }
        /// <summary>
        /// A new page object on each read, so Find follows whichever browser is active then.
        /// </summary>
        public HttpAtPage HttpAt
        {
            get{ return new HttpAtPage("http://testhost.example/SampleWebsite/", _manager.ActiveBrowser.Find);}
        }
        public BingPage Bing
        {
            get
            {
                return new BingPage("https://www.bing.com/?toWww=1&redig=D42611A414074C6ABC33C6D7191FCF92", _manager.ActiveBrowser.Find);
            }
        }

        public class HttpAtPage : HtmlPage
        {
            public HttpAtPage(string url, Find find) : base(url, find)
            {

            }

                                                                                                                }

        public class BingPage : HtmlPage
        {
            public BingPage(string url, Find find) : base(url, find)
            {

            }

                            /// <summary>
                            /// Returns a new instance on each read.
                            /// </summary>
                            public ExpressionDefinitions Expressions
            {
                get { return new ExpressionDefinitions(); }
            }


            /// <summary>
            /// Looks up the anchor whose id is scpl3, using the same expression as
            /// ExpressionDefinitions.
            /// </summary>
            public HtmlAnchor Scpl3Link
            {
                get
                {
                    return Get<HtmlAnchor>(new HtmlFindExpression("id=scpl3", "tagname=a"));
                }
            }
            

            /// <summary>
            /// Holds find expressions as plain fields, usable without resolving the element on the
            /// page.
            /// </summary>
            public class ExpressionDefinitions
            {
                public HtmlFindExpression Scpl3Link = new HtmlFindExpression("id=scpl3", "tagname=a");
            }
            
            
            
                    }
    }
}
