// Tests of the project's jobs, run in a real headless Chromium.
namespace TestProjectForTelerik_BigReport.Tests
{
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design.Execution;
    using Xunit;

    /// <summary>
    /// Launches the browser once for the test class and closes it after.
    /// </summary>
    public sealed class BrowserFixture : IDisposable
    {
        /// <summary>
        /// Builds the Manager, which also becomes Manager.Current, so the Pages object and the
        /// tests run by TestRunner reach this same browser.
        /// </summary>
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
        /// <summary>
        /// AppContext.BaseDirectory is the build output folder, and the four ".." steps climb back
        /// to the project root. GetFullPath resolves them so the file URL gets an absolute path.
        /// </summary>
        private static readonly string Site = "file://" + Path.GetFullPath(AppContext.BaseDirectory + "../../../../stubs/site.html");

        private readonly Browser _browser;

        public JobTests(BrowserFixture fixture)
        {
            // xUnit gives every test of this class the same fixture, so the page left by one test
            // is still showing when the next one starts.
            this._browser = fixture.Manager.ActiveBrowser;
        }

        [Fact]
        public void PagesFindTheProductsLinkAndTheLogoImageOnlyWhereTheyAre()
        {
            Pages pages = new Pages(Manager.Current);
            _browser.NavigateTo(Site);
            Assert.NotNull(pages.TelerikUIForASPNETAJAX.PRODUCTSLink);
            Assert.NotNull(pages.KendoUIHTMLFramework.TopMainBarLogoImgImage);

            // The page holds look-alikes: the logo id and the text PRODUCTS on a div, and an
            // anchor reading Products. Both lookups must come back null.
            _browser.NavigateTo("data:text/html,<div id=topMainBarLogoImg>PRODUCTS</div><a href=%23p>Products</a>");
            Assert.Null(pages.TelerikUIForASPNETAJAX.PRODUCTSLink);
            Assert.Null(pages.KendoUIHTMLFramework.TopMainBarLogoImgImage);
        }

        [Fact]
        public void ClickProductClicksTheRowsLinkOrFailsNamingIt()
        {
            Run("ClickProduct.tstest", "Grid", "");
            Assert.EndsWith("site.html#grid", _browser.Url);

            // TestRunner passes a step's exception out unwrapped, so the message checked here is
            // the step's own.
            Exception e = Assert.ThrowsAny<Exception>(() => Run("ClickProduct.tstest", "Reports", ""));
            Assert.Equal("Link for Reports is not found", e.Message);
        }

        [Fact]
        public void IntermediateStepLogsTheNoteAndClicksOrSkipsOnAnEmptyNote()
        {
            Assert.Equal("note" + Environment.NewLine, Run("IntermediateStep.tstest", "Scheduler", "note"));
            Assert.EndsWith("site.html#scheduler", _browser.Url);

            // With an empty note nothing is logged and the URL keeps no fragment, so no link was
            // clicked.
            Assert.Equal("", Run("IntermediateStep.tstest", "Scheduler", ""));
            Assert.EndsWith("site.html", _browser.Url);
        }

        /// <summary>
        /// Opens the local site and runs the test with one data row; returns what it logged.
        /// </summary>
        private string Run(string testFile, string product, string note)
        {
            // Reloads the site first, which clears any fragment a previous run left on the shared
            // browser.
            _browser.NavigateTo(Site);
            StringWriter log = new StringWriter();
            Dictionary<string, string> row = new Dictionary<string, string> { ["Product"] = product, ["ForIntermediateStep"] = note };
            TestRunner.Run(typeof(Pages).Assembly, testFile, row, log);
            return log.ToString();
        }
    }
}
