<%@ Application Codebehind="Global.asax.cs" Inherits="DradaVia.MvcApplication" Language="C#" %>
