using Xunit;

// The keyword filter with the project's tables (KeywordsFilterConfig: badword, cheat, scam, admin;
// SymbolsConfig: space . * _ - !), as GameMain loads them at the start.
public class KeywordsFilterTests
{
    [Fact]
    public void BannedWordsAreStarredInAnyCaseAndTheSymbolsStayInPlace()
    {
        Game.Boot();
        KeywordsFilterManager filter = KeywordsFilterManager.Instance;
        Assert.True(filter.FilterIllegalityWords("No CHEAT here!", out string masked));
        Assert.Equal("No ***** here!", masked);
        Assert.Equal("**** and ****", filter.FilterIllegalityWords("Scam and scam"));
        Assert.False(filter.FilterIllegalityWords("Hello there", out string clean));
        Assert.Equal("Hello there", clean);
    }

    [Fact]
    public void AWordSplitBySymbolsIsStillFound()
    {
        Game.Boot();
        KeywordsFilterManager filter = KeywordsFilterManager.Instance;
        Assert.Equal("*-*-*-*-*", filter.FilterIllegalityWords("c-h-e-a-t"));
        Assert.True(filter.ContainIllegalityWords("s.c.a.m"));
        Assert.False(filter.ContainIllegalityWords("Hello there"));
    }
}
