<%-- Stand-in for the school's sign-in. --%>
<%@ Page Language="C#" %>
<% Session["type"] = "admin"; Response.Redirect("/Admin/CourceManage.aspx"); %>
