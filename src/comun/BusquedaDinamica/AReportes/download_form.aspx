<%@ Page Language="C#" CodeFile="download_form.aspx.cs" Inherits="Reportes_download_form" %>
