<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Detail.ascx.cs" Inherits="SAM3_Control_CA_SampleSetup_Detail" %>
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
                <telririx:PhoenixSqlDataSource ID="sql_Sample_Intake" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" InsertCommand="ca_Sample_Insert" InsertCommandType="StoredProcedure"
                    SelectCommand="ca_Sample_IntakeBlank" SelectCommandType="StoredProcedure" OnInserted="sqldvSample_OnInserted">
                    <InsertParameters><asp:Parameter Name="SampleTitle" /><asp:Parameter Name="DateEffective" /><asp:Parameter Name="FeedSourceNo" /><asp:Parameter Name="S_PlatformNo" /><asp:Parameter Name="SampleGroupNo" /><asp:Parameter Name="Status1" /><asp:Parameter Name="OnSiteDate" /><asp:Parameter Name="ClientAuditEndDate" /><asp:Parameter Name="AuditBrokerNo" /><asp:Parameter Name="SecondaryAuditFirmNo" /><asp:Parameter Name="TypeOfClientAudit" /><asp:Parameter Name="AuditRoutingNo" /><asp:Parameter Name="MarketNo" /><asp:Parameter Name="ClientNo" /><asp:Parameter Name="CAFundingNo" /><asp:Parameter Name="ClientName" /><asp:Parameter Name="ScopeDates" /><asp:Parameter Name="ScopePeriodTypeNo" /><asp:Parameter Name="AccountNo" /><asp:Parameter Name="ClientPMNo" /><asp:Parameter Name="DirectorServiceNo" /><asp:Parameter Name="VPServiceNo" /><asp:Parameter Name="RVPRegionalNo" /><asp:Parameter Name="GMRegionalNo" /><asp:Parameter Name="LeadOfficeNo" /><asp:Parameter Name="CSEName" /><asp:Parameter Name="SalesLeadName" /><asp:Parameter Name="ClinicalAccountManager" /><asp:Parameter Name="MarketNameNo" /><asp:Parameter Name="EXPMethodNo" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /><asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" DefaultValue="" />
                    </InsertParameters>
                </telririx:PhoenixSqlDataSource>
                <telririx:PhoenixSqlDataSource ID="sql_dvSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Sample_Detail" SelectCommandType="StoredProcedure"
                    UpdateCommand="ca_Sample_Update" UpdateCommandType="StoredProcedure" OnUpdated="SQL_ExceptionHandle">
                    <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
                    <UpdateParameters><asp:Parameter Name="Transaction" /><asp:Parameter Name="SampleNo" /><asp:Parameter Name="SampleTitle" /><asp:Parameter Name="DateEffective" />
                        <asp:Parameter Name="FeedSourceNo" /><asp:Parameter Name="S_PlatformNo" /><asp:Parameter Name="SampleGroupNo" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <telririx:PhoenixSqlDataSource ID="sql_gvStrata" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ca_Sample_Strata" SelectCommandType="StoredProcedure">
                    <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:Panel ID="pn_Main" runat="server">
                    <asp:CheckBoxList ID="cbl_Account" runat="server" Visible="false" />
                    <asp:Panel ID="pn_SampleInfo" runat="server">
                        <asp:Label ID="lbl_SampleH" runat="server" Text="Sample Information" Font-Bold="true" />
                        <asp:Button ID="bt_ChangeInfo" runat="server" Text="Change Info" CommandName="ChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
                        <asp:DetailsView ID="dv_SampleInfo" runat="server" DataSourceID="sql_dvSample" AutoGenerateRows="false" DataKeyNames="SampleNo">
                            <Fields>
                                <asp:TemplateField HeaderText="Sample Title">
                                    <ItemTemplate><%# Eval("SampleTitle") %></ItemTemplate>
                                    <EditItemTemplate><asp:TextBox ID="tb_SampleTitle" runat="server" Text='<%# Bind("SampleTitle") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><asp:TextBox ID="tb_SampleTitle" runat="server" /></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Date Effective">
                                    <ItemTemplate><%# Eval("DateEffective") %></ItemTemplate>
                                    <EditItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" Text='<%# Bind("DateEffective") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" /></InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                    <asp:Panel ID="pn_SamplingMethod" runat="server">
                        <asp:Label ID="lbl_ChangeSamplingMethod" runat="server" Text="Sampling Method" Font-Bold="true" />
                        <asp:Button ID="bt_ChangeSamplingMethod" runat="server" Text="Change Sampling Method" CommandName="ChangeSamplingMethod" OnCommand="bt_OnCommand" CausesValidation="false" />
                        <asp:DetailsView ID="dv_SamplingMethod" runat="server" DataSourceID="sql_dvSample" AutoGenerateRows="false" DataKeyNames="SampleNo">
                            <Fields>
                                <asp:TemplateField HeaderText="Feed Source">
                                    <ItemTemplate><%# Eval("FeedSource") %></ItemTemplate>
                                    <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_FeedSource" runat="server" CategoryValue="M2_CAFeedSource" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("FeedSourceNo") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_FeedSource" runat="server" CategoryValue="M2_CAFeedSource" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Platform">
                                    <ItemTemplate><%# Eval("Platform") %></ItemTemplate>
                                    <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_Platform_Rule" runat="server" CategoryValue="E_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("S_PlatformNo") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_Platform_Rule" runat="server" CategoryValue="E_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Sample Group">
                                    <ItemTemplate><%# Eval("SampleGroup") %></ItemTemplate>
                                    <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroup" runat="server" CategoryValue="M2_CASampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleGroupNo") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroup" runat="server" CategoryValue="M2_CASampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                    <asp:Panel ID="pn_Intake" runat="server" Visible="false">
                        <asp:Label ID="lbl_TabHeader" runat="server" Text="Intake" Font-Bold="true" />
                        <asp:DetailsView ID="dv_SampleIntake" runat="server" DataSourceID="sql_Sample_Intake" AutoGenerateRows="false" DefaultMode="Insert">
                            <Fields>
                                <asp:TemplateField HeaderText="Status"><InsertItemTemplate><asp:RadioButtonList ID="rbl_Status" runat="server" RepeatDirection="Horizontal"><asp:ListItem Text="Active" Value="1" Selected="True" /><asp:ListItem Text="Inactive" Value="0" /></asp:RadioButtonList></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Client"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_Client" runat="server" CategoryValue="M2_CAClient" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="Other" AutoPostBack="true" OnSelectedIndexChanged="cldd_Client_OnSelectedIndexChanged" /> <asp:TextBox ID="tb_ClientName" runat="server" Visible="false" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Account No"><InsertItemTemplate><asp:TextBox ID="tb_AccountNo" runat="server" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="On Site Date"><InsertItemTemplate><asp:TextBox ID="tb_OnSiteDate" runat="server" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Client Audit End Date"><InsertItemTemplate><asp:TextBox ID="tb_ClientAuditEndDate" runat="server" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Scope Dates"><InsertItemTemplate><asp:TextBox ID="tb_ScopeDates" runat="server" /> <samctrl:CodeListDropDown ID="cldd_ScopeType" runat="server" CategoryValue="M2_CAScopeType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Audit Broker"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_AuditBroker" runat="server" CategoryValue="M2_CAAuditBroker" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Secondary Audit Firm"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_SecondaryAuditBroker" runat="server" CategoryValue="M2_CAAuditBroker" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" Enabled="false" /> <asp:CompareValidator ID="cv_cldd_SecondaryAuditBroker" runat="server" ControlToValidate="cldd_SecondaryAuditBroker" ValueToCompare="-1" Operator="NotEqual" ErrorMessage="Select the secondary audit firm" Enabled="false" EnableClientScript="false" Display="Dynamic" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Clinical Account Manager"><InsertItemTemplate><asp:TextBox ID="tb_ClinicalAccountManager" runat="server" Enabled="false" /> <asp:RequiredFieldValidator ID="rfv_tb_ClinicalAccountManager" runat="server" ControlToValidate="tb_ClinicalAccountManager" ErrorMessage="Enter the clinical account manager" Enabled="false" EnableClientScript="false" Display="Dynamic" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Market"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_Market" runat="server" CategoryValue="M2_CAMarket" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /> <samctrl:CodeListDropDown ID="cldd_MarketName" runat="server" CategoryValue="M2_CAMarketName" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Funding"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_Funding" runat="server" CategoryValue="M2_CAFunding" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Client PM"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_ClientPM" runat="server" CategoryValue="M2_CAPerson" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Director of Service"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_DirectorService" runat="server" CategoryValue="M2_CAPerson" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="VP of Service"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_VPService" runat="server" CategoryValue="M2_CAPerson" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="RVP Regional"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_RVPRegional" runat="server" CategoryValue="M2_CAPerson" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="GM Regional"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_GMRegional" runat="server" CategoryValue="M2_CAPerson" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Lead Office"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_LeadOffice" runat="server" CategoryValue="M2_CAOffice" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="CSE Name"><InsertItemTemplate><asp:TextBox ID="tb_CSEName" runat="server" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Sales Lead Name"><InsertItemTemplate><asp:TextBox ID="tb_SalesLeadName" runat="server" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Extrapolation Method"><InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_EXPMethod" runat="server" CategoryValue="M2_CAEXPMethod" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></InsertItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Type of Client Audit"><InsertItemTemplate>
                                    <samctrl:CodeListCheckBoxList ID="clcb_TypeOfClientAudit" runat="server" CategoryValue="M2_CATypeOfClientAudit" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                                    <asp:CustomValidator ID="cv_clcb_TypeOfClientAudit" runat="server" OnServerValidate="cv_clcb_TypeOfClientAudit_OnServerValidate" ErrorMessage="Check a type of client audit" EnableClientScript="false" Display="Dynamic" />
                                </InsertItemTemplate></asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                    <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
                    <asp:TextBox ID="tb_dvName" runat="server" Visible="false" />
                    <asp:TextBox ID="tb_Transaction" runat="server" Visible="false" />
                    <asp:Panel ID="pn_Update" runat="server" Visible="false">
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_dvCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel_Update" OnCommand="bt_dvCommand" CausesValidation="false" />
                    </asp:Panel>
                    <asp:Panel ID="pn_Insert" runat="server" Visible="false">
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_dvCommand" />
                        <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="Insert_Cancel" OnCommand="bt_dvCommand" CausesValidation="false" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pn_Strata" runat="server">
                    <asp:GridView ID="gv_Strata" runat="server" DataSourceID="sql_gvStrata" AutoGenerateColumns="true" />
                </asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
