/*
 * Reads a mail script's text by its name, and an employee's level and first and last names by
 * EmpAutoID.
 */
using System.Data;
using BusinessAccessLayer;

public class LeaveApplicationEventData
{
    public DataTable GetEmailScripts(string strScriptName)
    {
        return DataAccess.GetDataSet("SELECT ScriptText FROM EmailScripts WHERE ScriptName = ?", strScriptName).Tables[0];
    }

    public DataSet GetEmployeeDetails(int intEmpAutoId)
    {
        return DataAccess.GetDataSet("SELECT levelName, Employee_FirstName, Employee_LastName FROM Employees WHERE EmpAutoID = ?", intEmpAutoId);
    }
}
