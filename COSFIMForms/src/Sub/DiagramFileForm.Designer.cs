namespace COSFIM.Forms.Sub
{
    internal partial class DiagramFileForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 해당 클래스를 릴리즈 시킵니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 해당 컨트롤을 초기화에 필요해 컨테이너입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiagramFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Name = "DiagramFileForm";
            this.Text = "모식도, 유역도 관리";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
