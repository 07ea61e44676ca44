namespace ExamineManager.Functions.Forms.DialogSearchs
{
    partial class PatientSearchDialog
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
            this.col_Id = new System.Windows.Forms.ColumnHeader();
            this.col_FullName = new System.Windows.Forms.ColumnHeader();
            this.col_Birthday = new System.Windows.Forms.ColumnHeader();
            this.col_Phone = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv_Result
            // 
            this.lv_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Id,
            this.col_FullName,
            this.col_Birthday,
            this.col_Phone});
            // 
            // col_Id
            // 
            this.col_Id.Text = "Mã BN";
            this.col_Id.Width = 70;
            // 
            // col_FullName
            // 
            this.col_FullName.Text = "Họ tên";
            this.col_FullName.Width = 220;
            // 
            // col_Birthday
            // 
            this.col_Birthday.Text = "Ngày sinh";
            this.col_Birthday.Width = 90;
            // 
            // col_Phone
            // 
            this.col_Phone.Text = "Điện thoại";
            this.col_Phone.Width = 150;
            // 
            // PatientSearchDialog
            // 
            this.Name = "PatientSearchDialog";
            this.Text = "Tìm bệnh nhân";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader col_Id;
        private System.Windows.Forms.ColumnHeader col_FullName;
        private System.Windows.Forms.ColumnHeader col_Birthday;
        private System.Windows.Forms.ColumnHeader col_Phone;
    }
}
