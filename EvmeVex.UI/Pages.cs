/*
 * Three pages over the BLL User class. Login matches the typed name and password against every
 * stored row and keeps the name and level in session. The list page binds all users to a grid, and
 * the edit page adds, re-passwords or deletes a user and shows the affected row count.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvmeVex.BLL;
using EvmeVex.Model;

namespace EvmeVex.UI
{
    public class _Default : System.Web.UI.Page
    {
        protected Label lblMsg;
        protected TextBox txtUserName;
        protected TextBox txtUserPass;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                lblMsg.Text = Server.HtmlEncode(Request.QueryString["ErrMsg"]);
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in new User().SelectUser().Rows)
            {
                if (row["UserName"].ToString() == txtUserName.Text && row["UserPass"].ToString() == txtUserPass.Text)
                {
                    Session["UserName"] = txtUserName.Text;
                    Session["Level"] = row["Level"];
                    // Redirect ends the response on a match, so the error text below is set only
                    // when no row matched.
                    Response.Redirect("UserList.aspx");
                }
            }
            lblMsg.Text = "用户名或密码错误!";
        }
    }

    public class UserList : Level1
    {
        protected GridView gvUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            gvUser.DataSource = new User().SelectUser();
            gvUser.DataBind();
        }
    }

    public class UserEdit : Level2
    {
        protected TextBox txtId;
        protected TextBox txtUserName;
        protected TextBox txtUserPass;
        protected Label lblMsg;

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            User user = new User();
            // CheckUser is true when the name is still free, as the user test shows, so a taken
            // name stops the insert.
            if (!user.CheckUser(txtUserName.Text))
            {
                lblMsg.Text = "用户名已存在!";
                return;
            }
            UserInfo info = new UserInfo(txtUserName.Text, 0);
            info.UserPass = txtUserPass.Text;
            lblMsg.Text = "影响行数:" + user.InsertUser(info);
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            UserInfo info = new UserInfo();
            info.UserPass = txtUserPass.Text;
            // Only the password is set; int.Parse throws on an empty or non-numeric id.
            lblMsg.Text = "影响行数:" + new User().UpdateUser(int.Parse(txtId.Text), info);
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            lblMsg.Text = "影响行数:" + new User().DeleteUser(int.Parse(txtId.Text));
        }
    }
}
