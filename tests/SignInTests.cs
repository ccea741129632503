/*
 * Checks that a known code reaches the landing page, and that an unknown code is refused and later
 * pages still send the client to login.
 */
using Xunit;

public class SignInTests
{
    [Fact]
    public void SeededCodeReachesLandingPageAndPagesOpen()
    {
        var site = Site.SignIn("E001");
        Assert.EndsWith("/Transactions/TransactionLandingPage.aspx", site.Address.AbsolutePath);
        site.Get("Transactions/TransactionLandingPage.aspx");
        Assert.Contains("WFH requests", site.Page);
    }

    [Fact]
    public void UnknownCodeIsRefusedAndPagesGoToLogin()
    {
        var site = Site.SignIn("X999");
        Assert.EndsWith("/Login.aspx", site.Address.AbsolutePath);
        Assert.Contains("Unknown employee code.", site.Page);
        // No session values were set, so the client is sent back to login.
        site.Get("Transactions/TransactionLandingPage.aspx");
        Assert.EndsWith("/Login.aspx", site.Address.AbsolutePath);
    }
}
