<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Audit_CA_ExtAuditor.aspx.cs" Inherits="Audit_CA_ExtAuditor" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>External Auditor</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" />
    <asp:MultiView ID="mv_ExtAuditor" runat="server" ActiveViewIndex="0">
        <asp:View ID="v_ClaimList" runat="server">
            Client <samctrl:CodeListDropDown ID="cldd_Client" runat="server" CategoryValue="M2_CAClient" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="cldd_Client_OnSelectedIndexChanged" />
            Audit Type <samctrl:CodeListDropDown ID="dd_AuditType" runat="server" CategoryValue="M2_CAAuditType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="cldd_AuditType_OnSelectedIndexChanged" />
            Year <samctrl:CodeListDropDown ID="dd_Year" runat="server" CategoryValue="M2_CAYear" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="dd_Year_OnSelectedIndexChanged" />
            <asp:ImageButton ID="ibtExcel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
            <asp:GridView ID="gv_ClaimListBySample" runat="server" DataSourceID="sql_ClaimListBySample" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnSelectedIndexChanged="gv_ClaimListBySample_OnSelectedIndexChanged" OnDataBound="gv_ClaimListBySample_OnDataBound">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                    <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="sql_ClaimListBySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_ExtAuditor_ClaimList" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="ClientNo" ControlID="cldd_Client" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="AuditYear" ControlID="dd_Year" PropertyName="SelectedValue" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:GridView ID="gv_Recon" runat="server" DataSourceID="sql_ClaimListBySample" Visible="false" />
        </asp:View>
        <asp:View ID="v_ErrorList" runat="server">
            <asp:Button ID="bt_BackToClaimList" runat="server" Text="Back to Claim List" CommandName="BackToClaimList" OnCommand="bt_OnCommand" />
            <asp:Panel ID="pn_AddNewError" runat="server"><asp:Button ID="bt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" /></asp:Panel>
            <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_ErrorList" AutoGenerateColumns="false" DataKeyNames="UniqueErrorNo" OnRowCommand="gvErrorList_OnRowCommand" OnDataBound="gvErrorList_OnDataBound">
                <Columns>
                    <asp:BoundField DataField="ErrorStatus" HeaderText="Status" />
                    <asp:BoundField DataField="ExtADisp" HeaderText="Disposition" />
                    <asp:BoundField DataField="OverPaidAmount" HeaderText="Overpaid" />
                    <asp:BoundField DataField="UnderPaidAmount" HeaderText="Underpaid" />
                    <asp:BoundField DataField="Comments" HeaderText="Comments" />
                    <asp:ButtonField CommandName="OpenError" Text="Open" />
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="sql_ErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_ExtAuditor_ErrorList" SelectCommandType="StoredProcedure">
                <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_ClaimListBySample" PropertyName="SelectedValue" /></SelectParameters>
            </asp:SqlDataSource>
        </asp:View>
    </asp:MultiView>
    <asp:Button ID="bt_ShowPopup" runat="server" Style="display:none" />
    <asp:Panel ID="pn_ExtAErrorCharge" runat="server" Width="700px" Style="display:none">
        <iframe id="iframe_ExtAErrorCharge" runat="server" width="680" height="400"></iframe>
        <asp:Button ID="bt_CloseExtAError" runat="server" Text="Close" CommandName="CloseExtAError" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_SubmitExtAError" runat="server" Style="display:none" CommandName="SubmitExtAError" OnCommand="bt_OnCommand" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_ExtAErrorcharge" runat="server" TargetControlID="bt_ShowPopup" PopupControlID="pn_ExtAErrorCharge" />
</form>
</body>
</html>
