<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="updateaudits.aspx.cs" Inherits="UpdateAudits" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Update Audits</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:HiddenField ID="hf_SamUserNo" runat="server" />
    <asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
    Unique Claim No <asp:TextBox ID="txt_UniqueClaimNo" runat="server" />
    <asp:RequiredFieldValidator ID="rfv_UniqueClaimNo" runat="server" ControlToValidate="txt_UniqueClaimNo" ErrorMessage="Enter a claim number" EnableClientScript="false" Display="Dynamic" />
    <asp:CompareValidator ID="cv_UniqueClaimNo" runat="server" ControlToValidate="txt_UniqueClaimNo" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The claim number is a number" EnableClientScript="false" Display="Dynamic" />
    <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" />
    <asp:Panel ID="pnl_ErrorMessage" runat="server" Visible="false"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
    <asp:DetailsView ID="ddv_SearchResults" runat="server" DataSourceID="sql_SearchResults" AutoGenerateRows="true" DataKeyNames="UniqueClaimNo" Width="600"
        OnDataBound="ddv_SearchResults_DataBound" OnItemUpdating="ddv_SearchResults_ItemUpdating">
        <Fields>
            <asp:TemplateField HeaderText="Reason for the change" Visible="false">
                <EditItemTemplate><asp:TextBox ID="txt_DefectNumber" runat="server" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btn_Edit" runat="server" Text="Edit" CommandName="Edit" CausesValidation="false" OnClick="btn_Edit_Click" />
                    <asp:Button ID="btn_Update" runat="server" Text="Update" CommandName="Update" CausesValidation="false" />
                    <asp:Button ID="btn_Cancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" OnClick="btn_Cancel_Click" /></ItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:SqlDataSource ID="sql_SearchResults" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam_UpdateAudits_Claim" SelectCommandType="StoredProcedure" UpdateCommand="" UpdateCommandType="Text">
        <SelectParameters>
            <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
