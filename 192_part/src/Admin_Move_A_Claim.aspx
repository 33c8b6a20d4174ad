<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="move_a_claim.aspx.cs" Inherits="Admin_Move_A_Claim" %>
<%@ Register Src="AE1000_Header_Only.ascx" TagPrefix="uc" TagName="AE1000_Header_Only" %>
<%@ Register Src="un1000_header_only.ascx" TagPrefix="uc" TagName="UN1000_Header_Only" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Move a Claim</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
    <asp:Panel ID="pn_filter" runat="server">
        Sample Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="E_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" OnInit="cldd_SampleType_OnInit" />
        Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="ReportMonth" />
        <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="Admin_MoveAClaim_Month" SelectCommandType="StoredProcedure" />
        <asp:Panel ID="pn_SearchBox" runat="server"><asp:Label ID="lbl_ClaimID" runat="server" Text="Claim ID" /> <asp:TextBox ID="tb_ClaimID" runat="server" />
            <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="gvSearched_Reset" /></asp:Panel>
    </asp:Panel>
    <asp:MultiView ID="mv_UpdateClaims" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_ClaimList" runat="server">
            <asp:Label ID="lbl_MoreThan100" runat="server" ForeColor="Red" />
            <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo,OldorNew,ERTeamTypeNo"
                OnSelectedIndexChanged="gvClaimList_OnSelectedIndexChanged" OnDataBound="gvClaimList_OnDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="UniqueClaimNo" HeaderText="Unique No" />
                    <asp:BoundField DataField="SampleType" HeaderText="Sample Type" />
                    <asp:BoundField DataField="ReportMonth" HeaderText="Month" />
                    <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
                    <asp:CommandField ShowSelectButton="true" SelectText="Update" />
                </Columns>
            </asp:GridView>
            <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="Admin_MoveAClaim_ClaimList" SelectCommandType="StoredProcedure" OnSelected="sqlgvClaimList_OnSelected" CancelSelectOnNullParameter="false">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="ClaimID" ControlID="tb_ClaimID" PropertyName="Text" ConvertEmptyStringToNull="false" />
                    <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="20" DefaultValue="" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
        </asp:View>
        <asp:View ID="mvv_DetailClaim" runat="server">
            <asp:MultiView ID="mv_Header" runat="server" ActiveViewIndex="1">
                <asp:View ID="mvv_E2EHeader" runat="server"><uc:AE1000_Header_Only ID="uc_Header" runat="server" /></asp:View>
                <asp:View ID="mvv_UNHeader" runat="server"><uc:UN1000_Header_Only ID="uc_UNHeader" runat="server" /></asp:View>
            </asp:MultiView>
            <asp:Panel ID="pn_Reopen" runat="server">
                <asp:TextBox ID="tb_Transaction" runat="server" Style="display:none" />
                <asp:Label ID="lbl_Reopen" runat="server" Text="Reopen the claim" />
                <asp:Button ID="bt_Reopen" runat="server" Text="Reopen" CommandName="Reopen" OnCommand="bt_OnCommand" />
                <asp:DetailsView ID="dv_Reopen" runat="server" DataSourceID="sql_dvReopen" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo" OnDataBound="dv_Reopen_OnDataBound">
                    <Fields>
                        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" ReadOnly="true" />
                        <asp:TemplateField HeaderText="Audit Stage">
                            <ItemTemplate><asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>' /></ItemTemplate>
                            <EditItemTemplate><asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>' />
                                <samctrl:CodeListDropDown ID="cldd_NewStage" runat="server" CategoryValue="M2_ReopenStage" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("AuditStageNo") %>' /></EditItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <EditItemTemplate><asp:Button ID="bt_Update" runat="server" Text="Save" CommandName="Update" />
                                <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" /></EditItemTemplate>
                        </asp:TemplateField>
                    </Fields>
                </asp:DetailsView>
                <telririx:PhoenixSqlDataSource ID="sql_dvReopen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="Admin_MoveAClaim_Reopen" SelectCommandType="StoredProcedure"
                    UpdateCommand="Admin_MoveAClaim_Reopen" UpdateCommandType="StoredProcedure">
                    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_ClaimList" PropertyName="SelectedValue" /><asp:Parameter Name="Transaction" DefaultValue="S" /></SelectParameters>
                    <UpdateParameters><asp:Parameter Name="UniqueClaimNo" /><asp:Parameter Name="AuditStageNo" /><asp:ControlParameter Name="Transaction" ControlID="tb_Transaction" PropertyName="Text" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
                </telririx:PhoenixSqlDataSource>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
</form>
</body>
</html>
