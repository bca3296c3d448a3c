<%@ WebService Language="C#" Class="landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10.FTPAttachmentsWebService10" %>
