/*
 * Tests the WFH add form: who may open it, the clubbing-limit warning, each submit alert, storing
 * a request and mailing it, and cancel. OpenForm signs in and loads the form; Form builds the
 * posted fields, with the pressed button's name as both key and value.
 */
using Xunit;

public class WFHFormTests
{
    public static Site OpenForm(string code)
    {
        var site = Site.SignIn(code);
        site.Get("Transactions/TA_UI_Transactions_WFHAdd.aspx");
        return site;
    }

    /// <summary>
    /// The defaults give Full Day at both ends, reason Personal and empty remarks.
    /// </summary>
    public static Dictionary<string, string> Form(string button, string from, string to, string sessionFrom = "Full Day",
                                                  string sessionTo = "Full Day", string reason = "Personal", string remarks = "") =>
        new()
        {
            [button] = button, ["txt_FromDate"] = from, ["txt_ToDate"] = to, ["ddl_SessionFrom"] = sessionFrom,
            ["ddl_SessionTo"] = sessionTo, ["ddl_WFHReason"] = reason, ["txt_Remarks"] = remarks
        };

    [Fact]
    public void SelfServeFormOpensWithResourceTextsAndNoEmployeeRows()
    {
        var site = OpenForm("E001");
        Assert.Contains("<span id=\"lbl_FromDate\">From Date *</span>", site.Page);
        // A self-serve form has no fields for choosing another employee.
        Assert.DoesNotContain("txt_EmployeeId", site.Page);
    }

    [Theory]
    [InlineData("E003")] // a group without the right
    [InlineData("E002")] // not WFH-eligible
    public void UsersWhoMayNotRaiseWFHLandOnLandingPage(string code)
    {
        // The test reads only the address where the redirects end.
        Assert.EndsWith("/TransactionLandingPage.aspx", OpenForm(code).Address.AbsolutePath);
    }

    // E001 has used the one clubbed day that 2026 allows, none of 2027.
    [Theory]
    [InlineData("14/12/2026", "Full Day", true)]     // Monday: the day before is a Sunday
    [InlineData("14/12/2026", "Second Half", false)]
    [InlineData("18/12/2026", "Second Half", true)]  // Friday: the day after is a Saturday
    [InlineData("18/12/2026", "First Half", false)]
    [InlineData("24/12/2026", "Full Day", true)]     // the day after is a holiday
    [InlineData("10/12/2026", "First Half", true)]   // the day before is E001's leave
    [InlineData("16/12/2026", "Full Day", false)]
    [InlineData("18/01/2027", "Full Day", false)]
    public void CheckLimitWarnsWhenClubbedDaysPassTheAllowance(string date, string session, bool warns)
    {
        // With that year's one allowed day already used, any clubbed date in it goes past the
        // allowance, so the warning follows the classification; the next year's date stays under
        // the limit.
        var site = OpenForm("E001");
        site.Post(Form("btn_CheckLimit", date, date, session));
        Assert.Equal(warns, site.Page.Contains("beyond the annual allowance of 1."));
    }

    [Fact]
    public void CheckLimitOnBadDateAlerts()
    {
        var site = OpenForm("E001");
        // A day that does not exist in its month cannot be parsed.
        site.Post(Form("btn_CheckLimit", "31/02/2026", "31/02/2026"));
        Assert.Contains("alert('Please enter valid dates", site.Page);
    }

    [Theory]
    [InlineData("20/01/2027", "20/01/2027", "Full Day", "", "", "Please select a Reason")]
    [InlineData("20/01/2027", "20/01/2027", "Full Day", "Others", "", "Remarks are required")]
    [InlineData("20/01/2027", "21/01/2027", "First Half", "Personal", "", "Last Date Session must be Full Day")]
    [InlineData("14/12/2026", "14/12/2026", "Full Day", "Personal", "", "Please acknowledge the annual clubbing limit")]
    public void SubmitAlertsOnEachValidation(string from, string to, string sessionTo, string reason, string remarks, string alert)
    {
        var site = OpenForm("E001");
        site.Post(Form("btn_Submit", from, to, "Full Day", sessionTo, reason, remarks));
        // Each case fails exactly one check; the last passes the others but leaves the limit
        // unacknowledged on a clubbed day.
        Assert.Contains("alert('" + alert, site.Page);
    }

    [Fact]
    public void SubmitStoresRequestAndMailsReportingAuthority()
    {
        var site = OpenForm("E001");
        // The apostrophe in the remarks checks that the text is stored and then HTML-encoded on
        // the list page.
        site.Post(Form("btn_Submit", "19/01/2027", "20/01/2027", reason: "Others", remarks: "Asha's router"));
        Assert.Contains("alert('WFH request submitted successfully.')", site.Page);
        site.Get("Transactions/TA_UI_Transactions_WFHList.aspx");
        // The two days show in one row, with Pending as the status of a request E001 raises for
        // itself.
        Assert.Contains("<td>2027-01-19 Full Day, 2027-01-20 Full Day</td><td>Others</td><td>Asha&#39;s router</td><td>Pending</td>", site.Page);
        var mail = Site.Mail("Asha's router");
        Assert.Contains("To: mira@example.com", mail);
        Assert.Contains("Cc: asha@example.com", mail);
        // The mail links to the list page with the new request's id.
        Assert.Contains("href=\"http://127.0.0.1:8080/Transactions/TA_UI_Transactions_WFHList.aspx?WFHID=", mail);
    }

    [Fact]
    public void SelfServeSubmitIgnoresAPostedEmployeeId()
    {
        var site = OpenForm("E001");
        var form = Form("btn_Submit", "02/02/2027", "02/02/2027", remarks: "posted id 3");
        // The posted id points to another employee, yet the copy still goes to the same address as
        // in the self-serve case, so the signed-in user's record is used.
        form["hdnEmployeeId"] = "3";
        site.Post(form);
        Assert.Contains("Cc: asha@example.com", Site.Mail("posted id 3"));
    }

    [Fact]
    public void CancelGoesToList()
    {
        var site = OpenForm("E001");
        site.Post(new() { ["btn_Cancel"] = "Cancel" });
        // Cancel redirects to the request list.
        Assert.EndsWith("/TA_UI_Transactions_WFHList.aspx", site.Address.AbsolutePath);
    }
}
