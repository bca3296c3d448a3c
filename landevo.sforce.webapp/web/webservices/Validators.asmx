<%@ WebService Language="C#" Class="landevo.sforce.webapp.code.webservices.Validators" %>
