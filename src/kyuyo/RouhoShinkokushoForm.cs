/*
 * The wizard entry to the labour-insurance return (its main-menu button is hidden): the same
 * screen as RouhoShinkokushoForm_B, started from summing the wages again.
 */
namespace kyuyo
{
    /// <summary>
    /// 労保申告書（ウィザード方式）
    /// </summary>
    class RouhoShinkokushoForm : RouhoShinkokushoForm_B
    {
        public void ShowWizard()
        {
            // 1. 賃金の集計から始める
            Shuukei();
        }
    }
}
