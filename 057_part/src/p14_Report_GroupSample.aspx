<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_GroupSample.aspx.cs" Inherits="p14_Report_GroupSample" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged"></uc:Search_GroupSample>
<asp:MultiView ID="mv_GroupSample_Accuracy" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_GroupSample_Accuracy_v0" runat="server"></asp:View>
    <asp:View ID="mv_GroupSample_Accuracy_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:LinkButton ID="lbt_BackTotheList" runat="server" OnClick="lbt_BackTotheList_OnClick"></asp:LinkButton>
<asp:GridView ID="gv_AccuracySummary" runat="server" AutoGenerateColumns="true"></asp:GridView>
<samctrl:CodeListRadioButtonList ID="clrbl_PAReportType" runat="server" CategoryValue="PAReportType" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="bt_Search_Click" />
<asp:ImageButton ID="ibt_Excel" runat="server" OnCommand="ibtExcel_OnCommand" />
<asp:HiddenField ID="hf_StartDate" runat="server"></asp:HiddenField>
<asp:TextBox ID="txt_EndDate" runat="server"></asp:TextBox>
<asp:HiddenField ID="hf_EndDate" runat="server"></asp:HiddenField>
</form>
</body>
</html>
