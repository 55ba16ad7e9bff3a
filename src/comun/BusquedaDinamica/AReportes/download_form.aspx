<%@ Page Language="C#" AutoEventWireup="true" CodeFile="download_form.aspx.cs" Inherits="Reportes_download_form" %>
