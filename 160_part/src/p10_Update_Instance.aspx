<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Update_Instance.aspx.cs" Inherits="p10_Update_Instance" %>
<%@ Register Src="p10_uc_FindCase.ascx" TagPrefix="uc" TagName="p10_uc_FindCase" %>
<html><head runat="server"><title>Update Instance</title></head><body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
<asp:HiddenField ID="hf_AuditTypeNo" runat="server" /><asp:HiddenField ID="hf_BuddyGroupNo" runat="server" /><asp:HiddenField ID="hf_QAManager" runat="server" Value="1" />
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items><asp:MenuItem Text="Find" Value="0" Selected="true" /><asp:MenuItem Text="Case" Value="1" Enabled="false" /></Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
  Audit ID <asp:TextBox ID="txt_AuditID" runat="server" OnTextChanged="txt_AuditID_TextChanged" /><asp:Button ID="btn_AuditID" runat="server" OnClick="btn_AuditID_Click" Text="Find" />
  Processor ID <asp:TextBox ID="txt_ProcessorID" runat="server" /><asp:Button ID="btn_ProcessorID" runat="server" OnClick="btn_ProcessorID_Click" Text="Find" />
  Account No <asp:TextBox ID="txt_AccountNo" runat="server" /><asp:Button ID="btn_AccountNo" runat="server" OnClick="btn_AccountNo_Click" Text="Find" />
  From <asp:TextBox ID="txt_StartDate" runat="server" /> To <asp:TextBox ID="txt_EndDate" runat="server" />
  <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" />
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="UniqueInstanceNo,StageNo,AuditTypeNo,BuddyGroupNo"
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
      <asp:ControlParameter Name="ProcessorID" ControlID="txt_ProcessorID" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="AccountNo" ControlID="txt_AccountNo" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
      <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
    </SelectParameters>
  </asp:SqlDataSource>
</asp:View>
<asp:View ID="View1" runat="server">
  <asp:Panel ID="pnl_Buttons" runat="server">
    Quality team <asp:DropDownList ID="ddl_QualityTeam" runat="server" OnSelectedIndexChanged="ddl_QualityTeam_SelectedIndexChanged" AutoPostBack="true" />
    Auditor <asp:DropDownList ID="ddl_Auditor" runat="server" />
    <asp:Button ID="btn_EscalateAuditor" runat="server" OnClick="btn_EscalateAuditor_Click" Text="Assign" />
    <asp:Button ID="btn_ConfirmAuditor" runat="server" OnClick="btn_ConfirmAuditor_Click" Text="Change Auditor" />
  </asp:Panel>
  <asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
  <uc:p10_uc_FindCase ID="uc_FindCase" runat="server" />
</asp:View>
</asp:MultiView>
</asp:Panel>
</form>
</body></html>
