<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_p14_report_assessment_rootcause.aspx.cdcab7d2.cs" Inherits="p14_Report_Assessment_RootCause" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:HiddenField ID="hf_SampleTypeList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_PlatformList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AssessmentList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_LocationList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_CategoryList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_QuestionList" runat="server"></asp:HiddenField>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnSelected="sqlgvErrorTrending_OnSelected"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" /><asp:Parameter Name="AssessmentFormNo" /><asp:Parameter Name="LocationNo" /><asp:Parameter Name="CategoryNo" /><asp:Parameter Name="QuestionNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_SampleType" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="cldd_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListListBox>
<asp:Label ID="lbl_Platform" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="cldd_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListListBox>
<asp:Label ID="lbl_Assessment" runat="server"></asp:Label>
<asp:ListBox ID="ddl_Assessment" runat="server"></asp:ListBox>
<asp:Label ID="lbl_Location" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="cldd_Location" runat="server" CategoryValue="Location" DataTextField="LookupTitle" DataValueField="LookupCode" OnDataBound="cldd_Location_OnDataBound"></samctrl:CodeListListBox>
<asp:Label ID="lbl_Category" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="ddl_Category" runat="server" CategoryValue="Category" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListListBox>
<asp:Label ID="lbl_Questions" runat="server"></asp:Label>
<asp:ListBox ID="ddl_Questions" runat="server"></asp:ListBox>
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_StartDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_EndDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
<asp:TextBox ID="txt_EndDate" runat="server"></asp:TextBox>
<samctrl:CodeListRadioButtonList ID="clrbl_Result" runat="server" CategoryValue="p14_AssessmentResult" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:Button ID="bt_Search" runat="server"></asp:Button>
<asp:Label ID="lbl_Title" runat="server"></asp:Label>
<asp:Panel ID="pn_Search" runat="server"></asp:Panel>
<asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_Excel" runat="server" OnCommand="ibtExcel_OnClick"></asp:ImageButton>
<asp:HyperLink ID="hl_ViewExcel" runat="server"></asp:HyperLink>
<asp:GridView ID="gv_ErrorTrending" runat="server" OnDataBound="gvErrorTrending_OnDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pn_ErrorTrending" runat="server"></asp:Panel>
<asp:UpdatePanel ID="Up_Report" runat="server"></asp:UpdatePanel>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
</form>
</body>
</html>
