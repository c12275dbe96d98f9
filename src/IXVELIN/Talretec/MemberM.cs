using System.Windows.Forms;

namespace TortaVo.IXVELIN.Talretec
{
    public partial class MemberM : TortaVo.Common.Controls.BaseForm
    {
        public MemberM()
        {
            InitializeComponent();
        }
    }
}
