<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_updateerrorlevel.aspx.cs" Inherits="p10_UpdateErrorLevel" %>
<html><head runat="server"><title>Update Error Level</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" Value="0" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" />
<asp:GridView ID="dgv_Issue" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Issue" ShowFooter="true"
    DataKeyNames="UniqueIssueNo,ErrorLevelNo,QuestionNo,Question" OnSelectedIndexChanged="dgv_Issue_SelectedIndexChanged">
  <Columns>
    <asp:CommandField ShowSelectButton="true" />
    <asp:BoundField DataField="QuestionNo" HeaderText="No" />
    <asp:BoundField DataField="Question" HeaderText="Question" />
    <asp:BoundField DataField="ErrorLevel" HeaderText="Error Level" />
  </Columns>
</asp:GridView>
<asp:SqlDataSource ID="sql_Issue" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Issue">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</asp:SqlDataSource>
<asp:Panel ID="pnl_ErrorLevel" runat="server" Visible="false">
  <asp:Label ID="lbl_Question" runat="server" />
  <asp:DropDownList ID="ddl_ErrorLevel" runat="server"><asp:ListItem Value="1" Text="Error" /><asp:ListItem Value="2" Text="Non-Error" /></asp:DropDownList>
  <asp:TextBox ID="txt_Comments" runat="server" TextMode="MultiLine" />
  <asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="txt_Comments" ErrorMessage="Comments are required." EnableClientScript="false" />
</asp:Panel>
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" Enabled="false" />
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" CausesValidation="false" />
</form>
</body></html>
