// Stand-in for the framework's core: the manager, its browser (a headless Chromium) and the element finder.
namespace ArtOfTest.WebAii.Core
{
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.ObjectModel;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Support.UI;

    /// <summary>
    /// Owns the browser; the last one made is Current.
    /// </summary>
    public class Manager : IDisposable
    {
        private ChromeDriver _driver;

        public Manager()
        {
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        /// <summary>
        /// Starts Debian's Chromium, headless, and makes it the active browser.
        /// </summary>
        public void LaunchNewBrowser()
        {
            ChromeOptions options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking");
            _driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin/chromedriver"), options);
            ActiveBrowser = new Browser(_driver);
        }

        public void Dispose()
        {
            _driver?.Quit();
        }
    }

    /// <summary>
    /// One browser window.
    /// </summary>
    public class Browser
    {
        private readonly IWebDriver _driver;

        public Browser(IWebDriver driver)
        {
            this._driver = driver;
            this.Find = new Find(driver);
        }

        public Find Find { get; }

        /// <summary>
        /// The address the browser shows.
        /// </summary>
        public string Url
        {
            get { return _driver.Url; }
        }

        public void NavigateTo(string url)
        {
            _driver.Navigate().GoToUrl(url);
        }

        /// <summary>
        /// Waits until the page has loaded and, where it has jQuery, no request is pending; throws when the time runs out.
        /// </summary>
        public void WaitForAjax(int milliseconds)
        {
            new WebDriverWait(_driver, TimeSpan.FromMilliseconds(milliseconds)).Until(d => (bool)((IJavaScriptExecutor)d).ExecuteScript(
                "return document.readyState === 'complete' && (!window.jQuery || jQuery.active === 0);"));
        }
    }

    /// <summary>
    /// Finds the first element of a control's tag on the browser's page; null when there is none.
    /// </summary>
    public class Find
    {
        private readonly IWebDriver _driver;

        public Find(IWebDriver driver)
        {
            this._driver = driver;
        }

        /// <summary>
        /// The first element whose text as shown on the page equals the given text.
        /// </summary>
        public T ByContent<T>(string text) where T : HtmlControl, new()
        {
            return First<T>(e => e.Text == text);
        }

        /// <summary>
        /// The first element that meets every clause of the expression.
        /// </summary>
        public T ByExpression<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            return First<T>(e => expression.Clauses.All(c => Value(e, c.Key) == c.Value));
        }

        private static string Value(IWebElement element, string name)
        {
            return name == "tagname" ? element.TagName
                : name == "TextContent" ? element.GetDomProperty("textContent") : element.GetDomAttribute(name);
        }

        private T First<T>(Func<IWebElement, bool> match) where T : HtmlControl, new()
        {
            T control = new T();
            control.Element = _driver.FindElements(By.TagName(control.TagName)).FirstOrDefault(match);
            return control.Element == null ? null : control;
        }
    }
}
