<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="un1100e_rx.aspx.cs" Inherits="UN1100E_Rx" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>UN1100E_Rx</title>
    <script type="text/javascript">
        function bt_OnCloseClick() {
            parent.document.getElementById('bt_uc_Error_ClosePopupError').click();
            return false;
        }
    </script>
</head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_Mode" runat="server" />
    <asp:HiddenField ID="hf_UniqueErrorNo" runat="server" />
    <asp:HiddenField ID="hf_isSubmit" runat="server" />
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error Entry" /></asp:Panel>

    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Error_UNe_Rx_Select" SelectCommandType="StoredProcedure"
        InsertCommand="sam3_Audit_Error_UNe_Save" InsertCommandType="StoredProcedure" OnInserted="sql_Submit_OnInserted"
        UpdateCommand="sam3_Audit_Error_UNe_Save" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="Transaction" DefaultValue="S" />
            <asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" />
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
            <asp:SessionParameter Name="AuditorNo" SessionField="SAMUserNo" />
            <asp:ControlParameter Name="CAStatus" ControlID="cldd_Status" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Inquiry" ControlID="cb_Inquiry" PropertyName="Checked" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" />
            <asp:ControlParameter Name="cOverPaidAmount" ControlID="tb_cOverpaid" PropertyName="Text" />
            <asp:ControlParameter Name="cUnderPaidAmount" ControlID="tb_cUnderpaid" PropertyName="Text" />
            <asp:ControlParameter Name="fOverPaidAmount" ControlID="tb_fOverpaid" PropertyName="Text" />
            <asp:ControlParameter Name="fUnderPaidAmount" ControlID="tb_fUnderpaid" PropertyName="Text" />
            <asp:ControlParameter Name="OPRequired" ControlID="cldd_OPRequired" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="OPRequest" ControlID="cldd_OPRequest" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
            <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="GARLARIAComments" ControlID="tb_GARLARIAComments" PropertyName="Text" />
            <asp:ControlParameter Name="SolrarioComments" ControlID="tb_SolrarioComments" PropertyName="Text" />
            <asp:ControlParameter Name="ErrorDispNo" ControlID="cldd_ErrorDisp" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="AccentReasonCode" ControlID="tb_AccentReasonCode" PropertyName="Text" />
            <asp:ControlParameter Name="ImpactRptRequired" ControlID="cldd_ImpactRptRequired" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PharmacyPayout" ControlID="tb_PharmacyPayout" PropertyName="Text" />
            <asp:Parameter Name="ReturnErrorNo" Direction="Output" Type="Int32" Size="10" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="Transaction" DefaultValue="U" />
            <asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" />
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
            <asp:SessionParameter Name="AuditorNo" SessionField="SAMUserNo" />
            <asp:ControlParameter Name="CAStatus" ControlID="cldd_Status" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Inquiry" ControlID="cb_Inquiry" PropertyName="Checked" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" />
            <asp:ControlParameter Name="cOverPaidAmount" ControlID="tb_cOverpaid" PropertyName="Text" />
            <asp:ControlParameter Name="cUnderPaidAmount" ControlID="tb_cUnderpaid" PropertyName="Text" />
            <asp:ControlParameter Name="fOverPaidAmount" ControlID="tb_fOverpaid" PropertyName="Text" />
            <asp:ControlParameter Name="fUnderPaidAmount" ControlID="tb_fUnderpaid" PropertyName="Text" />
            <asp:ControlParameter Name="OPRequired" ControlID="cldd_OPRequired" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="OPRequest" ControlID="cldd_OPRequest" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
            <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="GARLARIAComments" ControlID="tb_GARLARIAComments" PropertyName="Text" />
            <asp:ControlParameter Name="SolrarioComments" ControlID="tb_SolrarioComments" PropertyName="Text" />
            <asp:ControlParameter Name="ErrorDispNo" ControlID="cldd_ErrorDisp" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="AccentReasonCode" ControlID="tb_AccentReasonCode" PropertyName="Text" />
            <asp:ControlParameter Name="ImpactRptRequired" ControlID="cldd_ImpactRptRequired" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PharmacyPayout" ControlID="tb_PharmacyPayout" PropertyName="Text" />
            <asp:Parameter Name="ReturnErrorNo" Direction="Output" Type="Int32" Size="10" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>

    <table>
        <tr><td><asp:Label ID="lbl_Status" runat="server" Text="Status:" /></td>
            <td><asp:CompareValidator ID="cv_cldd_Status" runat="server" EnableClientScript="false" Display="None" ControlToValidate="cldd_Status"
                    ErrorMessage="Status cannot be blank" Operator="NotEqual" ValueToCompare="-1" />
                <samctrl:CodeListDropDown ID="cldd_Status" runat="server" CategoryValue="UNe_CAStatus" HeaderText="-- Select --"
                    DataTextField="LookupTitle" DataValueField="LookupCode" OnDataBound="cldd_Status_OnDataBound" />
                <asp:CheckBox ID="cb_Inquiry" runat="server" /><asp:Label ID="lbl_Inquiry" runat="server" Text="Inquiry" /></td></tr>
        <tr><td><asp:Label ID="lbl_Overpaid" runat="server" Text="Vendor Over (+)" /></td>
            <td><asp:TextBox ID="tb_Overpaid" runat="server" MaxLength="7" />
                <asp:RequiredFieldValidator ID="rfv_tb_Overpaid" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_Overpaid" Display="None" />
                <asp:Label ID="lbl_UnderPaid" runat="server" Text="Under (-)" />
                <asp:TextBox ID="tb_Underpaid" runat="server" MaxLength="7" />
                <asp:RequiredFieldValidator ID="rfv_tb_Underpaid" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_Underpaid" Display="None" /></td></tr>
        <tr><td><asp:Label ID="lbl_cOverpaid" runat="server" Text="Solrario Over" /></td>
            <td><asp:TextBox ID="tb_cOverpaid" runat="server" MaxLength="7" />
                <asp:Label ID="lbl_cUnderPaid" runat="server" Text="Solrario Under" />
                <asp:TextBox ID="tb_cUnderpaid" runat="server" MaxLength="7" /></td></tr>
        <tr><td><asp:Label ID="lbl_FOverpaid" runat="server" Text="Final Over" /></td>
            <td><asp:TextBox ID="tb_fOverpaid" runat="server" MaxLength="7" />
                <asp:RequiredFieldValidator ID="rfv_tb_fOverpaid" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_fOverpaid" Display="None" />
                <asp:Label ID="lbl_FUnderpaid" runat="server" Text="Final Under" />
                <asp:TextBox ID="tb_fUnderpaid" runat="server" MaxLength="7" />
                <asp:RequiredFieldValidator ID="rfv_tb_fUnderpaid" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_fUnderpaid" Display="None" /></td></tr>
        <tr><td><asp:Label ID="lbl_OPRequired" runat="server" Text="OP Required" /></td>
            <td><samctrl:CodeListDropDown ID="cldd_OPRequired" runat="server" CategoryValue="UNe_YesNo" HeaderText="--"
                    DataTextField="LookupTitle" DataValueField="LookupCode" />
                <asp:Label ID="lbl_OPRequest" runat="server" Text="OP Request" />
                <samctrl:CodeListDropDown ID="cldd_OPRequest" runat="server" CategoryValue="UNe_YesNo" HeaderText="--"
                    DataTextField="LookupTitle" DataValueField="LookupCode" /></td></tr>
        <tr><td><asp:Label ID="lbl_Comments" runat="server" Text="Vendor Comments" /><asp:Label ID="Label1" runat="server" /></td>
            <td><asp:RequiredFieldValidator ID="rfv_tb_ErrorCommentsI" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_ErrorComments" Display="None" />
                <asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" /></td></tr>
    </table>

    <asp:Panel ID="pn_ErrorCode" runat="server">
        <asp:Label ID="lbl_Category" runat="server" Text="Category" />
        <samctrl:CodeListListBox ID="cllb_Category" runat="server" CategoryValue="UNe_ErrorCategory" DataTextField="LookupTitle"
            DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="cllb_Category_SelectedIndexChanged" />
        <asp:Label ID="lbl_ErrorType" runat="server" Text="Error Type" />
        <samctrl:CodeListListBox ID="cllb_ErrorType" runat="server" CategoryValue="UNe_ErrorType" DataTextField="LookupTitle"
            DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="cllb_ErrorType_SelectedIndexChanged" />
        <asp:Label ID="lbl_ErrorCode" runat="server" Text="Error Code" />
        <asp:LinkButton ID="lb_UnselectErrorCode" runat="server" Text="Unselect" CausesValidation="False" OnClick="lb_UnselectErrorCode_Click" />
        <asp:TextBox ID="tb_ErrorCodeSearch" runat="server" />
        <asp:Button ID="bt_ErrorCodeSearch" runat="server" Text="Search" CausesValidation="False" />
        <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_ErrorCode_UNe_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="False">
            <SelectParameters>
                <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="Search" ControlID="tb_ErrorCodeSearch" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:ListBox ID="lb_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCode" DataValueField="ErrorCodeNo" AutoPostBack="True" />
        <asp:Label ID="lbl_ErrorDescription" runat="server" Text="Description" />
        <telririx:PhoenixSqlDataSource ID="sql_fvErrorDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_ErrorCode_UNe_Description" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:FormView ID="fv_ErrorDescription" runat="server" DataSourceID="sql_fvErrorDescription">
            <ItemTemplate><asp:Label ID="lbl_Description" runat="server" Text='<%# Eval("ErrorDescription") %>' /></ItemTemplate>
        </asp:FormView>
    </asp:Panel>

    <table>
        <tr><td><asp:Label ID="lbl_GARLARIAComments" runat="server" Text="GARLARIA Comments" /></td>
            <td><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_GARLARIAComments" Display="None" />
                <asp:TextBox ID="tb_GARLARIAComments" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td><asp:Label ID="lbl_SolrarioResponse" runat="server" Text="Solrario Response" /></td>
            <td><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="tb_SolrarioComments" Display="None" />
                <asp:TextBox ID="tb_SolrarioComments" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td><asp:LinkButton ID="lb_ClearDisposition" runat="server" CausesValidation="False" CommandName="ClearDisposition" OnCommand="bt_OnCommand">Clear Disposition:</asp:LinkButton>
                <asp:Label ID="lbl_ErrorDisp" runat="server" /></td>
            <td><asp:RequiredFieldValidator ID="rfv_clddErrorDisp" runat="server" EnableClientScript="false" Enabled="False" ControlToValidate="cldd_ErrorDisp" Display="None" />
                <samctrl:CodeListRadioButtonList ID="cldd_ErrorDisp" runat="server" CategoryValue="UNe_ErrorDisp"
                    DataTextField="LookupTitle" DataValueField="LookupCode" /></td></tr>
        <tr><td><asp:Label ID="lbl_Vantive" runat="server" Text="Vantive Doc #" /></td>
            <td><asp:TextBox ID="tb_Vantive" runat="server" MaxLength="15" /></td></tr>
        <tr><td><asp:Label ID="lbl_AccentReasonCode" runat="server" Text="Accent Reason Code" /></td>
            <td><asp:TextBox ID="tb_AccentReasonCode" runat="server" MaxLength="10" /></td></tr>
        <tr><td><asp:Label ID="lbl_RxPayout" runat="server" Text="Pharmacy Payout / Impact" /></td>
            <td><asp:TextBox ID="tb_PharmacyPayout" runat="server" /></td></tr>
    </table>
    <asp:Panel ID="pn_BOT" runat="server" GroupingText="Periodic Review / Training">
        <asp:Label ID="lbl_ImpactRptRequired" runat="server" Text="Impact Report Required" />
        <samctrl:CodeListDropDown ID="cldd_ImpactRptRequired" runat="server" CategoryValue="UNe_YesNo" HeaderText="--"
            DataTextField="LookupTitle" DataValueField="LookupCode" />
    </asp:Panel>

    <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="False" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" OnClientClick="return bt_OnCloseClick()" />
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="Submit" OnCommand="bt_OnCommand" Visible="False" />
    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="False" />
</form>
</body>
</html>
