<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Movimento mensal por centro de custo</title></head>
<body>
<form id="Form1" runat="server">
    <h2>Movimento mensal por centro de custo - <%: Request.QueryString["ParamMes"] %>/<%: Request.QueryString["ParamAno"] %></h2>
    <asp:GridView ID="Grid" runat="server" DataSourceID="Dados" EmptyDataText="Nenhum lançamento." />
    <asp:SqlDataSource ID="Dados" runat="server" ConnectionString="<%$ ConnectionStrings:bradator_cafinpi %>" ProviderName="<%$ ConnectionStrings:bradator_cafinpi.ProviderName %>"
        SelectCommand="SELECT CC.CC_NOME AS CentroCusto, SUM(CASE WHEN L.LAN_TIPO = 'E' THEN L.LAN_VALOR ELSE 0 END) AS Entradas, SUM(CASE WHEN L.LAN_TIPO = 'S' THEN L.LAN_VALOR ELSE 0 END) AS Saidas
            FROM TB_LANCAMENTO L LEFT JOIN TB_CENTRO_CUSTO CC ON CC.CC_ID = L.CC_ID
            WHERE strftime('%Y', L.LAN_DATA_VENCIMENTO) + 0 = @ParamAno AND strftime('%m', L.LAN_DATA_VENCIMENTO) + 0 = @ParamMes GROUP BY CC.CC_NOME ORDER BY CC.CC_NOME">
        <SelectParameters>
            <asp:QueryStringParameter Name="ParamAno" QueryStringField="ParamAno" Type="Int32" />
            <asp:QueryStringParameter Name="ParamMes" QueryStringField="ParamMes" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
