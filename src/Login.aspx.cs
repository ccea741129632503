// Stands in for the product's sign-in: it signs in by employee code alone and sets the session values the pages read.
using System;
using System.Configuration;
using System.Data;

public partial class Login : System.Web.UI.Page
{
    Cls_CheckUser objCheckUser = new Cls_CheckUser();

    protected void btn_Login_Click(object sender, EventArgs e)
    {
        // The code is trimmed first; the inner join also finds no row when the employee has no
        // matching UserGroups row.
        DataSet ds = objCheckUser.SelectUser(txt_EmployeeCode.Text.Trim());
        if (ds.Tables[0].Rows.Count == 0)
        {
            lbl_Message.Text = "Unknown employee code.";
            return;
        }
        DataRow dr = ds.Tables[0].Rows[0];
        Session["EmpAutoID"] = dr["EmpAutoID"];
        Session["EmployeeCodeId"] = dr["Employee_Code"];
        Session["user"] = dr["Employee_FirstName"] + " " + dr["Employee_LastName"];
        Session["loginEmailId"] = dr["EmailId"];
        Session["userGroup_Id"] = dr["UserGroup_Id"];
        Session["UserGroupName"] = dr["UserGroupName"];
        // Stored as the text True or False, not as a bool.
        Session["IndividualUsers"] = Convert.ToBoolean(dr["IndividualUsers"]).ToString();
        // These settings are the same for every user and come from appSettings; they are copied
        // into the session, where the pages read them.
        foreach (string strKey in new string[] { "MDateFormat", "IDateFormat", "Session_ActiveLanguage", "ReportsBasedOn", "HostServerURL" })
            Session[strKey] = ConfigurationManager.AppSettings[strKey];
        // The redirect ends the request, so nothing after it runs.
        Response.Redirect("Transactions/TransactionLandingPage.aspx");
    }
}
