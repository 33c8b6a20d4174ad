<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1104.aspx.cs" Inherits="UN1104" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1104</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <telririx:PhoenixSqlDataSource ID="sql_gvBOVList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Open_UNe_BO_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_BOVList" runat="server" DataSourceID="sql_gvBOVList" AutoGenerateColumns="False"
        DataKeyNames="UniqueBOVNo,BOStageNo,BOTeamNo,UniqueClaimNo" OnSelectedIndexChanged="gvBOVList_OnSelectedIndexChanged"
        EmptyDataText="No back office validation requests.">
        <Columns>
            <asp:CommandField ShowSelectButton="True" SelectText="Open" />
            <asp:BoundField DataField="UniqueBOVNo" HeaderText="BOV #" />
            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
            <asp:BoundField DataField="BOTeamName" HeaderText="BO Team" />
            <asp:BoundField DataField="BOStage" HeaderText="Stage" />
            <asp:BoundField DataField="RequestedBy" HeaderText="Requested By" />
            <asp:BoundField DataField="DateRequested" HeaderText="Date Requested" DataFormatString="{0:d}" />
            <asp:BoundField DataField="InReviewBy" HeaderText="Review In Progress By" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pn_Response" runat="server">
        <iframe id="iframe_BOV" runat="server" style="width:900px;height:600px;border:0"></iframe>
        <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="CloseResponse" OnCommand="bt_OnCommand" />
    </asp:Panel>
    <asp:Button ID="bt_ShowResponse" runat="server" Style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_ShowResponse" PopupControlID="pn_Response" />
</form>
</body>
</html>
