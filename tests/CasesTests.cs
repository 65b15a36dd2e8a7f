/*
 * Covers creating cases, the receipt page and the case list. NewCase is a shared helper: it opens
 * the new-case form, posts it with an optional attachment and reads the case number from the
 * receipt. The list test then uses that number to find its own row.
 */
using System.Text.RegularExpressions;
using Xunit;

public class CasesTests
{
    /// <summary>Saves a new case through NewCase.aspx and returns the number its receipt shows.</summary>
    public static async Task<int> NewCase(Site site, string name, string fileName = null)
    {
        await site.Get("NewCase.aspx?ref=Cases.aspx");
        // With no file name the byte array is null too, so Site.Post adds no file part; the u8
        // literal gives the UTF-8 bytes of the text.
        await site.Post("btnSaveCase", fileName, fileName == null ? null : "en bilaga"u8.ToArray(),
            ("txtCaseName", name), ("txtCaseDescription", "Beskrivning av " + name), ("cmbCasePriority", "1"));
        Assert.StartsWith("NewCaseReceipt.aspx", site.Path);
        // If the receipt shows no number, the empty group makes int.Parse throw and the test fails
        // there.
        return int.Parse(Regex.Match(site.Html, "lblCaseID\">(\\d+)<").Groups[1].Value);
    }

    [Fact]
    public async Task NewCaseSavesTheCaseAndItsFile()
    {
        var site = await Site.SignedIn("kund");
        var first = await NewCase(site, "Ingen bild");
        var name = "bilaga" + Guid.NewGuid().ToString("N");
        var second = await NewCase(site, "Med bilaga", name + ".txt");
        // Case 1 is seeded, so new numbers must exceed it and grow with each save.
        Assert.True(first > 1 && second > first);
        // Reads the site's upload directory directly, so the test must run on the same machine as
        // the site.
        var saved = Directory.GetFiles("/var/tmp/helpdesk-uploads", name + ".*.txt");
        // Exactly one saved file must match the Guid-unique name, and the part between the first
        // two dots must parse as a Guid.
        Assert.True(Guid.TryParse(Path.GetFileName(Assert.Single(saved)).Split('.')[1], out _));

        await site.Get("NewCase.aspx?ref=Cases.aspx");
        await site.Post("btnCancel");
        Assert.Equal("Cases.aspx", site.Path);
    }

    [Fact]
    public async Task ReceiptButtonsLeadOn()
    {
        var site = await Site.SignedIn("kund");
        // The receipt is reloaded in each pass because every button click leaves it.
        foreach (var (button, path) in new[] { ("btnNewCase", "NewCase.aspx"), ("btnStart", "Start.aspx"), ("btnCase", "Case.aspx?Id=1") })
        {
            await site.Get("NewCaseReceipt.aspx?Id=1");
            Assert.Contains("lblCaseID\">1<", site.Html);
            await site.Post(button);
            Assert.Equal(path, site.Path);
        }
    }

    [Fact]
    public async Task CaseListShowsStatusAndRolesAndOpensTheSelectedCase()
    {
        var site = await Site.SignedIn("kund");
        var id = await NewCase(site, "Listat ärende");
        // The expected row for a new case the customer created: its number, name, status Nytt and
        // B in the role span.
        var row = $"<td>{id}</td><td>Listat ärende</td><td>Nytt</td><td><span id=\"[^\"]*\">B</span>";
        Assert.Matches(row, await site.Get("Cases.aspx"));
        // The trailing $ makes Site.Post raise a postback with cmbShowCases as target and an empty
        // argument; with this selection the new case's row must disappear.
        await site.Post("cmbShowCases$", ("cmbShowCases", "8,9,10,11,12"));
        Assert.DoesNotMatch(row, site.Html);

        site = await Site.SignedIn("handlaggare");
        await site.Get("Cases.aspx");
        var html = await site.Post("cmbShowCases$", ("cmbShowCases", "0,1,2,3,4,5,6,7,8,9,10,11,12"));
        Assert.Matches("<td>1</td><td>Skrivaren skriver inte ut</td><td>[^<]+</td><td><span id=\"[^\"]*\">H</span>", html);
        // Index 1 takes the number from the second row's first cell.
        var second = Regex.Matches(html, "<td>(\\d+)</td><td>")[1].Groups[1].Value;
        // Target GridView1 with argument Select$1 selects row index 1, the same second row.
        await site.Post("GridView1$Select$1");
        await site.Post("btnShowCase");
        Assert.Equal($"Case.aspx?Id={second}&ref=Cases.aspx", site.Path);
    }
}
