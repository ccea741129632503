/*
 * Lists every WFH request in a grid, read again from the database on each load.
 */
using System;

public partial class Transactions_TA_UI_Transactions_WFHList : Base.BasePage
{
    WFHEventData objWFH = new WFHEventData();

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        gv_WFH.DataSource = objWFH.SelectWFHRequests();
        gv_WFH.DataBind();
    }
}
