// Does the test runner's part: opens the page and runs the test once for each row of its data file.
namespace TestProjectForTelerik_BigReport.Example
{
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design.Execution;

    /// <summary>
    /// dotnet run --project example -- &lt;test file&gt; &lt;data file&gt; &lt;page address&gt;
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string[] lines = File.ReadAllLines(args[1]);
            string[] header = lines[0].Split(',');
            int failed = 0;
            using (Manager manager = new Manager())
            {
                manager.LaunchNewBrowser();
                foreach (string line in lines.Skip(1))
                {
                    Dictionary<string, string> row = header.Zip(line.Split(',')).ToDictionary(p => p.First, p => p.Second);
                    manager.ActiveBrowser.NavigateTo(args[2]);
                    try
                    {
                        TestRunner.Run(typeof(Pages).Assembly, args[0], row, Console.Out);
                        Console.WriteLine("passed " + manager.ActiveBrowser.Url);
                    }
                    catch (Exception e)
                    {
                        failed++;
                        Console.WriteLine("failed: " + e.Message);
                    }
                }
            }
            return failed == 0 ? 0 : 1;
        }
    }
}
