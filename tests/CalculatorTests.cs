/*
 * Xunit tests press labels through the shared static Program and check the display text that the
 * last press returns.
 */
using Xunit;

public class CalculatorTests {
    static string Press(params string[] labels) {
        // The display and buttons are static and shared between tests, so each sequence starts
        // with C to clear text left by earlier presses.
        string text = Program.Press("C");
        foreach (string label in labels) { text = Program.Press(label); }
        return text;
    }

    [Fact]
    public void DigitsAndOperatorsAppend() {
        Assert.Equal("12+\n3", Press("1", "2", "+", "3"));
    }

    [Fact]
    public void CEmpties() {
        Assert.Equal("", Press("1", "C"));
    }

    [Fact]
    public void DRemovesTheLastCharacter() {
        Assert.Equal("12", Press("1", "2", "3", "D"));
        Assert.Equal("", Press("D"));
    }

    [Fact]
    public void CEKeepsTheFirstLine() {
        Assert.Equal("12+\n", Press("1", "2", "+", "3", "-", "4", "CE"));
        Assert.Equal("", Press("1", "2", "CE"));
    }

    [Fact]
    public void EqualsShowsTheServersAnswer() {
        Assert.Equal("1", Press("1", "="));
        // Main never runs under the tests, so the server is started here, after the check made
        // without it.
        CalcServer.Start();
        Assert.Equal("15", Press("1", "2", "+", "3", "="));
    }
}
