<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="QA_Dashboard.aspx.cs" Inherits="Report_QADashboard" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>QA Dashboard</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); } function ShowClaimDetail(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="QA Dashboard" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.QA_Dashboard_Month" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddManagerList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.QA_Dashboard_ManagerList" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddAuditorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.QA_Dashboard_AuditorList" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="ManagerNo" ControlID="dd_ManagerList" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<table>
  <tr><td>Manager</td><td><asp:DropDownList ID="dd_ManagerList" runat="server" DataSourceID="sql_ddManagerList" DataTextField="ManagerName" DataValueField="ManagerNo"
        AutoPostBack="true" OnSelectedIndexChanged="Search_SelectedIndexChanged" /></td>
      <td>Auditor</td><td><asp:DropDownList ID="dd_UserList" runat="server" DataSourceID="sql_ddAuditorList" DataTextField="AuditorName" DataValueField="AuditorNo"
        AutoPostBack="true" OnSelectedIndexChanged="Search_SelectedIndexChanged" /></td></tr>
  <tr><td>Sample type</td><td><samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode"
        AutoPostBack="true" OnSelectedIndexChanged="Search_SelectedIndexChanged" /></td>
      <td>Platform</td><td><samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode"
        AutoPostBack="true" OnSelectedIndexChanged="Search_SelectedIndexChanged" /></td></tr>
  <tr><td>Audit month</td><td colspan="3">
        <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthName" DataValueField="AuditMonth"
            AutoPostBack="true" OnSelectedIndexChanged="dd_FromMonth_OnSelectedIndexChanged" />
        <asp:Label ID="lbl_Between" runat="server" Text="to" />
        <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthName" DataValueField="AuditMonth"
            AutoPostBack="true" OnSelectedIndexChanged="dd_ToMonth_OnSelectedIndexChanged" />
        <asp:CustomValidator ID="cv_Range" runat="server" OnServerValidate="cv_CheckRange_OnServerValidate" EnableClientScript="false" Display="Dynamic"
            ErrorMessage="The months must be in order and in one year." />
        <asp:Label ID="lbl_ShowStrata" runat="server" Text="By strata" /><asp:CheckBox ID="cb_ShowStrata" runat="server" />
        <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" CausesValidation="false" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
  </td></tr>
</table>
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<telririx:PhoenixSqlDataSource ID="sql_gvAuditDashboard" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.QA_Dashboard_Summary" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="ManagerNo" /><asp:Parameter Name="AuditorNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" />
        <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="ByStrata" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="test" runat="server" />
<asp:GridView ID="gv_AuditDashboard" runat="server" DataSourceID="sql_gvAuditDashboard" AutoGenerateColumns="false" Visible="false"
    DataKeyNames="ManagerNo,StrataNo" ShowFooter="true" OnDataBound="gv_AuditDashboard_DataBound" OnRowCommand="gv_AuditDashboard_RowCommand">
    <EmptyDataTemplate>No audits.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField HeaderText="Strata" DataField="StrataName" />
        <asp:BoundField HeaderText="Audited" DataField="Audited" />
        <asp:TemplateField HeaderText="With Error"><ItemTemplate><asp:LinkButton ID="lbt_Error" runat="server" CommandName="0" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("WithError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Error Removed"><ItemTemplate><asp:LinkButton ID="lbt_Removed" runat="server" CommandName="1" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorRemoved") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="SME Questions"><ItemTemplate><asp:LinkButton ID="lbt_SME" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("SMEQuestions") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="On Hold"><ItemTemplate><asp:LinkButton ID="lbt_Hold" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("OnHold") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Customer Impacts"><ItemTemplate><asp:LinkButton ID="lbt_Impact" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("CustomerImpacts") %>' /></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_gvAuditDashboard_ByQM" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.QA_Dashboard_Summary" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="ManagerNo" /><asp:Parameter Name="AuditorNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" />
        <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="ByStrata" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_AuditDashboard_ByQM" runat="server" DataSourceID="sql_gvAuditDashboard_ByQM" AutoGenerateColumns="false" Visible="false"
    DataKeyNames="ManagerNo,StrataNo" ShowFooter="true" OnDataBound="gv_AuditDashboard_ByQM_DataBound" OnRowCommand="gv_AuditDashboard_ByQM_RowCommand">
    <EmptyDataTemplate>No audits.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField HeaderText="QM" DataField="ManagerName" />
        <asp:BoundField HeaderText="Strata" DataField="StrataName" />
        <asp:BoundField HeaderText="Audited" DataField="Audited" />
        <asp:TemplateField HeaderText="With Error"><ItemTemplate><asp:LinkButton ID="lbt_Error" runat="server" CommandName="0" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("WithError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Error Removed"><ItemTemplate><asp:LinkButton ID="lbt_Removed" runat="server" CommandName="1" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorRemoved") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="SME Questions"><ItemTemplate><asp:LinkButton ID="lbt_SME" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("SMEQuestions") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="On Hold"><ItemTemplate><asp:LinkButton ID="lbt_Hold" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("OnHold") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Customer Impacts"><ItemTemplate><asp:LinkButton ID="lbt_Impact" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("CustomerImpacts") %>' /></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lbl_Error" runat="server" ForeColor="Red" />
<asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
    <asp:Label ID="lbl_ClaimList" runat="server" Font-Bold="true" />
    <asp:ImageButton ID="ibt_Excel2" runat="server" AlternateText="Excel" OnClick="ibtExcel2_OnClick" CausesValidation="false" /><asp:Label ID="Label1" runat="server" Text="Excel" />
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.QA_Dashboard_ClaimList" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="ManagerNo" /><asp:Parameter Name="Mode" /><asp:Parameter Name="StrataNo" />
            <asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvClaimList_OnDataBound">
        <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="ib_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
            <asp:BoundField HeaderText="Month" DataField="AuditMonth" DataFormatString="{0:MMM yyyy}" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="gv_ClaimList_rt" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvClaimList_rt_OnDataBound" Visible="false">
        <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="ib_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
            <asp:BoundField HeaderText="Impact Amount" DataField="ImpactAmount" DataFormatString="{0:N2}" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="gv_ClaimList_SME" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo"
        OnDataBound="gvClaimList_SME_OnDataBound" OnSelectedIndexChanged="gvQAList_OnSelectedIndexChanged" Visible="false">
        <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="ib_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="Question" DataField="SMEQuestion" />
            <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_DetailPop" runat="server" Visible="false">
    <asp:Panel ID="pn_QADetail" runat="server">
        <asp:Label ID="lbl_Detail" runat="server" Text="Question" />
        <telririx:PhoenixSqlDataSource ID="sql_dvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.QA_Dashboard_Detail" SelectCommandType="StoredProcedure">
            <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_ClaimList_SME" PropertyName="SelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_Detail" runat="server" DataSourceID="sql_dvDetail" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo" OnDataBound="dvDetail_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="Question" DataField="SMEQuestion" />
                <asp:BoundField HeaderText="Answer" DataField="SMEAnswer" />
            </Fields>
        </asp:DetailsView>
        <asp:Label ID="lbl_Comments" runat="server" />
        <asp:GridView ID="gv_Comments" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_Answer" runat="server">
        <asp:Label ID="lbl_Answer" runat="server" Text="Answer" />
        <asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="rfv_tbComments" runat="server" ControlToValidate="tb_Comments" ErrorMessage="Enter an answer." EnableClientScript="false" Display="Dynamic" />
    </asp:Panel>
    <asp:Panel ID="pn_AttachFile" runat="server">
        <asp:Label ID="lbl_attachedfilelist" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" />
        <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" />
        <asp:GridView ID="gv_Filelist" runat="server" OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged" />
    </asp:Panel>
    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_ClosePanel" runat="server" Text="Close" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" Visible="false" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
