// Stand-in for the host SDK's DevExpress helpers (Vector.Common.DevExpress): XtraGridGeneralService,
// which gives a grid view the host's plain appearance, and XtraToolTipController, the host's
// tooltip controller.
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace Vector.Common.DevExpress
{
    /// <summary>Applies the host's common look to a grid view.</summary>
    public class XtraGridGeneralService
    {
        private readonly GridView mView;

        public XtraGridGeneralService(GridView view)
        {
            mView = view;
        }

        public void InitAppearance()
        {
            mView.OptionsView.EnableAppearanceEvenRow = true;
            mView.OptionsView.ShowGroupPanel = false;
            mView.OptionsView.ShowIndicator = false;
            mView.FocusRectStyle = DrawFocusRectStyle.None;
        }
    }

    public class XtraToolTipController : global::DevExpress.Utils.ToolTipController
    {
        public XtraToolTipController(IContainer container)
            : base(container)
        {
        }
    }
}
