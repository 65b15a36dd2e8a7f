/*
 * Exercises the public info, FAQ and knowledge-base lists and search without signing in. Headers
 * holds the seeded items in id order, two per page kind, so the page whose first index is i lists
 * headers i and i+1, and an item's infoid is its index plus one.
 */
using System.Text.RegularExpressions;
using Xunit;

public class InfoTests
{
    static readonly string[] Headers = { "Driftstörning i e-posten", "Nytt lösenordskrav", "Hur byter jag lösenord?",
        "Hur ansluter jag till skrivaren?", "Skrivaren visar pappersstopp", "VPN ansluter inte" };

    [Fact]
    public async Task ListsShowTheirKindAndItemsGoBack()
    {
        var site = new Site();
        foreach (var (page, first) in new[] { ("info.aspx", 0), ("faq.aspx", 2), ("kb.aspx", 4) })
        {
            var html = await site.Get(page);
            for (var i = 0; i < Headers.Length; i++)
                Assert.Equal(i == first || i == first + 1, html.Contains($"&ref={page}\">{Headers[i]}</a>"));

            // Opens the first item of the pair with ref=Start.aspx, so Go back must land there.
            html = await site.Get($"{page}?infoid={first + 1}&ref=Start.aspx");
            Assert.Contains($"<h2>{Headers[first]}</h2>", html);
            Assert.DoesNotContain($">{Headers[first + 1]}</a>", html);
            await site.Post("btnGoBack");
            Assert.Equal("Start.aspx", site.Path);
        }
        // A ref pointing at another host is not followed; Go back falls back to default.aspx
        // instead.
        await site.Get("faq.aspx?infoid=3&ref=//example.org");
        await site.Post("btnGoBack");
        Assert.Equal("default.aspx", site.Path);
    }

    [Fact]
    public async Task SearchListsTheMatchingRows()
    {
        var site = new Site();
        // Collects the infoid of every result link that carries ref=Search.aspx, in page order.
        string[] Found(string html) => Regex.Matches(html, "infoid=(\\d+)&ref=Search.aspx").Select(m => m.Groups[1].Value).ToArray();
        await site.Get("Search.aspx");
        Assert.Equal(new[] { "4", "5" }, Found(await site.Post("btnSearch", ("txtSearch", "skrivaren"))));
        // The SearchStr query fills the search box and lists the same results without a post.
        var html = await site.Get("Search.aspx?SearchStr=skrivaren");
        Assert.Matches("value=\"skrivaren\" name=\"[^\"]*txtSearch\"", html);
        Assert.Equal(new[] { "4", "5" }, Found(html));
        site = new Site();
        await site.Get("Search.aspx");
        // A fresh session posts with the box empty, and no result links are expected.
        Assert.Empty(Found(await site.Post("btnSearch")));
    }
}
