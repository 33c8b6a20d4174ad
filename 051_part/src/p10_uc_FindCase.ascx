<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_FindCase.ascx.cs" Inherits="p10_uc_FindCase" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<asp:GridView ID="dgv_Error_Reason" runat="server" OnDataBound="dgv_Error_Reason_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Issue" runat="server" OnSelectedIndexChanged="dgv_Issue_SelectedIndexChanged" OnDataBound="dgv_Issue_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Score" runat="server" OnDataBound="dgv_Score_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="lbl_AttachedFile" runat="server"  />
<asp:Label ID="lbl_Case" runat="server"  />
<asp:Label ID="lbl_Error" runat="server"  />
<asp:Label ID="lbl_Error_Reason" runat="server"  />
<asp:Label ID="lbl_Score" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Activity" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Error_Reason" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Issue" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Score" runat="server"  />
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
