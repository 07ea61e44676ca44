namespace ExamineManager.Functions.Forms.DialogSearchs
{
    partial class DoctorSearchDialog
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
            this.SuspendLayout();
            // 
            // lv_Result
            // 
            this.lv_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Id,
            this.col_FullName});
            // 
            // col_Id
            // 
            this.col_Id.Text = "Mã NV";
            this.col_Id.Width = 80;
            // 
            // col_FullName
            // 
            this.col_FullName.Text = "Họ tên";
            this.col_FullName.Width = 450;
            // 
            // DoctorSearchDialog
            // 
            this.Name = "DoctorSearchDialog";
            this.Text = "Tìm bác sỹ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader col_Id;
        private System.Windows.Forms.ColumnHeader col_FullName;
    }
}
