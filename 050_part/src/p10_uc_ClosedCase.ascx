<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_closedcase.ascx.cs" Inherits="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
Case notes <asp:TextBox ID="txt_CaseNotes" runat="server" TextMode="MultiLine" ReadOnly="true" />
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />

<asp:GridView ID="dgv_Score" runat="server" DataSourceID="sql_Score" OnDataBound="dgv_Score_DataBound" ShowFooter="true" />
<asp:Label ID="lbl_Error" runat="server" Text="Issues" />
<asp:GridView ID="dgv_Issue" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Issue" DataKeyNames="UniqueIssueNo" ShowFooter="true"
    OnSelectedIndexChanged="dgv_Issue_SelectedIndexChanged" OnDataBound="dgv_Issue_DataBound">
  <Columns>
    <asp:CommandField ShowSelectButton="true" />
    <asp:BoundField DataField="QuestionNo" HeaderText="No" />
    <asp:BoundField DataField="Question" HeaderText="Question" />
    <asp:BoundField DataField="ErrorLevel" HeaderText="Error Level" />
    <asp:BoundField DataField="Comments" HeaderText="Comments" />
  </Columns>
</asp:GridView>
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
<asp:Label ID="lbl_Error_Reason" runat="server" Text="Error Reasons" />
<asp:GridView ID="dgv_Error_Reason" runat="server" DataSourceID="sql_Error_Reason" OnDataBound="dgv_Error_Reason_DataBound" ShowFooter="true" />
<asp:Label ID="lbl_AttachedFile" runat="server" Text="Attached Files" />
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" ShowFooter="true"
    OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound">
  <Columns>
    <asp:CommandField ShowSelectButton="true" SelectText="Open" />
    <asp:BoundField DataField="FileName" HeaderText="File" />
  </Columns>
</asp:GridView>
<uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
<asp:SqlDataSource ID="sql_Score" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Score">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_Issue" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Issue">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_Activity" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Activity">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:Parameter Name="UniqueIssueNo" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_Error_Reason" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ErrorReason">
  <SelectParameters><asp:Parameter Name="UniqueIssueNo" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_FileList">
  <SelectParameters><asp:Parameter Name="UniqueIssueNo" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
