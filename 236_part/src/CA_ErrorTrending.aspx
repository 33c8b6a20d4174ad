<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ca_errortrending.aspx.cs" Inherits="CA_ErrorTrending" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CA Error Trending</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <asp:HiddenField ID="hf_ddl_Month" runat="server" />
    From Month <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddFromMonth" DataTextField="MonthText" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="dd_FromMonth_SelectedIndexChanged" OnDataBound="dd_FromMonth_DataBound" />
    <asp:SqlDataSource ID="sql_ddFromMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="ca_ErrorTrending_Month" SelectCommandType="StoredProcedure" />
    <asp:CheckBox ID="cb_OnsiteMonth" runat="server" Text="By onsite month" />
    <asp:CheckBox ID="cb_ClosureMonth" runat="server" Text="By closure month" />
    <asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
    <asp:ImageButton ID="ibtExcel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" />
    <asp:Panel ID="pn_ErrorTrendingE2E" runat="server">
        <asp:Label ID="lbl_Title" runat="server" Font-Bold="true" /><br />
        <asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" ForeColor="Red" />
        <asp:GridView ID="gv_ErrorTrending" runat="server" DataSourceID="sql_gvErrorTrending" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorTrending_OnDataBound">
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Client" HeaderText="Client" />
                <asp:BoundField DataField="ErrorType" HeaderText="Error" />
                <asp:BoundField DataField="OnsiteMonth" HeaderText="Onsite Month" />
                <asp:BoundField DataField="ClosureMonth" HeaderText="Closure Month" />
                <asp:BoundField DataField="OverPaidAmount" HeaderText="Overpaid" />
                <asp:BoundField DataField="UnderPaidAmount" HeaderText="Underpaid" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:SqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="ca_ErrorTrending" SelectCommandType="StoredProcedure" OnSelected="sqlgvErrorTrending_OnSelected" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:Parameter Name="FromMonth" />
            <asp:Parameter Name="OnsiteNo" />
            <asp:Parameter Name="ClosureNo" />
            <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" DefaultValue="0" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" DefaultValue="" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
