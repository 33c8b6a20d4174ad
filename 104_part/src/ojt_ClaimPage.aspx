<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_claimpage.aspx.cs" Inherits="ojt_ClaimPage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="dgv_CombinedError" runat="server" OnRowDataBound="dgv_CombinedError_RowDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="dgv_CombinedReview" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:TextBox ID="txt_CommentIssue" runat="server"></asp:TextBox>
<asp:RadioButtonList ID="rbt_Impact" runat="server"></asp:RadioButtonList>
<asp:TextBox ID="txt_CommentAction" runat="server"></asp:TextBox>
<asp:RadioButtonList ID="rbt_FollowUp" runat="server"></asp:RadioButtonList>
<asp:RadioButtonList ID="rbt_Responsibility" runat="server"></asp:RadioButtonList>
<asp:RadioButtonList ID="rbt_Recommendation" runat="server"></asp:RadioButtonList>
<asp:TextBox ID="txt_Recommendation" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_CommentCompletion" runat="server"></asp:TextBox>
</form>
</body>
</html>
