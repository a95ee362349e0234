<%@ Application Inherits="JALTEDOR_SMS.global_asax" Language="C#" %>
