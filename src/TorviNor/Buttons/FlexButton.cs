/*
 * Draws a WinForms button by hand as a rounded, glossy shape with an optional selected look, image
 * and text. Its glow fades in on hover or focus and out on leave. It also stores password and
 * printer-group info plus key and printer arrays for callers. Mouse and focus handlers set the
 * shared mButtonState and start or stop two timers, whose ticks step mGlowAlpha and invalidate the
 * control. FlexButton_Paint then layers DrawBackground, DrawHighlight, DrawImage, DrawText,
 * DrawGlow and the two strokes, each reading that state along with isSelected and ButtonStyle;
 * Resize rebuilds the rounded Region, and a left press writes a log entry through DoLogging.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ac.raltaRix;
using ac.Controls;


namespace TorviNor.Buttons
{
    /// <summary>
    /// Setters that call Invalidate or Refresh repaint at once, while the plain colour setters such
    /// as Color, Color_Border or Color_Selected only store the value, so a colour change shows at
    /// the next repaint.
    /// </summary>
    [Serializable]
    [DefaultEvent("Click")]
    public class FlexButton :
               Button,
               ac.Controls.IPasswordInterface,
               ISupportedPrinterInterface,
               IPrinterGroupInterface,
               IVersionKeyInterface
    {
        #region Private/State Variables
        /// <summary>
        /// Pointer state read by the Draw methods: Hover comes from MouseEnter, GotFocus and
        /// MouseUp, Pressed from a left MouseDown, and None from MouseLeave or LostFocus; in Flat
        /// style None suppresses background, highlight and both strokes.
        /// </summary>
        private enum State
        {
            None,
            Hover,
            Pressed,
        }
        /// <summary>
        /// Kept in step with ControlStyles.Selectable by the CanGetFocus setter.
        /// </summary>
        private bool canGetFocus = true;
        private bool isSelected = false;
        /// <summary>
        /// Passed by ref to Image.GetBounds in DrawImage, which writes back the unit of the
        /// returned source rectangle.
        /// </summary>
        private GraphicsUnit graphUnit = GraphicsUnit.Pixel;
        private State mButtonState = State.None;
        /// <summary>
        /// Painted inside the button only when MirrorImage is true; the ButtonImage setter also
        /// writes here.
        /// </summary>
        private Image mBackImage = null;
        bool mbMirrorImage = false;
        /// <summary>
        /// Centre alpha of the glow, 0 to 255, stepped by 30 per timer tick and set to 255 by a
        /// left press outside Flat style.
        /// </summary>
        private int mGlowAlpha = 0;
        private Image mImage = null;

        /// <summary>
        /// Only the RGB of these two colours reaches DrawHighlight, because Color.FromArgb(alpha,
        /// baseColor) there replaces their alpha of 75.
        /// </summary>
        readonly System.Drawing.Color alphaColor = Color.FromArgb(75, Color.WhiteSmoke);
        readonly System.Drawing.Color alphaColor_Selected = Color.FromArgb(75, Color.WhiteSmoke);
        /// <summary>
        /// Stays null here; Dispose checks for null before disposing it.
        /// </summary>
        private readonly System.ComponentModel.Container components = null;
        /// <summary>
        /// Both timers get their 30 ms interval in the constructor and their Tick handlers in
        /// InitializeComponent, and Dispose releases them.
        /// </summary>
        private readonly System.Windows.Forms.Timer mFadeIn = new System.Windows.Forms.Timer();
        readonly System.Windows.Forms.Timer mFadeOut = new System.Windows.Forms.Timer();

        /// <summary>
        /// Text painted by DrawText; both ButtonText and the Text override write it.
        /// </summary>
        private string mText;
        /// <summary>
        /// Image painted by DrawImage; when set, DrawText also switches to a wider text rectangle.
        /// </summary>
        private Image mvarImage = null;
        /// <summary>
        /// Struct fields, so the Password_ and PrinterGroup_ property setters change these fields
        /// in place rather than a temporary copy.
        /// </summary>
        private strucPasswordInfo _strucPasswordInfo;
        private strucPrinterGroupInfo m_strucPrinterGroupInfo;
        /// <summary>
        /// The array properties below store and return these references exactly as given.
        /// </summary>
        DriverAssignmentKeys[] _driverAssignmentKeys;
        SupportedPrinter[] _supportedPrinters;
        VersionKey[] _versionKeys;


        #endregion

        /// <summary>
        /// Fills the colour and option defaults, switches to a flat Button, wires the handlers,
        /// turns on owner drawing with double buffering, and ends with a Tahoma 12 font whose
        /// setter forces a Refresh.
        /// </summary>
        public FlexButton()
        {
            Color_Selected_Hover = System.Drawing.Color.FromArgb(255, 215, 103);
            Color_Selected = System.Drawing.Color.FromArgb(255, 171, 63);
            Color_Selected_Border = System.Drawing.Color.Yellow;
            Color_Hover = System.Drawing.SystemColors.Highlight;
            Color_Border = System.Drawing.Color.FromArgb(101, 147, 207);
            Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            Color = System.Drawing.SystemColors.ActiveCaption;
            UpdateEnabled = true;
            GradientPosition = 0.4f;
            // With this true, a click marks the button as selected.
            IsSelectable = true;
            // With this true, every left mouse press writes a log entry through DoLogging.
            LoggingEnabled = true;

            FlatStyle = FlatStyle.Flat;
            // Copied once; later changes to Color_Border do not reach FlatAppearance.
            FlatAppearance.BorderColor = Color_Border;

            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // This control uses double bufferring for drawing to prevent flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            // Must be set before BackColor becomes Transparent below, since a control without this
            // style rejects a transparent BackColor with an ArgumentException.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;

            //Transition tweens happen every 30 milliseconds.
            mFadeIn.Interval = 30;
            mFadeOut.Interval = 30;

            //Default font.
            this.Font = new Font
            ("Tahoma", 12, FontStyle.Regular);

        }

        #region States

        /// <summary>
        /// Glow centre colour for an unselected button; DrawGlow fades it to full transparency at
        /// the ellipse edge.
        /// </summary>
        private Color mColor_Glow = SystemColors.InactiveCaption;
        private Color mColor_Selected_Glow = Color.Yellow;

        /// <summary>
        /// Flat hides background, highlight and strokes while the state is None, and the leave
        /// handler and fade ticks reset the glow alpha to 0 in this style before stepping it.
        /// </summary>
        private Style mButtonStyle = Style.Default;

        private Color _foreColor = Color.White;

        /// <summary>
        /// Used for every corner of every RoundRect call, including the Region built in
        /// FlexButton_Resize.
        /// </summary>
        private int mCornerRadius = 8;

        private ContentAlignment mImageAlign = ContentAlignment.MiddleLeft;
        private Size mImageSize = new Size(24, 24);
        private Color mTextColor = Color.FromArgb(32, 77, 137);
        /// <summary>
        /// Turned into a StringFormat by StringFormatAlignment for DrawText.
        /// </summary>
        private ContentAlignment mTextAlign = ContentAlignment.MiddleCenter;
        private string mvarText = string.Empty;

        /// <summary>
        /// Default and Flat differ only in what the Draw methods skip and how the handlers treat
        /// mGlowAlpha.
        /// </summary>
        public enum Style
        {
            Default,
            Flat
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Value that DrawText paints; the Text override also assigns it, so setting Text updates
        /// it.
        /// </summary>
        [Category("Text")]
        [Description("The text that is displayed on the button.")]
        public string ButtonText
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
                Invalidate();
            }
        }
        [DefaultValue(typeof(ContentAlignment), ("MiddleCenter"))]
        [Description("The alignment of the button text that is displayed on the control.")]
        [Category("Text")]
        public ContentAlignment TextAlign
        {
            get
            {
                return mTextAlign;
            }
            set
            {
                mTextAlign = value;
                Invalidate();
            }
        }
        [Description("The image displayed on the button that is used to help the user identifyit's function if the text is ambiguous.")]
        [Category("Image")]
        [DefaultValue(null)]
        public Image Image
        {
            get
            {
                return mImage;
            }
            set
            {
                mImage = value;
                Invalidate();
            }
        }
        [Category("Image")]
        [Description("The alignment of the image in relation to the button.")]
        [DefaultValue(typeof(ContentAlignment), ("MiddleLeft"))]
        public ContentAlignment ImageAlign
        {
            get
            {
                return mImageAlign;
            }
            set
            {
                mImageAlign = value;
                Invalidate();
            }
        }
        [Category("Image")]
        [Description("The size of the image to be displayed on thebutton. This property defaults to 24x24.")]
        [DefaultValue(typeof(Size), ("24, 24"))]
        public Size ImageSize
        {
            get
            {
                return mImageSize;
            }
            set
            {
                mImageSize = value;
                Invalidate();
            }

        }
        [DefaultValue(typeof(Style), ("Default"))]
        [Description("Sets whether the button background is drawn while the mouse is outside of the client area.")]
        [Category("Appearance")]
        public Style ButtonStyle
        {
            get
            {
                return mButtonStyle;
            }
            set
            {
                mButtonStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// The Region is rebuilt only in FlexButton_Resize, so a new radius reshapes the painted
        /// outline at once but the clipped window shape only after the next resize. On a 100 by 32
        /// button with radius 8, each corner curve takes 8 pixels of both adjoining edges.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(8)]
        [Description("The radius for the button corners. The greater this value is, the more 'smooth' the corners are. This property should not be greater than half of the controls height.")]
        public int CornerRadius
        {
            get
            {
                return mCornerRadius;
            }
            set
            {
                mCornerRadius = value;
                Invalidate();
            }
        }
        /// <summary>
        /// When true, DrawBackground paints BackImage stretched over the client rectangle, clipped
        /// to the inner rounded path, and then tints it with the translucent fill colour.
        /// </summary>
        [DefaultValue(false)]
        [Category("Appearance")]
        [Description("The Image will be mirrored to the background ")]
        public bool MirrorImage
        {
            get
            {
                return mbMirrorImage;
            }
            set
            {
                mbMirrorImage = value;
                Invalidate();
            }
        }
        [Description("The background image for the button, this image is drawn over the base color of the button.")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public Image BackImage
        {
            get
            {
                return mBackImage;
            }
            set
            {
                mBackImage = value;
                Invalidate();
            }
        }

        // ac.Controls implementations

        public DriverAssignmentKeys[] DriverAssignmentKeys
        {
            get
            {
                return _driverAssignmentKeys;
            }
            set
            {
                _driverAssignmentKeys = value;
            }
        }

        /// <summary>
        /// Stores and returns the caller's array reference as is, like DriverAssignmentKeys and
        /// VersionKey.
        /// </summary>
        public SupportedPrinter[] SupportedPrinter
        {
            get
            {
                return _supportedPrinters;
            }
            set
            {
                _supportedPrinters = value;
            }
        }

        public VersionKey[] VersionKey
        {
            get
            {
                return _versionKeys;
            }
            set
            {
                _versionKeys = value;
            }
        }
        #endregion

        /// <summary>
        /// Releases the fade timers only on an explicit dispose; on the finalizer path only the
        /// base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                mFadeIn.Dispose();
                mFadeOut.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GotFocus and LostFocus reuse the enter and leave handlers, so tabbing onto the button
        /// fades the glow in just as the mouse does.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "FlexButton";
            this.Size = new System.Drawing.Size(100, 32);
            this.Paint += new System.Windows.Forms.PaintEventHandler(FlexButton_Paint);
            this.MouseEnter += new System.EventHandler(FlexButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(FlexButton_MouseLeave);
            this.MouseUp += new MouseEventHandler(FlexButton_MouseUp);
            this.MouseDown += new MouseEventHandler(FlexButton_MouseDown);
            this.MouseClick += new MouseEventHandler(FlexButton_MouseClick);

            this.GotFocus += new EventHandler(FlexButton_MouseEnter);
            this.LostFocus += new EventHandler(FlexButton_MouseLeave);
            mFadeIn.Tick += new EventHandler(mFadeIn_Tick);
            mFadeOut.Tick += new EventHandler(mFadeOut_Tick);
            this.Resize += new EventHandler(FlexButton_Resize);
        }
        #region Helper Methods

        /// <summary>
        /// Toggling ControlStyles.Selectable lets the button be kept out of keyboard focus.
        /// </summary>
        public bool CanGetFocus
        {
            get
            {
                return canGetFocus;
            }
            set
            {
                canGetFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }
        /// <summary>
        /// Goes through the AutoSize override so the Refresh there also runs.
        /// </summary>
        public bool IsAutoSizing
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                this.AutoSize = value;
            }
        }
        /// <summary>
        /// Refresh repaints synchronously after the base size setting changes.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
                this.Refresh();
            }
        }

        private int textCorrection = 0;
        /// <summary>
        /// Added to the text rectangle width in DrawText; the setter does not repaint.
        /// </summary>
        public int TextCorrection
        {
            get
            {
                return textCorrection;
            }
            set
            {
                textCorrection = value;
            }
        }

        private bool boolLoggingEnabled = false;
        public bool LoggingEnabled
        {
            get
            {
                return boolLoggingEnabled;
            }
            set
            {
                boolLoggingEnabled = value;
            }
        }

        private bool boolImageAboveText = false;
        /// <summary>
        /// Moves the image to the top centre in DrawImage and gives DrawText a rectangle taller
        /// than the button; the setter does not repaint.
        /// </summary>
        public bool ImageAboveText
        {
            get
            {
                return boolImageAboveText;
            }
            set
            {
                boolImageAboveText = value;
            }
        }

        private bool boolCenterText = false;
        public bool CenterText
        {
            get
            {
                return boolCenterText;
            }
            set
            {
                boolCenterText = value;
            }
        }

        private bool boolIsSelectable = false;
        /// <summary>
        /// Read by the click handler; UnSelect turns it off.
        /// </summary>
        public bool IsSelectable
        {
            get
            {
                return boolIsSelectable;
            }
            set
            {
                boolIsSelectable = value;
            }
        }

        private bool boolUseMouseOver = false;
        public bool UseMouseOver
        {
            get
            {
                return boolUseMouseOver;
            }
            set
            {
                boolUseMouseOver = value;
            }
        }

        private float sngGradientPosition = (float)0.0;
        public float GradientPosition
        {
            get
            {
                return sngGradientPosition;
            }
            set
            {
                sngGradientPosition = value;
            }
        }

        private bool boolUpdateEnabled = false;
        public bool UpdateEnabled
        {
            get
            {
                return boolUpdateEnabled;
            }
            set
            {
                boolUpdateEnabled = value;
            }
        }

        /// <summary>
        /// OnResize(null) raises Resize, so FlexButton_Resize rebuilds the Region, and with
        /// ResizeRedraw on, the base handler also invalidates; the handler ignores its EventArgs,
        /// so null does no harm there.
        /// </summary>
        public System.Drawing.Color TextColor
        {
            get
            {
                return mTextColor;
            }
            set
            {
                mTextColor = value;
                OnResize(null);
            }
        }

        private System.Drawing.Color colColor = Color.Transparent;
        /// <summary>
        /// Base fill and outer stroke of an enabled, unselected button, and the tint laid over a
        /// mirrored BackImage.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return colColor;
            }
            set
            {
                colColor = value;
            }
        }

        private System.Drawing.Color colColor_Disabled = Color.Transparent;
        /// <summary>
        /// Fill when the button is disabled and not selected; selection takes precedence.
        /// </summary>
        public System.Drawing.Color Color_Disabled
        {
            get
            {
                return colColor_Disabled;
            }
            set
            {
                colColor_Disabled = value;
            }
        }

        private System.Drawing.Color colColor_Border = Color.Transparent;
        /// <summary>
        /// Inner stroke colour of an unselected button.
        /// </summary>
        public System.Drawing.Color Color_Border
        {
            get
            {
                return colColor_Border;
            }
            set
            {
                colColor_Border = value;
            }
        }

        private System.Drawing.Color colColor_Hover = Color.Transparent;
        public System.Drawing.Color Color_Hover
        {
            get
            {
                return colColor_Hover;
            }
            set
            {
                colColor_Hover = value;
            }
        }
        public System.Drawing.Color Color_Glow
        {
            get
            {
                return mColor_Glow;
            }
            set
            {
                mColor_Glow = value;
                Invalidate();
            }
        }

        private System.Drawing.Color colColor_Selected_Border = Color.Transparent;
        /// <summary>
        /// Inner stroke colour of a selected button.
        /// </summary>
        public System.Drawing.Color Color_Selected_Border
        {
            get
            {
                return colColor_Selected_Border;
            }
            set
            {
                colColor_Selected_Border = value;
            }
        }

        private System.Drawing.Color colColor_Selected = Color.Transparent;
        /// <summary>
        /// Fill and outer stroke colour of a selected button, taking precedence over the enabled
        /// and disabled colours.
        /// </summary>
        public System.Drawing.Color Color_Selected
        {
            get
            {
                return colColor_Selected;
            }
            set
            {
                colColor_Selected = value;
            }
        }

        private System.Drawing.Color colColor_Selected_Hover = Color.Transparent;
        public System.Drawing.Color Color_Selected_Hover
        {
            get
            {
                return colColor_Selected_Hover;
            }
            set
            {
                colColor_Selected_Hover = value;
            }
        }

        public System.Drawing.Color Color_Selected_Glow
        {
            get
            {
                return mColor_Selected_Glow;
            }
            set
            {
                mColor_Selected_Glow = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Kept in its own field instead of the base property; DrawText builds its brush from this
        /// value.
        /// </summary>
        [Category("Text")]
        [Browsable(true)]
        //Changes the foreground/text color of the button.
        [DefaultValue(typeof(Color), ("White"))]
        [Description("The color with which the text is drawn.")]
        public override Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Stores the image, repaints, copies it into BackImage so MirrorImage can paint it as a
        /// background, then runs OnResize(null) so the Region is rebuilt and the control
        /// invalidated.
        /// </summary>
        public Image ButtonImage
        {
            get
            {
                return mvarImage;
            }
            set
            {
                mvarImage = value;
                Refresh();
                //Store the button image in the back image.
                BackImage = value;
                //Resize the button in response to possible size changes to
                //center the image.
                OnResize(null);

            }
        }

        /// <summary>
        /// Refresh repaints at once so the selected colours show without waiting. Clicks set this
        /// to true when IsSelectable; inside the button only UnSelect sets it back.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                Refresh();
            }
        }

        /// <summary>
        /// Refresh makes the new font show immediately; the constructor's font assignment goes
        /// through here.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                Refresh();
            }
        }

        //Changes the button display text.
        [Localizable(true)]
        public string ControlText
        {
            get
            {
                return mvarText;
            }
            set
            {
                // The inequality check ends the loop with the Text override: setting ControlText
                // to "OK" stores it and sets Text, whose setter sets ControlText to "OK" again and
                // returns at once because mvarText already matches. Setting Text instead runs the
                // Text setter twice. Any exception from these steps is logged through
                // ac.raltaRix.Logger.Log instead of escaping.
                if (mvarText != value)
                {
                    try
                    {
                        mvarText = value;
                        Text = value;
                        Refresh();
                        OnResize(null);
                    }
                    catch (Exception x)
                    {
                        ac.raltaRix.Logger.Log(x, "", this);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps base.Text, ControlText and ButtonText equal and sets CenterText; see ControlText
        /// for why the nested call terminates.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                ControlText = value;
                CenterText = true;
                ButtonText = value;
            }
        }

        /// <summary>
        /// This hides rather than overrides Control.Visible, so it runs only when called through a
        /// FlexButton reference. When the parent's Tag reads "true", ignoring case, the parent is
        /// shown or hidden along with the button; any exception is swallowed.
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                try
                {
                    base.Visible = value;

                    if (this.Parent != null && this.Parent.Tag != null && this.Parent.Tag.ToString().ToLower() == "true")
                    {
                        this.Parent.Visible = value;
                    }

                }
                catch (System.Exception)
                {

                }
            }
        }

        #endregion

        #region IPasswordInterface Members

        /// <summary>
        /// Writes into the stored struct; compare Password_Info, whose setter replaces it.
        /// </summary>
        public string Password_Category
        {
            get
            {
                return _strucPasswordInfo.Category;
            }
            set
            {
                _strucPasswordInfo.Category = value;
            }

        }

        public string Password_Name
        {
            get
            {
                return _strucPasswordInfo.Name;
            }
            set
            {
                _strucPasswordInfo.Name = value;
            }
        }


        /// <summary>
        /// Private; its setter keeps the current Name and Category when the incoming value has them
        /// null, while the ID always comes from the incoming value.
        /// </summary>
        ac.Controls.strucPasswordInfo Password_Info
        {
            get
            {
                return _strucPasswordInfo;
            }
            set
            {
                if (value.Name == null)
                {
                    value.Name = _strucPasswordInfo.Name;
                }
                if (value.Category == null)
                {
                    value.Category = _strucPasswordInfo.Category;
                }
                _strucPasswordInfo = value;
            }
        }

        /// <summary>
        /// DoLogging treats Guid.Empty here as no password info.
        /// </summary>
        public Guid Password_ID
        {
            get
            {
                return _strucPasswordInfo.ID;
            }
            set
            {
                _strucPasswordInfo.ID = value;
            }
        }


        public strucPasswordInfo GetPasswordInfo()
        {
            return _strucPasswordInfo;
        }

        /// <summary>
        /// Replaces the whole struct, without the null keeping done by Password_Info.
        /// </summary>
        public void SetPasswordInfo(strucPasswordInfo passwordInfo)
        {
            _strucPasswordInfo = passwordInfo;
        }
        #endregion

        #region IPrinterGroupInterface Members

        public string PrinterGroup_Category
        {
            get
            {
                return m_strucPrinterGroupInfo.Category;
            }
            set
            {
                m_strucPrinterGroupInfo.Category = value;
            }

        }

        public string PrinterGroup_Name
        {
            get
            {
                return m_strucPrinterGroupInfo.Name;
            }
            set
            {
                m_strucPrinterGroupInfo.Name = value;
            }
        }


        /// <summary>
        /// Same null-keeping rule as Password_Info, applied to the printer-group struct.
        /// </summary>
        strucPrinterGroupInfo PrinterGroup_Info
        {
            get
            {
                return m_strucPrinterGroupInfo;
            }
            set
            {
                if (value.Name == null)
                {
                    value.Name = m_strucPrinterGroupInfo.Name;
                }
                if (value.Category == null)
                {
                    value.Category = m_strucPrinterGroupInfo.Category;
                }
                m_strucPrinterGroupInfo = value;
            }
        }

        public Guid PrinterGroup_ID
        {
            get
            {
                return m_strucPrinterGroupInfo.ID;
            }
            set
            {
                m_strucPrinterGroupInfo.ID = value;
            }
        }


        public strucPrinterGroupInfo GetPrinterGroupInfo()
        {
            return m_strucPrinterGroupInfo;
        }

        /// <summary>
        /// Replaces the struct as given.
        /// </summary>
        public void SetPrinterGroupInfo(strucPrinterGroupInfo printerGroupInfo)
        {
            m_strucPrinterGroupInfo = printerGroupInfo;
        }
        #endregion

        #region Drawing Methods

        /// <summary>
        /// Builds a rounded rectangle clockwise from the top-left corner, with r1, r2, r3 and r4 as
        /// the top-left, top-right, bottom-right and bottom-left radii. Each corner is a cubic
        /// Bezier from one edge point through the true corner to the next, and straight lines join
        /// them; a radius of 0 gives a square corner. The figure is left open but ends where it
        /// started, so FillPath and DrawPath trace the same outline. Example: (0, 0, 99, 31) with
        /// all radii 8 runs the top edge from (8, 0) to (91, 0).
        /// </summary>
        GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float x = r.X;
            float y = r.Y;
            float w = r.Width;
            float h = r.Height;
            GraphicsPath functionReturnValue = new GraphicsPath();
            functionReturnValue.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);
            functionReturnValue.AddLine(x + r1, y, x + w - r2, y);
            functionReturnValue.AddBezier(x + w - r2, y, x + w, y, x + w, y + r2, x + w, y + r2);
            functionReturnValue.AddLine(x + w, y + r2, x + w, y + h - r3);
            functionReturnValue.AddBezier(x + w, y + h - r3, x + w, y + h, x + w - r3, y + h, x + w - r3, y + h);
            functionReturnValue.AddLine(x + w - r3, y + h, x + r4, y + h);
            functionReturnValue.AddBezier(x + r4, y + h, x, y + h, x, y + h - r4, x, y + h - r4);
            functionReturnValue.AddLine(x, y + h - r4, x, y + r1);
            return functionReturnValue;
        }

        /// <summary>
        /// The first switch maps the vertical part to LineAlignment and the second the horizontal
        /// part to Alignment, so MiddleLeft gives Center and Near. Values outside the nine cases
        /// keep the StringFormat defaults.
        /// </summary>
        StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat functionReturnValue = new StringFormat();
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    functionReturnValue.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    functionReturnValue.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    functionReturnValue.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    functionReturnValue.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    functionReturnValue.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    functionReturnValue.Alignment = StringAlignment.Far;
                    break;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Draws the outer outline in the fill colour rather than a border colour. The rectangle
        /// loses one pixel in width and height because a one-pixel pen on x + Width would fall
        /// outside the client area; on a 100 by 32 button the path spans 0 to 99 and 0 to 31.
        /// </summary>
        void DrawOuterStroke(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;

            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (Pen p = new Pen(Color_Selected))
                        g.DrawPath(p, gp);

                }
                else
                {
                    using (Pen p = new Pen(Color))
                        g.DrawPath(p, gp);

                }
            }
        }

        /// <summary>
        /// Inset by one pixel on every side, so on a 100 wide button this path spans 1 to 98, just
        /// inside the outer stroke's 0 to 99.
        /// </summary>
        void DrawInnerStroke(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            Rectangle r = ClientRectangle;
            r.X += 1;
            r.Y += 1;
            r.Width -= 3;
            r.Height -= 3;

            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (Pen p = new Pen(Color_Selected_Border))
                        g.DrawPath(p, gp);
                }
                else
                {
                    using (Pen p = new Pen(Color_Border))
                        g.DrawPath(p, gp);
                }
            }
        }

        /// <summary>
        /// Paints an opaque fill, then a mirrored BackImage if any, then the same colour again at
        /// alpha 127, or 204 while pressed, so a pressed button tints the image more heavily.
        /// </summary>
        void DrawBackground(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            int alpha = 127;

            if (mButtonState == State.Pressed)
                alpha = 204;

            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;

            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (SolidBrush s = new SolidBrush(Color_Selected))
                        g.FillPath(s, gp);
                }
                else if (this.Enabled)
                {
                    using (SolidBrush s = new SolidBrush(Color))
                        g.FillPath(s, gp);
                }
                else
                {
                    using (SolidBrush s = new SolidBrush(Color_Disabled))
                        g.FillPath(s, gp);

                }

                // The clip keeps the stretched image inside the inner rounded path; it is reset
                // before the overlay so the overlay covers the full path.
                SetClip(g);

                if (BackImage != null && MirrorImage)
                {
                    g.DrawImage(BackImage, ClientRectangle);
                }

                g.ResetClip();


                if (isSelected)
                {
                    using (SolidBrush s = new SolidBrush(Color.FromArgb(alpha, Color_Selected)))
                        g.FillPath(s, gp);
                }
                else if (this.Enabled)
                {
                    using (SolidBrush s = new SolidBrush(Color.FromArgb(alpha, Color)))
                        g.FillPath(s, gp);

                }
                else
                {
                    using (SolidBrush s = new SolidBrush(Color.FromArgb(alpha, Color_Disabled)))
                        g.FillPath(s, gp);

                }
            }
        }

        /// <summary>
        /// Lays two vertical gradients, from alpha down to alpha / 8, over the top of the button
        /// with square lower corners; the shorter second band stacks on the first to brighten the
        /// top. Pressed lowers alpha from 150 to 60, so the bands fade to 18 or 7.
        /// </summary>
        void DrawHighlight(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            int alpha = 150;

            if (mButtonState == State.Pressed)
                alpha = 60;

            Rectangle r;
            r = new Rectangle();

            double height = this.Height;
            // Convert.ToInt16 rounds, so this equality holds only when (height + 1) / 2 is whole,
            // that is when height is odd, and odd heights are raised by one. Height 31 becomes 32,
            // and Height 32 gives 16.5, which stays unequal, so both lead to bands 18 and 14
            // pixels tall.
            if ((height + 1) / 2 == Convert.ToInt16((height + 1) / 2))
                height += 1;

            int hHeight = Convert.ToInt16(height / 2 + 2);
            int hHeight2 = Convert.ToInt16(height / 2 - 2);
            r = new Rectangle(0, 0, Width, hHeight);

            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, 0, 0))
            using (LinearGradientBrush lb = new LinearGradientBrush(gp.GetBounds(), Color.FromArgb(alpha, isSelected ? alphaColor_Selected : alphaColor), Color.FromArgb(alpha / 8, isSelected ? alphaColor_Selected : alphaColor), LinearGradientMode.Vertical))
                g.FillPath(lb, gp);

            r = new Rectangle(0, 0, Width, hHeight2);
            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, 0, 0))
            using (LinearGradientBrush lb = new LinearGradientBrush(gp.GetBounds(), Color.FromArgb(alpha, isSelected ? alphaColor_Selected : alphaColor), Color.FromArgb(alpha / 8, isSelected ? alphaColor_Selected : alphaColor), LinearGradientMode.Vertical))
                g.FillPath(lb, gp);

        }

        /// <summary>
        /// Skipped while pressed. The ellipse runs 5 pixels past the left edge and 6 past the
        /// right, and starts 10 pixels above mid-height, so on a 100 by 32 button it spans x -5 to
        /// 106 and y 6 to 49. That places its brightest centre near the bottom edge, and the clip
        /// keeps it inside the inner rounded path. mGlowAlpha sets the centre opacity and the
        /// surround fades to 0.
        /// </summary>
        void DrawGlow(Graphics g)
        {

            if (mButtonState == State.Pressed)
                return;

            SetClip(g);

            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddEllipse(-5, this.Height / 2 - 10, Width + 11, this.Height + 11);

                using (PathGradientBrush pb = new PathGradientBrush(gp))
                {

                    if (isSelected)
                    {
                        pb.CenterColor = Color.FromArgb(mGlowAlpha, Color_Selected_Glow);
                        pb.SurroundColors = new Color[] {Color.FromArgb(0,
                        Color_Selected_Glow)};
                    }
                    else
                    {
                        pb.CenterColor = Color.FromArgb(mGlowAlpha,
                        Color_Glow);
                        pb.SurroundColors = new System.Drawing.Color[] {Color.FromArgb(0,
                        Color_Glow)};
                    }

                    g.FillPath(pb, gp);
                }
            }

            g.ResetClip();
        }

        /// <summary>
        /// Picks one of three text rectangles: ImageAboveText gives one taller than the button, a
        /// ButtonImage gives one of full width starting at x 8, and otherwise the text is inset 8
        /// pixels on the left and top and 9 on the right and bottom. TextCorrection is added to the
        /// width in every case. Example: a 100 by 32 button with no image gets (8, 8, 83, 15).
        /// </summary>
        void DrawText(Graphics g)
        {
            StringFormat sf = StringFormatAlignment(TextAlign);

            if (ImageAboveText == true)
            {
                Rectangle textRect = new Rectangle(8, 8, this.Width - 17 + TextCorrection, this.Height + 35);

                g.DrawString(ButtonText, this.Font, new SolidBrush(this.ForeColor), textRect, sf);

                return;
            }

            if (mvarImage != null)
            {
                Rectangle textRect = new Rectangle(8, 8, this.Width + TextCorrection, this.Height - 17);

                g.DrawString(ButtonText, this.Font, new SolidBrush(this.ForeColor), textRect, sf);

                return;
            }

            {
                Rectangle textRect = new Rectangle(8, 8, this.Width - 17 + TextCorrection, this.Height - 17);

                g.DrawString(ButtonText, this.Font, new SolidBrush(this.ForeColor), textRect, sf);
            }

        }

        /// <summary>
        /// With non-empty ControlText the image becomes a square beside or above the text;
        /// otherwise it is drawn at its own size in the centre. The square's side is the image
        /// width unless the image height would not fit within 8 pixels top and bottom, in which
        /// case it is Height - 16. Example: a 24 by 24 image on a 32 high button gives 8 + 24 &gt;
        /// 24, so a 16 pixel square at (8, 8); on a 48 high button it stays 24 at (8, 12).
        /// </summary>
        void DrawImage(Graphics g)
        {
            if (mvarImage != null)
            {
                Rectangle image = new Rectangle(0, 0, mvarImage.Size.Width, mvarImage.Height);

                if (ControlText != null && ControlText.Length > 0)
                {
                    if (8 + image.Height > Height - 8)
                        image.Width = image.Height = Height - 16;
                    else
                        image.Width = image.Height = mvarImage.Width;

                    if (ImageAboveText == false)
                    {
                        image.X = 8;
                        image.Y = Height / 2 - image.Height / 2;
                    }
                    else
                    {
                        image.Y = 8;
                        image.X = Width / 2 - image.Width / 2;
                    }
                    // The source rectangle covers the whole image, so it is scaled into the
                    // square.
                    g.DrawImage(mvarImage, image, mvarImage.GetBounds(ref graphUnit), GraphicsUnit.Pixel);
                    return;
                }

                g.DrawImage(mvarImage, Width / 2 - mvarImage.Width / 2, Height / 2 - mvarImage.Height / 2);
            }

        }

        /// <summary>
        /// Uses the same inset as DrawInnerStroke so clipped drawing stays inside the inner
        /// outline; callers must call ResetClip afterwards.
        /// </summary>
        void SetClip(Graphics g)
        {
            Rectangle rc = ClientRectangle;
            rc.X += 1;
            rc.Y += 1;
            rc.Width -= 3;
            rc.Height -= 3;

            using (GraphicsPath gp = RoundRect(rc, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
                g.SetClip(gp);

        }

        #endregion

        #region Event Handler Methods

        /// <summary>
        /// Layers are painted back to front, so the glow lies over the text and image, and the
        /// strokes go last to outline everything.
        /// </summary>
        void FlexButton_Paint(object sender, PaintEventArgs e)
        {
            DrawBackground(e.Graphics);
            DrawHighlight(e.Graphics);
            DrawImage(e.Graphics);
            DrawText(e.Graphics);
            DrawGlow(e.Graphics);
            DrawOuterStroke(e.Graphics);
            DrawInnerStroke(e.Graphics);
        }

        /// <summary>
        /// The Region is one pixel larger than the client rectangle on each side, so the window
        /// shape does not cut off the outer stroke drawn along the edges.
        /// </summary>
        void FlexButton_Resize(object sender, EventArgs e)
        {
            Rectangle r = ClientRectangle;
            r.X -= 1;
            r.Y -= 1;
            r.Width += 2;
            r.Height += 2;

            using (GraphicsPath gp = RoundRect(r, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
                this.Region = new Region(gp);
        }

        /// <summary>
        /// Stopping the fade-out first keeps the two timers from stepping mGlowAlpha in opposite
        /// directions.
        /// </summary>
        void FlexButton_MouseEnter(object sender, EventArgs e)
        {
            mButtonState = State.Hover;

            mFadeOut.Stop();
            mFadeIn.Start();
        }

        /// <summary>
        /// Flat style drops the glow at once instead of fading it.
        /// </summary>
        void FlexButton_MouseLeave(object sender, EventArgs e)
        {
            mButtonState = State.None;

            if (mButtonStyle == Style.Flat)
                mGlowAlpha = 0;

            mFadeIn.Stop();
            mFadeOut.Start();
        }

        /// <summary>
        /// Only ever turns the selection on; clearing it needs UnSelect or the IsSelected setter.
        /// </summary>
        void FlexButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsSelectable)
            {
                IsSelected = true;
            }



        }
        /// <summary>
        /// Only the left button counts. Logging runs before the state changes. Both timers stop so
        /// the glow holds still, and outside Flat style it is set to full strength, which shows
        /// after release since DrawGlow skips while pressed.
        /// </summary>
        void FlexButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (LoggingEnabled)
                    DoLogging();
                mButtonState = State.Pressed;

                if (mButtonStyle != Style.Flat)
                    mGlowAlpha = 255;

                mFadeIn.Stop();
                mFadeOut.Stop();

                this.Invalidate();
            }

        }

        /// <summary>
        /// Steps the glow up by 30 and clamps at 255, stopping this timer there; from 0, the ninth
        /// tick takes 240 past 255 and ends it.
        /// </summary>
        void mFadeIn_Tick(object sender, EventArgs e)
        {
            if (ButtonStyle == Style.Flat)
                mGlowAlpha = 0;

            if (mGlowAlpha + 30 >= 255)
            {
                mGlowAlpha = 255;
                mFadeIn.Stop();
            }
            else
                mGlowAlpha += 30;

            this.Invalidate();
        }
        /// <summary>
        /// Steps down by 30 and clamps at 0; from 255 the ninth tick goes from 15 to 0 and stops
        /// the timer. In Flat style the value is zeroed first, so the first tick stops it.
        /// </summary>
        void mFadeOut_Tick(object sender, EventArgs e)
        {
            if (ButtonStyle == Style.Flat)
                mGlowAlpha = 0;

            if (mGlowAlpha - 30 <= 0)
            {
                mGlowAlpha = 0;
                mFadeOut.Stop();
            }
            else
                mGlowAlpha -= 30;

            this.Invalidate();
        }

        /// <summary>
        /// Returns to Hover without restarting a fade, so outside Flat style the glow stays at the
        /// full strength set by MouseDown.
        /// </summary>
        void FlexButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mButtonState = State.Hover;
                mFadeIn.Stop();
                mFadeOut.Stop();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Turns off selectability as well, so later clicks do not reselect until IsSelectable is
        /// set again.
        /// </summary>
        public void UnSelect()
        {
            IsSelectable = false;
            IsSelected = false;
        }

        /// <summary>
        /// With a password ID and a non-empty category, logs the category followed by the password
        /// name, or by ControlText when the name is null or empty; otherwise it logs ControlText
        /// alone. Example: category "Admin", no name and ControlText "Save" give "Admin Save".
        /// Failures are logged through ac.raltaRix.Logger.Log and not rethrown.
        /// </summary>
        private void DoLogging()
        {
            try
            {
                if (Password_ID != Guid.Empty && Password_Category != null && Password_Category.Length > 0)
                {
                    string text = Password_Name ?? "";
                    if (text.Length == 0)
                        text = ControlText;

                    string strLogEntryText = Password_Category + " " + text;
                    ac.Controls.LogManager.GetInstance().AppendLogEntry(strLogEntryText.Trim(), "AppLog", "Program", true);
                }
                else
                {
                    ac.Controls.LogManager.GetInstance().AppendLogEntry(this.ControlText, "AppLog", "Program", true);
                }
            }
            catch (Exception x)
            {
                ac.raltaRix.Logger.Log(x, "", this);
            }
        }
        #endregion
    }
}
