<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000C.aspx.cs" Inherits="UN1000C" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Change Claim Information</title>
</head>
<body>
    <form id="form1" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_mn_AuditAction" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_UN1000C_Tab_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:Parameter Name="Condition1" DefaultValue="99" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_CheckLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Check_LoginID" SelectCommandType="StoredProcedure" OnSelected="sqlCheckLoginID_OnSelected">
            <SelectParameters>
                <asp:ControlParameter Name="LoginID" ControlID="tb_LoginID" PropertyName="Text" ConvertEmptyStringToNull="false" />
                <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_ChangeClaimInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            InsertCommand="sam3_Audit_Open_ChangeInfo" InsertCommandType="StoredProcedure" OnInserted="sql_ChangeClaimInfo_OnInserted">
            <InsertParameters>
                <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
                <asp:ControlParameter Name="PaidAmount" ControlID="tb_PaidAmount" PropertyName="Text" />
                <asp:ControlParameter Name="ProcessorID" ControlID="tb_LoginID" PropertyName="Text" />
                <asp:SessionParameter Name="ChangedByNo" SessionField="SAMUserNo" />
                <asp:Parameter Name="KeepAudit" Direction="Output" Type="Int32" Size="20" />
            </InsertParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Menu ID="mn_AuditAction" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditAction_OnMenuItemClick" />
        <asp:MultiView ID="mv_Action" runat="server">
            <asp:View ID="mvv_PaidAmount" runat="server">
                <asp:Label ID="lbl_PaidAmount" runat="server" Text="New paid amount: " />
                <asp:TextBox ID="tb_PaidAmount" runat="server" />
                <asp:CompareValidator ID="cv_tb_PaidAmount" runat="server" ControlToValidate="tb_PaidAmount" Operator="DataTypeCheck" Type="Double"
                    ErrorMessage="Enter an amount." Display="Dynamic" ValidationGroup="PaidAmount" />
                <asp:Button ID="bt_SavePaidAmount" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" ValidationGroup="PaidAmount" />
            </asp:View>
            <asp:View ID="mvv_ProcessorID" runat="server">
                <asp:Label ID="lbl_LoginID" runat="server" Text="Processor login ID: " />
                <asp:TextBox ID="tb_LoginID" runat="server" />
                <asp:Button ID="bt_CheckLoginID" runat="server" Text="Check" CommandName="Check_LoginID" OnCommand="bt_OnCommand" CausesValidation="false" />
                <asp:Button ID="bt_SaveLoginID" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" CausesValidation="false" />
            </asp:View>
        </asp:MultiView>
        <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
    </form>
</body>
</html>
