namespace TestProjectForTelerik_BigReport
{
    using ArtOfTest.Common.UnitTesting;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using ArtOfTest.WebAii.ObjectModel;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// Coded-step container for one test; each public step runs against the current data row
    /// through Data.
    /// </summary>
    public class ClickProduct : BaseWebAiiTest
    {
        private Pages _pages;
        
        /// <summary>
        /// Access all pages
        /// </summary>
        public Pages Pages
        {
            get
            {
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }
        
        /// <summary>
        /// Click 'Data Driven' product link
        /// </summary>
        [CodedStep(@"Click 'Data Driven' product link")]
        public void ClickProduct_clickProductLink()
        {
            // The "Product" column holds the visible link text; ToString on a missing column value
            // will throw before the lookup.
            string product = Data["Product"].ToString();
            // Matches the anchor by its content, so the data text must match the link as shown on
            // the page.
            HtmlAnchor productLink = ActiveBrowser.Find.ByContent<HtmlAnchor>(product);
            // validate the 'not null' condition. Fail the test if the condition is not met
            Assert.IsNotNull(productLink, string.Format("Link for {0} is not found", product));
            productLink.Click();
            // Waits up to 10000 ms for pending AJAX calls so later steps see the settled page.
            ActiveBrowser.WaitForAjax(10000);
        }
    }
}
