using System.Collections.Specialized;
using Ion.Tools.Common;
using Xunit;

namespace PvGui.Tests;

public class CommandParseTests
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
}
