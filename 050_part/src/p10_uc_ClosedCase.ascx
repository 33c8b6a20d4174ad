<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_closedcase.ascx.cs" Inherits="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<asp:GridView ID="dgv_Error_Reason" runat="server" OnDataBound="dgv_Error_Reason_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Issue" runat="server" OnSelectedIndexChanged="dgv_Issue_SelectedIndexChanged" OnDataBound="dgv_Issue_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Score" runat="server" OnDataBound="dgv_Score_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Label ID="lbl_AttachedFile" runat="server"  />
<asp:Label ID="lbl_Error" runat="server"  />
<asp:Label ID="lbl_Error_Reason" runat="server"  />
<asp:SqlDataSource ID="sql_Activity" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_Error_Reason" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:TextBox ID="txt_CaseNotes" runat="server"  />
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
