using System;
using System.Data;
using BusinessAccessLayer;

public class ShiftEvenData
{
    public DataSet SelectApprovalSettings(int intCompanyId)
    {
        return DataAccess.GetDataSet("SELECT WFHEntry FROM Company WHERE CompanyId = ?", intCompanyId);
    }

    // The status of a request that the user raises for the employee; empty when the user is neither of the employee's authorities.
    public string GetApprovalStatus(int intUserId, string strEmployeeCode, bool blnReportsBasedOn)
    {
        DataSet ds = DataAccess.GetDataSet("SELECT ReportingTo, SanctionAuthority FROM Employees WHERE Employee_Code = ?", strEmployeeCode);
        // A code with no employee row throws here.
        DataRow dr = ds.Tables[0].Rows[0];
        // The sanction authority is checked first, so a user who is both authorities approves
        // outright.
        if (Convert.ToInt32(dr["SanctionAuthority"]) == intUserId)
            return "Approved";
        // With ReportsBasedOn set, the reporting manager's approval only forwards the request to
        // the sanction authority.
        if (Convert.ToInt32(dr["ReportingTo"]) == intUserId)
            return blnReportsBasedOn ? "Forwarded" : "Approved";
        return string.Empty;
    }

    public DataSet SelectShifts()
    {
        return DataAccess.GetDataSet("SELECT ShiftId, ShiftName FROM Shifts");
    }

    public DataSet SelectShiftRoaster()
    {
        return DataAccess.GetDataSet("SELECT * FROM ShiftRoaster");
    }
}
