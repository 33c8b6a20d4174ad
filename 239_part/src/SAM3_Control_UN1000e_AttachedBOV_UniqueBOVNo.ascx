<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo.ascx.cs" Inherits="SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo" %>
<asp:HiddenField ID="hf_UniqueBOVNo" runat="server" />
<asp:Panel ID="pn_AttachFile" runat="server">
    <asp:Label ID="lbl_attachedfilelist" runat="server" Text="Attached Files" Font-Bold="true" />
    <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_BOV_AttachedFile_List" SelectCommandType="StoredProcedure"
        DeleteCommand="sam3_Audit_BOV_AttachedFile_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="UniqueBOVNo" ControlID="hf_UniqueBOVNo" PropertyName="Value" DefaultValue="0" />
        </SelectParameters>
        <DeleteParameters>
            <asp:Parameter Name="UniqueFileNo" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_BOV_AttachedFile_Content" SelectCommandType="StoredProcedure"
        InsertCommand="sam3_Audit_BOV_AttachedFile_Insert" InsertCommandType="StoredProcedure" OnInserting="sqlFileUpload_OnInserting">
        <SelectParameters>
            <asp:ControlParameter Name="UniqueFileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" DefaultValue="0" />
        </SelectParameters>
        <InsertParameters>
            <asp:ControlParameter Name="UniqueBOVNo" ControlID="hf_UniqueBOVNo" PropertyName="Value" />
            <asp:Parameter Name="FileName" />
            <asp:Parameter Name="FileSize" />
            <asp:Parameter Name="FileContent" />
            <asp:SessionParameter Name="UploadedByNo" SessionField="SAMUserNo" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <samctrl:KeyedGridView ID="gv_Filelist" runat="server" DataSourceID="sql_gvFilelist" DataKeyNames="UniqueFileNo" AutoGenerateColumns="False"
        OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged" OnDataBound="gvFilelist_OnDataBound">
        <Columns>
            <asp:TemplateField HeaderText="File"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FileName") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FileSize" HeaderText="Size" />
            <asp:BoundField DataField="UploadedBy" HeaderText="Uploaded By" />
            <asp:BoundField DataField="DateUploaded" HeaderText="Date" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="lbl_UploadedByNo" runat="server" Text='<%# Eval("UploadedByNo") %>' Visible="false" />
                    <asp:CheckBox ID="cb_Enabled" runat="server" Checked='<%# Eval("Enabled") %>' Visible="false" />
                    <asp:Button ID="bt_Delete" runat="server" CommandName="Delete" Text="Delete" Visible="false" CausesValidation="false" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </samctrl:KeyedGridView>
</asp:Panel>
<asp:Panel ID="pn_FileUpload" runat="server">
    <asp:Label ID="lbl_AttachFile" runat="server" Text="Attach a file: " />
    <asp:FileUpload ID="fu_FileUpload" runat="server" />
    <asp:Button ID="bt_FileUpload" runat="server" Text="Upload" OnClick="btFileUpload_OnClick" CausesValidation="false" />
    <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server">
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</asp:Panel>
