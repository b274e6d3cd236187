/*
 * Runs console programs in-process: each assembly is loaded by name and its entry point is invoked
 * with Console input and output redirected, then the printed text is checked. Console.SetIn and
 * SetOut replace process-wide streams, and the object pool is a single instance for the process,
 * so test parallelization is turned off for the whole assembly.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs each console program's own entry point with typed input and reads what it prints.
    /// </summary>
    public class ProgramTests
    {
        internal static string Run(string assembly, string input = "")
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            MethodInfo main = Assembly.Load(assembly).EntryPoint;
            // Main may be declared with or without a string array parameter, and an empty array is
            // passed when it takes one.
            main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
            // Line endings are folded to \n so the expected strings hold on any platform.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void ReflectionReadsMessageOnBothClasses()
        {
            Assert.Equal("Hello World\nHello World\n", Run("Reflection"));
        }

        [Fact]
        public void StaticIllusionsPrintsMessageAroundNewStatic2()
        {
            Assert.Equal("Hello World\nHello World\n", Run("StaticIllusions"));
        }

        [Fact]
        public void StaticLocalCountsOneToTen()
        {
            string[] lines = Run("StaticLocalVB").TrimEnd().Split('\n');
            Assert.Equal(10, lines.Length);
            Assert.Equal("Count = 1", lines[0]);
            Assert.Equal("Count = 10", lines[9]);
        }

        [Theory]
        [InlineData("BeforeFieldInitVB")]
        [InlineData("BeforeFieldInit")]
        public void BenchmarkTimesBothClasses(string assembly)
        {
            Assert.Matches(@"^TestStaticPropertyAccess : Static1 took [\d.]+ ms\nTestStaticPropertyAccess : Static2 took [\d.]+ ms\n$",
                Run(assembly, "\n"));
        }

        [Fact]
        public void MemoryStreamingReplacesWords()
        {
            string output = Run("MemoryStreaming", "\n");
            // Besides checking the text's length and how it starts, these checks require both
            // replaced words to be gone and no NUL characters to be left in the result.
            Assert.StartsWith("Length of sample text is 1262\nResult: Fourscore", output);
            Assert.Contains("new country, conceived in freedom and", output);
            Assert.Contains("new birth of freedom", output);
            Assert.DoesNotContain("nation", output);
            Assert.DoesNotContain("liberty", output);
            Assert.DoesNotContain("\0", output);
            // EndsWith means the prompt is the last thing printed, with no line break after it.
            Assert.EndsWith("Press Enter to exit.", output);
        }
    }
}
