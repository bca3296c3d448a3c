<%@ Application Language="C#" Inherits="Landevo.Platform.Web.PlatformApplication" %>
