using System;

namespace ac.Controls.Buttons.Others
{
    /// <summary>
    /// Carries the same access-rights data as the menu item but writes no log entry.
    /// </summary>
    public class TabPage : System.Windows.Forms.TabPage, IPasswordInterface, IVersionKeyInterface
    {
		public VersionKey[] VersionKey { get; set; }

        #region Interface implementation
        private strucPasswordInfo m_strucPasswordInfo = new strucPasswordInfo();
        public string Password_Name
        {
            get { return m_strucPasswordInfo.Name; }
            set { m_strucPasswordInfo.Name = value; }
        }
        public string Password_Category
        {
            get { return m_strucPasswordInfo.Category; }
            set { m_strucPasswordInfo.Category = value; }
        }
        private strucPasswordInfo Password_Info
        {
            get
            {
                return m_strucPasswordInfo;
            }
            set
            {
                // A null Name or Category keeps the current one, so a partial value updates only
                // the fields it sets. Empty strings still overwrite.
                if (value.Name == null)
                {
                    value.Name = m_strucPasswordInfo.Name;
                }
                if (value.Category == null)
                {
                    value.Category = m_strucPasswordInfo.Category;
                }
                m_strucPasswordInfo = value;
            }
        }
        public Guid Password_ID
        {
            get { return m_strucPasswordInfo.ID; }
            set { m_strucPasswordInfo.ID = value; }
        }
        public strucPasswordInfo GetPasswordInfo()
        {
            return m_strucPasswordInfo;
        }
        public void SetPasswordInfo(strucPasswordInfo passwordInfo)
        {
            // Overwrites every field, nulls included, unlike the Password_Info setter.
            m_strucPasswordInfo = passwordInfo;
        }
        #endregion

        public TabPage()
        {
        }
    }
}
