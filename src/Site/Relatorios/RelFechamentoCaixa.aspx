<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Fechamento de caixa</title></head>
<body>
<form id="Form1" runat="server">
    <h2>Fechamento de caixa - <%: Request.QueryString["ParamMes"] %>/<%: Request.QueryString["ParamAno"] %></h2>
    <asp:GridView ID="Grid" runat="server" DataSourceID="Dados" EmptyDataText="Nenhum lançamento." />
    <asp:SqlDataSource ID="Dados" runat="server" ConnectionString="<%$ ConnectionStrings:bradator_cafinpi %>" ProviderName="<%$ ConnectionStrings:bradator_cafinpi.ProviderName %>"
        SelectCommand="SELECT C.CON_NOME AS Conta, SUM(CASE WHEN L.LAN_TIPO = 'E' THEN L.LAN_VALOR ELSE 0 END) AS Entradas, SUM(CASE WHEN L.LAN_TIPO = 'S' THEN L.LAN_VALOR ELSE 0 END) AS Saidas, SUM(CASE WHEN L.LAN_TIPO = 'E' THEN L.LAN_VALOR ELSE -L.LAN_VALOR END) AS Saldo
            FROM TB_LANCAMENTO L LEFT JOIN TB_CONTA C ON C.CON_ID = L.CON_ID
            WHERE strftime('%Y', L.LAN_DATA_VENCIMENTO) + 0 = @ParamAno AND strftime('%m', L.LAN_DATA_VENCIMENTO) + 0 = @ParamMes GROUP BY C.CON_NOME ORDER BY C.CON_NOME">
        <SelectParameters>
            <asp:QueryStringParameter Name="ParamAno" QueryStringField="ParamAno" Type="Int32" />
            <asp:QueryStringParameter Name="ParamMes" QueryStringField="ParamMes" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
