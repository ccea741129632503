/*
 * Sets the "Pattern" column picked by query value ddlno to query value newvalue in every row of
 * the session's roster DataSet, then sends an empty response.
 */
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
        UpdateShiftRoaster(Convert.ToInt32(Request.QueryString["ddlno"]),Convert.ToInt32(Request.QueryString["newvalue"]));
        } 
        // Ending the cleared response here means no page markup is sent back.
        Response.End();
  
    } 
    private void UpdateShiftRoaster(int ddlno, int newvalue)
    {
       DataSet ds = (DataSet)Session["RoasterDetails"];
       // For example, ddlno 3 targets column "Pattern3".
       String columnname="Pattern"+ddlno;

       foreach (DataRow dr in ds.Tables[0].Rows)
       {       
           dr[columnname] = newvalue;
       }

      // Stores the updated DataSet back under the same session key.
      Session["RoasterDetails"] = ds;    
    }

}
