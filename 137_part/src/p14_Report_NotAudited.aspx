<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_NotAudited.aspx.cs" Inherits="p14_Report_NotAudited" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Not Audited</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_SampleList" runat="server" />
<asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" />
<asp:ListBox ID="lb_SampleType" runat="server" SelectionMode="Multiple" Rows="4" />
<asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" />
<asp:Label ID="lbl_SampleTypeList" runat="server" />
<br />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_Report_NotAudited" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Option" DefaultValue="1" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="LookupTitle" DataValueField="LookupCode" AppendDataBoundItems="true">
    <asp:ListItem Text="All months" Value="" />
</asp:DropDownList>
<asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="bt_Search_OnClick" />
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="Export" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="pnl_NotAudited" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gv_Report_NotAudited" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_Report_NotAudited_Claims" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:Parameter Name="SampleList" />
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="test" runat="server" />
    <asp:GridView ID="gv_Report_NotAudited" runat="server" DataSourceID="sql_gv_Report_NotAudited" AutoGenerateColumns="false" EmptyDataText="No claims waiting for audit.">
        <Columns>
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample Type" />
            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
            <asp:BoundField DataField="Processor" HeaderText="Processor" />
            <asp:BoundField DataField="Stage" HeaderText="Stage" />
            <asp:BoundField DataField="DateEntered" HeaderText="Date Entered" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
