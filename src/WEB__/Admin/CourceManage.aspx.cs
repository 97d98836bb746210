/*
 * Backs an admin page for managing courses: it checks the session, creates courses with an
 * optional image upload, deletes them, and edits them through a client-side dialog. Each database
 * call uses a new CourseTableAdapter. Editing takes two round trips: btnEdit_Command loads the row
 * and passes its fields to the browser's showEdit(), then hbtnEdit_Command writes the edited
 * fields back, keyed by the course ID text box. Results are reported by registering calls to the
 * client msg() function.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_CourceManage : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, so pageload() is registered again each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //调用前端pageLoad()
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "pageload", "pageload();", true);

        if (Session["type"] == null)
        {
            // Redirect ends the response by default, so the registrations below do not run for a
            // visitor with no session.
            Response.Redirect("/login.aspx");
        }
        // Registering the college lists as async postback controls lets their changes update the
        // page partially instead of posting the whole page back.
        ScriptManager1.RegisterAsyncPostBackControl(ddlCollege);
        ScriptManager1.RegisterAsyncPostBackControl(ddlNewCollege);
        ScriptManager1.RegisterAsyncPostBackControl(ddlEditCollege);

    }
    protected void ddlCollege_SelectedIndexChanged(object sender, EventArgs e)   //点击新增课程院系列表触发的
    {
        // Rebinding the major list keeps its items in step with the chosen college.
        ddlMajor.DataBind();//为了下面的专业列表数据同步
    }
    protected void gvCourse_SelectedIndexChanged(object sender, EventArgs e)  //选中课程时调用的，为了和专业列表数据同步
    {
        ddlMajor.DataBind();
    }
    protected void btnDelete_Command(object sender, CommandEventArgs e)  //点击删除命令触发的code
    {
        //获取点击的真正的数组id（不是页面的id）
        string id = e.CommandArgument.ToString();

        DataSetTableAdapters.CourseTableAdapter courseTableAdapter = new DataSetTableAdapters.CourseTableAdapter();

        //删除真正的那条数据
        courseTableAdapter.Delete(id);
        // Rebinding the grid drops the deleted row from the display.
        gvCourse.DataBind();
    }
    protected void hbtnNewCourse_Click(object sender, EventArgs e)  //课程图片上传(新增课程按钮后台)
    {
        //获取文件名
        string fileName = upLoadNewImage.FileName;
        //获取文件后缀名（含.）
        string houzhui = Path.GetExtension(fileName);
        //保存上传的文件到指定的文件
        if (upLoadNewImage.HasFile)
        {
            // Tests the lowercased extension as a substring of the joined list; for example,
            // ".JPG" becomes ".jpg", which is found.
            if (".png.jpg.jpeg.gif".Contains(houzhui.ToLower()))
                upLoadNewImage.SaveAs(Server.MapPath("~/Images/CourseImages/" + Path.GetFileName(txtCourseID.Text) + houzhui));
        }
        new DataSetTableAdapters.CourseTableAdapter().Insert(txtCourseID.Text, txtCourseName.Text, Convert.ToDouble(txtCredit.Text), txtTime.Text, ddlNewType.Text, ddlNewCollege.SelectedItem.Value, ddlNewCollege.SelectedItem.Text, "Images/CourseImages/" + txtCourseID.Text + houzhui, null, ddlNewMajor.SelectedItem.Value, ddlNewMajor.SelectedItem.Text);

        //调用前端msg()弹出框
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "msg('添加成功！')", true);
    }
    protected void btnEdit_Command(object sender, CommandEventArgs e)//点击修改(进入修改模块)
    {
        //获取点击的真正的数组id（不是页面列表的id）
        string id =  e.CommandArgument.ToString();

        DataSetTableAdapters.CourseTableAdapter courseTableAdapter = new DataSetTableAdapters.CourseTableAdapter();

        //利用透传参数找到真正的那条数据
        DataTable courseDataTable = courseTableAdapter.GetDataByCourseID(id);
        // Expects the ID to match a row; an empty table throws here.
        DataRow courseRow = courseDataTable.Rows[0];
        // Preselects the row's college before the client dialog opens.
        ddlEditCollege.SelectedValue = courseRow["C_id"].ToString();

        //调用前端showEdit()
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "showEdit", "showEdit('"+ HttpUtility.JavaScriptStringEncode(courseRow["Course_id"].ToString()) + "' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["Course_name"].ToString()) +"' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["Credit"].ToString()) +"' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["Time"].ToString()) +"' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["C_id"].ToString()) +"' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["M_id"].ToString()) +"' , '"+ HttpUtility.JavaScriptStringEncode(courseRow["Category"].ToString()) +"')", true);
    }

    protected void hbtnEdit_Command(object sender, CommandEventArgs e)  //确定并保存修改后的内容
    {
        DataSetTableAdapters.CourseTableAdapter courseTableAdapter = new DataSetTableAdapters.CourseTableAdapter();

        //更多字段的编辑
        try
        {
            // Keeps the stored Image value by reading it back from the existing row; a bad credit,
            // a missing row or a failed update all end in the catch.
            courseTableAdapter.Update(txtEditCourseName.Text, Convert.ToDouble(txtEditCredit.Text), txtEditTime.Text, ddlEditType.Text, ddlEditCollege.SelectedItem.Value, ddlEditCollege.SelectedItem.Text, courseTableAdapter.GetDataByCourseID(txtEditCourseID.Text).Rows[0]["Image"], null, ddlEditMajor.SelectedItem.Value, ddlEditMajor.SelectedItem.Text, txtEditCourseID.Text);
        }
        catch (Exception)
        {
            //调用前端msg()弹出框
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "msg('修改失败！')", true);

            // Returning here stops the success message from being registered as well.
            return;
        }
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "msg('修改成功！')", true);
      

    }
    protected void ddlMajor_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void btnNewCourse_Click(object sender, EventArgs e)
    {

    }
    protected void btnNewCourse_Click1(object sender, EventArgs e)
    {
    }
}
