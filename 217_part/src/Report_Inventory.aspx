<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Report_Inventory.aspx.cs" Inherits="Report_Inventory" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>NewHire OJT Inventory</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_CPC" runat="server" />
<asp:HiddenField ID="hf_ExcelName" runat="server" />
<asp:HiddenField ID="hf_SampleList" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="Export" />
<asp:MultiView ID="mvv_Report_Inventory" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Report_Inventory_Main" runat="server">
        <asp:Panel ID="pn_subSearch" runat="server">
            <asp:Label ID="lbl_SampleType" runat="server" Text="Sample Type" />
            <asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" />
            <asp:ListBox ID="lb_SampleType" runat="server" SelectionMode="Multiple" Rows="4" />
            <asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" />
            <asp:Label ID="lbl_SampleTypeList" runat="server" />
            <br />
            <asp:Label ID="lbl_StartDate" runat="server" Text="Start Date" />
            <asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." OnClientClick="return false;" />
            <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
            <asp:Label ID="Label2" runat="server" Text="End Date" />
            <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." OnClientClick="return false;" />
            <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
            <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_RefreshSamples_Click" />
            <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
        </asp:Panel>
        <telririx:PhoenixSqlDataSource ID="sql_gv_Report_Inventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Inventory_Stage" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="SampleList" ControlID="hf_SampleList" PropertyName="Value" />
                <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
                <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_Report_Inventory" runat="server" DataSourceID="sql_gv_Report_Inventory" DataKeyNames="SampleTitle" AutoGenerateColumns="false"
            OnRowCommand="gv_Report_Inventory_RowCommand" EmptyDataText="Choose sample types and search.">
            <Columns>
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample Type" />
                <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lbt_New" runat="server" CommandName="New" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("New") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="QR Review"><ItemTemplate><asp:LinkButton ID="lbt_QRReview" runat="server" CommandName="QR Review" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("QRReview") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Trainee Review"><ItemTemplate><asp:LinkButton ID="lbt_TraineeReview" runat="server" CommandName="Trainee Review" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("TraineeReview") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Rebuttal Review"><ItemTemplate><asp:LinkButton ID="lbt_RebuttalReview" runat="server" CommandName="Rebuttal Review" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("RebuttalReview") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="CP Review"><ItemTemplate><asp:LinkButton ID="lbt_CPReview" runat="server" CommandName="CP Review" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("CPReview") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Complete"><ItemTemplate><asp:LinkButton ID="lbt_Complete" runat="server" CommandName="Complete" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Complete") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Total" HeaderText="Total" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_ClaimList" runat="server">
        <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" />
        <h3><asp:Label ID="lbl_View2" runat="server" /></h3>
        <telririx:PhoenixSqlDataSource ID="sql_gv_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Inventory_ClaimList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="SampleTitle" ControlID="gv_Report_Inventory" PropertyName="SelectedValue" />
                <asp:Parameter Name="StageNo" />
                <asp:Parameter Name="CPC" />
                <asp:ControlParameter Name="SampleList" ControlID="hf_SampleList" PropertyName="Value" />
                <asp:ControlParameter Name="StartDate" ControlID="txt_StartDate" PropertyName="Text" />
                <asp:ControlParameter Name="EndDate" ControlID="txt_EndDate" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gv_ClaimList" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
            OnDataBound="gvClaimList_OnDataBound" EmptyDataText="No claims.">
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Processor" HeaderText="Processor" />
                <asp:BoundField DataField="Auditor" HeaderText="Auditor" />
                <asp:BoundField DataField="DateEntered" HeaderText="Date Entered" DataFormatString="{0:MM/dd/yyyy}" />
                <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:MM/dd/yyyy}" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
