/*
 * Holds an application's id, name, description, password sharing group and field values as plain
 * settable properties, with no validation.
 */
namespace PMHelpDesk
{
    public class Application
    {
        public Application()
        { }

        private string m_id;
        private string m_name;
        private string m_description;
        /// <summary>
        /// Starts as a new SharingGroup, so a freshly constructed object never returns null here;
        /// the setter stores whatever reference it is given, null included.
        /// </summary>
        private SharingGroup m_sharingGroup = new SharingGroup();
        /// <summary>
        /// Each Application gets its own Field instance in the same way.
        /// </summary>
        private Field m_fields = new Field();

        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }


        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }


        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }


        public SharingGroup PasswordSharingGroup
        {
            get { return m_sharingGroup; }
            set { m_sharingGroup = value; }
        }


        public Field Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }
    }
}
