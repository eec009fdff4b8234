<%@ Control Language="C#" AutoEventWireup="false" Inherits="PROJETO.Sidebar_Financeiro" %>
<ul>
    <li><a href="<%= ResolveUrl("~/Relatorios/RelatoriosAppFinan.aspx") %>">Relatórios</a></li>
    <li><a href="<%= ResolveUrl("~/Datapages/GerarParcelaLancamentoPage.aspx") %>">Gerar parcelas de lançamento</a></li>
</ul>
