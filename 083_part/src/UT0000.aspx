<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ut0000.cs" Inherits="UT0000" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Change User</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lbl_Title" runat="server" Text="Change User" Font-Bold="true" />
        <asp:MultiView ID="mv_Mode" runat="server">
            <asp:View ID="mvv_Search" runat="server">
                <asp:Panel ID="pn_EmployeeID" runat="server">
                    <asp:Label ID="lbl_EmployeeID" runat="server" Text="Employee ID" />
                    <asp:TextBox ID="tb_EmployeeID" runat="server" />
                    <asp:Button ID="bt_CheckEmployeeID" runat="server" Text="Check" CommandName="Check_EmployeeID" OnCommand="bt_OnCommand" />
                </asp:Panel>
            </asp:View>
            <asp:View ID="mvv_Valid" runat="server">
                <asp:FormView ID="fv_SelectedUser" runat="server" DataKeyNames="NTID">
                    <ItemTemplate>
                        <asp:Label ID="lbl_UserName" runat="server" Text='<%# Eval("UserName") %>' />
                        (<asp:Label ID="lbl_SelectedNTID" runat="server" Text='<%# Eval("NTID") %>' />)
                    </ItemTemplate>
                </asp:FormView>
                <asp:Button ID="bt_Go" runat="server" Text="Go" CommandName="Go" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_SearchAgain1" runat="server" Text="Search again" CommandName="Search_Again" OnCommand="bt_OnCommand" />
                <asp:Label ID="lbl_NTID" runat="server" />
                <asp:Label ID="lbl_WarningMessage" runat="server" ForeColor="Red" />
            </asp:View>
            <asp:View ID="mvv_invalid" runat="server">
                <asp:Label ID="lbl_Invalid" runat="server" Text="No user has this employee ID." />
                <asp:Button ID="bt_SearchAgain2" runat="server" Text="Search again" CommandName="Search_Again" OnCommand="bt_OnCommand" />
            </asp:View>
        </asp:MultiView>
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="lbl_Message" runat="server" />
    </form>
</body>
</html>
