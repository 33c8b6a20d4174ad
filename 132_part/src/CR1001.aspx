<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR1001.aspx.cs" Inherits="CR1001" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Business Month</title>
<script type="text/javascript">
function showCalendar(id, days) {
    document.getElementById('tb_idOfTextbox').value = id;
    document.getElementById('pn_Calendar').style.display = 'block';
    document.getElementById('iframe_Calendar').src = 'CM0003.aspx?Days=' + days;
}
</script></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvBusinessMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR1001_BusinessMonth_List" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.spCR1001_BusinessMonth_Update" UpdateCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="Year" ControlID="ddd_Year" PropertyName="SelectedValue" /></SelectParameters>
        <UpdateParameters>
            <asp:Parameter Name="BusinessMonthNo" />
            <asp:Parameter Name="FirstDate" /><asp:Parameter Name="LastDate" />
            <asp:Parameter Name="OfficeLockDate" /><asp:Parameter Name="OfficeDueDate" />
            <asp:Parameter Name="AccountLockDate" /><asp:Parameter Name="AccountDueDate" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Business Month" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        Year <samctrl:DataDropDownList ID="ddd_Year" runat="server" DataTable="smart.vwCR1001_Year" DataTextField="BusinessYear" DataValueField="BusinessYear" ExtraCondition="ORDER BY BusinessYear DESC" AutoPostBack="true" />
    </asp:Panel>
    <asp:Panel ID="pn_BusinessMonth" runat="server">
        <asp:GridView ID="gv_BusinessMonth" runat="server" DataSourceID="sql_gvBusinessMonth" DataKeyNames="BusinessMonthNo" AutoGenerateColumns="false" OnDataBound="gvBusinessMonth_OnDataBound" EmptyDataText="No business months for this year.">
            <Columns>
                <asp:CommandField ShowEditButton="true" />
                <asp:BoundField DataField="MonthText" HeaderText="Business month" ReadOnly="true" />
                <asp:TemplateField HeaderText="First date">
                    <ItemTemplate><%# Eval("FirstDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_FirstDate" runat="server" Text='<%# Bind("FirstDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_FirstDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Last date">
                    <ItemTemplate><%# Eval("LastDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_LastDate" runat="server" Text='<%# Bind("LastDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_LastDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Office lock">
                    <ItemTemplate><%# Eval("OfficeLockDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_OfficeLockDate" runat="server" Text='<%# Bind("OfficeLockDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_OfficeLockDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Office due">
                    <ItemTemplate><%# Eval("OfficeDueDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_OfficeDueDate" runat="server" Text='<%# Bind("OfficeDueDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_OfficeDueDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Account lock">
                    <ItemTemplate><%# Eval("AccountLockDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_AccountLockDate" runat="server" Text='<%# Bind("AccountLockDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_AccountLockDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Account due">
                    <ItemTemplate><%# Eval("AccountDueDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_AccountDueDate" runat="server" Text='<%# Bind("AccountDueDate", "{0:yyyy-MM-dd}") %>' Width="90" /><asp:ImageButton ID="ibt_AccountDueDate" runat="server" AlternateText="..." /></EditItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_Calendar" runat="server" style="display:none">
        <asp:TextBox ID="tb_idOfTextbox" runat="server" style="display:none" />
        <html:HtmlIframe ID="iframe_Calendar" runat="server" width="300" height="250" frameborder="0" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
