<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_report_processor_checklist.aspx.cs" Inherits="p14_Report_Processor_Checklist" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:HiddenField ID="hf_ProcessorNameList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_PlatformList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ClaimManagerList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_LocationList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_CheckListTitle" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_CheckListTopics" runat="server"></asp:HiddenField>
<telririx:PhoenixSqlDataSource ID="sql_gvProcessorChecklist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" /><asp:Parameter Name="ClaimManager" /><asp:Parameter Name="ProcessorName" /><asp:Parameter Name="CheckListNo" /><asp:Parameter Name="LocationNo" /><asp:Parameter Name="QuestionNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_SampleType" runat="server"></asp:Label>
<samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" OnSelectedIndexChanged="cldd_SampleType_SelectedIndexChanged" AutoPostBack="true"></samctrl:CodeListDropDown>
<asp:Label ID="lbl_Platform" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="cldd_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListListBox>
<asp:Label ID="lbl_ClaimManager" runat="server"></asp:Label>
<asp:ListBox ID="ddl_ClaimManager" runat="server"></asp:ListBox>
<asp:Label ID="lbl_ProcessorName" runat="server"></asp:Label>
<asp:ListBox ID="ddl_ProcessorName" runat="server"></asp:ListBox>
<asp:Label ID="lbl_ProcessorLocation" runat="server"></asp:Label>
<samctrl:CodeListListBox ID="cldd_Location" runat="server" CategoryValue="Location" DataTextField="LookupTitle" DataValueField="LookupCode" OnDataBound="cldd_Location_OnDataBound"></samctrl:CodeListListBox>
<asp:Label ID="lbl_ChecklistTitle" runat="server"></asp:Label>
<asp:ListBox ID="ddl_ChecklistTitle" runat="server"></asp:ListBox>
<asp:Label ID="lbl_ChecklistTopics" runat="server"></asp:Label>
<asp:ListBox ID="ddl_ChecklistTopics" runat="server"></asp:ListBox>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_StartDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_EndDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
<asp:TextBox ID="txt_EndDate" runat="server"></asp:TextBox>
<asp:RadioButtonList ID="rbt_SelectStatus" runat="server" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<telririx:PhoenixButton ID="bt_Search" runat="server"></telririx:PhoenixButton>
<asp:Label ID="lbl_Title" runat="server"></asp:Label>
<asp:Panel ID="pn_Search" runat="server"></asp:Panel>
<asp:Label ID="lbl_ClaimCount_ProcessorChecklist" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_Excel" runat="server" OnCommand="ibtExcel_OnClick"></asp:ImageButton>
<asp:HyperLink ID="hl_ViewExcel" runat="server"></asp:HyperLink>
<asp:GridView ID="gv_ProcessorChecklist" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pn_ProcessorChecklist" runat="server"></asp:Panel>
<asp:Button ID="btn_Refresh_CM" runat="server"></asp:Button>
<asp:Button ID="btn_Refresh_CLT" runat="server"></asp:Button>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
<asp:Button ID="btn_Refresh_Click" runat="server" OnCM="btn_Refresh_Click_CM" OnCLT="btn_Refresh_Click_CLT"></asp:Button>
</form>
</body>
</html>
