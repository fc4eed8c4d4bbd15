/*
 * A Windows Forms tab page that carries a password name, category and ID in one stored info value,
 * plus version keys. The single properties edit fields of that value, while GetPasswordInfo and
 * SetPasswordInfo pass it whole.
 */
using System;

namespace ac.Controls.Buttons.Others
{
    public partial class TabPage : System.Windows.Forms.TabPage, IPasswordInterface, IVersionKeyInterface
    {
        public VersionKey[] VersionKey { get; set; }
        private strucPasswordInfo m_strucPasswordInfo;

        public string Password_Name { get { return m_strucPasswordInfo.Name; } set { m_strucPasswordInfo.Name = value; } }
        public string Password_Category { get { return m_strucPasswordInfo.Category; } set { m_strucPasswordInfo.Category = value; } }
        private strucPasswordInfo Password_Info
        {
            // A null Name or Category in the incoming value keeps the current one, so a value with
            // only ID set changes just the ID.
            set
            {
                if (value.Name == null) value.Name = m_strucPasswordInfo.Name;
                if (value.Category == null) value.Category = m_strucPasswordInfo.Category;
                m_strucPasswordInfo = value;
            }
            get
            {
                return m_strucPasswordInfo;
            }
        }
        public Guid Password_ID { get { return m_strucPasswordInfo.ID; } set { m_strucPasswordInfo.ID = value; } }

        public strucPasswordInfo GetPasswordInfo()
        {
            return m_strucPasswordInfo;
        }

        /// <summary>
        /// Replaces the info exactly as given, without the null-keeping merge that Password_Info
        /// does.
        /// </summary>
        public void SetPasswordInfo(strucPasswordInfo passwordInfo)
        {
            m_strucPasswordInfo = passwordInfo;
        }
    }
}
