using System;
using System.Data;
using System.Web.UI;
using BusinessAccessLayer;
public partial class Masters_ShiftRoasterServer : Base.BasePage
{
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        Response.Clear();
        
        if ((Request.QueryString["newvalue"] != null) && (Request.QueryString["ddlno"] != null)) 
        { 
        UpdateShiftRoaster(Convert.ToInt32(Request.QueryString["ddlno"].ToString()),Convert.ToInt32(Request.QueryString["newvalue"].ToString()));
        } 
        Response.End();
  
    } 
    private void UpdateShiftRoaster(int ddlno, int newvalue)
    {
        DataSet dt = new DataSet();
       dt = (DataSet)(Session["RoasterDetails"]);
       String columnname="Pattern"+ddlno;

       foreach (DataRow dr in dt.Tables[0].Rows)
       {       
           dr[columnname] = newvalue;
       }

      Session["RoasterDetails"] = dt;    
    }

}
