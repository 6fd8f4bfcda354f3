/*
 * Shows one dialog for both axes, fills its lists and boxes from its public fields, and copies the
 * boxes back into those fields only when Return finds every number valid. Exit and the window's
 * close button both hide the form without disposing it, so the caller can read the fields
 * afterwards and show the same instance again with its values intact.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// Dialog for the titles, scales, ranges, division numbers and units of both axes.
    /// </summary>
    public class FrmSetCoordinate : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labXTitle;
        private System.Windows.Forms.ComboBox cboXTitle;
        private System.Windows.Forms.Label labXScale;
        private System.Windows.Forms.ComboBox cboXScale;
        private System.Windows.Forms.Label labXUnit;
        private System.Windows.Forms.TextBox txtXUnit;
        private System.Windows.Forms.Label labXmin;
        private System.Windows.Forms.TextBox txtXmin;
        private System.Windows.Forms.Label labXmax;
        private System.Windows.Forms.TextBox txtXmax;
        private System.Windows.Forms.Label labXDivisionNo;
        private System.Windows.Forms.TextBox txtXDivisionNo;
        private System.Windows.Forms.Label labYTitle;
        private System.Windows.Forms.ComboBox cboYTitle;
        private System.Windows.Forms.Label labYScale;
        private System.Windows.Forms.ComboBox cboYScale;
        private System.Windows.Forms.Label labYUnit;
        private System.Windows.Forms.TextBox txtYUnit;
        private System.Windows.Forms.Label labYmin;
        private System.Windows.Forms.TextBox txtYmin;
        private System.Windows.Forms.Label labYmax;
        private System.Windows.Forms.TextBox txtYmax;
        private System.Windows.Forms.Label labYDivisionNo;
        private System.Windows.Forms.TextBox txtYDivisionNo;
        private System.Windows.Forms.Button cmdReturn;
        private System.Windows.Forms.Button cmdExit;
        /// <summary>
        /// The values last taken by Return; before that the starting values of the dialog.
        /// </summary>
        public double Xmin = 0.01;
        public double Xmax = 100;
        public double Ymin = 0.01;
        public double Ymax = 10;
        /// <summary>
        /// Division numbers are doubles and are parsed the same way as the ranges, so a value such
        /// as 2.5 is accepted as typed.
        /// </summary>
        public double XaxisDivisionNo = 4;
        public double YaxisDivisionNo = 3;
        /// <summary>
        /// The constructor selects these string defaults in the lists by equal text, so each must
        /// match a list entry exactly.
        /// </summary>
        public string XaxisScale = "Logarithmic";
        public string YaxisScale = "Logarithmic";
        public string XaxisTitle = "Gas Superficial Velocity";
        public string YaxisTitle = "Liquid Superficial Velocity";
        /// <summary>
        /// Units are free text, shown and returned as typed, with no check.
        /// </summary>
        public string XaxisUnit = "(m/s)";
        public string YaxisUnit = "(m/s)";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The title lists are the case strings of Coordinate.GetCoordinateVariable, in order.
        /// </summary>
        public FrmSetCoordinate()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cboXTitle.Items.AddRange(new object[] {
                "Gas Superficial Velocity",
                "Liquid Superficial Velocity",
                "Quality",
                "Mass Flow Flux",
                "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)",
                "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)",
                "Govier and Omer's Coordinate X (Reference Fluid: 15.5C Air-Water)",
                "Govier and Omer's Coordinate X (Reference Fluid: 6bar R134a)",
                "Baker's Coordinate X (Reference Fluid: 15.5C Air-Water)",
                "Baker's Coordinate X (Reference Fluid: 6bar R134a)",
                "Homogeneous Velocity",
                "Gas Mass Flow Flux",
                "Froude Number",
                "Hewitt's Coordinate X",
                "Superficial Velocity Ratio",
                "Gas Mass Flow Rate",
                "Schicht's Coordinate X (Reference Fluid: 15.5C Air-Water)",
                "Schicht's Coordinate X (Reference Fluid: 6bar R134a)",
                "Re Number Based on Ugs",
                "We Number Based on Ugs",
                "Modified Gas Superficial Velocity 1",
                "Modified Gas Superficial Velocity 2",
                "Modified Gas Superficial Velocity 3",
                "Modified Gas Superficial Velocity 4"});
            // The Y list has entries of its own, such as Volume Flow Ratio and Barnea Parameter,
            // so the same index can name a different quantity in the two lists.
            cboYTitle.Items.AddRange(new object[] {
                "Gas Superficial Velocity",
                "Liquid Superficial Velocity",
                "Quality",
                "Mass Flow Flux",
                "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)",
                "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)",
                "Govier and Omer's Coordinate Y (Reference Fluid: 15.5C Air-Water)",
                "Govier and Omer's Coordinate Y (Reference Fluid: 6bar R134a)",
                "Baker's Coordinate Y (Reference Fluid: 15.5C Air-Water)",
                "Baker's Coordinate Y (Reference Fluid: 6bar R134a)",
                "Volume Flow Ratio",
                "Liquid Mass Flow Flux",
                "Hewitt's Coordinate Y",
                "Liquid Mass Flow Rate",
                "Schicht's Coordinate Y (Reference Fluid: 15.5C Air-Water)",
                "Schicht's Coordinate Y (Reference Fluid: 6bar R134a)",
                "Re Number Based on Uls",
                "We Number Based on Uls",
                "Barnea Parameter",
                "Modified Liquid Superficial Velocity 1",
                "Modified Liquid Superficial Velocity 2",
                "Modified Liquid Superficial Velocity 3",
                "Modified Liquid Superficial Velocity 4"});
            cboXScale.Items.AddRange(new object[] {"Linear", "Logarithmic"});
            cboYScale.Items.AddRange(new object[] {"Linear", "Logarithmic"});
            // These selections come after the AddRange calls because SelectedItem can only pick an
            // item that is already in the list.
            cboXTitle.SelectedItem = XaxisTitle;
            cboYTitle.SelectedItem = YaxisTitle;
            cboXScale.SelectedItem = XaxisScale;
            cboYScale.SelectedItem = YaxisScale;
            // ToString and TryParse both use the current culture, so 0.01 shown as 0,01 under a
            // comma-decimal culture parses back to the same value.
            txtXmin.Text = Xmin.ToString();
            txtXmax.Text = Xmax.ToString();
            txtYmin.Text = Ymin.ToString();
            txtYmax.Text = Ymax.ToString();
            txtXDivisionNo.Text = XaxisDivisionNo.ToString();
            txtYDivisionNo.Text = YaxisDivisionNo.ToString();
            txtXUnit.Text = XaxisUnit;
            txtYUnit.Text = YaxisUnit;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
            this.labXTitle = new System.Windows.Forms.Label();
            this.cboXTitle = new System.Windows.Forms.ComboBox();
            this.labXScale = new System.Windows.Forms.Label();
            this.cboXScale = new System.Windows.Forms.ComboBox();
            this.labXUnit = new System.Windows.Forms.Label();
            this.txtXUnit = new System.Windows.Forms.TextBox();
            this.labXmin = new System.Windows.Forms.Label();
            this.txtXmin = new System.Windows.Forms.TextBox();
            this.labXmax = new System.Windows.Forms.Label();
            this.txtXmax = new System.Windows.Forms.TextBox();
            this.labXDivisionNo = new System.Windows.Forms.Label();
            this.txtXDivisionNo = new System.Windows.Forms.TextBox();
            this.labYTitle = new System.Windows.Forms.Label();
            this.cboYTitle = new System.Windows.Forms.ComboBox();
            this.labYScale = new System.Windows.Forms.Label();
            this.cboYScale = new System.Windows.Forms.ComboBox();
            this.labYUnit = new System.Windows.Forms.Label();
            this.txtYUnit = new System.Windows.Forms.TextBox();
            this.labYmin = new System.Windows.Forms.Label();
            this.txtYmin = new System.Windows.Forms.TextBox();
            this.labYmax = new System.Windows.Forms.Label();
            this.txtYmax = new System.Windows.Forms.TextBox();
            this.labYDivisionNo = new System.Windows.Forms.Label();
            this.txtYDivisionNo = new System.Windows.Forms.TextBox();
            this.cmdReturn = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labXTitle
            // 
            this.labXTitle.Location = new System.Drawing.Point(16, 18);
            this.labXTitle.Name = "labXTitle";
            this.labXTitle.Size = new System.Drawing.Size(88, 16);
            this.labXTitle.TabIndex = 0;
            this.labXTitle.Text = "X Axis Title";
            // 
            // cboXTitle
            // 
            this.cboXTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXTitle.Location = new System.Drawing.Point(112, 16);
            this.cboXTitle.Name = "cboXTitle";
            this.cboXTitle.Size = new System.Drawing.Size(432, 21);
            this.cboXTitle.TabIndex = 1;
            // 
            // labXScale
            // 
            this.labXScale.Location = new System.Drawing.Point(16, 50);
            this.labXScale.Name = "labXScale";
            this.labXScale.Size = new System.Drawing.Size(88, 16);
            this.labXScale.TabIndex = 2;
            this.labXScale.Text = "Scale";
            // 
            // cboXScale
            // 
            this.cboXScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXScale.Location = new System.Drawing.Point(112, 48);
            this.cboXScale.Name = "cboXScale";
            this.cboXScale.Size = new System.Drawing.Size(104, 21);
            this.cboXScale.TabIndex = 3;
            // 
            // labXUnit
            // 
            this.labXUnit.Location = new System.Drawing.Point(240, 50);
            this.labXUnit.Name = "labXUnit";
            this.labXUnit.Size = new System.Drawing.Size(40, 16);
            this.labXUnit.TabIndex = 4;
            this.labXUnit.Text = "Unit";
            // 
            // txtXUnit
            // 
            this.txtXUnit.Location = new System.Drawing.Point(288, 48);
            this.txtXUnit.Name = "txtXUnit";
            this.txtXUnit.Size = new System.Drawing.Size(80, 20);
            this.txtXUnit.TabIndex = 5;
            // 
            // labXmin
            // 
            this.labXmin.Location = new System.Drawing.Point(16, 82);
            this.labXmin.Name = "labXmin";
            this.labXmin.Size = new System.Drawing.Size(88, 16);
            this.labXmin.TabIndex = 6;
            this.labXmin.Text = "Minimum";
            // 
            // txtXmin
            // 
            this.txtXmin.Location = new System.Drawing.Point(112, 80);
            this.txtXmin.Name = "txtXmin";
            this.txtXmin.Size = new System.Drawing.Size(80, 20);
            this.txtXmin.TabIndex = 7;
            // 
            // labXmax
            // 
            this.labXmax.Location = new System.Drawing.Point(240, 82);
            this.labXmax.Name = "labXmax";
            this.labXmax.Size = new System.Drawing.Size(48, 16);
            this.labXmax.TabIndex = 8;
            this.labXmax.Text = "Maximum";
            // 
            // txtXmax
            // 
            this.txtXmax.Location = new System.Drawing.Point(288, 80);
            this.txtXmax.Name = "txtXmax";
            this.txtXmax.Size = new System.Drawing.Size(80, 20);
            this.txtXmax.TabIndex = 9;
            // 
            // labXDivisionNo
            // 
            this.labXDivisionNo.Location = new System.Drawing.Point(392, 82);
            this.labXDivisionNo.Name = "labXDivisionNo";
            this.labXDivisionNo.Size = new System.Drawing.Size(64, 16);
            this.labXDivisionNo.TabIndex = 10;
            this.labXDivisionNo.Text = "Divisions";
            // 
            // txtXDivisionNo
            // 
            this.txtXDivisionNo.Location = new System.Drawing.Point(464, 80);
            this.txtXDivisionNo.Name = "txtXDivisionNo";
            this.txtXDivisionNo.Size = new System.Drawing.Size(80, 20);
            this.txtXDivisionNo.TabIndex = 11;
            // 
            // labYTitle
            // 
            this.labYTitle.Location = new System.Drawing.Point(16, 122);
            this.labYTitle.Name = "labYTitle";
            this.labYTitle.Size = new System.Drawing.Size(88, 16);
            this.labYTitle.TabIndex = 12;
            this.labYTitle.Text = "Y Axis Title";
            // 
            // cboYTitle
            // 
            this.cboYTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYTitle.Location = new System.Drawing.Point(112, 120);
            this.cboYTitle.Name = "cboYTitle";
            this.cboYTitle.Size = new System.Drawing.Size(432, 21);
            this.cboYTitle.TabIndex = 13;
            // 
            // labYScale
            // 
            this.labYScale.Location = new System.Drawing.Point(16, 154);
            this.labYScale.Name = "labYScale";
            this.labYScale.Size = new System.Drawing.Size(88, 16);
            this.labYScale.TabIndex = 14;
            this.labYScale.Text = "Scale";
            // 
            // cboYScale
            // 
            this.cboYScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYScale.Location = new System.Drawing.Point(112, 152);
            this.cboYScale.Name = "cboYScale";
            this.cboYScale.Size = new System.Drawing.Size(104, 21);
            this.cboYScale.TabIndex = 15;
            // 
            // labYUnit
            // 
            this.labYUnit.Location = new System.Drawing.Point(240, 154);
            this.labYUnit.Name = "labYUnit";
            this.labYUnit.Size = new System.Drawing.Size(40, 16);
            this.labYUnit.TabIndex = 16;
            this.labYUnit.Text = "Unit";
            // 
            // txtYUnit
            // 
            this.txtYUnit.Location = new System.Drawing.Point(288, 152);
            this.txtYUnit.Name = "txtYUnit";
            this.txtYUnit.Size = new System.Drawing.Size(80, 20);
            this.txtYUnit.TabIndex = 17;
            // 
            // labYmin
            // 
            this.labYmin.Location = new System.Drawing.Point(16, 186);
            this.labYmin.Name = "labYmin";
            this.labYmin.Size = new System.Drawing.Size(88, 16);
            this.labYmin.TabIndex = 18;
            this.labYmin.Text = "Minimum";
            // 
            // txtYmin
            // 
            this.txtYmin.Location = new System.Drawing.Point(112, 184);
            this.txtYmin.Name = "txtYmin";
            this.txtYmin.Size = new System.Drawing.Size(80, 20);
            this.txtYmin.TabIndex = 19;
            // 
            // labYmax
            // 
            this.labYmax.Location = new System.Drawing.Point(240, 186);
            this.labYmax.Name = "labYmax";
            this.labYmax.Size = new System.Drawing.Size(48, 16);
            this.labYmax.TabIndex = 20;
            this.labYmax.Text = "Maximum";
            // 
            // txtYmax
            // 
            this.txtYmax.Location = new System.Drawing.Point(288, 184);
            this.txtYmax.Name = "txtYmax";
            this.txtYmax.Size = new System.Drawing.Size(80, 20);
            this.txtYmax.TabIndex = 21;
            // 
            // labYDivisionNo
            // 
            this.labYDivisionNo.Location = new System.Drawing.Point(392, 186);
            this.labYDivisionNo.Name = "labYDivisionNo";
            this.labYDivisionNo.Size = new System.Drawing.Size(64, 16);
            this.labYDivisionNo.TabIndex = 22;
            this.labYDivisionNo.Text = "Divisions";
            // 
            // txtYDivisionNo
            // 
            this.txtYDivisionNo.Location = new System.Drawing.Point(464, 184);
            this.txtYDivisionNo.Name = "txtYDivisionNo";
            this.txtYDivisionNo.Size = new System.Drawing.Size(80, 20);
            this.txtYDivisionNo.TabIndex = 23;
            // 
            // cmdReturn
            // 
            this.cmdReturn.Location = new System.Drawing.Point(112, 224);
            this.cmdReturn.Name = "cmdReturn";
            this.cmdReturn.Size = new System.Drawing.Size(64, 24);
            this.cmdReturn.TabIndex = 24;
            this.cmdReturn.Text = "Return";
            this.cmdReturn.Click += new System.EventHandler(this.cmdReturn_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(200, 224);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(64, 24);
            this.cmdExit.TabIndex = 25;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // FrmSetCoordinate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 264);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.cmdExit,
														  this.cmdReturn,
														  this.txtYDivisionNo,
														  this.labYDivisionNo,
														  this.txtYmax,
														  this.labYmax,
														  this.txtYmin,
														  this.labYmin,
														  this.txtYUnit,
														  this.labYUnit,
														  this.cboYScale,
														  this.labYScale,
														  this.cboYTitle,
														  this.labYTitle,
														  this.txtXDivisionNo,
														  this.labXDivisionNo,
														  this.txtXmax,
														  this.labXmax,
														  this.txtXmin,
														  this.labXmin,
														  this.txtXUnit,
														  this.labXUnit,
														  this.cboXScale,
														  this.labXScale,
														  this.cboXTitle,
														  this.labXTitle});
            this.Name = "FrmSetCoordinate";
            this.Text = "Set Coordinate";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Hides the dialog without taking anything.
        /// </summary>
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            // The boxes keep whatever was typed, so when the dialog is shown again they can differ
            // from the fields until Return succeeds.
            this.Hide();
        }

        private void cmdReturn_Click(object sender, System.EventArgs e)
        {
            // Empty or non-numeric text shows a message before anything is taken, so the dialog
            // stays open with the old values, as in the other dialogs.
            double xmin, xmax, ymin, ymax, xDivisionNo, yDivisionNo;
            // The || chain stops at the first box that fails, and all six values go into locals
            // first, so a bad Ymax leaves every field unchanged, Xmin included.
            if (!Double.TryParse(txtXmin.Text, out xmin) || !Double.TryParse(txtXmax.Text, out xmax)
                || !Double.TryParse(txtYmin.Text, out ymin) || !Double.TryParse(txtYmax.Text, out ymax)
                || !Double.TryParse(txtXDivisionNo.Text, out xDivisionNo) || !Double.TryParse(txtYDivisionNo.Text, out yDivisionNo))
            {
                MessageBox.Show("Enter a number in each box.");
                return;
            }
            Xmin = xmin;
            Xmax = xmax;
            Ymin = ymin;
            Ymax = ymax;
            XaxisDivisionNo = xDivisionNo;
            YaxisDivisionNo = yDivisionNo;
            // DropDownList lets the user pick only list entries, and the constructor selected one
            // in each list, so these casts yield strings from the lists.
            XaxisScale = (string)cboXScale.SelectedItem;
            YaxisScale = (string)cboYScale.SelectedItem;
            XaxisTitle = (string)cboXTitle.SelectedItem;
            YaxisTitle = (string)cboYTitle.SelectedItem;
            XaxisUnit = txtXUnit.Text;
            YaxisUnit = txtYUnit.Text;
            // Hiding rather than closing hands control back to the caller with the new fields in
            // place.
            this.Hide();
        }

        /// <summary>
        /// SetCoordinateValue shows this same instance again, so closing only hides it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close keeps the form and its controls from being disposed, so the
            // fields and the typed text survive until the next showing.
            e.Cancel = true;
            this.Hide();
        }
    }
}
