/*
 * Builds the user data-access object by loading the assembly named in the WebDAL application
 * setting.
 */
using System.Configuration;
using System.Reflection;

namespace EvmeVex.BLL
{
    public sealed class DALCreate
    {
        public static readonly string WebDAL = ConfigurationManager.AppSettings["WebDAL"].ToString();
        public static EvmeVex.DALFactory.IUser CreateUser()
        {
            // With WebDAL set to A, this loads assembly A and creates the type A.User, cast to
            // IUser.
            return (EvmeVex.DALFactory.IUser)Assembly.Load(WebDAL).CreateInstance(WebDAL + ".User");
        }
    }
}
