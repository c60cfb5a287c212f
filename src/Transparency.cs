/*
 * Shows a small tool window whose slider sets the opacity of the form reached through
 * MyProject.Forms.Form1. When the window loads, the slider is set from that form's current
 * opacity. Each scroll writes the slider value back as a fraction. The OK button only closes the
 * window. Event handlers are attached in the control property setters, so the assignments in
 * InitializeComponent also wire the events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using LCDClock.My;

namespace LCDClock
{
    [DesignerGenerated()]
    public class Transparency : Form
    {

        [DebuggerNonUserCode()]
        public Transparency()
        {
            // Transparency_Load reads TrackBar1, which InitializeComponent creates; this ordering
            // works because Load fires only when the form is shown, after the constructor has
            // finished.
            Load += Transparency_Load;
            __ENCAddToList(this);
            InitializeComponent();
        }

        /// <summary>
        /// Holds weak references to every instance created, so the list itself never keeps a closed
        /// form alive.
        /// </summary>
        private static List<WeakReference> __ENCList = new List<WeakReference>();
        [DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            lock (__ENCList)
            {
                // Dead entries are compacted only when the list is full; e.g. with Capacity 4,
                // Count 4 and two collected forms, the two live references move to slots 0 and 1,
                // the rest are removed, Capacity drops to 2, and Add then grows it.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int index = 0;
                    for (int i = 0; i < __ENCList.Count; i++)
                    {
                        WeakReference wr = __ENCList[i];
                        if (wr.IsAlive)
                        {
                            if (i != index)
                                __ENCList[index] = __ENCList[i];
                            index += 1;
                        }
                    }
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new WeakReference(value));
            }
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Designer components are disposed only on an explicit dispose; the finally block
                // ensures the base form is disposed even if that throws.
                if (disposing)
                {
                    if (components is not null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Transparency));
            Button1 = new Button();
            TrackBar1 = new TrackBar();
            Label1 = new Label();
            Label2 = new Label();
            ((ISupportInitialize)TrackBar1).BeginInit();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new Point(289, 12);
            Button1.Name = "Button1";
            Button1.Size = new Size(50, 32);
            Button1.TabIndex = 0;
            Button1.Text = "OK";
            Button1.UseVisualStyleBackColor = true;
            // 
            // TrackBar1
            // 
            TrackBar1.Location = new Point(12, 12);
            TrackBar1.Maximum = 100;
            TrackBar1.Minimum = 1;
            TrackBar1.Name = "TrackBar1";
            TrackBar1.Size = new Size(271, 45);
            TrackBar1.TabIndex = 1;
            TrackBar1.TickStyle = TickStyle.None;
            TrackBar1.Value = 1;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(222, 38);
            Label1.Name = "Label1";
            Label1.Size = new Size(61, 13);
            Label1.TabIndex = 2;
            Label1.Text = "Fully Visible";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(9, 38);
            Label2.Name = "Label2";
            Label2.Size = new Size(57, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Not Visible";
            // 
            // Transparency
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(354, 65);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(TrackBar1);
            Controls.Add(Button1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Transparency";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Set Transparency";
            ((ISupportInitialize)TrackBar1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [AccessedThroughProperty("Button1")]
        private Button _Button1;

        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            // The setter detaches Button1_Click from the old button before attaching it to the new
            // one, so replacing the control never leaves a duplicate or stale Click subscription;
            // Synchronized serializes concurrent setters on this instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler eventHandler = Button1_Click;
                if (_Button1 is not null)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("TrackBar1")]
        private TrackBar _TrackBar1;

        internal virtual TrackBar TrackBar1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TrackBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // Same detach-then-attach pattern as Button1, for the Scroll event.
                EventHandler eventHandler = TrackBar1_Scroll;
                if (_TrackBar1 is not null)
                {
                    _TrackBar1.Scroll -= eventHandler;
                }

                _TrackBar1 = value;
                if (_TrackBar1 is not null)
                {
                    _TrackBar1.Scroll += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // No commit step is needed because opacity is already applied live while scrolling.
            Close();
        }

        private void TrackBar1_Scroll(object sender, EventArgs e)
        {
            // Slider range 1 to 100 maps to opacity 0.01 to 1.0, e.g. 37 gives 0.37; dividing by
            // 100d avoids integer division, which would give 0 for every value below 100.
            MyProject.Forms.Form1.Opacity = TrackBar1.Value / 100d;
        }

        private void Transparency_Load(object sender, EventArgs e)
        {
            // Opacity is scaled and rounded, e.g. 0.37 becomes 37; a result outside 1 to 100, such
            // as 0 from opacity 0, makes the TrackBar Value setter throw.
            TrackBar1.Value = checked((int)Math.Round(MyProject.Forms.Form1.Opacity * 100d));
        }
    }
}
