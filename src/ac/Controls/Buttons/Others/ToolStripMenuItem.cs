/*
 * Menu item that writes an application log entry each time it receives a mouse-down, using its
 * password metadata when that is set. The constructor wires the MouseDown handler, which calls
 * DoLogging; the Password_* properties and Get/SetPasswordInfo all read and write one shared
 * strucPasswordInfo field that DoLogging checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace ac.Controls.Buttons.Others
{
	public class ToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, IPasswordInterface, IVersionKeyInterface
	{
        private strucPasswordInfo m_strucPasswordInfo = new strucPasswordInfo();
		public ToolStripMenuItem() : base()
		{
			InitializeComponent();
		}
		public VersionKey[] VersionKey { get; set; }
		private void InitializeComponent()
		{
			MouseDown += new MouseEventHandler(ToolStripMenuItem_MouseDown);
		}

		private void ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
		{
			DoLogging();
		}

		private void DoLogging()
		{
            // An ID other than Guid.Empty plus a non-empty category selects the password label,
            // e.g. Category "Reports" and Name "Print" log "Reports Print"; otherwise the item's
            // Text is logged.
            if ((Password_ID != new Guid()) && !string.IsNullOrEmpty(Password_Category))
            {
                LogManager.GetInstance().AppendLogEntry(Password_Category + " " + Password_Name, "AppLog", "Program", true);
            }
            else
            {
                LogManager.GetInstance().AppendLogEntry(Text, "AppLog", "Program", true);
            }
		}

        #region Interface implementation
        public string Password_Category
        {
            get { return m_strucPasswordInfo.Category; }
            set { m_strucPasswordInfo.Category = value; }
        }
        public string Password_Name
        {
            get { return m_strucPasswordInfo.Name; }
            set { m_strucPasswordInfo.Name = value; }
        }
        private strucPasswordInfo Password_Info
        {
            get
            {
                return m_strucPasswordInfo;
            }
            set
            {
                // A null Name or Category in the incoming value keeps the current one instead of
                // clearing it.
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
        /// <summary>
        /// Replaces the whole info, null fields included, unlike the Password_Info setter.
        /// </summary>
        public void SetPasswordInfo(strucPasswordInfo passwordInfo)
        {
            m_strucPasswordInfo = passwordInfo;
        }
        #endregion
    }
}
