<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AA1001.aspx.cs" Inherits="AA1001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>AA1001</title>
<style type="text/css">.popup{position:absolute;top:40px;left:40px;width:90%;background:#fff;border:2px solid #006699;z-index:10;padding:6px} .filter{position:fixed;top:0;left:0;width:100%;height:100%;background:#888;opacity:.4;z-index:5}</style>
<script type="text/javascript">function ShowClaimAuditInfo(no){ }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label>
</asp:Panel>
<asp:TextBox ID="tb_PageName" runat="server" Text="AA1001" Visible="false"></asp:TextBox>
<asp:MultiView ID="mv_Steps" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_List" runat="server">
<asp:Panel ID="pn_WorkInProgress" runat="server">
    <asp:Label ID="lbl_WorkInProgress" runat="server" Text="Work in progress"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_gvWorkInProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_gvWorkInProgress" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /><asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_WorkInProgress" runat="server" DataSourceID="sql_gvWorkInProgress" AutoGenerateColumns="False" DataKeyNames="ReportMonth"
        ShowFooter="True" OnRowCommand="gvWorkInProgress_OnRowCommand" OnDataBound="gv_OnDataBound">
        <EmptyDataTemplate>No claim in progress.</EmptyDataTemplate>
        <Columns>
            <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MMM yyyy}" FooterText="Total" />
            <asp:ButtonField DataTextField="S2" HeaderText="New Holding" CommandName="2" ButtonType="Link" />
            <asp:ButtonField DataTextField="S3" HeaderText="Charged" CommandName="3" ButtonType="Link" />
            <asp:ButtonField DataTextField="S4" HeaderText="Rebutted" CommandName="4" ButtonType="Link" />
            <asp:ButtonField DataTextField="S7" HeaderText="Appeal Panel" CommandName="7" ButtonType="Link" />
            <asp:ButtonField DataTextField="S8" HeaderText="Validation" CommandName="8" ButtonType="Link" />
            <asp:ButtonField DataTextField="S9" HeaderText="Closed" CommandName="9" ButtonType="Link" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
    <asp:Label ID="lbl_ClaimList" runat="server" Font-Bold="true"></asp:Label>
    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:TextBox ID="tb_AuditStarted" runat="server" ReadOnly="true"></asp:TextBox>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_gvClaimList" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="ReportMonth" Type="DateTime" DefaultValue="1900-01-01" />
            <asp:Parameter Name="AuditStageNo" Type="Int32" DefaultValue="0" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False" DataKeyNames="UniqueClaimNo,AuditStageNo"
        OnSelectedIndexChanged="gv_OnSelectedIndexChanged" OnDataBound="gvClaimList_OnDataBound">
        <EmptyDataTemplate>No claim found.</EmptyDataTemplate>
        <Columns>
            <asp:CommandField ShowSelectButton="True" SelectText="Open" />
            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
            <asp:BoundField DataField="ProcessorID" HeaderText="Processor" />
            <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" DataFormatString="{0:c}" />
            <asp:TemplateField HeaderText="Status">
                <ItemTemplate>
                    <asp:CheckBox ID="cb_FinalError" runat="server" Checked='<%# Eval("FinalError") %>' Visible="false" />
                    <asp:Image ID="img_FinalError" runat="server" AlternateText="Error" ToolTip="Final error" Visible="false" />
                    <asp:CheckBox ID="cb_OnHold" runat="server" Checked='<%# Eval("OnHold") %>' Visible="false" />
                    <asp:Image ID="img_OnHold" runat="server" AlternateText="On hold" ToolTip="On hold" Visible="false" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Panel>
</asp:View>
<asp:View ID="mvv_SingleClaim" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_fvSingleClaim" SelectCommandType="StoredProcedure" InsertCommand="smart.sam3_E_SubmitClaim" InsertCommandType="StoredProcedure" OnInserted="sql_fvSingleClaim_Inserted">
    <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" />
        <asp:SessionParameter Name="AuditStageNo" SessionField="AuditStageNo" Type="Int32" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        <asp:Parameter Name="ClaimTypeNo" Type="Int32" />
        <asp:Parameter Name="ClaimErrorTypeNo" Type="Int32" />
        <asp:Parameter Name="SHPaidAmount" Type="Decimal" />
        <asp:Parameter Name="FERequested" Type="Boolean" />
        <asp:Parameter Name="Comments" Type="String" />
        <asp:Parameter Name="OnHold" Type="Boolean" />
        <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="300" DefaultValue="" />
    </InsertParameters>
