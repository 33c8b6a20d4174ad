<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AQ1003.aspx.cs" Inherits="AQ1003" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>SME Q&amp;A Journal</title>
<style type="text/css">.popup{position:absolute;top:40px;left:40px;width:90%;background:#fff;border:2px solid #006699;z-index:10;padding:6px} .filter{position:fixed;top:0;left:0;width:100%;height:100%;background:#888;opacity:.4;z-index:5}</style>
<script type="text/javascript">function ShowClaimDetail(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
    <asp:Panel ID="pn_Search" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_MonthList" SelectCommandType="StoredProcedure" />
        <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="ReportMonth" AutoPostBack="True" OnSelectedIndexChanged="Cookies" />
        <samctrl:CodeListRadioButtonList ID="clrbl_QAType" runat="server" CategoryValue="E_QAType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="True" />
    </asp:Panel>
    <asp:Panel ID="pn_List" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_Journal" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" Type="DateTime" />
                <asp:ControlParameter Name="QATypeNo" ControlID="clrbl_QAType" PropertyName="SelectedValue" Type="Int32" />
                <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_QAList" runat="server" DataSourceID="sql_gvList" AutoGenerateColumns="False" DataKeyNames="QANo,Closed"
            OnDataBound="gvList_OnDataBound" OnSelectedIndexChanged="gvQAList_OnSelectedIndexChanged">
            <EmptyDataTemplate>No question in this month.</EmptyDataTemplate>
            <Columns>
                <asp:CommandField ShowSelectButton="True" SelectText="Open" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:CheckBox ID="cb_Closed" runat="server" Checked='<%# Eval("Closed") %>' Visible="false" />
                        <asp:CheckBox ID="cb_OnHold" runat="server" Checked='<%# Eval("OnHold") %>' Visible="false" />
                        <asp:Image ID="img_Open" runat="server" AlternateText="Open" Visible="false" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                <asp:BoundField DataField="Question" HeaderText="Question" />
                <samctrl:SteadyBoundField DataField="OtherName" HeaderText="Receiver" />
                <asp:BoundField DataField="Status" HeaderText="Status" />
                <asp:BoundField DataField="DateEntered" HeaderText="Asked" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_filter" runat="server" Visible="false" CssClass="filter"><asp:Button ID="bt_ClosePanel" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" /></asp:Panel>
    <asp:Panel ID="pn_DetailPop" runat="server" Visible="false" CssClass="popup">
        <asp:Panel ID="pn_QADetail" runat="server">
            <asp:Label ID="lbl_Detail" runat="server" Text="Question" Font-Bold="true"></asp:Label>
            <telririx:PhoenixSqlDataSource ID="sql_dvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam3_E_SME_Get" SelectCommandType="StoredProcedure" UpdateCommand="smart.sam3_E_SME_Update" UpdateCommandType="StoredProcedure">
                <SelectParameters><asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
                <UpdateParameters>
                    <asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:Parameter Name="UpdateTypeNo" Type="Int32" />
                    <asp:ControlParameter Name="Comments" ControlID="tb_Comments" PropertyName="Text" Type="String" />
                    <asp:ControlParameter Name="OnHoldReasonNo" ControlID="tb_OnHoldReasonNo" PropertyName="Text" Type="Int32" />
                    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:DetailsView ID="dv_Detail" runat="server" DataSourceID="sql_dvDetail" AutoGenerateRows="False" DataKeyNames="QANo,UniqueClaimNo" OnDataBound="dvDetail_OnDataBound">
                <EmptyDataTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text="" /></EmptyDataTemplate>
                <Fields>
                    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="SenderName" HeaderText="Sender" />
                    <asp:BoundField DataField="SMEName" HeaderText="SME" />
                    <asp:BoundField DataField="Question" HeaderText="Question" />
                </Fields>
            </asp:DetailsView>
            <asp:Label ID="lbl_Comments" runat="server" Text="Answers" Font-Bold="true"></asp:Label>
            <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_CommentList" SelectCommandType="StoredProcedure">
                <SelectParameters><asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False">
                <Columns>
                    <asp:BoundField DataField="UserName" HeaderText="By" />
                    <asp:TemplateField HeaderText="Comments"><ItemTemplate><asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>'></asp:Label></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="DateEntered" HeaderText="Date" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <asp:Panel ID="pn_Answer" runat="server">
            <asp:Label ID="lbl_Answer" runat="server" Text="Answer"></asp:Label>
            <asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Rows="4" Columns="80"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfv_tbComments" runat="server" ControlToValidate="tb_Comments" ErrorMessage="Enter the text." ValidationGroup="Answer" Display="Dynamic" />
        </asp:Panel>
        <asp:Panel ID="pn_AttachFile" runat="server">
            <asp:Label ID="lbl_attachedfilelist" runat="server" Text="Attached files"></asp:Label>
            <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam3_E_SMEFile_Get" SelectCommandType="StoredProcedure" InsertCommand="smart.sam3_E_SMEFile_Insert" InsertCommandType="StoredProcedure" OnInserting="sqlFileUpload_OnInserting">
                <SelectParameters><asp:ControlParameter Name="FileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
                <InsertParameters>
                    <asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
                    <asp:Parameter Name="FileName" Type="String" />
                    <asp:Parameter Name="FileSize" Type="Int32" />
                    <asp:Parameter Name="FileContent" Type="Object" />
                </InsertParameters>
            </telririx:PhoenixSqlDataSource>
            <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam3_E_SMEFile_List" SelectCommandType="StoredProcedure" DeleteCommand="smart.sam3_E_SMEFile_Delete" DeleteCommandType="StoredProcedure">
                <SelectParameters><asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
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
                            <asp:CheckBox ID="cb_Enabled" runat="server" Checked='<%# Eval("Enabled") %>' Visible="false" />
                            <asp:CheckBox ID="cb_Closed" runat="server" Checked='<%# Eval("Closed") %>' Visible="false" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="DateEntered" HeaderText="Date" />
                    <asp:TemplateField><ItemTemplate><asp:Button ID="bt_Delete" runat="server" Text="Delete" CommandName="Delete" Visible="false" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:Panel ID="pn_FileUpload" runat="server" Visible="false">
                <asp:Label ID="lbl_AttachFile" runat="server" Text="Attach a file"></asp:Label>
                <asp:FileUpload ID="fu_FileUpload" runat="server" />
                <asp:Button ID="bt_FileUpload" runat="server" Text="Upload" OnClick="btFileUpload_OnClick" CausesValidation="false" />
                <asp:Label ID="lbl_Message" runat="server" ForeColor="Red"></asp:Label>
            </asp:Panel>
        </asp:Panel>
        <asp:Button ID="bt_Save" runat="server" Text="Answer" CommandName="Answer" OnCommand="bt_OnCommand" ValidationGroup="Answer" Visible="false" />
        <asp:Button ID="bt_Hold" runat="server" Text="Hold" CommandName="OpenOnHoldReason" OnCommand="bt_OnCommand" CausesValidation="false" Visible="false" />
        <asp:Button ID="bt_Cancel" runat="server" Text="Close the question" CommandName="CancelTheQuestion" OnCommand="bt_OnCommand" ValidationGroup="Answer" Visible="false" />
        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_OnHoldReason" runat="server" Visible="false" CssClass="popup">
        <html:HtmlIframe ID="iframe_A1000h" runat="server" width="100%" height="300" />
        <asp:TextBox ID="tb_OnHoldReasonNo" runat="server"></asp:TextBox>
        <asp:Button ID="bt_SubmitOnHoldReason" runat="server" Text="Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Button ID="bt_CloseOnHold" runat="server" Text="Close" CommandName="CloseOnHoldPanel" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
