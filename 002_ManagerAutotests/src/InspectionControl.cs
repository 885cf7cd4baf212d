/*
 * Shows one inspection as a rounded panel with its caption and, while focused, up and down arrow
 * icons near the top right corner. The Up and Down keys, or a mouse release inside an icon's
 * rectangle, raise UpDownButtonClicked with the direction; the control never moves itself. The
 * rounded region and the icon rectangles are rebuilt on every resize, and the background turns
 * sandy brown while the control has focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoSequenceEditor.Properties;
using Manager.DevHelper;
using Manager.Database.DataSets;
using InterLayer.Core;


namespace Manager.Autotests
{
    public partial class InspectionControl : RoundedUserControl
    {
        public delegate void UpDownBtnHandler(object myObject, UpDownArgs myArgs);
        public event UpDownBtnHandler UpDownButtonClicked;

        /// <summary>
        /// These are the hit areas for the two icons, each 16 by 16 at y 2. With Width 200, upRect
        /// spans x 158 to 173 and downRect x 175 to 190, leaving column 174 in neither.
        /// </summary>
        private Rectangle upRect;
        private Rectangle downRect;
        private InspectionInterlayerObject inspection;

        public InspectionInterlayerObject Inspection
        {
            get
            {
                return inspection;
            }
            set
            {
                AllowDrag = false;
                inspection = value;
            }
        }

        public InspectionControl()
        {
            InitializeComponent();
            // The designer background is kept so OnLostFocus can restore it.
            DefaultColor = BackColor;
            Region = GraphicsExtension.GetRoundedRegion(Width, Height);
            upRect = new Rectangle(Width - 16 - 26, 2, 16, 16);
            downRect = new Rectangle(Width - 16 - 9, 2, 16, 16);
        }

        public InspectionControl(InspectionInterlayerObject insp) : this()
        {
            // The control stores the result of DeepCopy, and the copy constructor below goes
            // through this path as well.
            Inspection = insp.DeepCopy();
        }

        public InspectionControl(InspectionControl data) : this(data.Inspection)
        {
        }

        public InspectionControl(InterLayer.Measurements.DataSets.Inspections.Inspection insp) : this()
        {
            // Writes the field directly, bypassing the setter, so AllowDrag is not changed here
            // and no copy is made.
            this.inspection = new InspectionInterlayerObject(insp);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Paint errors, such as a null inspection or definition, are swallowed after the base
            // has painted the background.
            try
            {
                e.Graphics.DrawString(Inspection.BaseInterlayerObjectDefinition.Caption, DevExpress.Utils.AppearanceObject.DefaultFont, Brushes.DimGray, 17, 3);
                if (Focused)
                {
                    e.Graphics.DrawImage(Resources.arrowhead_down_16, downRect);
                    e.Graphics.DrawImage(Resources.arrowhead_up_16, upRect);
                }
            }
            catch (Exception)
            {
            }
        }
        private void CommandControl_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            // The region must follow the new size, and the icon rectangles are anchored to the
            // right edge, so both are recomputed.
            this.Region = GraphicsExtension.GetRoundedRegion(Width, Height);
            upRect = new Rectangle(Width - 16 - 26, 2, 16, 16);
            downRect = new Rectangle(Width - 16 - 9, 2, 16, 16);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes Up and Down so they are not processed further. Focus is
            // requested again after the handlers have run.
            if (keyData == Keys.Up)
            {
                OnUpDownButtonClicked(new UpDownArgs(UpDownBtn.Up));
                this.Focus();
                return true;
            }
            if (keyData == Keys.Down)
            {
                OnUpDownButtonClicked(new UpDownArgs(UpDownBtn.Down));
                this.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void CommandControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicks are tested against the icon rectangles whether or not the icons are currently
            // drawn.
            if (upRect.Contains(e.Location))
            {
                OnUpDownButtonClicked(new UpDownArgs(UpDownBtn.Up));
            }
            else if (downRect.Contains(e.Location))
            {
                OnUpDownButtonClicked(new UpDownArgs(UpDownBtn.Down));
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this.BackColor = Color.SandyBrown;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.BackColor = DefaultColor;
            base.OnLostFocus(e);
        }

        protected virtual void OnUpDownButtonClicked(UpDownArgs e)
        {
            // When there are no subscribers, nothing happens.
            if (UpDownButtonClicked != null)
                UpDownButtonClicked(this, e);
        }
    }
}
