<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AZ1002.aspx.cs" Inherits="AZ1002" %>
<%@ Register Src="AZ1000_Header.ascx" TagPrefix="uc" TagName="AZ1000_Header" %>
<%@ Register Src="AZ1000_Error.ascx" TagPrefix="uc" TagName="AZ1000_Error" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Analytics data entry</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_CheckClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AZ_CheckClaim" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="UniqueClaimNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    UpdateCommand="smart.sam3_E_AZ_SubmitClaim" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit_OnUpdated">
    <UpdateParameters>
        <asp:Parameter Name="UniqueClaimNo" Type="Int32" />
        <asp:Parameter Name="AccountNumber" Type="String" />
        <asp:Parameter Name="SubmitterID" Type="String" />
        <asp:Parameter Name="ACAProviderType" Type="String" />
        <asp:Parameter Name="ACAPOSCodeNo" Type="Int32" />
        <asp:Parameter Name="ACAFormCodeNo" Type="Int32" />
        <asp:Parameter Name="ACAMediaTypeNo" Type="Int32" />
        <asp:Parameter Name="ACACOBTypeNo" Type="Int32" />
        <asp:Parameter Name="SiteNo" Type="Int32" />
        <asp:Parameter Name="CPSkillLevel" Type="String" />
        <asp:Parameter Name="ClaimComplexityNo" Type="Int32" />
        <asp:Parameter Name="FinalizedCategoryNo" Type="Int32" />
        <asp:Parameter Name="ACANetworkTypeNo" Type="Int32" />
        <asp:Parameter Name="OnHold" Type="Boolean" />
        <asp:Parameter Name="ScreenTypeNo" Type="Int32" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="300" DefaultValue="" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>

<asp:Label ID="lbl_CheckClaim" runat="server" ForeColor="Red"></asp:Label>
<uc:AZ1000_Header ID="uc_Header" runat="server" />
<uc:AZ1000_Error ID="uc_Error" runat="server" />
<asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
<asp:Button ID="bt_Hold" runat="server" Text="Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" />
</form>
</body>
</html>
