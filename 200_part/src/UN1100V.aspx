<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1100V.aspx.cs" Inherits="UN1100V" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1100V</title>
    <script type="text/javascript">
        function ShowCAAuditInfo(uniqueClaimNo) {
            window.open('A1000a.aspx?ShowAction=0&UniqueClaimNo=' + uniqueClaimNo, '_blank');
        }
    </script>
</head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_BOVresponse" runat="server" />
    <telririx:PhoenixSqlDataSource ID="sql_dvBOValidation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Open_UNe_BO_Get" SelectCommandType="StoredProcedure"
        UpdateCommand="sam3_Audit_Open_UNe_BO_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueBOVNo" QueryStringField="UBOVNo" />
        </SelectParameters>
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueBOVNo" QueryStringField="UBOVNo" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_BOValidation" runat="server" DataSourceID="sql_dvBOValidation" DataKeyNames="UniqueBOVNo,UniqueClaimNo"
        DefaultMode="Edit" AutoGenerateRows="False" OnDataBound="dv_BOValidation_DataBound">
        <Fields>
            <asp:BoundField DataField="UniqueBOVNo" HeaderText="BOV #" ReadOnly="True" />
            <asp:TemplateField HeaderText="Claim ID">
                <ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="BOTeamName" HeaderText="BO Team" ReadOnly="True" />
            <asp:BoundField DataField="BOStage" HeaderText="Stage" ReadOnly="True" />
            <asp:BoundField DataField="RequestedBy" HeaderText="Requested By" ReadOnly="True" />
            <asp:BoundField DataField="DateRequested" HeaderText="Date Requested" ReadOnly="True" />
            <asp:BoundField DataField="RequestComments" HeaderText="Request" ReadOnly="True" />
            <asp:BoundField DataField="InReviewBy" HeaderText="Review In Progress By" ReadOnly="True" />
            <asp:TemplateField HeaderText="Response">
                <EditItemTemplate>
                    <samctrl:CodeListRadioButtonList ID="clrbl_ValidationBOResponse" runat="server" CategoryValue="UNe_BOResponse"
                        DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="True"
                        SelectedValue='<%# Bind("ValidationBOResponseNo") %>' OnSelectedIndexChanged="clrbl_ValidationBOResponse_SelectedIndexChanged" />
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Corrected DCN">
                <EditItemTemplate><asp:TextBox ID="tb_CorrectedDCN" runat="server" Text='<%# Bind("CorrectedDCN") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Corrected Date">
                <EditItemTemplate><asp:TextBox ID="tb_CorrectedDate" runat="server" Text='<%# Bind("CorrectedDate", "{0:d}") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Corrected Amount">
                <EditItemTemplate><asp:TextBox ID="tb_CorrectedAmount" runat="server" Text='<%# Bind("CorrectedAmount") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Correction Comments">
                <EditItemTemplate><asp:TextBox ID="tb_CorrectionComments" runat="server" TextMode="MultiLine" Text='<%# Bind("CorrectionComments") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Response Comments">
                <EditItemTemplate><asp:TextBox ID="tb_ResponseComments" runat="server" TextMode="MultiLine" Text='<%# Bind("ResponseComments") %>' /></EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>

    <asp:Button ID="bt_ReviewInProgress" runat="server" Text="Review In Progress" CommandName="ReviewInProgress" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="Submit_BOValidation" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel_BOValidation" OnCommand="bt_OnCommand" />

    <h4>Attached files</h4>
    <asp:FileUpload ID="fu_FileUpload" runat="server" />
    <asp:Button ID="bt_FileUpload" runat="server" Text="Attach" OnClick="btFileUpload_OnClick" />
    <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
    <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_BOV_File_Get" SelectCommandType="StoredProcedure"
        InsertCommand="sam3_Audit_BOV_File_Insert" InsertCommandType="StoredProcedure" OnInserting="sqlFileUpload_OnInserting">
        <SelectParameters>
            <asp:ControlParameter Name="FileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" />
        </SelectParameters>
        <InsertParameters>
            <asp:QueryStringParameter Name="UniqueBOVNo" QueryStringField="UBOVNo" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:Parameter Name="FileName" />
            <asp:Parameter Name="FileSize" Type="Int32" />
            <asp:Parameter Name="FileContent" DbType="Binary" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_BOV_File_List" SelectCommandType="StoredProcedure"
        DeleteCommand="sam3_Audit_BOV_File_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueBOVNo" QueryStringField="UBOVNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Filelist" runat="server" DataSourceID="sql_gvFilelist" DataKeyNames="FileNo" AutoGenerateColumns="False"
        OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged" OnDataBound="gvFilelist_OnDataBound">
        <Columns>
            <asp:ButtonField CommandName="Select" DataTextField="FileName" HeaderText="File" />
            <asp:BoundField DataField="FileSize" HeaderText="Size" />
            <asp:BoundField DataField="UploadedBy" HeaderText="Uploaded By" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="lbl_UploadedByNo" runat="server" Text='<%# Eval("UploadedByNo") %>' Visible="False" />
                    <asp:CheckBox ID="cb_Enabled" runat="server" Checked='<%# Eval("Enabled") %>' Visible="False" />
                    <asp:Button ID="bt_Delete" runat="server" Text="Delete" CommandName="Delete" Visible="False" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</form>
</body>
</html>
