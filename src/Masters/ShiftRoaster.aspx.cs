/*
 * Shows the shift roster in a grid, with one drop-down of shift names for each Pattern column. The
 * roster is put into the session only on the first load, so postbacks show the session copy.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

public partial class Masters_ShiftRoaster : Base.BasePage
{
    ShiftEvenData objShift = new ShiftEvenData();

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        if (!Page.IsPostBack)
            Session["RoasterDetails"] = objShift.SelectShiftRoaster();

        DataSet ds = (DataSet)Session["RoasterDetails"];
        DataSet dsShifts = objShift.SelectShifts();
        foreach (DataColumn dc in ds.Tables[0].Columns)
        {
            if (!dc.ColumnName.StartsWith("Pattern"))
                continue;
            string strDdlNo = dc.ColumnName.Substring("Pattern".Length);
            // Rebuilt on every load with view state off; each is named ddl plus the column's
            // suffix, so Pattern2 gives ddl2.
            DropDownList ddl = new DropDownList { ID = "ddl" + strDdlNo, AppendDataBoundItems = true, EnableViewState = false,
                                                  DataSource = dsShifts, DataTextField = "ShiftName", DataValueField = "ShiftId" };
            ddl.Items.Add(new ListItem(dc.ColumnName, ""));
            ddl.DataBind();
            // changePattern receives that suffix and the chosen ShiftId.
            ddl.Attributes["onchange"] = "changePattern(" + strDdlNo + ", this.value)";
            ph_Patterns.Controls.Add(ddl);
        }
        gv_Roaster.DataSource = ds;
        gv_Roaster.DataBind();
    }
}
