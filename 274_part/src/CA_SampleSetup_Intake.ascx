<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CA_SampleSetup_Intake.ascx.cs" Inherits="SAM3_Control_CA_SampleSetup_Intake" %>
<asp:HiddenField ID="hf_SampleNo" runat="server" />
<asp:HiddenField ID="hf_IntakeNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_dd_Year" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Intake_Years" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_TabHeader" runat="server" Text="Intake" Font-Bold="true" />
<asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_dd_Year" DataTextField="IntakeYear" DataValueField="IntakeNo" AutoPostBack="true" OnDataBound="dd_Year_OnDataBound" OnSelectedIndexChanged="dd_Year_SelectedIndexChanged" />
<asp:LinkButton ID="lbl_ibtAddNewIntake" runat="server" Text="Add New Intake" CommandName="AddNew" OnCommand="bt_OnCommand" CausesValidation="false" />
<asp:Button ID="bt_ChangeIntakeInfo" runat="server" Text="Change Intake Info" CommandName="ChangeIntakeInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_dv_SampleIntake" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Intake_Detail" SelectCommandType="StoredProcedure"
    InsertCommand="ca_Intake_AddNew" InsertCommandType="StoredProcedure" UpdateCommand="ca_Intake_Update" UpdateCommandType="StoredProcedure"
    OnInserted="sql_dv_SampleIntake_OnInserted" OnUpdated="sql_dv_SampleIntake_Updated">
    <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
    <InsertParameters><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="NewIntakeNo" Direction="Output" Type="Int32" DefaultValue="0" /></InsertParameters>
    <UpdateParameters><asp:Parameter Name="IntakeNo" /><asp:Parameter Name="OnSiteDate" /><asp:Parameter Name="SecondaryAuditFirmNo" /><asp:Parameter Name="ClinicalAccountManager" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:DetailsView ID="dv_SampleIntake" runat="server" DataSourceID="sql_dv_SampleIntake" AutoGenerateRows="false" DataKeyNames="IntakeNo" OnDataBound="dv_SampleIntake_OnDataBound">
    <Fields>
        <asp:BoundField DataField="IntakeYear" HeaderText="Intake Year" ReadOnly="true" />
        <asp:BoundField DataField="Client" HeaderText="Client" ReadOnly="true" />
        <asp:BoundField DataField="TypeOfClientAudit" HeaderText="Type of Client Audit" ReadOnly="true" />
        <asp:TemplateField HeaderText="On Site Date">
            <ItemTemplate><%# Eval("OnSiteDate") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_OnSiteDate" runat="server" Text='<%# Bind("OnSiteDate") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Secondary Audit Firm">
            <ItemTemplate><%# Eval("SecondaryAuditFirm") %></ItemTemplate>
            <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_SecondaryAuditBroker" runat="server" CategoryValue="M2_CAAuditBroker" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" SelectedValue='<%# Bind("SecondaryAuditFirmNo") %>' />
                <asp:CompareValidator ID="cv_cldd_SecondaryAuditBroker" runat="server" ControlToValidate="cldd_SecondaryAuditBroker" ValueToCompare="-1" Operator="NotEqual" ErrorMessage="Select the secondary audit firm" EnableClientScript="false" Display="Dynamic" /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Clinical Account Manager">
            <ItemTemplate><%# Eval("ClinicalAccountManager") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_ClinicalAccountManager" runat="server" Text='<%# Bind("ClinicalAccountManager") %>' />
                <asp:RequiredFieldValidator ID="rfv_tb_ClinicalAccountManager" runat="server" ControlToValidate="tb_ClinicalAccountManager" ErrorMessage="Enter the clinical account manager" EnableClientScript="false" Display="Dynamic" /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <EditItemTemplate><asp:Button ID="bt_UpdateIntake" runat="server" Text="Update" CommandName="Update" /> <asp:Button ID="bt_CancelIntake" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:Label ID="lbl_SampleListSharingIntake" runat="server" Text="Samples sharing this intake" />
