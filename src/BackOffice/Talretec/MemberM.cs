/*
 * Form derived from BaseForm with no controls or behavior beyond designer setup.
 */
using System.Windows.Forms;

namespace TortaVo.BackOffice.Talretec
{
    public partial class MemberM : TortaVo.Common.Controls.BaseForm
    {
        public MemberM()
        {
            InitializeComponent();
        }
    }
}