</telririx:PhoenixSqlDataSource>
<asp:LinkButton ID="lbt_CloseClaim" runat="server" Text="Back to the list" CommandName="CloseClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
<asp:FormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim">
    <ItemTemplate>
        <table>
            <tr><td>Claim ID</td><td><asp:Label ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:Label></td>
                <td>Stage</td><td><asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>'></asp:Label></td></tr>
            <tr><td>Processor</td><td><asp:Label ID="lbl_ProcessorID_Only" runat="server" Text='<%# Eval("ProcessorID") %>'></asp:Label>
                <asp:Label ID="lbl_ErrorReceiverNo" runat="server" Text='<%# Eval("ErrorReceiverNo") %>' Visible="false"></asp:Label></td>
                <td>Office</td><td><asp:Label ID="lbl_OfficeName" runat="server" Text='<%# Eval("OfficeName") %>'></asp:Label>
                <asp:Label ID="lbl_OfficeNo" runat="server" Text='<%# Eval("OfficeNo") %>' Visible="false"></asp:Label></td></tr>
            <tr><td>Paid Amount</td><td><asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount", "{0:c}") %>'></asp:Label>
                <asp:Label ID="lbl_PaidAmountNoFormat" runat="server" Text='<%# Eval("PaidAmount") %>' Visible="false"></asp:Label></td>
                <td>Adjudication</td><td><asp:Label ID="lbl_AdjudicationType" runat="server" Text='<%# Eval("AdjudicationType") %>'></asp:Label>
                <asp:Label ID="lbl_AdjudicationTypeNo" runat="server" Text='<%# Eval("AdjudicationTypeNo") %>' Visible="false"></asp:Label></td></tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<telririx:PhoenixSqlDataSource ID="sql_ddClaimType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_ddClaimType" SelectCommandType="StoredProcedure" />
