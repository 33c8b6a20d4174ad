<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_Assessment_RootCause.aspx.cs" Inherits="p14_Report_Assessment_RootCause" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Assessment Trending</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_SampleTypeList" runat="server" />
<asp:HiddenField ID="hf_PlatformList" runat="server" />
<asp:HiddenField ID="hf_AssessmentList" runat="server" />
<asp:HiddenField ID="hf_LocationList" runat="server" />
<asp:HiddenField ID="hf_CategoryList" runat="server" />
<asp:HiddenField ID="hf_QuestionList" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_Search" runat="server">
    <asp:Label ID="lbl_SampleType" runat="server" Text="Sample Type" />
    <samctrl:CodeListListBox ID="cldd_SampleType" runat="server" CategoryValue="p14_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" />
    <asp:Label ID="lbl_Platform" runat="server" Text="Platform" />
    <samctrl:CodeListListBox ID="cldd_Platform" runat="server" CategoryValue="p14_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" />
    <asp:Label ID="lbl_Assessment" runat="server" Text="Assessment" />
    <asp:ListBox ID="ddl_Assessment" runat="server" SelectionMode="Multiple" />
    <asp:Label ID="lbl_Location" runat="server" Text="Location" />
    <samctrl:CodeListListBox ID="cldd_Location" runat="server" CategoryValue="p14_Location" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" OnDataBound="cldd_Location_OnDataBound" />
    <asp:Label ID="lbl_Category" runat="server" Text="Category" />
    <samctrl:CodeListListBox ID="ddl_Category" runat="server" CategoryValue="p14_QuestionCategory" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" />
    <asp:Label ID="lbl_Questions" runat="server" Text="Questions" />
    <asp:ListBox ID="ddl_Questions" runat="server" SelectionMode="Multiple" />
    <br />
    <asp:Label ID="Label1" runat="server" Text="From" />
    <asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
    <asp:Label ID="Label2" runat="server" Text="To" />
    <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
    <samctrl:CodeListRadioButtonList ID="clrbl_Result" runat="server" CategoryValue="p14_AssessmentResult" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
    <asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
    <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Panel ID="pn_ErrorTrending" runat="server">
    <asp:Label ID="lbl_Title" runat="server" Text="Assessment Trending" />
    <asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" />
    <asp:HyperLink ID="hl_ViewExcel" runat="server" Text="Export" />
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_Report_AssessmentRootCause_Trending" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sqlgvErrorTrending_OnSelected">
        <SelectParameters>
            <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" />
            <asp:Parameter Name="AssessmentFormNo" /><asp:Parameter Name="LocationNo" /><asp:Parameter Name="CategoryNo" /><asp:Parameter Name="QuestionNo" />
            <asp:ControlParameter Name="Result" ControlID="clrbl_Result" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="8" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ErrorTrending" runat="server" DataSourceID="sql_gvErrorTrending" DataKeyNames="UniqueAssessmentNo" AutoGenerateColumns="false"
        OnDataBound="gvErrorTrending_OnDataBound" EmptyDataText="No answers found.">
        <Columns>
            <asp:TemplateField HeaderText="Trainee"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("Trainee") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ClassTitle" HeaderText="Class" />
            <asp:BoundField DataField="AssessmentFormName" HeaderText="Assessment" />
            <asp:BoundField DataField="Category" HeaderText="Category" />
            <asp:BoundField DataField="QuestionName" HeaderText="Question" />
            <asp:BoundField DataField="Response" HeaderText="Response" />
            <asp:BoundField DataField="Result" HeaderText="Result" />
            <asp:BoundField DataField="Location" HeaderText="Location" />
            <asp:BoundField DataField="DateSubmitted" HeaderText="Submitted" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
    </asp:GridView>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
