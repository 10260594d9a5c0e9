<%@ Application Codebehind="Global.asax.cs" Inherits="Calmevia.NSIIR.Integrations.WebApi.WebApiApplication" Language="C#" %>
