/*
 * Small dialog asking for a quality value: Return parses the text box and closes only when it
 * holds a number, Exit closes without parsing, and the caller reads the value through SetQuality.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// 输入等含气率线的含气率
    /// </summary>
	public class FrmConstantQualityLineInputData : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labQuality;
        private System.Windows.Forms.TextBox txtQuality;
        private System.Windows.Forms.Button cmdReturn;
        private System.Windows.Forms.Button cmdExit;

		/// <summary>
		/// Stays 0 until a parse succeeds; a failed TryParse also resets it to 0, and Exit leaves
		/// the last value in place.
		/// </summary>
		private double setQuality;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmConstantQualityLineInputData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.labQuality = new System.Windows.Forms.Label();
			this.txtQuality = new System.Windows.Forms.TextBox();
			this.cmdReturn = new System.Windows.Forms.Button();
			this.cmdExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labQuality
			// 
			this.labQuality.Location = new System.Drawing.Point(24, 24);
			this.labQuality.Name = "labQuality";
			this.labQuality.Size = new System.Drawing.Size(40, 16);
			this.labQuality.TabIndex = 1;
			this.labQuality.Text = "Quality";
			// 
			// txtQuality
			// 
			this.txtQuality.Location = new System.Drawing.Point(80, 16);
			this.txtQuality.Name = "txtQuality";
			this.txtQuality.Size = new System.Drawing.Size(88, 20);
			this.txtQuality.TabIndex = 3;
			this.txtQuality.Text = "";
			// 
			// cmdReturn
			// 
			this.cmdReturn.Location = new System.Drawing.Point(24, 56);
			this.cmdReturn.Name = "cmdReturn";
			this.cmdReturn.Size = new System.Drawing.Size(64, 24);
			this.cmdReturn.TabIndex = 4;
			this.cmdReturn.Text = "Return";
			this.cmdReturn.Click += new System.EventHandler(this.cmdReturn_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.Location = new System.Drawing.Point(104, 56);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(64, 24);
			this.cmdExit.TabIndex = 5;
			this.cmdExit.Text = "Exit";
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// FrmConstantQualityLineInputData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(192, 94);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdExit,
																		  this.cmdReturn,
																		  this.txtQuality,
																		  this.labQuality});
			this.Name = "FrmConstantQualityLineInputData";
			this.Text = "Quality Input";
			this.ResumeLayout(false);

		}
		#endregion



		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmdReturn_Click(object sender, System.EventArgs e)
		{
			// Parsing uses the current culture. Empty or non-numeric text shows a message, and
			// the form stays open.
			if(!double.TryParse(txtQuality.Text,out setQuality))
			{
				MessageBox.Show("Enter the quality as a number.");
				return;
			}
			this.Close();
		}

		/// <summary>
		/// Read after the form closes; it doesn't say whether Return or Exit was used, so a caller
		/// sees 0 when no number was entered.
		/// </summary>
		public double SetQuality
		{
			get
			{ return setQuality; }

		}



	}
}
