/*
 * Holds a user's name, numeric level and password as read/write properties over private fields,
 * with no validation on any value.
 */
namespace EvmeVex.Model
{
    public class UserInfo
    {
        private string _UserName;
        private int _Level;
        private string _UserPass;

        /// <summary>
        /// Name starts empty and level at zero, but the password stays null until set.
        /// </summary>
        public UserInfo()
        {
            _UserName = string.Empty;
            _Level = 0;
        }

        /// <summary>
        /// Stores the name as given, even null, and leaves the password null.
        /// </summary>
        public UserInfo(string userName, int level)
        {
            _UserName = userName;
            _Level = level;
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        public string UserPass
        {
            get { return _UserPass; }
            set { _UserPass = value; }
        }
    }
}
