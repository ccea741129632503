/*
 * Tests raising a WFH request for another employee: finding them with the picker, the status and
 * mail recipient that depend on who raises it, and the refusal of an employee who is not eligible.
 */
using Xunit;

public class RaiseForOthersTests
{
    /// <summary>
    /// Adds the chosen employee's code, name and EmpAutoID to a submit form whose From and To dates
    /// are the same day.
    /// </summary>
    static Dictionary<string, string> ForEmployee(string date, string remarks, string code, string name, string id)
    {
        var form = WFHFormTests.Form("btn_Submit", date, date, remarks: remarks);
        form["txt_EmployeeId"] = code;
        form["txt_Name"] = name;
        form["hdnEmployeeId"] = id;
        return form;
    }

    [Fact]
    public void PickerFindsEmployeeByPartOfName()
    {
        var site = WFHFormTests.OpenForm("H001");
        Assert.Contains("txt_EmployeeId", site.Page);
        site.Get("Transactions/TA_UI_Transactions_EmployeeSearch.aspx");
        site.Post(new() { ["txt_SearchName"] = "sha", ["btn_Search"] = "Search" });
        // The result passes the code, name and EmpAutoID to the page's pick script.
        Assert.Contains("pick('E001', 'Asha Rao', 1)", site.Page);
    }

    [Theory]
    [InlineData("M001", "26/01/2027", "2027-01-26", "Forwarded", "sam@example.com")]  // E001's reporting authority
    [InlineData("S001", "27/01/2027", "2027-01-27", "Approved", "asha@example.com")]  // E001's sanction authority
    [InlineData("H001", "28/01/2027", "2027-01-28", "Pending", "mira@example.com")]
    public void RequestForEmployeeTakesStatusAndRecipientFromRaiser(string raiser, string date, string storedDate, string status, string recipient)
    {
        var site = WFHFormTests.OpenForm(raiser);
        // The remarks carry the raiser's code, so this case's list row and mail can be told apart
        // from the others.
        site.Post(ForEmployee(date, "raised by " + raiser, "E001", "Asha Rao", "1"));
        site.Get("Transactions/TA_UI_Transactions_WFHList.aspx");
        Assert.Contains($"<td>E001</td><td>Asha Rao</td><td>{storedDate} Full Day</td><td>Personal</td><td>raised by {raiser}</td><td>{status}</td>", site.Page);
        var mail = Site.Mail("raised by " + raiser);
        Assert.Contains("To: " + recipient, mail);
        Assert.Contains("Asha Rao | L1 - " + status, mail);
    }

    [Fact]
    public void NonEligibleEmployeeIsRefused()
    {
        var site = WFHFormTests.OpenForm("H001");
        // E002 is the seeded employee who is not eligible for WFH.
        site.Post(ForEmployee("29/01/2027", "raised for Ben", "E002", "Ben Ng", "2"));
        Assert.Contains("alert('The selected employee is not eligible for Work From Home.')", site.Page);
        site.Get("Transactions/TA_UI_Transactions_WFHList.aspx");
        // Nothing was stored for the refused request.
        Assert.DoesNotContain("raised for Ben", site.Page);
    }
}
