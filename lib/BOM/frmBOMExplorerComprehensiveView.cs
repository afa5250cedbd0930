namespace BOM
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Shows the lines of a BOM and lets the user pick some.</summary>
    public class frmBOMExplorerComprehensiveView : Form
    {
        public enum CalledFrom { FactoryOrderNew }

        Tools oTools;
        int iView;
        CalledFrom eFrom;
        public int iParentBOMId;
        public WBizLogics.CEnum.BOMCategory eBOMCategory;
        public DataSet BOMFO = new DataSet();

        public frmBOMExplorerComprehensiveView(int iViewType, ref Tools roTools, CalledFrom eCalledFrom) { iView = iViewType; oTools = roTools; eFrom = eCalledFrom; }
    }
}
