/*
 * Page-object wrappers for the site under test. Pages holds a Manager and, on every property read,
 * builds a fresh page object for a fixed URL, bound to the Find of the browser that is active at
 * that moment. Each page class pairs an ExpressionDefinitions holder of find expressions, which
 * are attribute=value constraints, with element properties that resolve those expressions through
 * HtmlPage.Get. Applications only stores the manager it is given.
 */
namespace TestProjectForTelerik_BigReport
{
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.TestTemplates;
    using ArtOfTest.WebAii.ObjectModel;
    
    
    public class Pages
    {
        /// <summary>
        /// Kept so that each page property can reach the manager's current ActiveBrowser at read
        /// time rather than at construction.
        /// </summary>
        private Manager _manager;
        
        public Pages(Manager manager)
        {
            this._manager = manager;
        }
        
        public TelerikUIForASPNETAJAXPage TelerikUIForASPNETAJAX
        {
            get
            {
                // A new page object is returned on each read, so no element lookups are cached
                // between reads and the Find always comes from the browser active now.
                return new TelerikUIForASPNETAJAXPage("http://www.telerik.com/", _manager.ActiveBrowser.Find);
            }
        }
        
        public KendoUIHTMLFrameworkPage KendoUIHTMLFramework
        {
            get
            {
                return new KendoUIHTMLFrameworkPage("http://www.telerik.com/kendo-ui", _manager.ActiveBrowser.Find);
            }
        }
        
        public class TelerikUIForASPNETAJAXPage : HtmlPage
        {
            
            /// <summary>
            /// Passes the page URL and the browser's Find straight to the HtmlPage base, which
            /// performs the element lookups.
            /// </summary>
            public TelerikUIForASPNETAJAXPage(string url, Find find) : 
                    base(url, find)
            {
            }
            
            public ExpressionDefinitions Expressions
            {
                get
                {
                    // A fresh definitions object is created on every read; the expressions it
                    // holds are fixed field initializers.
                    return new ExpressionDefinitions();
                }
            }
            
            /// <summary>
            /// Returns the element defined as "Find PRODUCTS link"
            /// </summary>
            public HtmlAnchor PRODUCTSLink
            {
                get
                {
                    // Looks up an anchor matching both constraints in its definition, text content
                    // PRODUCTS and tag a.
                    return Get<HtmlAnchor>(Expressions.PRODUCTSLink);
                }
            }
            
            /// <summary>
            /// Find expression definitions.
            /// </summary>
            public class ExpressionDefinitions
            {
                
                /// <summary>
                /// PRODUCTSLink = new HtmlFindExpression(TextContent=PRODUCTS, tagname=a)
                /// </summary>
                public HtmlFindExpression PRODUCTSLink = new HtmlFindExpression(new [] {
                            "TextContent=PRODUCTS",
                            "tagname=a"});
            }
        }
        
        public class KendoUIHTMLFrameworkPage : HtmlPage
        {
            
            public KendoUIHTMLFrameworkPage(string url, Find find) : 
                    base(url, find)
            {
            }
            
            public ExpressionDefinitions Expressions
            {
                get
                {
                    // As on the other page, each read creates new definitions.
                    return new ExpressionDefinitions();
                }
            }
            
            /// <summary>
            /// Returns the element defined as "Find top main bar logo image image"
            /// </summary>
            public HtmlImage TopMainBarLogoImgImage
            {
                get
                {
                    // Looks up an img element by its id, using both the id and tag constraints of
                    // its definition.
                    return Get<HtmlImage>(Expressions.TopMainBarLogoImgImage);
                }
            }
            
            /// <summary>
            /// Find expression definitions.
            /// </summary>
            public class ExpressionDefinitions
            {
                
                /// <summary>
                /// TopMainBarLogoImgImage = new HtmlFindExpression(id=topMainBarLogoImg, tagname=img)
                /// </summary>
                public HtmlFindExpression TopMainBarLogoImgImage = new HtmlFindExpression(new [] {
                            "id=topMainBarLogoImg",
                            "tagname=img"});
            }
        }
    }
    
    /// <summary>
    /// The root applications container, contains all the applications.
    /// </summary>
    public class Applications
    {
        private Manager _manager;
        
        public Applications(Manager manager)
        {
            // The manager is stored in the same way as in Pages, but this class exposes no members
            // that read it.
            this._manager = manager;
        }
    }
}
