/*
 * Carries a password sharing group's name and five independent flags, and each property simply
 * reads and writes its own field. In the tests, the details control copies GroupName and
 * IsPasswordSharing into the application that GetModifiedAppValue returns. It sets
 * UseJoinAttribute and UseNewPasswordAttribute from its checkBoxJoinAttr and checkBoxNewAttr
 * boxes, and nothing here makes one flag depend on another.
 */
namespace PMHelpDesk
{
    /// <summary>
    /// The password sharing group of an application. The name starts as null and every flag as
    /// false.
    /// </summary>
    public class SharingGroup
    {
        public SharingGroup()
        { }

        private string m_groupName;
        private bool m_isPasswordSharing;
        private bool m_isJoin;
        private bool m_useJoinAttribute;
        private bool m_useNewPassword;
        private bool m_useNewPasswordAttribute;

        public string GroupName
        {
            get { return m_groupName; }
            set { m_groupName = value; }
        }


        public bool IsPasswordSharing
        {
            get { return m_isPasswordSharing; }
            set { m_isPasswordSharing = value; }
        }


        public bool IsJoin
        {
            get { return m_isJoin; }
            set { m_isJoin = value; }
        }


        public bool UseJoinAttribute
        {
            get { return m_useJoinAttribute; }
            set { m_useJoinAttribute = value; }
        }


        public bool UseNewPassword
        {
            get { return m_useNewPassword; }
            set { m_useNewPassword = value; }
        }


        public bool UseNewPasswordAttribute
        {
            get { return m_useNewPasswordAttribute; }
            set { m_useNewPasswordAttribute = value; }
        }
    }
}