<asp:DetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_fvSingleClaim" AutoGenerateRows="False">
    <Fields>
        <asp:TemplateField>
            <ItemTemplate>
                Claim Type: <asp:Label ID="lbl_ClaimType" runat="server" Text='<%# Eval("ClaimType") %>'></asp:Label>;
                Claim Error Type: <asp:Label ID="lbl_ClaimErrorType" runat="server" Text='<%# Eval("ClaimErrorType") %>'></asp:Label>
                <asp:Label ID="lbl_ClaimErroTypeNo" runat="server" Text='<%# Eval("ClaimErrorTypeNo") %>' Visible="false"></asp:Label>
            </ItemTemplate>
            <EditItemTemplate>
                <table>
                <tr><td>Claim Type</td><td><asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataTextField="ClaimType" DataValueField="ClaimTypeNo" SelectedValue='<%# Bind("ClaimTypeNo") %>' AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>Claim Error Type</td><td><asp:Label ID="lbl_ClaimErroTypeNo" runat="server" Text='<%# Eval("ClaimErrorTypeNo") %>' Visible="false"></asp:Label>
                    <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="E_ClaimErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrblClaimErrorType_OnDataBound" /></td></tr>
                <tr><td>Should-have paid</td><td><asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>'></asp:TextBox></td></tr>
                </table>
                <asp:CustomValidator ID="cv_tbSHPaidAmount" runat="server" ValidationGroup="Submit" OnServerValidate="cvtbSHPaidAmount_OnServerValidate" ErrorMessage="A financial error needs the should-have-paid amount, different from the paid amount; other types take none." Display="Dynamic" />
                <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" ValidationGroup="Submit" OnServerValidate="cvclrblClaimErrorType_OnServerValidate" ErrorMessage="The claim error type does not match the errors charged." Display="Dynamic" />
                <asp:CustomValidator ID="cv_ClaimErrorTypeWithOnlyInternalError" runat="server" ValidationGroup="Submit" OnServerValidate="cvClaimErrorTypeWithOnlyInternalError_OnServerValidate" ErrorMessage="A claim with only double payment errors is a non-financial error." Display="Dynamic" />
            </EditItemTemplate>
            <InsertItemTemplate>
                <table>
                <tr><td>Claim Type</td><td><asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataTextField="ClaimType" DataValueField="ClaimTypeNo" AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></td></tr>
                <tr><td>Claim Error Type</td><td><samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="E_ClaimErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrblClaimErrorType_OnDataBound" /></td></tr>
                <tr><td>Should-have paid</td><td><asp:TextBox ID="tb_SHPaidAmount" runat="server" ></asp:TextBox></td></tr>
                </table>
                <asp:CustomValidator ID="cv_tbSHPaidAmount" runat="server" ValidationGroup="Submit" OnServerValidate="cvtbSHPaidAmount_OnServerValidate" ErrorMessage="A financial error needs the should-have-paid amount, different from the paid amount; other types take none." Display="Dynamic" />
                <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" ValidationGroup="Submit" OnServerValidate="cvclrblClaimErrorType_OnServerValidate" ErrorMessage="The claim error type does not match the errors charged." Display="Dynamic" />
                <asp:CustomValidator ID="cv_ClaimErrorTypeWithOnlyInternalError" runat="server" ValidationGroup="Submit" OnServerValidate="cvClaimErrorTypeWithOnlyInternalError_OnServerValidate" ErrorMessage="A claim with only double payment errors is a non-financial error." Display="Dynamic" />
            </InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:Panel ID="pn_AuditorAction" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_fvAuditorAction" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_fvAuditorAction" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:FormView ID="fv_AuditorAction" runat="server" DataSourceID="sql_fvAuditorAction">
        <ItemTemplate>
            <asp:LinkButton ID="lbt_QuestionToSME" runat="server" Text='<%# "Question to SME (" + Eval("SMECount") + ")" %>' CommandName="OpenSME" OnCommand="bt_OnCommand" CausesValidation="false" />
            <asp:LinkButton ID="lbt_ChangeClaimInfo" runat="server" Text="Change claim information" CommandName="OpenChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" Visible='<%# true %>' />
        </ItemTemplate>
    </asp:FormView>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_gvErrorList" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_ErrorStatus" runat="server" Text="Errors" Font-Bold="true"></asp:Label>
<asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False" DataKeyNames="UniqueErrorNo,ErrorFlagNo,ErrorStatus"
    OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
    <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
        <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
        <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
        <asp:TemplateField HeaderText="Status">
            <ItemTemplate>
                <asp:Label ID="lbl_ErrorStatusDetail" runat="server" Text='<%# Eval("ErrorStatusDetail") %>'></asp:Label>
                <table>
                    <tr id="tr_NewAction" runat="server" visible="false"><td><asp:ImageButton ID="ibt_Modify" runat="server" AlternateText="Modify" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" /></td></tr>
                    <tr id="tr_Response" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Response" runat="server" Text='<%# Eval("Response") %>' CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                        <asp:TextBox ID="tb_Response" runat="server" Text='<%# Eval("Response") %>' Visible="false"></asp:TextBox>
                        <asp:ImageButton ID="ibt_ModifyRebuttedError" runat="server" AlternateText="Modify" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" /></td></tr>
                </table>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true"></asp:Label>
<asp:TextBox ID="tb_CheckComments" runat="server" Visible="false"></asp:TextBox>
<asp:CustomValidator ID="cv_tbComments" runat="server" ValidationGroup="Submit" OnServerValidate="cvtbComments_OnServerValidate" ErrorMessage="Enter the comments." Display="Dynamic" />
<telririx:PhoenixSqlDataSource ID="sql_fvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_fvComments" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /><asp:SessionParameter Name="AuditStageNo" SessionField="AuditStageNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_CurrentComments" runat="server" DataSourceID="sql_fvComments">
    <ItemTemplate><asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>'></asp:Label></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Rows="4" Columns="80" Text='<%# Eval("Comments") %>'></asp:TextBox></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Rows="4" Columns="80"></asp:TextBox></InsertItemTemplate>
</asp:FormView>
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_gvComments" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False">
    <Columns>
        <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
        <asp:BoundField DataField="UserName" HeaderText="By" />
        <asp:BoundField DataField="Comments" HeaderText="Comments" />
        <asp:BoundField DataField="DateEntered" HeaderText="Date" />
    </Columns>
