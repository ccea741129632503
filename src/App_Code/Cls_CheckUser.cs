using System.Data;
using BusinessAccessLayer;

public class Cls_CheckUser
{
    /// <summary>
    /// Returns one row per matching employee, with the group's name and its IndividualUsers flag.
    /// It is empty when the code is unknown.
    /// </summary>
    public DataSet SelectUser(string strEmployeeCode)
    {
        return DataAccess.GetDataSet("SELECT e.*, g.UserGroupName, g.IndividualUsers FROM Employees e JOIN UserGroups g ON g.UserGroup_Id = e.UserGroup_Id WHERE e.Employee_Code = ?", strEmployeeCode);
    }

    // The group's rights on the menu where the named privilege column is set.
    public DataSet checkRights(int intMenuId, int intUserGroupId, string strPrivilege)
    {
        return DataAccess.GetDataSet("SELECT * FROM UserRights WHERE MenuId = ? AND UserGroup_Id = ? AND " + strPrivilege + " = 1", intMenuId, intUserGroupId);
    }
}
