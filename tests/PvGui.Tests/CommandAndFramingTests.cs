using System.Collections.Specialized;
using Ion.Tools.Common;
using Xunit;

namespace PvGui.Tests;

public class CommandAndFramingTests
{
    [Fact]
    public void ParseReadsEveryLineAndKeepsEscapedValuesWhole()
    {
        var json = "{\"a\":\"x&y=z%\",\"b\":\"line\\nbreak\"}";
        var text = Command.Format("pv-module", new NameValueCollection { { "pv-module", json } }) + "\r\n\r\nguid?id=P1&empty\n";

        var commands = Command.Parse(text).ToList();

        Assert.Equal(new[] { "pv-module", "guid" }, commands.Select(c => c.Verb));
        Assert.Equal(json, Uri.UnescapeDataString(commands[0].Arguments["pv-module"]));
        Assert.Equal("P1", commands[1].Arguments["id"]);
        Assert.Equal(string.Empty, commands[1].Arguments["empty"]);
    }

    [Fact]
    public void ParseOfNothingGivesNoCommand()
    {
        Assert.Empty(Command.Parse(null));
        Assert.Empty(Command.Parse("\n?x=1\n"));
    }

    [Fact]
    public async Task FramesArriveWholeAndSeparateAndEndWithTheStream()
    {
        var large = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
        using var stream = new MemoryStream();
        await PipeMessage.WriteAsync(stream, large);
        await PipeMessage.WriteAsync(stream, new byte[] { 42 });
        await PipeMessage.WriteAsync(stream, Array.Empty<byte>());
        stream.Position = 0;

        Assert.Equal(large, await PipeMessage.ReadAsync(stream));
        Assert.Equal(new byte[] { 42 }, await PipeMessage.ReadAsync(stream));
        Assert.Empty(await PipeMessage.ReadAsync(stream));
        Assert.Null(await PipeMessage.ReadAsync(stream));
    }

    [Fact]
    public async Task TruncatedFrameReadsAsClosedPipe()
    {
        using var full = new MemoryStream();
        await PipeMessage.WriteAsync(full, new byte[] { 1, 2, 3, 4, 5 });
        using var truncated = new MemoryStream(full.ToArray(), 0, 6);

        Assert.Null(await PipeMessage.ReadAsync(truncated));
    }

    [Theory]
    [InlineData(@"pipe\pvdb\4312", @"pvdb\4312")]
    [InlineData(@"\\.\pipe\pvdb\4312", @"pvdb\4312")]
    [InlineData(@"pvdb\4312", @"pvdb\4312")]
    public void PipeAddressGivesThePipeName(string address, string name)
    {
        Assert.Equal(name, PipeMessage.GetPipeName(address));
    }
}
