/*
 * A search user control that filters a grid of sample groups by a quality area number held in a
 * hidden field, plus sample type and sample group dropdowns. Setting that number from code rebinds
 * the dependent dropdowns and the grid. When the quality area dropdown is shown, the reset handler
 * copies its choice into the hidden field. Grid selection changes are passed on to the host page
 * through an event. Handler exceptions are written to an error label instead of being thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Sam3_Controls;

public class SAM3_Control_Search_GroupSample : System.Web.UI.UserControl
{
    protected HiddenField hf_QualityArea;
    protected CodeListDropDown cldd_QualityArea;
    protected CodeListDropDown cldd_SampleType;
    protected CodeListDropDown cldd_SampleGroup;
    protected Label lbl_Status;
    protected CheckBox cb_Status;
    protected Panel pn_Searchbox;
    protected telririx.PhoenixSqlDataSource sql_gvGroupList;
    protected GridView gv_GroupList;
    protected Panel pn_GroupList;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    #region store selected value
    public DataKey gvSelectedDataKey
    {
        get { return gv_GroupList.SelectedDataKey; }
    }
    public object gvSelectedValue
    {
        get { return gv_GroupList.SelectedValue; }
    }
    public int gvSelectedIndex
    {
        get { return gv_GroupList.SelectedIndex; }
        set { gv_GroupList.SelectedIndex = value; }
    }
    /// <summary>
    /// The value is stored first, then both dropdowns and the grid are rebound in that order, so
    /// they all pick up the new quality area.
    /// </summary>
    public String QualityAreaNo
    {
        get { return this.hf_QualityArea.Value; }
        set
        {

            this.hf_QualityArea.Value = value;
            this.cldd_SampleType.DataBind();
            this.cldd_SampleGroup.DataBind();
            gv_GroupList.DataBind();
        }
    }

    /// <summary>
    /// The getter reads the hidden field, not the dropdown. The setter ignores its value and only
    /// makes the quality area dropdown visible, which turns on the sync branch in
    /// gv_GroupList_Reset.
    /// </summary>
    public String clddQualityArea
    {
        get { return this.hf_QualityArea.Value; }
        set
        {
            this.cldd_QualityArea.Visible = true;

        }
    }


    public int SampleTypeNo
    {
        set { this.cldd_SampleType.SelectedValue = value.ToString(); }
    }

    public String SampleTypeNoReturn
    {
        get { return this.cldd_SampleType.SelectedValue; }
    }
    /// <summary>
    /// The setter scans every item without breaking, so with duplicate values the last match wins.
    /// If nothing matches, the current selection stays as it was.
    /// </summary>
    public String SelectedSampleTypeNo
    {
        get { return this.cldd_SampleType.SelectedValue; }
        set
        {
            for (int i = 0; i < cldd_SampleType.Items.Count; i++)
            {
                if (cldd_SampleType.Items[i].Value == value)
                {
                    cldd_SampleType.SelectedIndex = i;
                }
            }
        }
    }

    public String SelectedSampleGroupNo
    {
        get { return this.cldd_SampleGroup.SelectedValue; }
        set
        {
            for (int i = 0; i < cldd_SampleGroup.Items.Count; i++)
            {
                if (cldd_SampleGroup.Items[i].Value == value)
                {
                    cldd_SampleGroup.SelectedIndex = i;
                }
            }
        }
    }


    /// <summary>
    /// Returns the display text of the selected group, whereas SelectedSampleGroupNo returns its
    /// value.
    /// </summary>
    public String SelectedSampleGroup
    {
        get { return this.cldd_SampleGroup.SelectedItem.Text; }
    }

    public Boolean SelectedStatus
    {
        get { return this.cb_Status.Checked; }
        set { this.cb_Status.Checked = value; }
    }

    public GridView gv_GroupSampleList
    {
        get { return this.gv_GroupList; }
    }
    #endregion


    #region DataBind
    // Rebind the group list
    public void gvDataBind()
    {
        gv_GroupList.DataBind();
    }

    /// <summary>
    /// The list is rebound right after the condition is set, so the new filter takes effect
    /// immediately.
    /// </summary>
    public String cldd_SampleType_ExtraCondition
    {
        set
        {
            this.cldd_SampleType.ExtraCondition = value;
            this.cldd_SampleType.DataBind();
        }

    }
    #endregion
    #region page events

    protected void Page_Load(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// The grid is rebound only when the visible dropdown differs from the stored area. The
    /// selection is then cleared to -1 in every case that does not throw, so no row stays
    /// highlighted after a reset.
    /// </summary>
    protected void gv_GroupList_Reset(object sender, EventArgs e)
    {
        try
        {
            if (this.cldd_QualityArea.Visible == true && hf_QualityArea.Value != this.cldd_QualityArea.SelectedValue)
            {

                this.hf_QualityArea.Value = this.cldd_QualityArea.SelectedValue;
                gv_GroupList.DataBind();

            }

            this.gv_GroupList.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_Reset" + ex.Message;
        }
    }
    #endregion
    #region Gridview Event
    /// <summary>
    /// Forwards the original sender and args. The null check skips the call when the host page has
    /// not subscribed.
    /// </summary>
    protected void gv_GroupList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        try
        {
            if (gvSelectedIndexChanged != null)
            {

                gvSelectedIndexChanged(sender, e);

            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged" + ex.Message;
        }
    }

    public event EventHandler gvSelectedIndexChanged;
    #endregion
}
