<%@ Page Title="Rejestracja" Language="C#" MasterPageFile="~/Zdjecia.Master" AutoEventWireup="true" CodeBehind="Rejestracja.aspx.cs" Inherits="Zdjecia.Rejestracja" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:CreateUserWizard ID="CreateUserWizard1" runat="server" ContinueDestinationPageUrl="~/Default.aspx">
        <WizardSteps>
            <asp:CreateUserWizardStep ID="CreateUserWizardStep1" runat="server" />
            <asp:CompleteWizardStep ID="CompleteWizardStep1" runat="server" />
        </WizardSteps>
    </asp:CreateUserWizard>
</asp:Content>
