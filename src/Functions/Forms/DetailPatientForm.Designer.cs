namespace ExamineManager.Functions.Forms
{
    partial class DetailPatientForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lb_Id = new System.Windows.Forms.Label();
            this.lb_FullName = new System.Windows.Forms.Label();
            this.lb_Birthday = new System.Windows.Forms.Label();
            this.lb_Sex = new System.Windows.Forms.Label();
            this.lb_IdentityCard = new System.Windows.Forms.Label();
            this.lb_Address = new System.Windows.Forms.Label();
            this.lb_Phone = new System.Windows.Forms.Label();
            this.lb_MobiPhone = new System.Windows.Forms.Label();
            this.lb_Email = new System.Windows.Forms.Label();
            this.lb_NumberInsurance = new System.Windows.Forms.Label();
            this.lb_InsuranceBranch = new System.Windows.Forms.Label();
            this.lb_InsuranceExpiry = new System.Windows.Forms.Label();
            this.txt_Id = new System.Windows.Forms.TextBox();
            this.txt_FullName = new System.Windows.Forms.TextBox();
            this.txt_Birthday = new System.Windows.Forms.TextBox();
            this.txt_Sex = new System.Windows.Forms.TextBox();
            this.txt_IdentityCard = new System.Windows.Forms.TextBox();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.txt_Phone = new System.Windows.Forms.TextBox();
            this.txt_MobiPhone = new System.Windows.Forms.TextBox();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.txt_NumberInsurance = new System.Windows.Forms.TextBox();
            this.txt_InsuranceBranch = new System.Windows.Forms.TextBox();
            this.txt_InsuranceExpiry = new System.Windows.Forms.TextBox();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_Id
            // 
            this.lb_Id.AutoSize = true;
            this.lb_Id.Location = new System.Drawing.Point(12, 15);
            this.lb_Id.Name = "lb_Id";
            this.lb_Id.TabIndex = 0;
            this.lb_Id.Text = "Mã BN:";
            // 
            // txt_Id
            // 
            this.txt_Id.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Id.Location = new System.Drawing.Point(130, 12);
            this.txt_Id.Name = "txt_Id";
            this.txt_Id.ReadOnly = true;
            this.txt_Id.Size = new System.Drawing.Size(322, 20);
            this.txt_Id.TabIndex = 1;
            // 
            // lb_FullName
            // 
            this.lb_FullName.AutoSize = true;
            this.lb_FullName.Location = new System.Drawing.Point(12, 41);
            this.lb_FullName.Name = "lb_FullName";
            this.lb_FullName.TabIndex = 2;
            this.lb_FullName.Text = "Họ tên:";
            // 
            // txt_FullName
            // 
            this.txt_FullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_FullName.Location = new System.Drawing.Point(130, 38);
            this.txt_FullName.Name = "txt_FullName";
            this.txt_FullName.ReadOnly = true;
            this.txt_FullName.Size = new System.Drawing.Size(322, 20);
            this.txt_FullName.TabIndex = 3;
            // 
            // lb_Birthday
            // 
            this.lb_Birthday.AutoSize = true;
            this.lb_Birthday.Location = new System.Drawing.Point(12, 67);
            this.lb_Birthday.Name = "lb_Birthday";
            this.lb_Birthday.TabIndex = 4;
            this.lb_Birthday.Text = "Ngày sinh:";
            // 
            // txt_Birthday
            // 
            this.txt_Birthday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Birthday.Location = new System.Drawing.Point(130, 64);
            this.txt_Birthday.Name = "txt_Birthday";
            this.txt_Birthday.ReadOnly = true;
            this.txt_Birthday.Size = new System.Drawing.Size(322, 20);
            this.txt_Birthday.TabIndex = 5;
            // 
            // lb_Sex
            // 
            this.lb_Sex.AutoSize = true;
            this.lb_Sex.Location = new System.Drawing.Point(12, 93);
            this.lb_Sex.Name = "lb_Sex";
            this.lb_Sex.TabIndex = 6;
            this.lb_Sex.Text = "Giới tính:";
            // 
            // txt_Sex
            // 
            this.txt_Sex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Sex.Location = new System.Drawing.Point(130, 90);
            this.txt_Sex.Name = "txt_Sex";
            this.txt_Sex.ReadOnly = true;
            this.txt_Sex.Size = new System.Drawing.Size(322, 20);
            this.txt_Sex.TabIndex = 7;
            // 
            // lb_IdentityCard
            // 
            this.lb_IdentityCard.AutoSize = true;
            this.lb_IdentityCard.Location = new System.Drawing.Point(12, 119);
            this.lb_IdentityCard.Name = "lb_IdentityCard";
            this.lb_IdentityCard.TabIndex = 8;
            this.lb_IdentityCard.Text = "CMND:";
            // 
            // txt_IdentityCard
            // 
            this.txt_IdentityCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_IdentityCard.Location = new System.Drawing.Point(130, 116);
            this.txt_IdentityCard.Name = "txt_IdentityCard";
            this.txt_IdentityCard.ReadOnly = true;
            this.txt_IdentityCard.Size = new System.Drawing.Size(322, 20);
            this.txt_IdentityCard.TabIndex = 9;
            // 
            // lb_Address
            // 
            this.lb_Address.AutoSize = true;
            this.lb_Address.Location = new System.Drawing.Point(12, 145);
            this.lb_Address.Name = "lb_Address";
            this.lb_Address.TabIndex = 10;
            this.lb_Address.Text = "Địa chỉ:";
            // 
            // txt_Address
            // 
            this.txt_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Address.Location = new System.Drawing.Point(130, 142);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.ReadOnly = true;
            this.txt_Address.Size = new System.Drawing.Size(322, 20);
            this.txt_Address.TabIndex = 11;
            // 
            // lb_Phone
            // 
            this.lb_Phone.AutoSize = true;
            this.lb_Phone.Location = new System.Drawing.Point(12, 171);
            this.lb_Phone.Name = "lb_Phone";
            this.lb_Phone.TabIndex = 12;
            this.lb_Phone.Text = "Điện thoại:";
            // 
            // txt_Phone
            // 
            this.txt_Phone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Phone.Location = new System.Drawing.Point(130, 168);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.ReadOnly = true;
            this.txt_Phone.Size = new System.Drawing.Size(322, 20);
            this.txt_Phone.TabIndex = 13;
            // 
            // lb_MobiPhone
            // 
            this.lb_MobiPhone.AutoSize = true;
            this.lb_MobiPhone.Location = new System.Drawing.Point(12, 197);
            this.lb_MobiPhone.Name = "lb_MobiPhone";
            this.lb_MobiPhone.TabIndex = 14;
            this.lb_MobiPhone.Text = "Di động:";
            // 
            // txt_MobiPhone
            // 
            this.txt_MobiPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_MobiPhone.Location = new System.Drawing.Point(130, 194);
            this.txt_MobiPhone.Name = "txt_MobiPhone";
            this.txt_MobiPhone.ReadOnly = true;
            this.txt_MobiPhone.Size = new System.Drawing.Size(322, 20);
            this.txt_MobiPhone.TabIndex = 15;
            // 
            // lb_Email
            // 
            this.lb_Email.AutoSize = true;
            this.lb_Email.Location = new System.Drawing.Point(12, 223);
            this.lb_Email.Name = "lb_Email";
            this.lb_Email.TabIndex = 16;
            this.lb_Email.Text = "Email:";
            // 
            // txt_Email
            // 
            this.txt_Email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Email.Location = new System.Drawing.Point(130, 220);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.ReadOnly = true;
            this.txt_Email.Size = new System.Drawing.Size(322, 20);
            this.txt_Email.TabIndex = 17;
            // 
            // lb_NumberInsurance
            // 
            this.lb_NumberInsurance.AutoSize = true;
            this.lb_NumberInsurance.Location = new System.Drawing.Point(12, 249);
            this.lb_NumberInsurance.Name = "lb_NumberInsurance";
            this.lb_NumberInsurance.TabIndex = 18;
            this.lb_NumberInsurance.Text = "Số thẻ BHYT:";
            // 
            // txt_NumberInsurance
            // 
            this.txt_NumberInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_NumberInsurance.Location = new System.Drawing.Point(130, 246);
            this.txt_NumberInsurance.Name = "txt_NumberInsurance";
            this.txt_NumberInsurance.ReadOnly = true;
            this.txt_NumberInsurance.Size = new System.Drawing.Size(322, 20);
            this.txt_NumberInsurance.TabIndex = 19;
            // 
            // lb_InsuranceBranch
            // 
            this.lb_InsuranceBranch.AutoSize = true;
            this.lb_InsuranceBranch.Location = new System.Drawing.Point(12, 275);
            this.lb_InsuranceBranch.Name = "lb_InsuranceBranch";
            this.lb_InsuranceBranch.TabIndex = 20;
            this.lb_InsuranceBranch.Text = "Nơi đăng ký BHYT:";
            // 
            // txt_InsuranceBranch
            // 
            this.txt_InsuranceBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_InsuranceBranch.Location = new System.Drawing.Point(130, 272);
            this.txt_InsuranceBranch.Name = "txt_InsuranceBranch";
            this.txt_InsuranceBranch.ReadOnly = true;
            this.txt_InsuranceBranch.Size = new System.Drawing.Size(322, 20);
            this.txt_InsuranceBranch.TabIndex = 21;
            // 
            // lb_InsuranceExpiry
            // 
            this.lb_InsuranceExpiry.AutoSize = true;
            this.lb_InsuranceExpiry.Location = new System.Drawing.Point(12, 301);
            this.lb_InsuranceExpiry.Name = "lb_InsuranceExpiry";
            this.lb_InsuranceExpiry.TabIndex = 22;
            this.lb_InsuranceExpiry.Text = "Hạn thẻ:";
            // 
            // txt_InsuranceExpiry
            // 
            this.txt_InsuranceExpiry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_InsuranceExpiry.Location = new System.Drawing.Point(130, 298);
            this.txt_InsuranceExpiry.Name = "txt_InsuranceExpiry";
            this.txt_InsuranceExpiry.ReadOnly = true;
            this.txt_InsuranceExpiry.Size = new System.Drawing.Size(322, 20);
            this.txt_InsuranceExpiry.TabIndex = 23;
            // 
            // bt_Close
            // 
            this.bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Close.Location = new System.Drawing.Point(377, 330);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 24;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // DetailPatientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(464, 365);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.txt_InsuranceExpiry);
            this.Controls.Add(this.lb_InsuranceExpiry);
            this.Controls.Add(this.txt_InsuranceBranch);
            this.Controls.Add(this.lb_InsuranceBranch);
            this.Controls.Add(this.txt_NumberInsurance);
            this.Controls.Add(this.lb_NumberInsurance);
            this.Controls.Add(this.txt_Email);
            this.Controls.Add(this.lb_Email);
            this.Controls.Add(this.txt_MobiPhone);
            this.Controls.Add(this.lb_MobiPhone);
            this.Controls.Add(this.txt_Phone);
            this.Controls.Add(this.lb_Phone);
            this.Controls.Add(this.txt_Address);
            this.Controls.Add(this.lb_Address);
            this.Controls.Add(this.txt_IdentityCard);
            this.Controls.Add(this.lb_IdentityCard);
            this.Controls.Add(this.txt_Sex);
            this.Controls.Add(this.lb_Sex);
            this.Controls.Add(this.txt_Birthday);
            this.Controls.Add(this.lb_Birthday);
            this.Controls.Add(this.txt_FullName);
            this.Controls.Add(this.lb_FullName);
            this.Controls.Add(this.txt_Id);
            this.Controls.Add(this.lb_Id);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailPatientForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông tin bệnh nhân";
            this.Load += new System.EventHandler(this.DetailPatientForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lb_Id;
        private System.Windows.Forms.TextBox txt_Id;
        private System.Windows.Forms.Label lb_FullName;
        private System.Windows.Forms.TextBox txt_FullName;
        private System.Windows.Forms.Label lb_Birthday;
        private System.Windows.Forms.TextBox txt_Birthday;
        private System.Windows.Forms.Label lb_Sex;
        private System.Windows.Forms.TextBox txt_Sex;
        private System.Windows.Forms.Label lb_IdentityCard;
        private System.Windows.Forms.TextBox txt_IdentityCard;
        private System.Windows.Forms.Label lb_Address;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.Label lb_Phone;
        private System.Windows.Forms.TextBox txt_Phone;
        private System.Windows.Forms.Label lb_MobiPhone;
        private System.Windows.Forms.TextBox txt_MobiPhone;
        private System.Windows.Forms.Label lb_Email;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label lb_NumberInsurance;
        private System.Windows.Forms.TextBox txt_NumberInsurance;
        private System.Windows.Forms.Label lb_InsuranceBranch;
        private System.Windows.Forms.TextBox txt_InsuranceBranch;
        private System.Windows.Forms.Label lb_InsuranceExpiry;
        private System.Windows.Forms.TextBox txt_InsuranceExpiry;
        private System.Windows.Forms.Button bt_Close;
    }
}
