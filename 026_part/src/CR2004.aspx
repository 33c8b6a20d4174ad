<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2004.aspx.cs" Inherits="CR2004" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample List</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2004_SampleList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_FileExport" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2004_FileExport" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:Parameter Name="Transaction" DefaultValue="G" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <div>
        Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Sample level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
    </div>
    <asp:Panel ID="pn_Export" runat="server">
        <asp:Button ID="bt_Export" runat="server" Text="Export to text" OnCommand="bt_OnCommand" CommandName="Export" />
    </asp:Panel>
    <asp:GridView ID="gv_SampleList" runat="server" DataSourceID="sql_gvSampleList" AutoGenerateColumns="false" OnDataBound="gvSampleList_OnDataBound" EmptyDataText="No samples found.">
        <Columns>
            <asp:BoundField DataField="SampleNo" HeaderText="No" />
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
            <asp:BoundField DataField="SampleType" HeaderText="Type" />
            <asp:BoundField DataField="SampleLevel" HeaderText="Level" />
            <asp:BoundField DataField="Platform" HeaderText="Platform" />
            <asp:BoundField DataField="SampleSize" HeaderText="Sample size" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
