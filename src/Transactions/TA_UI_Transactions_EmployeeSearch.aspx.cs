/*
 * Searches employees by code and by part of their name across all companies, because the company
 * id passed is 0.
 */
using System;

public partial class Transactions_TA_UI_Transactions_EmployeeSearch : Base.BasePage
{
    WFHEligibilityEventData objEligibility = new WFHEligibilityEventData();

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        rpt_Employees.DataSource = objEligibility.SelectEmployees(txt_SearchCode.Text.Trim(), txt_SearchName.Text.Trim(), 0);
        rpt_Employees.DataBind();
    }
}
