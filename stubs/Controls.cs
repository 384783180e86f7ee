// Stand-in for the framework's HTML controls, page objects and find expressions.
namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    using OpenQA.Selenium;

    /// <summary>
    /// An element of the page, of one tag.
    /// </summary>
    public abstract class HtmlControl
    {
        public abstract string TagName { get; }

        public IWebElement Element { get; set; }
    }

    public class HtmlAnchor : HtmlControl
    {
        public override string TagName
        {
            get { return "a"; }
        }

        public void Click()
        {
            Element.Click();
        }
    }

    public class HtmlImage : HtmlControl
    {
        public override string TagName
        {
            get { return "img"; }
        }
    }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    /// <summary>
    /// Clauses "name=value": tagname is the tag, TextContent the text content, any other name an attribute.
    /// </summary>
    public class HtmlFindExpression
    {
        public HtmlFindExpression(string[] clauses)
        {
            this.Clauses = clauses.Select(c => c.Split('=', 2)).Select(p => KeyValuePair.Create(p[0], p[1])).ToArray();
        }

        public KeyValuePair<string, string>[] Clauses { get; }
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.ObjectModel;

    /// <summary>
    /// A page object; elements are found through the given Find, never through the url.
    /// </summary>
    public class HtmlPage
    {
        private readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            this._find = find;
        }

        public T Get<T>(HtmlFindExpression expression) where T : HtmlControl, new()
        {
            return _find.ByExpression<T>(expression);
        }
    }
}
