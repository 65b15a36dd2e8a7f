/*
 * Drives seeded case 1 through signed-in sessions for different users. It checks that the handler
 * sees the edit buttons and the customer does not, that events and uploads show up on the case,
 * that Save keeps an edit and Don't save drops it, that finishing sets Klart, and that the
 * decision maker's buttons switch the status. All tests share the one running site and case 1, so
 * each added text carries a Guid to keep rows from earlier runs from satisfying a match.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The seeded case 1: kund orders it, handlaggare handles it, chef decides on it.</summary>
public class CaseTests
{
    [Fact]
    public async Task HandlerSeesTheCaseAndMayEditItAndTheCustomerMayNot()
    {
        var site = await Site.SignedIn("handlaggare");
        var html = await site.Get("Case.aspx?Id=1&ref=Cases.aspx");
        Assert.Contains("Ärende 1: Skrivaren skriver inte ut", html);
        // Any of the four statuses is accepted because other tests in this class change case 1's
        // status and their run order is not fixed.
        Assert.Matches("Status: (Nytt|Klart|Godkänt|Ej Godkänt)<", html);
        Assert.Contains("Hans Handläggare: Handläggare", html);
        Assert.Contains("Karin Kund: Beställare", html);
        Assert.Contains("Cecilia Chef: Beslutsfattare", html);
        // The name and id prefixes vary with the control's naming container, so only the ending
        // and the button caption are pinned.
        Assert.Matches("name=\"[^\"]*btnSave\" value=\"Spara\" id=\"[^\"]*\" />", html);
        Assert.Matches("name=\"[^\"]*btnFinishCase\" value=\"[^\"]*\" id=\"[^\"]*\" />", html);

        // A separate session signed in as the customer, which must see the case but get neither
        // button.
        html = await (await Site.SignedIn("kund")).Get("Case.aspx?Id=1");
        Assert.Contains("Ärende 1: Skrivaren skriver inte ut", html);
        Assert.DoesNotContain("btnSave", html);
        Assert.DoesNotContain("btnFinishCase", html);
    }

    [Fact]
    public async Task EventsAreAddedWithTheirUser()
    {
        var site = await Site.SignedIn("kund");
        // The Get is required first because Post reads the hidden fields and the form action from
        // the page last loaded.
        await site.Get("Case.aspx?Id=1");
        var first = "Första " + Guid.NewGuid();
        var second = "Andra " + Guid.NewGuid();
        await site.Post("btnAddCaseEvent", ("txtCaseEventText", first));
        await site.Post("btnAddCaseEvent", ("txtCaseEventText", second));
        // (.|\n)* lets the second row sit on a later line, so this checks both texts, their order
        // and that each row shows the posting user's login name.
        Assert.Matches($"<td>kund</td><td>{first}</td>(.|\\n)*<td>kund</td><td>{second}</td>", await site.Get("Case.aspx?Id=1"));
    }

    [Fact]
    public async Task UploadedDocumentIsListedWithItsEvent()
    {
        var site = await Site.SignedIn("kund");
        await site.Get("Case.aspx?Id=1");
        var name = "skarmbild" + Guid.NewGuid().ToString("N");
        // The upload is posted twice, first with no file and then with three bytes; only the page
        // returned by the second post is checked.
        await site.Post("btnUpload");
        await site.Post("btnUpload", name + ".png", new byte[] { 1, 2, 3 });
        // site.Html is the page the upload post returned, so the listing is checked without
        // reloading.
        Assert.Contains($"<td>{name}</td>", site.Html);
        Assert.Contains($"<td>Fil: {name} lades till ärendet</td>", site.Html);
    }

    [Fact]
    public async Task SaveKeepsTheEditAndDontSaveDropsIt()
    {
        var site = await Site.SignedIn("handlaggare");
        await site.Get("Case.aspx?Id=1");
        var description = "Beskrivning " + Guid.NewGuid();
        var solution = "Lösning " + Guid.NewGuid();
        await site.Post("btnSave", ("txtDescription", description), ("txtSolution", solution));
        // The changed description is posted with Don't save; neither the response nor the reload
        // below may show it.
        await site.Post("btnDontSave", ("txtDescription", "Osparad ändring"));
        Assert.DoesNotContain("Osparad ändring", site.Html);
        var html = await site.Get("Case.aspx?Id=1");
        // Requiring the closing tag right after the text shows it ends the textarea content, not
        // just appears somewhere.
        Assert.Contains(description + "</textarea>", html);
        Assert.Contains(solution + "</textarea>", html);
    }

    [Fact]
    public async Task FinishCaseSavesTheSolutionAndSetsDone()
    {
        var site = await Site.SignedIn("handlaggare");
        await site.Get("Case.aspx?Id=1");
        await site.Post("btnFinishCase");
        // site.Path comes from the final request URI, so this is where the redirect landed, with a
        // ref pointing back to the case.
        Assert.Equal("FinishCase.aspx?CaseId=1&ref=Case.aspx?Id=1", site.Path);
        var solution = "Avslutad " + Guid.NewGuid();
        await site.Post("btnFinish", ("txtSolution", solution));
        // Go back follows that ref, which takes the test back to Case.aspx?Id=1.
        await site.Post("btnGoBack");
        Assert.Equal("Case.aspx?Id=1", site.Path);
        Assert.Contains("Status: Klart<", site.Html);
        Assert.Contains(solution + "</textarea>", site.Html);
    }

    [Fact]
    public async Task DecisionMakerApprovesAndDisapproves()
    {
        var site = await Site.SignedIn("chef");
        // Group 1 captures the textarea text up to the next tag, so the test can later show that
        // approving and disapproving leave the description unchanged.
        var description = Regex.Match(await site.Get("Case.aspx?Id=1"), "txtDescription\"[^>]*>([^<]*)<").Groups[1].Value;
        await site.Post("btnApproved");
        Assert.Contains("Status: Godkänt<", site.Html);
        // Posted from the page the approval returned, so its hidden fields carry on.
        await site.Post("btnNotApproved");
        Assert.Contains("Status: Ej Godkänt<", site.Html);
        Assert.Contains(description + "</textarea>", site.Html);
    }
}
