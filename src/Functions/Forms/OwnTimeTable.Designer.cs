namespace ExamineManager.Functions.Forms
{
    partial class OwnTimeTable
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OwnTimeTable
            // 
            this.Name = "OwnTimeTable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
