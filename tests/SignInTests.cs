/*
 * Checks the start page signed out and signed in, sign-in with right and wrong passwords, and
 * sign-out. Site.SignedIn posts the user name as the password unless one is given.
 */
using Xunit;

public class SignInTests
{
    [Fact]
    public async Task StartPageShowsInfoAndFaqAndTheSignedOutMenu()
    {
        var html = await new Site().Get("default.aspx");
        Assert.Contains("Driftstörning i e-posten", html);
        Assert.Contains("Hur byter jag lösenord?", html);
        Assert.DoesNotContain("Skrivaren visar pappersstopp", html);
        Assert.Contains("divCaseNotLoggedin\"><a href=\"LoginPage.aspx\"", html);
        Assert.DoesNotContain("Cases.aspx", html);
    }

    [Fact]
    public async Task RightPasswordSignsInAndWrongOneDoesNot()
    {
        var site = await Site.SignedIn("kund");
        // Extra query parameters show that the current page's URL is URL-encoded into the new-case
        // link's ref.
        var html = await site.Get("Start.aspx?a=1&b=2");
        Assert.Contains("style=\"display:visible;\"", html);
        Assert.Contains("1 Skrivaren skriver inte ut", html);
        Assert.Contains("<a href=\"Cases.aspx\">", html);
        Assert.Contains("NewCase.aspx?ref=Start.aspx%3fa%3d1%26b%3d2", html);

        // A wrong password for kund, and aduser tried with its own name as password; both must
        // fail.
        foreach (var (user, password) in new[] { ("kund", "fel"), ("aduser", "aduser") })
        {
            site = await Site.SignedIn(user, password);
            Assert.Contains("Inloggningen misslyckades", site.Html);
            Assert.DoesNotContain("Case.aspx?Id", await site.Get("Start.aspx"));
            await site.Get("Cases.aspx");
            // StartsWith because the redirect to the login page carries a query string.
            Assert.StartsWith("LoginPage.aspx", site.Path);
        }
    }

    [Fact]
    public async Task SignOutEndsTheSession()
    {
        var site = await Site.SignedIn("kund");
        await site.Post("btnLogout");
        Assert.StartsWith("LoginPage.aspx", site.Path);
        await site.Get("Cases.aspx");
        Assert.StartsWith("LoginPage.aspx", site.Path);
        // After sign-out the start page renders its case area hidden.
        Assert.Contains("visibility:hidden", await site.Get("Start.aspx"));
    }
}
