<%@ Application Codebehind="Global.asax.cs" Inherits="KsiegaGosci.Global" Language="C#" %>
