<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.PageSelecionarMes" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Selecionar mês</title>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server"><script src="../Scripts/Funcoes.js"></script></telerik:RadCodeBlock>
</head>
<body>
<form id="Form1" runat="server">
    <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
        <div id="LayoutContainer1" runat="server">
            <h2><telerik:RadLabel ID="Label1" runat="server" Text="Selecione o mês do relatório" /></h2>
            <p><telerik:RadLabel ID="Label3" runat="server" Text="Ano" /><br /><telerik:RadTextBox ID="RadTextBox1" runat="server" /></p>
            <p><telerik:RadLabel ID="Label2" runat="server" Text="Mês" /><br /><telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
            <telerik:RadButton ID="Button1" runat="server" Text="Abrir relatório" OnClick="___Button1_OnClick" />
        </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
</form>
</body>
</html>
