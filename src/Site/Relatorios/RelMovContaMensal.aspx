<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Movimento mensal por conta</title></head>
<body>
<form id="Form1" runat="server">
    <h2>Movimento mensal por conta - <%: Request.QueryString["ParamMes"] %>/<%: Request.QueryString["ParamAno"] %></h2>
    <asp:GridView ID="Grid" runat="server" DataSourceID="Dados" EmptyDataText="Nenhum lançamento." />
    <asp:SqlDataSource ID="Dados" runat="server" ConnectionString="<%$ ConnectionStrings:bradator_cafinpi %>" ProviderName="<%$ ConnectionStrings:bradator_cafinpi.ProviderName %>"
        SelectCommand="SELECT C.CON_NOME AS Conta, date(L.LAN_DATA_VENCIMENTO) AS Vencimento, L.LAN_DESCRICAO AS Descricao, L.LAN_TIPO AS Tipo, L.LAN_VALOR AS Valor
            FROM TB_LANCAMENTO L LEFT JOIN TB_CONTA C ON C.CON_ID = L.CON_ID
            WHERE strftime('%Y', L.LAN_DATA_VENCIMENTO) + 0 = @ParamAno AND strftime('%m', L.LAN_DATA_VENCIMENTO) + 0 = @ParamMes ORDER BY C.CON_NOME, L.LAN_DATA_VENCIMENTO">
        <SelectParameters>
            <asp:QueryStringParameter Name="ParamAno" QueryStringField="ParamAno" Type="Int32" />
            <asp:QueryStringParameter Name="ParamMes" QueryStringField="ParamMes" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
