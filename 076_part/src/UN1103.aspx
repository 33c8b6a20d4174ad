<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1103.aspx.cs" Inherits="UN1103" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN1100_Comments.ascx" TagPrefix="uc" TagName="UN1100_Comments" %>
<%@ Register Src="UN1000e_Error.ascx" TagPrefix="uc" TagName="UN1000e_Error" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1103</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="sm_UN1103" runat="server" />
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:HiddenField ID="hf_Determination" runat="server" />
    <asp:MultiView ID="mv_Main" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_Main" runat="server">
            Client: <samctrl:CodeListDropDown ID="cldd_Client" runat="server" CategoryValue="UNe_Client" HeaderText="-- Select --"
                DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="cldd_Client_OnSelectedIndexChanged" />
            Audit type: <asp:DropDownList ID="dd_AuditType" runat="server" AutoPostBack="True">
                <asp:ListItem Value="1" Text="Full Audit" />
                <asp:ListItem Value="2" Text="Limited Audit" />
            </asp:DropDownList>
            Sample group: <samctrl:CodeListDropDown ID="dd_SampleGroup" runat="server" CategoryValue="UNe_SampleGroup" HeaderText="-- Select --"
                DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" />
            <asp:CheckBox ID="cb_Active" runat="server" Text="Active audit period" Checked="True" AutoPostBack="True" />

            <asp:PlaceHolder ID="ph_CACAM" runat="server">
                <telririx:PhoenixSqlDataSource ID="sql_fvClientHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="sam3_Audit_CA_Header_Get" SelectCommandType="StoredProcedure"
                    UpdateCommand="sam3_Audit_CA_Header_Update" UpdateCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="ClientNo" ControlID="cldd_Client" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="Active" ControlID="cb_Active" PropertyName="Checked" />
                    </SelectParameters>
                    <UpdateParameters>
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:FormView ID="fv_ClientHeader" runat="server" DataSourceID="sql_fvClientHeader" DataKeyNames="CAHeaderNo"
                    DefaultMode="Edit" OnDataBound="fv_ClientHeader_OnDataBound" EmptyDataText="No CA/CAM header for this selection.">
                    <EditItemTemplate>
                        Report received: <asp:TextBox ID="tb_ReportRecieved" runat="server" Text='<%# Bind("ReportReceived", "{0:d}") %>' />
                        Vendor financial %: <asp:TextBox ID="tb_VFinancial" runat="server" Text='<%# Bind("VFinancial") %>' />
                        Vendor processing %: <asp:TextBox ID="tb_VProcessing" runat="server" Text='<%# Bind("VProcessing") %>' />
                        Vendor payment %: <asp:TextBox ID="tb_vPayment" runat="server" Text='<%# Bind("VPayment") %>' />
                        Scorecard: <samctrl:CodeListDropDown ID="cldd_Scorecard" runat="server" CategoryValue="UNe_Scorecard" HeaderText="--"
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("ScorecardNo") %>' />
                        <asp:Panel ID="pn_ActualAccuracy" runat="server">
                            Actual financial %: <asp:Label ID="lbl_AFinancial" runat="server" Text='<%# Eval("AFinancial") %>' />
                            Actual processing %: <asp:Label ID="lbl_AProcessing" runat="server" Text='<%# Eval("AProcessing") %>' />
                        </asp:Panel>
                        Rx total: <asp:TextBox ID="tb_RxTotal" runat="server" Text='<%# Bind("RxTotal") %>' />
                        Operation assessment included:
                        <samctrl:CodeListDropDown ID="cldd_OAIncluded" runat="server" CategoryValue="UNe_YesNo" HeaderText="--"
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("OAIncludedNo") %>'
                            AutoPostBack="True" OnSelectedIndexChanged="cldd_OAIncluded_Action" />
                        <asp:Panel ID="pn_OperationAssessment" runat="server" Visible='<%# Eval("OAIncludedNo").ToString() == "1" %>'>
                            Assessment: <asp:TextBox ID="tb_OAComments" runat="server" TextMode="MultiLine" Text='<%# Bind("OAComments") %>' />
                        </asp:Panel>
                    </EditItemTemplate>
                </asp:FormView>
                <telririx:PhoenixSqlDataSource ID="sql_gv_CA_Overall" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="sam3_Audit_CA_Overall_List" SelectCommandType="StoredProcedure"
                    UpdateCommand="sam3_Audit_CA_Overall_Update" UpdateCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="ClientNo" ControlID="cldd_Client" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                    </SelectParameters>
                    <UpdateParameters>
                        <asp:Parameter Name="UniqueErrorNo" />
                        <asp:Parameter Name="Comment" />
                        <asp:Parameter Name="VendorRCS" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:GridView ID="gv_CA_Overall" runat="server" DataSourceID="sql_gv_CA_Overall" AutoGenerateColumns="False"
                    DataKeyNames="UniqueErrorNo,UniqueClaimNo,AuditStageNo,SampleTypeNo,PlatformNo"
                    OnDataBound="gv_CA_Overall_OnDataBound" OnRowCommand="gv_CA_Overall_RowCommand" EmptyDataText="No errors.">
                    <Columns>
                        <asp:TemplateField HeaderText="Vendor Sample ID">
                            <ItemTemplate><asp:LinkButton ID="lbt_ShowClaimDetails" runat="server" CommandName="ShowClaimDetails" Text='<%# Eval("VendorSampleID") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
                        <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                        <asp:BoundField DataField="OverPaidAmount" HeaderText="Over" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="cOverPaidAmount" HeaderText="Solrario Over" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="cUnderPaidAmount" HeaderText="Solrario Under" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="fOverPaidAmount" HeaderText="Final Over" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="fUnderPaidAmount" HeaderText="Final Under" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorDisp" HeaderText="Disposition" />
                        <asp:BoundField DataField="CAStatus" HeaderText="Status" />
                        <asp:BoundField DataField="Determination" HeaderText="Determination" />
                        <asp:BoundField DataField="Vantive" HeaderText="Vantive" />
                        <asp:BoundField DataField="AccentReasonCode" HeaderText="Accent Reason" />
                        <asp:TemplateField HeaderText="Comments">
                            <ItemTemplate><asp:TextBox ID="tb_Comments" runat="server" Text='<%# Eval("CAComment") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Vendor RCS">
                            <ItemTemplate><asp:TextBox ID="tb_VendorRCS" runat="server" Text='<%# Eval("VendorRCS") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Agree to Disagree Root Cause">
                            <ItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_A2DRootCause" runat="server" CategoryValue="UNe_A2DRootCause" HeaderText="--"
                                    DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Eval("A2DRootCauseNo") %>'
                                    Visible='<%# Eval("ErrorDispNo").ToString() == "4" %>' AutoPostBack="True"
                                    OnSelectedIndexChanged="cldd_A2DRootCause_SelectedIndexChanged" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="ErrorStatus" HeaderText="Error Status" />
                        <asp:BoundField DataField="RMReview" HeaderText="RM Review" />
                        <asp:BoundField DataField="RMSampleTitle" HeaderText="CFF Sample #" />
                    </Columns>
                </asp:GridView>
                <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" />
            </asp:PlaceHolder>
            <asp:LinkButton ID="ibtExcel" runat="server" Text="Export CA/CAM to Excel" OnClick="ibtExcel_OnClick" />

            <h4>Recon / Rebuttal Review</h4>
            <asp:PlaceHolder ID="ph_ReconRebuttalReivew" runat="server">
                <telririx:PhoenixSqlDataSource ID="sql_ReconRebuttalReview" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="sam3_Audit_CA_ReconRebuttal_List" SelectCommandType="StoredProcedure"
                    UpdateCommand="sam3_Audit_CA_ReconRebuttal_Update" UpdateCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="ClientNo" ControlID="cldd_Client" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                    </SelectParameters>
                    <UpdateParameters>
                        <asp:Parameter Name="UniqueErrorNo" />
                        <asp:Parameter Name="DeterminationNo" />
                        <asp:Parameter Name="DeterminationComments" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:GridView ID="gv_ReconRebuttalReview" runat="server" DataSourceID="sql_ReconRebuttalReview" AutoGenerateColumns="False"
                    AllowSorting="True" DataKeyNames="UniqueErrorNo,ErrorStatus,UniqueClaimNo,AuditStageNo,SampleTypeNo,PlatformNo"
                    OnDataBound="gv_ReconRebuttalReview_DataBound" OnRowCommand="gv_ReconRebuttalReview_RowCommand" EmptyDataText="No recon or rebuttal errors.">
                    <Columns>
                        <asp:TemplateField HeaderText="Vendor Sample ID" SortExpression="VendorSampleID">
                            <ItemTemplate><asp:LinkButton ID="lbt_ShowClaimDetails" runat="server" CommandName="ShowClaimDetails" Text='<%# Eval("VendorSampleID") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" SortExpression="ErrorCode" />
                        <asp:BoundField DataField="CAStatus" HeaderText="Status" SortExpression="CAStatus" />
                        <asp:BoundField DataField="ErrorStatus" HeaderText="Error Status" SortExpression="ErrorStatus" />
                        <asp:TemplateField HeaderText="Determination" SortExpression="DeterminationNo">
                            <ItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_Determination" runat="server" CategoryValue="UNe_Determination" HeaderText="-- Select --"
                                    DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Eval("DeterminationNo") %>' />
                                <asp:CustomValidator ID="cv_Determination" runat="server" EnableClientScript="false" Display="Dynamic" ControlToValidate="cldd_Determination" ForeColor="Red"
                                    ErrorMessage="Select a determination." OnServerValidate="cv_Determination_ServerValidate"
                                    ValidationGroup='<%# "Row" + Container.DataItemIndex %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Determination Comments" SortExpression="DeterminationComments">
                            <ItemTemplate>
                                <asp:TextBox ID="tb_DeterminationComments" runat="server" Text='<%# Eval("DeterminationComments") %>' />
                                <asp:CustomValidator ID="cv_DeterminationComments" runat="server" EnableClientScript="false" Display="Dynamic" ControlToValidate="tb_DeterminationComments" ForeColor="Red"
                                    ValidateEmptyText="True" ErrorMessage="Comments are required unless upheld." OnServerValidate="cv_DeterminationComments_ServerValidate"
                                    ValidationGroup='<%# "Row" + Container.DataItemIndex %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Agree to Disagree Root Cause">
                            <ItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_A2DRootCause" runat="server" CategoryValue="UNe_A2DRootCause" HeaderText="--"
                                    DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Eval("A2DRootCauseNo") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="btn_Save" runat="server" Text="Save" CommandName="SaveRow" CommandArgument='<%# Container.DataItemIndex %>'
                                    OnCommand="bt_OnCommand" ValidationGroup='<%# "Row" + Container.DataItemIndex %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:PlaceHolder>
            <asp:LinkButton ID="ibtExcel2" runat="server" Text="Export Recon/Rebuttal to Excel" OnClick="ibtExcel2_OnClick" />
        </asp:View>
        <asp:View ID="vw_ClaimDetails" runat="server">
            <asp:LinkButton ID="lbt_BackToMain" runat="server" Text="Back" CommandName="BackToMain" OnCommand="bt_OnCommand" CausesValidation="False" />
            <asp:LinkButton ID="ibtExcel3" runat="server" Text="Export to Excel" OnClick="ibtExcel3_OnClick" />
            <asp:PlaceHolder ID="ph_ClaimDetails" runat="server">
                <uc:UN1000_Header ID="uc_Header" runat="server" />
                <uc:UN1000_Action ID="uc_Action" runat="server" />
                <uc:UN1000e_Error ID="uc_Error" runat="server" />
                <uc:UN1100_Comments ID="uc_Comments" runat="server" />
            </asp:PlaceHolder>
            <asp:Button ID="bt_CloseBOValidation" runat="server" CommandName="CloseBOValidation" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
            <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
        </asp:View>
    </asp:MultiView>
</form>
</body>
</html>
