/*
 * Gates pages on session login and a numeric level: each page class subscribes a handler to Load
 * in its constructor. The base constructor runs first, so the login check is registered and runs
 * before a subclass's level check. A failed check redirects to Default.aspx with an encoded error
 * message.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvmeVex.Model;

namespace EvmeVex.UI
{
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the session on each Load; it stays at its defaults when the user is
        /// redirected.
        /// </summary>
        public UserInfo userInfo = new UserInfo();
        public BasePage()
        {
            this.Load+=new EventHandler(BasePage_Load);
            
        }
        public void BasePage_Load(object sender, EventArgs e)
        {
            CheckUserLogin();
        }
        public void CheckUserLogin()
        {
            if (Session["UserName"] != null)
            {
                userInfo.UserName = Session["UserName"].ToString();
                // A missing Level becomes 0, because Convert.ToInt32 returns 0 for null.
                userInfo.Level = Convert.ToInt32(Session["Level"]);
            }
            else
            {

                // Redirect ends the response by default, so the subclass level check does not run.
                Response.Redirect("Default.aspx?ErrMsg=" + Server.UrlEncode("请登录后再访问!"));
            }
        }


    }

    public class Level2:BasePage
    {
        public Level2()
        {
            this.Load += new EventHandler(Level2_Load);
        }
       public void Level2_Load(object sender,EventArgs e)
        {
            CheckUserLevel();
        }
        public void CheckUserLevel()
        {
            // Levels 0 and 1 are redirected; 2 and above pass.
            if (Convert.ToInt32(Session["Level"]) < 2)
            {

                Response.Redirect("Default.aspx?ErrMsg=" + Server.UrlEncode("权限小于2不能访问!"));
            }
        }
    }
    public class Level1:BasePage
    {
        public Level1()
        {
            this.Load+=new EventHandler(Level1_Load);
        }
        public void Level1_Load(object sender, EventArgs e)
        {
            CheckUserLevel();
        }
        public void CheckUserLevel()
        {
            // Only a level below 1, such as a missing value read as 0, is redirected.
            if (Convert.ToInt32(Session["Level"]) < 1)
            {

                Response.Redirect("Default.aspx?ErrMsg=" + Server.UrlEncode("权限小于1不能访问!"));
            }
        }
    }
}
