<%@ WebService Language="C#" Class="landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v20.FTPAttachmentsWebService20" %>
