/*
 * Looks up mail addresses for an employee: their own, and that of their reporting or sanction
 * authority, found by joining Employees to itself through that authority's column.
 */
using System.Data;
using BusinessAccessLayer;

public class PermissionEventData
{
    public DataSet SelectEmployeeEmailById(int intEmpAutoId)
    {
        return DataAccess.GetDataSet("SELECT EmailId FROM Employees WHERE EmpAutoID = ?", intEmpAutoId);
    }

    public DataSet SelectMailIdOfReportingTo(int intEmpAutoId)
    {
        return SelectMailIdOf("ReportingTo", intEmpAutoId);
    }

    public DataSet SelectMailIdOfSanctionAuthority(int intEmpAutoId)
    {
        return SelectMailIdOf("SanctionAuthority", intEmpAutoId);
    }

    private DataSet SelectMailIdOf(string strAuthorityColumn, int intEmpAutoId)
    {
        // The column name is joined into the SQL text, and the only values passed here are the two
        // fixed names above.
        return DataAccess.GetDataSet("SELECT a.EmailId FROM Employees e JOIN Employees a ON a.EmpAutoID = e." + strAuthorityColumn + " WHERE e.EmpAutoID = ?", intEmpAutoId);
    }
}
