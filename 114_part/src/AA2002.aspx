<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AA2002.aspx.cs" Inherits="AA2001" %>
<%@ Register Src="SAM3_Control_AE1000_Header.ascx" TagPrefix="uc" TagName="AE1000_Header" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN2000_Action.ascx" TagPrefix="uc" TagName="UN2000_Action" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Find a claim</title>
<style type="text/css">.popup{position:absolute;top:40px;left:40px;width:90%;background:#fff;border:2px solid #006699;z-index:10;padding:6px} .filter{position:fixed;top:0;left:0;width:100%;height:100%;background:#888;opacity:.4;z-index:5}</style>
<script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:TextBox ID="tb_Transaction" runat="server" Visible="false"></asp:TextBox>
<asp:MultiView ID="mv_UpdateClaims" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Search" runat="server">
    <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="E_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" OnInit="cldd_SampleType_OnInit" />
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AA_MonthList" SelectCommandType="StoredProcedure" />
    <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="ReportMonth" />
    <asp:TextBox ID="tb_ClaimID" runat="server"></asp:TextBox>
    <asp:Button ID="bt_Search" runat="server" Text="OK" OnClick="gvSearched_Reset" CausesValidation="false" />
    <asp:Label ID="lbl_MoreThan100" runat="server" ForeColor="Red"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AA_gvClaimList" SelectCommandType="StoredProcedure" OnSelected="sqlgvClaimList_OnSelected" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" Type="DateTime" />
            <asp:ControlParameter Name="ClaimID" ControlID="tb_ClaimID" PropertyName="Text" Type="String" />
            <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="10" DefaultValue="" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
        DataKeyNames="UniqueClaimNo,OldorNew,ERTeamTypeNo,SampleGroupNo,ShowDetail" OnDataBound="gvClaimList_OnDataBound" OnSelectedIndexChanged="gvClaimList_OnSelectedIndexChanged">
        <EmptyDataTemplate>No claim found.</EmptyDataTemplate>
        <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MMM yyyy}" />
            <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
            <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
            <asp:BoundField DataField="ProcessorID" HeaderText="Processor" />
            <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" DataFormatString="{0:c}" />
            <asp:CommandField ShowSelectButton="True" SelectText="Edit" />
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="mvv_Claim" runat="server">
    <asp:MultiView ID="mv_Header" runat="server">
        <asp:View ID="mvv_Header" runat="server"><uc:AE1000_Header ID="uc_Header" runat="server" /></asp:View>
        <asp:View ID="mvv_UNHeader" runat="server"><uc:UN1000_Header ID="uc_UNHeader" runat="server" /></asp:View>
    </asp:MultiView>
    <telririx:PhoenixSqlDataSource ID="sql_dvReopen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_AA_dvClaim" SelectCommandType="StoredProcedure" UpdateCommand="smart.sam3_E_AA_Reopen" UpdateCommandType="StoredProcedure"
        DeleteCommand="smart.sam3_E_AA_DeleteClaim" DeleteCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /><asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" Type="String" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></UpdateParameters>
        <DeleteParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_Reopen" runat="server" DataSourceID="sql_dvReopen" AutoGenerateRows="False" DataKeyNames="UniqueClaimNo,PaidAmount,ClaimErrorTypeNo" OnDataBound="dv_Reopen_OnDataBound">
        <Fields>
            <asp:TemplateField HeaderText="Audit Stage">
                <ItemTemplate><asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>'></asp:Label><asp:Label ID="lbl_AuditStageNo" runat="server" Text='<%# Eval("AuditStageNo") %>' Visible="false"></asp:Label></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_AuditStage" runat="server" CategoryValue="AuditStage" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("AuditStageNo") %>' OnInit="cldd_AuditStage_OnInit" OnDataBound="cldd_AuditStage_OnDataBound" />
                    <asp:Label ID="lbl_AuditStageNo" runat="server" Text='<%# Eval("AuditStageNo") %>' Visible="false"></asp:Label></EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Panel ID="pn_Reopen" runat="server"><asp:Button ID="bt_Reopen" runat="server" Text="Reopen" CommandName="Reopen" OnCommand="bt_OnCommand" CausesValidation="false" /></asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_dvUpdateClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_AA_dvClaim" SelectCommandType="StoredProcedure" UpdateCommand="smart.sam3_E_AA_UpdateClaim" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /><asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" Type="String" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_UpdateClaim" runat="server" DataSourceID="sql_dvUpdateClaim" AutoGenerateRows="False" DataKeyNames="UniqueClaimNo" OnDataBound="dv_UpdateClaim_OnDataBound">
        <Fields>
            <asp:TemplateField HeaderText="Claim">
                <ItemTemplate>Claim type: <%# Eval("ClaimType") %>; error type: <%# Eval("ClaimErrorType") %>; should-have paid: <%# Eval("SHPaidAmount") %></ItemTemplate>
                <EditItemTemplate>
                    <samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" CategoryValue="E_ClaimType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("ClaimTypeNo") %>' OnInit="clrbl_ClaimType_OnInit" />
                    <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="E_ClaimErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("ClaimErrorTypeNo") %>' />
                    <asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Bind("SHPaidAmount") %>'></asp:TextBox>
                    <asp:CustomValidator ID="cv_tbSHPaidAmount" runat="server" OnServerValidate="cvtbSHPaidAmount_OnServerValidate" ErrorMessage="A financial error needs the should-have-paid amount, different from the paid amount." Display="Dynamic" />
                    <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate" ErrorMessage="The claim error type does not match the errors." Display="Dynamic" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Panel ID="pn_UpdateClaim" runat="server"><asp:Button ID="bt_UpdateClaim" runat="server" Text="Update claim" CommandName="UpdateClaim" OnCommand="bt_OnCommand" CausesValidation="false" /></asp:Panel>
    <asp:Panel ID="pn_Update" runat="server" Visible="false">
        Comment <asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox>
        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_DeleteClaim" runat="server"><asp:Button ID="bt_DeleteClaim" runat="server" Text="Delete claim" CommandName="Delete" OnCommand="bt_OnCommand" CausesValidation="false" OnClientClick="return confirm('Delete this claim?');" /></asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_gvErrorList" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False" DataKeyNames="UniqueErrorNo,ErrorStatus,OverPaidAmount,UnderPaidAmount"
        OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
        <EmptyDataTemplate>No error.</EmptyDataTemplate>
        <Columns>
            <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
            <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
            <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
            <asp:BoundField DataField="ErrorStatusDetail" HeaderText="Status" />
            <asp:BoundField DataField="Response" HeaderText="Response" />
            <asp:BoundField DataField="ErrorStatus" HeaderText="Status Code" />
            <asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" />
            <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" />
            <asp:TemplateField><ItemTemplate><asp:ImageButton ID="ibt_Modify" runat="server" AlternateText="Modify" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:MultiView ID="mv_Action" runat="server">
        <asp:View ID="mvv_Action" runat="server"><uc:UN1000_Action ID="uc_Action" runat="server" /></asp:View>
        <asp:View ID="mvv_NewAction" runat="server"><uc:UN2000_Action ID="uc_NewAction" runat="server" /></asp:View>
    </asp:MultiView>
    <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_File_Get" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="FileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_File_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Filelist" runat="server" DataSourceID="sql_gvFilelist" AutoGenerateColumns="False" DataKeyNames="FileNo" OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged">
        <Columns><asp:CommandField ShowSelectButton="True" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" /><asp:BoundField DataField="UploadedBy" HeaderText="Uploaded by" /></Columns>
    </asp:GridView>
</asp:View>
</asp:MultiView>
<asp:Panel ID="pn_filter" runat="server" Visible="false" CssClass="filter"><asp:Button ID="bt_ClosePanel" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" /></asp:Panel>
<asp:Panel ID="pn_ErrorCharge" runat="server" Visible="false" CssClass="popup"></asp:Panel>
<asp:Panel ID="pn_E2EErrorCharge" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_AA2002b" src="AA2002b.aspx?Mode=U" width="100%" height="500"></iframe>
    <asp:Button ID="bt_SubmitE2EError" runat="server" Text="Refresh" CommandName="SubmitE2EError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_UNErrorCharge" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_AA2002u" runat="server" width="100%" height="500"></iframe>
    <asp:Button ID="bt_SubmitError" runat="server" Text="Refresh" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_NewErrorCharge" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_AA2002n" src="AA2002n.aspx?Mode=U" width="100%" height="500"></iframe>
    <asp:Button ID="bt_SubmitNewError" runat="server" Text="Refresh" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_CloseChangeClaimInfo" runat="server" Text="Refresh" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Button ID="bt_CloseSMEQA" runat="server" Text="Refresh" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
