<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_sample_adjustment.aspx.cs" Inherits="p14_Sample_Adjustment" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Sample Adjustment</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_SampleAdjustment" runat="server" />
<asp:HiddenField ID="hf_SampleList" runat="server" />
<asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_TabIndex" runat="server" Value="0" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:Menu ID="mn_SampleAdjustment" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_SampleAdjustment_OnMenuItemClick">
    <Items>
        <asp:MenuItem Text="Inventory" Value="0" Selected="true" />
        <asp:MenuItem Text="History" Value="1" />
    </Items>
</asp:Menu>
<asp:Panel ID="pn_subSearch" runat="server">
    <asp:Label ID="lbl_SampleType" runat="server" Text="Sample Type" />
    <asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" />
    <asp:ListBox ID="lb_SampleType" runat="server" SelectionMode="Multiple" Rows="4" />
    <asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" />
    <asp:Label ID="lbl_SampleTypeList" runat="server" />
    <br />
    <asp:Label ID="lbl_StartDate" runat="server" Text="Start Date" />
    <asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
    <asp:Label ID="lbl_EndDate" runat="server" Text="End Date" />
    <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
    <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
    <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:MultiView ID="mv_SampleAdjustment" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Inventory" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gv_Report_Inventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Inventory" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:Parameter Name="Transaction" DefaultValue="1" />
                <asp:ControlParameter Name="SampleList" ControlID="hf_SampleList" PropertyName="Value" />
                <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
                <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Label ID="Label1" runat="server" Text="Claims by processed date" />
        <asp:GridView ID="gv_Report_Inventory" runat="server" DataSourceID="sql_gv_Report_Inventory" DataKeyNames="ProcessedDate" AutoGenerateColumns="false"
            OnRowCommand="gv_Report_Inventory_RowCommand" EmptyDataText="No claims.">
            <Columns>
                <asp:BoundField DataField="ProcessedDate" HeaderText="Processed Date" DataFormatString="{0:MM/dd/yyyy}" />
                <asp:BoundField DataField="Samples" HeaderText="Sample Types" />
                <asp:BoundField DataField="Claims" HeaderText="Claims" />
                <asp:BoundField DataField="New" HeaderText="New" />
                <asp:BoundField DataField="InAudit" HeaderText="In Audit" />
                <asp:BoundField DataField="Audited" HeaderText="Audited" />
                <asp:BoundField DataField="Removed" HeaderText="Removed" />
                <asp:BoundField DataField="New" HeaderText="Removable" />
                <asp:TemplateField HeaderText="Sample Count">
                    <ItemTemplate>
                        <asp:TextBox ID="txt_NumberToDelete" runat="server" Columns="4" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:ButtonField CommandName="DeleteSelectedNumber" Text="Remove" ButtonType="Button" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_History" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Inventory" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:Parameter Name="Transaction" DefaultValue="2" />
                <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
                <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_History" runat="server" DataSourceID="sql_History" AutoGenerateColumns="false" Visible="false" EmptyDataText="No removals.">
            <Columns>
                <asp:BoundField DataField="DateRemoved" HeaderText="Removed On" />
                <asp:BoundField DataField="ProcessedDate" HeaderText="Processed Date" DataFormatString="{0:MM/dd/yyyy}" />
                <asp:BoundField DataField="Samples" HeaderText="Sample Types" />
                <asp:BoundField DataField="NumberRemoved" HeaderText="Removed" />
                <asp:BoundField DataField="RemovedBy" HeaderText="Removed By" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
