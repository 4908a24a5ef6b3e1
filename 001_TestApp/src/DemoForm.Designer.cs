namespace TestApp
{
        using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    
partial class DemoForm
{

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestApp.DemoForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelPhysicianGuide = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAboutBox = new System.Windows.Forms.LinkLabel();
            this.labelHelpManual = new System.Windows.Forms.LinkLabel();
            this.btnReviewECG = new System.Windows.Forms.Button();
            this.btnRunECG = new System.Windows.Forms.Button();
            this.btnECGOptions = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optionsNoBrowse = new System.Windows.Forms.Button();
            this.reviewNoFolderAccess = new System.Windows.Forms.Button();
            this.btnReceiveBiolog = new System.Windows.Forms.Button();
            this.btnNewTest = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(200)))), ((int)(((byte)(207)))));
            this.panel2.Controls.Add(this.labelPhysicianGuide);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.labelAboutBox);
            this.panel2.Controls.Add(this.labelHelpManual);
            this.panel2.Location = new System.Drawing.Point(1, 477);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(802, 66);
            this.panel2.TabIndex = 4;
            // 
            // labelPhysicianGuide
            // 
            this.labelPhysicianGuide.ActiveLinkColor = System.Drawing.Color.White;
            this.labelPhysicianGuide.AutoSize = true;
            this.labelPhysicianGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhysicianGuide.Location = new System.Drawing.Point(388, 22);
            this.labelPhysicianGuide.Name = "labelPhysicianGuide";
            this.labelPhysicianGuide.Size = new System.Drawing.Size(133, 20);
            this.labelPhysicianGuide.TabIndex = 6;
            this.labelPhysicianGuide.TabStop = true;
            this.labelPhysicianGuide.Text = "Physician\'s Guide";
            this.labelPhysicianGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelPhysicianGuide_LinkClicked);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(27, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 50);
            this.label1.TabIndex = 5;
            this.label1.Text = "                                            ";
            // 
            // labelAboutBox
            // 
            this.labelAboutBox.ActiveLinkColor = System.Drawing.Color.White;
            this.labelAboutBox.AutoSize = true;
            this.labelAboutBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAboutBox.Location = new System.Drawing.Point(528, 22);
            this.labelAboutBox.Name = "labelAboutBox";
            this.labelAboutBox.Size = new System.Drawing.Size(136, 20);
            this.labelAboutBox.TabIndex = 4;
            this.labelAboutBox.TabStop = true;
            this.labelAboutBox.Text = "About CardioView";
            this.labelAboutBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelAboutBox_LinkClicked);
            // 
            // labelHelpManual
            // 
            this.labelHelpManual.ActiveLinkColor = System.Drawing.Color.White;
            this.labelHelpManual.AutoSize = true;
            this.labelHelpManual.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.labelHelpManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelpManual.Location = new System.Drawing.Point(283, 22);
            this.labelHelpManual.Name = "labelHelpManual";
            this.labelHelpManual.Size = new System.Drawing.Size(98, 20);
            this.labelHelpManual.TabIndex = 3;
            this.labelHelpManual.TabStop = true;
            this.labelHelpManual.Text = "Help Manual";
            this.labelHelpManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelHelpManual_LinkClicked);
            // 
            // btnReviewECG
            // 
            this.btnReviewECG.BackColor = System.Drawing.Color.SteelBlue;
            this.btnReviewECG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReviewECG.ForeColor = System.Drawing.Color.White;
            this.btnReviewECG.Image = ((System.Drawing.Image)(resources.GetObject("btnReviewECG.Image")));
            this.btnReviewECG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReviewECG.Location = new System.Drawing.Point(24, 147);
            this.btnReviewECG.Name = "btnReviewECG";
            this.btnReviewECG.Size = new System.Drawing.Size(168, 56);
            this.btnReviewECG.TabIndex = 1;
            this.btnReviewECG.Text = "    REVIEW";
            this.btnReviewECG.UseVisualStyleBackColor = false;
            this.btnReviewECG.Click += new System.EventHandler(this.btnReviewECG_Click);
            // 
            // btnRunECG
            // 
            this.btnRunECG.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRunECG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRunECG.ForeColor = System.Drawing.Color.White;
            this.btnRunECG.Image = ((System.Drawing.Image)(resources.GetObject("btnRunECG.Image")));
            this.btnRunECG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRunECG.Location = new System.Drawing.Point(24, 23);
            this.btnRunECG.Name = "btnRunECG";
            this.btnRunECG.Size = new System.Drawing.Size(168, 56);
            this.btnRunECG.TabIndex = 0;
            this.btnRunECG.Text = "            STAT ECG ";
            this.btnRunECG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRunECG.UseVisualStyleBackColor = false;
            this.btnRunECG.Click += new System.EventHandler(this.btnRunECG_Click);
            // 
            // btnECGOptions
            // 
            this.btnECGOptions.BackColor = System.Drawing.Color.SlateGray;
            this.btnECGOptions.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECGOptions.ForeColor = System.Drawing.Color.White;
            this.btnECGOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnECGOptions.Image")));
            this.btnECGOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnECGOptions.Location = new System.Drawing.Point(24, 354);
            this.btnECGOptions.Name = "btnECGOptions";
            this.btnECGOptions.Size = new System.Drawing.Size(168, 56);
            this.btnECGOptions.TabIndex = 2;
            this.btnECGOptions.Text = "          CONFIGURE";
            this.btnECGOptions.UseVisualStyleBackColor = false;
            this.btnECGOptions.Click += new System.EventHandler(this.btnECGOptions_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.optionsNoBrowse);
            this.panel1.Controls.Add(this.reviewNoFolderAccess);
            this.panel1.Controls.Add(this.btnReceiveBiolog);
            this.panel1.Controls.Add(this.btnNewTest);
            this.panel1.Controls.Add(this.btnRunECG);
            this.panel1.Controls.Add(this.btnECGOptions);
            this.panel1.Controls.Add(this.btnReviewECG);
            this.panel1.Location = new System.Drawing.Point(24, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 485);
            this.panel1.TabIndex = 3;
            // 
            // optionsNoBrowse
            // 
            this.optionsNoBrowse.Location = new System.Drawing.Point(24, 312);
            this.optionsNoBrowse.Name = "optionsNoBrowse";
            this.optionsNoBrowse.Size = new System.Drawing.Size(178, 23);
            this.optionsNoBrowse.TabIndex = 6;
            this.optionsNoBrowse.Text = "Options With No Browse Button";
            this.optionsNoBrowse.UseVisualStyleBackColor = true;
            this.optionsNoBrowse.Click += new System.EventHandler(this.optionsNoBrowse_Click);
            // 
            // reviewNoFolderAccess
            // 
            this.reviewNoFolderAccess.Location = new System.Drawing.Point(24, 282);
            this.reviewNoFolderAccess.Name = "reviewNoFolderAccess";
            this.reviewNoFolderAccess.Size = new System.Drawing.Size(178, 23);
            this.reviewNoFolderAccess.TabIndex = 5;
            this.reviewNoFolderAccess.Text = "Review With No Folder Access";
            this.reviewNoFolderAccess.UseVisualStyleBackColor = true;
            this.reviewNoFolderAccess.Click += new System.EventHandler(this.reviewNoFolderAccess_Click);
            // 
            // btnReceiveBiolog
            // 
            this.btnReceiveBiolog.BackColor = System.Drawing.Color.SteelBlue;
            this.btnReceiveBiolog.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiveBiolog.ForeColor = System.Drawing.Color.White;
            this.btnReceiveBiolog.Image = ((System.Drawing.Image)(resources.GetObject("btnReceiveBiolog.Image")));
            this.btnReceiveBiolog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReceiveBiolog.Location = new System.Drawing.Point(24, 209);
            this.btnReceiveBiolog.Name = "btnReceiveBiolog";
            this.btnReceiveBiolog.Size = new System.Drawing.Size(168, 56);
            this.btnReceiveBiolog.TabIndex = 4;
            this.btnReceiveBiolog.Text = "       RECEIVE FILE";
            this.btnReceiveBiolog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReceiveBiolog.UseVisualStyleBackColor = false;
            this.btnReceiveBiolog.Click += new System.EventHandler(this.btnReceiveBiolog_Click);
            // 
            // btnNewTest
            // 
            this.btnNewTest.BackColor = System.Drawing.Color.SteelBlue;
            this.btnNewTest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewTest.ForeColor = System.Drawing.Color.White;
            this.btnNewTest.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTest.Image")));
            this.btnNewTest.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNewTest.Location = new System.Drawing.Point(24, 85);
            this.btnNewTest.Name = "btnNewTest";
            this.btnNewTest.Size = new System.Drawing.Size(168, 56);
            this.btnNewTest.TabIndex = 3;
            this.btnNewTest.Text = "            NEW TEST";
            this.btnNewTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewTest.UseVisualStyleBackColor = false;
            this.btnNewTest.Click += new System.EventHandler(this.btnNewTest_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Location = new System.Drawing.Point(249, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(514, 448);
            this.panel3.TabIndex = 5;
            // 
            // DemoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(0, 600);
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.Name = "DemoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CardioView";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

	}
	
}
}
