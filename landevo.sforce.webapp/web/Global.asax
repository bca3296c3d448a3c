<%@ Application Language="C#" Inherits="landevo.sforce.webapp.WebApplication" %>
