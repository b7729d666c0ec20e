/*
 * Writes an Octave function into a new temporary folder whose name contains an apostrophe, runs
 * Main with a call and that folder, and checks the file the function wrote.
 */
using System.IO;
using Xunit;

public class StepTests
{
    [Fact]
    public void RunsTheFunctionInItsFolder()
    {
        var folder = Directory.CreateTempSubdirectory("it's").FullName;
        File.WriteAllText(Path.Combine(folder, "writeout.m"),
            "function writeout(text)\n  f = fopen('out.txt', 'w'); fprintf(f, '%s', text); fclose(f);\nend\n");

        Assert.Equal(0, Example.Program.Main(new[] { "writeout('hello')", folder }));
        Assert.Equal("hello", File.ReadAllText(Path.Combine(folder, "out.txt")));
    }
}