</asp:GridView>
<asp:Label ID="lbl_attachedfilelist" runat="server" Text="Attached files" Font-Bold="true"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_File_Get" SelectCommandType="StoredProcedure" InsertCommand="smart.sam3_E_File_Insert" InsertCommandType="StoredProcedure" OnInserting="sqlFileUpload_OnInserting">
    <SelectParameters><asp:ControlParameter Name="FileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        <asp:Parameter Name="FileName" Type="String" />
        <asp:Parameter Name="FileSize" Type="Int32" />
        <asp:Parameter Name="FileContent" Type="Object" />
    </InsertParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_File_List" SelectCommandType="StoredProcedure" DeleteCommand="smart.sam3_E_File_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    <DeleteParameters><asp:Parameter Name="FileNo" Type="Int32" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Filelist" runat="server" DataSourceID="sql_gvFilelist" AutoGenerateColumns="False" DataKeyNames="FileNo"
    OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged" OnDataBound="gvFilelist_OnDataBound">
    <Columns>
        <asp:CommandField ShowSelectButton="True" SelectText="Open" />
        <asp:BoundField DataField="FileName" HeaderText="File" />
        <asp:BoundField DataField="FileSize" HeaderText="Size" />
        <asp:TemplateField HeaderText="Uploaded by">
            <ItemTemplate><asp:Label ID="lbl_UploadedBy" runat="server" Text='<%# Eval("UploadedBy") %>'></asp:Label>
                <asp:Label ID="lbl_UploadedByNo" runat="server" Text='<%# Eval("UploadedByNo") %>' Visible="false"></asp:Label>
                <asp:CheckBox ID="cb_Enabled" runat="server" Checked='<%# Eval("Enabled") %>' Visible="false" /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate><asp:Button ID="bt_Delete" runat="server" Text="Delete" CommandName="Delete" Visible="false" CausesValidation="false" /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Panel ID="pn_AttachFile" runat="server">
<asp:Panel ID="pn_FileUpload" runat="server">
    <asp:Label ID="lbl_AttachFile" runat="server" Text="Attach a file"></asp:Label>
    <asp:FileUpload ID="fu_FileUpload" runat="server" />
    <asp:Button ID="bt_FileUpload" runat="server" Text="Upload" OnClick="btFileUpload_OnClick" CausesValidation="false" />
    <asp:Label ID="lbl_Message" runat="server" ForeColor="Red"></asp:Label>
</asp:Panel>
</asp:Panel>
<asp:Panel ID="pn_ClaimSubmit" runat="server" Visible="false">
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" ValidationGroup="Submit" />
    <asp:Button ID="bt_Hold" runat="server" Text="Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:ValidationSummary ID="vs_Submit" runat="server" ValidationGroup="Submit" />
</asp:Panel>
</asp:View>
</asp:MultiView>
<asp:Panel ID="pn_filter" runat="server" Visible="false" CssClass="filter"><asp:Button ID="bt_ClosePanel" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" /></asp:Panel>
<asp:Panel ID="pn_SMEBox" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_AQ1001c" runat="server" src="AQ1001c.aspx" width="100%" height="500"></iframe>
    <asp:Button ID="bt_CloseSME" runat="server" Text="Close" CommandName="CloseSME" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ChangInfo" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_CA1001Qb" runat="server" width="100%" height="500"></iframe>
    <asp:Button ID="bt_SubmitChangInfo" runat="server" Text="Refresh" CommandName="SubmitChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:Button ID="bt_GetNewClaim" runat="server" Text="Next" CommandName="CloseClaimByChange" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_Response" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_A1000r" runat="server" src="A1000r.aspx" width="100%" height="500"></iframe>
    <asp:Button ID="bt_SubmitResponse" runat="server" Text="Refresh" CommandName="SubmitResponse" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_OnHoldReason" runat="server" Visible="false" CssClass="popup">
    <iframe id="iframe_A1000h" runat="server" width="100%" height="300"></iframe>
    <asp:TextBox ID="tb_OnHoldReasonNo" runat="server" Visible="false"></asp:TextBox>
    <asp:Button ID="bt_SubmitOnHoldReason" runat="server" Text="Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
