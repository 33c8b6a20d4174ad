<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1016.aspx.cs" Inherits="CM1016" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1016</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <p>
        <asp:Button ID="btnCheck" runat="server" Text="Check Last Month" OnClick="DoMyJob" />
        <asp:Button ID="btnMove" runat="server" Text="Move Last Month" OnClick="CallMySQL" Visible="false" />
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </p>
    <h4>Last month</h4>
    <asp:SqlDataSource CancelSelectOnNullParameter="false" ID="sql_CleanUP_LastMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_CleanUP_LastMonth_List" SelectCommandType="StoredProcedure" />
    <asp:GridView ID="gv_CleanUP_LastMonth" runat="server" DataSourceID="sql_CleanUP_LastMonth" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ClaimMonth" HeaderText="Month" DataFormatString="{0:yyyy-MM}" />
            <asp:BoundField DataField="ClaimStatus" HeaderText="Status" />
            <asp:BoundField DataField="ClaimCount" HeaderText="Claims" />
        </Columns>
        <EmptyDataTemplate>No claims left for last month.</EmptyDataTemplate>
    </asp:GridView>
    <h4>Already moved</h4>
    <asp:SqlDataSource CancelSelectOnNullParameter="false" ID="sql_AlreadyMoved" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.SAM_PG_Moved_List" SelectCommandType="StoredProcedure" />
    <asp:GridView ID="gv_AlreadyMoved" runat="server" DataSourceID="sql_AlreadyMoved" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ClaimMonth" HeaderText="Month" DataFormatString="{0:yyyy-MM}" />
            <asp:BoundField DataField="ClaimCount" HeaderText="Claims" />
            <asp:BoundField DataField="DateMoved" HeaderText="Moved" />
        </Columns>
        <EmptyDataTemplate>Nothing moved yet.</EmptyDataTemplate>
    </asp:GridView>
</form>
</body>
</html>
