/*
 * Base page for signed-in screens: its load sends users without an EmpAutoID session value to the
 * login page, and it can look up an employee's company.
 */
using System;
using BusinessAccessLayer;

namespace Base
{
    public class BasePage : System.Web.UI.Page
    {
        protected virtual void Page_Load(object sender, EventArgs e)
        {
            if (Session["EmpAutoID"] == null)
                Response.Redirect("~/Login.aspx");
        }

        public int GetCompanyId(int intEmpAutoId)
        {
            return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT CompanyId FROM Employees WHERE EmpAutoID = ?", intEmpAutoId));
        }
    }
}
