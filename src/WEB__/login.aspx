<%-- Stand-in for the school's sign-in: signs the visitor in as an administrator. --%>
<%@ Page Language="C#" %>
<% Session["type"] = "admin"; Response.Redirect("/Admin/CourceManage.aspx"); %>
