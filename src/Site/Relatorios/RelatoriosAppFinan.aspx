<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.RelatoriosAppFinan" %>
<%@ Register TagPrefix="gv" TagName="Header" Src="~/Header.ascx" %>
<%@ Register TagPrefix="gv" TagName="Sidebar" Src="~/Sidebar_Financeiro.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Relatórios financeiros</title>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server"><script src="../Scripts/Funcoes.js"></script></telerik:RadCodeBlock>
</head>
<body>
<form id="Form1" runat="server">
    <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <div id="LayoutContainer1" runat="server">
        <gv:Header ID="gvLayoutHeader" runat="server" />
        <gv:Sidebar ID="gvLayoutSidebar" runat="server" />
        <div id="Div1" runat="server">
            <h2><telerik:RadLabel ID="Label5" runat="server" Text="Relatórios" /></h2>
            <telerik:RadButton ID="Button18" runat="server" Text="Lançamentos" OnClientClick="location.href='../Datapages/PageSelecionarMes.aspx?ParamRel=1'; return false;" />
            <telerik:RadButton ID="Button19" runat="server" Text="Fechamento de caixa" OnClientClick="location.href='../Datapages/PageSelecionarMes.aspx?ParamRel=2'; return false;" />
            <telerik:RadButton ID="Button21" runat="server" Text="Movimento mensal por conta" OnClientClick="location.href='../Datapages/PageSelecionarMes.aspx?ParamRel=3'; return false;" />
            <telerik:RadButton ID="Button22" runat="server" Text="Movimento mensal por centro de custo" OnClientClick="location.href='../Datapages/PageSelecionarMes.aspx?ParamRel=4'; return false;" />
            <telerik:RadButton ID="Button25" runat="server" Text="Relatório contábil" OnClientClick="location.href='../Datapages/PageSelecionarMes.aspx?ParamRel=5'; return false;" />
            <telerik:RadButton ID="Button34" runat="server" Text="Entrada semanal por membro" OnClick="___Button34_OnClick" />
        </div>
    </div>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
</form>
</body>
</html>
