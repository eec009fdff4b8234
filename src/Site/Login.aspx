<%@ Page Language="C#" %>
<%-- Stand-in for the site's sign-in: ASP.NET forms authentication against the users in web.config. --%>
<script runat="server">
    void Entrar(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(Usuario.Text, Senha.Text))
        {
            // Mono's RedirectFromLoginPage goes to index.aspx when there is no ReturnUrl, whatever defaultUrl says.
            FormsAuthentication.SetAuthCookie(Usuario.Text, false);
            Response.Redirect(Request.QueryString["ReturnUrl"] ?? FormsAuthentication.DefaultUrl);
        }
        else
            Mensagem.Text = "Usuário ou senha inválidos.";
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Entrar</title></head>
<body>
<form id="Form1" runat="server">
    <h2>CAF Financeiro</h2>
    <p>Usuário<br /><asp:TextBox ID="Usuario" runat="server" /></p>
    <p>Senha<br /><asp:TextBox ID="Senha" runat="server" TextMode="Password" /></p>
    <asp:Button ID="BotaoEntrar" runat="server" Text="Entrar" OnClick="Entrar" />
    <p><asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
