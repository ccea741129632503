using System.Data;
using BusinessAccessLayer;

public class Cls_CheckUser
{
    public DataSet SelectUser(string strEmployeeCode)
    {
        return DataAccess.GetDataSet("SELECT e.*, g.UserGroupName, g.IndividualUsers FROM Employees e JOIN UserGroups g ON g.UserGroup_Id = e.UserGroup_Id WHERE e.Employee_Code = ?", strEmployeeCode);
    }
}
