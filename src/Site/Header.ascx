<%@ Control Language="C#" AutoEventWireup="false" Inherits="PROJETO.Header" %>
<h1>CAF Financeiro</h1>
