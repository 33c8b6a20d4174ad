<%@ Page Language="C#" MaintainScrollPositionOnPostback="True" AutoEventWireup="true" CodeBehind="un1100e_determination.aspx.cs" Inherits="UN1100E_Determination" clientidmode="Static" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Data.SqlClient" %>
<%@ Import Namespace="System.Drawing" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN"
    "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head id="Head1" runat="server">
	<title></title>
	<link href="../_css/stylesheet3.css" type="text/css" rel="Stylesheet" />
	
	<script type="text/javascript" src="../../_javascript/JLibrary1.5_merged.js"></script>
	<script type="text/javascript" src="../../_javascript/JPopup1.1.js"></script>
	<script type="text/javascript" src="../../_javascript/jquery-1.7.2.min.js" ></script>
	
	<script type="text/javascript">
	    function fnTrapKD(btnID) {
	 	    //look for window event object
		    if (window.event) {
			    if (event.keyCode == 13) {
				    event.returnValue = false;
				    event.cancel = true;
				    document.getElementById(btnID).click();
			    }
		    }
	    }
        
        function bt_OnCloseClick(eventID, sConfirm, IsError)
        {
            if (document.getElementById('hf_Mode').value == "R")
            {
                parent.document.getElementById('bt_uc_Error_ClosePopupError').click();
            }
            else
            {
                if (IsError) {
                    if (confirm(sConfirm)) {
                        document.getElementById(eventID).click();
                        parent.document.getElementById('bt_uc_Error_ClosePopupError').click();
                    }
                }
                else {
                    document.getElementById(eventID).click();
                    parent.document.getElementById('bt_uc_Error_ClosePopupError').click();
                }

                return false;
            }
        }
        
        function cldd_Status_OnChange(sValue, sIndex)
        {
            if (sValue == "12" || sValue == "14")
            {
                var e = document.getElementById("cldd_ErrorDisp");
                
                for (i=0; i<e.length; i++)
                {
                    e[i].disabled = false;
                }
                document.getElementById("cldd_CID").disabled = true
                document.getElementById("cldd_SiteGroup").disabled = true
                document.getElementById("cldd_Direction").disabled = true
            }
            else
            {
                var e = document.getElementById("cldd_ErrorDisp");
                
                for (i=0; i<e.length; i++)
                {
                    e[i].disabled = true;
                }
                e[0] = true;
                document.getElementById("cldd_CID").disabled = false
                document.getElementById("cldd_SiteGroup").disabled = false
                document.getElementById("cldd_Direction").disabled = false
            }
        }
        
    </script>
