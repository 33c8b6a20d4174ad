<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2008.aspx.cs" Inherits="CR2008" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Trending</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="SM_Report" runat="server" />
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_MnReportType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2008_ReportType" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:Parameter Name="Condition1" DefaultValue="1" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2008_ErrorTrending" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sqlgvErrorTrending_OnSelected">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="OfficeNo" ControlID="ddd_Office" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AdjudicationType" ControlID="cldd_AdjudicationType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ClaimType" ControlID="cldd_ClaimType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
            <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
            <asp:ControlParameter Name="FINNo" ControlID="cb_FINNo" PropertyName="Checked" />
            <asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCode" PropertyName="Text" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="ErrorFlag" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorLevel" ControlID="cldd_ErrorLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCategory" ControlID="cldd_ErrorCategory" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BusinessOwner" ControlID="cldd_BusinessOwner" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="20" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2008_ErrorTrending_Comments" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_Comments_OnSelected">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="OfficeNo" ControlID="ddd_Office" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AdjudicationType" ControlID="cldd_AdjudicationType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ClaimType" ControlID="cldd_ClaimType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
            <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
            <asp:ControlParameter Name="FINNo" ControlID="cb_FINNo" PropertyName="Checked" />
            <asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCode" PropertyName="Text" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="ErrorFlag" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorLevel" ControlID="cldd_ErrorLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCategory" ControlID="cldd_ErrorCategory" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BusinessOwner" ControlID="cldd_BusinessOwner" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="20" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2008_ErrorTrending_SOP" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_SOP_OnSelected">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="OfficeNo" ControlID="ddd_Office" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AdjudicationType" ControlID="cldd_AdjudicationType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ClaimType" ControlID="cldd_ClaimType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
            <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
            <asp:ControlParameter Name="FINNo" ControlID="cb_FINNo" PropertyName="Checked" />
            <asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCode" PropertyName="Text" ConvertEmptyStringToNull="false" />
            <asp:ControlParameter Name="ErrorFlag" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorLevel" ControlID="cldd_ErrorLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCategory" ControlID="cldd_ErrorCategory" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BusinessOwner" ControlID="cldd_BusinessOwner" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="20" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
    <asp:Panel ID="pn_Search" runat="server">
        <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" ExtraCondition=" and LookupCode in ('1','4','5')" AutoPostBack="true" OnSelectedIndexChanged="cldd_SampleType_OnSelectedIndexChanged" />
        Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Office <samctrl:DataDropDownList ID="ddd_Office" runat="server" DataTable="smart.sam_Master_Office" DataTextField="OfficeName" DataValueField="OfficeNo" ShowAllSelectionEnabled="true" />
        Adjudication <samctrl:CodeListDropDown ID="cldd_AdjudicationType" runat="server" CategoryValue="CR2_AdjudicationType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Claim type <samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" CategoryValue="CR2_ClaimType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:Panel ID="pn_CheckBox" runat="server">
            <asp:CheckBox ID="cb_Outlier" runat="server" Checked="true" /><asp:Label ID="lbl_Outlier" runat="server" Text="Outliers" />
            <asp:CheckBox ID="cb_NonOutlier" runat="server" Checked="true" /><asp:Label ID="lbl_NonOutlier" runat="server" Text="Non-outliers" />
            <asp:CheckBox ID="cb_FINNo" runat="server" /><asp:Label ID="lbl_FINNo" runat="server" Text="Financial errors only" />
        </asp:Panel>
        From <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" />
        <asp:Label ID="lbl_Between" runat="server" Text="to" />
        <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" />
        <asp:CompareValidator ID="cv_Range" runat="server" ControlToValidate="dd_ToMonth" ControlToCompare="dd_FromMonth" Operator="GreaterThanEqual" Type="Date" ErrorMessage="The end month comes before the start month." ValidationGroup="Search" />
        Error code <asp:TextBox ID="tb_ErrorCode" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="tbw_tb_ErrorCode" runat="server" TargetControlID="tb_ErrorCode" WatermarkText="error code" />
        <asp:RequiredFieldValidator ID="rfv_tbErrorCode" runat="server" ControlToValidate="tb_ErrorCode" ErrorMessage="Enter an error code." ValidationGroup="ErrorCode" />
        Error flag <samctrl:CodeListDropDown ID="cldd_ErrorFlag" runat="server" CategoryValue="CR2_ErrorFlag" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Error level <samctrl:CodeListDropDown ID="cldd_ErrorLevel" runat="server" CategoryValue="CR2_ErrorLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Category <samctrl:CodeListDropDown ID="cldd_ErrorCategory" runat="server" CategoryValue="CR2_ErrorCategory" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Owner <samctrl:CodeListDropDown ID="cldd_BusinessOwner" runat="server" CategoryValue="CR2_BusinessOwner" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnCommand="bt_OnCommand" CommandName="Search" ValidationGroup="Search" />
        <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorTrending" runat="server">
        <asp:Label ID="lbl_Title" runat="server" Font-Bold="true" />
        <asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick" /></asp:Panel>
        <asp:MultiView ID="mv_Report" runat="server" OnActiveViewChanged="mv_Report_OnActiveViewChanged">
            <asp:View ID="mvv_PGTrend" runat="server">
                <asp:Label ID="lbl_MoreThan5000_ETR" runat="server" />
                <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
                <asp:GridView ID="gv_ErrorTrending" runat="server" DataSourceID="sql_gvErrorTrending" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gvErrorTrending_OnDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="Outlier"><ItemTemplate><asp:Image ID="img_Outlier" runat="server" AlternateText="outlier" Visible="false" /><asp:CheckBox ID="cb_Outlier" runat="server" Checked='<%# Eval("Outlier") %>' Enabled="false" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_PGTrendDetail" runat="server">
                <asp:Label ID="lbl_MoreThan5000_Comments" runat="server" />
                <asp:ImageButton ID="ibt_Excel2" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel2" runat="server" Text="Excel" />
                <asp:GridView ID="gv_ErrorTrendingComments" runat="server" DataSourceID="sql_gvErrorTrending_Comments" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gvErrorTrendingComments_OnDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID2" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="Comments" HeaderText="Comments" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_PA" runat="server">
                <asp:Label ID="lbl_MoreThan5000_SOP" runat="server" />
                <asp:ImageButton ID="ibt_Excel3" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel3" runat="server" Text="Excel" />
                <asp:GridView ID="gv_ErrorTrendingSOP" runat="server" DataSourceID="sql_gvErrorTrending_SOP" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gv_ErrorTrendingSOP_OnDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="SOP" HeaderText="SOP" />
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
    </asp:Panel>
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="ibt_Excel" /><asp:PostBackTrigger ControlID="ibt_Excel2" /><asp:PostBackTrigger ControlID="ibt_Excel3" /></Triggers></asp:UpdatePanel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
