<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_claimpage.aspx.cs" Inherits="ojt_ClaimPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>OJT Review</title></head>
<body>
<form id="form1" runat="server">
<b>Claim level review</b>
<asp:GridView ID="dgv_CombinedReview" runat="server" AutoGenerateColumns="false"><Columns>
    <asp:BoundField DataField="Review" HeaderText="Review" />
    <asp:TemplateField HeaderText="Primary Error" ItemStyle-HorizontalAlign="Center"><ItemTemplate><span style='color:<%# Convert.ToDecimal(Eval("PrimaryError")) == -1 ? "Blue" : "Red" %>'><%# Convert.ToDecimal(Eval("PrimaryError")) == -1 ? "Match" : "No Match" %></span></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Error Level" ItemStyle-HorizontalAlign="Center"><ItemTemplate><span style='color:<%# Convert.ToDecimal(Eval("ErrorLevelMatch")) == -1 ? "Blue" : "Red" %>'><%# Convert.ToDecimal(Eval("ErrorLevelMatch")) == -1 ? "Match" : "No Match" %></span></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Amount" ItemStyle-HorizontalAlign="Center"><ItemTemplate><span style='color:<%# Convert.ToDecimal(Eval("Amount")) == -1 ? "Blue" : "Red" %>'><%# Convert.ToDecimal(Eval("Amount")) == -1 ? "Match" : "No Match" %></span></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<b>Errors</b>
<asp:GridView ID="dgv_CombinedError" runat="server" OnRowDataBound="dgv_CombinedError_RowDataBound" AutoGenerateColumns="false"><Columns>
    <asp:BoundField DataField="UserType" HeaderText="By" /><asp:BoundField DataField="ErrorFlag" HeaderText="Error" /><asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
    <asp:BoundField DataField="SOPNo" HeaderText="SOP" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" />
    <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="SOPStep" HeaderText="SOP Step" /><asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns></asp:GridView>
Impact: <asp:RadioButtonList ID="rbt_Impact" runat="server" RepeatDirection="Horizontal" Enabled="false">
    <asp:ListItem Value="1">Financial</asp:ListItem><asp:ListItem Value="2">Processing</asp:ListItem><asp:ListItem Value="3">Other</asp:ListItem><asp:ListItem Value="4">No Impact</asp:ListItem></asp:RadioButtonList>
Issue: <asp:TextBox ID="txt_CommentIssue" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox>
<asp:RadioButtonList ID="rbt_Recommendation" runat="server" RepeatDirection="Horizontal" Enabled="false">
    <asp:ListItem Value="0">No Comments</asp:ListItem><asp:ListItem Value="1">Exceptional</asp:ListItem><asp:ListItem Value="2">Satisfactory</asp:ListItem><asp:ListItem Value="3">Opportunity</asp:ListItem></asp:RadioButtonList>
<asp:TextBox ID="txt_Recommendation" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox>
Follow-up: <asp:RadioButtonList ID="rbt_FollowUp" runat="server" RepeatDirection="Horizontal" Enabled="false">
    <asp:ListItem Value="1">No Follow-up</asp:ListItem><asp:ListItem Value="2">Follow-up Required</asp:ListItem></asp:RadioButtonList>
Responsibility: <asp:RadioButtonList ID="rbt_Responsibility" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="2">Trainee</asp:ListItem><asp:ListItem Value="3">Trainer</asp:ListItem><asp:ListItem Value="5">SOP</asp:ListItem></asp:RadioButtonList>
Action: <asp:TextBox ID="txt_CommentAction" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox>
Completion: <asp:TextBox ID="txt_CommentCompletion" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox>
</form>
</body>
</html>
