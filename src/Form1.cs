/*
 * Builds the 284 by 81 clock window, runs it as the application's main form, and opens a
 * Transparency dialog modally on each double-click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using LCDClock.My;

namespace LCDClock
{
    [DesignerGenerated()]
    public class Form1 : Form
    {

        public Form1()
        {
            DoubleClick += Form1_DoubleClick;
            InitializeComponent();
        }

        [STAThread()]
        public static void Main()
        {
            // The clock window is the program's default instance, the one Transparency acts on.
            Application.Run(MyProject.Forms.Form1);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 81);
            Name = "Form1";
            Text = "LCDClock";
            ResumeLayout(false);
        }

        private void Form1_DoubleClick(object sender, EventArgs e)
        {
            // A form closed after ShowDialog is hidden, not disposed, so the using block releases
            // it.
            using (var transparency = new Transparency())
            {
                // With this as owner, the dialog stays above the clock, which takes no input until
                // it closes.
                transparency.ShowDialog(this);
            }
        }
    }
}
