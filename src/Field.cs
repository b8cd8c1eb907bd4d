/*
 * Carries one application's user id, password, two string-array custom values and the names of
 * those two custom fields as plain settable properties with no checks.
 */
namespace PMHelpDesk
{
    public class Field
    {
        public Field()
        { }

        private string m_userId;
        private string m_password;
        /// <summary>
        /// Both custom arrays start null and nothing defaults them, so callers must check before
        /// indexing or iterating.
        /// </summary>
        private string[] m_custom1;
        private string[] m_custom2;

        /// <summary>
        /// The field names are separate strings, and nothing ties each one to its array's contents
        /// or length.
        /// </summary>
        private string m_custom1FieldName;
        private string m_custom2FieldName;

        public string UserId
        {
            get { return m_userId; }
            set { m_userId = value; }
        }


        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }


        public string[] Custom1
        {
            get { return m_custom1; }
            set { m_custom1 = value; }
        }


        public string[] Custom2
        {
            get { return m_custom2; }
            set { m_custom2 = value; }
        }




        public string Custom1FieldName
        {
            get { return m_custom1FieldName; }
            set { m_custom1FieldName = value; }
        }

        public string Custom2FieldName
        {
            get { return m_custom2FieldName; }
            set { m_custom2FieldName = value; }
        }
    }
}
