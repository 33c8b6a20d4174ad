using System.Web.UI.WebControls;
using System.Web.UI;

namespace telririx
{
    /// <summary>
    /// <c:PhoenixCommandField runat="server"></c:PhoenixCommandField>
    /// </summary>
    [ToolboxData("<{0}:PhoenixCommandField runat=server></{0}:PhoenixCommandField>")]
    public class PhoenixCommandField : CommandField
    {
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // The base call creates the command buttons; they must exist before the loop below can
            // attach client script to them.
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            foreach (Control ctrl in cell.Controls)
            {
                if (ctrl is Button)
                {
                    Button btn = ctrl as Button;
                    // Disable all buttons (not only add/update/insert/edit/delete/cancel) after a button was clicked, 
                    // to avoid double clicking user reports issue ("the data can be saved twice"-issue)
                    // This looks ugly since all buttons are disabeld, including the editing ones, but since they will become invisible
                    // this is not a problem.
                    // It cannot be a OnPreRender method since a button inside a gridview is cached and onpreranders are then not executed again
                    btn.OnClientClick = "setTimeout(()=>{[...this.parentElement.children].map(input => input.disabled = true)})";

                    // Only Update and Insert run the group's client validation first; on failure,
                    // Page_BlockSubmit is reset and false is returned, so buttons stay enabled and
                    // nothing posts.
                    if (ValidationGroup != "")
                        if (btn.CommandName == "Update" || btn.CommandName == "Insert")
                            btn.OnClientClick = "if(Page_ClientValidate('" + ValidationGroup + "')){" + btn.OnClientClick + "}else{Page_BlockSubmit = false;return false}";
                }
            }
        }     
    }
}
