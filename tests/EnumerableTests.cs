/*
 * Tests Select, Min and Max from the assembly aliased lib, and runs the example program with
 * console output captured. Select is expected to defer both enumeration and its null-argument
 * checks until MoveNext.
 */
extern alias lib;
using System;
using System.Collections.Generic;
using System.IO;
using lib::System.Linq;
using Xunit;

public class EnumerableTests
{
    [Fact]
    public void SelectIsLazyAndWalksTheSourceEachTime()
    {
        var source = new List<int> { 1, 2 };
        var doubled = source.Select(x => x * 2);
        // Items added after Select still appear, since each enumeration walks the list again.
        source.Add(3);
        Assert.Equal(new[] { 2, 4, 6 }, doubled);
        source.Add(4);
        Assert.Equal(new[] { 2, 4, 6, 8 }, doubled);

        var noSource = ((int[])null).Select(x => x);
        Assert.Equal("source", Assert.Throws<ArgumentNullException>(() => noSource.GetEnumerator().MoveNext()).ParamName);
        var noSelector = source.Select<int, int>(null);
        Assert.Equal("selector", Assert.Throws<ArgumentNullException>(() => noSelector.GetEnumerator().MoveNext()).ParamName);
    }

    [Fact]
    public void MinFindsTheSmallest()
    {
        Assert.Equal(-3, new[] { 7, -3, 12 }.Min());
        Assert.Equal(int.MaxValue, new[] { int.MaxValue }.Min());
        Assert.Equal(1, new[] { "abc", "d", "ef" }.Min(s => s.Length));
        // Empty input throws ArgumentException rather than returning a default.
        Assert.Throws<ArgumentException>(() => new int[0].Min());
        Assert.Throws<ArgumentNullException>(() => ((int[])null).Min());
    }

    [Fact]
    public void MaxFindsTheLargest()
    {
        Assert.Equal(-2, new[] { -5, -2 }.Max());
        Assert.Equal(3, new[] { "abc", "d", "ef" }.Max(s => s.Length));
        Assert.Throws<ArgumentException>(() => new int[0].Max());
    }

    [Fact]
    public void ExamplePrintsTheBoundsOfItsArguments()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Arguments 7, -3, 12 give min -3 and max 12; their lengths 1, 2, 2 give shortest 1,
        // longest 2.
        AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe"), new[] { "7", "-3", "12" });
        // Carriage returns are stripped so the check holds on any line ending.
        Assert.Equal("min -3, max 12\nshortest 1, longest 2\n", output.ToString().Replace("\r", ""));
    }
}
