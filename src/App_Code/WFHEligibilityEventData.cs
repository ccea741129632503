using System.Data;
using BusinessAccessLayer;

public class WFHEligibilityEventData
{
    // An empty code or name and a company id of 0 do not filter.
    public DataSet SelectEmployees(string strEmployeeCode, string strName, int intCompanyId)
    {
        // Each filter value is passed twice because each ? takes one value. The name matches
        // anywhere in "first last".
        return DataAccess.GetDataSet("SELECT EmpAutoID, Employee_Code, Employee_FirstName || ' ' || Employee_LastName AS EmployeeName, WFH_Eligible FROM Employees " +
            "WHERE (? = '' OR Employee_Code = ?) AND (? = '' OR Employee_FirstName || ' ' || Employee_LastName LIKE '%' || ? || '%') AND (? = 0 OR CompanyId = ?)",
            strEmployeeCode, strEmployeeCode, strName, strName, intCompanyId, intCompanyId);
    }
}
