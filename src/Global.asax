<%@ Application Inherits="TheChefDay.MvcApplication" Language="C#" %>
