// Stand-in for the framework's test base, its assertion and the runner's part that runs a test.
namespace ArtOfTest.Common.UnitTesting
{
    public static class Assert
    {
        /// <summary>
        /// Fails the step with the message when the value is null.
        /// </summary>
        public static void IsNotNull(object value, string message)
        {
            if (value == null)
            {
                throw new Exception(message);
            }
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design.Execution;

    /// <summary>
    /// Marks a method as a step of the test.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
        }
    }

    /// <summary>
    /// A test's code-behind: its steps read the current data row and write to the run's log.
    /// </summary>
    public class BaseWebAiiTest
    {
        public Browser ActiveBrowser
        {
            get { return Manager.Current.ActiveBrowser; }
        }

        public IReadOnlyDictionary<string, string> Data { get; internal set; }

        public TextWriter Log { get; internal set; } = Console.Out;

        /// <summary>
        /// Runs another test of this test's assembly with the same data row and log.
        /// </summary>
        public void ExecuteTest(string testFile)
        {
            TestRunner.Run(GetType().Assembly, testFile, Data, Log);
        }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    using System.Reflection;

    /// <summary>
    /// The runner's part: runs one test with one data row.
    /// </summary>
    public static class TestRunner
    {
        /// <summary>
        /// The test file's name without ".tstest" names its class in the assembly; its coded steps run in the
        /// order they are written, and an exception from a step passes out unwrapped.
        /// </summary>
        public static void Run(Assembly assembly, string testFile, IReadOnlyDictionary<string, string> data, TextWriter log)
        {
            string name = Path.GetFileNameWithoutExtension(testFile);
            Type type = assembly.GetTypes().Single(t => t.Name == name);
            BaseWebAiiTest test = (BaseWebAiiTest)Activator.CreateInstance(type);
            test.Data = data;
            test.Log = log;
            foreach (MethodInfo step in type.GetMethods().Where(m => m.IsDefined(typeof(CodedStepAttribute))).OrderBy(m => m.MetadataToken))
            {
                step.Invoke(test, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