<telririx:PhoenixSqlDataSource ID="sql_gv_SampleListSharingIntake" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Intake_SharingSamples" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_SampleListSharingIntake" runat="server" DataSourceID="sql_gv_SampleListSharingIntake" AutoGenerateColumns="true" />
<asp:Panel ID="pn_Population" runat="server">
    <asp:Label ID="lbl_SamplePopulation" runat="server" Text="Sample Population" Font-Bold="true" />
    <asp:Button ID="btn_ChangePop" runat="server" Text="Change Population" CommandName="ChangePop" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:Button ID="btn_AddStrata" runat="server" Text="Add Strata" CommandName="AddStrata" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:Panel ID="pn_StrataSize" runat="server">
        <asp:Label ID="lbl_StrataSize" runat="server" Text="Number of strata" />
        <telririx:PhoenixSqlDataSource ID="sql_dd_Strata" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Sample_CodeList" SelectCommandType="StoredProcedure">
            <SelectParameters><asp:Parameter Name="Category" DefaultValue="M2_CAStrataSize" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DropDownList ID="dd_StrataSize" runat="server" DataSourceID="sql_dd_Strata" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:CompareValidator ID="cv_cldd_StrataSize" runat="server" ControlToValidate="dd_StrataSize" ValueToCompare="0" Operator="GreaterThan" Type="Integer" ErrorMessage="Choose the number of strata" EnableClientScript="false" Display="Dynamic" ValidationGroup="Strata" />
        <asp:LinkButton ID="lb_AddPopulation" runat="server" Text="Add Population" CommandName="AddTemplate" OnCommand="bt_OnCommand" ValidationGroup="Strata" />
    </asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_gvStrataDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Strata_List" SelectCommandType="StoredProcedure"
        InsertCommand="ca_Strata_Insert" InsertCommandType="StoredProcedure" UpdateCommand="ca_Strata_Update" UpdateCommandType="StoredProcedure" DeleteCommand="ca_Strata_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
        <InsertParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /><asp:Parameter Name="StrataNo" /></InsertParameters>
        <UpdateParameters><asp:Parameter Name="IS_UniqueNo" /><asp:Parameter Name="StrataNo" /><asp:Parameter Name="StartAmount" /><asp:Parameter Name="EndAmount" /><asp:Parameter Name="TotalClaim" /><asp:Parameter Name="TotalPaid" /></UpdateParameters>
        <DeleteParameters><asp:ControlParameter Name="IS_UniqueNo" ControlID="gv_StrataDetails" PropertyName="SelectedValue" /></DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_StrataDetails" runat="server" DataSourceID="sql_gvStrataDetails" AutoGenerateColumns="false" DataKeyNames="IS_UniqueNo"
        OnDataBound="gv_StrataDetails_OndataBound" OnRowCommand="gv_StrataDetail_OnRowCommand">
        <Columns>
            <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
            <asp:BoundField DataField="StartAmount" HeaderText="Start Amount" />
            <asp:BoundField DataField="EndAmount" HeaderText="End Amount" />
            <asp:BoundField DataField="TotalClaim" HeaderText="Total Claims" />
            <asp:BoundField DataField="TotalPaid" HeaderText="Total Paid" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btn_DeletePop" runat="server" Text="Delete" CommandName="DeleteRow" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:GridView ID="gv_StrataDetaisEdit" runat="server" DataSourceID="sql_gvStrataDetails" AutoGenerateColumns="false" Visible="false">
        <Columns>
            <asp:BoundField DataField="IS_UniqueNo" HeaderText="No" />
            <asp:BoundField DataField="IntakeNo" HeaderText="Intake" />
            <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
            <asp:TemplateField HeaderText="Start Amount"><ItemTemplate><asp:TextBox ID="tb_StartAmount" runat="server" Text='<%# Eval("StartAmount") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="End Amount"><ItemTemplate><asp:TextBox ID="tb_EndAmount" runat="server" Text='<%# Eval("EndAmount") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Total Claims"><ItemTemplate><asp:TextBox ID="tb_TotalClaim" runat="server" Text='<%# Eval("TotalClaim") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Total Paid"><ItemTemplate><asp:TextBox ID="tb_TotalPaid" runat="server" Text='<%# Eval("TotalPaid") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btn_SavePop" runat="server" Text="Save" CommandName="SavePop" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:Button ID="btn_Cancel" runat="server" Text="Cancel" CommandName="ChangePopCancel" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_Extrapolation" runat="server">
    <asp:Label ID="lbl_Extrapolation" runat="server" Text="Extrapolation" Font-Bold="true" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="bt_OnCommand" />
    <telririx:PhoenixSqlDataSource ID="sql_gv_AccuracyDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Intake_Accuracy" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_AccuracyDetail" runat="server" DataSourceID="sql_gv_AccuracyDetail" AutoGenerateColumns="true" OnDataBound="gv_LastRowColor_OnDataBound" />
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
