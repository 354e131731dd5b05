/*
 * Drives the site over HTTP. The fastcgi field starts the Mono FastCGI server before the
 * constructor starts nginx, both from the UI folder. The constructor then waits for Default.aspx
 * to answer. Send shares one cookie container so the session persists and records each Location
 * header; Post adds the view state fields so button clicks fire. Dispose stops nginx and kills the
 * FastCGI server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace EvmeVex.Tests
{
    // Starts the site as the README does, on its Web.config (the SQL Server path).
    public class SiteTests : IDisposable
    {
        /// <summary>
        /// Four levels up from the test binaries' folder, then into EvmeVex.UI; both servers use it
        /// as their working directory.
        /// </summary>
        private static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../EvmeVex.UI"));
        private Process fastcgi = Start("fastcgi-mono-server4", "--applications=/:. --socket=tcp:127.0.0.1:9000");
        private CookieContainer cookies = new CookieContainer();
        private string location;

        public SiteTests()
        {
            Start("nginx", "-p . -c nginx.conf");
            // Send gives null while nothing answers, so this stops at the first reply or after 60
            // one-second waits.
            for (int i = 0; i < 60 && Send("Default.aspx", null) == null; i++)
                Thread.Sleep(1000);
        }

        public void Dispose()
        {
            Start("nginx", "-p . -c nginx.conf -s quit").WaitForExit();
            fastcgi.Kill();
        }

        private static Process Start(string fileName, string arguments)
        {
            return Process.Start(new ProcessStartInfo(fileName, arguments) { WorkingDirectory = root, UseShellExecute = false });
        }

        private string Send(string page, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080/" + page);
            request.CookieContainer = cookies;
            // Redirects are not followed, so the redirect response itself comes back and its
            // Location header is what the asserts read.
            request.AllowAutoRedirect = false;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(form);
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    location = response.Headers["Location"];
                    return new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (WebException)
            {
                // A WebException yields null and leaves location holding the previous request's
                // value.
                return null;
            }
        }

        private string Post(string page, string form)
        {
            // GETs the page first for its hidden __VIEWSTATE and __EVENTVALIDATION values, which
            // Web Forms needs before it raises the named button's click; a missing field is sent
            // empty.
            string html = Send(page, null);
            foreach (string name in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
                form += "&" + name + "=" + Uri.EscapeDataString(Regex.Match(html, name + "\" value=\"([^\"]*)").Groups[1].Value);
            return Send(page, form);
        }

        private void AssertSentToLogin(string page)
        {
            Send(page, null);
            Assert.StartsWith("/Default.aspx?ErrMsg=", location);
        }

        [Fact]
        public void RunsTheUserJobsBehindLoginAndLevels()
        {
            AssertSentToLogin("UserList.aspx");
            Assert.Contains("用户名或密码错误!", Post("Default.aspx", "btnLogin=x&txtUserName=admin&txtUserPass=wrong"));
            Post("Default.aspx", "btnLogin=x&txtUserName=admin&txtUserPass=admin");
            Assert.Equal("/UserList.aspx", location);
            Assert.Contains("<td>admin</td>", Send("UserList.aspx", null));

            string name = "user" + Guid.NewGuid().ToString("N");
            Assert.Contains("影响行数:1", Post("UserEdit.aspx", "btnAdd=x&txtUserPass=old&txtUserName=" + name));
            Assert.Contains("用户名已存在!", Post("UserEdit.aspx", "btnAdd=x&txtUserPass=old&txtUserName=" + name));
            // The grid renders the Id cell just before the name cell, so the digits captured there
            // are this user's id.
            string id = Regex.Match(Send("UserList.aspx", null), "<td>(\\d+)</td><td>" + name).Groups[1].Value;
            Assert.Contains("影响行数:1", Post("UserEdit.aspx", "btnUpdate=x&txtUserPass=new&txtId=" + id));

            Post("Default.aspx", "btnLogin=x&txtUserPass=new&txtUserName=" + name);
            Assert.Equal("/UserList.aspx", location);
            // The new user passes login yet both pages send it back, so its level is below what
            // UserList and UserEdit require.
            AssertSentToLogin("UserList.aspx");
            AssertSentToLogin("UserEdit.aspx");

            Post("Default.aspx", "btnLogin=x&txtUserName=admin&txtUserPass=admin");
            Assert.Contains("影响行数:1", Post("UserEdit.aspx", "btnDelete=x&txtId=" + id));
            Assert.DoesNotContain(name, Send("UserList.aspx", null));
        }
    }
}
