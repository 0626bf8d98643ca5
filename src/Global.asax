<%@ Application Inherits="DynamicControlsCreation.MvcApplication" Language="C#" %>
