<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.GerarParcelaLancamentoPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Gerar parcelas de lançamento</title>
    <script src="../Scripts/Funcoes.js"></script>
</head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
        <h2><telerik:RadLabel ID="Label26" runat="server" Text="Gerar parcelas de lançamento" /></h2>
        <p><telerik:RadLabel ID="Label30" runat="server" Text="Descrição" /><br /><telerik:RadTextBox ID="RadTextBox1" runat="server" /></p>
        <p><telerik:RadLabel ID="Label31" runat="server" Text="Primeiro vencimento" /><br /><telerik:RadDatePicker ID="DatePicker1" runat="server" /></p>
        <p><telerik:RadLabel ID="Label32" runat="server" Text="Tipo" /><br /><telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label27" runat="server" Text="Centro de custo" /><br /><telerik:RadComboBox ID="ComboBox2" runat="server" OnItemsRequested="___ComboBox2_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label28" runat="server" Text="Grupo" /><br /><telerik:RadComboBox ID="ComboBox5" runat="server" OnItemsRequested="___ComboBox5_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label29" runat="server" Text="Categoria" /><br /><telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label35" runat="server" Text="Conta" /><br /><telerik:RadComboBox ID="ComboBox3" runat="server" OnItemsRequested="___ComboBox3_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label34" runat="server" Text="Parcelas" /><br /><telerik:RadTextBox ID="RadTextBox2" runat="server" /></p>
        <p><telerik:RadLabel ID="Label33" runat="server" Text="Valor" /><br /><telerik:RadTextBox ID="RadTextBox3" runat="server" /></p>
        <telerik:RadButton ID="Button24" runat="server" Text="Gerar" OnClick="___Button24_OnClick" />
        <p><asp:Label ID="labError" runat="server" ForeColor="Red" EnableViewState="false" /></p>
    </telerik:RadAjaxPanel>
</form>
</body>
</html>
