// Tests of the project's jobs, run in a real headless Chromium.
namespace TestProjectForTelerik_BigReport.Tests
{
    using ArtOfTest.WebAii.Core;
    using Xunit;

    /// <summary>
    /// Launches the browser once for the test class and closes it after.
    /// </summary>
    public sealed class BrowserFixture : IDisposable
    {
        public BrowserFixture()
        {
            this.Manager = new Manager();
            this.Manager.LaunchNewBrowser();
        }

        public Manager Manager { get; }

        public void Dispose()
        {
            Manager.Dispose();
        }
    }

    public class JobTests : IClassFixture<BrowserFixture>
    {
        private readonly Browser _browser;

        public JobTests(BrowserFixture fixture)
        {
            this._browser = fixture.Manager.ActiveBrowser;
        }

        [Fact]
        public void PagesFindTheProductsLinkAndTheLogoImageOnlyWhereTheyAre()
        {
            Pages pages = new Pages(Manager.Current);
            _browser.NavigateTo("data:text/html,<a href=%23p>PRODUCTS</a><img id=topMainBarLogoImg>");
            Assert.NotNull(pages.TelerikUIForASPNETAJAX.PRODUCTSLink);
            Assert.NotNull(pages.KendoUIHTMLFramework.TopMainBarLogoImgImage);

            _browser.NavigateTo("data:text/html,<div id=topMainBarLogoImg>PRODUCTS</div><a href=%23p>Products</a>");
            Assert.Null(pages.TelerikUIForASPNETAJAX.PRODUCTSLink);
            Assert.Null(pages.KendoUIHTMLFramework.TopMainBarLogoImgImage);
        }
    }
}
