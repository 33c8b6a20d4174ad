<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="accuracycalculationformula.ascx.cs" Inherits="SAM3_Control_AccuracyCalculationFormula" %>
<asp:Label ID="lbl_FinancialAccuracy" runat="server"
    Text="Financial Accuracy = (Total Paid Amount - Total Error Amount) / Total Paid Amount x 100%" />
