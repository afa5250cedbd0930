/*
 * Seeds FORM_CUSTOM_PROPERTIES rows for three forms, opens each form and checks that the stored
 * Text, ToolTipText and MaxLength values replaced the designer values, while a row keyed to
 * another module is left unused.
 */
namespace Tests
{
    using System.Data;
    using System.Windows.Forms;
    using Factory_Order;
    using Xunit;

    /// <summary>Each form takes, when it loads, the control properties stored for it in FORM_CUSTOM_PROPERTIES.</summary>
    public class CustomPropertyTests
    {
        [Fact]
        public void EachFormTakesItsStoredProperties()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                // PROPERTY_VALUE holds text for every property, so MaxLength arrives as '12' and
                // must end up as the number 12. The Other.dll row names a real control of
                // frmShowCN under a different MODULE_NAME.
                Kit.Sql("INSERT INTO FORM_CUSTOM_PROPERTIES (MODULE_NAME, FORM_NAME, CONTROL_NAME, PROPERTY_NAME, PROPERTY_VALUE) VALUES" +
                    " ('Factory Order.dll', 'frmNewFO', 'lblCreatedOn', 'Text', 'Made On'), ('Factory Order.dll', 'frmNewFO', 'tsmSave', 'ToolTipText', 'Keep')," +
                    " ('Factory Order.dll', 'frmSearchFO', 'txtFONumber', 'MaxLength', '12'), ('Factory Order.dll', 'frmShowCN', 'btnShow', 'Text', 'View')," +
                    " ('Other.dll', 'frmShowCN', 'btnClose', 'Text', 'Not mine')");
                Shared.Tools t = Kit.Tools;
                frmNewFO oNew = Kit.Show(new frmNewFO(ref t));
                Assert.Equal("Made On", Kit.Get<Label>(oNew, "lblCreatedOn").Text);
                Assert.Equal("Keep", Kit.Get<ToolStripButton>(oNew, "tsmSave").ToolTipText);
                Assert.Equal(12, Kit.Get<TextBox>(Kit.Show(new frmSearchFO(ref t)), "txtFONumber").MaxLength);

                DataSet oDs = new DataSet();
                oDs.Tables.Add().Columns.Add("DCN_REF_NO");
                frmShowCN oCN = Kit.Show(new frmShowCN(ref t, ref oDs));
                Assert.Equal("View", Kit.Get<Button>(oCN, "btnShow").Text);
                // btnClose keeps Close because its only stored row belongs to Other.dll.
                Assert.Equal("Close", Kit.Get<Button>(oCN, "btnClose").Text);
            });
        }
    }
}
