/*
 * Runs a single Windows Forms window that takes two of three inputs (warp factor, travel time and
 * distance in light years) and computes the third under three speed models: WarpDravonix, warp
 * cubed, and linear interpolation over the OkudaWarp table through WarpOkuda. Form1_Load fills the
 * table, the time-unit arrays and the list box before any button can act. cmdCalc_Click picks a
 * mode from whichever input parsed to zero and writes text into lblOutput through the helpers
 * WarpOut and OutTime. lblDisclaim is shared: Disclaim restores the short notice on load,
 * calculate and clear, and cmdExplain_Click replaces it with the long explanation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MiviVio
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ListBox lstTimes;
        public System.Windows.Forms.Button cmdExplain;
        public System.Windows.Forms.TextBox txtDistance;
        public System.Windows.Forms.Button cmdClear;
        public System.Windows.Forms.Button cmdExit;
        public System.Windows.Forms.Button cmdCalc;
        public System.Windows.Forms.TextBox txtHour;
        public System.Windows.Forms.TextBox txtWarp;
        public System.Windows.Forms.Label lblDisclaim;
        public System.Windows.Forms.Label lblMainTitle;
        public System.Windows.Forms.Label lblDistance;
        public System.Windows.Forms.Label lblOutput;
        public System.Windows.Forms.Label lblTime;
        public System.Windows.Forms.Label lblWarp;
        public System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// These result fields are reused across modes. When time is computed they hold hours
        /// rather than light years, and LY2300 also carries the negative markers -1 or -2, meaning
        /// the warp lies outside the table's range of 1 to 9.9999.
        /// </summary>
        double lyperhour;
        // Light years covered per hour at the speed of light
        double LYDravonix;
        // Light years covered in the time as computed by the Dravonix theory formula
        float[,] OkudaWarp = new float[15, 3];
        // Matrix dimension (0-14,2) array for interpolation of the Okuda Warp Table
        double LYOld;
        // Light years covered in the time as computed by Warp cubed
        double LY2300;
        // Light years covered in the time as computed by the Okuda Table

        float Warp;
        // The warp factor of the speed for travel
        float Hours;
        // The number of hours required for travel
        float Distance;
        // The number of light-years to be covered in the time computed
        float Estimate;
        /// <summary>
        /// UTime and CTime are parallel by index and match the list box order, so
        /// CTime[SelectedIndex] turns an entered amount into hours; for example 3 Days becomes 3 *
        /// 24 = 72 hours.
        /// </summary>
        string[] UTime = new string[5];
        // String values for the five-element list box
        double[] CTime = new double[5];
        // Value to convert time units to hours

        int I;
        // Dummy Variable for Loop count

        //Entry/Exit Functions

        [STAThread()]
        public static void Main()
        {
            // Starts the message loop on the form's default instance from the VB My namespace; the
            // application ends when that form closes, which cmdExit_Click triggers.
            System.Windows.Forms.Application.Run(MiviVio.My.MyProject.Forms.Form1);
        }

        public Form1()
        {
            // Load is wired before InitializeComponent but fires only when the form is first
            // shown, so Form1_Load finds every control already created.
            Load += new System.EventHandler(Form1_Load);
            InitializeComponent();
        }

        protected override void Dispose(bool Disposing)
        {
            // components owns the ToolTip and is disposed only on an explicit Dispose, not when
            // Disposing is false.
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Creates and lays out the controls; tab order runs warp, time, distance, then Calculate,
        /// matching the left-to-right input row at y 152, and only the four buttons and lblDisclaim
        /// get Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lstTimes = new System.Windows.Forms.ListBox();
            this.cmdExplain = new System.Windows.Forms.Button();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdCalc = new System.Windows.Forms.Button();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.txtWarp = new System.Windows.Forms.TextBox();
            this.lblDisclaim = new System.Windows.Forms.Label();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblWarp = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lstTimes
            //
            this.lstTimes.BackColor = System.Drawing.SystemColors.Window;
            this.lstTimes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTimes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstTimes.Location = new System.Drawing.Point(312, 152);
            this.lstTimes.Name = "lstTimes";
            this.lstTimes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstTimes.Size = new System.Drawing.Size(73, 69);
            this.lstTimes.TabIndex = 14;
            //
            // cmdExplain
            //
            this.cmdExplain.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExplain.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExplain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExplain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExplain.Location = new System.Drawing.Point(392, 192);
            this.cmdExplain.Name = "cmdExplain";
            this.cmdExplain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExplain.Size = new System.Drawing.Size(97, 25);
            this.cmdExplain.TabIndex = 13;
            this.cmdExplain.Text = "Explanations";
            this.cmdExplain.UseVisualStyleBackColor = false;
            this.cmdExplain.Click += new System.EventHandler(this.cmdExplain_Click);
            //
            // txtDistance
            //
            this.txtDistance.AcceptsReturn = true;
            this.txtDistance.BackColor = System.Drawing.SystemColors.Window;
            this.txtDistance.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDistance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDistance.Location = new System.Drawing.Point(496, 152);
            this.txtDistance.MaxLength = 0;
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDistance.Size = new System.Drawing.Size(49, 25);
            this.txtDistance.TabIndex = 3;
            //
            // cmdClear
            //
            this.cmdClear.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClear.Location = new System.Drawing.Point(176, 192);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClear.Size = new System.Drawing.Size(57, 25);
            this.cmdClear.TabIndex = 5;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = false;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            //
            // cmdExit
            //
            this.cmdExit.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExit.Location = new System.Drawing.Point(496, 192);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExit.Size = new System.Drawing.Size(57, 25);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            //
            // cmdCalc
            //
            this.cmdCalc.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCalc.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCalc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCalc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCalc.Location = new System.Drawing.Point(64, 192);
            this.cmdCalc.Name = "cmdCalc";
            this.cmdCalc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCalc.Size = new System.Drawing.Size(65, 25);
            this.cmdCalc.TabIndex = 4;
            this.cmdCalc.Text = "Calculate";
            this.cmdCalc.UseVisualStyleBackColor = false;
            this.cmdCalc.Click += new System.EventHandler(this.cmdCalc_Click);
            //
            // txtHour
            //
            this.txtHour.AcceptsReturn = true;
            this.txtHour.BackColor = System.Drawing.SystemColors.Window;
            this.txtHour.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHour.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHour.Location = new System.Drawing.Point(248, 152);
            this.txtHour.MaxLength = 0;
            this.txtHour.Name = "txtHour";
            this.txtHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHour.Size = new System.Drawing.Size(57, 25);
            this.txtHour.TabIndex = 2;
            //
            // txtWarp
            //
            this.txtWarp.AcceptsReturn = true;
            this.txtWarp.BackColor = System.Drawing.SystemColors.Window;
            this.txtWarp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWarp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWarp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtWarp.Location = new System.Drawing.Point(128, 152);
            this.txtWarp.MaxLength = 0;
            this.txtWarp.Name = "txtWarp";
            this.txtWarp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWarp.Size = new System.Drawing.Size(49, 25);
            this.txtWarp.TabIndex = 1;
            //
            // lblDisclaim
            //
            this.lblDisclaim.BackColor = System.Drawing.SystemColors.Control;
            this.lblDisclaim.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDisclaim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisclaim.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDisclaim.Location = new System.Drawing.Point(8, 320);
            this.lblDisclaim.Name = "lblDisclaim";
            this.lblDisclaim.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDisclaim.Size = new System.Drawing.Size(577, 273);
            this.lblDisclaim.TabIndex = 12;
            this.lblDisclaim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDisclaim.Click += new System.EventHandler(this.lblDisclaim_Click);
            //
            // lblMainTitle
            //
            this.lblMainTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblMainTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMainTitle.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMainTitle.Location = new System.Drawing.Point(128, 8);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMainTitle.Size = new System.Drawing.Size(337, 73);
            this.lblMainTitle.TabIndex = 11;
            this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblDistance
            //
            this.lblDistance.BackColor = System.Drawing.SystemColors.Control;
            this.lblDistance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDistance.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDistance.Location = new System.Drawing.Point(392, 152);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDistance.Size = new System.Drawing.Size(97, 25);
            this.lblDistance.TabIndex = 10;
            this.lblDistance.Text = "Light Years";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblOutput
            //
            this.lblOutput.BackColor = System.Drawing.SystemColors.Control;
            this.lblOutput.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutput.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOutput.Location = new System.Drawing.Point(8, 224);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutput.Size = new System.Drawing.Size(577, 81);
            this.lblOutput.TabIndex = 9;
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblTime
            //
            this.lblTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTime.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTime.Location = new System.Drawing.Point(192, 152);
            this.lblTime.Name = "lblTime";
            this.lblTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTime.Size = new System.Drawing.Size(41, 25);
            this.lblTime.TabIndex = 8;
            this.lblTime.Text = "Time";
            //
            // lblWarp
            //
            this.lblWarp.BackColor = System.Drawing.SystemColors.Control;
            this.lblWarp.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWarp.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWarp.Location = new System.Drawing.Point(60, 152);
            this.lblWarp.Name = "lblWarp";
            this.lblWarp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWarp.Size = new System.Drawing.Size(53, 25);
            this.lblWarp.TabIndex = 7;
            this.lblWarp.Text = "Warp";
            //
            // lblTitle
            //
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(176, 88);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(249, 57);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(594, 604);
            this.Controls.Add(this.lstTimes);
            this.Controls.Add(this.cmdExplain);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdCalc);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtWarp);
            this.Controls.Add(this.lblDisclaim);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblWarp);
            this.Controls.Add(this.lblTitle);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(214, 30);
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Warp Distance Calculator";
            this.ResumeLayout(false);
        }

        private void cmdCalc_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Resets lblDisclaim first, so a result never appears beside the long explanation
            // text.
            Disclaim();
            // SelectedIndex is -1 when no unit is picked; that, or any index outside 0 to 4, falls
            // back to index 2, so the time is read as hours.
            short J = (short)this.lstTimes.SelectedIndex;
            if ((J < 0) | (J > 4))
            {
                J = 2;
            }
            // Conversion.Val reads the leading number of the text and yields 0 for blank or
            // non-numeric text, so an empty box counts as the unknown; a time of 90 with Minutes
            // selected gives Hours = 90 * CTime[1] = 1.5.
            Warp = (float)Conversion.Val(this.txtWarp.Text);
            Hours = (float)(Conversion.Val(this.txtHour.Text) * CTime[J]);
            Distance = (float)Conversion.Val(this.txtDistance.Text);
            // Exactly one input must be zero and the other two positive. The three branches cover
            // unknown distance, time and warp; anything else, including three filled boxes or a
            // negative value, reaches Inappropriate Input.
            if ((Distance == 0) & (Hours > 0) & (Warp > 0))
            {
                LYDravonix = lyperhour * Hours * WarpDravonix(Warp);
                // Rounds to four decimals: 0.123456 becomes Int(1234.56 + 0.5) = 1235, then
                // 0.1235.
                LYDravonix = (0.0001 * Conversion.Int((10000 * LYDravonix) + 0.5));
                if (LYDravonix >= 1)
                {
                    lblOutput.Text = "Distance Covered, Dravonix:" + Conversion.Str(LYDravonix) + " Light Years";
                }
                else
                {
                    // Str writes a value below 1 without its leading zero, so 10 is added and the
                    // first two characters dropped: Str(10.1235) is " 10.1235", and the right 8 -
                    // 2 = 6 characters give "0.1235".
                    lblOutput.Text = "Distance Covered, Dravonix: " + Strings.Right(Conversion.Str(10 + LYDravonix), Strings.Len(Conversion.Str(10 + LYDravonix)) - 2) + " Light Years";
                }
                LYOld = lyperhour * Hours * Math.Pow(Warp, 3);
                LYOld = 0.0001 * Conversion.Int(10000 * LYOld + 0.5);
                if (LYOld >= 1)
                {
                    lblOutput.Text = lblOutput.Text + "\r\nDistance Covered, Warp^3:" + Conversion.Str(LYOld) + " Light Years";
                }
                else
                {
                    lblOutput.Text = lblOutput.Text + "\r\nDistance Covered, Warp^3: " + Strings.Right(Conversion.Str(10 + LYOld), Strings.Len(Conversion.Str(10 + LYOld)) - 2) + " Light Years";
                }
                // Outside 1 to 9.9999 the table is not used; -1 survives the rounding below as
                // Int(-9999.5) = -10000, which still selects the out-of-range message.
                if ((Warp < 1) | (Warp > 9.9999))
                {
                    LY2300 = -1;
                }
                else
                {
                    LY2300 = lyperhour * Hours * WarpOkuda(Warp);
                }
                LY2300 = 0.0001 * Conversion.Int(10000 * LY2300 + 0.5);
                if (LY2300 < 0)
                {
                    lblOutput.Text = lblOutput.Text + "\r\nWarp out of Okuda Table Range";
                }
                else if (LY2300 >= 1)
                {
                    lblOutput.Text = lblOutput.Text + "\r\nOkuda Table:  " + Conversion.Str(LY2300) + " Light Years";
                }
                else
                {
                    lblOutput.Text = lblOutput.Text + "\r\nOkuda Table:  " + Strings.Right(Conversion.Str(10 + LY2300), Strings.Len(Conversion.Str(10 + LY2300)) - 2) + " Light Years";
                }
            }
            else if ((Hours == 0) & (Warp > 0) & (Distance > 0))
            {
                // In this branch the result fields hold travel hours (distance divided by light
                // years per hour at the given warp), and OutTime picks hours, days or years for
                // display.
                LYDravonix = Distance / (lyperhour * WarpDravonix(Warp));
                lblOutput.Text = "Time to Cover, Dravonix:  " + OutTime(LYDravonix);
                LYOld = Distance / (lyperhour * Math.Pow(Warp, 3));
                lblOutput.Text = lblOutput.Text + "\r\nTime to Cover, Warp^3:" + OutTime(LYOld);
                if ((Warp < 1) | (Warp > 9.9999))
                {
                    LY2300 = -2;
                }
                else
                {
                    LY2300 = Distance / (lyperhour * WarpOkuda(Warp));
                }
                // The table time is rounded to a tenth of an hour before OutTime; the -2 marker
                // stays negative because Int rounds -19.5 down to -20.
                LY2300 = 0.1 * Conversion.Int(10 * LY2300 + 0.5);
                if (LY2300 < 0)
                {
                    lblOutput.Text = lblOutput.Text + "\r\nWarp out of Okuda Table";
                }
                else
                {
                    lblOutput.Text = lblOutput.Text + "\r\nTime to Cover, Okuda Table:" + OutTime(LY2300);
                }
            }
            else if ((Warp == 0) & (Distance > 0) & (Hours > 0))
            {
                // Warp is overwritten once per model in turn, so after this branch it holds the
                // table estimate, not the user's input.
                Warp = EstimateDravonix(Distance, Hours);
                lblOutput.Text = "Dravonix: " + WarpOut(Warp);
                // Inverts warp cubed by taking the cube root of distance over the light years
                // covered at light speed in that time; multiplying by 100 and taking Int truncates
                // to two decimals, so 2.468 becomes 2.46.
                Warp = (float)(Math.Pow((Distance / (lyperhour * Hours)), 1.0 / 3.0));
                Warp = (float)(0.01 * Conversion.Int(Warp * 100));
                lblOutput.Text = lblOutput.Text + "\r\nWarp Cubed: " + WarpOut(Warp);
                // EstimateOkuda returns -2 when the target lies beyond the table ends, and the
                // Warp < 1 test below reports that case.
                Warp = EstimateOkuda(Distance, Hours);
                if ((Warp < 1) | (Warp > 9.9999))
                {
                    lblOutput.Text = lblOutput.Text + "\r\nOut of Range for Okuda Table";
                }
                else if (Warp >= 9.9)
                {
                    // Estimates at or above 9.9 get a fixed message instead of going through
                    // WarpOut, which for 9.95 would print about Warp 10.
                    lblOutput.Text = lblOutput.Text + "\r\nOkuda Table: Warp Factor Pushing 10";
                }
                else
                {
                    lblOutput.Text = lblOutput.Text + "\r\nOkuda Table:  " + WarpOut(Warp);
                }
            }
            else
            {
                lblOutput.Text = "Inappropriate Input";
            }
        }


        //Subroutine cmdClear_Click()

        private void cmdClear_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Restores the short notice and empties all three inputs, so the next Calculate sees
            // three zeros and reports Inappropriate Input until two boxes are filled.
            Disclaim();
            this.txtHour.Text = "";
            this.txtWarp.Text = "";
            this.txtDistance.Text = "";
        }


        private void cmdExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Closing the form passed to Application.Run ends the application.
            Close();
        }


        private void cmdExplain_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Switches lblDisclaim to left-aligned 8-point Arial to fit the long text; Disclaim
            // reverses these settings, so the explanation stays only until the next Calculate or
            // Clear.
            lblDisclaim.TextAlign = ContentAlignment.TopLeft;
            lblDisclaim.Font = Microsoft.VisualBasic.Compatibility.VB6.Support.FontChangeName(lblDisclaim.Font, "Arial");
            lblDisclaim.Font = Microsoft.VisualBasic.Compatibility.VB6.Support.FontChangeSize(lblDisclaim.Font, 8);
            lblDisclaim.Text = "This calculator is based on the three theories of computing the actual velocities of warp factors.  The MiviVio Factor is based on the V=kW^3 theory of Sam Keller wherein k=the Cochrane Index, W=Warp and ^3 means cubed. The Cochrane Index in a star system is approximately equal to the value 1 due to the limits of the star's gravity well. In interstellar space, the Cochrane Index is approximately equal to the value 2000 due to the presence of many gravitational fields. In intergalactic space, the Cochrane Index is substantially less due to the lack of many gravitational fields. See Sam Keller's Some Possible Subspace Formulae for other possible formulae, and Variable Velocities in Subspace for an explanation of how the Cochrane index varies from location to location.";
            lblDisclaim.Text = lblDisclaim.Text + "  Please note that the MiviVio Factor fits most examples from Star Trek, such as in Arena when Kirk orders the return of the Enterprise to Federation space some 500 lightyears away at a rather leisurely Warp 1. (No doubt they accelerated to Warp Factor 5 upon leaving the system, making their transit time 4.38 hours, not 4 years (WFC) or 3 years (OWT)). The Warp Factor Cubed (WFC) is simply based on the suggested formula of V=W^3. This outdated formula does not fit any realistic interpretation of the transit times derived from any episode. See Sam Keller's Warp Factor Cubed Refuted.  ";
            lblDisclaim.Text = lblDisclaim.Text + "  The Okuda Warp Table (OWT) is based on the nonsensical notion that nothing can travel past Warp 10 (never mind the fact that in later episodes, we learn of things that DO travel past this limitation). It is loosely based on a logarithmic interpretation of Warp Factor Cubed, but it simply is far too conservative on its estimations of velocities. The Warp Factor Cubed Refuted has specific examples that show much higher velocities are needed to meet the criteria of various situations. Further, the Okuda Table suggests it takes years to travel across the Federation, when we see in both Where No Man Has Gone Before and The Final Frontier that the Enterprise travels 30,000 lightyears to the galactic rim and 20,000 lightyears to the galactic center in a matter of days, not decades.";
            lblDisclaim.Text = lblDisclaim.Text + "  As always, your velocity may vary...";
        }


        private void Form1_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Every model multiplies by this rate, so it must be set before any calculation; the
            // speed factors below are multiples of it.
            lyperhour = 0.00011407955857;

            // Column 1 holds the warp and column 2 its speed multiple. Row 0 at (0, 0) lets
            // WarpOkuda interpolate below warp 1, and rows must stay in rising warp order because
            // both table lookups scan upward.
            OkudaWarp[0, 1] = 0;
            OkudaWarp[0, 2] = 0;

            OkudaWarp[1, 1] = 1;
            OkudaWarp[1, 2] = 1;

            OkudaWarp[2, 1] = 2;
            OkudaWarp[2, 2] = 10;

            OkudaWarp[3, 1] = 3;
            OkudaWarp[3, 2] = 39;

            OkudaWarp[4, 1] = 4;
            OkudaWarp[4, 2] = 102;

            OkudaWarp[5, 1] = 5;
            OkudaWarp[5, 2] = 214;

            OkudaWarp[6, 1] = 6;
            OkudaWarp[6, 2] = 392;

            OkudaWarp[7, 1] = 7;
            OkudaWarp[7, 2] = 656;

            OkudaWarp[8, 1] = 8;
            OkudaWarp[8, 2] = 1024;

            OkudaWarp[9, 1] = 9;
            OkudaWarp[9, 2] = 1516;

            OkudaWarp[10, 1] = 9.2f;
            OkudaWarp[10, 2] = 1649;

            OkudaWarp[11, 1] = 9.6f;
            OkudaWarp[11, 2] = 1909;

            OkudaWarp[12, 1] = 9.9f;
            OkudaWarp[12, 2] = 3053;

            OkudaWarp[13, 1] = 9.99f;
            OkudaWarp[13, 2] = 7912;

            OkudaWarp[14, 1] = 9.9999f;
            OkudaWarp[14, 2] = 199516;

            UTime[0] = "Seconds";
            UTime[1] = "Minutes";
            UTime[2] = "Hours";
            UTime[3] = "Days";
            UTime[4] = "Years";

            CTime[0] = 0.0002777777777777778;
            CTime[1] = 0.016666666666666666;
            CTime[2] = 1;
            CTime[3] = 24;
            CTime[4] = 8766;

            // Items are added in the same order as CTime, so the list box's SelectedIndex indexes
            // CTime directly.
            for (I = 0; I <= 4; I++)
            {
                this.lstTimes.Items.Add(UTime[I]);
            }
            lblMainTitle.Text = "Dravonix Press" + "\r\n" + "Warp Calculator";
            lblTitle.Text = "K. Brenner, M. Dalton and Sam Keller" + "\r\n" + "Supply two inputs" + "\r\n" + "Get the third";
            // Shows the short notice at start, since the label has no design-time text.
            Disclaim();

        }

        //Functions
        //Subroutine Disclaim()
        public void Disclaim()
        {

            // Resets alignment and font as well as text, undoing what cmdExplain_Click changed.
            lblDisclaim.TextAlign = ContentAlignment.TopCenter;
            lblDisclaim.Font = Microsoft.VisualBasic.Compatibility.VB6.Support.FontChangeName(lblDisclaim.Font, "Times New Roman");
            lblDisclaim.Font = Microsoft.VisualBasic.Compatibility.VB6.Support.FontChangeSize(lblDisclaim.Font, 18);
            lblDisclaim.Text = "Warp calculations may vary across different regions of space because of variations of the Cochrane Constant.";
            lblDisclaim.Text = lblDisclaim.Text + "\r\n\r\n" + "The Okuda Warp calculation uses a simple linear interpolation of the table in the Star Trek Encyclopedia";
        }

        //Function WarpOut()
        public string WarpOut(float Factor)
        {

            float Decimal;

            // Decimal is the fractional part; Int floors, so 4.3 gives 0.3.
            Decimal = Factor - Conversion.Int(Factor);
            // Fractions of 0.1 or less, or 0.9 or more, go to the nearest whole warp by adding 0.2
            // and flooring: 4.95 gives Int(5.15) = 5 and 4.05 gives Int(4.25) = 4. Fractions up to
            // 0.4 read just over, up to 0.6 between, and the rest just under the next whole warp;
            // the leading space from Str supplies the gap after "Warp".
            if ((Decimal <= 0.1f) || (Decimal >= 0.9f))
            {
                //
                // Near a whole number, either the next higher or the next lower
                //
                return "Warp Factor is about Warp" + Conversion.Str(Conversion.Int((Factor + 0.2)));
            }
            else if (Decimal <= 0.4f)
            {
                //
                // Just Above a whole number
                //
                return "Warp Factor is just over Warp" + Conversion.Str(Conversion.Int(Factor));
            }
            else if (Decimal <= 0.6f)
            {
                //
                // Midpoint
                //
                return "Warp Factor is between Warp" + Conversion.Str(Conversion.Int(Factor)) + " and" + Conversion.Str((Conversion.Int(Factor) + 1));
            }
            else
            {
                //
                // Just under a whole number
                //
                return "Warp Factor is just under Warp" + Conversion.Str((Conversion.Int(Factor) + 1));
            }
        }


        //Function OutTime()
        public string OutTime(double WTime)
        {

            // The input is in hours and is rounded to four decimals first. The branches then
            // choose the unit from the rounded value: below 1, below 96, below 8766 (the year
            // length CTime uses), or larger.
            WTime = 0.0001 * Conversion.Int(10000 * WTime + 0.5);
            string WOut = null;

            if (WTime < 1)
            {
                //
                // No use measuring in a time unit smaller than seconds
                //
                WOut = " " + Strings.Right(Conversion.Str(WTime + 10), Strings.Len(Conversion.Str(WTime + 10)) - 2) + " hours.";
            }
            else if (WTime < 96)
            {
                // 
                // It seems reasonable to measure from the current time unit: hours to just past four
                // days in hours
                // 
                WOut = Conversion.Str(WTime) + " hours";
            }
            else if (WTime < 8766)
            {
                //
                // Okay, some people might work weekends, but using days as the measure for time
                // seems most reasonable up to one year in days
                // 
                WTime = (0.0001 * Conversion.Int(10000 * WTime / 24));
                // Days and years truncate to four decimals rather than round: 200 hours gives
                // Int(83333.33) = 83333, shown as 8.3333 days.
                WOut = Conversion.Str(WTime) + " days";
            }
            else if (WTime >= 8766)
            {
                //
                // No calendar year in years for sufficiently large values
                //
                WTime = (0.0001 * Conversion.Int(10000 * (WTime) / 8766));
                // For example, 17532 hours gives 17532 / 8766 = 2 years.
                WOut = Conversion.Str(WTime) + " years";
            }
            return WOut;
        }


        //Function EstimateDravonix()
        //Uses very little memory...does need iterative calculations
        public float EstimateDravonix(float Distance, float Hours)
        {
            // Brackets the warp by doubling from 1 until the predicted distance reaches the
            // target. It then refines downward in steps of 1, upward in steps of 0.1 and downward
            // in steps of 0.01. If the distance over lyperhour * Hours is 16000, doubling stops at
            // 2, where 2000 * 1 * 8 = 16000, and no later loop moves it.
            float WarpEst = 1;


            while (Distance > Hours * lyperhour * WarpDravonix(WarpEst))
            {
                WarpEst *= 2;
            }

            // If no doubling happened, the target is reached at warp 1 or below; starting from 1.1
            // makes the first unit step land on 0.1, where WarpDravonix returns the warp itself.
            if (WarpEst == 1)
            {
                WarpEst = 1.1f;
            }

            while (Distance < lyperhour * Hours * WarpDravonix(WarpEst))
            {
                WarpEst--;
            }

            while (Distance > lyperhour * Hours * WarpDravonix(WarpEst))
            {
                WarpEst = (float)(WarpEst + 0.1);
            }

            while (Distance < lyperhour * Hours * WarpDravonix(WarpEst))
            {
                WarpEst = (float)(WarpEst - 0.01);
            }

            return WarpEst;
        }


        //Function EstimateOkuda()
        //Uses calculated values from Okuda Table
        //A piecewise-defined linear segment that fits the given parameters
        public float EstimateOkuda(float Distance, float Hours)
        {
            float fEstimateOkuda = 0;


            // Targets below the row 1 distance or above the row 14 distance return -2; inside that
            // range, the scan below always finds a row by row 14.
            if (((lyperhour * OkudaWarp[1, 2]) * Hours > Distance) | (lyperhour * Hours * OkudaWarp[14, 2] < Distance))
            {
                fEstimateOkuda = -2;
            }
            else
            {
                short I = 1;

                // Finds the first row whose distance reaches the target and starts from the warp
                // of the row before it. If the target is 24.5 times lyperhour * Hours, rows 1 (1)
                // and 2 (10) fall short and row 3 (39) does not, so the search starts at warp 2.
                while (lyperhour * OkudaWarp[I, 2] * Hours < Distance & I < 15)
                {
                    I++;
                }
                // This writes the form's Warp field rather than a local; cmdCalc_Click replaces it
                // with the returned value.
                Warp = OkudaWarp[I - 1, 1];
                // Coarse 0.1 steps overshoot, a 0.01 back-off and 0.01 steps settle just below,
                // and 0.001 steps climb to the first value reaching the target. In the example,
                // WarpOkuda(2.5) = 10 + 0.5 * 29 = 24.5, so the result comes out near 2.5.
                while (Distance > lyperhour * Hours * WarpOkuda(Warp))
                {
                    Warp = (float)(Warp + 0.1);
                }
                Warp = (float)(Warp - 0.01);

                while (Distance < lyperhour * Hours * WarpOkuda(Warp))
                {
                    Warp = (float)(Warp - 0.01);
                }

                Warp = (float)(Warp + 0.001);

                while (Distance > lyperhour * Hours * WarpOkuda(Warp))
                {
                    Warp = (float)(Warp + 0.001);
                }

                // Rounds to two decimals, unlike the truncation used for warp cubed.
                fEstimateOkuda = (float)(0.01 * Conversion.Int(Warp * 100 + 0.5));
            }

            return fEstimateOkuda;
        }


        //Function WarpDravonix()
        public float WarpDravonix(float WarpFactor)
        {
            float fWarpDravonix = 0;

            // Up to warp 1 the factor equals the warp; above it the code returns 2000 * (W - 1) *
            // W cubed, so warp 1.5 gives 2000 * 0.5 * 3.375 = 3375 and warp 2 gives 16000.
            if (WarpFactor <= 1)
            {
                fWarpDravonix = WarpFactor;
            }
            else if ((WarpFactor > 1) || (WarpFactor < 2))
            {
                fWarpDravonix = (float)(2000 * (WarpFactor - 1) * (Math.Pow(WarpFactor, 3)));
            }
            else if (WarpFactor >= 2)
            {
                fWarpDravonix = (float)(2000 * (Math.Pow(WarpFactor, 3)));
            }

            return fWarpDravonix;

        }

        //Function WarpOkuda()
        public float WarpOkuda(float WarpFactor)
        {

            float fWarpOkuda = 0;

            // Scans to the first row whose warp is at or above the input, capped at row 14, then
            // interpolates linearly between rows I - 1 and I. Warp 2.5 stops at row 3 and gives 10
            // + (2.5 - 2) * (39 - 10) / (3 - 2) = 24.5, and warp 1 stops at row 1 and gives 1.
            // Inputs past 9.9999 extrapolate along the last segment, so callers test the range
            // first.
            short I = 1;
            while ((I < 14) & (WarpFactor > OkudaWarp[I, 1]))
            {
                I++;
            }
            if (I > 14 | I < 1)
                fWarpOkuda = -1;
            else
                fWarpOkuda = OkudaWarp[I - 1, 2] + (WarpFactor - OkudaWarp[I - 1, 1]) * ((OkudaWarp[I, 2] - OkudaWarp[I - 1, 2]) / (OkudaWarp[I, 1] - OkudaWarp[I - 1, 1]));

            return fWarpOkuda;

        }
        private void lblDisclaim_Click(object sender, EventArgs e)
        {

        }
    }

}
