<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_uc_InventoryList.ascx.cs" Inherits="VELLENOR_uc_InventoryList" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<asp:GridView ID="gv_InventoryList" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" />
<asp:HiddenField ID="hf_ShowBuddy" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_ViewMode" runat="server" />
