/*
 * A coded step for a data-driven test that reads the current data row's ForIntermediateStep value
 * and, when that value is present, logs it and runs the ClickProduct test from inside this one.
 * The Pages property gives access to the page wrappers bound to the current manager.
 */
namespace TestProjectForTelerik_BigReport
{
    using ArtOfTest.Common.UnitTesting;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using ArtOfTest.WebAii.ObjectModel;
    using ArtOfTest.WebAii.TestTemplates;
    using System.Security.Permissions;
    
    
    public class IntermediateStep : BaseWebAiiTest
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
                    // Built once per test instance on first access, using whatever Manager.Current
                    // is at that moment; later reads reuse it.
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }
        
        /// <summary>
        /// Step to specify which test next according to 'Data Driven'
        /// </summary>
        [CodedStep(@"Step to specify which test next according to 'Data Driven'")]
        public void IntermediateStep_nextTest()
        {
            string forIntermediateStep = Data["ForIntermediateStep"].ToString();
            // Rows whose value is empty skip the nested test entirely, so only rows that fill this
            // column branch into ClickProduct.
            if (!string.IsNullOrEmpty(forIntermediateStep))
            {
                Log.WriteLine(forIntermediateStep);
                // Runs the named test file as a nested test of this step.
                ExecuteTest("ClickProduct.tstest");
            }
        }
    }
}
