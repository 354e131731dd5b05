/*
 * Passes user operations to a data-access object that DALCreate creates when each User is
 * constructed. Every result is returned unchanged except the name check.
 */
using System.Data;
using EvmeVex.DALFactory;
using EvmeVex.Model;


namespace EvmeVex.BLL
{
    public class User
    {
        /// <summary>
        /// Set once in the constructor, and every method delegates to it.
        /// </summary>
        private IUser dal;

        public User()
        {

            dal = DALCreate.CreateUser();

        }


        #region IUser 成员

        /// <summary>
        /// Returns true only when the data layer's CheckUser gives 0. Any other value, negative
        /// included, gives false.
        /// </summary>
        public bool CheckUser(string userName)
        {
            if (dal.CheckUser(userName) == 0)
                return true;
            else
                return false;
        }

        public int InsertUser(UserInfo userInfo)
        {
            return dal.InsertUser(userInfo);
        }

        public int UpdateUser(int id, UserInfo userInfo)
        {
            return dal.UpdateUser(id, userInfo);
        }

        public int DeleteUser(int id)
        {
            return dal.DeleteUser(id);
        }

        public DataTable SelectUser()
        {
            return dal.SelectUser();
        }

        #endregion
    }
}
