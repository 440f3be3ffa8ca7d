using System.ComponentModel;
using System.Windows.Forms;

namespace kyuyo
{
    partial class KyuyoDataGridView
    {
        private void InitializeComponent()
        {
            // 
            // コントロール初期化
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.RowTemplate.Height = 21;

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