</head>
<body>
	<form id="form1" runat="server">
		<asp:HiddenField ID="hf_Mode" runat="server" />
		<asp:HiddenField ID="hf_UniqueErrorNo" runat="server" />
        <asp:HiddenField ID="hf_isSubmit" runat="server" />
		<div>
		    <div>
                <asp:Panel ID="pn_MenuTitle" runat="server" style="padding: 0; width: 99%; border: 0px solid red;">
                    <div style="float: left; padding: 5px 0px; " class="tableHeader">
                        <asp:Label ID="lbl_MenuTitle" runat="server" CssClass="label" />
                    </div>
                </asp:Panel>
            </div>
				
			<div class="tableHeaderError">
			    <asp:Label ID="lbl_Header" runat="server"  />
			</div>
		</div>
        
        <%------------------------------------------------------------------------------%>
        <%-- Data Sources --%>
        <%------------------------------------------------------------------------------%>
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Error_UNe_Select" SelectCommandType="StoredProcedure"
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
            <asp:ControlParameter Name="CACComments" ControlID="tb_CACComments" PropertyName="Text" />
            <asp:ControlParameter Name="Determination" ControlID="tb_Determination" PropertyName="Text" />
            <asp:ControlParameter Name="DeterminationComments" ControlID="tb_DeterminationComments" PropertyName="Text" />
            <asp:ControlParameter Name="SolrarioComments" ControlID="tb_SolrarioComments" PropertyName="Text" />
            <asp:ControlParameter Name="ErrorDispNo" ControlID="cldd_ErrorDisp" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RMReviewNo" ControlID="cldd_RMReview" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RMSampleTitleNo" ControlID="cldd_RMSampleTitle" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="AccentReasonCode" ControlID="tb_AccentReasonCode" PropertyName="Text" />
            <asp:ControlParameter Name="ImpactRptRequired" ControlID="cldd_ImpactRptRequired" PropertyName="SelectedValue" />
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
            <asp:ControlParameter Name="CACComments" ControlID="tb_CACComments" PropertyName="Text" />
            <asp:ControlParameter Name="Determination" ControlID="tb_Determination" PropertyName="Text" />
            <asp:ControlParameter Name="DeterminationComments" ControlID="tb_DeterminationComments" PropertyName="Text" />
            <asp:ControlParameter Name="SolrarioComments" ControlID="tb_SolrarioComments" PropertyName="Text" />
            <asp:ControlParameter Name="ErrorDispNo" ControlID="cldd_ErrorDisp" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RMReviewNo" ControlID="cldd_RMReview" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RMSampleTitleNo" ControlID="cldd_RMSampleTitle" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="AccentReasonCode" ControlID="tb_AccentReasonCode" PropertyName="Text" />
            <asp:ControlParameter Name="ImpactRptRequired" ControlID="cldd_ImpactRptRequired" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReturnErrorNo" Direction="Output" Type="Int32" Size="10" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
        
        <%------------------------------------------------------------------------------%>
        <%-- Error Menu Selection --%>
        <%------------------------------------------------------------------------------%>
		<table cellspacing="2" cellpadding="1" width="100%" border="0" visible="false">
            <tr>
                <td align="right" width="217">
                    <asp:Label ID="lbl_Status" runat="server" CssClass="label" Text="Status:  "/>
                </td>
                <td>
                    <asp:CompareValidator ID="cv_cldd_Status" runat="server" Display="None" 
                        ControlToValidate="cldd_Status" CssClass="error_message" 
                        ErrorMessage="Status cannot be blank" Operator="NotEqual" ValueToCompare="-1" />
                    <asp:Panel ID="pn_ErrorCode" runat="server" >
                        <samctrl:CodeListDropDown ID="cldd_Status" runat="server" Width="130px" OnDataBound="cldd_Status_OnDataBound" CategoryValue="UNe_CAStatus" HeaderText="-- Select --" DataTextField="LookupTitle" DataValueField="LookupCode" />
                    </asp:Panel>
                </td>
            </tr>
            <tr>
                <td align="right" width="217">
                    <asp:Label ID="lbl_Inquiry" runat="server" CssClass="label" Text="Inquiry: " />
                </td>
                <td>
                    <asp:CheckBox ID="cb_Inquiry" runat="server" />
                </td>
            </tr>
        </table>
		<table border="0" width="100%" cellpadding="3" cellspacing="3">
			<tr>
				<!--------------------------------------
				Vendor Errors
				--------------------------------------->
				<td valign="top" width="60%">
					<div class="SubHeader">
                        <table width="100%" cellspacing="0" cellpadding="1" border="0">
                            <tr>
                                <td width="105px">
                                    <asp:Label ID="lbl_Overpaid" runat="server" CssClass="label" Text="Over (+)" Width="80px"/>
                                </td>
                                <td align="right" width="150px">
                                    <asp:RequiredFieldValidator ID="rfv_tb_Overpaid" runat="server" Enabled="False"
                                         ControlToValidate="tb_Overpaid" CssClass="error_message" Display="None"
									    ErrorMessage="Vendor Overpaid cannot be blank" />
                                    <asp:TextBox ID="tb_Overpaid" runat="server" Width="70" MaxLength="7"/>
                                </td>
                                <td width="80px">
                                    <asp:Label ID="lbl_UnderPaid" runat="server" CssClass="label" Text="Under (-)" Width="80px"/>
                                </td>
                                <td align="right">
                                    <div style="float:left;">
                                    <asp:TextBox ID="tb_Underpaid" runat="server" Width="70" MaxLength="7"/>
                                    </div>
                                    <asp:RequiredFieldValidator ID="rfv_tb_Underpaid" runat="server" Enabled="False"
                                         ControlToValidate="tb_Underpaid" CssClass="error_message" Display="None"
									    ErrorMessage="Vendor Underpaid cannot be blank" />
                                </td>
                            </tr>      
                        </table>
                        <table width="100%" cellspacing="0" cellpadding="1" border="0">
                            <tr>
                                <td width="85px">
                                    <asp:Label ID="lbl_cOverpaid" runat="server" CssClass="label" Text="Solrario Over" Width="80px"/>
                                </td>
                                <td align="right" width="140px">
                                    <asp:TextBox ID="tb_cOverpaid" runat="server" Width="70" MaxLength="7"/>
                                </td>
                                <td width="85px">
                                    <asp:Label ID="lbl_cUnderPaid" runat="server" CssClass="label" Text="Solrario Under"/>
                                </td>
                                <td align="right" width="115">
                                    <div style="float:left;">
                                    <asp:TextBox ID="tb_cUnderpaid" runat="server" Width="70" MaxLength="7"/>
                                    </div>
                                </td>
                            </tr>
                        </table>
                        
                        <table width="100%" cellspacing="0" cellpadding="1" border="0">
                            <tr>
                                <td width="85px">
                                    <asp:Label ID="lbl_FOverpaid" runat="server" CssClass="label" Text="Final Over" Width="80px"/>
                                </td>
                                <td align="right" width="140px">
                                    <asp:RequiredFieldValidator ID="rfv_tb_fOverpaid" runat="server" Enabled="False"
                                         ControlToValidate="tb_fOverpaid" CssClass="error_message" Display="None"
									    ErrorMessage="Vendor Final Overpaid cannot be blank" />
                                    <asp:TextBox ID="tb_fOverpaid" runat="server" Width="70" MaxLength="7"/>
                                </td>
                                <td width="85px">
                                    <asp:Label ID="lbl_FUnderpaid" runat="server" CssClass="label" Text="Final Under" Width="80px"/>
                                </td>
                                <td align="right" width="115">
                                    <div style="float:left;">
                                    <asp:TextBox ID="tb_fUnderpaid" runat="server" Width="70" MaxLength="7"/>
                                    </div>
                                    <asp:RequiredFieldValidator ID="rfv_tb_fUnderpaid" runat="server" Enabled="False"
                                         ControlToValidate="tb_fUnderpaid" CssClass="error_message" Display="None"
									    ErrorMessage="Vendor Final Underpaid cannot be blank" />
                                </td>
                            </tr>
                        </table>
                        
                        <table width="100%" cellspacing="0" cellpadding="1" border="0">
                            <tr>
                                <td width="105px">
                                    <asp:Label ID="lbl_OPRequired" runat="server" CssClass="label" Text="OP Required" Width="80px"/>
                                </td>
                                <td align="right">
                                    <samctrl:CodeListDropDown ID="cldd_OPRequired" runat="server" Width="60px" CategoryValue="UNe_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                                </td>
                                <td width="105px">
                                    <asp:Label ID="lbl_OPRequest" runat="server" CssClass="label" Text="OP Request"/>
                                </td>
                                <td  align="right">
                                    <div style="float:left;">
                                    <samctrl:CodeListDropDown ID="cldd_OPRequest" runat="server" Width="60px" 
                                        CategoryValue="UNe_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                                    </div>
                                </td>
                            </tr>
                        </table>
					</div>
					<br />
					
					<div class="SubHeader2">
						<table cellspacing="1" cellpadding="1" border="0" width="100%">
							<tr>
								<td width="15%"></td>
								<td width="100%">
								    <asp:RequiredFieldValidator ID="rfv_tb_ErrorCommentsI" runat="server" Enabled="False"
                                         ControlToValidate="tb_ErrorComments" CssClass="error_message" Display="None"
									    ErrorMessage="Vendor Comments cannot be blank" />
									<asp:TextBox ID="tb_ErrorComments" runat="server" Width="283px" MaxLength="256" Height="54px" TextMode="MultiLine"/>
								</td>
							</tr>
							<tr>
							    <td align="right">
									<div style="float:right;">
									    <asp:Label ID="lbl_VendorComments" runat="server" CssClass="label" Text="Vendor Comments:  "/>
						            </div>
								</td>
							</tr>
						</table>
					</div>
					
					<br />
					
					<div class='SubHeader3' >
						<table cellspacing="1" cellpadding="1" border="0" width="100%">
							<tr>
							    <td align="right">
									<div style="float:right;">
									    <asp:Label ID="lbl_Determination" runat="server" CssClass="label" 
                                            Text="Determination:  "/>
						            </div>
								</td>
								<td width="80%">
                                    <asp:TextBox ID="tb_Determination" runat="server" TextMode="MultiLine"  
                                        Height="54px" Width="283px" MaxLength="256"/>
								</td>
							</tr>
							<tr>
							    <td align="right">
									<div style="float:right;">
									    <asp:Label ID="lbl_DeterminationComments" runat="server" CssClass="label" 
                                            Text="Determ. Comm.:  " />
						            </div>
								</td>
								<td>
									<asp:TextBox ID="tb_DeterminationComments" runat="server" TextMode="MultiLine" 
                                        Height="54px" Width="283px" MaxLength="256"/>
								</td>
							</tr>
						</table>
					</div>
				</td>
				
				<!----------------------------------------------------------
				CAC/CI | Disposition | Error Comments
				------------------------------------------------------------>
				<td valign="top" width="70%">
				    
				    <div class="SubHeader">
				    <table cellspacing="0" cellpadding="1" border="0" width="100%">
                        <tr>
                            <td width="20%">
                                <asp:Label ID="lbl_CACComments" runat="server" CssClass="label" Text="CAC Comments: "/>
                            </td>
                            <td  align="right">
                		        <asp:RequiredFieldValidator ID="rfv_tb_CACComments" runat="server" Enabled="False"
                                     ControlToValidate="tb_CACComments" CssClass="error_message" Display="None"
							        ErrorMessage="CAC Comments cannot be blank" />
                                <asp:TextBox ID="tb_CACComments" runat="server" TextMode="MultiLine" Height="40px" 
                                    Width="283px" MaxLength="256"/>
                            </td>
                            <td width="20%">
                                <asp:Label ID="lbl_SolrarioResponse" runat="server" CssClass="label" Text="Solrario Response:"/>
                            </td>
                            <td  align="right">
                		        <asp:RequiredFieldValidator ID="rfv_tb_SolrarioComments" runat="server" Enabled="False"
                                     ControlToValidate="tb_SolrarioComments" CssClass="error_message" Display="None"
							        ErrorMessage="Solrario Comments cannot be blank" />
                                <asp:TextBox ID="tb_SolrarioComments" runat="server" TextMode="MultiLine" Height="40px" 
                                    Width="283px" MaxLength="256"/>
                            </td>
                        </tr>
                    </table>
                    </div>
                    
                    <%-------------------------------------------%>
                    <%-- Disposition --%>
                    <%-------------------------------------------%>
                    <div class="SubHeader">
                        <table width="100%" cellspacing="1" cellpadding="1" border="0">
                            <tr> 
                                <td align="right" valign="top">
                                    <asp:LinkButton ID="lb_ClearDisposition" runat="server" CausesValidation="False" 
                                        CommandName="ClearDisposition" CssClass="label" OnCommand="bt_OnCommand">Clear Disposition:</asp:LinkButton>
                                </td>
                                <td valign="top">
		                            <asp:RequiredFieldValidator ID="rfv_clddErrorDisp" runat="server" Enabled="False"
                                        ControlToValidate="cldd_ErrorDisp" CssClass="error_message" 
                                        Display="None"
								        ErrorMessage="Disposition cannot be blank" />
								    <samctrl:CodeListRadioButtonList ID="cldd_ErrorDisp" runat="server"  Width="180px" 
                                        CategoryValue="UNe_ErrorDisp" DataTextField="LookupTitle" DataValueField="LookupCode" Wrap="True" ForeColor="black" />
                                </td>
                            </tr>
                        </table>
                    </div>
                    
                    <%-------------------------------------------%>
                    <%-- RM Review / Accent Reason Code --%>
                    <%-------------------------------------------%>
                    <div class="SubHeader">
                        <table cellspacing="0" cellpadding="1" border="0" width="100%">
                            <tr>
                                <td align="right" width="120px">
                                    <div>
                                        <asp:Label ID="lbl_RMReview" runat="server" CssClass="label" Text="RM Review:  "/>
                                    </div>
                                </td>
                                <td>
                                    <samctrl:CodeListDropDown ID="cldd_RMReview" runat="server" Width="120px" CategoryValue="UNe_RMReview" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
		                            <asp:RequiredFieldValidator ID="rfv_cldd_RMReview" runat="server" Enabled="False"
                                        ControlToValidate="cldd_RMReview" CssClass="error_message" Display="None"
								        ErrorMessage="RM Review cannot be blank" />
                                </td>
                                <td>
                                    <asp:Label ID="lbl_RMSampleTitle" runat="server" CssClass="label" Text="CFF Sample #:"/>
                                </td>
                                <td>
                                    <samctrl:CodeListDropDown ID="cldd_RMSampleTitle" runat="server" Width="40px" 
                                        CategoryValue="UNe_RMSampleTitle" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                                </td>
                                <td align="right">
                                    <div style="float: right; padding-right: 20px">
                                        <asp:Label ID="lbl_Vantive" runat="server" CssClass="label" Text="Vantive Doc #:"/>
                                    </div>
                                </td>
                                <td>
                                    <asp:TextBox ID="tb_Vantive" runat="server" MaxLength="15" Width="150px"/>
                                </td>
                            </tr>
                            
                            <tr>
                                <td align="right">
                                    <div>
                                        <asp:Label ID="lbl_AccentReasonCode" runat="server" CssClass="label" 
                                            Text="Accent Reason Code:  "/>
                                    </div>
                                </td>
                                <td>
                                    <asp:TextBox ID="tb_AccentReasonCode" runat="server"  Width="120px" 
                                        MaxLength="10"/>
                                </td>
                            </tr>
                        </table>
                    <br />
                    </div>
                    
                    
                    
                    <%------------------------------------------%>
                    <%-- Impact Report Required Box --%>
                    <%------------------------------------------%>
                    <asp:Panel ID="pn_BOT" runat="server" GroupingText="Periodic Review / Training" Width="100%">
                        <table cellspacing="0" cellpadding="1" border="0" width="100%">
                            <tr>
                                <td width="200px" align="right">
                                    <asp:Label ID="lbl_ImpactRptRequired" runat="server" CssClass="label" 
                                        Text="Impact Report Required:"/>
                                </td>
                                <td>
                                    <samctrl:CodeListDropDown ID="cldd_ImpactRptRequired" runat="server" Width="50px" 
                                        CategoryValue="UNe_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" onchange="fnTrapKD('bt_Save');"  />
                                </td>
                            </tr>
                        </table>
                    </asp:Panel>

				</td>
			</tr>
		</table>
		<br />
		
		<%---------------------%>
		<%-- START: BUTTONS --%>
		<%---------------------%>
		<div class="tableHeaderError">
		    <div style="float:right">
			<asp:Button ID="bt_Save" runat="server" Text="Save" CssClass="button" OnCommand="bt_OnCommand" 
                    CommandName="Save" Visible="False"/>
			<asp:Button ID="bt_Close" runat="server" Text="Close" CssClass="button" OnClientClick="return bt_OnCloseClick()" />
	        <asp:Button ID="bt_Submit" runat="server" Text="Submit" CssClass="button" Visible="False" 
	            OnCommand="bt_OnCommand" CommandName="Submit" />
	        <asp:Button ID="bt_Update" runat="server" Text="Update" CssClass="button" Visible="False" 
	            OnCommand="bt_OnCommand" CommandName="Update" />
		    </div>
        </div>
		<%-------------------%>
		<%-- END: BUTTONS --%>
		<%-------------------%>
	</form>
</body>
</html>
