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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OwnTimeTable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
