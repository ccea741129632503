/*
 * Code-behind for a page where a work-from-home request is raised, either by a self-serve employee
 * for themselves or by a permitted user for another employee. Page_Load reads the user context
 * from session, localizes labels, enforces add rights and eligibility, and pre-fills the employee
 * fields for self-serve users. The date range and session dropdowns are expanded into one (date,
 * session) pair per day. Both the limit check button and submit run those pairs through the same
 * clubbing-limit test. Submit then validates the input, decides the approval status, saves through
 * objWFH, and emails the approver or employee.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using System.Net.Mail;

public partial class Transactions_TA_UI_Transactions_WFHAdd : Base.BasePage, System.Web.SessionState.IRequiresSessionState
{
    WFHEventData objWFH = new WFHEventData();
    WFHEligibilityEventData objEligibility = new WFHEligibilityEventData();
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    cls_Common objCommon = new cls_Common();
    ShiftEvenData objShift = new ShiftEvenData();
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    PermissionEventData objPermission = new PermissionEventData();
    /// <summary>
    /// Rebuilt on every request in Page_Load before LoadStrings runs, so any handler that reads
    /// messages from it can rely on it being set.
    /// </summary>
    System.Resources.ResourceManager rm;
    CultureInfo ci;
    /// <summary>
    /// Copied from session on each request; the user id and employee code are the defaults
    /// ResolveTargetEmployee falls back to.
    /// </summary>
    int gintUserId;
    string gstrEmployeeCodeId;
    string gstrDateFormat;
    string gstrUserGroupName;

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);

        gintUserId = Convert.ToInt32(Session["EmpAutoID"]);
        gstrEmployeeCodeId = Convert.ToString(Session["EmployeeCodeId"]);
        gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
        gstrUserGroupName = Convert.ToString(Session["UserGroupName"]);
        hdnDateFormat.Value = Convert.ToString(Session["IDateFormat"]);

        // The resource base name comes from the session's active language, so the labels follow
        // the user's chosen language while ci supplies the thread's culture.
        rm = new System.Resources.ResourceManager(Convert.ToString(Session["Session_ActiveLanguage"]), Assembly.Load("App_GlobalResources"));
        ci = Thread.CurrentThread.CurrentCulture;
        LoadStrings(ci);

        if (!Page.IsPostBack)
        {
            objCommon.menu("WFH", "339");
        }

        // Only a SuperAdmin, or a user whose IndividualUsers session flag is not "True", may pick
        // another employee; everyone else is treated as self-serve.
        bool canRaiseForOthers =
            gstrUserGroupName == "SuperAdmin" ||
            Convert.ToString(Session["IndividualUsers"]) != "True";

        if (!canRaiseForOthers)
        {
            trEmployeeID.Visible = false;
            trWFHEligibility.Visible = false;
        }

        // Runs on postbacks too, so a user who loses rights or eligibility is redirected on their
        // next action and not only on first load.
        UserRights(canRaiseForOthers);

        // Pre-filled only on first load so postbacks keep the values in the controls;
        // hdnEmployeeId is what ResolveTargetEmployee later reads.
        if (!Page.IsPostBack && !canRaiseForOthers)
        {
            txt_EmployeeId.Text = gstrEmployeeCodeId;
            txt_Name.Text = Convert.ToString(Session["user"]);
            hdnEmployeeId.Value = Convert.ToString(gintUserId);
        }
    }

    /// <summary>
    /// Chooses whose request is handled: the logged-in user by default, or the picked employee when
    /// the picker is shown and filled.
    /// </summary>
    private void ResolveTargetEmployee(out int targetEmpId, out string targetEmpCode)
    {
        targetEmpId   = gintUserId;
        targetEmpCode = gstrEmployeeCodeId;
        int empId;
        // All three checks must pass to switch target; a hidden picker, a non-numeric or zero id,
        // or a blank code keeps the request on the logged-in user.
        if (trEmployeeID.Visible && int.TryParse(hdnEmployeeId.Value, out empId) && empId > 0 &&
            !string.IsNullOrEmpty(txt_EmployeeId.Text.Trim()))
        {
            targetEmpId   = empId;
            targetEmpCode = txt_EmployeeId.Text.Trim();
        }
    }

    private void LoadStrings(CultureInfo ci)
    {
        lbl_Header.Text                  = rm.GetString("WFHAdd_Header", ci);
        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
        lbl_Employee.Text                = rm.GetString("WFHAdd_Employee", ci);
        lbl_FromDate.Text                = rm.GetString("WFHAdd_FromDate", ci);
        lbl_ToDate.Text                  = rm.GetString("WFHAdd_ToDate", ci);
        lbl_WFHReason.Text               = rm.GetString("WFHAdd_Reason", ci);
        lbl_Remarks.Text                 = rm.GetString("WFHAdd_Remarks", ci);
        chk_WarningAck.Text              = rm.GetString("WFHAdd_WarningAck", ci);
    }

    /// <summary>
    /// Sends users without the add right for menu 339 to the landing page; self-serve users must
    /// also be flagged WFH_Eligible.
    /// </summary>
    private void UserRights(bool canRaiseForOthers)
    {
        DataSet ds = objCheckUser.checkRights(339, Convert.ToInt32(Session["userGroup_Id"]), "addPrv");
        if (ds.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("TransactionLandingPage.aspx");
            return;
        }

        // Users who may raise requests for others skip the self-eligibility check; the chosen
        // target is checked at submit time instead.
        if (canRaiseForOthers) return;

        // Self-serve employee: check WFH eligibility flag
        DataSet dsEmp = objEligibility.SelectEmployees(gstrEmployeeCodeId, string.Empty, 0);
        // No matching employee row counts as not eligible, so a missing record redirects too.
        bool isEligible = false;
        if (dsEmp != null && dsEmp.Tables.Count > 0 && dsEmp.Tables[0].Rows.Count > 0)
            isEligible = Convert.ToBoolean(dsEmp.Tables[0].Rows[0]["WFH_Eligible"]);

        if (!isEligible)
            Response.Redirect("TransactionLandingPage.aspx");
    }

    protected void btn_CheckLimit_Click(object sender, EventArgs e)
    {
        ShowClubbingImpact();
    }

    /// <summary>
    /// Lets the user preview the clubbing warning before submitting; it does nothing until both
    /// dates are filled.
    /// </summary>
    private void ShowClubbingImpact()
    {
        if (txt_FromDate.Text.Trim() == string.Empty || txt_ToDate.Text.Trim() == string.Empty)
            return;

        List<KeyValuePair<DateTime, string>> dateSessions = BuildDateSessionList();
        if (dateSessions == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('" + rm.GetString("Alert_WFH_InvalidDate", ci) + "');", true);
            return;
        }

        int targetEmpId;
        string targetEmpCode;
        ResolveTargetEmployee(out targetEmpId, out targetEmpCode);

        // The company is resolved for the target employee, so the clubbing rules and limit are
        // those of the person the request is for.
        int intCompanyId = GetCompanyId(targetEmpId);
        string warningMessage;
        if (WouldExceedClubbingLimit(dateSessions, targetEmpId, targetEmpCode, intCompanyId, out warningMessage))
        {
            // An empty display value removes the inline "none" so the warning panel shows, and the
            // acknowledgement checkbox with it.
            div_WarningPanel.Style["display"] = "";
            lbl_WarningText.Text = warningMessage;
        }
        else
        {
            div_WarningPanel.Style["display"] = "none";
        }
    }

    /// <summary>
    /// Counts how many requested days objWFH classifies as "Clubbed" and checks whether adding them
    /// to the clubbed days already used would pass the company's yearly limit. For example, 2 new
    /// clubbed days with 9 used and a limit of 10 gives 11 &gt; 10, so it returns true with a
    /// message.
    /// </summary>
    private bool WouldExceedClubbingLimit(List<KeyValuePair<DateTime, string>> dateSessions,
                                          int targetEmpId, string targetEmpCode, int intCompanyId,
                                          out string warningMessage)
    {
        warningMessage = string.Empty;

        int newClubbedDays = 0;
        foreach (KeyValuePair<DateTime, string> dateSession in dateSessions)
        {
            if (objWFH.ClassifyClubbing(dateSession.Key, dateSession.Value, targetEmpCode, intCompanyId) == "Clubbed")
                newClubbedDays++;
        }
        // When no day is clubbed the request cannot raise the count, so the database lookups for
        // year, usage and limit are skipped.
        if (newClubbedDays == 0) return false;

        // The year setting is taken from the first requested date only, so a range that crosses
        // into the next year is counted against the first date's year.
        int yearSettingsId = objWFH.GetYearSettingsIdForDate(dateSessions[0].Key);
        int existingClubbedDays = objWFH.GetWFHClubbedCount(targetEmpId, yearSettingsId);
        int maxClubbedDays = objWFH.GetWFHClubbedDayLimit(intCompanyId);

        // Reaching the limit exactly is allowed; only a strictly higher total produces the
        // warning.
        if (existingClubbedDays + newClubbedDays > maxClubbedDays)
        {
            warningMessage = "This request will take your clubbed WFH days beyond the annual allowance of " + maxClubbedDays +
                             ". You can still submit — it will be flagged for your approver's review.";
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns every calendar day from the From date to the To date inclusive, or null when either
    /// date fails to convert or To is earlier than From.
    /// </summary>
    private List<DateTime> BuildDateList()
    {
        DateTime fromDate, toDate;
        try
        {
            // DateConvertion turns the entered text from the session date format into something
            // Convert.ToDateTime can parse; any exception here becomes a null result.
            fromDate = Convert.ToDateTime(objCommon.DateConvertion(gstrDateFormat, txt_FromDate.Text.Trim()));
            toDate   = Convert.ToDateTime(objCommon.DateConvertion(gstrDateFormat, txt_ToDate.Text.Trim()));
        }
        catch { return null; }

        if (toDate < fromDate) return null;

        List<DateTime> dates = new List<DateTime>();
        // Each step adds one day, so the same date for both ends gives one entry and the 3rd to
        // the 5th gives three.
        for (DateTime d = fromDate; d <= toDate; d = d.AddDays(1))
            dates.Add(d);
        return dates;
    }

    /// <summary>
    /// Pairs each day with a session: the first day takes the From session, the last takes the To
    /// session, and days between are "Full Day". Three days give [From, Full Day, To].
    /// </summary>
    private List<KeyValuePair<DateTime, string>> BuildDateSessionList()
    {
        List<DateTime> dates = BuildDateList();
        if (dates == null) return null;

        List<KeyValuePair<DateTime, string>> dateSessions = new List<KeyValuePair<DateTime, string>>();
        for (int i = 0; i < dates.Count; i++)
        {
            string session = "Full Day";
            // With a single day, i is 0, so only the From session is used and the To session is
            // ignored.
            if (i == 0)
                session = ddl_SessionFrom.SelectedValue;
            else if (i == dates.Count - 1)
                session = ddl_SessionTo.SelectedValue;
            dateSessions.Add(new KeyValuePair<DateTime, string>(dates[i], session));
        }
        return dateSessions;
    }

    /// <summary>
    /// Validates the request step by step, stopping at the first failure with an alert. It then
    /// applies the clubbing warning, sets the status, saves the entry and sends mail before sending
    /// the user to the list.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        if (txt_FromDate.Text.Trim() == string.Empty || txt_ToDate.Text.Trim() == string.Empty)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('Please select at least one WFH date.');", true);
            return;
        }

        string reason = ddl_WFHReason.SelectedValue;
        if (string.IsNullOrEmpty(reason))
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('Please select a Reason before submitting.');", true);
            return;
        }

        string remarks = txt_Remarks.Text.Trim();
        // Remarks become mandatory only for the "Others" reason; the 250-character cap applies to
        // every reason.
        if (reason == "Others" && remarks == string.Empty)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('Remarks are required when Reason is Others.');", true);
            return;
        }

        if (remarks.Length > 250)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('Remarks cannot exceed 250 characters.');", true);
            return;
        }

        // For a multi-day range the two ends must agree on being Full Day: both Full Day, or
        // neither. A single-day request skips this because only the From session is used.
        if (txt_FromDate.Text.Trim() != txt_ToDate.Text.Trim())
        {
            if (ddl_SessionFrom.SelectedValue == "Full Day" && ddl_SessionTo.SelectedValue != "Full Day")
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                    "alert('Last Date Session must be Full Day when First Date Session is Full Day.');", true);
                return;
            }
            if (ddl_SessionFrom.SelectedValue != "Full Day" && ddl_SessionTo.SelectedValue == "Full Day")
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                    "alert('Last Date Session cannot be Full Day unless First Date Session is also Full Day.');", true);
                return;
            }
        }

        List<KeyValuePair<DateTime, string>> dateSessions = BuildDateSessionList();
        if (dateSessions == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                "alert('" + rm.GetString("Alert_WFH_InvalidDate", ci) + "');", true);
            return;
        }

        int targetEmpId;
        string targetEmpCode;
        ResolveTargetEmployee(out targetEmpId, out targetEmpCode);

        // A user acting for someone else has passed UserRights without a self-eligibility check,
        // so the chosen employee's WFH_Eligible flag is checked here.
        if (targetEmpId != gintUserId)
        {
            DataSet dsTarget = objEligibility.SelectEmployees(targetEmpCode, string.Empty, 0);
            bool isEligible = dsTarget != null && dsTarget.Tables.Count > 0 && dsTarget.Tables[0].Rows.Count > 0 &&
                              Convert.ToBoolean(dsTarget.Tables[0].Rows[0]["WFH_Eligible"]);
            if (!isEligible)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                    "alert('The selected employee is not eligible for Work From Home.');", true);
                return;
            }
        }

        int intCompanyId = GetCompanyId(targetEmpId);
        string warningMessage;
        // Going over the limit does not block the request; it shows the panel again and requires
        // the acknowledgement box to be ticked.
        if (WouldExceedClubbingLimit(dateSessions, targetEmpId, targetEmpCode, intCompanyId, out warningMessage))
        {
            div_WarningPanel.Style["display"] = "";
            lbl_WarningText.Text = warningMessage;

            if (!chk_WarningAck.Checked)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
                    "alert('Please acknowledge the annual clubbing limit warning before submitting.');", true);
                return;
            }
        }

        // Requests are approved outright unless the company's approval settings have WFHEntry on.
        // In that case the approval lookup decides the status, and an empty result means
        // "Pending".
        string status = "Approved";
        DataSet dsApp = objShift.SelectApprovalSettings(intCompanyId);
        if (dsApp != null && dsApp.Tables.Count > 0 && dsApp.Tables[0].Rows.Count > 0 &&
            Convert.ToBoolean(dsApp.Tables[0].Rows[0]["WFHEntry"]))
        {
            string approvalAuthority = objShift.GetApprovalStatus(gintUserId, targetEmpCode,
                                                                  Convert.ToBoolean(Session["ReportsBasedOn"]));
            status = string.IsNullOrEmpty(approvalAuthority) ? "Pending" : approvalAuthority;
        }

        bool isSplit = false;
        int existingWFHId = 0;
        // isSplit and existingWFHId are passed by ref for SubmitWFHEntry to fill, and the returned
        // id is put into the approval link in the mail.
        int wfhID = objWFH.SubmitWFHEntry(targetEmpCode, targetEmpId, dateSessions, reason,
                                          remarks.Replace("'", "''"), status, intCompanyId,
                                          ref isSplit, ref existingWFHId);

        // Read from the session pairs so the mail text shows the same sessions that were saved.
        string fromSession  = dateSessions[0].Value;
        string lastSession  = dateSessions[dateSessions.Count - 1].Value;
        // Builds text such as "From (session) - To (session)". A Full Day session adds no bracket,
        // and the " - To" part appears only when the two dates differ.
        string wfhDateText  = txt_FromDate.Text.Trim() + (fromSession != "Full Day" ? " (" + fromSession + ")" : string.Empty) +
                              (txt_ToDate.Text.Trim() != txt_FromDate.Text.Trim() ? " - " + txt_ToDate.Text.Trim() + (lastSession != "Full Day" ? " (" + lastSession + ")" : string.Empty) : string.Empty);

        string ToMailId = string.Empty;
        // Recipient rules: an approved request goes to the employee, or to their reporting manager
        // if they have no email. A forwarded request goes to the sanction authority, and any other
        // status goes to the reporting manager.
        if (status == "Approved")
        {
            if (targetEmpId == gintUserId)
            {
                ToMailId = Convert.ToString(Session["loginEmailId"]);
            }
            else
            {
                DataSet dsEmp = objPermission.SelectEmployeeEmailById(targetEmpId);
                ToMailId = (dsEmp != null && dsEmp.Tables.Count > 0 && dsEmp.Tables[0].Rows.Count > 0)
                           ? Convert.ToString(dsEmp.Tables[0].Rows[0]["EmailId"]) : string.Empty;
                // When the target employee has no email on file, the approval notice goes to their
                // reporting manager.
                if (string.IsNullOrEmpty(ToMailId))
                {
                    DataSet dsReport = objPermission.SelectMailIdOfReportingTo(targetEmpId);
                    ToMailId = (dsReport != null && dsReport.Tables.Count > 0 && dsReport.Tables[0].Rows.Count > 0)
                               ? Convert.ToString(dsReport.Tables[0].Rows[0]["EmailId"]) : string.Empty;
                }
            }
        }
        else if (status == "Forwarded")
        {
            DataSet dsSanction = objPermission.SelectMailIdOfSanctionAuthority(targetEmpId);
            ToMailId = (dsSanction != null && dsSanction.Tables.Count > 0 && dsSanction.Tables[0].Rows.Count > 0)
                       ? Convert.ToString(dsSanction.Tables[0].Rows[0]["EmailId"]) : string.Empty;
        }
        else
        {
            // Covers "Pending" and any other status returned by the approval lookup, sending to
            // the reporting manager.
            DataSet dsReport = objPermission.SelectMailIdOfReportingTo(targetEmpId);
            ToMailId = (dsReport != null && dsReport.Tables.Count > 0 && dsReport.Tables[0].Rows.Count > 0)
                       ? Convert.ToString(dsReport.Tables[0].Rows[0]["EmailId"]) : string.Empty;
        }

        // The employee is copied on every notice; SendWFHMail drops the copy when it matches the
        // To address.
        DataSet dsEmail = objPermission.SelectEmployeeEmailById(targetEmpId);
        string CCMailId = (dsEmail != null && dsEmail.Tables.Count > 0 && dsEmail.Tables[0].Rows.Count > 0)
                          ? Convert.ToString(dsEmail.Tables[0].Rows[0]["EmailId"]) : string.Empty;

        SendWFHMail(wfhID, targetEmpId, ToMailId, CCMailId, txt_Name.Text, targetEmpCode,
                    wfhDateText, reason, remarks, status);

        string clientscript = "<script language='javascript'>alert('WFH request submitted successfully.');location.replace('TA_UI_Transactions_WFHList.aspx');</script>";
        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", clientscript, false);
    }

    /// <summary>
    /// Leaves without saving; nothing is written on this path.
    /// </summary>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("TA_UI_Transactions_WFHList.aspx");
    }

    /// <summary>
    /// Builds the mail from the "WFH Application Form" template by replacing its
    /// &lt;&lt;...&gt;&gt; placeholders with localized labels and request values, then sends it
    /// through objCommon.
    /// </summary>
    private void SendWFHMail(int WFH_ID, int TargetEmpId, string ToMailId, string CCMailId,
                             string EmployeeName, string EmployeeCodeId, string WFHDateText,
                             string Reason, string Remarks, string Status)
    {
        // With no recipient, no mail is built; the submission itself has already been saved by
        // then.
        if (string.IsNullOrEmpty(ToMailId)) return;

        try
        {
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
            DataTable dt = objLeaveApplicationEventData.GetEmailScripts("WFH Application Form");
            // Without a template row nothing is sent, and the method returns without raising an
            // error.
            if (dt == null || dt.Rows.Count == 0) return;

            string ScriptText = Convert.ToString(dt.Rows[0]["ScriptText"]);

            // The sender is the logged-in user's email when session has one, otherwise the FromId
            // app setting.
            if (Session["loginEmailId"] != null && Convert.ToString(Session["loginEmailId"]) != string.Empty)
                mail.From = new System.Net.Mail.MailAddress(Convert.ToString(Session["loginEmailId"]));
            else
                mail.From = new System.Net.Mail.MailAddress(ConfigurationManager.AppSettings.Get("FromId"));

            mail.To.Add(new System.Net.Mail.MailAddress(ToMailId));
            if (!string.IsNullOrEmpty(CCMailId) && CCMailId != ToMailId)
                mail.CC.Add(new System.Net.Mail.MailAddress(CCMailId));

            // The application date is the server's current time, shown in the session date format
            // and used in both the subject and the body.
            string strDate = DateTime.Now.ToString(Convert.ToString(Session["MDateFormat"]));

            DataSet dsEmp     = objLeaveApplicationEventData.GetEmployeeDetails(TargetEmpId);
            // Both the level name and the name come from the same employee details row. The name
            // falls back to the name typed on the page when no row is found, or the row's name is
            // blank.
            string levelName  = dsEmp != null && dsEmp.Tables.Count > 0 && dsEmp.Tables[0].Rows.Count > 0
                                ? Convert.ToString(dsEmp.Tables[0].Rows[0]["levelName"]) : string.Empty;
            string resolvedName = dsEmp != null && dsEmp.Tables.Count > 0 && dsEmp.Tables[0].Rows.Count > 0
                                ? (Convert.ToString(dsEmp.Tables[0].Rows[0]["Employee_FirstName"]) + " " + Convert.ToString(dsEmp.Tables[0].Rows[0]["Employee_LastName"])).Trim()
                                : EmployeeName;
            if (string.IsNullOrWhiteSpace(resolvedName)) resolvedName = EmployeeName;

            // Subject layout: form title - date | code - name | level - status.
            mail.Subject = rm.GetString("email_WFHApplicationForm", ci) + " - " + strDate
                         + " | " + EmployeeCodeId + " - " + resolvedName
                         + " | " + levelName + " - " + Status;

            // Each Replace is a plain, case-sensitive text swap; a placeholder missing from the
            // template is skipped, and one that is not replaced stays in the mail.
            mail.Body = ScriptText.Replace("<<lblWFHForm>>", rm.GetString("email_WFHApplicationForm", ci));
            mail.Body = mail.Body.Replace("<<ltr_rtl>>", rm.GetString("Direction", ci));
            mail.Body = mail.Body.Replace("<<lblEmployeeID>>", rm.GetString("email_EmployeeId", ci));
            mail.Body = mail.Body.Replace("<<EmployeeID>>", EmployeeCodeId);
            mail.Body = mail.Body.Replace("<<lblEmployeeName>>", rm.GetString("email_EmployeeName", ci));
            mail.Body = mail.Body.Replace("<<EmployeeName>>", resolvedName);
            mail.Body = mail.Body.Replace("<<lblApplicationDate>>", rm.GetString("email_WFHApplicationDate", ci));
            mail.Body = mail.Body.Replace("<<ApplicationDate>>", strDate);
            mail.Body = mail.Body.Replace("<<lblWFHDate>>", rm.GetString("email_WFHDate", ci));
            mail.Body = mail.Body.Replace("<<WFHDate>>", WFHDateText);
            mail.Body = mail.Body.Replace("<<lblReason>>", rm.GetString("email_Reason", ci));
            mail.Body = mail.Body.Replace("<<Reason>>", Reason);
            mail.Body = mail.Body.Replace("<<lblRemarks>>", rm.GetString("email_Remarks", ci));
            mail.Body = mail.Body.Replace("<<Remarks>>", Remarks);
            mail.Body = mail.Body.Replace("<<lblStatus>>", rm.GetString("email_Status", ci));
            mail.Body = mail.Body.Replace("<<Status>>", Status);

            // Only requests still awaiting action get the approval link, built from the host URL
            // with the WFH id, status and type. For other statuses, the link markup is removed
            // only when it matches this exact string.
            if (Status == "Pending" || Status == "Forwarded")
                mail.Body = mail.Body.Replace("<<LinkData>>",
                    Convert.ToString(Session["HostServerURL"]) + "?WFHID=" + WFH_ID +
                    "&Status=" + Status + "&ApprovalType=WFH");
            else
                mail.Body = mail.Body.Replace("<font face=\"Arial\" size=\"2\"><a href=\"<<LinkData>>\">Click here for approval </a></font>", string.Empty);

            // Any exception while building or sending is caught, so a mail failure does not stop
            // the success alert and the redirect to the list.
            objCommon.SendMail(mail);
        }
        catch { }
    }
}
