<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_uc_Claimheader.ascx.cs" Inherits="VELLENOR_uc_ClaimHeader" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<asp:Label ID="lbl_ClaimHeader" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server" />
<asp:HiddenField ID="hf_Mode" runat="server" />
<asp:GridView ID="gv_ClaimList" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
