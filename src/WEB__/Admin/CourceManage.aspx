<%@ Page Language="C#" CodeFile="CourceManage.aspx.cs" Inherits="Admin_CourceManage" %>
<meta charset="utf-8" />
<script>
function pageload() { }
function msg(text) { alert(text); location.href = location.href; }
function showEdit(id, name, credit, time, college, major, type) {
    var boxes = { txtEditCourseID: id, txtEditCourseName: name, txtEditCredit: credit, txtEditTime: time, ddlEditMajor: major, ddlEditType: type };
    for (var box in boxes) document.getElementById(box).value = boxes[box];
}
</script>
<form runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:ObjectDataSource ID="odsCollege" runat="server" TypeName="DataSetTableAdapters.CollegeTableAdapter" SelectMethod="GetData" />
<asp:UpdatePanel runat="server"><ContentTemplate>
<asp:DropDownList ID="ddlCollege" runat="server" DataSourceID="odsCollege" DataTextField="C_name" DataValueField="C_id" AutoPostBack="true" OnSelectedIndexChanged="ddlCollege_SelectedIndexChanged" />
<asp:DropDownList ID="ddlMajor" runat="server" DataSourceID="odsMajor" DataTextField="M_name" DataValueField="M_id" AutoPostBack="true" />
<asp:ObjectDataSource ID="odsMajor" runat="server" TypeName="DataSetTableAdapters.MajorTableAdapter" SelectMethod="GetDataByCollege"><SelectParameters><asp:ControlParameter Name="C_id" ControlID="ddlCollege" /></SelectParameters></asp:ObjectDataSource>
<asp:GridView ID="gvCourse" runat="server" DataSourceID="odsCourse"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnEdit" runat="server" Text="编辑" CommandArgument='<%# Eval("Course_id") %>' OnCommand="btnEdit_Command" />
<asp:Button ID="btnDelete" runat="server" Text="删除" CommandArgument='<%# Eval("Course_id") %>' OnCommand="btnDelete_Command" />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<asp:ObjectDataSource ID="odsCourse" runat="server" TypeName="DataSetTableAdapters.CourseTableAdapter" SelectMethod="GetDataByMajor"><SelectParameters><asp:ControlParameter Name="M_id" ControlID="ddlMajor" /></SelectParameters></asp:ObjectDataSource>
<p>
<asp:TextBox ID="txtEditCourseID" runat="server" />
<asp:TextBox ID="txtEditCourseName" runat="server" />
<asp:TextBox ID="txtEditCredit" runat="server" />
<asp:TextBox ID="txtEditTime" runat="server" />
<asp:DropDownList ID="ddlEditCollege" runat="server" DataSourceID="odsCollege" DataTextField="C_name" DataValueField="C_id" AutoPostBack="true" />
<asp:DropDownList ID="ddlEditMajor" runat="server" DataSourceID="odsEditMajor" DataTextField="M_name" DataValueField="M_id" />
<asp:ObjectDataSource ID="odsEditMajor" runat="server" TypeName="DataSetTableAdapters.MajorTableAdapter" SelectMethod="GetDataByCollege"><SelectParameters><asp:ControlParameter Name="C_id" ControlID="ddlEditCollege" /></SelectParameters></asp:ObjectDataSource>
<asp:DropDownList ID="ddlEditType" runat="server"><asp:ListItem Text="必修" /><asp:ListItem Text="选修" /></asp:DropDownList>
<asp:Button ID="hbtnEdit" runat="server" Text="提交" OnCommand="hbtnEdit_Command" />
<p>
<asp:TextBox ID="txtCourseID" runat="server" />
<asp:TextBox ID="txtCourseName" runat="server" />
<asp:TextBox ID="txtCredit" runat="server" />
<asp:TextBox ID="txtTime" runat="server" />
<asp:DropDownList ID="ddlNewCollege" runat="server" DataSourceID="odsCollege" DataTextField="C_name" DataValueField="C_id" AutoPostBack="true" />
<asp:DropDownList ID="ddlNewMajor" runat="server" DataSourceID="odsNewMajor" DataTextField="M_name" DataValueField="M_id" />
<asp:ObjectDataSource ID="odsNewMajor" runat="server" TypeName="DataSetTableAdapters.MajorTableAdapter" SelectMethod="GetDataByCollege"><SelectParameters><asp:ControlParameter Name="C_id" ControlID="ddlNewCollege" /></SelectParameters></asp:ObjectDataSource>
<asp:DropDownList ID="ddlNewType" runat="server"><asp:ListItem Text="必修" /><asp:ListItem Text="选修" /></asp:DropDownList>
</ContentTemplate></asp:UpdatePanel>
<asp:FileUpload ID="upLoadNewImage" runat="server" />
<asp:Button ID="hbtnNewCourse" runat="server" Text="提交" OnClick="hbtnNewCourse_Click" />
</form>
