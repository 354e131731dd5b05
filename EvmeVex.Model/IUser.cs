/*
 * Contract for a user store: check a name, insert, update or delete by id, and list every user as
 * a table.
 */
using System.Data;
using EvmeVex.Model;

namespace EvmeVex.DALFactory
{
    public interface IUser
    {
        int CheckUser(string userName);
        int InsertUser(UserInfo userInfo);
        int UpdateUser(int id, UserInfo userInfo);
        int DeleteUser(int id);
        DataTable SelectUser();
    }
}
