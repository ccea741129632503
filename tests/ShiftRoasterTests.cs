/*
 * Checks that choosing a shift for the second pattern sets that column to the shift in every
 * roster row.
 */
using Xunit;

public class ShiftRoasterTests
{
    [Fact]
    public void PatternChangeSetsTheColumnOfEveryRosterRow()
    {
        var site = Site.SignIn("M001");
        var roster = site.Get("Masters/ShiftRoaster.aspx");
        var rosterAddress = site.Address;
        Assert.Contains("<td>E002</td><td>2</td><td>1</td><td>1</td><td>3</td>", roster);

        site.Get("Masters/ShiftRoasterServer.aspx?ddlno=2&newvalue=3");
        (site.Page, site.Address) = (roster, rosterAddress);
        site.Post(new() { ["ddl2"] = "3" });
        Assert.Contains("<td>E001</td><td>1</td><td>3</td><td>2</td><td>2</td>", site.Page);
        Assert.Contains("<td>E002</td><td>2</td><td>3</td><td>1</td><td>3</td>", site.Page);
        Assert.Contains("<td>M001</td><td>1</td><td>3</td><td>2</td><td>1</td>", site.Page);
    }
}
