<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_find_instance.aspx.cs" Inherits="p10_Find_Instance" %>
<%@ Register Src="p10_uc_FindCase.ascx" TagPrefix="uc" TagName="p10_uc_FindCase" %>
<%@ Register Src="p10_uc_SME_QnA.ascx" TagPrefix="uc" TagName="p10_uc_SME_QnA" %>
<html><head runat="server"><title>Find Files</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_FileSME" runat="server" Value="0" />
<asp:HiddenField ID="hf_QAManager" runat="server" Value="1" />
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items>
    <asp:MenuItem Text="Find" Value="0" Selected="true" />
    <asp:MenuItem Text="Case" Value="1" Enabled="false" />
    <asp:MenuItem Text="SME Questions" Value="2" Enabled="false" />
  </Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
  Audit ID <asp:TextBox ID="txt_AuditID" runat="server" OnTextChanged="txt_AuditID_TextChanged" /><asp:Button ID="btn_AduitID" runat="server" OnClick="btn_AduitID_Click" Text="Find" />
  Auditor ID <asp:TextBox ID="txt_AuditorID" runat="server" /><asp:Button ID="btn_AuditorID" runat="server" OnClick="btn_AuditorID_Click" Text="Find" />
  Processor ID <asp:TextBox ID="txt_ProcessorID" runat="server" /><asp:Button ID="btn_ProcessorID" runat="server" OnClick="btn_ProcessorID_Click" Text="Find" />
  From <asp:TextBox ID="txt_StartDate" runat="server" /> To <asp:TextBox ID="txt_EndDate" runat="server" />
  <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" />
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="UniqueInstanceNo,StageNo"
      OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" ShowFooter="true">
    <Columns>
      <asp:CommandField ShowSelectButton="true" />
      <asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" />
      <asp:BoundField DataField="AuditID" HeaderText="Audit ID" />
      <asp:BoundField DataField="ProcessorID" HeaderText="Processor" />
      <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
      <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:d}" />
      <asp:BoundField DataField="SOPName" HeaderText="SOP" />
      <asp:BoundField DataField="StageName" HeaderText="Stage" />
      <asp:BoundField DataField="IssueCount" HeaderText="Issues" />
      <asp:BoundField DataField="ErrorCount" HeaderText="Error" />
      <asp:BoundField DataField="StageNo" HeaderText="Stage No" />
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Find_Instance">
    <SelectParameters>
      <asp:ControlParameter Name="AuditID" ControlID="txt_AuditID" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="AuditorID" ControlID="txt_AuditorID" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="ProcessorID" ControlID="txt_ProcessorID" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
      <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
    </SelectParameters>
  </asp:SqlDataSource>
</asp:View>
<asp:View ID="View1" runat="server">
  <asp:Panel ID="pnl_Buttons" runat="server">
    <asp:Button ID="btn_Edit" runat="server" OnClick="btn_Edit_Click" Text="Change Error Level" />
    <asp:Button ID="btn_RollBack" runat="server" OnClick="btn_RollBack_Click" Text="Roll Back" />
    <asp:Button ID="btn_Delete" runat="server" OnClick="btn_Delete_Click" Text="Delete" />
  </asp:Panel>
  <asp:Panel ID="pnl_DeletedCase" runat="server">Reason <asp:TextBox ID="txt_CommentsDeleteCase" runat="server" TextMode="MultiLine" /></asp:Panel>
  <asp:Panel ID="pnl_RollbackCase" runat="server">Reason <asp:TextBox ID="txt_CommentsRollback" runat="server" TextMode="MultiLine" /></asp:Panel>
  <asp:DropDownList ID="ddl_StageNo" runat="server" OnSelectedIndexChanged="ddl_StageNo_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Button ID="btn_ConfirmDeleteCase" runat="server" OnClick="btn_ConfirmDeleteCase_Click" Text="Confirm Delete" />
  <asp:Button ID="btn_ConfirmRollBackCase" runat="server" OnClick="btn_ConfirmRollBackCase_Click" Text="Confirm Roll Back" />
  <asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
  <uc:p10_uc_FindCase ID="uc_FindCase" runat="server" />
</asp:View>
<asp:View ID="View2" runat="server">
  <uc:p10_uc_SME_QnA ID="uc_SME_QnA" runat="server" />
</asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Button ID="btn_ShowPopup" runat="server" Style="display:none" />
<asp:Panel ID="pnl_iframeView" runat="server">
  <iframe id="ifm_Child" runat="server" width="900" height="500"></iframe>
  <asp:Button ID="btn_SaveQuestion" runat="server" OnClick="btn_SaveQuestion_Click" Text="SaveQuestion" Style="display:none" />
  <asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Text="CloseQuestion" Style="display:none" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="btn_ShowPopup" PopupControlID="pnl_iframeView" />
</form>
</body></html>
