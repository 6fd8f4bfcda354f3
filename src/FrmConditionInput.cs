/*
 * Shows a small dialog where the user picks one of ten fluid test conditions by radio button and
 * types a pipe diameter in millimetres. Return parses the diameter and closes the dialog only when
 * the text is a number. Exit closes without reading the text box. After the dialog closes, the
 * caller reads SetCondition, which turns the checked button into a condition string, and
 * SetDiameter, which gives the stored diameter in metres. Neither value is worked out until its
 * property is read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// Dialog for choosing the test fluid condition and the pipe diameter.
    /// </summary>
    public class FrmConditionInput : System.Windows.Forms.Form
    {
        private System.Windows.Forms.RadioButton radioButtonAirWater1bar20C;
        private System.Windows.Forms.RadioButton radioButtonAirWater1bar50C;
        private System.Windows.Forms.RadioButton radioButtonAirWater1bar100C;
        private System.Windows.Forms.RadioButton radioButtonAirWater1bar0C;
        private System.Windows.Forms.RadioButton radioButtonR134a6bar;
        private System.Windows.Forms.RadioButton radioButtonR134a10bar;
        private System.Windows.Forms.RadioButton radioButtonR134a14bar;
        private System.Windows.Forms.Label labDiamter;
        private System.Windows.Forms.TextBox txtDiameter;
        private System.Windows.Forms.Button cmdReturn;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.RadioButton radioButtonAirWater1bar25C;
        private System.Windows.Forms.RadioButton radioButtonSteamWater34bar;
        private System.Windows.Forms.RadioButton radioButtonSteamWater69bar;
        /// <summary>
        /// Diameter in millimetres, as typed. It starts at 0. A failed TryParse in cmdReturn_Click
        /// also writes 0 here, so a good value lasts only until the next failed parse.
        /// </summary>
        private double setDiameter;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmConditionInput()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on the explicit Dispose path, not from the finalizer.
            // InitializeComponent never assigns components, so it stays null and this check skips
            // it.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labDiamter = new System.Windows.Forms.Label();
            this.txtDiameter = new System.Windows.Forms.TextBox();
            this.cmdReturn = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.radioButtonAirWater1bar20C = new System.Windows.Forms.RadioButton();
            this.radioButtonAirWater1bar50C = new System.Windows.Forms.RadioButton();
            this.radioButtonAirWater1bar100C = new System.Windows.Forms.RadioButton();
            this.radioButtonAirWater1bar0C = new System.Windows.Forms.RadioButton();
            this.radioButtonR134a6bar = new System.Windows.Forms.RadioButton();
            this.radioButtonR134a10bar = new System.Windows.Forms.RadioButton();
            this.radioButtonR134a14bar = new System.Windows.Forms.RadioButton();
            this.radioButtonAirWater1bar25C = new System.Windows.Forms.RadioButton();
            this.radioButtonSteamWater34bar = new System.Windows.Forms.RadioButton();
            this.radioButtonSteamWater69bar = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labDiamter
            // 
            this.labDiamter.Location = new System.Drawing.Point(32, 264);
            this.labDiamter.Name = "labDiamter";
            this.labDiamter.Size = new System.Drawing.Size(80, 16);
            this.labDiamter.TabIndex = 1;
            this.labDiamter.Text = "Diameter (mm)";
            // 
            // txtDiameter
            // 
            this.txtDiameter.Location = new System.Drawing.Point(120, 264);
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.Size = new System.Drawing.Size(48, 20);
            this.txtDiameter.TabIndex = 3;
            this.txtDiameter.Text = "";
            // 
            // cmdReturn
            // 
            this.cmdReturn.Location = new System.Drawing.Point(32, 296);
            this.cmdReturn.Name = "cmdReturn";
            this.cmdReturn.Size = new System.Drawing.Size(64, 24);
            this.cmdReturn.TabIndex = 4;
            this.cmdReturn.Text = "Return";
            this.cmdReturn.Click += new System.EventHandler(this.cmdReturn_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(112, 296);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(64, 24);
            this.cmdExit.TabIndex = 5;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // radioButtonAirWater1bar20C
            // 
            this.radioButtonAirWater1bar20C.Location = new System.Drawing.Point(32, 40);
            this.radioButtonAirWater1bar20C.Name = "radioButtonAirWater1bar20C";
            this.radioButtonAirWater1bar20C.Size = new System.Drawing.Size(144, 16);
            this.radioButtonAirWater1bar20C.TabIndex = 6;
            this.radioButtonAirWater1bar20C.Text = "Air-Water  (1bar 20C)";
            // 
            // radioButtonAirWater1bar50C
            // 
            this.radioButtonAirWater1bar50C.Location = new System.Drawing.Point(32, 88);
            this.radioButtonAirWater1bar50C.Name = "radioButtonAirWater1bar50C";
            this.radioButtonAirWater1bar50C.Size = new System.Drawing.Size(136, 16);
            this.radioButtonAirWater1bar50C.TabIndex = 8;
            this.radioButtonAirWater1bar50C.Text = "Air-Water  (1bar 50C)";
            // 
            // radioButtonAirWater1bar100C
            // 
            this.radioButtonAirWater1bar100C.Location = new System.Drawing.Point(32, 112);
            this.radioButtonAirWater1bar100C.Name = "radioButtonAirWater1bar100C";
            this.radioButtonAirWater1bar100C.Size = new System.Drawing.Size(136, 16);
            this.radioButtonAirWater1bar100C.TabIndex = 9;
            this.radioButtonAirWater1bar100C.Text = "Air-Water  (1bar 100C)";
            // 
            // radioButtonAirWater1bar0C
            // 
            this.radioButtonAirWater1bar0C.Location = new System.Drawing.Point(32, 16);
            this.radioButtonAirWater1bar0C.Name = "radioButtonAirWater1bar0C";
            this.radioButtonAirWater1bar0C.Size = new System.Drawing.Size(144, 16);
            this.radioButtonAirWater1bar0C.TabIndex = 10;
            this.radioButtonAirWater1bar0C.Text = "Air-Water  (1bar 0C)";
            // 
            // radioButtonR134a6bar
            // 
            this.radioButtonR134a6bar.Location = new System.Drawing.Point(32, 184);
            this.radioButtonR134a6bar.Name = "radioButtonR134a6bar";
            this.radioButtonR134a6bar.Size = new System.Drawing.Size(136, 16);
            this.radioButtonR134a6bar.TabIndex = 11;
            this.radioButtonR134a6bar.Text = "R134a  (6bar)";
            // 
            // radioButtonR134a10bar
            // 
            this.radioButtonR134a10bar.Location = new System.Drawing.Point(32, 208);
            this.radioButtonR134a10bar.Name = "radioButtonR134a10bar";
            this.radioButtonR134a10bar.Size = new System.Drawing.Size(136, 16);
            this.radioButtonR134a10bar.TabIndex = 12;
            this.radioButtonR134a10bar.Text = "R134a  (10bar)";
            // 
            // radioButtonR134a14bar
            // 
            this.radioButtonR134a14bar.Location = new System.Drawing.Point(32, 232);
            this.radioButtonR134a14bar.Name = "radioButtonR134a14bar";
            this.radioButtonR134a14bar.Size = new System.Drawing.Size(136, 16);
            this.radioButtonR134a14bar.TabIndex = 13;
            this.radioButtonR134a14bar.Text = "R134a  (14bar)";
            // 
            // radioButtonAirWater1bar25C
            // 
            this.radioButtonAirWater1bar25C.Location = new System.Drawing.Point(32, 64);
            this.radioButtonAirWater1bar25C.Name = "radioButtonAirWater1bar25C";
            this.radioButtonAirWater1bar25C.Size = new System.Drawing.Size(144, 16);
            this.radioButtonAirWater1bar25C.TabIndex = 14;
            this.radioButtonAirWater1bar25C.Text = "Air-Water  (1bar 25C)";
            // 
            // radioButtonSteamWater34bar
            // 
            this.radioButtonSteamWater34bar.Location = new System.Drawing.Point(32, 136);
            this.radioButtonSteamWater34bar.Name = "radioButtonSteamWater34bar";
            this.radioButtonSteamWater34bar.Size = new System.Drawing.Size(144, 16);
            this.radioButtonSteamWater34bar.TabIndex = 15;
            this.radioButtonSteamWater34bar.Text = "Steam-Water  (34.5bar)";
            // 
            // radioButtonSteamWater69bar
            // 
            this.radioButtonSteamWater69bar.Location = new System.Drawing.Point(32, 159);
            this.radioButtonSteamWater69bar.Name = "radioButtonSteamWater69bar";
            this.radioButtonSteamWater69bar.Size = new System.Drawing.Size(144, 16);
            this.radioButtonSteamWater69bar.TabIndex = 16;
            this.radioButtonSteamWater69bar.Text = "Steam-Water  (69bar)";
            // 
            // FrmConditionInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(192, 334);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.radioButtonSteamWater69bar,
																		  this.radioButtonSteamWater34bar,
																		  this.radioButtonAirWater1bar25C,
																		  this.radioButtonR134a14bar,
																		  this.radioButtonR134a10bar,
																		  this.radioButtonR134a6bar,
																		  this.radioButtonAirWater1bar0C,
																		  this.radioButtonAirWater1bar100C,
																		  this.radioButtonAirWater1bar50C,
																		  this.radioButtonAirWater1bar20C,
																		  this.cmdExit,
																		  this.cmdReturn,
																		  this.txtDiameter,
																		  this.labDiamter});
            this.Name = "FrmConditionInput";
            this.Text = "Condition Input";
            this.ResumeLayout(false);

        }
        #endregion

        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            // Closes without reading the text box, so SetDiameter keeps what the last successful
            // Return stored, or 0 if there was none.
            this.Close();
        }

        private void cmdReturn_Click(object sender, System.EventArgs e)
        {
            // Parsing uses the current culture. The box starts empty. Empty or non-numeric text
            // shows a message and the dialog stays open.
            if(!Double.TryParse(txtDiameter.Text,out setDiameter))
            {
                MessageBox.Show("Enter the diameter in mm as a number.");
                return;
            }
            // Reached only after a successful parse, so setDiameter now holds the typed value in
            // millimetres.
            this.Close();
        }
        public double SetDiameter
        {
            get
            {
                // Converts millimetres to metres: a typed 25.4 gives 0.0254.
                return setDiameter/1000;
            }
        }

        public string SetCondition
        {
            get
            {
                String Condition;
                // All the buttons sit directly on the form, so they form one group and at most one
                // is checked. The first test that is true decides the result.
                if (radioButtonAirWater1bar0C.Checked==true)
                {
                    Condition = "AirWater1bar0C";
                }
                else if (radioButtonAirWater1bar20C.Checked==true)
                {
                    Condition = "AirWater1bar20C";
                }
                else if (radioButtonAirWater1bar25C.Checked==true)
                {
                    Condition = "AirWater1bar25C";
                }
                else if (radioButtonAirWater1bar50C.Checked==true)
                {
                    Condition = "AirWater1bar50C";
                }
                else if (radioButtonAirWater1bar100C.Checked==true)
                {
                    Condition = "AirWater1bar100C";
                }
                else if (radioButtonSteamWater34bar.Checked==true)
                {
                    // The string carries 34.5, as in the button text, not the 34 in the field
                    // name.
                    Condition = "SteamWater34.5bar";
                }
                else if (radioButtonSteamWater69bar.Checked==true)
                {
                    Condition = "SteamWater69bar";
                }
                else if (radioButtonR134a6bar.Checked==true)
                {
                    Condition = "R134a6bar";
                }
                else if (radioButtonR134a10bar.Checked==true)
                {
                    Condition = "R134a10bar";
                }
                else if (radioButtonR134a14bar.Checked==true)
                {
                    Condition = "R134a14bar";
                }
                else
                {
                    // Returned when no button is checked. The code checks none at start, and
                    // cmdReturn_Click does not require a choice.
                    Condition = "Wrong Fluid";
                }
                return Condition;
            }
        }
    }
}
